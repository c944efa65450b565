using System;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.net.nl;

namespace oracle.net.ns
{
    /// <summary>
    /// One session-layer packet: an 8-byte header, and a buffer whose bytes 0 and 1 hold a
    /// big-endian length, byte 4 the type and byte 5 the flags.
    /// </summary>
    [JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
    public class Packet:SQLnetDef
    {
        private int buffer2send;
        
        /// <summary>This is set to the current session's SDU value  </summary>
        [JavaFlags(4)]
        public int sdu;
        
        /// <summary>This is set to the current session's TDU  value  </summary>
        [JavaFlags(4)]
        public int tdu;
        
        /// <summary>This is set to the packet length</summary>
        [JavaFlags(4)]
        public int length;
        
        /// <summary>This is the packet type </summary>
        public int type;
        
        /// <summary>This is the flags</summary>
        [JavaFlags(4)]
        public int flags;
        
        /// <summary>This is the Data Length</summary>
        [JavaFlags(4)]
        public int dataLen;
        
        /// <summary>This is the Data Offset</summary>
        [JavaFlags(4)]
        public int dataOff;
        
        /// <summary>This is the Data in String format</summary>
        [JavaFlags(4)]
        public System.String data;
        
        /// <summary>This is the Buffer</summary>
        [JavaFlags(4)]
        public sbyte[] buffer;
        
        /// <summary>This is the Header</summary>
        [JavaFlags(4)]
        public sbyte[] header;
        public oracle.net.ns.SessionAtts sAtts;

        public Packet(oracle.net.ns.SessionAtts param0)
        {
            this.header = new sbyte[8];
            this.sAtts = param0;
            // sdu and tdu are copied at construction, so later changes to the session do not reach
            // this packet.
            this.sdu = param0.getSDU();
            this.tdu = param0.getTDU();
        }
        
        /// <params> sAtts SessionAtts session attributes</param>
        /// <params> size This is the size of the buffer for allocation</param>
        public Packet(oracle.net.ns.SessionAtts sAtts, int size):this(sAtts)
        {
            this.createBuffer(size);
        }
        
        /// <params> sAtts SessionAtts session attribute</param>
        /// <params> type This is the packet type</param>
        /// <params> flags This is the packet flag</param>
        /// <params> size This is the size of the buffer for allocation</param>
        public Packet(oracle.net.ns.SessionAtts param0, int param1, int param2, int param3):this(param0)
        {
            // Arguments reach createBuffer as size, type, flags, in that order.
            this.createBuffer(param1, param2, param3);
        }
        
        /// <params> obj This is a Packet object</param>
        public Packet(oracle.net.ns.Packet param0):this(param0.sAtts)
        {
            this.length = param0.length;
            this.type = param0.type;
            this.flags = param0.flags;
            this.dataLen = param0.dataLen;
            this.dataOff = param0.dataOff;
            // The buffer array is shared, not copied, so a subclass parses the bytes the original
            // packet received. data is not carried over, and sdu and tdu are re-read from the
            // session.
            this.buffer = param0.buffer;
        }
        
        /// <params> size the size of the buffer to allocate</params>
        [JavaFlags(4)]
        public virtual void  createBuffer(int param0)
        {
            buffer = new sbyte[param0];
            // Size is written big-endian: 300 gives bytes 1 and 44. The size must be at least 2.
            buffer[0] = (sbyte) (param0 / 256);
            buffer[1] = (sbyte) (param0 % 256);
        }
        
        /// <summary> createBuffer function</summary>
        /// <params> size the size of the buffer</params>
        /// <params> type the type of the packet</params>
        /// <params> flags the flags for the packet</params>
        [JavaFlags(4)]
        public virtual void  createBuffer(int param0, int param1, int param2)
        {
            buffer = new sbyte[param0];
            buffer[0] = (sbyte) (param0 / 256);
            buffer[1] = (sbyte) (param0 % 256);
            // The size must be at least 6 to hold the type and flags bytes.
            buffer[5] = (sbyte) (param2);
            buffer[4] = (sbyte) (param1);
        }
        
        /// <summary> Method to receive a packet Header
        /// This is an internal method only. The user application 
        /// will never call this. 
        /// 
        /// When the Packet is received it will attempt to consume the
        /// Packet without blocking.
        /// 
        /// </summary>
        [JavaFlags(4)]
        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  receive()
        {
            // l counts the header bytes first, then runs on as the offset into the whole packet,
            // so the body read starts at offset 8 in buffer.
            int l = 0;
                while (l < this.header.Length)
                {
                    l += sAtts.ntInputStream.read(this.header, l, this.header.Length - l);
                    if (l <= 0)
                        throw new NetException(0);
                }
                
                // Length is big-endian over header bytes 0 and 1: 0x01, 0x2C gives 300. It
                // includes the header, hence the minimum of 8.
                length = this.header[0] & 255;
                length <<= 8;
                length |= this.header[1] & 255;
                
                type = this.header[4];
                flags = this.header[5];
                
                if (type > 19)
                    throw new NetException(204);
                
                // The length must fit both the 32767 ceiling and this packet's SDU; the receive
                // buffer is expected to hold at least SDU bytes.
                if (length > 32767 || length > sdu)
                    throw new NetException(203);
                
                if (length < 8)
                    throw new NetException(207);
                
                // Only type and flags are copied from the header into buffer; bytes 0-3 and 6-7
                // keep what createBuffer wrote.
                buffer[5] = (sbyte) flags;
                buffer[4] = (sbyte) type;
                
                // read packet body
                while (l < length)
                {
                    l += sAtts.ntInputStream.read(this.buffer, l, length - l);
                    if (l <= 0)
                        throw new NetException(0);
                }
        }
        
        /// <summary>  Method to send a packet 
        /// This is an internal method only. The user application 
        /// will never call this. 
        /// 
        /// When the packet is send it will send it without blocking
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        [JavaFlags(4)]
        public virtual void  send()
        {
            // Writes the whole allocated buffer straight to the transport stream.
            sAtts.ntOutputStream.write(this.buffer, 0, this.buffer.Length);
        }
        
        /// <summary>  Extracts the data portion out of the Buffer</summary>
        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        [JavaFlags(4)]
        public virtual void  extractData()
        {
            // No data yields an empty string.
            if (dataLen <= 0)
            {
                this.data = StringImpl.createString();
                return ;
            }
            
            // Data that starts inside the received packet must end within both the packet length
            // and the buffer, else 203. Each byte becomes one char with a zero high byte.
            if (length > dataOff)
            {
                if (dataLen > length - dataOff || dataOff + dataLen > buffer.Length)
                    throw new NetException(203);
                this.data = StringImpl.createString(buffer, 0, dataOff, dataLen);
                return ;
            }
            
            // Otherwise the data follows the packet and is read from the session input stream.
            sbyte[] data = new sbyte[dataLen];
            
            if (sAtts.nsInputStream.read(data) < 0)
                throw new NetException(0);
            
            this.data = StringImpl.createString(data, 0);
        }
        
        [JavaFlags(4)]
        public virtual System.String getData()
        {
            return data;
        }
        
        [JavaFlags(4)]
        public virtual void  dump(sbyte[] param0, int param1, int param2)
        {
            int j = 0;
            
            // Debug output to the console, eight bytes per row in hex.
            System.Console.Out.WriteLine("Packet dump");
            System.Console.Out.WriteLine((new StringBuilder("buffer.length=" )).Append(param0.Length).ToString());
            System.Console.Out.WriteLine((new StringBuilder("offset       =" )).Append(param1).ToString());
            System.Console.Out.WriteLine((new StringBuilder("len          =" )).Append(param2).ToString());
            for (int k = param1; k < param2; k += 8)
            {
                System.Console.Out.Write("|");
                for (int l = 0; l < 8 && j < param2 - 1; l++)
                {
                    j = k + l;
                    
                    RepConversion.printInHex((sbyte) param0[j]);
                    
                    System.Console.Out.Write(" ");
                }
                System.Console.Out.WriteLine("|");
            }
            System.Console.Out.WriteLine("finish dump");
        }

        [JavaFlags(4227072)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
