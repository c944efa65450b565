namespace elmevio.sybelia.layout.typeset
{
	using elmevio.reportschema;
	using elmevio.sybelia.layout.bidi;
	using elmevio.sybelia.layout.types;
	using schema.runtime.datatypes;
	using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;
	using ParSelAccessor = elmevio.sybelia.data.formating.ParSelAccessor;

	/// <summary>
	/// The bidi levels of a whole paragraph: its text (ParTokenizer.getText, one piece per
	/// paragraph element and a closing line break) is typed character by character and resolved
	/// at the paragraph's direction. The result is the level of the first character and every
	/// place, as element and offset in it, where the level changes.
	/// </summary>
	public class BidiLevelsEval
	{
		public static BidiLevels getLevels(ParNode node, ParSelAccessor sel, LayDim dim, bool showHidden)
		{
			TextWithParElemPtrs textWithPtrs = ParTokenizer.getText(node, sel, dim, showHidden);
			string text = textWithPtrs.getText();
			IntArray ptrs = textWithPtrs.getParElemPtrs();
			sbyte parLevel = (sbyte)(node.getRS().getDirection().isRightToLeft() ? 1 : 0);
			sbyte[] types = new sbyte[text.Length];
			for (int i = 0; i < types.Length; i++)
			{
				types[i] = BidiIntf.getUnicodeBidiType(text[i]);
			}
			sbyte[] levels = BidiIntf.getLevels(parLevel, SchemaBinary.create(types)).get();
			int firstLevel = levels.Length == 0 ? parLevel : levels[0];
			NextLevels nextLevels = new NextLevels();
			int elem = 0;
			for (int i = 1; i < levels.Length; i++)
			{
				// The element of character i is the last one starting at or before it, so an
				// empty element hands its start over to the next one.
				while (elem + 1 < ptrs.size() && ptrs.get(elem + 1) <= i)
				{
					elem++;
				}
				if (levels[i] != levels[i - 1])
				{
					ParLinePtr pos = ParLinePtr.create(elem, ParLineElemPtr.createText(i - ptrs.get(elem)));
					nextLevels = nextLevels.add(BidiLevel.create(pos, levels[i]));
				}
			}
			return BidiLevels.create(firstLevel, nextLevels);
		}
	}
}
