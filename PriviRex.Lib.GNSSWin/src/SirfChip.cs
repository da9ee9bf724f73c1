/*
 * Builds command byte sequences that switch a GPS chip between its binary control protocol and
 * NMEA 0183 output. The commands into NMEA wrap a payload in a frame: start bytes, a two-byte
 * big-endian length, a 15-bit additive checksum and end bytes. The opposite switch is an NMEA
 * $PSRF100 sentence with an XOR checksum. Each method returns a new array for the caller to write
 * to the port.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// 支持Sirf协议的GPS芯片。
    /// </summary>
    public class SirfChip
    {
        /// <summary>
        /// 不使用 SBAS 信号修正。
        /// </summary>
        public static byte[] SourceNone = { 0xA0, 0xA2,
                                            0x00, 0x07,
                                            0x85, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                            0x85, 
                                            0xB0, 0xB3 };
        /// <summary>
        /// 使用 SBAS 信号修正。
        /// </summary>
        public static byte[] SourceSBAS = { 0xA0, 0xA2,
                                            0x00, 0x07,
                                            0x85, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                            0x86,
                                            0xB0, 0xB3 };

        /// <summary>
        /// 切换为 SiRF 二进制协议。
        /// </summary>
        /// <param name="baudrate">波特率。</param>
        /// <returns>控制字节码。</returns>
        public static byte[] SwitchToSirfProtocol(int baudrate)
        { 
            string strCmd = string.Empty;
            // For 4800 baud this gives "$PSRF100,0,4800,8,1,0*"; the fields after the rate never
            // change.
            strCmd += "$PSRF100,0," + baudrate.ToString() + ",8,1,0*";
            // The checksum covers only the text between '$' and '*', hence Substring(1, Length -
            // 2). It is appended as two hex digits before CR LF.
            strCmd += GetCheckSum(strCmd.Substring(1, strCmd.Length - 2));
            strCmd += "\r\n";

            return ASCIIEncoding.ASCII.GetBytes(strCmd);
        }

        /// <summary>
        /// 切换为 NMEA 0183 协议。
        /// </summary>
        /// <param name="baudrate">波特率。</param>
        /// <returns>控制字节码。</returns>
        public static byte[] SwitchToNmeaProtocol(int baudrate)
        {
            // In this overload every per-message byte is fixed; the overload below takes the first
            // byte of each pair from NmeaOutputParams.
            List<byte> byteSeq = new List<byte>(36);
            byteSeq.Add(0x81);
            byteSeq.Add(0x02);

            #region NMEA输出参数（共20个字节）
            byteSeq.AddRange(new byte[] { 0x01, 0x01 });    // NMEA_GGA (Checksum, Second)
            byteSeq.AddRange(new byte[] { 0x00, 0x01 });    // NMEA_GLL
            byteSeq.AddRange(new byte[] { 0x01, 0x01 });    // NMEA_GSA
            byteSeq.AddRange(new byte[] { 0x01, 0x02 });    // NMEA_GSV
            byteSeq.AddRange(new byte[] { 0x00, 0x01 });    // NMEA_RMC
            byteSeq.AddRange(new byte[] { 0x01, 0x01 });    // NMEA_VTG
            byteSeq.AddRange(new byte[] { 0x00, 0x01 });    // NMEA_MSS
            byteSeq.AddRange(new byte[] { 0x00, 0x00 });    // 保留
            byteSeq.AddRange(new byte[] { 0x01, 0x01 });    // NMEA_ZDA
            byteSeq.AddRange(new byte[] { 0x00, 0x00 });    // 保留
            // The baud rate is sent big-endian in 16 bits, e.g. 4800 = 0x12C0 gives 0x12, 0xC0.
            // Any bits above 16 in larger rates are dropped.
            byteSeq.AddRange(new byte[] { (byte)((baudrate >> 8) & 0xFF), (byte)(baudrate & 0xFF) }); // 波特率
            #endregion

            // The checksum is taken over the payload alone, before the header and length are
            // inserted.
            byteSeq.AddRange(GetCheckSum(byteSeq.ToArray()));   // 校验字节

            byteSeq.InsertRange(0, new byte[] { 0xA0, 0xA2 }); // 控制命令消息头
            // Once the two header bytes are in, Count - 4 leaves out them and the two checksum
            // bytes, so the length counts just the payload. Here that is 24 bytes, giving a
            // 32-byte command once the end bytes are added.
            byteSeq.InsertRange(2, GetLengthBytes(byteSeq.Count - 4));  // 消息长度
            byteSeq.AddRange(new byte[] { 0xB0, 0xB3 });    // 控制命令消息尾

            return byteSeq.ToArray();
        }

        /// <summary>
        /// 切换为 NMEA 0183 协议。
        /// </summary>
        /// <param name="baudrate">波特率。</param>
        /// <param name="nmea">输出参数。</param>
        /// <returns>控制字节码。</returns>
        public static byte[] SwitchToNmeaProtocol(int baudrate, NmeaOutputParams nmea)
        {
            // Same frame as above, but the first byte of each message pair comes from nmea. The
            // second bytes and the reserved pairs stay fixed.
            List<byte> byteSeq = new List<byte>(36);
            byteSeq.Add(0x81);
            byteSeq.Add(0x02);

            #region NMEA输出参数（共20个字节）
            byteSeq.AddRange(new byte[] { nmea.GGA, 0x01 });    // NMEA_GGA (Checksum, Second)
            byteSeq.AddRange(new byte[] { nmea.GLL, 0x01 });    // NMEA_GLL
            byteSeq.AddRange(new byte[] { nmea.GSA, 0x01 });    // NMEA_GSA
            byteSeq.AddRange(new byte[] { nmea.GSV, 0x02 });    // NMEA_GSV
            byteSeq.AddRange(new byte[] { nmea.RMC, 0x01 });    // NMEA_RMC
            byteSeq.AddRange(new byte[] { nmea.VTG, 0x01 });    // NMEA_VTG
            byteSeq.AddRange(new byte[] { nmea.MMS, 0x01 });    // NMEA_MSS
            byteSeq.AddRange(new byte[] { 0x00, 0x00 });        // 保留
            byteSeq.AddRange(new byte[] { nmea.ZDA, 0x01 });    // NMEA_ZDA
            byteSeq.AddRange(new byte[] { 0x00, 0x00 });        // 保留
            byteSeq.AddRange(new byte[] { (byte)((baudrate >> 8) & 0xFF), (byte)(baudrate & 0xFF) }); // 波特率
            #endregion

            byteSeq.AddRange(GetCheckSum(byteSeq.ToArray()));   // 校验字节

            byteSeq.InsertRange(0, new byte[] { 0xA0, 0xA2 }); // 控制命令消息头
            byteSeq.InsertRange(2, GetLengthBytes(byteSeq.Count - 4));  // 消息长度
            byteSeq.AddRange(new byte[] { 0xB0, 0xB3 });    // 控制命令消息尾

            return byteSeq.ToArray();
        }

        /// <summary>
        /// 获取长度字段字节。
        /// </summary>
        /// <param name="length">长度。</param>
        /// <returns>长度字段字节码。</returns>
        protected static byte[] GetLengthBytes(int length)
        {
            // Big-endian split, e.g. 24 gives 0x00, 0x18.
            byte[] len = new byte[2];
            len[0] = (byte)((length >> 8) & 0xFF);
            len[1] = (byte)(length & 0xFF);
            return len;
        }
        /// <summary>
        /// 获取校验字段字节。
        /// </summary>
        /// <param name="data">数据流。</param>
        /// <returns>校验字节码。</returns>
        protected static byte[] GetCheckSum(byte[] data)
        {
            int sum = 0;
            for (int i = 0; i < data.Length; i++)
            {
                sum += data[i];
            }
            // Masking the byte sum with 2^15 - 1 = 0x7FFF keeps 15 bits. For example, a sum of
            // 0x8123 becomes 0x0123 and is returned as 0x01, 0x23.
            sum &= (((int)Math.Pow(2, 15)) - 1);

            byte[] checksum = new byte[2];
            checksum[0] = (byte)((sum >> 8) & 0xFF);
            checksum[1] = (byte)(sum & 0xFF);
            return checksum;
        }
        /// <summary>
        /// 计算 NMEA 0183 XOR 校验和。
        /// </summary>
        /// <param name="str">待校验的字符串。</param>
        /// <returns>校验值。</returns>
        protected static string GetCheckSum(string str)
        {
            byte checksum = 0;
            byte[] buf = ASCIIEncoding.ASCII.GetBytes(str);
            for (int i = 0; i < buf.Length; i++)
            {
                // XOR of every byte. "{0:X2}" formats the result as two uppercase hex digits, e.g.
                // 10 becomes "0A".
                checksum ^= buf[i];
            }
            return String.Format("{0:X2}", checksum);
        }
    }
} 
