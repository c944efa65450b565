using ocean.common;
using Xunit;

namespace Zalvoza.Tests
{
	/// <summary>
	/// The number text that XML data sums and report number formats read.
	/// </summary>
	public class BigNumTests
	{
		[Fact]
		public void DecimalTextIsReadAndOtherTextRefused()
		{
			BigNum sum = BigNum.add(BigNum.tryParseDecimal("-12.50"), BigNum.tryParseDecimal("1E1"));
			Assert.Equal("-2.5", BigNum.toStringDecimal(sum));
			Assert.Null(BigNum.tryParseDecimal("12,5"));
			Assert.Null(BigNum.tryParseDecimal(" 1"));
			Assert.Null(BigNum.tryParseDecimal("abc"));
		}

		[Fact]
		public void IntegerTextRefusesAFraction()
		{
			Assert.Equal("-42", BigNum.toStringInteger(BigNum.tryParseInteger("-42")));
			Assert.Null(BigNum.tryParseInteger("1.5"));
		}
	}
}
