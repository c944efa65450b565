/*
 * Converts HTML presentation values into report values and collapses whitespace in a parsed HTML
 * node tree. The color helpers accept "#rrggbb" or the sixteen basic named colors, matched without
 * regard to case. The font helpers map HTML size levels 1–7 and CSS size keywords to point
 * lengths, and map point lengths back to levels. Whitespace removal runs on a private instance,
 * whose whiteSpace flag is carried through the whole depth-first walk in document order. That flag
 * decides whether a leading space or a whitespace-only text node is kept.
 */
using System;
using System.Windows.Forms;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.reportschema.@base;
using ocean.common;
using com.ms.vjsharp.lang;
using elmevio.convertschema;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
	public class SimplifiedHTMLUtils
	{
		public static Color strToColor(System.String scolor)
		{
			// Unrecognized colors fall back to black instead of null.
			Color color = tryStrToColor(scolor);
			Color result;
			if (color == null)
			{
				result = ColorResources.BLACK;
			}
			else
			{
				result = color;
			}
			return result;
		}

		public static Color tryStrToColor(System.String color)
		{
			Color result;
			// The input must not be null, since reading Length on null throws
			// NullReferenceException.
			if (color.Length == 7 && color[0] == '#')
			{
				result = Color.createColor(color);
			}
			else
			{
				// Named colors are matched after lower-casing, so "Red" and "RED" both match; an
				// unknown name returns null.
				System.String tempColor = color.ToLower();
				if (tempColor.Equals("black"))
				{
					result = ColorResources.BLACK;
				}
				else if (tempColor.Equals("silver"))
				{
					result = ColorResources.SILVER;
				}
				else if (tempColor.Equals("gray"))
				{
					result = ColorResources.GRAY;
				}
				else if (tempColor.Equals("white"))
				{
					result = ColorResources.WHITE;
				}
				else if (tempColor.Equals("maroon"))
				{
					result = ColorResources.MAROON;
				}
				else if (tempColor.Equals("red"))
				{
					result = ColorResources.RED;
				}
				else if (tempColor.Equals("purple"))
				{
					result = ColorResources.PURPLE;
				}
				else if (tempColor.Equals("fuchsia"))
				{
					result = ColorResources.FUCHSIA;
				}
				else if (tempColor.Equals("green"))
				{
					result = ColorResources.GREEN;
				}
				else if (tempColor.Equals("lime"))
				{
					result = ColorResources.LIME;
				}
				else if (tempColor.Equals("olive"))
				{
					result = ColorResources.OLIVE;
				}
				else if (tempColor.Equals("yellow"))
				{
					result = ColorResources.YELLOW;
				}
				else if (tempColor.Equals("navy"))
				{
					result = ColorResources.NAVY;
				}
				else if (tempColor.Equals("blue"))
				{
					result = ColorResources.BLUE;
				}
				else if (tempColor.Equals("teal"))
				{
					result = ColorResources.TEAL;
				}
				else if (tempColor.Equals("aqua"))
				{
					result = ColorResources.AQUA;
				}
				else
				{
					result = null;
				}
			}
			return result;
		}

		public static Length htmlFontSizeToLength(int size)
		{
			// Levels outside 1–7 fall back to 12pt, the same value as level 3.
			Length result = LengthHelper.createPt(12.0);
			switch (size)
			{
				case 1:
					result = LengthHelper.createPt(9.0);
					break;
				case 2:
					result = LengthHelper.createPt(11.0);
					break;
				case 3:
					result = LengthHelper.createPt(12.0);
					break;
				case 4:
					result = LengthHelper.createPt(14.0);
					break;
				case 5:
					result = LengthHelper.createPt(18.0);
					break;
				case 6:
					result = LengthHelper.createPt(24.0);
					break;
				case 7:
					result = LengthHelper.createPt(36.0);
					break;
			}
			return result;
		}

		public static int LengthToFontSize(Length lengthSize)
		{
			int result = 3;
			// Only exact point values from the table map back to a level. Any other value gives 3,
			// e.g. 10pt, which x-small produces, maps to 3.
			long sizeInPt = LengthHelper.calcPt(lengthSize);
			if (sizeInPt == 9)
			{
				result = 1;
			}
			else if (sizeInPt == 11)
			{
				result = 2;
			}
			else if (sizeInPt == 12)
			{
				result = 3;
			}
			else if (sizeInPt == 14)
			{
				result = 4;
			}
			else if (sizeInPt == 18)
			{
				result = 5;
			}
			else if (sizeInPt == 24)
			{
				result = 6;
			}
			else if (sizeInPt == 36)
			{
				result = 7;
			}
			return result;
		}

		public static Length styleFontSizeToLength(System.String size)
		{
			// An unknown keyword gives 8pt, which is smaller than xx-small's 9pt. A null size
			// throws when ToLower is called.
			Length result = LengthHelper.createPt(8.0);
			System.String tempSize = size.ToLower();

			if ("xx-small".Equals(tempSize))
			{
				result = htmlFontSizeToLength(1);
			}
			else if ("x-small".Equals(tempSize))
			{
				result = LengthHelper.createPt(10.0);
			}
			else if ("small".Equals(tempSize))
			{
				result = htmlFontSizeToLength(2);
			}
			else if ("medium".Equals(tempSize))
			{
				result = htmlFontSizeToLength(3);
			}
			else if ("large".Equals(tempSize))
			{
				result = htmlFontSizeToLength(4);
			}
			else if ("x-large".Equals(tempSize))
			{
				result = htmlFontSizeToLength(5);
			}
			else if ("xx-large".Equals(tempSize))
			{
				result = htmlFontSizeToLength(6);
			}
			return result;
		}

		/// <summary>
		/// True when the output so far ends at a space or a line break, so the next leading space
		/// or whitespace-only text is dropped.
		/// </summary>
		private bool whiteSpace = false;

		private SimplifiedHTMLUtils()
		{
		    // Starting true means whitespace at the very start of the tree is dropped.
		    whiteSpace = true;
		}

		public static Node removeWhiteSpaces(Node node)
		{
			SimplifiedHTMLUtils worker = new SimplifiedHTMLUtils();
			Node tempNode = worker.privateRemoveWhiteSpaces(node);
			return tempNode;
		}

		private Node privateRemoveWhiteSpaces(Node node)
		{

			Node newNode = node;

			// A remark or text at the root is returned unchanged; only a tag has its children
			// processed.
			if (node.isRemark())
			{
			}
			else if (node.isText())
			{
			}
			else if (node.isTag())
			{
				Tag tag = node.asTag();
				NodeArray children = this.removeWhiteSpaces(tag.getChildren());
				newNode = Node.createTag(tag.setChildren(children));
			}
			else
			{
				throw Err.errM(node);
			}

			Node result = newNode;
			return result;
		}

		private NodeArray removeWhiteSpaces(NodeArray inArray)
		{

			NodeArray result = NodeArray.EMPTY;

			for (int k = 0; k < inArray.size(); k++)
			{
				Node node = inArray.get(k);
				// Remarks inside an array are left out of the result.
				if (node.isRemark())
				{
				}
				else if (node.isText())
				{
					// Whitespace-only text just before a new-line tag sets the flag, so
					// correctText returns "" for it and no stray space is kept before the break.
					if (isNextNewLineTag(inArray, k) && node.asText().Trim(' ', '\r', '\n', '\t').Length == 0)
					{
					    whiteSpace = true;
					}

					String text = this.correctText(node.asText());
					if (!text.Equals(""))
					{
						// A single " " as the last child is dropped, and the flag is cleared so
						// that text after this parent can still get its separating space.
						if (!text.Equals(" ") || k != inArray.size() - 1)
						{
							result = result.add(Node.createText(text));
						}
						else
						{
							whiteSpace = false;
						}
					}
				}
				else if (node.isTag())
				{
					result = this.removeWhiteSpacesTag(result, node.asTag());
				}
				else
				{
					throw Err.errM(node);
				}
			}

			return result;
		}

		private NodeArray removeWhiteSpacesTag(NodeArray result, Tag tag)
		{

			String name = tag.getName().ToUpper();
			// PRE content is added untouched and does not change the flag, which keeps
			// preformatted whitespace.
			if (!name.Equals("PRE"))
			{
				// The flag is set both before and after the children, so whitespace on either side
				// of a new-line tag is dropped.
				if (TagWalkerUtils.isNewLineTag(name))
				{
					whiteSpace = true;
				}

				NodeArray children = this.removeWhiteSpacesInChildren(tag.getChildren());
				tag = tag.setChildren(children);

				if (TagWalkerUtils.isNewLineTag(name))
				{
					whiteSpace = true;
				}
			}

			result = result.add(Node.createTag(tag));
			
			NodeArray test2 = result;
			return test2;
		}

		private static bool isNextNewLineTag(NodeArray inArray, int i)
		{
			// The last element has no next sibling and never counts.
			bool isLast = (i == inArray.size() - 1);

			bool result;

			if (isLast)
			{
				result = false;
			}
			else
			{
				Node nextNode = inArray.get(i + 1);

				if (nextNode.isRemark())
				{
					result = false;
				}
				else if (nextNode.isText())
				{
					result = false;
				}
				else if (nextNode.isTag())
				{
					System.String name = nextNode.asTag().getName().ToUpper();
					result = TagWalkerUtils.isNewLineTag(name);
				}
				else
				{
					throw Err.errM(nextNode);
				}
			}

            return result; 
		}

		private NodeArray removeWhiteSpacesInChildren(NodeArray inArray)
		{

			NodeArray result;
			if (inArray.size() == 0)
			{
				// Empty child arrays skip traversal and leave the flag unchanged.
				result = NodeArray.EMPTY;
			}
			else
			{
				result = this.removeWhiteSpaces(inArray);
			}
			return result;
		}

		private String correctText(System.String text)
		{
			System.String result = "";
			bool onlyWhiteSpaces = true;
			bool first = true;
			while (text.Length > 0)
			{
				char ch = text[0];
				// Line breaks and tabs become a space only after visible text has been seen;
				// leading ones are dropped.
				if (ch == '\r' || ch == '\n' || ch == '\t')
				{
					if (!onlyWhiteSpaces)
					{
						result += ' ';
					}
				}
				else if (ch == ' ')
				{
					// Only a space in the first position depends on the flag; later spaces are all
					// kept, so runs of spaces are not merged. With the flag true, " a\tb" gives "a
					// b".
					if (first)
					{
						if (!whiteSpace)
						{
							result += ch;
						}
					}
					else
					{
						result += ch;
                    }
				}
				else
				{
					onlyWhiteSpaces = false;
					result += ch;
				}
				text = text.Substring(1);
				first = false;
			}
			// Whitespace-only text becomes a single " " when the flag is false and sets the flag,
			// so a second such text right after it becomes "".
			if (onlyWhiteSpaces)
			{
				if (!whiteSpace)
				{
					result = " ";
					whiteSpace = true;
				}
				else
				{
					result = "";
				}
			}
			else
			{
				whiteSpace = false;
			}

			return result;
		}
	}
}
