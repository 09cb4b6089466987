#region Using Directives
using System;
using System.Net.Sockets;
#endregion

namespace EvleLix.UPnP
{
    #region Enum: FamilyTypes
    public enum UpnpDeviceFamily
    {
        Unknown = 0,
        GaldaviaCamera = 1,
        GaldaviaSwitch = 2,
        /// <summary>
        /// All is 3, the bitwise OR of GaldaviaCamera and GaldaviaSwitch.
        /// </summary>
        All = 3,
    }
    #endregion
    #region Enum: UpnpSearchModes
    public enum UpnpSearchMode
    {
        Unknown = 0,
        SSDP = 1,
        Brickcom = 2
    }
    #endregion
}
