namespace elmevio.sybelia.layout.typeset
{
	using elmevio.reportschema;
	using elmevio.sybelia.layout.types;

	/// <summary>
	/// Reads the bidi levels of a paragraph (BidiLevelsEval) element by element, as the tokenizer
	/// lays the paragraph out.
	/// </summary>
	public class ActualBidiLevel
	{
		private readonly BidiLevels levels;

		public ActualBidiLevel(BidiLevels levels)
		{
			this.levels = levels;
		}

		/// <summary>
		/// The level at the start of the element and its changes inside it, with offsets in the
		/// element. For example changes at (0, 3) to 1 and (2, 1) to 0 give element 1 the first
		/// level 1 and no change, element 2 the first level 1 and a change at 1 to 0.
		/// </summary>
		public virtual BidiLevelsForParElem getLevelsForParElem(int elemPos)
		{
			NextLevels next = levels.getNextLevels();
			int firstLevel = levels.getFirstLevel();
			NextLevelsForParElem inElem = new NextLevelsForParElem();
			for (int i = 0; i < next.size(); i++)
			{
				BidiLevel change = next.get(i);
				int parPos = change.getPos().getParPos();
				int offset = getOffset(change.getPos().getElemPos());
				if (parPos < elemPos || (parPos == elemPos && offset == 0))
				{
					firstLevel = change.getLevel();
				}
				else if (parPos == elemPos)
				{
					inElem = inElem.add(BidiLevelForParElem.create(change.getPos().getElemPos(), change.getLevel()));
				}
			}
			return BidiLevelsForParElem.create(firstLevel, inElem);
		}

		/// <summary>
		/// The level of the paragraph end, the last character of the paragraph text.
		/// </summary>
		public virtual int getLevelForParEnd()
		{
			NextLevels next = levels.getNextLevels();
			return next.size() == 0 ? levels.getFirstLevel() : next.get(next.size() - 1).getLevel();
		}

		private static int getOffset(ParLineElemPtr pos)
		{
			if (pos.isText())
				return pos.asText();
			if (pos.isOther())
				return pos.asOther();
			throw ocean.common.Err.errM(pos);
		}
	}
}
