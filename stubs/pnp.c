/* Stand-in for EvlaNiaPnp.dll, the network helper library. It deletes the IPv4 addresses that the
 * helper added to a host adapter; the stand-in adds none, so there is never anything to delete. */

int FspnpDeleteIPv4Address(int option)
{
    (void)option;
    return 0;
}
