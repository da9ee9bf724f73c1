/*
 * Buffers raw receiver bytes, works out which protocol they carry, and cuts them into frames.
 * AddData appends to one shared byte list. RetrieveProtocol scans adjacent byte pairs for a
 * NMEA0183, SirfBinary or UbloxBinary signature. GetData takes a protocol and passes the buffer to
 * a delimiter-based extractor or a length-and-checksum extractor. Each extractor removes returned
 * frames and junk bytes from the front of the buffer and leaves an unfinished frame in place, so
 * repeated AddData and GetData calls can consume a continuous stream.
 */
using System.Collections.Generic;

namespace PriviRex.Lib.GNSSWin
{
    public class GPSDataStream
    {
        /// <summary>
        /// Holds bytes across calls until GetData removes them. The 512 is only a starting
        /// capacity, and the list grows past it.
        /// </summary>
        private List<byte> streamBuffer = new List<byte>(512);
        public GPSDataStream()
        {
        }
        /// <summary>
        /// Returns Unknow for an empty buffer or a single byte. Otherwise the first pair from the
        /// front that matches any rule decides the result, and later bytes are not looked at.
        /// </summary>
        public GpsDataStreamProtocol RetrieveProtocol()
        {
            GpsDataStreamProtocol protocol = GpsDataStreamProtocol.Unknow;
            if (streamBuffer != null && streamBuffer.Count > 0)
            {
                // The bound is Count - 1 so that streamBuffer[i + 1] always exists. Each pass
                // tests the pair at i and i + 1.
                for (int i = 0; i < streamBuffer.Count - 1; )
                {
                    switch (streamBuffer[i])
                    {
                        case 0x24: //$
                            if (streamBuffer[i + 1] == 0x47 || streamBuffer[i + 1] == 0x50) //'G' or 'P'
                                protocol = GpsDataStreamProtocol.NMEA0183;
                            break;
                        case 0x47: //G
                            if (streamBuffer[i + 1] == 0x50) //'P'
                                protocol = GpsDataStreamProtocol.NMEA0183;
                            break;
                        case 0x0D: //\r
                            if (streamBuffer[i + 1] == 0x0A) //'\n'
                                protocol = GpsDataStreamProtocol.NMEA0183;
                            break;
                        case 0xA0:
                            if (streamBuffer[i + 1] == 0xA2)
                                protocol = GpsDataStreamProtocol.SirfBinary;
                            break;
                        case 0xB0:
                            if (streamBuffer[i + 1] == 0xB3)
                                protocol = GpsDataStreamProtocol.SirfBinary;
                            break;
                        case 0xB5:
                            if (streamBuffer[i + 1] == 0x62)
                                protocol = GpsDataStreamProtocol.UbloxBinary;
                            break;
                        default:
                            break;
                    }
                    if (protocol != GpsDataStreamProtocol.Unknow)
                    {
                        break;
                    }
                    else
                    {
                        // Falls back to NMEA0183 when both bytes are digits, uppercase letters, a
                        // comma or an asterisk. For example, "A," gives NMEA0183 even with no '$'
                        // in the buffer.
                        if (((streamBuffer[i] >= 0x30 && streamBuffer[i] <= 0x39) || (streamBuffer[i] >= 0x41 && streamBuffer[i] <= 0x5A) || streamBuffer[i] == 0x2C || streamBuffer[i] == 0x2A) &&
                            ((streamBuffer[i + 1] >= 0x30 && streamBuffer[i + 1] <= 0x39) || (streamBuffer[i + 1] >= 0x41 && streamBuffer[i + 1] <= 0x5A) || streamBuffer[i + 1] == 0x2C || streamBuffer[i + 1] == 0x2A))
                        {
                            protocol = GpsDataStreamProtocol.NMEA0183;
                            break;
                        }
                    }
                    i++;
                }
            }
            return protocol;
        }


        /// <summary>
        /// Appends the first length bytes of data. Length must not exceed data.Length, because each
        /// index is read directly. A null or empty array adds nothing.
        /// </summary>
        public void AddData(byte[] data, int length)
        {
            if (data != null && data.Length > 0)
            {
                for (int i = 0; i < length; i++)
                {
                    this.streamBuffer.Add(data[i]);
                }
            }
        }
        public void ClearData()
        {
            this.streamBuffer.Clear();
        }
        /// <summary>
        /// Does not detect the protocol itself; the caller chooses it, for example from
        /// RetrieveProtocol. Returns the frames found, or an empty list.
        /// </summary>
        public List<byte[]> GetData(GpsDataStreamProtocol protocol)
        {
            List<byte[]> list = new List<byte[]>(5);
            if (this.streamBuffer.Count > 0)
            {
                switch (protocol)
                {
                    case GpsDataStreamProtocol.Unknow:
                        // While the protocol is unknown, bytes pile up; once there are more than
                        // 128 they are all discarded.
                        if (this.streamBuffer.Count > 128)
                            this.streamBuffer.Clear();
                        break;
                    case GpsDataStreamProtocol.NMEA0183:
                        // Each returned sentence keeps its leading "$G" and trailing CR LF.
                        RetrieveData(
                            new byte[] { 0x24, 0x47 },//$G
                            new byte[] { 0x0D, 0x0A },//\r\n
                            ref list);
                        break;
                    case GpsDataStreamProtocol.SirfBinary:
                        // Frames are cut only between these two delimiter pairs, with no length or
                        // checksum check.
                        RetrieveData(
                           new byte[] { 0xA0, 0xA2 },
                           new byte[] { 0xB0, 0xB3 },
                           ref list);
                        break;
                    case GpsDataStreamProtocol.UbloxBinary:
                        RetrieveUbloxData(ref list);
                        break;
                    default:
                        break;
                }
            }
            return list;
        }

