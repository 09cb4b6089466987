namespace EvleLix.UPnP.GaldaviaSwitch
{
    class GaldaviaSwitchFactory : UpnpDeviceFactory
    {
        /// <summary>
        /// Like the rest of the switch family, no switch is recognized yet: always null.
        /// </summary>
        public static UpnpDevice CreateGaldaviaSwitch(UpnpDeviceDescription deviceDesc)
        {
            return null;
        }
    }
}
