/*
 * Maps one UTF-16 code unit to a BidiReference type code. Fixed code points are checked first,
 * then digit ranges, then the .NET general category, then right-to-left block ranges, with L or ON
 * as the fallback. Because these tests overlap, the earlier test always wins.
 */
namespace elmevio.sybelia.layout.bidi
{
	using System.Globalization;

	/// <summary>
	/// The bidirectional type of a character (codes of BidiReference), from the Unicode blocks of
	/// the right-to-left scripts, the digits, separators and explicit formatting codes, and the
	/// character's general category for the rest.
	/// </summary>
	public class UnicodeBidiCharTypeEvaluator
	{
		public static sbyte getUnicodeBidiType(char ch)
		{
			int c = ch;
			// Listed code points keep their type even when a later range would give another one.
			// For example, the CS and ET entries that lie inside the AL ranges never reach them.
			switch (c)
			{
				case 0x202A: return BidiReference.LRE;
				case 0x202B: return BidiReference.RLE;
				case 0x202C: return BidiReference.PDF;
				case 0x202D: return BidiReference.LRO;
				case 0x202E: return BidiReference.RLO;
				case 0x200E: return BidiReference.L;
				case 0x200F: return BidiReference.R;
				case 0x000A:
				case 0x000D:
				case 0x001C:
				case 0x001D:
				case 0x001E:
				case 0x0085:
				case 0x2029:
					return BidiReference.B;
				case 0x0009:
				case 0x000B:
				case 0x001F:
					return BidiReference.S;
				case 0x000C:
				case 0x0020:
				case 0x2028:
					return BidiReference.WS;
				case '+':
				case '-':
				case 0x207A:
				case 0x207B:
				case 0x208A:
				case 0x208B:
				case 0x2212:
				case 0xFE62:
				case 0xFE63:
				case 0xFF0B:
				case 0xFF0D:
					return BidiReference.ES;
				case ',':
				case '.':
				case '/':
				case ':':
				case 0x00A0:
				case 0x060C:
				case 0x202F:
				case 0x2044:
				case 0xFE50:
				case 0xFE52:
				case 0xFE55:
				case 0xFF0C:
				case 0xFF0E:
				case 0xFF0F:
				case 0xFF1A:
					return BidiReference.CS;
				case '#':
				case '$':
				case '%':
				case 0x00B0:
				case 0x00B1:
				case 0x066A:
				case 0x2030:
				case 0x2031:
				case 0x212E:
				case 0x2213:
					return BidiReference.ET;
			}
			// This runs before the AL range test, so 0x06F0 to 0x06F9, which also fall in that
			// range, come out as EN.
			if (c >= '0' && c <= '9' || c >= 0x06F0 && c <= 0x06F9 || c >= 0x2070 && c <= 0x2079 || c >= 0x2080 && c <= 0x2089 || c >= 0xFF10 && c <= 0xFF19 || c == 0x00B2 || c == 0x00B3 || c == 0x00B9)
				return BidiReference.EN;
			// For the same reason, 0x0600 to 0x0605 and the other listed points resolve to AN
			// instead of AL.
			if (c >= 0x0660 && c <= 0x0669 || c == 0x066B || c == 0x066C || c >= 0x0600 && c <= 0x0605 || c == 0x06DD)
				return BidiReference.AN;
			// The category tests run before the block ranges. A mark, currency sign, control or
			// format character, or space inside a right-to-left block therefore gets NSM, ET, BN
			// or WS, not R or AL.
			UnicodeCategory cat = CharUnicodeInfo.GetUnicodeCategory(ch);
			if (cat == UnicodeCategory.NonSpacingMark || cat == UnicodeCategory.EnclosingMark)
				return BidiReference.NSM;
			if (cat == UnicodeCategory.CurrencySymbol)
				return BidiReference.ET;
			if (cat == UnicodeCategory.Control || cat == UnicodeCategory.Format)
				return BidiReference.BN;
			if (cat == UnicodeCategory.SpaceSeparator)
				return BidiReference.WS;
			if (c >= 0x0590 && c <= 0x05FF || c >= 0x07C0 && c <= 0x085F || c >= 0xFB1D && c <= 0xFB4F)
				return BidiReference.R;
			if (c >= 0x0600 && c <= 0x07BF || c >= 0x0860 && c <= 0x08FF || c >= 0xFB50 && c <= 0xFDFF || c >= 0xFE70 && c <= 0xFEFE)
				return BidiReference.AL;
			// Each half of a surrogate pair is typed alone as Surrogate, so characters beyond the
			// first plane come out as L.
			if (char.IsLetter(ch) || cat == UnicodeCategory.SpacingCombiningMark || cat == UnicodeCategory.LetterNumber || cat == UnicodeCategory.PrivateUse || cat == UnicodeCategory.Surrogate)
				return BidiReference.L;
			// Whatever is left, such as most punctuation and symbols, is neutral.
			return BidiReference.ON;
		}
	}
}
