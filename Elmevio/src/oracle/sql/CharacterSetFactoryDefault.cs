/*
 * Declares a factory that takes all of its behaviour unchanged from CharacterSetFactoryThin.
 */
namespace oracle.sql
{
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public class CharacterSetFactoryDefault : CharacterSetFactoryThin
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public CharacterSetFactoryDefault()
		{
		}
	}
}
