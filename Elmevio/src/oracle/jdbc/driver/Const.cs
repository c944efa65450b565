/*
 * Exposes the inherited oracle.jdbc.Const members under the driver namespace, adding nothing.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
	public class Const : oracle.jdbc.Const
	{
		public Const()
		{
		}
	}
}
