/*
 * Holds ready-made u-blox receiver commands and helpers for building more. The strings are PUBX,40
 * NMEA sentences that switch each standard message on or off. Each one carries its own checksum
 * after the asterisk, so changing a field means recomputing it. The byte arrays are complete UBX
 * frames: sync header, class and ID, little-endian payload length, payload and a two-byte
 * checksum. ConfigPort and GetLittleEndian turn integers into little-endian bytes, and GetCheckSum
 * computes the UBX two-byte running checksum over a frame with or without its header.
 */
#region Using Directives

using System;

#endregion

namespace PriviRex.Lib.GNSSWin
{
    #region class UbloxChip 源自 u-blox NEO-4T&5T Protocol Specification
    /// <summary>
    /// Every member is static, so callers use the class name and never need an instance.
    /// </summary>
    public class UbloxChip
    {
        #region 变量
        /// <summary>
        /// The two bytes that open every UBX frame; GetCheckSum compares a frame's first two bytes
        /// with these to decide whether to skip them.
        /// </summary>
        public static byte[] SyncHeader = { 0xB5, 0x62 };
        #endregion

        #region Port Config
        /// <summary>
        /// Returns the value as little-endian bytes, as many as the value needs, so 9600 gives
        /// {0x80, 0x25}.
        /// </summary>
        public static byte[] ConfigPort(int baudrate)
        {
            // Hex digits without leading zeros, so 9600 gives "2580".
            string hexStr = Convert.ToString(baudrate, 16);
            // The pairing below needs an even digit count, so 115200 ("1c200") becomes "01c200".
            if (hexStr.Length % 2 != 0)
                hexStr = hexStr.Insert(0, "0");
            // One byte per digit pair, never padded to a fixed width, so 0 yields a single byte
            // and 115200 yields three.
            byte[] bytes = new byte[hexStr.Length / 2];
            for (int i = 0; i < hexStr.Length; i += 2)
            {
                // Pairs are taken from the end of the string, putting the least significant byte
                // first, so "2580" yields 0x80 then 0x25.
                bytes[i / 2] = Convert.ToByte(hexStr.Substring(hexStr.Length - i - 2, 2), 16);
            }

            return bytes;
        }
        #endregion

        #region NMEA Output Control
        // GGA设置为1Hz输出
        public static string GgaOn = "$PUBX,40,GGA,0,1,0,0,0,0*5B\r\n";

        // GSA设置为1Hz输出
        public static string GsaOn = "$PUBX,40,GSA,0,1,0,0,0,0*4F\r\n";

        // GSV设置为1Hz输出
        public static string GsvOn = "$PUBX,40,GSV,0,1,0,0,0,0*58\r\n";

        // GLL设置为1Hz输出
        public static string GllOn = "$PUBX,40,GLL,0,1,0,0,0,0*5D\r\n";

        // VTG设置为1Hz输出
        public static string VtgOn = "$PUBX,40,VTG,0,1,0,0,0,0*5F\r\n";

        // ZDA设置为1Hz输出
        public static string ZdaOn = "$PUBX,40,ZDA,0,1,0,0,0,0*45\r\n";

        // RMC设置为1Hz输出
        public static string RmcOn = "$PUBX,40,RMC,0,1,0,0,0,0*46\r\n";

        // GST设置为1Hz输出
        public static string GstOn = "$PUBX,40,GST,0,1,0,0,0,0*5A\r\n";
        #endregion

        #region NMEA Output OFF
        // 关闭GGA输出
        public static string GgaOff = "$PUBX,40,GGA,0,0,0,0,0,0*5A\r\n";

        // 关闭GSA输出
        public static string GsaOff = "$PUBX,40,GSA,0,0,0,0,0,0*4E\r\n";

        // 关闭GSV输出
        public static string GsvOff = "$PUBX,40,GSV,0,0,0,0,0,0*59\r\n";

        // 关闭GLL输出
        public static string GllOff = "$PUBX,40,GLL,0,0,0,0,0,0*5C\r\n";

        // 关闭VTG输出
        public static string VtgOff = "$PUBX,40,VTG,0,0,0,0,0,0*5E\r\n";

        // 关闭ZDA输出
        public static string ZdaOff = "$PUBX,40,ZDA,0,0,0,0,0,0*44\r\n";

        // 关闭RMC输出
        public static string RmcOff = "$PUBX,40,RMC,0,0,0,0,0,0*47\r\n";

        // 关闭GST输出
        public static string GstOff = "$PUBX,40,GST,0,0,0,0,0,0*5B\r\n";
        #endregion

        #region SBAS Config
        /// <summary>
        /// A complete frame with class 0x06, ID 0x16 and an eight-byte payload. The trailing
        /// checksum is fixed, so changing any payload byte means recomputing it with GetCheckSum
        /// over the bytes before it.
        /// </summary>
        public static byte[] SbasOn = {
                                          // header 
                                          0xb5, 0x62, 0x06, 0x16, 
                                          
                                          // payload length, low byte first 
                                          0x08, 0, 
                                          
                                          // payload: cfg-sbas 
                                          // mode 
                                          0x01, 
                                          
                                          // usage 
                                          0x03, 
                                          
                                          // maxSBAS 
                                          0x01, 
                                          
                                          // scanmode2 
                                          0x00, 
                                          
                                          // scanmode1 
                                          0x00, 0x00, 0x00, 0x00, 
                                          
                                          // checksum 
                                          0x29, 0xad };

