/*
 * Reinterprets a received packet as a redirect: its data length is in bytes 8 and 9, and its data
 * starts at offset 10.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;

namespace oracle.net.ns
{
    [JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
    public class RedirectPacket:oracle.net.ns.Packet, SQLnetDef
    {
        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public RedirectPacket(oracle.net.ns.Packet param0):base(param0)
        {
            this.dataOff = 10;
            
            // Big-endian: bytes 0x01, 0x2C give 300.
            this.dataLen = buffer[8] & 255;
            this.dataLen <<= 8;
            this.dataLen |= buffer[9] & 255;
            this.extractData();
        }
    }
}
