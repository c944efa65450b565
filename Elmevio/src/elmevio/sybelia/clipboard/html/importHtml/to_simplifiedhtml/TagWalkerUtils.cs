/*
 * Helpers for turning walked HTML tags into a simplified HTML tree. They parse font size and font
 * family attribute text, pass a parent text style down into child text and table cell styles, and
 * track font size and table state in a Context. The code reassigns the result of every set and put
 * call, so it relies on those calls returning the updated value. map walks a node's elements:
 * tables go through mapStyleInTable, which calls map again for each cell, and texts are merged
 * with mapStyle. When par is set, setToAll then copies one spacing and one indent onto every text
 * element.
 */
using System;
using elmevio.reportschema.document;
using elmevio.sybelia.clipboard.html.importHtml.types;

using ocean.common;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types;
using elmevio.reportschema.@base;
using Integer = java.lang.Integer;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
	public partial class TagWalkerUtils
	{
		/// <summary>
		/// The integer at the start of value ("12px" gives 12, "-3" gives -3); null when value
		/// does not start with one.
		/// </summary>
		private static java.lang.Integer tryLeadingInt(string value)
		{
			// A null value gives null, so callers such as StrToInt can pass a missing attribute
			// straight through.
			if (value == null)
				return null;
			// Surrounding spaces are dropped and one optional sign is skipped; for "  +12pt" the
			// sign moves i to 1 and the digit loop stops at 3, so "+12" is parsed.
			string s = value.Trim();
			int i = 0;
			if (i < s.Length && (s[i] == '-' || s[i] == '+'))
				i++;
			int digits = i;
			while (i < s.Length && s[i] >= '0' && s[i] <= '9')
				i++;
			// No digit after the optional sign, as in "px", "-" or "", gives null.
			if (i == digits)
				return null;
			int n;
			// TryParse rejects text too large for an int, such as "99999999999", so overflow gives
			// null instead of an exception; the invariant culture keeps the sign characters fixed.
			if (!int.TryParse(s.Substring(0, i), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
				return null;
			return new java.lang.Integer(n);
		}
		
		/// <summary>
		/// A font size attribute: with sign set a leading '+' marks a size relative upward ("+2"),
		/// a leading '-' gives a negative size ("-1"), digits alone an absolute size; no size when
		/// the text holds no number.
		/// </summary>
		static SimplifiedHTMLFontSize StrToInt(String size, bool sign)
		{
			// plus is true only when sign is requested and the trimmed text starts with '+'; "-1"
			// gives plus false with size -1, and "3" gives plus false with size 3.
			bool plus = sign && size != null && size.Trim().StartsWith("+");
			return SimplifiedHTMLFontSize.create(tryLeadingInt(size), plus);
		}

		/// <summary>
		/// The first family of a font list such as "'Times New Roman', serif", without quotes and
		/// with its first letter upper-cased.
		/// </summary>
		public static String selectFontName(String value)
		{
			if (value == null)
				return null;
			// Split always returns at least one part, so [0] exists even without a comma. Quotes
			// are removed before the second Trim, so "\" Courier New \", monospace" gives "Courier
			// New".
			String first = value.Split(',')[0].Trim().Trim('"', '\'').Trim();
			return changeFirstLetter(first);
		}

		/// <summary>
		/// One style with all seventeen properties null, returned by newStyle and used as the base
		/// in getStyle.
		/// </summary>
		static readonly SimplifiedHTMLTextStyle NEW_STYLE = SimplifiedHTMLTextStyle.create(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
		
		/// <summary>
		/// Only the first character is upper-cased, with the current culture, so "arial" gives
		/// "Arial"; an empty name is returned as it is.
		/// </summary>
		static String changeFirstLetter(String fontName)
		{
			if (fontName.Length > 0)
			{
				String str = fontName.Substring(0, 1);
				str = str.ToUpper();
				String realEnd = fontName.Substring(1);
				fontName = str + realEnd;
			}
			return fontName;
		}
		
		public static SimplifiedHTMLTextStyle newStyle()
		{
			return NEW_STYLE;
		}
		
		/// <summary>
		/// Table cells inherit only the parent's font name and direction; bold, color, spacing,
		/// margin and the rest do not pass into a table.
		/// </summary>
		private static SimplifiedHTMLTextStyle getStyle(SimplifiedHTMLTextStyle style)
		{
			SimplifiedHTMLTextStyle newStyle = TagWalkerUtils.NEW_STYLE;
			newStyle = newStyle.setFontName(style.tryGetFontName());
			newStyle = newStyle.setDirection(style.tryGetDirection());
			return newStyle;
		}
		
		/// <summary>
		/// Each cell with content is remapped through map with the reduced parent style, and the
		/// same par flag is passed on, so nested tables recurse. Cells without content stay as they
		/// are.
		/// </summary>
		private static SimplifiedHTMLElem mapStyleInTable(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTable table, bool par)
		{
			
			SimplifiedHTMLTableRows rows = table.getCells();
			//for every rows
			for (int i = 0; i < rows.size(); i++)
			{
				SimplifiedHTMLTableRow row = rows.get(i);
				
				//for every cell
				for (int j = 0; j < row.size(); j++)
				{
					SimplifiedHTMLTableCell cell = row.get(j);
					SimplifiedHTMLNode contentOrNull = cell.tryGetContent();
					//Get the (text or table) inside the cell
					if (contentOrNull != null)
					{
						cell = cell.setContent(map(getStyle(parentStyle), contentOrNull, par));
						row = row.put(j, cell);
					}
				}
				// The row is written back even when no cell changed, and the rebuilt rows are set
				// on the table at the end.
				rows = rows.put(i, row);
			}
			return SimplifiedHTMLElem.createTable(table.setCells(rows));
		}

		/// <summary>
		/// Every element must be a table or a text; anything else throws through Err.errM. When par
		/// is set, the first non-null spacing and the first non-null indent among the merged text
		/// styles are each tracked on their own. For texts with spacing null, S, T, spacing S is
		/// later applied to all three.
		/// </summary>
		public static SimplifiedHTMLNode map(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLNode arrayOfChildren, bool par)
		{
			RSLineSpacing lineSpacingOrNull = null;
 			RSTextIndent indentOrNull = null;
			bool found = false;
			bool foundIndent = false;
			
			//for every text or table
			for (int i = 0; i < arrayOfChildren.size(); i++)
			{
				SimplifiedHTMLElem textOrTable = arrayOfChildren.get(i);
				
				if (textOrTable.isTable())
				{
					SimplifiedHTMLTable table = textOrTable.asTable();
					textOrTable = mapStyleInTable(parentStyle, table, par);
					arrayOfChildren = arrayOfChildren.put(i, textOrTable);
				}
				else if (textOrTable.isText())
				{
					SimplifiedHTMLTextStyle style = textOrTable.asText().getStyle();
					style = mapStyle(parentStyle, style);
					// mapStyle has already let the parent's spacing and indent override the
					// child's, so when the parent has them the first text already yields them.
					if (!found)
					{
						if (par)
						{
							lineSpacingOrNull = style.tryGetSpacing();
							if (lineSpacingOrNull != null)
							{
								found = true;
							}
						}
					}
					
					if (!foundIndent)
					{
						if (par)
						{
							indentOrNull = style.tryGetIndent();
							if (indentOrNull != null)
							{
								foundIndent = true;
							}
						}
					}
					
					// The text keeps its text elements; only its style is replaced by the merged
					// one.
					arrayOfChildren = arrayOfChildren.put(i, SimplifiedHTMLElem.createText(SimplifiedHTMLText.create(style, textOrTable.asText().getTextElems())));
				}
				else
				{
					throw Err.errM(textOrTable);
				}
			}
			// This runs after the loop so that texts before the one that supplied spacing or
			// indent receive them too.
			arrayOfChildren = TagWalkerUtils.setToAll(arrayOfChildren, lineSpacingOrNull, indentOrNull, par);
			return arrayOfChildren;
		}
		
		/// <summary>
		/// Nothing changes unless par is set and at least one of the two values is non-null. Tables
		/// are skipped here because their cells already went through map with the same par flag.
		/// </summary>
		private static SimplifiedHTMLNode setToAll(SimplifiedHTMLNode array, RSLineSpacing lineSpacingOrNull, RSTextIndent indentOrNull, bool par)
		{
			if (par)
			{
				if (lineSpacingOrNull != null || indentOrNull != null)
				{
					for (int i = 0; i < array.size(); i++)
					{
						SimplifiedHTMLElem elem = array.get(i);
						if (elem.isTable())
						{
							//do nothing
						}
						else if (elem.isText())
						{
							SimplifiedHTMLText text = elem.asText();
							// A null argument leaves that property of the text unchanged, so only
							// the values actually found are applied.
							text = setLineSpacingToAll(lineSpacingOrNull, text);
							text = setIndentToAll(indentOrNull, text);
							array = array.put(i, SimplifiedHTMLElem.createText(text));
						}
						else
						{
							throw Err.errM(elem);
						}
					}
				}
			}
			return array;
		}

		private static SimplifiedHTMLText setIndentToAll(RSTextIndent indentOrNull, SimplifiedHTMLText textElem)
		{
			if (indentOrNull != null)
			{
				textElem = textElem.setStyle(textElem.getStyle().setIndent(indentOrNull));
			}
			return textElem;
		}

		private static SimplifiedHTMLText setLineSpacingToAll(RSLineSpacing lineSpacingOrNull, SimplifiedHTMLText textElem)
		{
			if (lineSpacingOrNull != null)
			{
				textElem = textElem.setStyle(textElem.getStyle().setSpacing(lineSpacingOrNull));
			}
			return textElem;
		}

		/// <summary>
		/// A property the child leaves null is filled from the parent. There are two exceptions:
		/// spacing and indent, where a set parent value always wins, and margin, which is merged
		/// side by side. The four parts touch different properties, so their order does not change
		/// the result.
		/// </summary>
		public static SimplifiedHTMLTextStyle mapStyle(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			childStyle = checkFirstPart(parentStyle, childStyle);
			childStyle = checkSecondPart(parentStyle, childStyle);
			childStyle = checkThirdPart(parentStyle, childStyle);
			childStyle = checkFourthPart(parentStyle, childStyle);
			
			return childStyle;
		}
		
		private static SimplifiedHTMLTextStyle checkFourthPart(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			// Density, shade and border follow the usual rule: the child's own value is kept when
			// it has one.
			if (childStyle.tryGetDensity() == null && parentStyle.tryGetDensity() != null)
			{
				childStyle = childStyle.setDensity(parentStyle.tryGetDensity());
			}
			if (childStyle.tryGetShade() == null && parentStyle.tryGetShade() != null)
			{
				childStyle = childStyle.setShade(parentStyle.tryGetShade());
			}
			if (childStyle.tryGetBorder() == null && parentStyle.tryGetBorder() != null)
			{
				childStyle = childStyle.setBorder(parentStyle.tryGetBorder());
			}
			
			//inherented of when we do the tag walker text style there is no lineSpacing and the style is shared by all callers!
			if (parentStyle.tryGetSpacing() != null)
			{
				childStyle = childStyle.setSpacing(parentStyle.tryGetSpacing());
			}
			
			// Like spacing, a parent indent replaces any indent the child already has.
			if (parentStyle.tryGetIndent() != null)
			{
				childStyle = childStyle.setIndent(parentStyle.tryGetIndent());
			}
			
			return childStyle;
		}

		private static SimplifiedHTMLTextStyle checkThirdPart(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			// Font name and font size are filled from the parent only when the child has none.
			if (childStyle.tryGetFontName() == null && parentStyle.tryGetFontName() != null)
			{
				childStyle = childStyle.setFontName(parentStyle.tryGetFontName());
			}
			if (childStyle.tryGetFontSize() == null && parentStyle.tryGetFontSize() != null)
			{
				childStyle = childStyle.setFontSize(parentStyle.tryGetFontSize());
			}
			
			childStyle = checkMargin(parentStyle, childStyle);
			
			if (childStyle.tryGetBgColor() == null && parentStyle.tryGetBgColor() != null)
			{
				childStyle = childStyle.setBgColor(parentStyle.tryGetBgColor());
			}
			
			return childStyle;
		}
		
		/// <summary>
		/// A child without a margin takes the parent's margin whole. A child with a margin keeps
		/// its own sides and gets only the missing sides from the parent. Without a parent margin
		/// the child is unchanged.
		/// </summary>
		private static SimplifiedHTMLTextStyle checkMargin(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			SimplifiedHTMLMargin parentMargin = parentStyle.tryGetMargin();
			SimplifiedHTMLMargin childMargin = childStyle.tryGetMargin();
			if (childMargin == null)
			{
				if (parentMargin != null)
				{
					childStyle = childStyle.setMargin(parentMargin);
				}
			}
			else
			{
				if (parentMargin != null)
				{
					childStyle = childStyle.setMargin(mapMargin(parentMargin, childMargin));
				}
			}
			return childStyle;
		}
		
		private static SimplifiedHTMLTextStyle checkSecondPart(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			if (childStyle.tryGetSubSup() == null && parentStyle.tryGetSubSup() != null)
			{
				childStyle = childStyle.setSubSup(parentStyle.tryGetSubSup());
			}
			if (childStyle.tryGetUnderline() == null && parentStyle.tryGetUnderline() != null)
			{
				childStyle = childStyle.setUnderline(parentStyle.tryGetUnderline());
			}
			if (childStyle.tryGetDirection() == null && parentStyle.tryGetDirection() != null)
			{
				childStyle = childStyle.setDirection(parentStyle.tryGetDirection());
			}
			if (childStyle.tryGetAlign() == null && parentStyle.tryGetAlign() != null)
			{
				childStyle = childStyle.setAlign(parentStyle.tryGetAlign());
			}
			return childStyle;
		}

		private static SimplifiedHTMLTextStyle checkFirstPart(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			if (childStyle.tryGetBold() == null && parentStyle.tryGetBold() != null)
			{
				childStyle = childStyle.setBold(parentStyle.tryGetBold());
			}
			if (childStyle.tryGetItalic() == null && parentStyle.tryGetItalic() != null)
			{
				childStyle = childStyle.setItalic(parentStyle.tryGetItalic());
			}
			if (childStyle.tryGetColor() == null && parentStyle.tryGetColor() != null)
			{
				childStyle = childStyle.setColor(parentStyle.tryGetColor());
			}
			if (childStyle.tryGetStrike() == null && parentStyle.tryGetStrike() != null)
			{
				childStyle = childStyle.setStrike(parentStyle.tryGetStrike());
			}
			return childStyle;
		}

		/// <summary>
		/// With parent top 5 and left 2 and child left 4, the result has top 5 and left 4; bottom
		/// and right stay null when both lack them.
		/// </summary>
		private static SimplifiedHTMLMargin mapMargin(SimplifiedHTMLMargin parent, SimplifiedHTMLMargin child)
		{
			if (child.tryGetBottom() == null && parent.tryGetBottom() != null)
			{
				child = child.setBottom(parent.tryGetBottom());
			}
			if (child.tryGetLeft() == null && parent.tryGetLeft() != null)
			{
				child = child.setLeft(parent.tryGetLeft());
			}
			if (child.tryGetRight() == null && parent.tryGetRight() != null)
			{
				child = child.setRight(parent.tryGetRight());
			}
			if (child.tryGetTop() == null && parent.tryGetTop() != null)
			{
				child = child.setTop(parent.tryGetTop());
			}
			return child;
		}
		
		/// <summary>
		/// Relative sizes count from the context's font size, or from 3 when the context has none.
		/// Without a context size, "+2" gives 5, "-1" gives 2, "4" gives 4 and a size without a
		/// number gives 0. With a context size of 4, "-2" gives 2, "+2" gives 6, "5" gives 5 and no
		/// number gives 4.
		/// </summary>
		public static int countFontSize(String size, Context context)
		{
			int returnSizeValue = 0;
			bool isPositive = true;
			SimplifiedHTMLFontSize newTextSize = StrToInt(size, true);
			Integer currentTextSize = context.tryGetFontSize();
			Integer newTextSizeSize = newTextSize.tryGetSize();
			if (currentTextSize == null)
			{
				if (newTextSizeSize != null)
				{
					if (newTextSize.getSign() == isPositive)
					{
						returnSizeValue = newTextSizeSize.intValue() + 3;
					}
					else if (newTextSizeSize.intValue() < 0)
					{
						returnSizeValue = 3 + newTextSizeSize.intValue();
					}
					else
					{
						returnSizeValue = newTextSizeSize.intValue();
					}
				}
			}
			else if (newTextSizeSize == null)
			{
				returnSizeValue = currentTextSize.intValue();
			}
			else if (newTextSizeSize.intValue() < 0)
			{
				returnSizeValue = currentTextSize.intValue() + newTextSizeSize.intValue();
			}
			else if (newTextSize.getSign() == isPositive)
			{
				returnSizeValue = currentTextSize.intValue() + newTextSizeSize.intValue();
			}
			else
			{
				returnSizeValue = newTextSizeSize.intValue();
			}
			// The result is clamped to the range -7 to 7: "+9" with no context size gives 12 and
			// then 7, and "-12" gives -9 and then -7.
			if (returnSizeValue > 7)
			{
				returnSizeValue = 7;
			}
			else if (returnSizeValue < - 7)
			{
				returnSizeValue =  - 7;
			}
			return returnSizeValue;
		}

		/// <summary>
		/// The context changes only when the style has a font size. That Length is turned into an
		/// int by SimplifiedHTMLUtils.LengthToFontSize and stored in the context's TextContext;
		/// when the stored size already equals it, the context is returned unchanged.
		/// </summary>
		public static Context updateContext(SimplifiedHTMLTextStyle style, Context context)
		{
			Length newFontSize = style.tryGetFontSize();
			if (newFontSize != null)
			{
				TextContext textStyle = context.tryGetTextStyle();
				int fontSize = SimplifiedHTMLUtils.LengthToFontSize(newFontSize);
				if (textStyle != null)
				{
					Integer oldFontSize = textStyle.tryGetFonSize();
					if (oldFontSize != null)
					{
						if (fontSize != oldFontSize.intValue())
						{
							textStyle = textStyle.setFonSize(new Integer(fontSize));
							context = context.setTextStyle(textStyle);
						}
					}
					else
					{
						textStyle = textStyle.setFonSize(new Integer(fontSize));
						context = context.setTextStyle(textStyle);
					}
				}
				else
				{
					// Without a TextContext, a new one is created that holds only this font size
					// and the 0 argument, with the other fields null.
					context = context.setTextStyle(TextContext.create(null, new Integer(fontSize), null, null, 0, null, null));
				}
			}
			return context;
		}

		/// <summary>
		/// Block-level means spacing tags, DIV, list tags or definition tags. All these tag tests
		/// use case-sensitive String.Equals against upper-case names, so "p" does not match, and a
		/// null name throws.
		/// </summary>
		public static bool isBlockLevelTag(String name)
		{
			Boolean isBlockTag;
			if (isSpacingTag(name) || name.Equals("DIV") || isListTag(name) || isDefinitionTag(name))
			{
				isBlockTag = true;
			}
			else
			{
				isBlockTag = false;
			}
			return isBlockTag;
		}
		
		public static bool isDefinitionTag(String name)
		{
			Boolean isDefTag;
			if (name.Equals("DL") || name.Equals("DT") || name.Equals("DD"))
			{
				isDefTag = true;
			}
			else
			{
				isDefTag = false;
			}
			return isDefTag;
		}
		
		public static bool isSpacingTag(String name)
		{
			Boolean isSpacingTag;
			// Paragraphs, the six heading levels and BLOCKQUOTE count as spacing tags.
			if (name.Equals("P") || name.Equals("H1") || name.Equals("H2") || name.Equals("H3") || name.Equals("H4") || name.Equals("H5") || name.Equals("H6") || name.Equals("BLOCKQUOTE"))
			{
				isSpacingTag = true;
			}
			else
			{
				isSpacingTag = false;
			}
			return isSpacingTag;
		}
		
		public static bool isListTag(String name)
		{
			Boolean isListTag;
			if (name.Equals("OL") || name.Equals("UL"))
			{
				isListTag = true;
			}
			else
			{
				isListTag = false;
			}
			return isListTag;
		}

		/// <summary>
		/// Every block-level tag, LI and BR starts a new line.
		/// </summary>
		public static bool isNewLineTag(String name)
		{
			Boolean newline;
			if (isBlockLevelTag(name) || name.Equals("LI") || name.Equals("BR"))
			{
				newline = true;
			}
			else
			{
				newline = false;
			}
			return newline;
		}
		
		/// <summary>
		/// This and setEndTableContext act only on TABLE: the start tag sets the table flag and the
		/// end tag clears it. Any other name returns the context unchanged.
		/// </summary>
		public static Context setTableContext(String name, Context context)
		{
			if (name.Equals("TABLE"))
			{
				context = context.setTable(true);
			}
			return context;
		}

		public static Context setEndTableContext(String name, Context context)
		{
			if (name.Equals("TABLE"))
			{
				context = context.setTable(false);
			}
			return context;
		}
	}
}
