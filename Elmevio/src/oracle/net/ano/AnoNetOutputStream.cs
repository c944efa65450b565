/*
 * Network output stream whose data packet is a CryptoDataPacket.
 */
using oracle.net.ns;

namespace oracle.net.ano
{
	public class AnoNetOutputStream : NetOutputStream
	{
		public AnoNetOutputStream(SessionAtts param0) : base(param0)
		{
			daPkt = new CryptoDataPacket(param0);
		}
	}
}
