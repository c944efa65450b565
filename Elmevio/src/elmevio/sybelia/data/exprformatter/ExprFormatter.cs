/*
 * Turns a DataString's raw text into display text as an ExprFormat asks. format first splits on
 * the data-string kind: info and error text pass through, and normal text goes to parseValue,
 * which makes it a date, a number or plain text, and then to the datetime, number, price, percent
 * or enum path. A date or number path that gets the wrong kind of value returns null, which
 * becomes "####"; otherwise NumberFormatter maps the digits into the chosen script. Date text is
 * built by splitting the pattern into tokens and replacing known tokens with zero-padded date
 * fields. The only state is the showFormulas flag, fixed through create.
 */
using ocean.common;

using elmevio.sybelia.data.exprformatter.calendar;
using elmevio.sybelia.data.types;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.document;

namespace elmevio.sybelia.data.exprformatter {

public class ExprFormatter {

 /// <summary>
 /// When true, every non-empty normal value is returned untouched, before the format kind is even
 /// read.
 /// </summary>
 private readonly bool showFormulas;

 /// <summary>
 /// Shown when the parsed value has the wrong kind for the format, such as plain text under a
 /// number format.
 /// </summary>
 private const string WRONG_FORMAT = "####";

 private ExprFormatter(bool showFormulas) : base() {
   this.showFormulas = showFormulas;
 }

 /// <summary>
 /// Empty normal text is returned as is, so it never becomes "####". An unknown data-string kind or
 /// format kind throws through Err.errM.
 /// </summary>
 public virtual string format(elmevio.sybelia.data.types.DataString ds, elmevio.reportschema.document.ExprFormat exprFormat) {
  elmevio.reportschema.document.ExprFormatKind kind = exprFormat.getKind();
  elmevio.sybelia.data.types.DataStringKind dsKind = ds.getKind();
  string val = ds.getVal();
  string result;
  if (dsKind.isNormal()) {
   if (com.ms.vjsharp.lang.StringImpl.equals(val, "")) {
    result = val;
   }
   else if (showFormulas) {
    result = val;
   }
   else if (kind.isPlain()) {
    result = val;
   }
   else if (kind.isDatetime()) {
    // Commas become dots only on this path, so a seconds fraction written "10:20:30,5" parses like
    // "10:20:30.5". Number text is passed on unchanged.
    string formatted = tryFormatDateTime(parseValue(com.ms.vjsharp.lang.StringImpl.replace(val, ',', '.')), kind.asDatetime());
    if (formatted == null) {
     result = WRONG_FORMAT;
    }
    else {
     // The digit script is applied after the date text is built, so only the ASCII digits in it
     // are remapped.
     result = elmevio.sybelia.data.exprformatter.NumberFormatter.format(formatted, kind.asDatetime().getNumberFormat());
    }
   }
   else if (kind.isNumber()) {
    string formatted = tryFormatNumber(parseValue(val), kind.asNumber());
    if (formatted != null) {
     result = elmevio.sybelia.data.exprformatter.NumberFormatter.format(formatted, kind.asNumber().getNumberFormat());
    }
    else {
     result = WRONG_FORMAT;
    }
   }
   else if (kind.isPrice()) {
    string formatted = tryFormatPrice(parseValue(val), kind.asPrice());
    if (formatted != null) {
     // Price takes its digit script from its inner number format (getNumer).
     result = elmevio.sybelia.data.exprformatter.NumberFormatter.format(formatted, kind.asPrice().getNumer().getNumberFormat());
    }
    else {
     result = WRONG_FORMAT;
    }
   }
   else if (kind.isPercent()) {
    string formatted = tryFormatPercent(parseValue(val), kind.asPercent());
    if (formatted != null) {
     result = elmevio.sybelia.data.exprformatter.NumberFormatter.format(formatted, kind.asPercent().getNumberFormat());
    }
    else {
     result = WRONG_FORMAT;
    }
   }
   else if (kind.isEnum()) {
    result = formatEnum(val, kind.asEnum());
   }
   else {
    throw ocean.common.Err.errM(kind);
   }
  }
  else if (dsKind.isInfo() || dsKind.isErr()) {
   result = val;
  }
  else {
   throw ocean.common.Err.errM(dsKind);
  }
  return result;
 }

