/*
 * Device list whose Add and AddList lock on the list itself. Add hides List.Add rather than
 * overriding it, so calls through a List<UpnpDevice> reference skip the lock.
 */
using System.Collections.Generic;

namespace EvleLix.UPnP
{
    public class UpnpDeviceList : List<UpnpDevice>
    {
        public new void Add(UpnpDevice device)
        {
            lock (this)
            {
                base.Add(device);
            }
        }

        public void AddList(UpnpDeviceList deviceList)
        {
            lock (this)
            {
                this.AddRange(deviceList);
            }
        }
    }
}
