namespace elmevio.sybelia.layout.bidi
{
	/// <summary>
	/// Embedding levels of one paragraph by the Unicode bidirectional algorithm (explicit
	/// embeddings and overrides, weak and neutral types, implicit levels, and the line rule for
	/// trailing white space). The input holds the bidi type of every character, with the codes of
	/// UnicodeBidiCharTypeEvaluator; a paragraph level of -1 is taken from the first strong
	/// character.
	/// </summary>
	public class BidiReference
	{
		public const sbyte L = 0;
		public const sbyte LRE = 1;
		public const sbyte LRO = 2;
		public const sbyte R = 3;
		public const sbyte AL = 4;
		public const sbyte RLE = 5;
		public const sbyte RLO = 6;
		public const sbyte PDF = 7;
		public const sbyte EN = 8;
		public const sbyte ES = 9;
		public const sbyte ET = 10;
		public const sbyte AN = 11;
		public const sbyte CS = 12;
		public const sbyte NSM = 13;
		public const sbyte BN = 14;
		public const sbyte B = 15;
		public const sbyte S = 16;
		public const sbyte WS = 17;
		public const sbyte ON = 18;

		private const int MAX_DEPTH = 61;

		private readonly sbyte[] initialTypes;

		private readonly sbyte[] types;

		private readonly sbyte[] levels;

		private readonly sbyte paragraphLevel;

		public BidiReference(sbyte[] types, sbyte paragraphEmbeddingLevel)
		{
			this.initialTypes = (sbyte[])types.Clone();
			this.types = (sbyte[])types.Clone();
			this.levels = new sbyte[types.Length];
			this.paragraphLevel = paragraphEmbeddingLevel == -1 ? findParagraphLevel(types) : paragraphEmbeddingLevel;
			resolveExplicitLevels();
			int[] kept = keptIndexes();
			resolveRuns(kept);
			assignRemovedLevels();
		}

		public virtual sbyte getParagraphEmbeddingLevel()
		{
			return paragraphLevel;
		}

		/// <summary>
		/// The levels after the line rule: linebreaks holds the end (exclusive) of every line, the
		/// last one the text length. Separators, and white space before them or at a line end, go
		/// back to the paragraph level.
		/// </summary>
		public virtual sbyte[] getLevels(int[] linebreaks)
		{
			sbyte[] result = (sbyte[])levels.Clone();
			int start = 0;
			for (int i = 0; i < result.Length; i++)
			{
				sbyte t = initialTypes[i];
				if (t == B || t == S)
				{
					result[i] = paragraphLevel;
					for (int j = i - 1; j >= start && isWhitespaceLike(initialTypes[j]); j--)
					{
						result[j] = paragraphLevel;
					}
				}
			}
			for (int k = 0; k < linebreaks.Length; k++)
			{
				int end = linebreaks[k];
				for (int j = end - 1; j >= start && isWhitespaceLike(initialTypes[j]); j--)
				{
					result[j] = paragraphLevel;
				}
				start = end;
			}
			return result;
		}

		private static bool isWhitespaceLike(sbyte t)
		{
			return t == WS || isRemoved(t);
		}

		private static bool isRemoved(sbyte t)
		{
			return t == LRE || t == RLE || t == LRO || t == RLO || t == PDF || t == BN;
		}

		private static sbyte findParagraphLevel(sbyte[] types)
		{
			for (int i = 0; i < types.Length; i++)
			{
				sbyte t = types[i];
				if (t == L)
					return 0;
				if (t == R || t == AL)
					return 1;
			}
			return 0;
		}

		/// <summary>
		/// Embeddings and overrides nest up to level 61; the ones that would go deeper are counted,
		/// so their PDFs close nothing.
		/// </summary>
		private void resolveExplicitLevels()
		{
			sbyte[] levelStack = new sbyte[MAX_DEPTH + 2];
			sbyte[] overrideStack = new sbyte[MAX_DEPTH + 2];
			int depth = 0;
			levelStack[0] = paragraphLevel;
			overrideStack[0] = ON;
			int overflow = 0;
			for (int i = 0; i < types.Length; i++)
			{
				sbyte t = types[i];
				sbyte level = levelStack[depth];
				if (t == RLE || t == LRE || t == RLO || t == LRO)
				{
					bool rtl = t == RLE || t == RLO;
					int next = rtl ? ((level + 1) | 1) : ((level + 2) & ~1);
					if (next <= MAX_DEPTH && overflow == 0)
					{
						depth++;
						levelStack[depth] = (sbyte)next;
						overrideStack[depth] = t == RLO ? R : t == LRO ? L : ON;
					}
					else
					{
						overflow++;
					}
					levels[i] = level;
				}
				else if (t == PDF)
				{
					if (overflow > 0)
						overflow--;
					else if (depth > 0)
						depth--;
					levels[i] = level;
				}
				else if (t == B)
				{
					depth = 0;
					overflow = 0;
					levels[i] = paragraphLevel;
				}
				else
				{
					levels[i] = level;
					if (overrideStack[depth] != ON && t != BN)
						types[i] = overrideStack[depth];
				}
			}
		}

		private int[] keptIndexes()
		{
			int count = 0;
			for (int i = 0; i < types.Length; i++)
				if (!isRemoved(types[i]))
					count++;
			int[] kept = new int[count];
			count = 0;
			for (int i = 0; i < types.Length; i++)
				if (!isRemoved(types[i]))
					kept[count++] = i;
			return kept;
		}

