/*
 * Thrown with number 500 when NetInputStream receives a marker packet.
 */
namespace oracle.net.ns
{
	public class BreakNetException:NetException
	{
		public BreakNetException(int param0):base(param0)
		{
		}
	}
}
