/*
 * Splits written bytes across DataPacket buffers and sends each packet as it fills, so data leaves
 * only in full packets until flush or close. NetInputStream calls flush through
 * sAtts.nsOutputStream when available reports unsent bytes, before waiting for a packet.
 */
using System;
using java.io;

namespace oracle.net.ns
{
	
	public class NetOutputStream:java.io.OutputStream, SQLnetDef
	{
		public DataPacket daPkt;
		public SessionAtts sAtts;
		
		private sbyte[] tmpBuf = new sbyte[1];
		
        public NetOutputStream(SessionAtts sessionAtts)
        {
            sAtts = sessionAtts;
            daPkt = new DataPacket(sessionAtts);
        }
        public NetOutputStream(SessionAtts sessionAtts, int param1) 
		{
			sAtts = sessionAtts;
			daPkt = new DataPacket(sessionAtts, param1);
		}
		public override void  write(int b)
		{
			// Buffer it up in this class
			tmpBuf[0] = (sbyte) b;
			write(tmpBuf);
		}
        public override void write(sbyte[] param0)
        {
            write(param0, 0, param0.Length);
        }
        public override void write(sbyte[] param0, int param1, int param2)
        {
            int totalDataDone = 0;
            int swFlags = 0;

            // putDataInBuffer may take fewer bytes than offered; the loop resumes at param1 +
            // totalDataDone until the whole range is buffered.
            while (param2 > totalDataDone)
            {
                totalDataDone += daPkt.putDataInBuffer(param0, param1 + totalDataDone, param2 - totalDataDone);
                if (daPkt.isBufferFull)
                {
                    // A full packet goes out with 32 if bytes of this call still wait, otherwise
                    // 0; a partly filled packet stays buffered.
                    swFlags = param2 <= totalDataDone ? 0 : 32;
                    daPkt.send(swFlags);
                }
            }
        }
        public virtual int available()
        {
            return daPkt.availableBytesToSend;
        }
        /// <summary>
        /// Sends a partial packet with 0; does nothing when nothing is buffered.
        /// </summary>
        public override void flush()
        {
            // Check if left over bytes in buffer;
            // if so use incomplete send
            if (daPkt.availableBytesToSend > 0)
                daPkt.send(0);
        }
        /// <summary>
        /// Sends with 64 even when nothing is buffered.
        /// </summary>
        public override void close()
        {
            daPkt.send(64);
        }
    }
}
