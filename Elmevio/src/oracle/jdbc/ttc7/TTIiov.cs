/*
 * Reads a bind I/O vector through the engine and acts on it. unmarshal reads a row header for the
 * bind count, then one nonzero byte per bind, records the in (32) and out (16) bits in iovector
 * and counts each kind. processRXD uses those counts to send row data when any in-bind exists, or
 * to read a row-data reply when there are only out-binds.
 */
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
	public class TTIiov : TTIMsg
	{
		public const sbyte BV_IN_V = 32;

		public const sbyte BV_OUT_V = 16;

		[JavaFlags(4)]
		public TTIrxh rxh;

		[JavaFlags(4)]
		public TTIrxd rxd;

		private sbyte bindtype;

		private sbyte[] iovector;

		private int bindcnt;

		private int inbinds;

		private int outbinds;

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public TTIiov(MAREngine mEngine)
		{
			setMarshalingEngine(mEngine);
			rxh = (TTIrxh)meg.types.newTTCMsgObject(3, meg);
			rxd = new TTIrxd(meg);
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void init()
		{
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual TTIrxd processRXD(PlsqlTTCDataSet ds)
		{
			// With no in-binds or out-binds, rxd is returned without being initialized with ds.
			if (inbinds > 0 || outbinds > 0)
			{
				rxd.init(ds, null);
				if (inbinds == 0)
				{
					// An out-only reply must begin with the byte 7; anything else raises 401.
					int num = (int)meg.unmarshalSB1();
					if (num != 7)
					{
						DBError.throwSqlException(401, null);
					}
					if (rxd.unmarshal())
					{
						DBError.throwSqlException(425, null);
					}
				}
				else
				{
					rxd.marshal();
				}
			}
			return rxd;
		}

		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual void unmarshal()
		{
			rxh.unmarshal();
			bindcnt = rxh.numRqsts;
			iovector = new sbyte[bindcnt];
			for (int i = 0; i < bindcnt; i++)
			{
				int num = meg.unmarshalSB1();
				bindtype = (sbyte)num;
				if (num == 0)
				{
					DBError.throwSqlException(401, null);
				}
				// A byte of 48 has both bits set, so it counts as one in-bind and one out-bind.
				if ((bindtype & 32) > 0)
				{
					iovector[i] = (sbyte)(iovector[i] | 32);
					inbinds++;
				}
				if ((bindtype & 16) > 0)
				{
					iovector[i] = (sbyte)(iovector[i] | 16);
					outbinds++;
				}
			}
		}

		public virtual sbyte[] getIOVector()
		{
			return iovector;
		}

		/// <summary>
		/// iovector is allocated only by unmarshal, so it is null until then.
		/// </summary>
		public virtual bool isIOVectorEmpty()
		{
			return iovector.Length == 0;
		}
	}
}
