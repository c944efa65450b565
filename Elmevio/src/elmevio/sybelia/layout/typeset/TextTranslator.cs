namespace elmevio.sybelia.layout.typeset
{
	using elmevio.reportschema.document;
	using elmevio.sybelia.layout.types;
	using elmevio.sybelia.sybelia_doc;

	/// <summary>
	/// Turns the characters of a run into the characters shown. Left-to-right text is shown as it
	/// is. In right-to-left text paired brackets are mirrored, and an Arabic lam followed by an
	/// alef is shown as their single ligature, a piece of weight 2 (two report characters for one
	/// shown).
	/// </summary>
	public class TextTranslator
	{
		private const string MIRRORED = "()<>[]{}\u00AB\u00BB\u2039\u203A\u2045\u2046\u207D\u207E\u208D\u208E\u2264\u2265\u3008\u3009\u300A\u300B";

		private const char LAM = '\u0644';

		private const string ALEFS = "\u0622\u0623\u0625\u0627";

		private const string LAM_ALEF_LIGATURES = "\uFEF5\uFEF7\uFEF9\uFEFB";

		public static WeightTextArray translate(string text, RSDirection direction)
		{
			WeightTextArray result = new WeightTextArray();
			if (!direction.isRightToLeft())
			{
				return result.add(WeightText.create(text, 1));
			}
			System.Text.StringBuilder plain = new System.Text.StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				int alef = i + 1 < text.Length && ch == LAM ? ALEFS.IndexOf(text[i + 1]) : -1;
				if (alef >= 0)
				{
					if (plain.Length > 0)
					{
						result = result.add(WeightText.create(plain.ToString(), 1));
						plain.Length = 0;
					}
					result = result.add(WeightText.create(LAM_ALEF_LIGATURES[alef].ToString(), 2));
					i++;
				}
				else
				{
					plain.Append(mirror(ch));
				}
			}
			if (plain.Length > 0 || result.size() == 0)
			{
				result = result.add(WeightText.create(plain.ToString(), 1));
			}
			return result;
		}

		private static char mirror(char ch)
		{
			int ix = MIRRORED.IndexOf(ch);
			if (ix < 0)
				return ch;
			return MIRRORED[ix ^ 1];
		}
	}
}
