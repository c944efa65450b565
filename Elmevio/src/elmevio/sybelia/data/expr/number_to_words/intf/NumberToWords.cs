/*
 * Declares a single conversion from a long value to a String.
 */
using com.ms.vjsharp.cor;
using String = System.String;
namespace elmevio.sybelia.data.expr.number_to_words.intf
{
	
	[JavaInterface]
	public interface NumberToWords
	{
		String tryConvert(long number);
	}
}
