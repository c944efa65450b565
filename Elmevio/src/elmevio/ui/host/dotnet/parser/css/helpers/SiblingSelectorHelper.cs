/*
 * Converts a SAC adjacent-sibling selector by converting its two parts recursively. The whole
 * result is null when either part is missing or cannot be converted. The parts are handed to
 * SiblingSelector.create with the sibling part first.
 */
using elmevio.htmlparser.parser.css.intf.types;
using org.w3c.css.sac;
using Selector = elmevio.htmlparser.parser.css.intf.types.Selector;
using SiblingSelector = elmevio.htmlparser.parser.css.intf.types.SiblingSelector;

namespace elmevio.ui.host.dotnet.parser.css.helpers
{
	public class SiblingSelectorHelper
	{

		public static SiblingSelector tryCreatingFromW3C(org.w3c.css.sac.SiblingSelector w3cSiblSel)
		{
			org.w3c.css.sac.Selector w3cSelector = w3cSiblSel.getSelector();
			if( w3cSelector == null )
			{
				return null;
			}
			Selector selector = SelectorHelper.tryCreatingFromW3C( w3cSelector );
			if( selector == null )
			{
				return null;
			}

			org.w3c.css.sac.Selector w3cSibSel = w3cSiblSel.getSiblingSelector();
			if( w3cSibSel == null )
			{
				return null;
			}
			Selector siblSel = SelectorHelper.tryCreatingFromW3C( w3cSibSel );
			if( siblSel == null )
			{
				return null;
			}

			SiblingSelector result = SiblingSelector.create( siblSel, selector );
			return result;
		}
	}
}
