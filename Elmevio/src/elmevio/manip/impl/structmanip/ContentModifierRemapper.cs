using System;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip
{
	/// <summary>
	/// Moves the conditional selections of a content's modifiers and links through a mapper after
	/// a structural change. A modifier or link whose selection maps to null no longer selects
	/// anything and is dropped; the others keep their order.
	/// </summary>
	public class ContentModifierRemapper
	{
		public static RSContentModifierArray remap(RSContentModifierArray modifiers, CondSelMapper mapper)
		{
			RSContentModifierArray result = RSContentModifierArray.EMPTY;
			for (int i = 0; i < modifiers.size(); i++)
			{
				RSContentModifier modifier = modifiers.get(i);
				RSCondSel sel = mapper.tryMap(modifier.getSelection());
				if (sel != null)
				{
					result = result.add(modifier.setSelection(sel));
				}
			}
			return result;
		}

		public static RSContentLinks remap(RSContentLinks links, CondSelMapper mapper)
		{
			RSContentLinks result = RSContentLinks.EMPTY;
			for (int i = 0; i < links.size(); i++)
			{
				RSContentLink link = links.get(i);
				RSCondSel sel = mapper.tryMap(link.getSelection());
				if (sel != null)
				{
					result = result.add(link.setSelection(sel));
				}
			}
			return result;
		}
	}
}
