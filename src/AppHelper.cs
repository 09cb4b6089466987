/*
 * Static helpers that check IPv4 text, convert addresses between IPAddress, string and a 32-bit
 * unsigned form with the first octet most significant, and pump the Windows Forms message queue.
 * The string overload of IPv4AddressToUint32 parses its input and then calls the IPAddress
 * overload, and IPv4AddressToString reverses that packing.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;


namespace EvleLix
{
    //====================Common Functions ==========================
    public class AppHelper
    {
        #region IP Address function

        /// <summary>
        /// Exactly three dots are required before parsing, so short forms that IPAddress.Parse
        /// accepts, such as "10.1", return false, as do strings that fail to parse.
        /// </summary>
        public static bool IPv4AddressValidate(String ipAddressStr)
        {
            bool ipValidate = false;
            int dotCount = 0;
            for (int loop = 0; loop < ipAddressStr.Length; loop++)
            {
                if (ipAddressStr[loop] == '.')
                {
                    dotCount++;
                }
            }
            if (dotCount == 3)
            {
                try
                {
                    IPAddress.Parse(ipAddressStr);
                    ipValidate = true;
                }
                catch (Exception)
                {
                    ipValidate = false;
                }
            }
            return ipValidate;
        }

        public static uint IPv4AddressToUint32(IPAddress ipAddress)
        {
            try
            {
                byte[] ba = ipAddress.GetAddressBytes();
                if (ba.Length != 4)
                {
                    return 0;
                }
                uint ip = ((uint)(ba[0]) << 24);
                ip += (uint)(ba[1]) << 16;
                ip += (uint)(ba[2]) << 8;
                ip += (ba[3]);
                return ip;
                // if not able to parse 
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// Text that fails to parse also returns 0.
        /// </summary>
        public static uint IPv4AddressToUint32(String ipAddressStr)
        {
            try
            {
                IPAddress ip = IPAddress.Parse(ipAddressStr);
                return IPv4AddressToUint32(ip);
                // if not able to parse 
            }
            catch (Exception) { }
            return 0;
        }


        public static String IPv4AddressToString(uint ipAddress)
        {
            return "" + ((ipAddress >> 24) & 0xFF) + '.' +
                   ((ipAddress >> 16) & 0xFF) + '.' +
                   ((ipAddress >> 8) & 0xFF) + '.' +
                   ((ipAddress) & 0xFF);
        }



        #endregion IP Address function



        #region App Windows Functions
        /// <summary>
        /// Handles pending window messages so the UI can respond during long work on the UI thread.
        /// </summary>
        public static void DoAppEvents()
        {
            Application.DoEvents();
        }
        #endregion App Windows Functions

        //the collect of ip and ifIndex
        public static Dictionary<string, int> IPv4AddressIfIndexDict = new
                                              Dictionary<string, int>();
    }
}
