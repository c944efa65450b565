/*
 * Converts an HTML table tag tree into a simplified table node. walkTable reads the table's own
 * attributes and CSS. getTableRows then walks the TR, TBODY, THEAD and TFOOT children into rows,
 * and each row into TD/TH cells whose content TextTagWalker renders; getTableColGroups collects
 * COLGROUP/COL widths and spans. Styles flow downward: each level builds its own style from
 * attributes and CSS, then fills only its still-null fields from its parent (table from the
 * Context's TableContext, sections and rows from the table, cells from the row). Inline style text
 * is folded into the Context's TableContext text style at each tag, and every setter's return
 * value is reassigned.
 */
using System;
#nullable enable

using com.ms.vjsharp.lang;
using elmevio.convertschema;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
public partial class TableTagWalker
{
		/// <summary>
		/// The integer at the start of value ("12px" gives 12, "-3" gives -3); null when value
		/// does not start with one.
		/// </summary>
		private static java.lang.Integer tryLeadingInt(string value)
		{
			if (value == null)
				return null;
			// Leading and trailing whitespace is dropped first, so " 7px" gives 7.
			string s = value.Trim();
			int i = 0;
			// At most one sign is accepted: for "--3" the second '-' is not a digit, so no digits
			// follow and the result is null.
			if (i < s.Length && (s[i] == '-' || s[i] == '+'))
				i++;
			int digits = i;
			while (i < s.Length && s[i] >= '0' && s[i] <= '9')
				i++;
			// No digits after the optional sign ("px", "-", an empty string) yields null.
			if (i == digits)
				return null;
			int n;
			// The digit run can still overflow int, e.g. "99999999999"; TryParse then fails and
			// null is returned instead of an exception.
			if (!int.TryParse(s.Substring(0, i), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
				return null;
			return new java.lang.Integer(n);
		}
		
	/// <summary>
	/// A colspan or rowspan: a positive count, else null.
	/// </summary>
	static java.lang.Integer tryGetNumber(string value)
	{
		java.lang.Integer n = tryLeadingInt(value);
		// Zero and negative values count as absent: "0" and "-2" give null, while "3abc" gives 3.
		return n != null && n.intValue() > 0 ? n : null;
	}

	/// <summary>
	/// The table attributes width, align and bgcolor; any other attribute leaves the style as
	/// it is.
	/// </summary>
	static SimplifiedHTMLTableStyle trySetTableStyle(SimplifiedHTMLTableStyle style, string name, string value)
	{
		if (StringImpl.equals(name, "width"))
		{
			style = style.setWidth(TableTagHelper.tryGetWidth(value));
		}
		else if (StringImpl.equals(name, "align"))
		{
			// Any other align value, such as justify, leaves the horizontal alignment unchanged.
			// The getTableStyle callers lower-case the value first, so "Center" matches.
			if (StringImpl.equals(value, "left"))
				style = style.setHAlign(RSHAlign.createLeft());
			else if (StringImpl.equals(value, "right"))
				style = style.setHAlign(RSHAlign.createRight());
			else if (StringImpl.equals(value, "center"))
				style = style.setHAlign(RSHAlign.createCenter());
		}
		else if (StringImpl.equals(name, "bgcolor"))
		{
			style = style.setBgColor(SimplifiedHTMLUtils.strToColor(value));
		}
		return style;
	}

	/// <summary>
	/// Table-level style is built in three steps: attributes first, then the tag's CSS, then any
	/// field still null is taken from the Context's TableContext, which acts as the default.
	/// </summary>
	static SimplifiedHTMLTableStyle getTableStyle(Tag tag, Context c, Resources resources)
	{
		Attrs list = tag.getAttrs();
		int n = list.size();
		SimplifiedHTMLTableStyle ret = SimplifiedHTMLTableStyle.create(null, null, null, null, null);
		for(int i = 0; i < n; ++i)
		{
			string name = StringImpl.toLowerCase(list.get(i).getName());
			// Values are lower-cased as well as names, so every comparison in trySetTableStyle is
			// case-insensitive.
			string value = StringImpl.toLowerCase(list.get(i).getValue());
			ret = trySetTableStyle(ret, name, value);
			// If a setter returns null, the loop restarts from an empty style, which also drops
			// the attributes applied earlier in the loop.
			if(ret == null)
			{
				ret = SimplifiedHTMLTableStyle.create(null, null, null, null, null);
			}
		}

		ret = TableCSSHelper.setTableCSS(ret, tag);
		ret = mapTableStyle(ret, c);
		return ret;
	}

	/// <summary>
	/// Style of a TR, THEAD, TBODY or TFOOT, built like the table style, but its defaults come from
	/// the enclosing table or section style vs instead of the Context.
	/// </summary>
	static SimplifiedHTMLTableStyle getTableStyle(Tag tag, SimplifiedHTMLTableStyle vs)
	{
		elmevio.convertschema.Attrs list = tag.getAttrs();
		int n = list.size();
		SimplifiedHTMLTableStyle ret = SimplifiedHTMLTableStyle.create(null, null, null, null, null);
		for(int i = 0; i < n; ++i)
		{
			string name = StringImpl.toLowerCase(list.get(i).getName());
			string value = StringImpl.toLowerCase(list.get(i).getValue());
			ret = trySetTableStyle(ret, name, value);
			if(ret == null)
			{
				ret = SimplifiedHTMLTableStyle.create(null, null, null, null, null);
			}
		}

		ret = TableCSSHelper.setTableCSS(ret, tag);
		ret = mapTableStyle(ret, vs);
		return ret;
	}

	/// <summary>
	/// Each whole field left null is filled from vs. Then, when both sides have a border, the
	/// border's color, style and width are filled one by one. Example: an own border with only
	/// width set, under a parent border of red and solid, yields the width plus red and solid.
	/// </summary>
	static SimplifiedHTMLTableStyle mapTableStyle(SimplifiedHTMLTableStyle vTableStyle, SimplifiedHTMLTableStyle vs)
	{
		if(vTableStyle.tryGetBgColor() == null)
		{
			vTableStyle = vTableStyle.setBgColor(vs.tryGetBgColor());
		}

		if(vTableStyle.tryGetBorder() == null)
		{
			vTableStyle = vTableStyle.setBorder(vs.tryGetBorder());
		}

		if(vTableStyle.tryGetHAlign() == null)
		{
			vTableStyle = vTableStyle.setHAlign(vs.tryGetHAlign());
		}

		if(vTableStyle.tryGetIndent() == null)
		{
			vTableStyle = vTableStyle.setIndent(vs.tryGetIndent());
		}

		// If the own border was null, the step above has just replaced it with vs's border whole,
		// so this per-part merge changes something only when the tag declared its own border.
		SimplifiedTableBorderCSSStyle vsBorderStyle = vTableStyle.tryGetBorder();
		if(vsBorderStyle != null)
		{
			SimplifiedTableBorderCSSStyle pBorderStyle = vs.tryGetBorder();
			if(pBorderStyle != null)
			{
				if(vsBorderStyle.tryGetColor() == null)
				{
					vsBorderStyle = vsBorderStyle.setColor(pBorderStyle.tryGetColor());
				}
			
				if(vsBorderStyle.tryGetStyle() == null)
				{
					vsBorderStyle = vsBorderStyle.setStyle(pBorderStyle.tryGetStyle());
				}
			
				if(vsBorderStyle.tryGetWidth() == null)
				{
					vsBorderStyle = vsBorderStyle.setWidth(pBorderStyle.tryGetWidth());
				}
			
				vTableStyle = vTableStyle.setBorder(vsBorderStyle);
			}
		}

		return vTableStyle;
	}

	/// <summary>
	/// Same merge as the overload above, with the Context's TableContext as the parent; with no
	/// TableContext the style is returned unchanged.
	/// </summary>
	static SimplifiedHTMLTableStyle mapTableStyle(SimplifiedHTMLTableStyle vTableStyle, Context c)
	{
		TableContext tc = c.tryGetTableStyle();
		if(tc != null)
		{
			if(vTableStyle.tryGetBgColor() == null)
			{
				vTableStyle = vTableStyle.setBgColor(tc.tryGetBgColor());
			}

			if(vTableStyle.tryGetBorder() == null)
			{
				vTableStyle = vTableStyle.setBorder(tc.tryGetBorder());
			}

			if(vTableStyle.tryGetHAlign() == null)
			{
				vTableStyle = vTableStyle.setHAlign(tc.tryGetHAlign());
			}

			if(vTableStyle.tryGetIndent() == null)
			{
				vTableStyle = vTableStyle.setIndent(tc.tryGetIndent());
			}

			SimplifiedTableBorderCSSStyle vsBorderStyle = vTableStyle.tryGetBorder();
			if(vsBorderStyle != null)
			{
				SimplifiedTableBorderCSSStyle pBorderStyle = tc.tryGetBorder();
				if(pBorderStyle != null)
				{
					if(vsBorderStyle.tryGetColor() == null)
					{
						vsBorderStyle = vsBorderStyle.setColor(pBorderStyle.tryGetColor());
					}

					if(vsBorderStyle.tryGetStyle() == null)
					{
						vsBorderStyle = vsBorderStyle.setStyle(pBorderStyle.tryGetStyle());
					}

					if(vsBorderStyle.tryGetWidth() == null)
					{
						vsBorderStyle = vsBorderStyle.setWidth(pBorderStyle.tryGetWidth());
					}

					vTableStyle = vTableStyle.setBorder(vsBorderStyle);
				}
			}
		}
		return vTableStyle;
	}

	/// <summary>
	/// Starts from a cell style whose border has four non-null but empty sides, so mapTdBorderStyle
	/// treats every side as already set unless a later step nulls it.
	/// </summary>
	static SimplifiedHTMLTableCellStyle getTdThStyle(Tag tag)
	{
		Attrs list = tag.getAttrs();
		int n = list.size();
		SimplifiedHTMLTableCellStyle ret = SimplifiedHTMLTableCellStyle.create(null, null, null, null, null, SimplifiedTableBorderCSS.create(SimplifiedTableBorderCSSStyle.create(null, null, null), SimplifiedTableBorderCSSStyle.create(null, null, null), SimplifiedTableBorderCSSStyle.create(null, null, null), SimplifiedTableBorderCSSStyle.create(null, null, null)), null, null);
		for(int i = 0; i < n; ++i)
		{
			string name = StringImpl.toLowerCase(list.get(i).getName());
			string value = StringImpl.toLowerCase(list.get(i).getValue());
			ret = setTableCellStyle(ret, name, value);
		}

		return ret;
	}

	static SimplifiedHTMLTableCellStyle setTableCellStyle(SimplifiedHTMLTableCellStyle vTdStyle, string name, string value)
	{
		// borderstyle is used only by the bordercolor branch; when the cell has no border yet, it
		// starts as four empty sides.
		SimplifiedTableBorderCSS borderstyle = vTdStyle.tryGetBorder();
		SimplifiedTableBorderCSSStyle style = SimplifiedTableBorderCSSStyle.create(null, null, null);
		if(borderstyle == null)
		{
			borderstyle = SimplifiedTableBorderCSS.create(style, style, style, style);
		}

		if(StringImpl.equals(name, "align"))
		{
			RSHAlign align;
			if(StringImpl.equals(value, "left"))
			{
				align = RSHAlign.createLeft();
			}
			else if(StringImpl.equals(value, "right"))
			{
				align = RSHAlign.createRight();
			}
			else if(StringImpl.equals(value, "center"))
			{
				align = RSHAlign.createCenter();
			}
			else
			{
				// Any other align value, including justify, falls back to left.
				align = RSHAlign.createLeft();
			}

			vTdStyle = vTdStyle.setHAlign(align);
		}
		else if(StringImpl.equals(name, "valign"))
		{
			RSVAlign vAlign;
			if(StringImpl.equals(value, "top"))
			{
				vAlign = RSVAlign.createTop();
			}
			else if(StringImpl.equals(value, "middle"))
			{
				vAlign = RSVAlign.createMiddle();
			}
			else
			{
				// Anything other than top or middle, e.g. baseline, becomes bottom.
				vAlign = RSVAlign.createBottom();
			}

			vTdStyle = vTdStyle.setVAlign(vAlign);
		}
		else if(StringImpl.equals(name, "bgcolor"))
		{
			vTdStyle = vTdStyle.setBgColor(SimplifiedHTMLUtils.strToColor(value));
		}
		else if(StringImpl.equals(name, "bordercolor"))
		{
			// Each side is replaced by a style holding only the colour, so any width or style the
			// sides had from earlier attributes is discarded.
			style = style.setColor(SimplifiedHTMLUtils.strToColor(value));
			borderstyle = borderstyle.setBottom(style);
			borderstyle = borderstyle.setLeft(style);
			borderstyle = borderstyle.setRight(style);
			borderstyle = borderstyle.setTop(style);
			vTdStyle = vTdStyle.setBorder(borderstyle);
		}
		else if(StringImpl.equals(name, "width"))
		{
			vTdStyle = vTdStyle.setWidth(TableTagHelper.tryGetWidth(value));
		}
		else if(StringImpl.equals(name, "direction"))
		{
			RSDirection direction = RSDirection.createLeftToRight();
			// The value was lower-cased, so RightToLeft matches; any other value gives
			// left-to-right.
			if(StringImpl.equals(value, "righttoleft"))
			{
				direction = RSDirection.createRightToLeft();
			}

			vTdStyle = vTdStyle.setDirection(direction);
		}
		else if(StringImpl.equals(name, "colspan"))
		{
			// An invalid or non-positive span stores null, overwriting a value set by an earlier
			// colspan attribute.
			vTdStyle = vTdStyle.setColspan(tryGetNumber(value));
		}
		else if(StringImpl.equals(name, "rowspan"))
		{
			vTdStyle = vTdStyle.setRowspan(tryGetNumber(value));
		}

		return vTdStyle;
	}

	/// <summary>
	/// Collects body rows in document order from TR and TBODY children, while THEAD and TFOOT rows
	/// are held apart and placed first and last. Remarks and text between rows are ignored; any
	/// other node kind throws.
	/// </summary>
	static SimplifiedHTMLTableRows getTableRows(NodeArray children, SimplifiedHTMLTableStyle vTableStyle, Context context, Resources resources)
	{
		SimplifiedHTMLTableRows res = SimplifiedHTMLTableRows.EMPTY;
		SimplifiedHTMLTableRows resTFOOT = SimplifiedHTMLTableRows.EMPTY;
		SimplifiedHTMLTableRows resTHEAD = SimplifiedHTMLTableRows.EMPTY;
		for(int i = 0; i < children.size(); ++i)
		{
			Node node = children.get(i);
			if(node.isRemark())
			{
				node.asRemark();
			}
			else
			{
				if(node.isText())
				{
					node.asText();
				}
				else
				{
					if(node.isTag())
					{
						// context is reassigned here, so a style on one child tag is folded into
						// the context seen by every later sibling, not just by that child.
						context = walkTextStyleInTableTag(node.asTag(), context);
						if(StringImpl.equals(StringImpl.toUpperCase(node.asTag().getName()), "TR"))
						{
							res = getTableRowsTR(vTableStyle, context, res, node.asTag(), resources);
						}
						else if(StringImpl.equals(StringImpl.toUpperCase(node.asTag().getName()), "TBODY"))
						{
							res = getTableRowsTBODY(vTableStyle, context, res, node.asTag(), resources);
						}
						else
						{
							if(StringImpl.equals(StringImpl.toUpperCase(node.asTag().getName()), "TFOOT"))
							{
								// A second TFOOT replaces the first rather than adding to it; the
								// same holds for THEAD below.
								resTFOOT = getTableRowsTFOOT(vTableStyle, context, node.asTag(), resources);
							}
							else if(StringImpl.equals(StringImpl.toUpperCase(node.asTag().getName()), "THEAD"))
							{
								resTHEAD = getTableRowsTHEAD(vTableStyle, context, node.asTag(), resources);
							}
						}
					}
					else
					{
						throw Err.errM(node);
					}
				}
			}
		}

		// Final order is THEAD rows, then TR/TBODY rows as encountered, then TFOOT rows. For
		// example, children TFOOT, TR a, THEAD give the THEAD rows, then a, then the TFOOT rows.
		if(resTHEAD.size() > 0)
		{
			resTHEAD = resTHEAD.concat(res);
			res = resTHEAD;
		}

		if(resTFOOT.size() > 0)
		{
			res = res.concat(resTFOOT);
		}

		return res;
	}

	/// <summary>
	/// Appends one row built from the TR's cells. The TR's own style, which inherits from
	/// vTableStyle, becomes the parent style of those cells.
	/// </summary>
	static SimplifiedHTMLTableRows getTableRowsTR(SimplifiedHTMLTableStyle vTableStyle, Context context, SimplifiedHTMLTableRows c, Tag r, Resources resources)
	{
		SimplifiedHTMLTableStyle trStyle = getTableStyle(r, vTableStyle);
		SimplifiedHTMLTableRow td = getTableSimplifiedHTMLTableRows(r.getChildren(), trStyle, context, resources);
		c = c.add(td);
		return c;
	}

	/// <summary>
	/// THEAD is walked like TBODY but returns its rows alone instead of appending to an
	/// accumulator, leaving their placement to getTableRows.
	/// </summary>
	static SimplifiedHTMLTableRows getTableRowsTHEAD(SimplifiedHTMLTableStyle vTableStyle, Context context, Tag r, Resources resources)
	{
		SimplifiedHTMLTableStyle newTstyle = getTableStyle(r, vTableStyle);
		SimplifiedHTMLTableRows res2 = getTableSimplifiedHTMLTableRowsTBody(r.getChildren(), newTstyle, context, resources);
		return res2;
	}

	/// <summary>
	/// TFOOT is handled exactly as THEAD; getTableRows places its rows after the body.
	/// </summary>
	static SimplifiedHTMLTableRows getTableRowsTFOOT(SimplifiedHTMLTableStyle vTableStyle, Context context, Tag r, Resources resources)
	{
		SimplifiedHTMLTableStyle newTstyle = getTableStyle(r, vTableStyle);
		SimplifiedHTMLTableRows res2 = getTableSimplifiedHTMLTableRowsTBody(r.getChildren(), newTstyle, context, resources);
		return res2;
	}

	static SimplifiedHTMLTableRows getTableRowsTBODY(SimplifiedHTMLTableStyle vTableStyle, Context context, SimplifiedHTMLTableRows c, Tag r, Resources resources)
	{
		SimplifiedHTMLTableStyle newTstyle = getTableStyle(r, vTableStyle);
		c = c.concat(getTableSimplifiedHTMLTableRowsTBody(r.getChildren(), newTstyle, context, resources));
		SimplifiedHTMLTableRows res = c;
		return res;
	}

	/// <summary>
	/// Only TR children become rows. Other tags inside a section are skipped after their style is
	/// folded into context, and nodes that are not tag, text or remark throw.
	/// </summary>
	static SimplifiedHTMLTableRows getTableSimplifiedHTMLTableRowsTBody(NodeArray children, SimplifiedHTMLTableStyle vs, Context context, Resources resources)
	{
		SimplifiedHTMLTableRows tds = SimplifiedHTMLTableRows.EMPTY;
		for(int i = 0; i < children.size(); ++i)
		{
			Node node = children.get(i);
			if(node.isRemark())
			{
				node.asRemark();
			}
			else
			{
				if(node.isText())
				{
					node.asText();
				}
				else
				{
					if(node.isTag())
					{
						context = walkTextStyleInTableTag(node.asTag(), context);
						if(StringImpl.equals(StringImpl.toUpperCase(node.asTag().getName()), "TR"))
						{
							tds = getTableRowsTR(vs, context, tds, node.asTag(), resources);
						}
					}
					else
					{
						throw Err.errM(node);
					}
				}
			}
		}

		return tds;
	}

	/// <summary>
	/// Builds one row from TD and TH children. Each cell's style comes from its attributes and CSS,
	/// with gaps filled from the row style. Its content is walked by TextTagWalker under a Context
	/// whose TableContext describes this cell.
	/// </summary>
	static SimplifiedHTMLTableRow getTableSimplifiedHTMLTableRows(NodeArray children, SimplifiedHTMLTableStyle vTableStyle, Context context, Resources resources)
	{
		SimplifiedHTMLTableCellStyle cellStyle = SimplifiedHTMLTableCellStyle.create(null, null, null, null, null, SimplifiedTableBorderCSS.create(SimplifiedTableBorderCSSStyle.create(null, null, null), SimplifiedTableBorderCSSStyle.create(null, null, null), SimplifiedTableBorderCSSStyle.create(null, null, null), SimplifiedTableBorderCSSStyle.create(null, null, null)), null, null);
		SimplifiedHTMLNode tdText = SimplifiedHTMLNode.EMPTY;
		SimplifiedHTMLTableRow ret = SimplifiedHTMLTableRow.EMPTY;
		SimplifiedHTMLTableCell tdtd = SimplifiedHTMLTableCell.create(null, null);
		for(int i = 0; i < children.size(); ++i)
		{
			Node node = children.get(i);
			if(node.isRemark())
			{
			}
			else if(node.isText())
			{
			}
			else if(node.isTag())
			{
				Tag tdthTag = node.asTag();
				// cellContext is derived afresh from context for each cell, so, unlike in
				// getTableRows, one cell's inline style does not carry over to its siblings.
				Context cellContext = walkTextStyleInTableTag(tdthTag, context);
				if(StringImpl.equals(StringImpl.toUpperCase(tdthTag.getName()), "TD") || StringImpl.equals(StringImpl.toUpperCase(tdthTag.getName()), "TH"))
				{
					cellStyle = getTableSimplifiedHTMLTableRowsTDTHStyle(vTableStyle, tdthTag);
					// The cell's TableContext carries its background colour, alignment and width,
					// the row's border, a zero indent, and the inherited table text style stripped
					// of border and margin.
					cellContext = cellContext.setTableStyle(TableContext.create(cellStyle.tryGetBgColor(), cellStyle.tryGetHAlign(), LengthHelper.createZero(), vTableStyle.tryGetBorder(), cellStyle.tryGetWidth(), tryGetTextStyle(cellContext)));
					// A non-null cell alignment overrides the text alignment; null leaves the
					// inherited alignment in place.
					cellContext = cellContext.setTextStyle(mapRSHAlign(cellContext.tryGetTextStyle(), cellStyle.tryGetHAlign()));
					if(StringImpl.equals(StringImpl.toUpperCase(tdthTag.getName()), "TH"))
					{
						// This runs after the alignment step, so a TH is centred even with
						// align=left, and its table text style becomes bold-only.
						cellContext = setContextForTH(cellContext);
					}

					tdText = TextTagWalker.walk(tdthTag.getChildren(), cellContext, resources);
					// tdtd is reused across cells, but both values it was created with are set
					// again here before each add.
					tdtd = tdtd.setStyle(cellStyle);
					tdtd = tdtd.setContent(tdText);
					ret = ret.add(tdtd);
				}
			}
			else
			{
				throw Err.errM(node);
			}
		}

		return ret;
	}

	/// <summary>
	/// Centres the text and replaces the table text style with a fresh bold-only style, discarding
	/// whatever text style the TableContext carried.
	/// </summary>
	static Context setContextForTH(Context context)
	{
		TextContext tc = context.tryGetTextStyle();
		if(tc == null)
		{
			tc = TextContext.create(null, null, null, null, 0, RSHAlign.createCenter(), null);
		}
		else
		{
			tc = tc.setHalign(RSHAlign.createCenter());
		}

		context = context.setTextStyle(tc);
		TableContext tcc = context.tryGetTableStyle();
		SimplifiedHTMLTextStyle ttc = TagWalkerUtils.newStyle().setBold(java.lang.Boolean.TRUE);
		if(tcc == null)
		{
			tcc = TableContext.create(null, null, null, null, null, ttc);
		}
		else
		{
			tcc = tcc.setTextStyle(ttc);
		}

		context = context.setTableStyle(tcc);
		Context res = context;
		return res;
	}

	/// <summary>
	/// With no TextContext, a new one is created holding just the alignment, even when that
	/// alignment is null.
	/// </summary>
	static TextContext mapRSHAlign(TextContext contextOrNull, RSHAlign alignOrNull)
	{
		if(contextOrNull == null)
		{
			contextOrNull = TextContext.create(null, null, null, null, 0, alignOrNull, null);
		}
		else
		{
			RSHAlign align = alignOrNull;
			if(align != null)
			{
				contextOrNull = contextOrNull.setHalign(align);
			}
		}

		return contextOrNull;
	}

	/// <summary>
	/// Order matters: attributes first, then CSS applied on top by TdCSSHelper, and only then
	/// inheritance from the row style, so inherited values fill only what both left null.
	/// </summary>
	static SimplifiedHTMLTableCellStyle getTableSimplifiedHTMLTableRowsTDTHStyle(SimplifiedHTMLTableStyle vTableStyle, Tag childrenTag)
	{
		SimplifiedHTMLTableCellStyle cellStyle2 = getTdThStyle(childrenTag);
		cellStyle2 = TdCSSHelper.setTdThCSS(cellStyle2, childrenTag);
		cellStyle2 = mapTdThStyle(cellStyle2, vTableStyle);
		return cellStyle2;
	}

	/// <summary>
	/// Only background, width and border are inherited from the row style; alignment is not.
	/// </summary>
	static SimplifiedHTMLTableCellStyle mapTdThStyle(SimplifiedHTMLTableCellStyle styleTd, SimplifiedHTMLTableStyle vTableStyle)
	{
		if(styleTd.tryGetBgColor() == null)
		{
			styleTd = styleTd.setBgColor(vTableStyle.tryGetBgColor());
		}

		if(styleTd.tryGetWidth() == null)
		{
			styleTd = styleTd.setWidth(vTableStyle.tryGetWidth());
		}

		styleTd = mapTdBorderStyle(styleTd, vTableStyle);
		return styleTd;
	}

	/// <summary>
	/// Entry point; option selects how tag is read. TABLE reads the whole table. TR is wrapped as a
	/// one-row table with an empty default style and no colgroups. TD yields an empty table, and
	/// any other option throws.
	/// </summary>
	public static SimplifiedHTMLNode walkTable(Tag tag, Context c, Resources resources, TableBegin option)
	{
		SimplifiedHTMLTableStyle style = SimplifiedHTMLTableStyle.create(null, null, null, SimplifiedTableBorderCSSStyle.create(null, null, null), null);
		SimplifiedHTMLNode tableElem = SimplifiedHTMLNode.EMPTY;
		SimplifiedHTMLTableRows rows = SimplifiedHTMLTableRows.EMPTY;
		SimplifiedHTMLColGroups colgroups = SimplifiedHTMLColGroups.EMPTY;
		// The table tag's inline style is folded into the Context before any child is walked, so
		// rows and cells see it.
		c = walkTextStyleInTableTag(tag, c);
		if(option.isTable())
		{
			style = getTableStyle(tag, c, resources);
			rows = getTableRows(tag.getChildren(), style, c, resources);
			colgroups = getTableColGroups(tag.getChildren());
		}
		else if(option.isTr())
		{
			NodeArray unnamed = NodeArray.EMPTY;
			Node tagNode = Node.createTag(tag);
			unnamed = unnamed.add(tagNode);
			rows = getTableRows(unnamed, style, c, resources);
		}
		else
		{
			if(!option.isTd())
			{
				throw Err.errM(option);
			}
		}

		tableElem = tableElem.add(SimplifiedHTMLElem.createTable(SimplifiedHTMLTable.create(style, colgroups, rows)));
		return tableElem;
	}

	/// <summary>
	/// Only direct COLGROUP children are read, matched case-insensitively; COL elements directly
	/// under the table are not collected here.
	/// </summary>
	static SimplifiedHTMLColGroups getTableColGroups(NodeArray children)
	{
		SimplifiedHTMLColGroups ret = SimplifiedHTMLColGroups.EMPTY;
		for(int i = 0; i < children.size(); ++i)
		{
			Node node = children.get(i);
			if(node.isRemark())
			{
			}
			else
			{
				if(node.isText())
				{
				}
				else
				{
					if(node.isTag())
					{
						if(StringImpl.equalsIgnoreCase(node.asTag().getName(), "COLGROUP"))
						{
							ret = ret.add(getTableColGroup(node.asTag()));
						}
					}
					else
					{
						throw Err.errM(node);
					}
				}
			}
		}

		return ret;
	}

	static SimplifiedHTMLColGroup getTableColGroup(Tag tag)
	{
		SimplifiedHTMLColStyle style = SimplifiedHTMLColStyle.create(null, null, null, null);
		// span defaults to 1. An unparsable SPAN keeps the previous value, and a later SPAN
		// attribute overrides an earlier one; the same holds in getTableCol.
		int span = 1;
		for(int i = 0; i < tag.getAttrs().size(); ++i)
		{
			Attr attr = tag.getAttrs().get(i);
			if(StringImpl.equalsIgnoreCase(attr.getName(), "width"))
			{
				style = style.setWidth(TableTagHelper.tryGetWidth(attr.getValue()));
			}
			else if(StringImpl.equalsIgnoreCase(attr.getName(), "SPAN"))
			{
				java.lang.Integer _span = TableTagHelper.tryGetSpan(attr.getValue());
				if(_span != null)
				{
					span = _span.intValue();
				}
			}
		}

		SimplifiedHTMLCols colsp = getTableCols(tag.getChildren());
		SimplifiedHTMLColGroup res = SimplifiedHTMLColGroup.create(style, span, colsp);
		return res;
	}

	static SimplifiedHTMLCols getTableCols(NodeArray children)
	{
		SimplifiedHTMLCols ret = SimplifiedHTMLCols.EMPTY;
		for(int i = 0; i < children.size(); ++i)
		{
			Node node = children.get(i);
			if(node.isRemark())
			{
			}
			else
			{
				if(node.isText())
				{
				}
				else
				{
					if(node.isTag())
					{
						if(StringImpl.equalsIgnoreCase(node.asTag().getName(), "COL"))
						{
							ret = ret.add(getTableCol(node.asTag()));
						}
					}
					else
					{
						throw Err.errM(node);
					}
				}
			}
		}

		return ret;
	}

	static SimplifiedHTMLCol getTableCol(Tag tag)
	{
		SimplifiedHTMLColStyle style = SimplifiedHTMLColStyle.create(null, null, null, null);
		int span = 1;
		for(int i = 0; i < tag.getAttrs().size(); ++i)
		{
			Attr attr = tag.getAttrs().get(i);
			if(StringImpl.equalsIgnoreCase(attr.getName(), "width"))
			{
				style = style.setWidth(TableTagHelper.tryGetWidth(attr.getValue()));
			}
			else if(StringImpl.equalsIgnoreCase(attr.getName(), "SPAN"))
			{
				java.lang.Integer _span = TableTagHelper.tryGetSpan(attr.getValue());
				if(_span != null)
				{
					span = _span.intValue();
				}
			}
		}

		SimplifiedHTMLCol res = SimplifiedHTMLCol.create(style, span);
		return res;
	}

	/// <summary>
	/// A side counts as set when it is non-null, even if empty; only null sides take the table's
	/// border. With no border object at all, all four sides take it.
	/// </summary>
	static SimplifiedHTMLTableCellStyle mapTdBorderStyle(SimplifiedHTMLTableCellStyle styleTd, SimplifiedHTMLTableStyle vTableStyle)
	{
		SimplifiedTableBorderCSS borderTd = styleTd.tryGetBorder();
		if(borderTd != null)
		{
			if(borderTd.tryGetBottom() == null)
			{
				borderTd = borderTd.setBottom(vTableStyle.tryGetBorder());
			}

			if(borderTd.tryGetLeft() == null)
			{
				borderTd = borderTd.setLeft(vTableStyle.tryGetBorder());
			}

			if(borderTd.tryGetRight() == null)
			{
				borderTd = borderTd.setRight(vTableStyle.tryGetBorder());
			}

			if(borderTd.tryGetTop() == null)
			{
				borderTd = borderTd.setTop(vTableStyle.tryGetBorder());
			}
		}
		else
		{
			borderTd = SimplifiedTableBorderCSS.create(vTableStyle.tryGetBorder(), vTableStyle.tryGetBorder(), vTableStyle.tryGetBorder(), vTableStyle.tryGetBorder());
		}

		styleTd = styleTd.setBorder(borderTd);
		return styleTd;
	}

	/// <summary>
	/// Returns the TableContext text style minus border and margin, so those box properties of an
	/// enclosing element are not copied onto a cell's text.
	/// </summary>
	static SimplifiedHTMLTextStyle? tryGetTextStyle(Context context)
	{
		TableContext tableStyle = context.tryGetTableStyle();
		if(tableStyle != null)
		{
			SimplifiedHTMLTextStyle textStyleOrNull = tableStyle.tryGetTextStyle();
			if(textStyleOrNull != null)
			{
				textStyleOrNull = textStyleOrNull.setBorder(null);
				textStyleOrNull = textStyleOrNull.setMargin(null);
			}

			return textStyleOrNull;
		}

		return null;
	}

	/// <summary>
	/// Parses the tag's inline style against the current Context into a fresh style, then merges it
	/// into the TableContext text style.
	/// </summary>
	static Context walkTextStyleInTableTag(Tag tag, Context c)
	{
		SimplifiedHTMLTextStyle newStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), c, TagWalkerUtils.newStyle());
		c = insertStyleToContext(c, newStyle);
		return c;
	}

	/// <summary>
	/// With an existing TableContext, the new style is merged by TagWalkerUtils.mapStyle into its
	/// text style (an empty style when it has none). Otherwise a TableContext holding only this
	/// text style is created.
	/// </summary>
	static Context insertStyleToContext(Context context, SimplifiedHTMLTextStyle style)
	{
		TableContext tableContext = context.tryGetTableStyle();
		if(tableContext != null)
		{
			SimplifiedHTMLTextStyle newStyle = tableContext.tryGetTextStyle();
			if(newStyle == null)
			{
				newStyle = TagWalkerUtils.newStyle();
			}

			tableContext = tableContext.setTextStyle(TagWalkerUtils.mapStyle(newStyle, style));
		}
		else
		{
			tableContext = TableContext.create(null, null, null, null, null, style);
		}

		context = context.setTableStyle(tableContext);
		return context;
	}
}
}
