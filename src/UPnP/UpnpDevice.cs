/*
 * Base model of a discovered device: identity fields, the description it was built from, admin
 * credentials and network settings. The virtual operations return 0 for success and non-zero for
 * failure, and in this class they succeed without doing anything, so subclasses override the ones
 * they support. The description and network settings are created on first read, so their getters
 * never return null.
 */
using System;

namespace EvleLix.UPnP
{
    public class UpnpDevice
    {
        public String DeviceName = "";
        public String UpnpName = "";
        public String ModelName = "";
        public String FirmwareVersion = "";
        /// <summary>
        /// These defaults stay until a subclass fills them in, for example when no MAC can be
        /// parsed from the UDN.
        /// </summary>
        public String MacAddress = "00:00:00:00:00:00";
        public String SearcherIPv4Address = "0.0.0.0";

        public UpnpSearchMode SearchMode;
        public UpnpDeviceFamily DeviceFamily;

        private UpnpDeviceDescription mUpnpDeviceDesc = null;
        public UpnpDeviceDescription UpnpDeviceDesc
        {
            get
            {
                // Even a device built with a null description gets an empty one on first read.
                if (mUpnpDeviceDesc == null)
                {
                    mUpnpDeviceDesc = new UpnpDeviceDescription();
                }
                return mUpnpDeviceDesc;
            }
            set
            {
                mUpnpDeviceDesc = value;
            }
        }

        private UpnpUserInfo mAdminUserInfo = null;
        public UpnpUserInfo AdminUserInfo
        {
            get { return mAdminUserInfo; }
            set { mAdminUserInfo = value; }
        }
        /// <summary>
        /// Null here means the device type has no default credentials.
        /// </summary>
        public virtual UpnpUserInfo AdminUserInfoDefault
        {
            get { return null; }
        }

        private UpnpNetworkSettings mNetworkSettings = null;
        public UpnpNetworkSettings NetworkSettings
        {
            get
            {
                if (mNetworkSettings == null)
                {
                    mNetworkSettings = new UpnpNetworkSettings();
                }
                return mNetworkSettings;
            }
            set { mNetworkSettings = value; }
        }

        public String IPv4Address
        {
            // Reads through NetworkSettings, so the first access creates empty settings instead of
            // failing on null.
            get { return NetworkSettings.IPv4Address; }
        }

        public virtual bool IsIPv4AddressUsedByDevice(String ipv4Address)
        {
            if (IPv4Address == ipv4Address)
            {
                return true;
            }

            return false;
        }

        // ------------------------------------------------
        // return 0: OK
        // return non-zero: failed
        // ------------------------------------------------
        public virtual int AuthenticateAdminUser(UpnpUserInfo userInfo)
        {
            return 0;
        }

        // ------------------------------------------------
        // refresh network settings
        // return 0: OK
        // return non-zero: failed
        // ------------------------------------------------
        [FlagsAttribute]
        public enum RefreshNetworkSettingsOption
        {
            Default = 0,
        }
        public virtual int RefreshNetworkSettings(RefreshNetworkSettingsOption refreshOptions)
        {
            return 0;
        }

        // ------------------------------------------------
        // configNetwork config IP address and gateway
        // return 0: OK
        // return non-zero: failed
        // ------------------------------------------------
        [FlagsAttribute]
        public enum ConfigNetworkOption
        {
            Default = 0,
            IPv4 = 0x01,
        }
        public virtual int ConfigNetwork(UpnpNetworkSettings ns, ConfigNetworkOption configOptions)
        {
            return 0;
        }


        public UpnpDevice()
        {
        }

        /// <summary>
        /// Stores the description as given. Identity fields such as ModelName and MacAddress are
        /// not filled from it here.
        /// </summary>
        public UpnpDevice(UpnpDeviceDescription deviceDesc)
        {
            mUpnpDeviceDesc = deviceDesc;
        }
    }
}
