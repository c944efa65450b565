/*
 * Network input stream that uses CryptoDataPacket for data, where a marker only asks the session's
 * ano object to renew its key.
 */
using com.ms.vjsharp.cor;
using oracle.net.ns;

namespace oracle.net.ano
{
	public class AnoNetInputStream : NetInputStream
	{
		public AnoNetInputStream(SessionAtts param0) : base(param0)
		{
			daPkt = new CryptoDataPacket(param0);
		}

		[JavaFlags(4)] 
		public override void processMarker()
		{
			sAtts.ano.setRenewKey(true);
		}
	}
}
