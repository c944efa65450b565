/*
 * Converts a SAC selector into this program's selector type, choosing the case by the selector's
 * type code. Composite kinds, that is conditional, descendant, child and adjacent-sibling
 * selectors, go to their own helpers, which call back into this method for their parts, so nested
 * selectors are converted recursively. Root, negative and unknown selectors give null, and so does
 * any part whose conversion fails. startSelector drops those.
 */
using System;
using org.w3c.css.sac;
using elmevio.htmlparser.parser.css.intf.types;
using Selector = elmevio.htmlparser.parser.css.intf.types.Selector;
using ConditionalSelector = elmevio.htmlparser.parser.css.intf.types.ConditionalSelector;
using DescendantSelector = elmevio.htmlparser.parser.css.intf.types.DescendantSelector;
using SiblingSelector = elmevio.htmlparser.parser.css.intf.types.SiblingSelector;

namespace elmevio.ui.host.dotnet.parser.css.helpers
{
	public class SelectorHelper
	{

		public static Selector tryCreatingFromW3C(org.w3c.css.sac.Selector w3cSelector)
		{
			Selector result = null;


			short selType = w3cSelector.getSelectorType();
			switch( selType )
			{
				case org.w3c.css.sac.Selector.SAC_ANY_NODE_SELECTOR:
					result = Selector.createAnyNodeSelector();
					break;
				// An element selector whose local name is null or empty, as SAC may report for
				// "*", is treated as matching any node.
				case org.w3c.css.sac.Selector.SAC_ELEMENT_NODE_SELECTOR:
					ElementSelector elSel = (ElementSelector) w3cSelector;
					string localName = elSel.getLocalName();
					if( localName == null )
					{
						result = Selector.createAnyNodeSelector();
					}
					else if( localName.Equals( "" ) )
					{
						result = Selector.createAnyNodeSelector();
					}
					else
					{
						result = Selector.createElementSelector( localName );
					}
					break;
				case org.w3c.css.sac.Selector.SAC_CONDITIONAL_SELECTOR:
					org.w3c.css.sac.ConditionalSelector condSel = (org.w3c.css.sac.ConditionalSelector) w3cSelector;
					ConditionalSelector condSelTyped = ConditionalSelectorHelper.tryCreatingFromW3C( condSel );
					if( condSelTyped != null )
					{
						result = Selector.createConditionalSelector( condSelTyped );
					}
					break;
				case org.w3c.css.sac.Selector.SAC_DESCENDANT_SELECTOR:
					org.w3c.css.sac.DescendantSelector descSel = (org.w3c.css.sac.DescendantSelector) w3cSelector;
					DescendantSelector descSelTyped = DescendantSelectorHelper.tryCreatingFromW3C( descSel );
					if( descSelTyped != null )
					{
						result = Selector.createDescendantSelector( descSelTyped );
					}
					break;
				// SAC reports child combinators through its DescendantSelector interface, which is
				// why the cast uses that type while the conversion goes through
				// ChildSelectorHelper.
				case org.w3c.css.sac.Selector.SAC_CHILD_SELECTOR:
					org.w3c.css.sac.DescendantSelector childSel = (org.w3c.css.sac.DescendantSelector) w3cSelector;
					ChildSelector childSelTyped = ChildSelectorHelper.tryCreatingFromW3C( childSel );
					if( childSelTyped != null )
					{
						result = Selector.createChildSelector( childSelTyped );
					}
					break;
				case org.w3c.css.sac.Selector.SAC_DIRECT_ADJACENT_SELECTOR:
					org.w3c.css.sac.SiblingSelector siblSel = (org.w3c.css.sac.SiblingSelector) w3cSelector;
					SiblingSelector siblSelTyped = SiblingSelectorHelper.tryCreatingFromW3C( siblSel );
					if( siblSelTyped != null )
					{
						result = Selector.createSiblingSelector( siblSelTyped );
					}
					break;
				case org.w3c.css.sac.Selector.SAC_ROOT_NODE_SELECTOR:
					break;
				case org.w3c.css.sac.Selector.SAC_NEGATIVE_SELECTOR:
					break;
				default:
					break;
			}

			return result;
		}
	}
}