		/// <summary>
		/// Every run of one level, over the characters left after the explicit codes are removed,
		/// is resolved alone, with sor and eor from the higher of its level and its neighbour's.
		/// </summary>
		private void resolveRuns(int[] kept)
		{
			int start = 0;
			while (start < kept.Length)
			{
				sbyte level = levels[kept[start]];
				int end = start + 1;
				while (end < kept.Length && levels[kept[end]] == level)
					end++;
				sbyte prevLevel = start == 0 ? paragraphLevel : levels[kept[start - 1]];
				sbyte nextLevel = end == kept.Length ? paragraphLevel : levels[kept[end]];
				sbyte sor = (System.Math.Max(prevLevel, level) & 1) == 1 ? R : L;
				sbyte eor = (System.Math.Max(nextLevel, level) & 1) == 1 ? R : L;
				int[] run = new int[end - start];
				System.Array.Copy(kept, start, run, 0, run.Length);
				resolveWeak(run, sor);
				resolveNeutral(run, sor, eor, level);
				resolveImplicit(run, level);
				start = end;
			}
		}

		private void resolveWeak(int[] run, sbyte sor)
		{
			// W1: a mark takes the type of the character before it.
			sbyte prev = sor;
			for (int k = 0; k < run.Length; k++)
			{
				if (types[run[k]] == NSM)
					types[run[k]] = prev;
				prev = types[run[k]];
			}
			// W2, W3: European digits after Arabic letters are Arabic digits; AL becomes R.
			sbyte lastStrong = sor;
			for (int k = 0; k < run.Length; k++)
			{
				sbyte t = types[run[k]];
				if (t == L || t == R || t == AL)
					lastStrong = t;
				else if (t == EN && lastStrong == AL)
					types[run[k]] = AN;
			}
			for (int k = 0; k < run.Length; k++)
				if (types[run[k]] == AL)
					types[run[k]] = R;
			// W4: one separator between two numbers of the same kind joins them.
			for (int k = 1; k < run.Length - 1; k++)
			{
				sbyte t = types[run[k]];
				sbyte before = types[run[k - 1]];
				sbyte after = types[run[k + 1]];
				if (t == ES && before == EN && after == EN)
					types[run[k]] = EN;
				else if (t == CS && before == EN && after == EN)
					types[run[k]] = EN;
				else if (t == CS && before == AN && after == AN)
					types[run[k]] = AN;
			}
			// W5: terminators next to European digits are European digits.
			for (int k = 0; k < run.Length; k++)
			{
				if (types[run[k]] != ET)
					continue;
				int end = k;
				while (end < run.Length && types[run[end]] == ET)
					end++;
				bool touchesEN = (k > 0 && types[run[k - 1]] == EN) || (end < run.Length && types[run[end]] == EN);
				if (touchesEN)
					for (int j = k; j < end; j++)
						types[run[j]] = EN;
				k = end - 1;
			}
			// W6: the separators and terminators left are neutral.
			for (int k = 0; k < run.Length; k++)
			{
				sbyte t = types[run[k]];
				if (t == ES || t == ET || t == CS)
					types[run[k]] = ON;
			}
			// W7: European digits in left-to-right context are L.
			lastStrong = sor;
			for (int k = 0; k < run.Length; k++)
			{
				sbyte t = types[run[k]];
				if (t == L || t == R)
					lastStrong = t;
				else if (t == EN && lastStrong == L)
					types[run[k]] = L;
			}
		}

		private static bool isNeutral(sbyte t)
		{
			return t == B || t == S || t == WS || t == ON;
		}

		/// <summary>
		/// N1, N2: neutrals between two strong types of one direction (numbers counting as R) take
		/// it, the others the embedding direction.
		/// </summary>
		private void resolveNeutral(int[] run, sbyte sor, sbyte eor, sbyte level)
		{
			sbyte embedding = (level & 1) == 1 ? R : L;
			for (int k = 0; k < run.Length; k++)
			{
				if (!isNeutral(types[run[k]]))
					continue;
				int end = k;
				while (end < run.Length && isNeutral(types[run[end]]))
					end++;
				sbyte before = k == 0 ? sor : strongDirection(types[run[k - 1]]);
				sbyte after = end == run.Length ? eor : strongDirection(types[run[end]]);
				sbyte resolved = before == after ? before : embedding;
				for (int j = k; j < end; j++)
					types[run[j]] = resolved;
				k = end - 1;
			}
		}

		private static sbyte strongDirection(sbyte t)
		{
			return t == L ? L : R;
		}

		/// <summary>
		/// I1, I2: on an even level R goes up one and numbers two; on an odd level L and numbers
		/// go up one.
		/// </summary>
		private void resolveImplicit(int[] run, sbyte level)
		{
			for (int k = 0; k < run.Length; k++)
			{
				int i = run[k];
				sbyte t = types[i];
				if ((level & 1) == 0)
				{
					if (t == R)
						levels[i] = (sbyte)(level + 1);
					else if (t == AN || t == EN)
						levels[i] = (sbyte)(level + 2);
				}
				else if (t == L || t == EN || t == AN)
				{
					levels[i] = (sbyte)(level + 1);
				}
			}
		}

		/// <summary>
		/// A removed explicit code takes the level of the character before it (the paragraph level
		/// at the start), so it stays next to the text it belongs to.
		/// </summary>
		private void assignRemovedLevels()
		{
			sbyte prev = paragraphLevel;
			for (int i = 0; i < types.Length; i++)
			{
				if (isRemoved(types[i]))
					levels[i] = prev;
				else
					prev = levels[i];
			}
		}
	}
}
