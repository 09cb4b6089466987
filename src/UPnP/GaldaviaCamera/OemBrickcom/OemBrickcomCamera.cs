/*
 * Camera variant that sends admin login, network-settings queries and network configuration
 * through a UDP protocol helper. At construction it derives the MAC address from the tail of the
 * UDN. The default admin credentials are picked from the model name. RefreshNetworkSettings
 * replaces NetworkSettings only when the query returns data.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvleLix.UPnP.GaldaviaCamera.OemBrickcom
{
    class OemBrickcomCamera : GaldaviaCamera
    {
        public OemBrickcomCamera()
        {
        }

        public OemBrickcomCamera(UpnpDeviceDescription deviceDesc)
            : base(deviceDesc)
        {
            ParseMacAddressFromUdn(deviceDesc.Udn);
        }


        /// <summary>
        /// Expects the UDN to end in a dash followed by exactly 12 characters and splits them into
        /// six colon-separated pairs, e.g. "uuid:x-001122AABBCC" becomes "00:11:22:AA:BB:CC". Any
        /// other shape leaves MacAddress at its inherited default. The characters are copied as
        /// they are, without a hex check.
        /// </summary>
        private void ParseMacAddressFromUdn(String udn)
        {
            int sepPos;

            sepPos = udn.LastIndexOf('-');
            if (sepPos < 0)
            {
                return;
            }
            // Twelve characters after the last dash are the digits of a MAC written without
            // separators.
            if ((udn.Length - sepPos - 1) != 12)
            {
                return;
            }

            StringBuilder macAddr = new StringBuilder(20);
            // The pre-increment steps past the dash before the first read, so the twelve appends
            // copy exactly the twelve trailing characters.
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(':');
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(':');
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(':');
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(':');
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(':');
            macAddr.Append(udn[++sepPos]);
            macAddr.Append(udn[++sepPos]);

            MacAddress = macAddr.ToString();
        }
        
        
        /// <summary>
        /// The prefix test is case-sensitive. A null or non-matching ModelName falls back to the
        /// admin/admin pair.
        /// </summary>
        public override UpnpUserInfo AdminUserInfoDefault
        {
            get
            {
                // - For standard Brickcom cameras, use 'admin' as default username & password
                // - For OEM cameras, a vendor-specific default password is used
                if (ModelName != null && ModelName.StartsWith("Galdavia"))
                {
                    return AdminUserInfoDefaultGarleto;
                }
                return AdminUserInfoDefaultBrickcom;
            }
        }

        private static UpnpUserInfo AdminUserInfoDefaultBrickcom = new UpnpUserInfo("admin", "admin");
        private static UpnpUserInfo AdminUserInfoDefaultGarleto = new UpnpUserInfo("admin", "<DEFAULT_ADMIN_PASSWORD>");


        public override int AuthenticateAdminUser(UpnpUserInfo userInfo)
        {
            // ------------
            // change cursor to WaitCursor
            Cursor curOld = Cursor.Current;
            // The wait cursor shows while the UDP authentication call runs, because this method
            // waits for that call synchronously. The old cursor is put back afterwards.
            Cursor.Current = Cursors.WaitCursor;
            // ------------

            int retVal = OemBrickcomUdpProtocol.AuthenticateAdminUser(this, userInfo);

            // ------------
            // restore cursor
            Cursor.Current = curOld;
            // ------------

            return retVal;
        }


        public override int RefreshNetworkSettings(RefreshNetworkSettingsOption refreshOptions)
        {
            // ----------------------------
            // UDP
            // ----------------------------
            UpnpNetworkSettings ns = OemBrickcomUdpProtocol.QueryNetworkSettings(this);
            // A null result means the query failed, so the current NetworkSettings are kept and -1
            // is returned.
            if (ns == null)
            {
                return -1;
            }
            NetworkSettings = ns;
            return 0;
        }

        /// <summary>
        /// configOptions is not consulted here. The helper's return code goes back to the caller
        /// unchanged.
        /// </summary>
        public override int ConfigNetwork(UpnpNetworkSettings ns, ConfigNetworkOption configOptions)
        {
            // UDP
            return OemBrickcomUdpProtocol.ConfigNetworkSettings(this, ns);
        }
    }
}
