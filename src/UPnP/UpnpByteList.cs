/*
 * Byte list for building binary messages field by field: fixed-width strings, zero filler, 16- and
 * 32-bit integers in either byte order, and IPv4 addresses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace EvleLix.UPnP
{
    public class UpnpByteList : List<Byte>
    {
        /// <summary>
        /// Always appends exactly fixedSize bytes of UTF-8. Shorter strings are zero-padded and
        /// longer ones are cut, so "abc" with size 5 gives 61 62 63 00 00. The cut counts bytes and
        /// can split a multi-byte character.
        /// </summary>
        public void AddStringAsFixedSizeBytes(string s, int fixedSize)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            if (bytes.Length <= fixedSize)
            {
                this.AddRange(bytes);
                for (int i = bytes.Length; i < fixedSize; ++i)
                {
                    this.Add(0);
                }
            }
            else
            {
                for (int i = 0; i < fixedSize; i++)
                {
                    this.Add(bytes[i]);
                }
            }
        }

        /// <summary>
        /// Appends bytesCount zero bytes as filler instead of moving past existing data.
        /// </summary>
        public void Skip(int bytesCount)
        {
            for (int i = 0; i < bytesCount; i++)
            {
                this.Add(0);
            }
        }

        /// <summary>
        /// Low byte first: 0x1234 becomes 34 12, while AddUint16BE gives 12 34.
        /// </summary>
        public void AddUint16LE(UInt16 value)
        {
            this.Add((Byte)(value & 0xFF));
            this.Add((Byte)((value >> 8) & 0xFF));
        }

        public void AddUint16BE(UInt16 value)
        {
            this.Add((Byte)((value >> 8) & 0xFF));
            this.Add((Byte)(value & 0xFF));
        }

        public void AddUint32LE(UInt32 value)
        {
            this.Add((Byte)(value & 0xFF));
            this.Add((Byte)((value >> 8) & 0xFF));
            this.Add((Byte)((value >> 16) & 0xFF));
            this.Add((Byte)((value >> 24) & 0xFF));
        }

        public void AddUint32BE(UInt32 value)
        {
            this.Add((Byte)((value >> 24) & 0xFF));
            this.Add((Byte)((value >> 16) & 0xFF));
            this.Add((Byte)((value >> 8) & 0xFF));
            this.Add((Byte)(value & 0xFF));
        }

        /// <summary>
        /// Appends the parsed address bytes in network order. When validation rejects the string it
        /// appends four zero bytes instead, so a bad address still takes up space in the message.
        /// </summary>
        public void AddIPv4AddressAsBytes(string ipAddressStr)
        {
            if (AppHelper.IPv4AddressValidate(ipAddressStr))
            {
                IPAddress ipAddress = IPAddress.Parse(ipAddressStr);
                this.AddRange(ipAddress.GetAddressBytes());
            }
            else
            {
                this.AddUint32BE(0);
            }
        }
    }
}
