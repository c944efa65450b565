/*
 * Names the date pattern keys that ExprFormatter's datetime formatting recognises; each constant
 * holds its own name as text.
 */
namespace elmevio.sybelia.data.exprformatter {

public class FormatConsts {

 public const string rrrr = "rrrr";

 public const string yyyy = "yyyy";

 public const string rr = "rr";

 public const string yy = "yy";

 public const string mm = "mm";

 public const string dd = "dd";

 public const string GG = "GG";

 public const string HH = "HH";

 public const string MM = "MM";

 public const string SS = "SS";

 public const string SSS = "SSS";

}

}
