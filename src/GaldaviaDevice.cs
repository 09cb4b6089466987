/*
 * Wraps one device, known by its numeric id, together with the FsUtpDeviceInfo record describing
 * it and two pieces of per-device state: a firmware-update flag and a countdown counter. Most
 * read-only properties are views over fields of deviceInfo. The string ones turn a null field into
 * an empty string. The id is fixed at construction, while deviceInfo is a public field the caller
 * fills in. UpdatingFirmware and CountDownCounter are plain read/write holders, and nothing in
 * this class changes them on its own.
 */
using System;

namespace EvleLix
{
    public class GaldaviaDevice
    {
        /// <summary>
        /// All 32 bits set, the largest UInt32 value, used as a marker id that no real device
        /// carries.
        /// </summary>
        public const UInt32 InvalidDeviceId = 0xFFFFFFFF;

        public FsUtpDeviceInfo deviceInfo;

        protected string devHostName = "";
        protected string devSerialNo = "";
        protected string devFirmwareVersion = "";
        protected bool updatingFirmware;

        protected UInt32 countDownCounter = 0;
        protected UInt32 deviceId;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="deviceId">设备编号</param>
        public GaldaviaDevice(uint deviceId)
        {
            this.deviceId = deviceId;
        }

        public string HostName
        {
            get 
            {
                // Always returns an empty string, whatever deviceInfo holds.
                return "";
            }
        }

        public string SerialNo
        {
            get
            {
                if (deviceInfo.serial == null)
                {
                    return "";
                }
                return deviceInfo.serial;
            }
        }

        public string PlatformId
        {
            get
            {
                if (deviceInfo.platform_id == null)
                {
                    return "";
                }
                return deviceInfo.platform_id;
            }
        }

        public string PlatformName
        {
            get
            {
                if (deviceInfo.platform_name == null)
                {
                    return "";
                }
                return deviceInfo.platform_name;
            }
        }

        public string FirmwareVersionStr
        {
            get
            {
                // Unlike SerialNo and the platform properties, this returns the field as is,
                // without mapping null to an empty string.
                return deviceInfo.firmware;
            }
        }

        public UInt32 FirmwareVersionU32
        {
            get
            {
                return deviceInfo.fw_ver;
            }
        }

        public byte FirmwareType
        {
            get
            {
                return deviceInfo.fw_type;
            }
        }

        public UInt32 HardwareVersionU32
        {
            get
            {
                return deviceInfo.hw_ver;
            }
        }

        public bool UpdatingFirmware
        {
            get
            {
                return updatingFirmware;
            }
            set
            {
                updatingFirmware = value;
            }
        }

        public UInt32 CountDownCounter
        {
            get
            {
                return countDownCounter;
            }
            // Stored exactly as given. This class neither counts it down nor checks its value.
            set
            {
                countDownCounter = value;
            }
        }

        public UInt32 DeviceId
        {
            get
            {
                return deviceId;
            }
        }
    }
}
