using System;

namespace EvleLix
{
    public class ZalnoFenNetworkInterface : IDisposable
    {
        public string MacAddress = "";
        public string AdminStatus = "";
        public string LinkStatus = "";
        public FsFgtNetInterfaceInfo info;
        public uint InterfaceIndex;
        public bool OverrideDns;

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        // Name
        public string Name
        {
            get
            {
                return info.Name;
            }
            set
            {
                info.Name = value;
            }
        }

        // Alias
        public string Alias
        {
            get
            {
                return info.Alias;
            }
            set
            {
                info.Alias = value;
            }
        }

        // Static/DHCP/PPPoE
        public string AddressingMode
        {
            get
            {
                return info.Mode;
            }
            set
            {
                info.Mode = value;
            }
        }

        // IP
        public string IpAddress
        {
            get
            {
                return (this.info.Ip == "") ? "0.0.0.0" : this.info.Ip;
            }
            set
            {
                this.info.Ip = value;
            }
        }
        // 掩码
        public string NetMask
        {
            get
            {
                return (this.info.Mask == "") ? "0.0.0.0" : this.info.Mask;
            }
            set
            {
                this.info.Mask = value;
            }
        }
        // 列表显示的IP/掩码
        public string IpMaskForListView
        {
            get
            {
                if (info.Mode == "" || info.Mode == "static")
                {
                    return this.IpAddress + "/" + this.NetMask;
                }
                else if (info.Mode == "pppoe")
                {
                    return "PPPoE";
                }
                else if (info.Mode == "dhcp")
                {
                    return "DHCP";
                }
                else
                {
                    // Any other mode, for example "PPPoE" in upper case or a null mode, falls
                    // through here and is shown as the raw stored string.
                    return info.Mode;
                }
            }
        }

        // Administration
        public string AdminAccess
        {
            get
            {
                return info.AllowAccess;
            }
            set
            {
                info.AllowAccess = value;
            }
        }

        // username
        public string Username
        {
            get
            {
                return info.Username;
            }
            set
            {
                info.Username = value;
            }
        }

        // password
        public string Password
        {
            get
            {
                // Reading gives either "" or the fixed mask "******", never the stored password.
                // The setter, in contrast, stores its value unmasked.
                return (this.info.Password == "") ? "" : "******";
            }
            set
            {
                this.info.Password = value;
            }
        }

        // Retrieve Default Gateway
        public bool RetrieveGateway
        {
            get
            {
                // Only the exact string "enable" reads as true. Empty, null or differently cased
                // values all read as false.
                return this.info.EnableGateway == "enable";
            }
            set
            {
                // Writing always stores one of the two lowercase strings, so a value read back
                // after a set is stable.
                this.info.EnableGateway = value ? "enable" : "disable";
            }
        }

        // Description
        public string Description
        {
            get
            {
                return info.Description;
            }
            set
            {
                info.Description = value;
            }
        }
    }
}
