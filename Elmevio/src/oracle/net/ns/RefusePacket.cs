/*
 * Reinterprets a received packet as a refuse: reason codes are in bytes 8 and 9, the data length
 * is in bytes 10 and 11, and the data starts at offset 12.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;

namespace oracle.net.ns
{
    [JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
    public class RefusePacket:oracle.net.ns.Packet, SQLnetDef
    {
        /// <summary>This is the userReason</summary>
        [JavaFlags(4)]
        public int userReason;
        
        /// <summary>This is the System reason</summary>
        [JavaFlags(4)]
        public int systemReason;

        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public RefusePacket(oracle.net.ns.Packet param0):base(param0)
        {
            // These bytes are read as signed sbytes without masking, so a byte above 127 gives a
            // negative reason.
            this.userReason = this.buffer[8];
            this.systemReason = this.buffer[9];
            
            this.dataOff = 12;
            
            this.dataLen = buffer[10] & 255;
            this.dataLen <<= 8;
            this.dataLen |= buffer[11] & 255;
            this.extractData();
        }
    }
}
