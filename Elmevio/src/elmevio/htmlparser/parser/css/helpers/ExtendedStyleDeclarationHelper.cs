/*
 * Builds the cascaded property set for a tag. Each new declaration is merged by case-insensitive
 * property name, and the entry with the higher selector specificity is kept. The final set is
 * turned back into a plain declaration without specificities.
 */
using System;

using elmevio.convertschema;
using elmevio.htmlparser.parser.css.types;

namespace elmevio.htmlparser.parser.css.helpers
{

	public class ExtendedStyleDeclarationHelper
	{
		public static ExtendedStyleDeclaration mergeStyleDeclaration(ExtendedStyleDeclaration curExtStyleDecl, StyleDeclaration newStyleDecl, int newSpecificity)
		{
			for (int declPos = 0; declPos < newStyleDecl.size(); declPos++)
			{
				int propPos = 0;
				for (; propPos < curExtStyleDecl.size(); propPos++)
				{
					string curPropName = curExtStyleDecl.get(propPos).getProperty().getName();
					string newPropName = newStyleDecl.get(declPos).getName();
					if (string.Equals(curPropName, newPropName, StringComparison.OrdinalIgnoreCase))
					{
						int curSpecificity = curExtStyleDecl.get(propPos).getSelectorSpecificity();
						// Ties go to the new declaration, so a later rule of equal specificity
						// wins. The replaced entry moves to the end of the list.
						if (newSpecificity >= curSpecificity)
						{
							curExtStyleDecl = curExtStyleDecl.remove(propPos);
							curExtStyleDecl = curExtStyleDecl.add(ExtendedProperty.create(newStyleDecl.get(declPos), newSpecificity));
						}
						break;
					}
				}
				// Reached only when the inner loop ran out without a name match. After a
				// replacement or a kept entry, the break leaves propPos below the size.
				if (propPos == curExtStyleDecl.size())
				{
					curExtStyleDecl = curExtStyleDecl.add(ExtendedProperty.create(newStyleDecl.get(declPos), newSpecificity));
				}
			}
			ExtendedStyleDeclaration returnValue = curExtStyleDecl;
			return returnValue;
		}

		public static StyleDeclaration convertToStyleDeclaration(ExtendedStyleDeclaration extStyleDecl)
		{
			StyleDeclaration resultStyleDecl = new StyleDeclaration();
			for (int propPos = 0; propPos < extStyleDecl.size(); propPos++)
			{
				resultStyleDecl = resultStyleDecl.add(extStyleDecl.get(propPos).getProperty());
			}
			StyleDeclaration returnValue = resultStyleDecl;
			return returnValue;
		}
	}
}