 /// <summary>
 /// Looks the raw value up in the enum's value map; a value not in the map falls back to the
 /// default rule.
 /// </summary>
 private string formatEnum(string value, elmevio.reportschema.document.EnumFormat format) {
  elmevio.reportschema.document.EnumValue enumValue = format.getValues().tryGet(value);
  string result;
  if (enumValue != null) {
   result = enumValue.getValue();
  }
  else {
   result = getDefault(value, format.getDefaultValue());
  }
  return result;
 }

 /// <summary>
 /// None keeps the raw value, and Value replaces every unmapped value with one fixed text.
 /// </summary>
 private string getDefault(string value, elmevio.reportschema.document.EnumDefault defaultValue) {
  string result;
  if (defaultValue.isNone()) {
   result = value;
  }
  else if (defaultValue.isValue()) {
   result = defaultValue.asValue();
  }
  else {
   throw ocean.common.Err.errM(defaultValue);
  }
  return result;
 }

 /// <summary>
 /// The value is multiplied by 100 before rounding, so 0.125 becomes 12.5 first, and " %" is
 /// appended to the result.
 /// </summary>
 private string tryFormatPercent(elmevio.sybelia.intf.types.ValueKind valueKind, elmevio.reportschema.document.BaseNumberFormat format) {
  string number = tryFormatNumber(valueKind, format, 100);
  string result;
  if (number == null) {
   result = null;
  }
  else {
   result = new java.lang.StringBuffer().append(number).append(" %").ToString();
  }
  return result;
 }

 private string tryFormatPrice(elmevio.sybelia.intf.types.ValueKind valueKind, elmevio.reportschema.document.PriceFormat format) {
  string number = tryFormatNumber(valueKind, format.getNumer());
  string result;
  if (number == null) {
   result = null;
  }
  else {
   // The result is the number, one space, then the currency text from the format.
   result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(number).append(" ").ToString()).append(format.getCurency()).ToString();
  }
  return result;
 }

 private string tryFormatNumber(elmevio.sybelia.intf.types.ValueKind valueKind, elmevio.reportschema.document.BaseNumberFormat format) {
  string result = tryFormatNumber(valueKind, format, 1);
  return result;
 }

 /// <summary>
 /// Works on the absolute value so that grouping and zero padding see only digits, and puts the
 /// minus sign back at the end. mulFactor is 1 for plain numbers and 100 for percent.
 /// </summary>
 private string tryFormatNumber(elmevio.sybelia.intf.types.ValueKind valueKind, elmevio.reportschema.document.BaseNumberFormat format, int mulFactor) {
  string result;
  if (valueKind.isBigNum()) {
   bool negative = false;
   string text = valueKind.asBigNum();
   ocean.common.BigNum num = ocean.common.BigNum.tryParseDecimal(text);
   // parseValue already accepted this text as a decimal before it made the BigNum kind, so a
   // failure here throws instead of returning null.
   if (num == null) {
    throw ocean.common.Err.err();
   }
   if (mulFactor != 1) {
    num = ocean.common.BigNum.mul(num, ocean.common.BigNum.fromInt(mulFactor));
   }
   if (ocean.common.BigNum.cmp(num, ocean.common.BigNum.ZERO) < 0) {
    num = ocean.common.BigNum.neg(num);
    negative = true;
   }
   // Rounding happens before the split into main part and rest, so the grouping works on the
   // rounded integer part.
   num = ocean.common.BigNum.round(num, format.getDigtsAfterSep());
   elmevio.sybelia.data.exprformatter.Decimal dec = new elmevio.sybelia.data.exprformatter.Decimal(ocean.common.BigNum.toStringDecimal(num));
   string mainPart = dec.getMainPart();
   string rest = dec.getRest();
   mainPart = applyGroups(mainPart, format.getGrouping());
   string formatted = applyZeros(mainPart, rest, format.getDigtsAfterSep(), format.getDigtSep());
   if (negative) {
    formatted = new java.lang.StringBuffer().append("-").append(formatted).ToString();
   }
   result = formatted;
  }
  else if (valueKind.isDate() || valueKind.isString()) {
   result = null;
  }
  else {
   throw ocean.common.Err.errM(valueKind);
  }
  return result;
 }

