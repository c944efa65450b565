namespace elmevio.sybelia.layout.@base
{
	using elmevio.reportschema.document;
	using elmevio.sybelia.common;
	using elmevio.sybelia.layout.typeset;
	using elmevio.sybelia.sybelia_doc;

	/// <summary>
	/// The special signs shown around tables, grids, sections and charts and for page breaks,
	/// in the default font. Their rectangles are relative to the region they mark: the sign
	/// before an element stands at its top left, the sign after it at its bottom right.
	/// </summary>
	public class CommonSigns
	{
		private const string ELEM_SIGN = "\u00B6";

		private const string PAGE_BR_SIGN = "\u00AC";

		public static DelimitingSign mkBeforeElemSign(long w, long h, LayDim dim)
		{
			return mkSign(0, 0, ELEM_SIGN, TokenPtr.createParEnd(), dim);
		}

		public static DelimitingSign mkAfterElemSign(long w, long h, LayDim dim)
		{
			Measure m = measure(ELEM_SIGN, dim);
			return mkSign(w, System.Math.Max(0L, h - m.getHeight()), ELEM_SIGN, TokenPtr.createParEnd(), dim);
		}

		/// <summary>
		/// The sign of a page break where it stands.
		/// </summary>
		public static DelimitingSign mkPageBrSign(LayDim dim)
		{
			return mkSign(0, 0, PAGE_BR_SIGN, TokenPtr.mkPagebr(0), dim);
		}

		/// <summary>
		/// The sign of a page break at the top of the page that it starts.
		/// </summary>
		public static DelimitingSign mkAfterPageBrSign(LayDim dim)
		{
			return mkSign(0, 0, PAGE_BR_SIGN, TokenPtr.mkPagebr(0), dim);
		}

		private static Measure measure(string symbol, LayDim dim)
		{
			return dim.getTm().getTextMeasure(symbol, DefaultsSybelia.getDefaultRSFont());
		}

		private static DelimitingSign mkSign(long x, long y, string symbol, TokenPtr ptr, LayDim dim)
		{
			RSFont font = DefaultsSybelia.getDefaultRSFont();
			Measure m = measure(symbol, dim);
			LToken token = LToken.create(0, 0, m.getWidth(), m.getHeight(), m.getBase(), ptr, null, LText.create(font, WeightTextHelper.createChars(symbol)), false);
			return DelimitingSign.create(Rect.create(x, y, m.getWidth(), m.getHeight()), token);
		}
	}
}
