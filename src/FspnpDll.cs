using System.Runtime.InteropServices;

namespace EvleLix
{
    /// <summary>
    /// Static P/Invoke entry points into the native network helper library, with the same default
    /// marshalling as FsutpDll.
    /// </summary>
    class FspnpDll
    {
        [DllImport("EvlaNiaPnp.dll")]
        public static extern int FspnpDeleteIPv4Address(int option);                    // Delete the IPv4 addresses the utility added; 0 = all.
    }
}
