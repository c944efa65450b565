using java.io;

namespace oracle.net.ns
{
	public class NetInputStream:java.io.InputStream, SQLnetDef
	{
		public DataPacket daPkt;
		public MarkerPacket mkPkt;
		public SessionAtts sAtts;
		
		
		private sbyte[] tmpBuf = new sbyte[1];
		
		public NetInputStream(SessionAtts sessionAtts)
		{
			sAtts = sessionAtts;
			daPkt = new DataPacket(sessionAtts);
		}
		public override int read()
		{
			// Reads one byte of data from this stream.
			if (read(tmpBuf) < 0)
				return - 1;
			return tmpBuf[0] & 0xff;
		}
		public override int read(sbyte[] b)
		{
			return read(b, 0, b.Length);
		}
		public override int read(sbyte[] b, int off, int len)
		{
			int totalBytesRead = 0;
			try
			{
				do 
				{
					if (daPkt == null || daPkt.availableBytesToRead <= 0)
						getNextPacket();
					totalBytesRead += daPkt.getDataFromBuffer(b, off + totalBytesRead, len - totalBytesRead);
				}
				while (totalBytesRead < len);
			}
			catch (NetException ne)
			{
				// Handle an EOF
				if (ne.getErrorNumber() == 0)
				{
					return - 1;
				}
				throw ne;
			}
			return totalBytesRead;
		}
		
		public override int available()
		{
			return daPkt.availableBytesToRead;
		}
		public virtual void  getNextPacket()
		{
			NetException ne;
			if (sAtts.dataEOF)
			{
				ne = new NetException(202);
				throw ne;
			}
			// Reads a new data packet and sets the current data buf
			// from this packet
			// But first, make sure that nothing is buffered, otherwise there
			// may be a deadlock ahead
			if (sAtts.nsOutputStream.available() > 0)
				sAtts.nsOutputStream.flush();
			daPkt.receive();
			int ptype = daPkt.type;
			switch (ptype)
			{
				
				case 6: 
					break;
				
				case 12: 
					mkPkt = new MarkerPacket(daPkt);
					
					// We should return a BreakNetException
					sAtts.onBreakReset = mkPkt.isBreakPkt();
					processMarker();
					BreakNetException exc = new BreakNetException(500);
					throw exc;
				
				default: 
					ne = new NetException(205);
					throw ne;
				
			}
		}
		public virtual void  processMarker()
		{
			// Default Null instead of Interrupt Processing
		}
	}
}