 /// <summary>
 /// Pads or cuts the fraction to exactly digtsAfterSep digits and joins it to s with separator. A
 /// count of zero or less drops the fraction. Example: "12", "5", 3, "," gives "12,500".
 /// </summary>
 private string applyZeros(string s, string digts, int digtsAfterSep, string separator) {
  string result;
  if (digtsAfterSep <= 0) {
   result = s;
  }
  else {
   if (digtsAfterSep > com.ms.vjsharp.lang.StringImpl.length(digts)) {
    digts = fillZeros(digts, digtsAfterSep, false);
   }
   else if (digtsAfterSep < com.ms.vjsharp.lang.StringImpl.length(digts)) {
    digts = com.ms.vjsharp.lang.StringImpl.substring(digts, 0, digtsAfterSep);
   }
   result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(s).append(separator).ToString()).append(digts).ToString();
  }
  return result;
 }

 /// <summary>
 /// Puts a space between groups of groupSize digits, counting from the right. For "1234567" with
 /// size 3, firstGroupLength is 1, so "1" is copied first and then a space goes before each run of
 /// 3, giving "1 234 567". The pos &gt; 0 check keeps a leading space off when the length is an
 /// exact multiple: "123456" gives "123 456".
 /// </summary>
 private string applyGroups(string s, elmevio.reportschema.document.GroupFormat grouping) {
  string result;
  if (grouping.isNone()) {
   result = s;
  }
  else if (grouping.isGroup()) {
   int groupSize = grouping.asGroup();
   if (groupSize <= 0) {
    result = s;
   }
   else {
    int length = com.ms.vjsharp.lang.StringImpl.length(s);
    int firstGroupLength = length % groupSize;
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    int count = 0;
    int pos = 0;
    for (; pos < firstGroupLength; pos++) {
     buf.append(com.ms.vjsharp.lang.StringImpl.charAt(s, pos));
    }
    while (pos < length) {
     if (count % groupSize == 0 && pos > 0) {
      buf.append(" ");
     }
     buf.append(com.ms.vjsharp.lang.StringImpl.charAt(s, pos));
     pos++;
     count++;
    }
    result = buf.ToString();
   }
  }
  else {
   throw ocean.common.Err.errM(grouping);
  }
  return result;
 }

 /// <summary>
 /// Walks the pattern one token at a time. A token found in tokens is replaced through getVal, and
 /// every other token, including separators, is copied as written. The seed token is empty with
 /// position 0, so the first scan starts at the beginning.
 /// </summary>
 private string format(elmevio.sybelia.intf.types.Date dateVal, string @string, elmevio.sybelia.intf.types.ValidTokens tokens) {
  java.lang.StringBuffer buf = new java.lang.StringBuffer();
  elmevio.sybelia.intf.types.FormatToken token = elmevio.sybelia.intf.types.FormatToken.create("", 0);
  token = tryGetNextToken(@string, token);
  for (; token != null; token = tryGetNextToken(@string, token)) {
   if (tokens.hasKey(token.getVal())) {
    buf.append(getVal(token.getVal(), dateVal));
   }
   else {
    buf.append(token.getVal());
   }
  }
  string result = buf.ToString();
  return result;
 }

 /// <summary>
 /// Tokens are whole runs between separators, so "yyyy-mm-dd" matches three keys, but "yyyymmdd" is
 /// one unknown token and is copied as it stands.
 /// </summary>
 private string formatDateTime(elmevio.sybelia.intf.types.Date date, string @string) {
  elmevio.sybelia.intf.types.ValidTokens tokens = elmevio.sybelia.intf.types.ValidTokens.EMPTY;
  tokens = tokens.put("rrrr", "rrrr");
  tokens = tokens.put("yyyy", "yyyy");
  tokens = tokens.put("rr", "rr");
  tokens = tokens.put("yy", "yy");
  tokens = tokens.put("mm", "mm");
  tokens = tokens.put("dd", "dd");
  tokens = tokens.put("GG", "GG");
  tokens = tokens.put("HH", "HH");
  tokens = tokens.put("MM", "MM");
  tokens = tokens.put("SS", "SS");
  tokens = tokens.put("SSS", "SSS");
  string result = format(date, @string, tokens);
  return result;
 }

 /// <summary>
 /// Only a date value can be formatted here. Calendar conversion may return null, and that ends as
 /// "####" just like a number or text value.
 /// </summary>
 private string tryFormatDateTime(elmevio.sybelia.intf.types.ValueKind valueKind, elmevio.reportschema.document.DateFormat format) {
  string result;
  if (valueKind.isDate()) {
   elmevio.sybelia.intf.types.Date date = valueKind.asDate();
   elmevio.sybelia.intf.types.Date converted = elmevio.sybelia.data.exprformatter.calendar.CalendarConverter.tryConvert(date, format.getCalendar());
   if (converted == null) {
    result = null;
   }
   else {
    result = formatDateTime(converted, format.getDatetime());
   }
  }
  else if (valueKind.isBigNum() || valueKind.isString()) {
   result = null;
  }
  else {
   throw ocean.common.Err.errM(valueKind);
  }
  return result;
 }

 /// <summary>
 /// rr and yy give the year modulo 100 padded to two digits, so 2007 gives "07". GG and HH both
 /// give the hour. Any other key gives an empty string.
 /// </summary>
 private string getVal(string val, elmevio.sybelia.intf.types.Date dateVal) {
  string result;
  if (com.ms.vjsharp.lang.StringImpl.equals(val, "rrrr") || com.ms.vjsharp.lang.StringImpl.equals(val, "yyyy")) {
   result = new java.lang.StringBuffer().append("").append(dateVal.getYear()).ToString();
  }
  else if (com.ms.vjsharp.lang.StringImpl.equals(val, "rr") || com.ms.vjsharp.lang.StringImpl.equals(val, "yy")) {
   result = new java.lang.StringBuffer().append("").append(fillZeros(dateVal.getYear() % 100, 2, true)).ToString();
  }
  else if (com.ms.vjsharp.lang.StringImpl.equals(val, "mm")) {
   result = new java.lang.StringBuffer().append("").append(fillZeros(dateVal.getMonth(), 2, true)).ToString();
  }
  else if (com.ms.vjsharp.lang.StringImpl.equals(val, "dd")) {
   result = new java.lang.StringBuffer().append("").append(fillZeros(dateVal.getDay(), 2, true)).ToString();
  }
  else if (com.ms.vjsharp.lang.StringImpl.equals(val, "GG") || com.ms.vjsharp.lang.StringImpl.equals(val, "HH")) {
   result = new java.lang.StringBuffer().append("").append(fillZeros(dateVal.getHour(), 2, true)).ToString();
  }
  else if (com.ms.vjsharp.lang.StringImpl.equals(val, "MM")) {
   result = new java.lang.StringBuffer().append("").append(fillZeros(dateVal.getMin(), 2, true)).ToString();
  }
  else if (com.ms.vjsharp.lang.StringImpl.equals(val, "SS")) {
   result = new java.lang.StringBuffer().append("").append(fillZeros(dateVal.getSec(), 2, true)).ToString();
  }
  else if (com.ms.vjsharp.lang.StringImpl.equals(val, "SSS")) {
   // Milliseconds are padded at the front, so 5 gives "005" and 250 gives "250".
   result = new java.lang.StringBuffer().append("").append(fillZeros(dateVal.getMsec(), 3, true)).ToString();
  }
  else {
   result = "";
  }
  return result;
 }

 private string fillZeros(int val, int len, bool addFront) {
  string result = fillZeros(new java.lang.StringBuffer().append("").append(val).ToString(), len, addFront);
  return result;
 }

 /// <summary>
 /// Pads to len characters with zeros at the front or the back. A value already len long or longer
 /// is returned unchanged and is not cut. ("5", 3, true) gives "005", and ("5", 3, false) gives
 /// "500".
 /// </summary>
 private string fillZeros(string val, int len, bool addFront) {
  len -= com.ms.vjsharp.lang.StringImpl.length(val);
  java.lang.StringBuffer zeros = new java.lang.StringBuffer();
  int k;
  for (k = 0; k < len; k++) {
   zeros.append("0");
  }
  string result;
  if (addFront) {
   result = new java.lang.StringBuffer().append(zeros.ToString()).append(val).ToString();
  }
  else {
   result = new java.lang.StringBuffer().append(val).append(zeros.ToString()).ToString();
  }
  return result;
 }

 /// <summary>
 /// A token is either one separator character or the longest run of non-separators. The token's
 /// last position marks where the next scan starts, and reaching the end of the string gives null.
 /// "dd.mm" yields "dd", ".", "mm".
 /// </summary>
 private elmevio.sybelia.intf.types.FormatToken tryGetNextToken(string @string, elmevio.sybelia.intf.types.FormatToken lastToken) {
  int length = com.ms.vjsharp.lang.StringImpl.length(@string);
  elmevio.sybelia.intf.types.FormatToken result;
  if (lastToken.getLastPos() < 0 || lastToken.getLastPos() >= length) {
   result = null;
  }
  else {
   java.lang.StringBuffer buf = new java.lang.StringBuffer();
   int pos = lastToken.getLastPos();
   char ch = com.ms.vjsharp.lang.StringImpl.charAt(@string, pos);
   pos++;
   buf.append(ch);
   if (!isSep(ch)) {
    for (; pos < length; pos++) {
     ch = com.ms.vjsharp.lang.StringImpl.charAt(@string, pos);
     if (isSep(ch)) {
      break;
     }
     buf.append(ch);
    }
   }
   result = elmevio.sybelia.intf.types.FormatToken.create(buf.ToString(), pos);
  }
  return result;
 }

 private bool isSep(char c) {
  return c == ' ' || c == '\t' || c == '/' || c == ':' || c == '.' || c == ',' || c == ';' || c == '`' || c == '\'' || c == '|' || c == '-';
 }

 /// <summary>
 /// A date is tried first, then a decimal, and anything else becomes a string. The BigNum kind
 /// keeps the original text, which tryFormatNumber parses again.
 /// </summary>
 private elmevio.sybelia.intf.types.ValueKind parseValue(string value) {
  elmevio.sybelia.intf.types.Date date = tryParseDate(value);
  elmevio.sybelia.intf.types.ValueKind result;
  if (date != null) {
   result = elmevio.sybelia.intf.types.ValueKind.createDate(date);
  }
  else {
   ocean.common.BigNum num = ocean.common.BigNum.tryParseDecimal(value);
   if (num != null) {
    result = elmevio.sybelia.intf.types.ValueKind.createBigNum(value);
   }
   else {
    result = elmevio.sybelia.intf.types.ValueKind.createString(value);
   }
  }
  return result;
 }

 /// <summary>
 /// Expects "year-month-day hour:min:sec" with an optional ".fraction". Each step reads the integer
 /// before the next expected delimiter, and any miss returns null. Appending ".0" when the text has
 /// no dot lets the seconds step always find its '.' delimiter.
 /// </summary>
 private elmevio.sybelia.intf.types.Date tryParseDate(string value) {
  value = com.ms.vjsharp.lang.StringImpl.trim(value);
  if (com.ms.vjsharp.lang.StringImpl.indexOf(value, '.') == -1) {
   value = new java.lang.StringBuffer().append(value).append(".0").ToString();
  }
  int pos = 0;
  elmevio.sybelia.intf.types.ParseRes res = tryGetVal(value, pos, '-');
  elmevio.sybelia.intf.types.Date result;
  if (res == null) {
   result = null;
  }
  else {
   int year = res.getVal();
   pos = res.getLastPos();
   res = tryGetVal(value, pos, '-');
   if (res == null) {
    result = null;
   }
   else {
    int month = res.getVal();
    pos = res.getLastPos();
    res = tryGetVal(value, pos, ' ');
    if (res == null) {
     result = null;
    }
    else {
     int day = res.getVal();
     pos = res.getLastPos();
     res = tryGetVal(value, pos, ':');
     if (res == null) {
      result = null;
     }
     else {
      int hour = res.getVal();
      pos = res.getLastPos();
      res = tryGetVal(value, pos, ':');
      if (res == null) {
       result = null;
      }
      else {
       int min = res.getVal();
       pos = res.getLastPos();
       res = tryGetVal(value, pos, '.');
       if (res == null) {
        result = null;
       }
       else {
        int sec = res.getVal();
        pos = res.getLastPos();
        // The fraction is padded on the right to three digits, so "30.5" reads as 500 ms, "30.05"
        // as 50 ms, and the added ".0" as 0. Longer fractions are not cut.
        if (pos < com.ms.vjsharp.lang.StringImpl.length(value)) {
         value = new java.lang.StringBuffer().append(com.ms.vjsharp.lang.StringImpl.substring(value, 0, pos)).append(fillZeros(com.ms.vjsharp.lang.StringImpl.trim(com.ms.vjsharp.lang.StringImpl.substring(value, pos)), 3, false)).ToString();
        }
        res = tryGetVal(value, pos);
        if (res == null) {
         result = null;
        }
        else {
         int msec = res.getVal();
         result = elmevio.sybelia.intf.types.Date.create(msec, sec, min, hour, day, month, year);
        }
       }
      }
     }
    }
   }
  }
  return result;
 }

 /// <summary>
 /// Parses everything from lastPos to the end as one integer. The returned position -1 marks that
 /// nothing follows.
 /// </summary>
 private elmevio.sybelia.intf.types.ParseRes tryGetVal(string value, int lastPos) {
  elmevio.sybelia.intf.types.ParseRes result;
  if (lastPos < 0 || lastPos >= com.ms.vjsharp.lang.StringImpl.length(value)) {
   result = null;
  }
  else {
   string rest = com.ms.vjsharp.lang.StringImpl.substring(value, lastPos);
   java.lang.Integer parsed = elmevio.sybelia.data.exprformatter.ParserHelper.tryParseInt(com.ms.vjsharp.lang.StringImpl.trim(rest));
   if (parsed == null) {
    result = null;
   }
   else {
    result = elmevio.sybelia.intf.types.ParseRes.create(parsed.intValue(), -1);
   }
  }
  return result;
 }

 /// <summary>
 /// Reads the integer between lastPos and the next c. A missing delimiter, or one sitting right at
 /// lastPos, gives null. Otherwise the next position is just past the delimiter: "2020-01-02" read
 /// from 0 with '-' gives 2020 and position 5.
 /// </summary>
 private elmevio.sybelia.intf.types.ParseRes tryGetVal(string value, int lastPos, char c) {
  elmevio.sybelia.intf.types.ParseRes result;
  if (lastPos < 0 || lastPos >= com.ms.vjsharp.lang.StringImpl.length(value)) {
   result = null;
  }
  else {
   int sepPos = com.ms.vjsharp.lang.StringImpl.indexOf(value, c, lastPos);
   if (sepPos == -1 || sepPos - 1 < lastPos) {
    result = null;
   }
   else {
    string part = com.ms.vjsharp.lang.StringImpl.substring(value, lastPos, sepPos);
    java.lang.Integer parsed = elmevio.sybelia.data.exprformatter.ParserHelper.tryParseInt(com.ms.vjsharp.lang.StringImpl.trim(part));
    if (parsed == null) {
     result = null;
    }
    else {
     lastPos = sepPos + 1;
     result = elmevio.sybelia.intf.types.ParseRes.create(parsed.intValue(), lastPos);
    }
   }
  }
  return result;
 }

 /// <summary>
 /// Instances are made only here, because the constructor is private.
 /// </summary>
 public static elmevio.sybelia.data.exprformatter.ExprFormatter create(bool showFormulas) {
  elmevio.sybelia.data.exprformatter.ExprFormatter formatter = new elmevio.sybelia.data.exprformatter.ExprFormatter(showFormulas);
  return formatter;
 }

}

}
