/*
 * Pairs a chunk of raw GPS stream bytes with the protocol value describing them, so an event can
 * pass both to its handlers in one argument.
 */
#region Using Directives

using System;

#endregion

namespace PriviRex.Lib.GNSSWin
{
    public class GPSDataStreamEventArgs : EventArgs
    {
        private GpsDataStreamProtocol protocol;
        private byte[] dataBytes;

        public GpsDataStreamProtocol Protocol { get { return protocol; } }
        public byte[] DataBytes { get { return dataBytes; } }

        public GPSDataStreamEventArgs(GpsDataStreamProtocol protocol, byte[] data)
        {
            this.protocol = protocol;
            this.dataBytes = data;
        }
    }
}
