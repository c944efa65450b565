using System;
using com.ms.vjsharp.lang;

namespace ocean.common
{
///<summary>
/// This abstraction exists because java.math.BigDecimal uses
/// ArithmeticException rather than result in NaN or InifityNaN
/// </summary>
public class BigNum
{
  private const bool DEBUG=false;

  private decimal value;

  public static BigNum ZERO = fromInt(0);


  public static BigNum fromInt(int value)
  {
    return new BigNum(new Decimal(value));
  }

  public static BigNum fromLong(long value)
  {
    return new BigNum(new Decimal(value));
  }

  private BigNum(decimal val) {value = val;}

  /// <summary>
  /// Reads the text form of a decimal number, as BigDecimal does: a sign, digits with a dot,
  /// and an exponent, no spaces or group separators. Null when the text is no such number.
  /// </summary>
  public static BigNum tryParseDecimal(String str)
  {
    return tryParse(str, System.Globalization.NumberStyles.AllowLeadingSign
      | System.Globalization.NumberStyles.AllowDecimalPoint
      | System.Globalization.NumberStyles.AllowExponent);
  }

  /// <summary>
  /// Like tryParseDecimal, but only a sign and digits are accepted.
  /// </summary>
  public static BigNum tryParseInteger(String str)
  {
    return tryParse(str, System.Globalization.NumberStyles.AllowLeadingSign);
  }

  private static BigNum tryParse(String str, System.Globalization.NumberStyles styles)
  {
    decimal d;
    if (str == null || !decimal.TryParse(str, styles, System.Globalization.CultureInfo.InvariantCulture, out d))
      return null;
    return new BigNum(d);
  }

  public static BigNum add(BigNum a, BigNum b)
  {
    return new BigNum(decimal.Add(a.value, b.value));
  }

  public static BigNum sub(BigNum a, BigNum b)
  {
    return new BigNum(decimal.Subtract(a.value, b.value));
  }

  public static BigNum mul(BigNum a, BigNum b)
  {
    return new BigNum(decimal.Multiply(a.value, b.value));
  }

  /// <summary>
  /// Returns null rather than throwing when b is zero, so callers must check for null.
  /// </summary>
  public static BigNum tryDiv(BigNum a, BigNum b)
  {
    if (b.value.Equals(decimal.Zero))
        return null;
     else 
        return new BigNum(decimal.Divide(a.value, b.value));
  }

  public static BigNum neg(BigNum a)
  {
    return new BigNum(decimal.Negate(a.value));
  }

  /// <summary>
  /// decimal.Round uses banker's rounding, so 2.5 rounded to 0 places gives 2.
  /// </summary>
  public static BigNum round(BigNum a, int places)
  {
    return new BigNum(decimal.Round(a.value, places));
  }

  public static BigNum truncate(BigNum a)
  {
    return new BigNum(decimal.Truncate(a.value));
  }

  public static int cmp(BigNum a, BigNum b)
  {
    return decimal.Compare(a.value, b.value);
  }

  /// <summary>
  /// Truncates the fraction. Values outside the long range throw OverflowException.
  /// </summary>
  public virtual long toLong()
  {
    return decimal.ToInt64(value);
  }

  /// <summary>
  /// Replaces a comma so that a culture using a comma as decimal separator still gives a dot.
  /// Trailing fractional zeros are then removed, for example 1.500 gives 1.5.
  /// </summary>
  public static String toStringDecimal(BigNum a)
  {
    String str = a.value.ToString();
    str = str.Replace(',', '.');
    return discardZeros(str);
  }

  public static String toStringInteger(BigNum a)
  {
    String str = decimal.Round(a.value, 0).ToString();
    return str.Replace(',', '.');
  }

  private static String discardZeros(String str)
  {
    // find fisrt non zero chat to right
    if (str.IndexOf('.') == -1) // optimization
      return str;
    int i=str.Length-1;
    while (i>0 && str[i]=='0')
      i-=1;
    // A dot at index 0 means no integer digits remained, as in ".000", so the result is "0".
    if (str[i]=='.')
      {if (i==0) return "0"; else i-=1;}
    return str.Substring(0, (i+1));
  }
}
}
