using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace EvleLix.UPnP.GaldaviaCamera.OemBrickcom
{
    class OemBrickcomUdpProtocol
    {
        /// <summary>
        /// Requests and acks both use this one group and port, and the per-interface sender also
        /// binds its local port to it, so requests leave from 14675.
        /// </summary>
        public const string UDP_MULTICAST_IP = "234.2.2.9";
        public const int UDP_MULTICAST_PORT = 14675;

        /// <summary>
        /// Packets shorter than this are treated as having no known type, and
        /// OnReceiveUdpMulticastPacket also drops anything longer than UDP_PACKET_SIZE_MAX.
        /// </summary>
        public const int UDP_PACKET_SIZE_MIN = 40;
        public const int UDP_PACKET_SIZE_MAX = 2048;

        // Packet Type Id
        enum PacketTypeId
        {
            Unknown = 0,

            /// <summary>
            /// Sent as a little-endian uint16 at bytes 16-17. Each ack id is its request id plus
            /// one, so DeviceSearchReq 110 is answered by DeviceSearchAck 111, which travels as
            /// bytes 0x6F 0x00.
            /// </summary>
            DeviceSearchReq = 110,
            DeviceSearchAck = 111,

            UserAuthTimeout = 112,
            UserAuthReq = 113,
            UserAuthAck = 114,

            NetworkQueryReq = 115,
            NetworkQueryAck = 116,

            NetworkConfigReq = 117,
            NetworkConfigAck = 118,

            NetTypeDetectReq = 119,
            NetTypeDetectAck = 120,

            NetConnDetectReq = 121,
            NetConnDetectAck = 122,

            HttpInfoQueryReq = 123,
            HttpInfoQueryAck = 124,

            DeviceSearchAck2 = 125,

            NvramGetReq = 210,
            NvramGetAck = 211,

            NvramSetReq = 212,
            NvramSetAck = 213,

            SuperCmdReq = 214,
            SuperCmdAck = 215,

            UnknownCmdAck = 216
        };

        /// <summary>
        /// Read as a little-endian uint16 at offset 64 of command-result acks. Each ack class
        /// accepts only its own success value in IsAckSuccess.
        /// </summary>
        enum AckResultId
        {
            UnknownCommand = 0,

            SearchSuccess = 1,

            UserAuthFail = 2,
            UserAuthSuccess = 3,

            NetTypeDetectSuccess = 4,

            NetworkConnectionSuccess = 5,
            NetworkConnectionFail = 6,

            NetworkConfigSuccess = 7,
            NetworkConfigFail = 8,

            NvramSetSuccess = 210,
            SuperCmdSuccess = 211
        };


        /// <summary>
        /// Maps the settings mode to the numeric address type used on the wire: 0 static, 1 DHCP, 2
        /// PPPoE. Any other mode falls back to 1, so unrecognized modes are sent as DHCP.
        /// </summary>
        static uint GetBrickcomNetAddressType(UpnpNetworkSettings.IpMode ipMode)
        {
            switch (ipMode)
            {
                case UpnpNetworkSettings.IpMode.Static:
                    return 0;

                case UpnpNetworkSettings.IpMode.DHCP:
                    return 1;

                case UpnpNetworkSettings.IpMode.PPPoE:
                    return 2;
            }

            return 1;
        }


        /// <summary>
        /// Inverse of GetBrickcomNetAddressType for values read from NetworkQueryAck. Any value
        /// above 2 decodes as DHCP, so the pair round-trips only for 0, 1 and 2.
        /// </summary>
        static UpnpNetworkSettings.IpMode GetIpMode(uint brickcomAddressType)
        {
            switch (brickcomAddressType)
            {
                case 0:
                    return UpnpNetworkSettings.IpMode.Static;

                case 1:
                    return UpnpNetworkSettings.IpMode.DHCP;

                case 2:
                    return UpnpNetworkSettings.IpMode.PPPoE;
            }

            return UpnpNetworkSettings.IpMode.DHCP;
        }


        /// <summary>
        /// Bytes 16 and 17 form a little-endian uint16 with no check that it is a named value, so
        /// 0x71 0x00 yields 113 (UserAuthReq). Null or short input gives Unknown.
        /// </summary>
        static PacketTypeId GetPacketTypeId(byte[] packetBytes)
        {
            if (packetBytes == null || packetBytes.Length < UDP_PACKET_SIZE_MIN)
                return PacketTypeId.Unknown;

            return (PacketTypeId)((packetBytes[17] << 8) | packetBytes[16]);
        }


        /// <summary>
        /// Dispatch for the background listener thread. Only sizes from 40 to 2048 get past the
        /// first check, which keeps the read of byte 17 inside the array.
        /// </summary>
        static void OnReceiveUdpMulticastPacket(byte[] packetBytes, IPEndPoint remoteEndPoint)
        {
            if (packetBytes.Length < UDP_PACKET_SIZE_MIN || packetBytes.Length > UDP_PACKET_SIZE_MAX)
                return;

            PacketTypeId packetTypeId = (PacketTypeId)((packetBytes[17] << 8) | packetBytes[16]);

            switch (packetTypeId)
            {
                case PacketTypeId.DeviceSearchAck:
                    {
                        UdpPacketDeviceSearchAck ack = new UdpPacketDeviceSearchAck(packetBytes);
                        ack.ParsePacketBytes();
                    }
                    break;

                case PacketTypeId.NetworkQueryAck:
                    {
                        new UdpPacketNetworkQueryAck(packetBytes);
                    }
                    break;
            }
        }


        /// <summary>
        /// Destination for every send, built once with the class's other statics.
        /// </summary>
        static IPEndPoint OemBrickcomMulticastEndPoint =
                    new IPEndPoint(IPAddress.Parse(UDP_MULTICAST_IP), UDP_MULTICAST_PORT);

        /// <summary>
        /// Requests build mPacketBytes lazily from MakePacketByteList, while acks are handed it
        /// ready-made. The name and MAC properties come from mCamera unless a subclass overrides
        /// them.
        /// </summary>
        abstract class UdpPacket
        {
            protected byte[] mPacketBytes;
            protected PacketTypeId mPacketTypeId;
            /// <summary>
            /// Length an ack must reach before its body is read. Each ack constructor sets it to
            /// the offset just past its last field.
            /// </summary>
            protected int mPacketSizeMin;

            /// <summary>
            /// Written at header bytes 36-37. Only the search request sets it, so other requests
            /// send 0.
            /// </summary>
            protected ushort mSessionId;

            /// <summary>
            /// Supplies ModelName and MacAddress for request headers. When it is null, the header
            /// gets an empty name and the all-zero MAC text.
            /// </summary>
            protected OemBrickcomCamera mCamera;


            public PacketTypeId PacketTypeId
            {
                get { return mPacketTypeId; }
            }

            public virtual string DeviceName
            {
                get
                {
                    if (mCamera == null)
                        return "";

                    return mCamera.DeviceName;
                }
            }

            public virtual string ModelName
            {
                get
                {
                    if (mCamera == null)
                        return "";

                    return mCamera.ModelName;
                }
            }

            public virtual string MacAddress
            {
                get
                {
                    if (mCamera == null)
                        return "00:00:00:00:00:00";

                    return mCamera.MacAddress;
                }
            }

            /// <summary>
            /// The base layout is empty. UdpPacketReq appends the header and subclasses append
            /// their bodies after calling base, so the call order fixes the byte order.
            /// </summary>
            protected virtual UpnpByteList MakePacketByteList()
            {
                UpnpByteList packetBytes = new UpnpByteList();

                return packetBytes;
            }

            /// <summary>
            /// Builds once and caches, so later calls and FixPacketBytes share one array. A build
            /// failure caches an empty array instead of throwing, and that empty array is what gets
            /// sent.
            /// </summary>
            public virtual byte[] GetPacketBytes()
            {
                if (mPacketBytes == null)
                {
                    try
                    {
                        mPacketBytes = MakePacketByteList().ToArray();
                    }
                    catch
                    {
                        mPacketBytes = new byte[0];
                    }
                }

                return mPacketBytes;
            }


            /// <summary>
            /// Default send through UpnpHelper. UdpPacketReq replaces it with a per-interface send,
            /// so every request in this file goes through that override.
            /// </summary>
            public virtual int SendMulticast()
            {
                byte[] packetBytes = GetPacketBytes();

                return UpnpHelper.SendMulticastPacket(UDP_MULTICAST_PORT, packetBytes, OemBrickcomMulticastEndPoint);
            }
        }

        abstract class UdpPacketReq : UdpPacket
        {
            /// <summary>
            /// Header layout is: model name in 15 bytes plus a zero at 15, type id at 16-17, MAC
            /// text in 17 bytes plus a zero at 35, and session id at 36-37. The 26 skipped bytes
            /// then bring it to offset 64, where every request body and every ack parser begins.
            /// </summary>
            protected override UpnpByteList MakePacketByteList()
            {
                UpnpByteList packetBytes = base.MakePacketByteList();

                packetBytes.AddStringAsFixedSizeBytes(ModelName, 15);
                packetBytes.Add(0);

                packetBytes.AddUint16LE((ushort)mPacketTypeId);

                packetBytes.AddStringAsFixedSizeBytes(MacAddress, 17);
                packetBytes.Add(0);

                packetBytes.AddUint16LE(mSessionId);

                // Bytes from 38 on are patched by FixPacketBytes with the sender's address block
                // just before each send.
                packetBytes.Skip(26);

                return packetBytes;
            }


            /// <summary>
            /// Patches the cached request in place with the sending interface's address. It writes
            /// one address-type byte at 38, then address, netmask, gateway, DNS1 and DNS2 as four
            /// bytes each at 39, 43, 47, 51 and 55, the offsets UdpPacketAck reads back.
            /// </summary>
            protected virtual void FixPacketBytes(UnicastIPAddressInformation addrInfo, byte[] packetBytes)
            {
                if (addrInfo == null || packetBytes == null || packetBytes.Length < UDP_PACKET_SIZE_MIN)
                    return;

                // Only address and netmask come from the interface. Mode, gateway and DNS keep the
                // defaults of a new UpnpNetworkSettings.
                UpnpNetworkSettings ns = new UpnpNetworkSettings();

                try
                {
                    ns.IPv4Address = addrInfo.Address.ToString();
                    ns.IPv4Netmask = addrInfo.IPv4Mask.ToString();
                }
                catch
                {
                    // If reading the interface fails, the block is written from all-default
                    // settings rather than a half-filled object.
                    ns = new UpnpNetworkSettings();
                }

                UpnpByteList packetPartial = new UpnpByteList();

                uint netAddressType = GetBrickcomNetAddressType(ns.IPv4IpMode);

                packetPartial.Add((byte)netAddressType);

                packetPartial.AddIPv4AddressAsBytes(ns.IPv4Address);
                packetPartial.AddIPv4AddressAsBytes(ns.IPv4Netmask);
                packetPartial.AddIPv4AddressAsBytes(ns.IPv4Gateway);
                packetPartial.AddIPv4AddressAsBytes(ns.IPv4Dns1);
                packetPartial.AddIPv4AddressAsBytes(ns.IPv4Dns2);

                packetPartial.ToArray().CopyTo(packetBytes, 38);
            }

            /// <summary>
            /// Sends once per IPv4-capable adapter, from the first of its IPv4 unicast addresses
            /// that binds and sends without error. Failures move on to the next address or adapter
            /// and are never reported, so the result is always 0.
            /// </summary>
            public override int SendMulticast()
            {
                try
                {
                    foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        try
                        {
                            if (!adapter.Supports(NetworkInterfaceComponent.IPv4))
                                continue;

                            IPInterfaceProperties interfaceProperties = adapter.GetIPProperties();
                            if (interfaceProperties == null)
                                continue;

                            IPv4InterfaceProperties p = interfaceProperties.GetIPv4Properties();
                            if (p == null)
                                continue;

                            // Recorded against each address below in
                            // AppHelper.IPv4AddressIfIndexDict, which is shared static state and
                            // is therefore written under its lock.
                            int ifIndex = p.Index;

                            foreach (UnicastIPAddressInformation addr in adapter.GetIPProperties().UnicastAddresses)
                            {
                                UdpClient u = null;
                                try
                                {
                                    if (addr.Address.AddressFamily != AddressFamily.InterNetwork)
                                        continue;

                                    lock (AppHelper.IPv4AddressIfIndexDict)
                                    {
                                        AppHelper.IPv4AddressIfIndexDict[addr.Address.ToString()] = ifIndex;
                                    }

                                    u = new UdpClient();

                                    // ReuseAddress lets this socket bind port 14675 while another
                                    // socket, such as an open UpnpMulticastListener, holds the
                                    // same port.
                                    u.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

                                    // Binding to this address makes it the source address of the
                                    // request.
                                    u.Client.Bind(new IPEndPoint(addr.Address, UDP_MULTICAST_PORT));

                                    // Every address reuses the same cached array, so
                                    // FixPacketBytes overwrites bytes 38-58 for each interface
                                    // before that interface's send.
                                    byte[] packetBytes = GetPacketBytes();
                                    FixPacketBytes(addr, packetBytes);

                                    u.Send(packetBytes, packetBytes.Length, OemBrickcomMulticastEndPoint);
                                    u.Close();
                                    u = null;
                                    // Stops after one successful send per adapter. On failure the
                                    // catch below closes the socket and the loop tries the
                                    // adapter's next address.
                                    break;
                                }
                                catch
                                {
                                    if (u != null)
                                        u.Close();
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                return 0;
            }
        }

        /// <summary>
        /// The constructor takes the raw received bytes, or null when SendCmdAndListenForAck will
        /// fill the object later. The properties read header fields straight from those bytes.
        /// </summary>
        abstract class UdpPacketAck : UdpPacket
        {
            public UdpPacketAck(byte[] packetBytes)
            {
                mPacketBytes = packetBytes;
            }


            /// <summary>
            /// Type id from bytes 16-17 of the held packet, or Unknown when no packet longer than
            /// 40 bytes is held.
            /// </summary>
            public PacketTypeId PacketTypeIdInPacket
            {
                get
                {
                    if (mPacketBytes != null && mPacketBytes.Length > UDP_PACKET_SIZE_MIN)
                    {
                        return (PacketTypeId)((mPacketBytes[17] << 8) | mPacketBytes[16]);
                    }

                    return PacketTypeId.Unknown;
                }
            }


            /// <summary>
            /// Drops the held packet before a new one is stored. Subclasses also reset their parsed
            /// fields here.
            /// </summary>
            public virtual void Clear()
            {
                mPacketBytes = null;

            }

            /// <summary>
            /// An ack's MAC comes from its own header bytes 18-35, not from mCamera. This is what
            /// lets a reply be matched against the MAC a request carried.
            /// </summary>
            public override string MacAddress
            {
                get
                {
                    return UpnpHelper.BytesToString(mPacketBytes, 18, 18);
                }
            }

            /// <summary>
            /// Header address block at 39-58, the same layout FixPacketBytes writes into requests.
            /// </summary>
            public string IPv4Address
            {
                get
                {
                    return UpnpHelper.BytesToIPv4AddressString(mPacketBytes, 39);
                }
            }

            public string IPv4Netmask
            {
                get
                {
                    return UpnpHelper.BytesToIPv4AddressString(mPacketBytes, 43);
                }
            }

            public string IPv4Gateway
            {
                get
                {
                    return UpnpHelper.BytesToIPv4AddressString(mPacketBytes, 47);
                }
            }

            public string IPv4Dns1
            {
                get
                {
                    return UpnpHelper.BytesToIPv4AddressString(mPacketBytes, 51);
                }
            }

            public string IPv4Dns2
            {
                get
                {
                    return UpnpHelper.BytesToIPv4AddressString(mPacketBytes, 55);
                }
            }

            /// <summary>
            /// Checks the header in a fixed order: -100 when there are no bytes, -101 for an
            /// unknown type or a packet too short to hold one, -102 for a type other than this
            /// class expects, and -103 when shorter than mPacketSizeMin. A 0 result lets subclasses
            /// parse their body.
            /// </summary>
            public virtual int ParsePacketBytes()
            {
                if (mPacketBytes == null)
                    return -100;

                PacketTypeId packetTypeId = PacketTypeIdInPacket;

                if (packetTypeId == PacketTypeId.Unknown)
                    return -101;

                if (packetTypeId != mPacketTypeId)
                    return -102;

                if (mPacketBytes.Length < mPacketSizeMin)
                    return -103;

                return 0;
            }
        }


        /// <summary>
        /// Acks whose body is a result code at 64-65 followed by a 126-byte message at 66-191; 64 +
        /// 2 + 126 gives the 192-byte minimum set in the constructor.
        /// </summary>
        abstract class UdpPacketAckCmdResult : UdpPacketAck
        {
            /// <summary>
            /// Cast without a range check, so an unlisted code becomes an unnamed enum value and
            /// IsAckSuccess returns false for it.
            /// </summary>
            public AckResultId AckResultId;

            public abstract bool IsAckSuccess();

            public string AckResultMsg = "";

            public UdpPacketAckCmdResult(byte[] packetBytes)
                : base(packetBytes)
            {
                mPacketSizeMin = 192;
            }

            public override void Clear()
            {
                base.Clear();

                AckResultId = AckResultId.UnknownCommand;
                AckResultMsg = "";
            }

            /// <summary>
            /// Runs the header checks first and returns any negative code, leaving AckResultId and
            /// AckResultMsg untouched.
            /// </summary>
            public override int ParsePacketBytes()
            {
                int err = base.ParsePacketBytes();
                if (err < 0)
                    return err;

                int o = 0;
                o += 64;

                AckResultId = (AckResultId)UpnpHelper.BytesToUint16LE(mPacketBytes, o);
                o += 2;

                AckResultMsg = UpnpHelper.BytesToString(mPacketBytes, o, 126);
                o += 126;

                return 0;
            }


            /// <summary>
            /// Opens the listener before sending so a quick reply is already being captured. It
            /// then polls every 50 ms, calling AppHelper.DoAppEvents on each pass, until a packet
            /// of this ack's type parses and carries cmd's MAC. Returns 0 with the reply parsed
            /// into this object, -2 if the listener reports a negative byte count at the start, -3
            /// on timeout or a receive error, and -1 if setup throws.
            /// </summary>
            public virtual int SendCmdAndListenForAck(UdpPacketReq cmd, int timeoutMilliseconds)
            {
                int ret = -1;

                try
                {
                    UpnpMulticastListener u = new UpnpMulticastListener(UDP_MULTICAST_IP, UDP_MULTICAST_PORT);
                    IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);

                    if (u.BytesAvailableToRead < 0)
                    {
                        u.Close();
                        return -2;
                    }

                    cmd.SendMulticast();

                    Stopwatch sw = Stopwatch.StartNew();

                    while (sw.ElapsedMilliseconds < timeoutMilliseconds)
                    {
                        AppHelper.DoAppEvents();

                        try
                        {
                            if (u.BytesAvailableToRead <= 0)
                            {
                                Thread.Sleep(50);
                                continue;
                            }

                            byte[] packetBytes = u.Receive(ref remoteEP);
                            PacketTypeId packetTypeId = OemBrickcomUdpProtocol.GetPacketTypeId(packetBytes);

                            // Packets of other types are skipped without changing this object's
                            // state.
                            if (packetTypeId == mPacketTypeId)
                            {
                                // Each candidate replaces the previous one. A rejected candidate
                                // stays stored while ret remains negative, so callers check the
                                // return value before IsAckSuccess.
                                Clear();

                                mPacketBytes = packetBytes;
                                if (ParsePacketBytes() < 0)
                                    continue;

                                // Rejects acks from other cameras on the same group. With a
                                // camera-less request, the expected MAC is the all-zero text.
                                if (MacAddress != cmd.MacAddress)
                                    continue;

                                ret = 0;
                                break;
                            }

                        }
                        catch
                        {
                            break;
                        }
                    }

                    u.Close();
                    u = null;

                    if (ret < 0)
                        ret = -3;
                }
                catch
                {
                }

                return ret;
            }
        }

        /// <summary>
        /// Search request addressed to any camera: name and model are fixed text, the MAC field is
        /// empty, and the caller's session id fills bytes 36-37.
        /// </summary>
        class UdpPacketDeviceSearchReq : UdpPacketReq
        {
            public UdpPacketDeviceSearchReq(ushort sessionId)
            {
                mPacketTypeId = PacketTypeId.DeviceSearchReq;
                mSessionId = sessionId;
            }

            public override string DeviceName
            {
                get
                {
                    return "WIPCF";
                }
            }

            public override string ModelName
            {
                get
                {
                    return "WIPCF";
                }
            }

            public override string MacAddress
            {
                get
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The body after the command-result fields runs from 192 to 924, the minimum size set
        /// below. It holds chip version, sensor id, a second MAC copy, firmware version and date,
        /// internal and product names, model number, company and description, then two skipped
        /// bytes, a UPnP flag at 792 and a 128-byte UPnP name at 796.
        /// </summary>
        class UdpPacketDeviceSearchAck : UdpPacketAckCmdResult
        {
            public bool UpnpEnabled;
            public string DeviceIPv4Address = "";

            public string ChipVersion = "";
            public string SensorId = "";
            public string MacAddressEx = "";
            public string FirmwareVersion = "";
            public string FirmwareReleasedDate = "";
            public string InternalName = "";
            public string ProductName = "";
            public string ModelNumber = "";
            public string CompanyName = "";
            public string DeviceDescription = "";
            public string UpnpName = "";

            public UdpPacketDeviceSearchAck(byte[] packetBytes)
                : base(packetBytes)
            {
                mPacketTypeId = PacketTypeId.DeviceSearchAck;
                mPacketSizeMin = 924;
            }

            public override bool IsAckSuccess()
            {
                return (AckResultId == AckResultId.SearchSuccess);
            }

            public override int ParsePacketBytes()
            {
                int err = base.ParsePacketBytes();
                if (err < 0)
                    return err;

                // Skips the 192 bytes already decoded by the base parse.
                int o = 0;
                o += 64;
                o += 2;
                o += 126;

                if (AckResultMsg.StartsWith("MyIP="))
                    DeviceIPv4Address = AckResultMsg.Substring(5);

                ChipVersion = UpnpHelper.BytesToString(mPacketBytes, o, 65);
                o += 65;

                SensorId = UpnpHelper.BytesToString(mPacketBytes, o, 65);
                o += 65;

                MacAddressEx = UpnpHelper.BytesToString(mPacketBytes, o, 32);
                o += 32;

                // The body's MAC copy at 322-353 must equal the header MAC at 18-35. If it does
                // not, the reply is rejected with -100 and the remaining fields keep their earlier
                // values.
                if (MacAddressEx != MacAddress)
                    return -100;

                FirmwareVersion = UpnpHelper.BytesToString(mPacketBytes, o, 65);
                o += 65;

                FirmwareReleasedDate = UpnpHelper.BytesToString(mPacketBytes, o, 65);
                o += 65;

                InternalName = UpnpHelper.BytesToString(mPacketBytes, o, 65);
                o += 65;

                ProductName = UpnpHelper.BytesToString(mPacketBytes, o, 65);
                o += 65;

                ModelNumber = UpnpHelper.BytesToString(mPacketBytes, o, 16);
                o += 16;

                CompanyName = UpnpHelper.BytesToString(mPacketBytes, o, 32);
                o += 32;

                DeviceDescription = UpnpHelper.BytesToString(mPacketBytes, o, 128);
                o += 128;

                o += 2;

                UpnpEnabled = (UpnpHelper.BytesToUint32LE(mPacketBytes, o) != 0);
                o += 4;

                UpnpName = UpnpHelper.BytesToString(mPacketBytes, o, 128);
                o += 128;

                return 0;
            }
        }

        /// <summary>
        /// Public entry for network configuration; the multicast exchange below is its only route.
        /// </summary>
        public static int ConfigNetworkSettings(OemBrickcomCamera camera, UpnpNetworkSettings networkSettings)
        {
            return ConfigNetworkSettingsByUdpMulticast(camera, networkSettings);
        }


        /// <summary>
        /// Sends without waiting and returns the send result, which the request override always
        /// makes 0. Replies can be turned into devices by ParseDeviceSearchAck.
        /// </summary>
        public static int SendMulticastDeviceSearchReq(ushort sessionId)
        {
            UdpPacketDeviceSearchReq cmd = new UdpPacketDeviceSearchReq(sessionId);
            return cmd.SendMulticast();
        }

        class UdpPacketUserAuthReq : UdpPacketReq
        {
            protected UpnpUserInfo mUserInfo;

            public UdpPacketUserAuthReq(OemBrickcomCamera camera, UpnpUserInfo userInfo)
            {
                mPacketTypeId = PacketTypeId.UserAuthReq;

                mCamera = camera;
                mUserInfo = userInfo;
            }

            /// <summary>
            /// Body from offset 64 is a zero uint32, the username and password in 30 bytes each,
            /// then a uint32 of 1, for a 132-byte packet.
            /// </summary>
            protected override UpnpByteList MakePacketByteList()
            {
                UpnpByteList packetBytes = base.MakePacketByteList();

                packetBytes.AddUint32LE(0);

                packetBytes.AddStringAsFixedSizeBytes(mUserInfo.Username, 30);
                packetBytes.AddStringAsFixedSizeBytes(mUserInfo.Password, 30);

                packetBytes.AddUint32LE(0x01);

                return packetBytes;
            }
        }

        class UdpPacketUserAuthAck : UdpPacketAckCmdResult
        {
            public UdpPacketUserAuthAck(byte[] packetBytes)
                : base(packetBytes)
            {
                mPacketTypeId = PacketTypeId.UserAuthAck;
            }

            public override bool IsAckSuccess()
            {
                return (AckResultId == AckResultId.UserAuthSuccess);
            }
        }

        /// <summary>
        /// Returns -1 for null arguments and the negative code from SendCmdAndListenForAck when no
        /// matching ack arrives within 5 seconds. Returns -999 when the camera answers with any
        /// result other than UserAuthSuccess, and 0 otherwise.
        /// </summary>
        public static int AuthenticateAdminUser(OemBrickcomCamera camera, UpnpUserInfo userInfo)
        {
            if (camera == null || userInfo == null)
                return -1;


            UdpPacketUserAuthReq cmd = new UdpPacketUserAuthReq(camera, userInfo);

            // Created empty; SendCmdAndListenForAck fills it with the reply bytes.
            UdpPacketUserAuthAck ack = new UdpPacketUserAuthAck(null);

            int err = ack.SendCmdAndListenForAck(cmd, 5 * 1000);
            if (err < 0)
                return err;

            if (ack.IsAckSuccess())
                return 0;

            return -999;
        }

        /// <summary>
        /// Header-only request carrying the camera's model name and MAC; the expected reply is a
        /// NetworkQueryAck.
        /// </summary>
        class UdpPacketNetworkQueryReq : UdpPacketReq
        {
            public UdpPacketNetworkQueryReq(OemBrickcomCamera camera)
            {
                mPacketTypeId = PacketTypeId.NetworkQueryReq;

                mCamera = camera;
            }
        }

        class UdpPacketNetworkQueryAck : UdpPacketAck
        {
            public UpnpNetworkSettings NetworkSettings;

            public UdpPacketNetworkQueryAck(byte[] packetBytes)
                : base(packetBytes)
            {
                mPacketTypeId = PacketTypeId.NetworkQueryAck;
                mPacketSizeMin = 212;
            }

            /// <summary>
            /// Body from offset 64 starts with the address type as a uint32, decoded by GetIpMode.
            /// Then come address, netmask, gateway and both DNS servers as 16-byte text fields, a
            /// uint32 at 148, and the PPPoE username and password in 30 bytes each, ending at 212,
            /// the minimum size.
            /// </summary>
            public override int ParsePacketBytes()
            {
                int err = base.ParsePacketBytes();
                if (err < 0)
                    return err;

                int o = 0;
                o += 64;

                UpnpNetworkSettings n = new UpnpNetworkSettings();

                n.IPv4IpMode = GetIpMode(UpnpHelper.BytesToUint32LE(mPacketBytes, o));
                o += 4;

                // Addresses here are text, unlike the four-byte binary addresses in the header
                // block at 39-58.
                n.IPv4Address = UpnpHelper.BytesToString(mPacketBytes, o, 16);
                o += 16;

                n.IPv4Netmask = UpnpHelper.BytesToString(mPacketBytes, o, 16);
                o += 16;

                n.IPv4Gateway = UpnpHelper.BytesToString(mPacketBytes, o, 16);
                o += 16;

                n.IPv4Dns1 = UpnpHelper.BytesToString(mPacketBytes, o, 16);
                o += 16;

                n.IPv4Dns2 = UpnpHelper.BytesToString(mPacketBytes, o, 16);
                o += 16;

                uint pppoeEnable = UpnpHelper.BytesToUint32LE(mPacketBytes, o);
                o += 4;

                n.PppoeUsername = UpnpHelper.BytesToString(mPacketBytes, o, 30);
                o += 30;

                n.PppoePassword = UpnpHelper.BytesToString(mPacketBytes, o, 30);
                        

                NetworkSettings = n;
                
                return 0;
            }
        }

        /// <summary>
        /// Sends a network query and an HTTP info query back to back, on one listener, and waits up
        /// to 5 seconds for one matching ack of each. Only the first valid ack per type whose MAC
        /// equals the camera's is accepted. Returns null for a null camera, a failed listener, a
        /// missing ack or any exception. Otherwise it returns the network settings with the HTTP
        /// and HTTPS flags and ports merged in.
        /// </summary>
        public static UpnpNetworkSettings QueryNetworkSettings(OemBrickcomCamera upnpDevice)
        {
            if (upnpDevice == null)
                return null;

            UpnpNetworkSettings networkSettings = null;

            bool httpEnabled = false;
            ushort httpPort = 0;
            bool httpsEnabled = false;
            ushort httpsPort = 0;

            try
            {
                UpnpMulticastListener u = new UpnpMulticastListener(
                                                            UDP_MULTICAST_IP, UDP_MULTICAST_PORT);

                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);

                if (u.BytesAvailableToRead >= 0)
                {
                    UdpPacketReq packet = new UdpPacketNetworkQueryReq(upnpDevice);

                    packet.SendMulticast();

                    packet = new UdpPacketHttpInfoQueryReq(upnpDevice);
                    packet.SendMulticast();
                }
                else
                {
                    u.Close();
                    u = null;
                    return null;
                }


                Stopwatch sw = Stopwatch.StartNew();

                bool networkFound = false;
                bool httpFound = false;

                while (sw.ElapsedMilliseconds < (5 * 1000))
                {
                    // Both answers are in, so the loop ends before the 5-second limit.
                    if (networkFound && httpFound)
                        break;

                    AppHelper.DoAppEvents();

                    try
                    {
                        if (u.BytesAvailableToRead <= 0)
                        {
                            Thread.Sleep(50);
                            continue;
                        }

                        byte[] packetBytes = u.Receive(ref remoteEP);
                        PacketTypeId packetTypeId = OemBrickcomUdpProtocol.GetPacketTypeId(packetBytes);

                        // The found flags stop a later matching ack of the same type from
                        // replacing the first.
                        if (!networkFound && packetTypeId == PacketTypeId.NetworkQueryAck)
                        {

                            UdpPacketNetworkQueryAck ack = new UdpPacketNetworkQueryAck(packetBytes);

                            if (ack.ParsePacketBytes() < 0)
                                continue;

                            if (ack.MacAddress != upnpDevice.MacAddress)
                                continue;

                            networkSettings = new UpnpNetworkSettings(ack.NetworkSettings);

                            networkFound = true;
                            continue;
                        }
                        else if (!httpFound && packetTypeId == PacketTypeId.HttpInfoQueryAck)
                        {

                            UdpPacketHttpInfoQueryAck ack = new UdpPacketHttpInfoQueryAck(packetBytes);

                            if (ack.ParsePacketBytes() < 0)
                                continue;

                            if (ack.MacAddress != upnpDevice.MacAddress)
                                continue;
                            httpEnabled = ack.HttpEnabled;
                            httpPort = ack.HttpPort;
                            httpsEnabled = ack.HttpsEnabled;
                            httpsPort = ack.HttpsPort;

                            httpFound = true;
                            continue;
                        }

                    }
                    catch
                    {
                        // A receive error ends the wait early, and the missing ack then makes the
                        // method return null below.
                        break;
                    }
                }

                u.Close();
                u = null;

                if (!networkFound || !httpFound)
                    return null;
            }
            catch
            {

                return null;
            }

            if (networkSettings == null)
                networkSettings = new UpnpNetworkSettings();

            networkSettings.IPv4HttpEnabled = httpEnabled;
            networkSettings.IPv4HttpPort = httpPort;
            networkSettings.IPv4HttpsEnabled = httpsEnabled;
            networkSettings.IPv4HttpsPort = httpsPort;

            return networkSettings;
        }

        /// <summary>
        /// The product name, company name and firmware version become the description's model name,
        /// manufacturer and model number, which OemBrickcomCameraFactory uses to pick a device. The
        /// returned device is then filled from the ack. Returns null on null input, a parse error
        /// (including a MAC mismatch), a null from the factory, or any exception.
        /// </summary>
        public static UpnpDevice ParseDeviceSearchAck(byte[] packetBytes, IPEndPoint remoteEndPoint)
        {
            if (packetBytes == null)
                return null;

            try
            {
                UdpPacketDeviceSearchAck ack = new UdpPacketDeviceSearchAck(packetBytes);

                if (ack.ParsePacketBytes() < 0)
                    return null;

                UpnpDeviceDescription deviceDesc = new UpnpDeviceDescription();
                deviceDesc.ModelName = ack.ProductName;
                deviceDesc.Manufacturer = ack.CompanyName;
                deviceDesc.ModelNumber = ack.FirmwareVersion;

                UpnpDevice device = OemBrickcomCameraFactory.CreateOemBrickcomDevice(deviceDesc);

                if (device != null)
                {
                    device.DeviceName = ack.UpnpName;
                    device.NetworkSettings.IPv4Address = ack.DeviceIPv4Address;
                    device.FirmwareVersion = ack.FirmwareVersion;
                    device.ModelName = ack.ProductName;
                    device.MacAddress = ack.MacAddress;
                    // Header offset 39, the field FixPacketBytes fills with the sending
                    // interface's address in requests.
                    device.SearcherIPv4Address = ack.IPv4Address;

                    return device;
                }

                return null;
            }
            catch
            {
            }

            return null;
        }

        class UdpPacketNetworkConfigReq : UdpPacketReq
        {
            protected UpnpNetworkSettings mNetworkSettings;

            public UdpPacketNetworkConfigReq(OemBrickcomCamera camera, UpnpNetworkSettings networkSettings)
            {
                mPacketTypeId = PacketTypeId.NetworkConfigReq;

                mCamera = camera;
                // A null settings object becomes defaults, so MakePacketByteList always has
                // settings to read.
                mNetworkSettings = networkSettings != null ? networkSettings : new UpnpNetworkSettings();
            }

            /// <summary>
            /// Body follows the NetworkQueryAck layout: a uint32 address type at 64, five 16-byte
            /// address fields at 68-147, a zero uint32 at 148, and the PPPoE username and password
            /// at 152 and 182, ending at 212.
            /// </summary>
            protected override UpnpByteList MakePacketByteList()
            {
                UpnpByteList packetBytes = base.MakePacketByteList();

                UpnpNetworkSettings ns = mNetworkSettings;

                packetBytes.AddUint32LE(GetBrickcomNetAddressType(ns.IPv4IpMode));

                // In DHCP mode the five address fields are skipped as 5 x 16 = 80 bytes, which
                // keeps the PPPoE fields at the same offsets.
                if (ns.IPv4IpMode != UpnpNetworkSettings.IpMode.DHCP)
                {
                    packetBytes.AddStringAsFixedSizeBytes(ns.IPv4Address, 16);
                    packetBytes.AddStringAsFixedSizeBytes(ns.IPv4Netmask, 16);
                    packetBytes.AddStringAsFixedSizeBytes(ns.IPv4Gateway, 16);
                    packetBytes.AddStringAsFixedSizeBytes(ns.IPv4Dns1, 16);
                    packetBytes.AddStringAsFixedSizeBytes(ns.IPv4Dns2, 16);
                }
                else
                {
                    packetBytes.Skip(80);
                }

                packetBytes.AddUint32LE(0x00);

                packetBytes.AddStringAsFixedSizeBytes(ns.PppoeUsername, 30);
                packetBytes.AddStringAsFixedSizeBytes(ns.PppoePassword, 30);

                return packetBytes;
            }
        }

        class UdpPacketNetworkConfigAck : UdpPacketAckCmdResult
        {
            public UdpPacketNetworkConfigAck(byte[] packetBytes)
                : base(packetBytes)
            {
                mPacketTypeId = PacketTypeId.NetworkConfigAck;
            }

            public override bool IsAckSuccess()
            {
                return (AckResultId == AckResultId.NetworkConfigSuccess);
            }
        }

        /// <summary>
        /// On first use, starts the background listener thread and sleeps one second after starting
        /// it. It then sends the config request and waits 5 seconds for a NetworkConfigAck with the
        /// camera's MAC. Returns the exchange's negative code on failure, -1 if the camera reports
        /// any result other than NetworkConfigSuccess, and 0 on success.
        /// </summary>
        private static int ConfigNetworkSettingsByUdpMulticast(OemBrickcomCamera camera, UpnpNetworkSettings networkSettings)
        {
            if (mUdpMulticastListenerThread == null)
            {
                mUdpMulticastListenerThread = new Thread(new ThreadStart(UdpMulticastListenerThreadProc));
                mUdpMulticastListenerThread.IsBackground = true;
                mUdpMulticastListenerThread.Start();
                Thread.Sleep(1000);
            }

            UdpPacketNetworkConfigReq cmd = new UdpPacketNetworkConfigReq(camera, networkSettings);

            UdpPacketNetworkConfigAck ack = new UdpPacketNetworkConfigAck(null);

            int err = ack.SendCmdAndListenForAck(cmd, 5 * 1000);
            if (err < 0)
                return err;

            if (ack.IsAckSuccess())
                return 0;

            return -1;
        }

        /// <summary>
        /// Set on the first configuration call and never reset, so later calls reuse whichever
        /// thread was started then.
        /// </summary>
        static Thread mUdpMulticastListenerThread;

        /// <summary>
        /// Blocks on Receive in an endless loop and hands each packet and its sender to
        /// OnReceiveUdpMulticastPacket. Any exception ends the thread silently.
        /// </summary>
        static void UdpMulticastListenerThreadProc()
        {
            try
            {
                UpnpMulticastListener u = new UpnpMulticastListener(
                                                            UDP_MULTICAST_IP, UDP_MULTICAST_PORT);
                // Closing the listener at exit ends the blocking receive, which would otherwise
                // keep the process from ending.
                AppDomain.CurrentDomain.ProcessExit += delegate { u.Close(); };

                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);

                while (true)
                {
                    byte[] packetBytes = u.Receive(ref remoteEP);

                    OnReceiveUdpMulticastPacket(packetBytes, remoteEP);
                }
            }
            catch
            {
            }
        }


        class UdpPacketHttpInfoQueryReq : UdpPacketReq
        {
            public UdpPacketHttpInfoQueryReq(OemBrickcomCamera camera)
            {
                mPacketTypeId = PacketTypeId.HttpInfoQueryReq;

                mCamera = camera;
            }
        }

        class UdpPacketHttpInfoQueryAck : UdpPacketAck
        {
            public bool HttpEnabled;
            public ushort HttpPort;

            public bool HttpsEnabled;
            public ushort HttpsPort;

            public UdpPacketHttpInfoQueryAck(byte[] packetBytes)
                : base(packetBytes)
            {
                mPacketTypeId = PacketTypeId.HttpInfoQueryAck;
                mPacketSizeMin = 80;
            }

            /// <summary>
            /// Body is four little-endian uint32 values at 64, 68, 72 and 76, ending at the 80-byte
            /// minimum: HTTP enabled, HTTP port, HTTPS enabled and HTTPS port.
            /// </summary>
            public override int ParsePacketBytes()
            {
                int err = base.ParsePacketBytes();
                if (err < 0)
                    return err;

                int o = 0;
                o += 64;

                HttpEnabled = (UpnpHelper.BytesToUint32LE(mPacketBytes, o) != 0);
                o += 4;

                // Only the low 16 bits are kept, so 0x00010050 becomes port 0x0050, which is 80.
                HttpPort = (ushort)(UpnpHelper.BytesToUint32LE(mPacketBytes, o) & 0xffff);
                o += 4;

                HttpsEnabled = (UpnpHelper.BytesToUint32LE(mPacketBytes, o) != 0);
                o += 4;

                HttpsPort = (ushort)(UpnpHelper.BytesToUint32LE(mPacketBytes, o) & 0xffff);
                o += 4;

                return 0;
            }
        }
    }
}
