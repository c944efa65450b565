namespace com.belnoto.css.parser
{
	using com.ms.vjsharp.cor;

	/// <summary>
	/// Token kind ids and lexical states shared by the CSS tokenizer and parser; each kind id
	/// indexes tokenImage.
	/// </summary>
	[JavaInterface]
	public interface SACParserConstants
	{

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int EOF = 0;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int S = 1;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>

		public const int DBLSLASHCOMMENTBODY = 5;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int LBRACE = 7;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int RBRACE = 8;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int COMMA = 9;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int DOT = 10;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int SEMICOLON = 11;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int COLON = 12;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int ASTERISK = 13;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int SLASH = 14;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int PLUS = 15;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int MINUS = 16;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int EQUALS = 17;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int GT = 18;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int LSQUARE = 19;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int RSQUARE = 20;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int HASH = 21;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int STRING = 22;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int RROUND = 23;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int URL = 24;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int URI = 25;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int CDO = 26;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int CDC = 27;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int INCLUDES = 28;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int DASHMATCH = 29;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int IMPORT_SYM = 30;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int PAGE_SYM = 31;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int MEDIA_SYM = 32;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int FONT_FACE_SYM = 33;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int CHARSET_SYM = 34;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int ATKEYWORD = 35;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int IMPORTANT_SYM = 36;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int INHERIT = 37;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int EMS = 38;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int EXS = 39;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int LENGTH_PX = 40;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int LENGTH_CM = 41;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int LENGTH_MM = 42;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int LENGTH_IN = 43;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int LENGTH_PT = 44;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int LENGTH_PC = 45;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int ANGLE_DEG = 46;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int ANGLE_RAD = 47;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int ANGLE_GRAD = 48;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int TIME_MS = 49;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int TIME_S = 50;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int FREQ_HZ = 51;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int FREQ_KHZ = 52;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int DIMEN = 53;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int PERCENTAGE = 54;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int NUMBER = 55;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int RGB = 56;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int FUNCTION = 57;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int IDENT = 58;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int NAME = 59;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int NUM = 60;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int UNICODERANGE = 61;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int RANGE = 62;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int Q16 = 63;

		/// <summary>
		/// RegularExpression Id.
		/// </summary>
		public const int Q15 = 64;
		/// <summary>
		/// Kinds 65 to 79 carry no doc comment but follow the same numbering; tokenImage holds one
		/// entry per id, so a new kind needs an entry at its id.
		/// </summary>
		public const int Q14 = 65;
		public const int Q13 = 66;
		public const int Q12 = 67;
		public const int Q11 = 68;
		public const int NMSTART = 69;
		public const int NMCHAR = 70;
		public const int STRING1 = 71;
		public const int STRING2 = 72;
		public const int NONASCII = 73;
		public const int ESCAPE = 74;
		public const int NL = 75;
		public const int UNICODE = 76;
		public const int HNUM = 77;
		public const int H = 78;
		/// <summary>
		/// Lexical states are a separate number space from kind ids, so DEFAULT sharing 0 with EOF
		/// is not a clash.
		/// </summary>
		public const int UNKNOWN = 79;

		/// <summary>
		/// Lexical State.
		/// </summary>
		public const int DEFAULT = 0;

		/// <summary>
		/// Lexical State.
		/// </summary>
		public const int ASTERISKCOMMENT = 1;

		/// <summary>
		/// TokenImage.
		/// </summary>
		public static readonly string[] tokenImage = new string[]{"<EOF>", "<S>", "<token of kind 2>", "<token of kind 3>", "<token of kind 4>", "<DBLSLASHCOMMENTBODY>", "<token of kind 6>", "\"{\"", "\"}\"", "\",\"", "\".\"", "\";\"", "\":\"", "\"*\"", "\"/\"", "\"+\"", "\"-\"", "\"=\"", "\">\"", "\"[\"", "\"]\"", "\"#\"", "<STRING>", "\")\"", "<URL>", "<URI>", "\"<!--\"", "\"-->\"", "\"~=\"", "\"|=\"", "<IMPORT_SYM>", "<PAGE_SYM>", "\"@media\"", "\"@font-face\"", "<CHARSET_SYM>", "<ATKEYWORD>", "\"!important\"", "\"inherit\"", "<EMS>", "<EXS>", "<LENGTH_PX>", "<LENGTH_CM>", "<LENGTH_MM>", "<LENGTH_IN>", "<LENGTH_PT>", "<LENGTH_PC>", "<ANGLE_DEG>", "<ANGLE_RAD>", "<ANGLE_GRAD>", "<TIME_MS>", "<TIME_S>", "<FREQ_HZ>", "<FREQ_KHZ>", "<DIMEN>", "<PERCENTAGE>", "<NUMBER>", "\"rgb(\"", "<FUNCTION>", "<IDENT>", "<NAME>", "<NUM>", "<UNICODERANGE>", "<RANGE>", "<Q16>", "<Q15>", "<Q14>", "<Q13>", "<Q12>", "<Q11>", "<NMSTART>", "<NMCHAR>", "<STRING1>", "<STRING2>", "<NONASCII>", "<ESCAPE>", "<NL>", "<UNICODE>", "<HNUM>", "H", "<UNKNOWN>"};
	}

}