        /// <summary>
        /// Extracts every complete u-blox frame: 0xB5 0x62, class, id, a payload length low byte
        /// first, the payload and two checksum bytes over class through payload. Bytes before a
        /// header, and the header of a frame whose checksum fails, are dropped; a frame not yet
        /// complete stays in the buffer for the next call.
        /// </summary>
        private void RetrieveUbloxData(ref List<byte[]> ls)
        {
            // Eight bytes is the smallest frame: header 2, class 1, id 1, length 2 and checksum 2,
            // with an empty payload.
            while (this.streamBuffer.Count >= 8)
            {
                if (this.streamBuffer[0] != 0xB5 || this.streamBuffer[1] != 0x62)
                {
                    this.streamBuffer.RemoveAt(0);
                    continue;
                }
                // The length field is little-endian. For example, bytes 0x10 0x00 give a 16-byte
                // payload and a 24-byte frame.
                int length = 8 + (this.streamBuffer[4] | (this.streamBuffer[5] << 8));
                if (this.streamBuffer.Count < length)
                    return;
                byte[] data = this.streamBuffer.GetRange(0, length).ToArray();
                byte ckA = 0, ckB = 0;
                // Runs over class, id, length and payload, that is, indices 2 to length - 3. Byte
                // addition wraps modulo 256 in the default unchecked context.
                for (int i = 2; i < length - 2; i++)
                {
                    ckA += data[i];
                    ckB += ckA;
                }
                if (ckA == data[length - 2] && ckB == data[length - 1])
                {
                    ls.Add(data);
                    this.streamBuffer.RemoveRange(0, length);
                }
                else
                {
                    // Drops only the two header bytes, so a real header inside the rejected bytes
                    // can still be found on the next pass.
                    this.streamBuffer.RemoveRange(0, 2);
                }
            }
        }

        /// <summary>
        /// Only the first two bytes of syncHeader and syncEnding are compared. p marks the header
        /// start and q the last byte of the ending pair.
        /// </summary>
        private void RetrieveData(byte[] syncHeader, byte[] syncEnding, ref List<byte[]> ls)
        {
            if (this.streamBuffer == null)
                return;
            if (this.streamBuffer.Count < 2)
                return;
            if (syncHeader == null)
                return;
            if (syncHeader.Length < 2)
                return;
            if (syncEnding == null)
                return;
            if (syncEnding.Length < 2)
                return;
            int p = -1;
            int q = -1;
            // The final byte is never examined, so a trailing lone header byte such as '$' stays
            // for the next call.
            for (int i = 0; i < this.streamBuffer.Count - 1; i++)
            {
                if (p < 0)
                {
                    if (this.streamBuffer[i] == syncHeader[0])
                    {
                        if (this.streamBuffer[i + 1] == syncHeader[1])
                        {
                            p = i;
                        }
                        else
                        {
                            // Removing at i and stepping i back makes the next pass examine the
                            // byte that moved into index i. Because every byte before a header is
                            // removed this way, p is always 0 once set.
                            this.streamBuffer.RemoveAt(i);
                            i = i - 1;
                        }
                    }
                    else
                    {
                        this.streamBuffer.RemoveAt(i);
                        i = i - 1;
                    }
                }
                else
                {
                    if (this.streamBuffer[i] == syncEnding[0])
                    {
                        if (this.streamBuffer[i + 1] == syncEnding[1])
                        {
                            q = i + 1;
                            // The frame spans p through q inclusive. For example, "$GA\r\n" gives
                            // p = 0 and q = 4, a 5-byte array.
                            byte[] data = new byte[q - p + 1];
                            for (int j = p; j <= q; j++)
                            {
                                data[j - p] = this.streamBuffer[j];
                            }
                            ls.Add(data);
                            this.streamBuffer.RemoveRange(p, q - p + 1);

                            // After the frame is removed, scanning restarts at index p, now the
                            // first byte after that frame. p and q are reset so the next header
                            // can be found.
                            i = p - 1;
                            p = -1;
                            q = -1;
                        }
                    }
                    else
                    {

                    }
                }
            }
        }
    }
}
