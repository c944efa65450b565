/*
 * Builds and parses marker packets. The outgoing forms carry type 0 alone or type 1 with one data
 * byte. The incoming form sorts a marker into a break or a reset.
 */
using com.ms.vjsharp.cor;

namespace oracle.net.ns
{
	[JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
	public class MarkerPacket:Packet, SQLnetDef
	{
		public  int type;
		public  int oldDataType;
		public  int data;
		private bool isReset;
		private bool isBreak;

		public MarkerPacket(SessionAtts sessionAtts):base(sessionAtts)
		{
			((Packet)this).createBuffer(10, 12, 0);
			this.buffer[4] = 12;
			this.buffer[8] = 0;
		}

		public MarkerPacket(SessionAtts sessionAtts, int markerData):base(sessionAtts)
		{
			((Packet)this).createBuffer(11, 12, 0);
			this.buffer[4] = 12;
			this.buffer[8] = 1;
			this.buffer[10] = (sbyte)markerData;
		}

		[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public MarkerPacket(Packet packet):base(packet)
		{
			this.type = this.buffer[8];
			this.oldDataType = this.buffer[9];
			switch(this.type)
			{
				case 0:
					this.data = 0;
					this.isBreak = true;
					return;
				case 1:
					this.data = this.buffer[10];
					// Type 1 with data 2 is a reset, not a break, so isBreakPkt returns false for
					// it; any other data byte counts as a break.
					if(this.data == 2)
					{
						this.isReset = true;
						return;
					}

					this.isBreak = true;
					return;
				default:
					// Marker types other than 0 and 1 are rejected with a NetException.
					throw new NetException(205);
			}
		}

		public virtual bool isBreakPkt()
		{
			return this.isBreak;
		}
	} //end of class MarkerPacket

} //end of namespace oracle.net.ns
