namespace elmevio.sybelia.layout.bidi
{
	using elmevio.sybelia.sybelia_doc;
	using elmevio.sybelia.layout.types;
	using elmevio.reportschema.document;

	/// <summary>
	/// Visual order of a laid-out line from the bidi levels of its tokens.
	/// </summary>
	public class TextDirector
	{
		/// <summary>
		/// Odd levels run right to left, even ones left to right.
		/// </summary>
		public static RSDirection getCharsDir(sbyte level)
		{
			return (level & 1) == 1 ? RSDirection.createRightToLeft() : RSDirection.createLeftToRight();
		}

		/// <summary>
		/// White space at the end of the line takes the paragraph level; then, from the highest
		/// level down to the lowest odd one, every sequence of tokens at that level or above is
		/// reversed. For example levels [0, 1, 1, 2] give the order 0, 3, 2, 1.
		/// </summary>
		public static Tokens order(TokensWithLevel tokensWithLevel, RSDirection parDir)
		{
			int n = tokensWithLevel.size();
			int parLevel = parDir.isRightToLeft() ? 1 : 0;
			int[] levels = new int[n];
			int[] order = new int[n];
			for (int i = 0; i < n; i++)
			{
				levels[i] = tokensWithLevel.get(i).getLevel();
				order[i] = i;
			}
			for (int i = n - 1; i >= 0 && tokensWithLevel.get(i).getToken().getWhitesp(); i--)
			{
				levels[i] = parLevel;
			}
			int highest = 0;
			int lowestOdd = int.MaxValue;
			for (int i = 0; i < n; i++)
			{
				highest = System.Math.Max(highest, levels[i]);
				if ((levels[i] & 1) == 1)
					lowestOdd = System.Math.Min(lowestOdd, levels[i]);
			}
			for (int level = highest; level >= lowestOdd; level--)
			{
				int i = 0;
				while (i < n)
				{
					if (levels[order[i]] < level)
					{
						i++;
						continue;
					}
					int end = i;
					while (end < n && levels[order[end]] >= level)
						end++;
					System.Array.Reverse(order, i, end - i);
					i = end;
				}
			}
			Tokens result = new Tokens();
			for (int i = 0; i < n; i++)
			{
				result = result.add(tokensWithLevel.get(order[i]).getToken());
			}
			return result;
		}
	}
}
