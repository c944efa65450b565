/*
 * Declares an empty factory class with only a default constructor; it holds no state and creates
 * nothing.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
	/*===========================================================================
	| class DMSFactory
	===========================================================================*/
	public class DMSFactory
	{
		public DMSFactory()
		{
		}
	}
}
