/*
 * Parses decimal integer text without throwing, and returns null for empty text, a lone "-", any
 * non-digit or overflow; tryParseInt builds on the long result.
 */
namespace elmevio.sybelia.data.exprformatter {

public class ParserHelper {

 /// <summary>
 /// Builds the value as a negative number so long.MinValue fits. multLimit and limit catch overflow
 /// before each multiply and each subtract. A leading '+' counts as a non-digit and gives null.
 /// </summary>
 public static java.lang.Long tryParseLong(string v) {
  int length = com.ms.vjsharp.lang.StringImpl.length(v);
  if (length <= 0) {
   return null;
  }
  long value = 0L;
  bool negative = false;
  int pos = 0;
  long limit;
  if (com.ms.vjsharp.lang.StringImpl.charAt(v, 0) == '-') {
   negative = true;
   limit = long.MinValue;
   pos++;
  }
  else {
   limit = -long.MaxValue;
  }
  long multLimit = limit / 10L;
  int digit;
  if (pos < length) {
   digit = java.lang.Character.digit(com.ms.vjsharp.lang.StringImpl.charAt(v, pos), 10);
   pos++;
   if (digit < 0) {
    return null;
   }
   value = -digit;
  }
  while (pos < length) {
   digit = java.lang.Character.digit(com.ms.vjsharp.lang.StringImpl.charAt(v, pos), 10);
   pos++;
   if (digit < 0 || value < multLimit) {
    return null;
   }
   value *= 10L;
   if (value < limit + digit) {
    return null;
   }
   value -= digit;
  }
  java.lang.Long result;
  if (negative) {
   // pos > 1 rejects a "-" with no digits after it.
   if (pos > 1) {
    result = new java.lang.Long(value);
   }
   else {
    result = null;
   }
  }
  else {
   result = new java.lang.Long(-value);
  }
  return result;
 }

 public static java.lang.Integer tryParseInt(string v) {
  java.lang.Long parsed = elmevio.sybelia.data.exprformatter.ParserHelper.tryParseLong(v);
  java.lang.Integer result = parsed != null ? new java.lang.Integer(parsed.intValue()) : null;
  return result;
 }

}

}