        /// <summary>
        /// Identical to SbasOn except for the mode byte and the two checksum bytes that follow from
        /// it.
        /// </summary>
        public static byte[] SbasOff = {
                                           // header 
                                           0xb5, 0x62, 0x06, 0x16, 
                                           
                                           // payload length, low byte first 
                                           0x08, 0, 
                                           
                                           // payload: cfg-sbas 
                                           // mode 
                                           0x00, 
                                           
                                           // usage 
                                           0x03, 
                                           
                                           // maxSBAS 
                                           0x01, 
                                           
                                           // scanmode2 
                                           0x00, 
                                           
                                           // scanmode1 
                                           0x00, 0x00, 0x00, 0x00, 
                                           
                                           // checksum 
                                           0x28, 0xa5 };
        #endregion

        #region DGPS Config
        // 开启DGPS功能,必须开启指定DGPS模式
        public static byte[] DgpsOn = {
                                          // header 
                                          0xb5, 0x62, 0x06, 0x00, 
                                          
                                          // payload length, low byte first 
                                          0x14, 0, 
                                          
                                          // payload:cfg-nav 
                                          // mask 
                                          0x01, 0x00, 
                                          
                                          // dynamic model 
                                          0x00, 
                                          
                                          // fixMode 
                                          0x00, 
                                          
                                          // fixedAltVar 
                                          0xd0, 0x08, 0x00, 0x00, 
                                          
                                          // minElev 
                                          0x80, 
                                          
                                          // drLimit 
                                          0x25, 
                                          
                                          // pDop 
                                          0x00, 0x00, 
                                          
                                          // tDop 
                                          0x07, 0x00, 
                                          
                                          // pAcc 
                                          0x03, 0x00, 
                                          
                                          // tAcc 
                                          0x00, 0x00, 
                                          
                                          // staticHoldThresh 
                                          0x00, 
                                          
                                          // dgpsTimeOut 
                                          0x00, 
                                          
                                          // checksum 
                                          0xa2, 0xb5 };

        // NOTE: 一般情况下,DGPS模式不需要开启
        public static byte[] DgpsPatch = {
                                             0xb5, 0x62, 0x09, 0x01, 0x18, 0x00,
                                             0x4c, 0x47, 0x40, 0x00, 0x00, 0x00, 0x00, 0x00,
                                             0x41, 0x56, 0x81, 0x00, 0xef, 0x57, 0x81, 0x00,
                                             0x95, 0x59, 0x81, 0x00, 0x41, 0x56, 0x81, 0x00,
                                             0x5b, 0xd0,

                                             0xb5, 0x62, 0x09, 0x01, 0x10, 0x00,
                                             0xf4, 0x47, 0x40, 0x00, 0x00, 0x00, 0x00, 0x00,
                                             0xf4, 0x01, 0xf4, 0x02, 0xf4, 0x03, 0xf4, 0x09,
                                             0x74, 0x03 };
        #endregion

        /// <summary>
        /// There is no state to set up, since the class has no instance fields.
        /// </summary>
        public UbloxChip()
        {
        }

        #region Util
        /// <summary>
        /// Does the same conversion as ConfigPort but never returns fewer than two bytes, so a
        /// payload length of 8 comes out as {0x08, 0x00}. That matches the length bytes in the
        /// frames above.
        /// </summary>
        protected static byte[] GetLittleEndian(int numeric)
        {
            string hexStr = Convert.ToString(numeric, 16);
            // Making the count even first means the loop below only ever adds zeros to reach the
            // four-digit minimum.
            if (hexStr.Length % 2 != 0)
                hexStr = hexStr.Insert(0, "0");
            // Prepends zeros one at a time until there are at least four digits and an even count,
            // so "08" becomes "0008".
            for (; hexStr.Length < 4 || hexStr.Length % 2 != 0; hexStr = hexStr.Insert(0, "0")) ;
            byte[] bytes = new byte[hexStr.Length / 2];
            for (int i = 0; i < hexStr.Length; i += 2)
            {
                // The last digit pair goes to index 0, so "0008" yields {0x08, 0x00} and "01c200"
                // yields {0x00, 0xC2, 0x01}.
                bytes[i / 2] = Convert.ToByte(hexStr.Substring(hexStr.Length - i - 2, 2), 16);
            }

            return bytes;
        }

        /// <summary>
        /// Two 8-bit running sums: the first adds each byte and the second adds the first after
        /// each step. Pass the frame without its two checksum bytes, because summing runs to the
        /// end of the array.
        /// </summary>
        protected static byte[] GetCheckSum(byte[] data)
        {
            // Both sums start at zero, so a null input or one of two bytes or fewer returns {0x00,
            // 0x00}.
            byte[] check = new byte[2];
            if (data != null && data.Length > 2)
            {
                int start = 0;
                // A leading sync header is left out of the sum, so a frame with or without it
                // gives the same result.
                if (data[0] == SyncHeader[0] && data[1] == SyncHeader[1])
                    start = 2;
                while (start < data.Length)
                {
                    // Compound assignment on a byte wraps modulo 256. For {0x01, 0x02, 0x03} the
                    // first sum goes 1, 3, 6 and the second 1, 4, 10, giving {0x06, 0x0A}.
                    check[0] += data[start];
                    // Because this adds the updated first sum, the result depends on byte order
                    // and not only on byte values.
                    check[1] += check[0];

                    start++;
                }
            }

            return check;
        }
        #endregion
    }
    #endregion
}
