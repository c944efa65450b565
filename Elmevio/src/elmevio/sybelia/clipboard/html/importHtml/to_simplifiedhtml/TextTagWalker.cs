/*
 * Turns a parsed HTML tree of tags, text nodes and remarks into a flat SimplifiedHTMLNode list of
 * styled text runs and tables. tryConvert treats the given tag as the body and starts with a new
 * Context. walk goes through each list of siblings and hands every tag to walkTag, which
 * dispatches to a per-tag method or to the table, list and image walkers. A tag method builds a
 * style from attributes, fixed formatting and inline CSS, folds it into the Context, walks the
 * children and maps the style onto their output. walk also adds paragraph breaks and spacing
 * margins between siblings, then merges neighbouring runs of equal style.
 */
using System;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
	public partial class TextTagWalker
	{
		/// <summary>
		/// The integer at the start of value ("12px" gives 12, "-3" gives -3); null when value
		/// does not start with one.
		/// </summary>
		private static java.lang.Integer tryLeadingInt(string value)
		{
			if (value == null)
				return null;
			// Surrounding whitespace is dropped first, so " 12px" still yields 12. The scan below
			// then stops at the first character that is not a digit.
			string s = value.Trim();
			int i = 0;
			// One leading sign is accepted, so "+7pt" gives 7. "-" or "px" on its own reaches the
			// check below with no digits and gives null.
			if (i < s.Length && (s[i] == '-' || s[i] == '+'))
				i++;
			int digits = i;
			while (i < s.Length && s[i] >= '0' && s[i] <= '9')
				i++;
			// digits marks where the digit run began, so equal positions mean no digit followed
			// the optional sign.
			if (i == digits)
				return null;
			int n;
			// The scanned prefix can still fail to parse when it overflows int: "99999999999px"
			// passes the digit scan, but TryParse rejects it, and the method returns null instead
			// of throwing. The invariant culture keeps the parse independent of the machine's
			// locale settings.
			if (!int.TryParse(s.Substring(0, i), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
				return null;
			return new java.lang.Integer(n);
		}
		
		/// <summary>
		/// A body margin attribute in points; def when it holds no number.
		/// </summary>
		private static int setMargin(string value, int def)
		{
			java.lang.Integer n = tryLeadingInt(value);
			// A value such as "auto" or "" falls back to def. A negative prefix is kept as it is,
			// so "-5" gives -5.
			return n == null ? def : n.intValue();
		}

		private static readonly elmevio.reportschema.@base.Length zeroMargin = elmevio.reportschema.@base.LengthHelper.createPt(0);
		// nothing sets it: one em of the default 10pt font, as browsers space paragraphs
		private static readonly elmevio.reportschema.@base.Length parMargin = elmevio.reportschema.@base.LengthHelper.createPt(10);

		/// <summary>
		/// Converts the body tag that tryConvert passes in. Legacy body attributes (margins,
		/// colors, direction and link color) are read first and inline CSS is applied on top. The
		/// resulting style and link color are then pushed into the Context, so every descendant tag
		/// and text run sees them. Unlike the inline tag walkers, this one passes false as the last
		/// argument when TagWalkerUtils.map applies the style to the children's output.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkBodyTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkBodyTagResult = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			elmevio.convertschema.Attrs attrs = tag.getAttrs();
			// Attributes are read before walkTagStyle, so an inline CSS property is applied to a
			// style that already holds the attribute values.
			style = walkBodyAttrs(style, attrs, context);
			// The link color goes into the Context rather than the style, because it is read later
			// by setLinkColor and setLinkColorInContext when an anchor is walked.
			context = bodyLinksAttrs(context, attrs);
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			// The Context is updated after both the attribute and the CSS styling, so the children
			// inherit the final body style. textTransformStyle then records any text-transform or
			// font-variant for the text runs below.
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				walkBodyTagResult = walk(tag.getChildren(), context, resources);
				// The children are walked with the updated Context, and the body style is then
				// mapped onto everything they produced.
				walkBodyTagResult = TagWalkerUtils.map(style, walkBodyTagResult, false);
			}
			else
			{
				// A body with no children still yields one text element with an empty text list,
				// so the body style and its margins are kept.
				walkBodyTagResult = walkBodyTagResult.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = (walkBodyTagResult);
			return result;
		}

		/// <summary>
		/// Reads the body's link attribute and stores its color as the link color of the Context's
		/// text style. When no text context exists yet, one is created whose only set value is the
		/// link color. Other attributes are ignored here. If link occurs more than once, the last
		/// occurrence wins, because each one overwrites the color stored before it.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context bodyLinksAttrs(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Attrs attrs)
		{
			for (int i = 0; i < attrs.size(); i++)
			{
				elmevio.convertschema.Attr attr = attrs.get(i);
				
				string name = attr.getName().ToLower();
				// The value is lowercased before strToColor, so color names and hex digits reach
				// it in a single case.
				string value = attr.getValue().ToLower();
				if (name == "link")
				{
					elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textInContext = context.tryGetTextStyle();
					if (textInContext != null)
					{
						textInContext = textInContext.setLink(SimplifiedHTMLUtils.strToColor(value));
					}
					else
					{
						textInContext = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, null, 0, null, SimplifiedHTMLUtils.strToColor(value));
					}
					context = context.setTextStyle(textInContext);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context result = context;
			return result;
		}

		/// <summary>
		/// Handles the body attributes that are not margins. For dir, only "rtl" and "ltr" change
		/// the direction and any other value is ignored. bgcolor sets the background color and text
		/// sets the foreground color. Name and value arrive already lowercased from walkBodyAttrs.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkRestBodyAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name, string value, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			if (name == "dir")
			{
				if (value == "rtl")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
				}
				else if (value == "ltr")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
				}
			}
			else if (name == "bgcolor")
			{
				style = style.setBgColor(SimplifiedHTMLUtils.strToColor(value));
			}
			else if (name == "text")
			{
				elmevio.reportschema.@base.Color color = SimplifiedHTMLUtils.strToColor(value);
				style = style.setColor(color);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Builds the body style from its attributes. Every attribute goes through
		/// walkRestBodyAttrs, while the four margin attributes are collected separately and applied
		/// once at the end by marginStyle. Margins are written into the style only when at least
		/// one margin attribute is present. Otherwise the style carries no margin, and
		/// setRenderParToAll can later add paragraph spacing.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkBodyAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, elmevio.convertschema.Attrs array, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			// Defaults in points: 10 for left and right, 15 for top and bottom. They are used only
			// for a pair of sides where neither side was given.
			int leftMargin = 10;
			bool setLeft = false;
			int rightMargin = 10;
			bool setRight = false;
			int topMargin = 15;
			bool setTop = false;
			int bottomMargin = 15;
			bool setBottom = false;

			for (int i = 0; i < array.size(); i++)
			{
				elmevio.convertschema.Attr attr = array.get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				// Every attribute, margin or not, is offered to walkRestBodyAttrs first. It acts
				// only on dir, bgcolor and text, so this order does not affect the margin
				// handling.
				style = walkRestBodyAttrs(style, name, value, context);
				
				if (name == "bottommargin")
				{
					setBottom = true;
					// The flag is set even when the value holds no number. bottommargin="x"
					// therefore counts as set with the default 15, and marginStyle mirrors it to
					// the top.
					bottomMargin = setMargin(value, 15);
				}
				else if (name == "leftmargin")
				{
					setLeft = true;
					leftMargin = setMargin(value, 10);
				}
				else if (name == "rightmargin")
				{
					setRight = true;
					rightMargin = setMargin(value, 10);
				}
				else if (name == "topmargin")
				{
					setTop = true;
					topMargin = setMargin(value, 15);
				}
				else if (name == "marginheight")
				{
					// marginheight and marginwidth are skipped and never reach marginStyle.
					continue;
				}
				else if (name == "marginwidth")
				{
					continue;
				}
			}
			
			// With no margin attribute at all, the style is left without a margin instead of
			// receiving the 10/15 defaults.
			if (setBottom || setLeft || setRight || setTop)
			{
				style = marginStyle(style, leftMargin, rightMargin, topMargin, bottomMargin, setBottom, setLeft, setRight, setTop);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Writes all four body margins into the style in points, filling a side that was not given
		/// from the opposite side. A set left margin is copied to an unset right one and vice
		/// versa, and the same holds for top and bottom. A pair where neither side was given keeps
		/// the defaults from walkBodyAttrs. For example, leftmargin="20" alone gives left 20, right
		/// 20, top 15, bottom 15; rightmargin="5" with topmargin="0" gives 5, 5, 0, 0.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle marginStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, int leftMargin, int rightMargin, int topMargin, int bottomMargin, bool setBottom, bool setLeft, bool setRight, bool setTop)
		{
			if (setLeft)
			{
				if (!setRight)
				{
					rightMargin = leftMargin;
				}
			}
			else if (setRight)
			{
				leftMargin = rightMargin;
			}
			
			if (setBottom)
			{
				if (!setTop)
				{
					topMargin = bottomMargin;
				}
			}
			else if (setTop)
			{
				bottomMargin = topMargin;
			}
			
			style = style.setMargin(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin.create(elmevio.reportschema.@base.LengthHelper.createPt(leftMargin), elmevio.reportschema.@base.LengthHelper.createPt(rightMargin), elmevio.reportschema.@base.LengthHelper.createPt(topMargin), elmevio.reportschema.@base.LengthHelper.createPt(bottomMargin)));
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Converts H1 to H6. The dir and align attributes are read first, then bold and a size
		/// chosen from the level are set, then inline CSS is applied on top. The children are
		/// walked with a Context that carries the heading style. An empty heading still yields one
		/// empty text element holding the style.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkHTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkHTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				style = walkHAttrs(style, name, value);
			}
			
			// Bold and size are set after the attributes and before walkTagStyle, so CSS on the
			// heading is applied to a style that already carries them.
			style = style.setBold(java.lang.Boolean.TRUE);
			style = walkHSize(style, tag.getName());
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				// Concatenating onto the empty node gives the same result as assigning the walked
				// children directly.
				walkHTag = walkHTag.concat(walk(tag.getChildren(), context, resources));
				walkHTag = TagWalkerUtils.map(style, walkHTag, true);
			}
			else
			{
				walkHTag = walkHTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkHTag;
			return result;
		}

		/// <summary>
		/// Maps the heading level to an HTML font size in reverse order: H1 gets size 6 and H6 gets
		/// size 1, and htmlFontSizeToLength turns that size into a length. The name is compared
		/// uppercased, so "h2" and "H2" match alike. Any other name leaves fontOrNull null and the
		/// style unchanged.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkHSize(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name)
		{
			elmevio.reportschema.@base.Length fontOrNull = null;
			if (name.ToUpper() == "H1")
			{
				fontOrNull = SimplifiedHTMLUtils.htmlFontSizeToLength(6);
			}
			else if (name.ToUpper() == "H2")
			{
				fontOrNull = SimplifiedHTMLUtils.htmlFontSizeToLength(5);
			}
			else if (name.ToUpper() == "H3")
			{
				fontOrNull = SimplifiedHTMLUtils.htmlFontSizeToLength(4);
			}
			else if (name.ToUpper() == "H4")
			{
				fontOrNull = SimplifiedHTMLUtils.htmlFontSizeToLength(3);
			}
			else if (name.ToUpper() == "H5")
			{
				fontOrNull = SimplifiedHTMLUtils.htmlFontSizeToLength(2);
			}
			else if (name.ToUpper() == "H6")
			{
				fontOrNull = SimplifiedHTMLUtils.htmlFontSizeToLength(1);
			}
			
			style = walkHSizeHelper(style, fontOrNull);
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// The font size is set only when one was chosen, so a name that is not a heading leaves
		/// the style's size as it was.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkHSizeHelper(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, elmevio.reportschema.@base.Length fontOrNull)
		{
			if (fontOrNull != null)
			{
				style = style.setFontSize(fontOrNull);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Heading attributes: dir accepts "rtl" and "ltr", and align accepts left, center, right
		/// and justify. Any other name or value leaves the style as it is, so an unknown alignment
		/// does not reset one set earlier.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkHAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name, string value)
		{
			if (name == "dir")
			{
				if (value == "rtl")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
				}
				else if (value == "ltr")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
				}
			}
			else if (name == "align")
			{
				if (value == "left")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createLeft());
				}
				else if (value == "center")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createCenter());
				}
				else if (value == "right")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createRight());
				}
				else if (value == "justify")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createJustify());
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Converts SPAN, following the pattern shared by the inline tag walkers. The method starts
		/// from a new style, applies dir, applies the tag's own formatting (none for a span) and
		/// applies inline CSS last. It then folds the style into the Context, walks the children
		/// and maps the style onto their output. A span without children gives one empty text
		/// element, so its style still reaches the output.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkSpanTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkSpanTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				if (name == "dir")
				{
					if (value == "rtl")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
					}
					else if (value == "ltr")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
					}
				}
			}
			
			// Inline CSS is resolved against the outer Context. The Context is updated with this
			// tag's style only afterwards, for the children.
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				walkSpanTag = walk(tag.getChildren(), context, resources);
				walkSpanTag = TagWalkerUtils.map(style, walkSpanTag, true);
			}
			else
			{
				walkSpanTag = walkSpanTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkSpanTag;
			return result;
		}

		/// <summary>
		/// Converts DIV, taking dir and align from the attributes with inline CSS applied on top.
		/// Unlike a span, a div without children yields an empty node rather than an empty styled
		/// text element. An empty div therefore adds nothing except the paragraph breaks that walk
		/// may place around it.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkDivTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkDivTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				style = walkDivAttrs(style, name, value);
			}
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			if (tag.getChildren().size() > 0)
			{
				walkDivTag = walkDivTag.concat(walk(tag.getChildren(), context, resources));
				walkDivTag = TagWalkerUtils.map(style, walkDivTag, true);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkDivTag;
			return result;
		}

		/// <summary>
		/// Follows the same rules as walkHAttrs: dir takes "rtl" or "ltr", align takes left,
		/// center, right or justify, and anything else keeps the current style.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkDivAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name, string value)
		{
			if (name == "dir")
			{
				if (value == "rtl")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
				}
				else if (value == "ltr")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
				}
			}
			else if (name == "align")
			{
				if (value == "left")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createLeft());
				}
				else if (value == "center")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createCenter());
				}
				else if (value == "right")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createRight());
				}
				else if (value == "justify")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createJustify());
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Converts B and STRONG: dir from the attributes, then bold, then inline CSS. Bold is set
		/// before walkTagStyle, so CSS given on the tag is applied to a style that is already bold.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkBStrongTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkBStrongTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				if (name == "dir")
				{
					if (value == "rtl")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
					}
					else if (value == "ltr")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
					}
				}
			}
			
			style = style.setBold(java.lang.Boolean.TRUE);
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				walkBStrongTag = walk(tag.getChildren(), context, resources);
				walkBStrongTag = TagWalkerUtils.map(style, walkBStrongTag, true);
			}
			else
			{
				walkBStrongTag = walkBStrongTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkBStrongTag;
			return result;
		}

		/// <summary>
		/// Converts P, taking align and dir from the attributes with inline CSS applied on top.
		/// Like DIV, an empty paragraph yields no elements. The spacing a paragraph gets comes from
		/// setRenderPar and from the breaks walk inserts around it, not from this method.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkPTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkPTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				style = walkPAttrs(style, name, value);
			}
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				walkPTag = walk(tag.getChildren(), context, resources);
				walkPTag = TagWalkerUtils.map(style, walkPTag, true);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkPTag;
			return result;
		}

		/// <summary>
		/// Paragraph attributes: align takes left, center, right or justify, and dir takes "rtl" or
		/// "ltr". Any other value leaves the style unchanged.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkPAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name, string value)
		{
			if (name == "align")
			{
				if (value == "left")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createLeft());
				}
				else if (value == "center")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createCenter());
				}
				else if (value == "right")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createRight());
				}
				else if (value == "justify")
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createJustify());
				}
			}
			else if (name == "dir")
			{
				if (value == "rtl")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
				}
				else if (value == "ltr")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Handles the FONT and BASEFONT attributes other than size. The value arrives in its
		/// original case: color is passed to strToColor as written, dir is lowercased here for its
		/// comparison, and face is mapped to a font name by selectFontName.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkFontBasefontAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name, string value, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			if (name == "color")
			{
				elmevio.reportschema.@base.Color color = SimplifiedHTMLUtils.strToColor(value);
				style = style.setColor(color);
			}
			else if (name == "dir")
			{
				if (value.ToLower() == "rtl")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
				}
				else if (value.ToLower() == "ltr")
				{
					style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
				}
			}
			else if (name == "face")
			{
				style = style.setFontName(TagWalkerUtils.selectFontName(value));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Converts FONT and BASEFONT. The size attribute is resolved by countFontSize against the
		/// current Context; this file also calls countFontSize with relative values such as "+1"
		/// and "-1". The result is set both in the style and as the font size of tdInContext. The
		/// children are walked with tdInContext, so a nested FONT with a relative size is resolved
		/// against this one.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkFontBasefontTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkFontBasefontTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context tdInContext = context;
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				// Unlike the other walkers, this one does not lowercase the value, so face and
				// color keep their original case.
				string value = attr.getValue();
				if (name == "size")
				{
					// The size is kept as an HTML size step in the Context and converted to a
					// length only for the style.
					int fontSizeOfBase = TagWalkerUtils.countFontSize(value.ToLower(), context);
					tdInContext = tdInContext.setFontSize(new java.lang.Integer(fontSizeOfBase));
					style = style.setFontSize(SimplifiedHTMLUtils.htmlFontSizeToLength(fontSizeOfBase));
				}
				else
				{
					style = walkFontBasefontAttrs(style, name, value, context);
				}
			}
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			if (tag.getChildren().size() > 0)
			{
				walkFontBasefontTag = walk(tag.getChildren(), tdInContext, resources);
				walkFontBasefontTag = TagWalkerUtils.map(style, walkFontBasefontTag, true);
			}
			else
			{
				walkFontBasefontTag = walkFontBasefontTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkFontBasefontTag;
			return result;
		}

		/// <summary>
		/// Converts I, EM, CITE, VAR and DFN the same way: dir from the attributes, then italic,
		/// then inline CSS.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkICiteTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkICiteTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				if (name == "dir")
				{
					if (value == "rtl")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
					}
					else if (value == "ltr")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
					}
				}
			}
			
			style = style.setItalic(java.lang.Boolean.TRUE);
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			if (tag.getChildren().size() > 0)
			{
				walkICiteTag = walk(tag.getChildren(), context, resources);
				walkICiteTag = TagWalkerUtils.map(style, walkICiteTag, true);
			}
			else
			{
				walkICiteTag = walkICiteTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkICiteTag;
			return result;
		}

		/// <summary>
		/// Converts S, STRIKE and DEL: dir, then a single strike line, then inline CSS.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkSStrikeTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkSStrikeTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				if (name == "dir")
				{
					if (value == "rtl")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
					}
					else if (value == "ltr")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
					}
				}
			}
			
			style = style.setStrike(elmevio.reportschema.@base.Strike.createSingle());
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			if (tag.getChildren().size() > 0)
			{
				walkSStrikeTag = walk(tag.getChildren(), context, resources);
				walkSStrikeTag = TagWalkerUtils.map(style, walkSStrikeTag, true);
			}
			else
			{
				walkSStrikeTag = walkSStrikeTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkSStrikeTag;
			return result;
		}

		/// <summary>
		/// Converts U and INS: dir, then a single underline, then inline CSS.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkUTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkUTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				if (name == "dir")
				{
					if (value == "rtl")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
					}
					else if (value == "ltr")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
					}
				}
			}
			
			style = style.setUnderline(elmevio.reportschema.@base.Underline.createSingle());
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			if (tag.getChildren().size() > 0)
			{
				walkUTag = walk(tag.getChildren(), context, resources);
				walkUTag = TagWalkerUtils.map(style, walkUTag, true);
			}
			else
			{
				walkUTag = walkUTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkUTag;
			return result;
		}

		/// <summary>
		/// Converts SUB and SUP: dir, then subscript or superscript chosen by the uppercased tag
		/// name, then inline CSS. Any other name gets neither.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkSubSupTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkSubSupTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				if (name == "dir")
				{
					if (value == "rtl")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
					}
					else if (value == "ltr")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
					}
				}
			}
			
			if (tag.getName().ToUpper() == "SUB")
			{
				style = style.setSubSup(elmevio.reportschema.@base.SubSup.createSub());
			}
			else if (tag.getName().ToUpper() == "SUP")
			{
				style = style.setSubSup(elmevio.reportschema.@base.SubSup.createSup());
			}
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			if (tag.getChildren().size() > 0)
			{
				walkSubSupTag = walk(tag.getChildren(), context, resources);
				walkSubSupTag = TagWalkerUtils.map(style, walkSubSupTag, true);
			}
			else
			{
				walkSubSupTag = walkSubSupTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkSubSupTag;
			return result;
		}

		/// <summary>
		/// Converts BIG and SMALL to one HTML size step above or below the size held in the
		/// Context, resolved by countFontSize with "+1" or "-1". The step is relative to the
		/// Context the tag is walked with, not to a fixed size.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkBigSmallTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkBigSmallTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				if (name == "dir")
				{
					if (value == "rtl")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
					}
					else if (value == "ltr")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
					}
				}
			}
			
			if (tag.getName().ToUpper() == "BIG")
			{
				style = style.setFontSize(SimplifiedHTMLUtils.htmlFontSizeToLength(TagWalkerUtils.countFontSize("+1", context)));
			}
			else if (tag.getName().ToUpper() == "SMALL")
			{
				style = style.setFontSize(SimplifiedHTMLUtils.htmlFontSizeToLength(TagWalkerUtils.countFontSize("-1", context)));
			}
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				walkBigSmallTag = walk(tag.getChildren(), context, resources);
				walkBigSmallTag = TagWalkerUtils.map(style, walkBigSmallTag, true);
			}
			else
			{
				walkBigSmallTag = walkBigSmallTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkBigSmallTag;
			return result;
		}

		/// <summary>
		/// Converts CODE, SAMP and KBD: dir, then the font name "Courier New", then inline CSS. A
		/// CSS font family given on the tag is therefore applied to a style that already holds this
		/// font.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkCodeTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkCodeTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
				
				string name = attr.getName().ToLower();
				string value = attr.getValue().ToLower();
				if (name == "dir")
				{
					if (value == "rtl")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
					}
					else if (value == "ltr")
					{
						style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
					}
				}
			}
			
			style = style.setFontName("Courier New");
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				walkCodeTag = walk(tag.getChildren(), context, resources);
				walkCodeTag = TagWalkerUtils.map(style, walkCodeTag, true);
			}
			else
			{
				walkCodeTag = walkCodeTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkCodeTag;
			return result;
		}

		/// <summary>
		/// Converts CENTER. It centers the text style and also sets a centered horizontal alignment
		/// in the Context's table style, which is passed down to the children. No attributes are
		/// read.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkCenterTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkCenterTag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			// Centering is set before walkTagStyle, so a text alignment given in CSS is applied
			// afterwards.
			style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createCenter());
			
			// When the Context has no table style yet, setCenterAlignForTable creates an empty one
			// just to carry the alignment.
			context = setCenterAlignForTable(context);
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				walkCenterTag = walk(tag.getChildren(), context, resources);
				walkCenterTag = TagWalkerUtils.map(style, walkCenterTag, true);
			}
			else
			{
				walkCenterTag = walkCenterTag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkCenterTag;
			return result;
		}

		/// <summary>
		/// Converts A. The text gets the link color and a single underline, then inline CSS. The
		/// link color is blue unless the body set one through its link attribute.
		/// setLinkColorInContext also copies that color into the Context's table text style, which
		/// getStyle uses as the base style of text runs.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkATag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkATag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			// The style color is set before walkTagStyle, so an inline CSS color is applied on top
			// of the link color.
			style = setLinkColor(context, style);
			
			context = setLinkColorInContext(context);
			style = style.setUnderline(elmevio.reportschema.@base.Underline.createSingle());
			
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style);
			
			context = TagWalkerUtils.updateContext(style, context);
			context = textTransformStyle(tag.getStyle(), context);
			
			if (tag.getChildren().size() > 0)
			{
				walkATag = walk(tag.getChildren(), context, resources);
				walkATag = TagWalkerUtils.map(style, walkATag, true);
			}
			else
			{
				walkATag = walkATag.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY)));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkATag;
			return result;
		}

		/// <summary>
		/// Blue is the default link color. A link color that bodyLinksAttrs stored in the Context's
		/// text style replaces it, so &lt;body link="red"&gt; gives every anchor below the color
		/// strToColor returns for "red".
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setLinkColor(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style)
		{
			style = style.setColor(elmevio.sybelia.clipboard.html.importHtml.helpers.ColorResources.BLUE);
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textInContext = context.tryGetTextStyle();
			if (textInContext != null)
			{
				elmevio.reportschema.@base.Color link = textInContext.tryGetLink();
				
				if (link != null)
				{
					style = style.setColor(link);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Copies the body link color into the text style of the Context's table style. Text runs
		/// walked under the anchor take their base style from getStyle, so they start with the link
		/// color. The Context is returned unchanged unless a link color, a table style and a table
		/// text style all exist.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setLinkColorInContext(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textInContext = context.tryGetTextStyle();
			
			elmevio.reportschema.@base.Color link = null;
			if (textInContext != null)
			{
				link = textInContext.tryGetLink();
			}
			
			if (link != null)
			{
				elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext tableInContext = context.tryGetTableStyle();
				
				if (tableInContext != null)
				{
					elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textInTable = tableInContext.tryGetTextStyle();
					if (textInTable != null)
					{
						textInTable = textInTable.setColor(link);
						tableInContext = tableInContext.setTextStyle(textInTable);
						context = context.setTableStyle(tableInContext);
					}
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context result = context;
			return result;
		}

		/// <summary>
		/// Turns one text node's elements into a single styled text element. The base style is the
		/// Context's table text style, or a new style when there is none. When the Context holds a
		/// text transform, transformText rewrites the captions, and small caps also shrink the font
		/// by one HTML size step. A horizontal alignment held in the text context is then applied.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElemsArray, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkText = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style = getStyle(context);
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems = textElemsArray;
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textInContext = context.tryGetTextStyle();
			if (textInContext != null)
			{
				elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextTransform textTransformInContext = textInContext.tryGetTextTransform();
				if (textTransformInContext != null)
				{
					// transformText rewrites only captions. Breaks, tabs, non-breaking spaces and
					// images keep their places.
					textElems = transformText(textElemsArray, context);
					
					elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.VariantText variantText = textTransformInContext.tryGetVariantText();
					if (variantText != null)
					{
						if (variantText.isSmallcaps())
						{
							// Small caps come from two steps: changeText uppercases the letters,
							// and this line makes them one size step smaller than the size in the
							// Context.
							style = style.setFontSize(SimplifiedHTMLUtils.htmlFontSizeToLength(TagWalkerUtils.countFontSize("-1", context)));
						}
						else if (!variantText.isNormal())
						{
							throw ocean.common.Err.errM(variantText);
						}
					}
				}
				
				// The alignment is applied whenever a text context exists, with or without a
				// transform.
				style = setAlignToText(style, textInContext);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText text = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, textElems);
			walkText = walkText.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(text));
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkText;
			return result;
		}

		/// <summary>
		/// Copies a horizontal alignment from the text context into the text style as left, center
		/// or right. With no alignment, the style is returned unchanged. Any other alignment value
		/// throws instead of being dropped.
		/// </summary>
		public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setAlignToText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textContext)
		{
			elmevio.reportschema.document.RSHAlign alignStyle = textContext.tryGetHalign();
			if (alignStyle != null)
			{
				if (alignStyle.isLeft())
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createLeft());
				}
				else if (alignStyle.isCenter())
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createCenter());
				}
				else if (alignStyle.isRight())
				{
					style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createRight());
				}
				else
				{
					throw ocean.common.Err.errM(alignStyle);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result = style;
			return result;
		}

		/// <summary>
		/// Builds one text element in the given style that holds one tab per list level. It is
		/// meant for text inside a list that is not itself a list item. It returns an empty node
		/// when there is no text context or no list, when the list's item flag is true, or when the
		/// level is zero.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode insertTabs(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textInContext = context.tryGetTextStyle();
			if (textInContext != null)
			{
				elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems tabs = insertListTabs(textInContext);
				if (tabs.size() > 0)
				{
					result = result.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, tabs)));
				}
			}
			
			return result;
		}

		/// <summary>
		/// Returns as many tab elements as the list level when the text context has a list whose
		/// item flag is false, and none otherwise. For level 2, the result is two tabs.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems insertListTabs(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textContext)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY;
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List listStyle = textContext.tryGetList();
			if (listStyle != null)
			{
				if (!listStyle.getLi())
				{
					int level = listStyle.getLevel();
					for (int i = 0; i < level; i++)
					{
						result = result.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createTab());
					}
				}
			}
			
			return result;
		}

		/// <summary>
		/// Applies the Context's text transform to every caption, replacing each one at its own
		/// index so the order of captions, breaks and other elements is kept. Paragraph breaks,
		/// soft breaks, tabs, non-breaking spaces and images pass through untouched, and any other
		/// element kind throws. Without a text context or a transform, the input is returned as it
		/// came in.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems transformText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElemsArray, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems result = textElemsArray;
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textInContext = context.tryGetTextStyle();
			if (textInContext != null)
			{
				elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextTransform textTransform = textInContext.tryGetTextTransform();
				if (textTransform != null)
				{
					for (int i = 0; i < textElemsArray.size(); i++)
					{
						elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem text = textElemsArray.get(i);
						
						if (text.isCaption())
						{
							result = result.put(i, changeText(text.asCaption(), textTransform));
						}
						else if (text.isParBreak())
						{
							continue;
						}
						else if (text.isSoftParBreak())
						{
							continue;
						}
						else if (text.isTab())
						{
							continue;
						}
						else if (text.isNbsp())
						{
							continue;
						}
						else if (text.isImage())
						{
							continue;
						}
						else
						{
							throw ocean.common.Err.errM(text);
						}
					}
				}
			}
			
			return result;
		}

		/// <summary>
		/// Rewrites one caption. The case transform (lowercase, uppercase, capitalize or none) is
		/// applied first, then the font variant, where small-caps uppercases whatever the transform
		/// produced. For example, "hELLO world" with capitalize becomes "Hello World", and with
		/// capitalize plus small-caps it becomes "HELLO WORLD". An unknown transform or variant
		/// throws. The result is always a new caption element.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem changeText(string text, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextTransform textTransform)
		{
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TransformText text_transform = textTransform.tryGetTransformText();
			if (text_transform != null)
			{
				if (text_transform.isLowercase())
				{
					text = text.ToLower();
				}
				else if (text_transform.isUppercase())
				{
					text = text.ToUpper();
				}
				else if (text_transform.isCapitalize())
				{
					// The text is lowercased before capitalize, so "mIXED" becomes "Mixed" rather
					// than "MIXED".
					text = capitalize(text.ToLower());
				}
				else if (!text_transform.isNone())
				{
					throw ocean.common.Err.errM(text_transform);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.VariantText variant_text = textTransform.tryGetVariantText();
			if (variant_text != null)
			{
				if (variant_text.isSmallcaps())
				{
					text = text.ToUpper();
				}
				else if (!variant_text.isNormal())
				{
					throw ocean.common.Err.errM(variant_text);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem result_textElem = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(text);
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem result = result_textElem;
			return result;
		}

		/// <summary>
		/// Uppercases the first character of each space-separated word when that character is a
		/// letter. Only the space character separates words, so text after a tab or newline does
		/// not start a new word. A word that starts with a digit keeps its letters as they are, so
		/// "3rd place" gives "3rd Place". Runs of spaces are copied unchanged.
		/// </summary>
		private static string capitalize(string @string)
		{
			string changedString = "";
			
			bool firstCharEnter = true;
			for (int i = 0; i < @string.Length; i++)
			{
				char character = @string[i];
				
				if (character == ' ')
				{
					firstCharEnter = true;
				}
				else
				{
					if (firstCharEnter)
					{
						if (Char.IsLetter(character))
						{
							character = Char.ToUpper(character);
						}
					}
					firstCharEnter = false;
				}
				
				changedString = changedString + character;
			}
			
			string result = changedString;
			return result;
		}

		/// <summary>
		/// Splits raw text into text elements. "&amp;nbsp;" becomes a non-breaking space, a tab
		/// becomes a tab element and a line break becomes a paragraph break; the characters between
		/// them are gathered into captions. For "a&amp;nbsp;b\r\nc", the result is caption "a",
		/// nbsp, caption "b", paragraph break, caption "c". An ampersand that does not start
		/// "&amp;nbsp;" stays in the caption as written.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems checkText(string @string)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY;
			string textString = "";
			
			for (int i = 0; i < @string.Length; i++)
			{
				char character = @string[i];
				
				if (character == '&')
				{
					// Matches "&nbsp;" in any letter case, because the whole string is lowercased
					// before the ordinal compare. The compare stops at the end of the string, so a
					// cut-off "&nb" at the end does not match.
					if (String.CompareOrdinal(@string.ToLower(), i, "&nbsp;", 0, "&nbsp;".Length) == 0)
					{
						// The caption collected so far is closed first, so the non-breaking space
						// lands between the two pieces of text.
						textElems = createCaption(textString, textElems);
						
						textString = "";
						
						textElems = textElems.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createNbsp());
						// Skips the remaining five characters of the entity; the loop's own
						// increment moves past the last one.
						i = i + "&nbsp;".Length - 1;
					}
					else
					{
						textString = textString + character;
					}
				}
				else if (character == '\r' || character == '\n' || character == '\t')
				{
					// Any pending caption is flushed before the break or tab. createCaption drops
					// empty strings, so no empty caption appears between two breaks.
					textElems = createCaption(textString, textElems);
					
					textString = "";
					
					if (character == '\t')
					{
						textElems = textElems.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createTab());
					}
					else
					{
						// A "\r\n" or "\n\r" pair is consumed as one line break, and i now points
						// at the last character of that break.
						i = endLineInText(@string, i, character);
						// A break that ends the string adds no paragraph break, so "line\n" gives
						// only the caption "line".
						textElems = breakLine(textElems, @string, i);
					}
				}
				else
				{
					textString = textString + character;
				}
			}
			
			// Flushes the text that follows the last break or entity.
			textElems = createCaption(textString, textElems);
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems result = textElems;
			return result;
		}

		/// <summary>
		/// A caption is added only for a non-empty string, which keeps empty captions out of the
		/// result.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems createCaption(string @string, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems)
		{
			if (@string != "")
			{
				textElems = textElems.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(@string));
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems result = textElems;
			return result;
		}

		/// <summary>
		/// Adds a paragraph break unless i is the last index of the string. For example, "\n\n"
		/// alone yields one break, because the second newline is the last character.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems breakLine(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems, string @string, int i)
		{
			if (i != @string.Length - 1)
			{
				textElems = textElems.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createParBreak());
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems result = textElems;
			return result;
		}

		/// <summary>
		/// Returns the index of the last character of a line break that starts at i. The pairs
		/// "\r\n" and "\n\r" count as one break, so the index moves one further. Two equal
		/// characters such as "\n\n" are two breaks, so i stays where it is. The bounds check keeps
		/// i + 1 inside the string.
		/// </summary>
		private static int endLineInText(string @string, int i, char character)
		{
			if (i <= @string.Length - 2)
			{
				char next = @string[i + 1];
				if ((next == '\r' && character == '\n') || (next == '\n' && character == '\r'))
				{
					i = i + 1;
				}
			}
			
			int result = i;
			return result;
		}

		/// <summary>
		/// Entry point: converts a tag node, treated as the body, using a new Context. Remark and
		/// text nodes return null and any other node kind throws, so callers must handle a null
		/// result.
		/// </summary>
		public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode tryConvert(elmevio.convertschema.Node node, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode tryConvertResult = null;
			
			if (node.isRemark())
			{
				node.asRemark();
			}
			else if (node.isText())
			{
				node.asText();
			}
			else if (node.isTag())
			{
				node.asTag();
				
				// A new Context is created on each call, so no state carries over from one
				// conversion to the next.
				tryConvertResult = walkBodyTag(node.asTag(), elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context.create(null, false, null, null), resources);
			}
			else
			{
				throw ocean.common.Err.errM(node);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = tryConvertResult;
			return result;
		}

		/// <summary>
		/// Decides whether a BR becomes a soft break. A BR followed by a block-level tag is
		/// dropped, because walk can insert a paragraph break before that tag. A BR that is the
		/// last sibling, or is followed by text or a remark, is kept. For any name other than BR
		/// the result is true, and walkTag ignores it.
		/// </summary>
		private static bool isBrToInsert(elmevio.convertschema.NodeArray inArray, int i, string name)
		{
			bool result;
			if (name == "BR")
			{
				if (i != inArray.size() - 1)
				{
					elmevio.convertschema.Node inArrayNext = inArray.get(i + 1);
					
					if (inArrayNext.isRemark())
					{
						result = true;
					}
					else if (inArrayNext.isText())
					{
						result = true;
					}
					else if (inArrayNext.isTag())
					{
						// Before a tag that isBlockLevelTag accepts, the BR is dropped; before any
						// other tag, it is kept.
						result = !TagWalkerUtils.isBlockLevelTag(inArrayNext.asTag().getName().ToUpper());
					}
					else
					{
						throw ocean.common.Err.errM(inArrayNext);
					}
				}
				else
				{
					// A BR that is the last sibling is kept and ends the line.
					result = true;
				}
			}
			else
			{
				result = true;
			}
			
			return result;
		}

		/// <summary>
		/// Converts a list of sibling nodes and is the converter's recursion point: each tag walker
		/// walks its children through this method. Remarks are skipped, text nodes become styled
		/// text, and tags go through walkTag with paragraph breaks and spacing margins added around
		/// them. The Context is reassigned inside the loop, so list counters, list levels and table
		/// state set for one sibling are seen by the siblings after it. The result then goes
		/// through join.
		/// </summary>
		public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walk(elmevio.convertschema.NodeArray inArray, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkResult = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			for (int i = 0; i < inArray.size(); i++)
			{
				elmevio.convertschema.Node inNode = inArray.get(i);
				// isList is read before this node's own Context changes, so it reflects the state
				// left by the previous siblings.
				bool isList = ListTagWalker.isList(context);
				
				if (inNode.isRemark())
				{
					inNode.asRemark();
				}
				else if (inNode.isText())
				{
					// Entities are converted first and the text is split second. The order matters
					// because checkText recognises "&nbsp;" itself.
					walkResult = walkResult.concat(walkText(checkText(HTMLEntityConverter.correctText(inNode.asText())), context));
					
					// Inside a list, text followed by a block-level tag is closed with a paragraph
					// break.
					if (isList)
					{
						walkResult = endListItems(walkResult, inArray, i);
					}
					
					// Text directly followed by an LI tag is closed with a paragraph break, so the
					// item starts on its own line.
					walkResult = insertEndParAfterText(walkResult, inArray, i);
				}
				else if (inNode.isTag())
				{
					string name = inNode.asTag().getName().ToUpper();
					
					// The break before a tag depends on the output so far and on the Context
					// before setContextForTag, so a block tag at the start adds no empty
					// paragraph.
					walkResult = insertEndParBeforeTag(walkResult, isList, name, context);
					
					// Context changes for LI, DT, DD and tables happen before the tag is walked,
					// so the tag's own walker already sees the incremented counter or the new
					// table state.
					context = setContextForTag(inArray, context, i, inNode.asTag(), name);
					elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkedTag = walkTag(inNode.asTag(), context, resources, isBrToInsert(inArray, i, name));
					
					// Table state opened for this tag is closed again after it, before later
					// siblings are handled.
					context = TagWalkerUtils.setEndTableContext(name, context);
					
					// Paragraph spacing margins are added only outside tables.
					if (!context.getTable())
					{
						walkedTag = setRenderPar(inArray, i, name, walkedTag);
					}
					
					// walkResult.size() is read before the concat. The first element emitted in a
					// list therefore gets its top margin even when remarks came before it.
					walkedTag = setMarginForListTag(walkedTag, name, inArray.size(), walkResult.size(), i, isList);
					walkResult = walkResult.concat(walkedTag);
					
					// Whether a break follows the tag depends on the next sibling and is decided
					// in insertEndParAfterTag.
					walkResult = insertEndParAfterTag(inArray, context, walkResult, i, isList, name);
				}
				else
				{
					throw ocean.common.Err.errM(inNode);
				}
			}
			
			// Neighbouring text runs with equal style, including the break runs added above, are
			// merged into single elements.
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = join(walkResult);
			return result;
		}

		/// <summary>
		/// Adds a paragraph break after a text node when the next sibling is an LI tag. A following
		/// remark, text or other tag adds nothing, and so does a text node that is the last
		/// sibling. Any other node kind throws.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode insertEndParAfterText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode outArray, elmevio.convertschema.NodeArray inArray, int i)
		{
			if (i != inArray.size() - 1)
			{
				elmevio.convertschema.Node inArrayNext = inArray.get(i + 1);
				
				if (inArrayNext.isRemark())
				{
				}
				else if (inArrayNext.isText())
				{
				}
				else if (inArrayNext.isTag())
				{
					string nextName = inArrayNext.asTag().getName().ToUpper();
					if (nextName == "LI")
					{
						outArray = insertParBreak(outArray, TagWalkerUtils.newStyle());
					}
				}
				else
				{
					throw ocean.common.Err.errM(inArrayNext);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = outArray;
			return result;
		}

		/// <summary>
		/// Updates the Context for a tag before it is walked. LI increments the list counter from
		/// its attributes. DT and DD adjust the list level from the previous sibling, which the
		/// first node does not have. setTableContext runs for every tag name.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setContextForTag(elmevio.convertschema.NodeArray inArray, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, int i, elmevio.convertschema.Tag tag, string name)
		{
			if (name == "LI")
			{
				context = ListTagWalker.incCurrent(context, tag.getAttrs());
			}
			
			if (name == "DT" || name == "DD")
			{
				if (i > 0)
				{
					// The previous sibling, of whatever node kind, is passed to changeLevel
					// together with the tag name.
					context = ListTagWalker.changeLevel(context, inArray.get(i - 1), name);
				}
			}
			
			context = TagWalkerUtils.setTableContext(name, context);
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context result = context;
			return result;
		}

		/// <summary>
		/// Inside a list, gives the first element emitted at this level a top spacing margin and
		/// the last sibling a bottom one; a node that is both first and last gets both. Outside a
		/// list, the node is returned unchanged. As in setRenderParToAll, margins are added only
		/// where none is set.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode setMarginForListTag(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode tag, string name, int inArraySize, int outArraySize, int i, bool isList)
		{
			if (isList)
			{
				if (outArraySize == 0)
				{
					tag = setRenderParToAll(tag, true, false);
				}
				
				if (i == inArraySize - 1)
				{
					tag = setRenderParToAll(tag, false, true);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = tag;
			return result;
		}

		/// <summary>
		/// Inside a list, closes a text node with a paragraph break when the next sibling is a
		/// block-level tag. Text before a remark, text, non-block tag, or at the end of the list
		/// adds nothing.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode endListItems(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode outArray, elmevio.convertschema.NodeArray inArray, int i)
		{
			if (i != inArray.size() - 1)
			{
				elmevio.convertschema.Node inArrayNext = inArray.get(i + 1);
				
				if (inArrayNext.isRemark())
				{
				}
				else if (inArrayNext.isText())
				{
				}
				else if (inArrayNext.isTag())
				{
					string nextName = inArrayNext.asTag().getName().ToUpper();
					if (TagWalkerUtils.isBlockLevelTag(nextName))
					{
						outArray = insertParBreak(outArray, TagWalkerUtils.newStyle());
					}
				}
				else
				{
					throw ocean.common.Err.errM(inArrayNext);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = outArray;
			return result;
		}

		/// <summary>
		/// Decides whether a paragraph break follows a tag, based on the tag's name and its next
		/// sibling. Before text, a break follows only a block-level tag outside tables and lists.
		/// Before a tag that is not block-level, a break is added for an LI outside a list item or
		/// after any block-level tag. Before a block-level tag, a break is added only when an LI
		/// precedes a list tag, because insertEndParBeforeTag handles the rest. The last sibling
		/// never gets one.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode insertEndParAfterTag(elmevio.convertschema.NodeArray inArray, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode outArray, int i, bool isList, string name)
		{
			if (i != inArray.size() - 1)
			{
				elmevio.convertschema.Node inArrayNext = inArray.get(i + 1);
				
				if (inArrayNext.isRemark())
				{
				}
				else if (inArrayNext.isText())
				{
					if ((TagWalkerUtils.isBlockLevelTag(name) && context.getTable() != true && isList != true))
					{
						outArray = insertParBreak(outArray, TagWalkerUtils.newStyle());
					}
				}
				else if (inArrayNext.isTag())
				{
					string nextName = inArrayNext.asTag().getName().ToUpper();
					if (!(TagWalkerUtils.isBlockLevelTag(nextName)))
					{
						if (nextName == "LI" && !ListTagWalker.isListItem(context))
						{
							outArray = insertParBreak(outArray, TagWalkerUtils.newStyle());
						}
						else if (TagWalkerUtils.isBlockLevelTag(name))
						{
							outArray = insertParBreak(outArray, TagWalkerUtils.newStyle());
						}
					}
					else
					{
						if (TagWalkerUtils.isListTag(nextName) && name == "LI")
						{
							outArray = insertParBreak(outArray, TagWalkerUtils.newStyle());
						}
					}
				}
				else
				{
					throw ocean.common.Err.errM(inArrayNext);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = outArray;
			return result;
		}

		/// <summary>
		/// Adds a paragraph break before a block-level tag or PRE once something has been emitted
		/// at this level, so no break is placed in front of the first element. The break is left
		/// out inside lists and for a DL nested in another DL.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode insertEndParBeforeTag(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode outArray, bool isList, string name, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			if (outArray.size() > 0)
			{
				if (TagWalkerUtils.isBlockLevelTag(name) || name == "PRE")
				{
					if (!isList)
					{
						if (!(name == "DL" && ListTagWalker.isNestedDL(context)))
						{
							outArray = insertParBreak(outArray, TagWalkerUtils.newStyle());
						}
					}
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = outArray;
			return result;
		}

		/// <summary>
		/// Merges neighbouring text elements whose styles are equal by eq into one element that
		/// holds both text lists in order; a table element breaks the chain. For [text s1 "a", text
		/// s1 break, text s2 "b"], the result is [text s1 "a"+break, text s2 "b"]. The first
		/// element is copied as it is. An empty node is returned unchanged, and any element that is
		/// neither text nor table throws.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode join(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode node)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result;
			
			if (node.size() > 0)
			{
				elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode joinedNode = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
				
				joinedNode = joinedNode.add(node.get(0));
				
				for (int i = 1; i < node.size(); i++)
				{
					elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem currentElem = node.get(i);
					if (currentElem.isTable())
					{
						currentElem.asTable();
						joinedNode = joinedNode.add(currentElem);
					}
					else if (currentElem.isText())
					{
						currentElem.asText();
						// The comparison is with the last element already in the joined node,
						// which may itself be the result of earlier merges, so a run of several
						// equal-style elements collapses into one.
						elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem lastElem = joinedNode.get(joinedNode.size() - 1);
						if (lastElem.isTable())
						{
							lastElem.asTable();
							joinedNode = joinedNode.add(currentElem);
						}
						else if (lastElem.isText())
						{
							lastElem.asText();
							
							// The merged element keeps the current element's style, which this
							// check has shown to equal the last one's.
							if (currentElem.asText().getStyle().eq(lastElem.asText().getStyle()))
							{
								elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems = lastElem.asText().getTextElems().concat(currentElem.asText().getTextElems());
								
								elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem newElem = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(currentElem.asText().getStyle(), textElems));
								
								joinedNode = joinedNode.put(joinedNode.size() - 1, newElem);
							}
							else
							{
								joinedNode = joinedNode.add(currentElem);
							}
						}
						else
						{
							throw ocean.common.Err.errM(lastElem);
						}
					}
					else
					{
						throw ocean.common.Err.errM(currentElem);
					}
				}
				
				result = joinedNode;
			}
			else
			{
				result = node;
			}
			
			return result;
		}

		/// <summary>
		/// Dispatches a tag by its uppercased name to the walker for that tag. SCRIPT, NOSCRIPT and
		/// HR produce nothing, and BR produces a soft paragraph break only when insertBr is true.
		/// An unknown tag with children is walked as if it were not there and adds no style of its
		/// own. An unknown empty tag produces nothing.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources, bool insertBr)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkTagResult = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			
			string name = tag.getName().ToUpper();
			if (name == "B" || name == "STRONG")
			{
				walkTagResult = walkBStrongTag(tag, context, resources);
			}
			else if (name == "P")
			{
				walkTagResult = walkPTag(tag, context, resources);
			}
			else if (name == "CITE" || name == "I" || name == "EM" || name == "VAR" || name == "DFN")
			{
				walkTagResult = walkICiteTag(tag, context, resources);
			}
			else if (name == "BIG" || name == "SMALL")
			{
				walkTagResult = walkBigSmallTag(tag, context, resources);
			}
			else if (name == "FONT" || name == "BASEFONT")
			{
				walkTagResult = walkFontBasefontTag(tag, context, resources);
			}
			else if (name == "S" || name == "STRIKE" || name == "DEL")
			{
				walkTagResult = walkSStrikeTag(tag, context, resources);
			}
			else if (name == "U" || name == "INS")
			{
				walkTagResult = walkUTag(tag, context, resources);
			}
			else if (name == "SUB" || name == "SUP")
			{
				walkTagResult = walkSubSupTag(tag, context, resources);
			}
			else if (name == "CODE" || name == "SAMP" || name == "KBD")
			{
				walkTagResult = walkCodeTag(tag, context, resources);
			}
			else if (name == "TABLE")
			{
				walkTagResult = TableTagWalker.walkTable(tag, context, resources, TableBegin.createTable());
			}
			else if (name == "TR")
			{
				walkTagResult = TableTagWalker.walkTable(tag, context, resources, TableBegin.createTr());
			}
			else if (name == "BR" && insertBr != false)
			{
				// The soft break gets a new default style, independent of the surrounding text
				// style.
				walkTagResult = insertSoftParBreak(walkTagResult, TagWalkerUtils.newStyle());
			}
			else if (name == "DIV")
			{
				walkTagResult = walkDivTag(tag, context, resources);
			}
			else if (name == "SPAN")
			{
				walkTagResult = walkSpanTag(tag, context, resources);
			}
			else if (name == "H1" || name == "H2" || name == "H3" || name == "H4" || name == "H5" || name == "H6")
			{
				walkTagResult = walkHTag(tag, context, resources);
			}
			else if (name == "CENTER")
			{
				walkTagResult = walkCenterTag(tag, context, resources);
			}
			else if (name == "A")
			{
				walkTagResult = walkATag(tag, context, resources);
			}
			else if (name == "IMG")
			{
				walkTagResult = ImageTagWalker.walkImageTag(tag, context, resources);
			}
			else if (name == "UL")
			{
				walkTagResult = ListTagWalker.walkULTag(tag, context, resources);
			}
			else if (name == "OL")
			{
				walkTagResult = ListTagWalker.walkOLTag(tag, context, resources);
			}
			else if (name == "LI")
			{
				walkTagResult = ListTagWalker.walkLITag(tag, context, resources);
			}
			else if (name == "DL")
			{
				walkTagResult = ListTagWalker.walkDLTag(tag, context, resources);
			}
			else if (name == "DT")
			{
				walkTagResult = ListTagWalker.walkDTTag(tag, context, resources);
			}
			else if (name == "DD")
			{
				walkTagResult = ListTagWalker.walkDDTag(tag, context, resources);
			}
			else if (name == "SCRIPT" || name == "NOSCRIPT")
			{
			}
			else if (name == "HR")
			{
			}
			else if (name == "OPTION")
			{
				walkTagResult = TextTagWalkerRest.walkOptionTag(tag, context, resources);
			}
			else if (name == "PRE")
			{
				walkTagResult = TextTagWalkerRest.walkPreTag(tag, context, resources);
			}
			else if (name == "BLOCKQUOTE")
			{
				walkTagResult = TextTagWalkerRest.walkBlockquoteTag(tag, context, resources);
			}
			else if (tag.getChildren().size() > 0)
			{
				walkTagResult = walk(tag.getChildren(), context, resources);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = walkTagResult;
			return result;
		}

		/// <summary>
		/// Appends a text element that holds only a soft paragraph break in the given style.
		/// insertParBreak below does the same with a full paragraph break.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode insertSoftParBreak(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode elem, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY;
			textElems = textElems.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createSoftParBreak());
			elem = elem.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, textElems)));
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elem;
			return result;
		}

		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode insertParBreak(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode elem, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style)
		{
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY;
			textElems = textElems.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createParBreak());
			elem = elem.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, textElems)));
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elem;
			return result;
		}

		/// <summary>
		/// Scans the inline CSS for text-transform and font-variant and records their keywords in
		/// the Context's text style through textTransformProperty; other properties are ignored.
		/// Property names are compared lowercased. With no such property, the Context is returned
		/// as it came in.
		/// </summary>
		public static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context textTransformStyle(elmevio.convertschema.StyleDeclaration style, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context result = context;
			
			for (int i = 0; i < style.size(); i++)
			{
				elmevio.convertschema.Property property = style.get(i);
				
				string type = property.getName().ToLower();
				
				if (type == "text-transform")
				{
					result = textTransformProperty(property.getValues(), context);
				}
				else if (type == "font-variant")
				{
					result = textTransformProperty(property.getValues(), context);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Each string value is offered to trySetTextTransform, and the text context is replaced
		/// with the outcome. Length, color and URL values are skipped, and any other value kind
		/// throws. Keywords are compared exactly as asStr returns them.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context textTransformProperty(elmevio.convertschema.PropertyValues values, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context result = context;
			
			for (int i = 0; i < values.size(); i++)
			{
				elmevio.convertschema.PropertyValue value = values.get(i);
				
				if (value.isStr())
				{
					string name = value.asStr();
					elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textContextOrNull = context.tryGetTextStyle();
					
					textContextOrNull = trySetTextTransform(name, textContextOrNull);
					
					result = result.setTextStyle(textContextOrNull);
				}
				else if (value.isLen())
				{
					continue;
				}
				else if (value.isCol())
				{
					continue;
				}
				else if (value.isUrl())
				{
					continue;
				}
				else
				{
					throw ocean.common.Err.errM(value);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Maps a CSS keyword to a text transform. small-caps and normal set the font variant;
		/// lowercase, uppercase, capitalize and none set the case transform. Any other keyword
		/// returns the text context unchanged, which may be null.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext trySetTextTransform(string name, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textContextOrNull)
		{
			if (name == "small-caps")
			{
				textContextOrNull = setTextTransform(textContextOrNull, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.VariantText.createSmallcaps(), null);
			}
			else if (name == "normal")
			{
				textContextOrNull = setTextTransform(textContextOrNull, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.VariantText.createNormal(), null);
			}
			else if (name == "lowercase")
			{
				textContextOrNull = setTextTransform(textContextOrNull, null, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TransformText.createLowercase());
			}
			else if (name == "uppercase")
			{
				textContextOrNull = setTextTransform(textContextOrNull, null, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TransformText.createUppercase());
			}
			else if (name == "capitalize")
			{
				textContextOrNull = setTextTransform(textContextOrNull, null, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TransformText.createCapitalize());
			}
			else if (name == "none")
			{
				textContextOrNull = setTextTransform(textContextOrNull, null, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TransformText.createNone());
			}
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext result = textContextOrNull;
			return result;
		}

		/// <summary>
		/// Merges one new setting into the text context's transform. Setting a case transform keeps
		/// an existing variant, and setting a variant keeps an existing case transform. For
		/// example, a context with small-caps that receives uppercase ends up with variant
		/// small-caps and transform uppercase. Without a text context, a new one is created that
		/// holds only the transform.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext setTextTransform(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textContextOrNull, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.VariantText variantOrNull, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TransformText transformOrNull)
		{
			if (textContextOrNull != null)
			{
				elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextTransform textTransformInContext = textContextOrNull.tryGetTextTransform();
				
				if (textTransformInContext != null)
				{
					if (transformOrNull != null)
					{
						elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.VariantText variantInContext = textTransformInContext.tryGetVariantText();
						if (variantInContext != null)
						{
							variantOrNull = variantInContext;
						}
					}
					else
					{
						elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TransformText transformInContext = textTransformInContext.tryGetTransformText();
						if (transformInContext != null)
						{
							transformOrNull = transformInContext;
						}
					}
					
					textTransformInContext = textTransformInContext.setTransformText(transformOrNull);
					textTransformInContext = textTransformInContext.setVariantText(variantOrNull);
				}
				else
				{
					textTransformInContext = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextTransform.create(variantOrNull, transformOrNull);
				}
				
				textContextOrNull = textContextOrNull.setTextTransform(textTransformInContext);
			}
			else
			{
				textContextOrNull = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextTransform.create(variantOrNull, transformOrNull), null, 0, null, null);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext result = textContextOrNull;
			return result;
		}

		/// <summary>
		/// Gives a spacing tag, as TagWalkerUtils.isSpacingTag decides, paragraph spacing. A bottom
		/// margin is always requested, and a top margin is requested unless the previous sibling is
		/// also a spacing tag. With &lt;p&gt;a&lt;/p&gt;&lt;p&gt;b&lt;/p&gt;, the first paragraph
		/// gets top and bottom margins and the second only a bottom one, so adjacent paragraphs are
		/// separated by one margin instead of two. Tags that are not spacing tags are returned
		/// unchanged.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode setRenderPar(elmevio.convertschema.NodeArray inArray, int i, string tag, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode newTag)
		{
			if (TagWalkerUtils.isSpacingTag(tag))
			{
				bool afterSpacing = false;
				if (i > 0)
				{
					elmevio.convertschema.Node inArrayBefore = inArray.get(i - 1);
					if (inArrayBefore.isRemark())
					{
						inArrayBefore.asRemark();
					}
					else if (inArrayBefore.isText())
					{
					}
					else if (inArrayBefore.isTag())
					{
						if (TagWalkerUtils.isSpacingTag(inArrayBefore.asTag().getName().ToUpper()))
						{
							afterSpacing = true;
						}
					}
					else
					{
						throw ocean.common.Err.errM(inArrayBefore);
					}
				}
				
				// afterSpacing decides only the top margin; the bottom margin is requested in
				// every case.
				newTag = setRenderParToAll(newTag, !afterSpacing, true);
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = newTag;
			return result;
		}

		/// <summary>
		/// Adds the parMargin spacing to the top, the bottom or both of every text element in the
		/// node, but only on sides that have no margin yet. Margins from body attributes or CSS are
		/// therefore kept. Table elements are left as they are, and any other element kind throws.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode setRenderParToAll(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode tag, bool before, bool after)
		{
			for (int i = 0; i < tag.size(); i++)
			{
				elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem renderedTag = tag.get(i);
				
				if (renderedTag.isTable())
				{
				}
				else if (renderedTag.isText())
				{
					elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style_text = renderedTag.asText().getStyle();
					elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin styleMargin = style_text.tryGetMargin();
					
					if (styleMargin == null)
					{
						// When there is no margin at all, a margin with all four sides unset is
						// created, and only the requested sides are filled in.
						styleMargin = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin.create(null, null, null, null);
						if (before)
						{
							styleMargin = styleMargin.setTop(parMargin);
						}
						if (after)
						{
							styleMargin = styleMargin.setBottom(parMargin);
						}
					}
					else
					{
						// An existing top or bottom margin is never replaced, whatever its value.
						if (before && styleMargin.tryGetTop() == null)
						{
							styleMargin = styleMargin.setTop(parMargin);
						}
						if (after && styleMargin.tryGetBottom() == null)
						{
							styleMargin = styleMargin.setBottom(parMargin);
						}
					}
					
					style_text = style_text.setMargin(styleMargin);
					elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem new_Tag = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(renderedTag.asText().setStyle(style_text));
					
					tag = tag.put(i, new_Tag);
				}
				else
				{
					throw ocean.common.Err.errM(renderedTag);
				}
			}
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = tag;
			return result;
		}

		/// <summary>
		/// Base style for a text run: the text style of the Context's table style when both exist,
		/// and a new style otherwise. This is where a link color copied by setLinkColorInContext
		/// reaches the text.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle getStyle(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext tableContextOrNull = context.tryGetTableStyle();
			
			elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result;
			if (tableContextOrNull != null)
			{
				elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textStyleTableOrFound = tableContextOrNull.tryGetTextStyle();
				
				if (textStyleTableOrFound != null)
				{
					result = textStyleTableOrFound;
				}
				else
				{
					result = TagWalkerUtils.newStyle();
				}
			}
			else
			{
				result = TagWalkerUtils.newStyle();
			}
			
			return result;
		}

		/// <summary>
		/// Sets a centered horizontal alignment on the Context's table style and returns the
		/// Context holding it. An empty table style is created first when there is none, and any
		/// alignment set there before is replaced.
		/// </summary>
		private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setCenterAlignForTable(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext tableContextOrNull = context.tryGetTableStyle();
			
			if (tableContextOrNull == null)
			{
				tableContextOrNull = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext.create(null, null, null, null, null, null);
			}
			tableContextOrNull = tableContextOrNull.setHAlign(elmevio.reportschema.document.RSHAlign.createCenter());
			context = context.setTableStyle(tableContextOrNull);
			
			elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context result = context;
			return result;
		}
	}
}
