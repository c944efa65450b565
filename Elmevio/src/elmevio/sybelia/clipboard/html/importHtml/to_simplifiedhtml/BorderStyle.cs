/*
 * Turns one CSS border declaration, a property name with its parsed values, into the paragraph
 * border held by a SimplifiedHTMLTextStyle. borderProperty takes the style's current RSParBorder,
 * or four default edge lines when there is none. It routes by name suffix to the style, color or
 * width handler, or failing all three to the shorthand handler. Each handler maps values to
 * per-edge LineStyle, Color or Length through the tryGet converters and writes them with the edge
 * setters, which leave an edge unchanged when given null. Every setter returns a border that the
 * caller reassigns, and the final border is stored back on the style.
 */
using System;
using elmevio.convertschema;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using java.lang;
using ocean.common;


namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
	/// <summary>* Style property converter for any border property.
	/// 
	/// </summary>
	public class BorderStyle
	{
		// CSS's own initial values: no border, black, and the usual 1/3/5 pixel keyword widths
		// with medium as the initial width.
		private static readonly LineStyle DEFAULT_STYLE = LineStyle.createNone();
		private static readonly Color DEFAULT_COLOR = Color.createColor("#000000");
		private static readonly Length THIN_WIDTH = LengthHelper.createPx(1);
		private static readonly Length MEDIUM_WIDTH = LengthHelper.createPx(3);
		private static readonly Length THICK_WIDTH = LengthHelper.createPx(5);
		/// <summary>
		/// The same MEDIUM_WIDTH instance serves as the default and as the value of the medium
		/// keyword, so a default edge and a "medium" edge get the same thickness.
		/// </summary>
		private static readonly Length DEFAULT_WIDTH = MEDIUM_WIDTH;
		/// <summary>
		/// Entry point for one declaration. Names not starting with border return result untouched.
		/// Any other name always leaves the style carrying a border, even when no handler branch
		/// matches: border-spacing reaches setBorder, matches none of its names, and the unchanged
		/// or freshly defaulted border is still stored.
		/// </summary>
		public static SimplifiedHTMLTextStyle borderProperty(Context context, System.String name, PropertyValues values, SimplifiedHTMLTextStyle result)
		{
			// Lowercasing here lets every later name comparison use lowercase literals; the values
			// are lowercased separately inside the tryGet converters.
			name = name.ToLower();
			if (!name.StartsWith("border"))
			{
				return result;
			}
			
			// Starting from the border already on the style lets declarations build on each other:
			// after border: 1px solid, a later border-color: red changes only the colors and keeps
			// the 1px solid lines.
			RSParBorder border = result.tryGetBorder();
			if (border == null)
			{
				// Each edge gets its own line with style none, 3px width and black. So a lone
				// longhand such as border-top-width: 2px still leaves the top line styled none
				// until a style is set.
				border = RSParBorder.create(createDefaultLine(), createDefaultLine(), createDefaultLine(), createDefaultLine());
			}

            // Suffix checks send both the four-edge form and the single-edge form to one handler:
            // border-style and border-left-style both reach setBorderStyle. Anything else,
            // including border and border-top, goes to the shorthand handler.
            if (name.EndsWith("style"))
            {
                border = setBorderStyle(context, name, values, border);
            }
            else if (name.EndsWith("color"))
            {
                border = setBorderColor(context, name, values, border);
            }
            else if (name.EndsWith("width"))
            {
                border = setBorderWidth(context, name, values, border);
            }
            else
            {
                border = setBorder(context, name, values, border);
            }

            result = result.setBorder(border);
			return result;
		}

		/// <summary>
		/// Handles the shorthand forms, where style, color and width may come in any order. Each
		/// part comes from the first value its converter accepts. A missing part falls back to its
		/// default, so unlike the longhands an omitted part is reset rather than kept: border-top:
		/// 2px red gives the top edge style none, red and 2px. The three parts are resolved once,
		/// then applied to all four edges for border or to the one named edge.
		/// </summary>
		private static RSParBorder setBorder(Context context, System.String name, PropertyValues values, RSParBorder border)
		{
			LineStyle style = getLineStyle(values);
			Color color = getLineColor(values);
			Length width = getLineWidth(values);

			if (System.String.Equals(name, "border"))
			{
				border = setTop(border, style, color, width);
				border = setRight(border, style, color, width);
				border = setBottom(border, style, color, width);
				border = setLeft(border, style, color, width);
			}
			else if (System.String.Equals(name, "border-top"))
			{
				border = setTop(border, style, color, width);
			}
			else if (System.String.Equals(name, "border-right"))
			{
				border = setRight(border, style, color, width);
			}
			else if (System.String.Equals(name, "border-bottom"))
			{
				border = setBottom(border, style, color, width);
			}
            else if (System.String.Equals(name, "border-left"))
			{
				border = setLeft(border, style, color, width);
			}
			
			return border;
		}

        /// <summary>
        /// Scans the values in order and returns the first that names a style; lengths, colors,
        /// URLs and inherit convert to null and are skipped, so in border: 1px solid the match is
        /// solid at index 1. With no match, including an empty list, the result is the default
        /// none.
        /// </summary>
        private static LineStyle getLineStyle(PropertyValues values)
        {
            for (int i = 0; i < values.size(); i++)
            {
                LineStyle style = tryGetLineStyle(values.get(i));
                if (style != null)
                {
                    return style;
                }
            }
            
            return DEFAULT_STYLE;
        }

        /// <summary>
        /// The same scan for color: the first value the color converter accepts wins, and with none
        /// found the result is black.
        /// </summary>
        private static Color getLineColor(PropertyValues values)
        {
            for (int i = 0; i < values.size(); i++)
            {
                Color color = tryGetLineColor(values.get(i));
                if (color != null)
                {
                    return color;
                }
            }
            
            return DEFAULT_COLOR;
        }

        /// <summary>
        /// The same scan for width: explicit lengths and the thin, medium and thick keywords match,
        /// and with none found the result is 3px.
        /// </summary>
        private static Length getLineWidth(PropertyValues values)
        {
            for (int i = 0; i < values.size(); i++)
            {
                Length width = tryGetLineWidth(values.get(i));
                if (width != null)
                {
                    return width;
                }
            }
            
            return DEFAULT_WIDTH;
        }
		
		/// <summary>
		/// Applies the one-to-four value box pattern. One value sets all edges; two set top and
		/// bottom, then right and left; three set top, then right and left, then bottom; four go
		/// top, right, bottom, left. For example, dotted solid makes top and bottom dotted and
		/// right and left solid. Any other count, including zero or five, leaves the border
		/// unchanged, and the single-edge names act only when given exactly one value.
		/// </summary>
		private static RSParBorder setBorderStyle(Context context, System.String name, PropertyValues values, RSParBorder border)
		{
			if (System.String.Equals(name, "border-style"))
			{
				if (values.size() == 1)
				{
					// A value the converter rejects, or inherit, yields null, which leaves that
					// edge's current style in place.
					border = setTopStyle(border, tryGetLineStyle(values.get(0)));
					border = setRightStyle(border, tryGetLineStyle(values.get(0)));
					border = setBottomStyle(border, tryGetLineStyle(values.get(0)));
					border = setLeftStyle(border, tryGetLineStyle(values.get(0)));
				}
				else if (values.size() == 2)
				{
					border = setTopStyle(border, tryGetLineStyle(values.get(0)));
					border = setRightStyle(border, tryGetLineStyle(values.get(1)));
					border = setBottomStyle(border, tryGetLineStyle(values.get(0)));
					border = setLeftStyle(border, tryGetLineStyle(values.get(1)));
				}
				else if (values.size() == 3)
				{
					border = setTopStyle(border, tryGetLineStyle(values.get(0)));
					border = setRightStyle(border, tryGetLineStyle(values.get(1)));
					border = setBottomStyle(border, tryGetLineStyle(values.get(2)));
					// With three values the left edge repeats the right one, index 1.
					border = setLeftStyle(border, tryGetLineStyle(values.get(1)));
				}
				else if (values.size() == 4)
				{
					border = setTopStyle(border, tryGetLineStyle(values.get(0)));
					border = setRightStyle(border, tryGetLineStyle(values.get(1)));
					border = setBottomStyle(border, tryGetLineStyle(values.get(2)));
					border = setLeftStyle(border, tryGetLineStyle(values.get(3)));
				}
			}
			else if (System.String.Equals(name, "border-top-style"))
			{
				if (values.size() == 1)
				{
					border = setTopStyle(border, tryGetLineStyle(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-right-style"))
			{
				if (values.size() == 1)
				{
					border = setRightStyle(border, tryGetLineStyle(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-bottom-style"))
			{
				if (values.size() == 1)
				{
					border = setBottomStyle(border, tryGetLineStyle(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-left-style"))
			{
				if (values.size() == 1)
				{
					border = setLeftStyle(border, tryGetLineStyle(values.get(0)));
				}
			}
			
			return border;
		}
		
		/// <summary>
		/// Same box pattern and value counts as setBorderStyle, using the color converter:
		/// border-color: red blue green gives top red, right and left blue, bottom green.
		/// </summary>
		private static RSParBorder setBorderColor(Context context, System.String name, PropertyValues values, RSParBorder border)
		{
			if (System.String.Equals(name, "border-color"))
			{
				if (values.size() == 1)
				{
					border = setTopColor(border, tryGetLineColor(values.get(0)));
					border = setRightColor(border, tryGetLineColor(values.get(0)));
					border = setBottomColor(border, tryGetLineColor(values.get(0)));
					border = setLeftColor(border, tryGetLineColor(values.get(0)));
				}
				else if (values.size() == 2)
				{
					border = setTopColor(border, tryGetLineColor(values.get(0)));
					border = setRightColor(border, tryGetLineColor(values.get(1)));
					border = setBottomColor(border, tryGetLineColor(values.get(0)));
					border = setLeftColor(border, tryGetLineColor(values.get(1)));
				}
				else if (values.size() == 3)
				{
					border = setTopColor(border, tryGetLineColor(values.get(0)));
					border = setRightColor(border, tryGetLineColor(values.get(1)));
					border = setBottomColor(border, tryGetLineColor(values.get(2)));
					border = setLeftColor(border, tryGetLineColor(values.get(1)));
				}
				else if (values.size() == 4)
				{
					border = setTopColor(border, tryGetLineColor(values.get(0)));
					border = setRightColor(border, tryGetLineColor(values.get(1)));
					border = setBottomColor(border, tryGetLineColor(values.get(2)));
					border = setLeftColor(border, tryGetLineColor(values.get(3)));
				}
			}
			else if (System.String.Equals(name, "border-top-color"))
			{
				if (values.size() == 1)
				{
					border = setTopColor(border, tryGetLineColor(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-right-color"))
			{
				if (values.size() == 1)
				{
					border = setRightColor(border, tryGetLineColor(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-bottom-color"))
			{
				if (values.size() == 1)
				{
					border = setBottomColor(border, tryGetLineColor(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-left-color"))
			{
				if (values.size() == 1)
				{
					border = setLeftColor(border, tryGetLineColor(values.get(0)));
				}
			}

			return border;
		}
		
		/// <summary>
		/// Same box pattern for widths: border-width: thin 4px gives top and bottom 1px and right
		/// and left 4px.
		/// </summary>
		private static RSParBorder setBorderWidth(Context context, System.String name, PropertyValues values, RSParBorder border)
		{
			if (System.String.Equals(name, "border-width"))
			{
				if (values.size() == 1)
				{
					border = setTopWidth(border, tryGetLineWidth(values.get(0)));
					border = setRightWidth(border, tryGetLineWidth(values.get(0)));
					border = setBottomWidth(border, tryGetLineWidth(values.get(0)));
					border = setLeftWidth(border, tryGetLineWidth(values.get(0)));
				}
				else if (values.size() == 2)
				{
					border = setTopWidth(border, tryGetLineWidth(values.get(0)));
					border = setRightWidth(border, tryGetLineWidth(values.get(1)));
					border = setBottomWidth(border, tryGetLineWidth(values.get(0)));
					border = setLeftWidth(border, tryGetLineWidth(values.get(1)));
				}
				else if (values.size() == 3)
				{
					border = setTopWidth(border, tryGetLineWidth(values.get(0)));
					border = setRightWidth(border, tryGetLineWidth(values.get(1)));
					border = setBottomWidth(border, tryGetLineWidth(values.get(2)));
					border = setLeftWidth(border, tryGetLineWidth(values.get(1)));
				}
				else if (values.size() == 4)
				{
					border = setTopWidth(border, tryGetLineWidth(values.get(0)));
					border = setRightWidth(border, tryGetLineWidth(values.get(1)));
					border = setBottomWidth(border, tryGetLineWidth(values.get(2)));
					border = setLeftWidth(border, tryGetLineWidth(values.get(3)));
				}
			}
			else if (System.String.Equals(name, "border-top-width"))
			{
				if (values.size() == 1)
				{
					border = setTopWidth(border, tryGetLineWidth(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-right-width"))
			{
				if (values.size() == 1)
				{
					border = setRightWidth(border, tryGetLineWidth(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-bottom-width"))
			{
				if (values.size() == 1)
				{
					border = setBottomWidth(border, tryGetLineWidth(values.get(0)));
				}
			}
			else if (System.String.Equals(name, "border-left-width"))
			{
				if (values.size() == 1)
				{
					border = setLeftWidth(border, tryGetLineWidth(values.get(0)));
				}
			}
			
			return border;
		}
		
		/// <summary>
		/// Writes the style, color and width of one edge in turn, skipping any part given as null.
		/// setBorder always passes non-null parts because its getters fall back to defaults.
		/// </summary>
		private static RSParBorder setTop(RSParBorder border, LineStyle styleOrNull, Color colorOrNull, Length widthOrNull)
		{
			border = setTopStyle(border, styleOrNull);
			border = setTopColor(border, colorOrNull);
			border = setTopWidth(border, widthOrNull);
			return border;
		}

		private static RSParBorder setRight(RSParBorder border, LineStyle styleOrNull, Color colorOrNull, Length widthOrNull)
		{
			border = setRightStyle(border, styleOrNull);
			border = setRightColor(border, colorOrNull);
			border = setRightWidth(border, widthOrNull);
			return border;
		}
		
		private static RSParBorder setBottom(RSParBorder border, LineStyle styleOrNull, Color colorOrNull, Length widthOrNull)
		{
			border = setBottomStyle(border, styleOrNull);
			border = setBottomColor(border, colorOrNull);
			border = setBottomWidth(border, widthOrNull);
			return border;
		}
		
		private static RSParBorder setLeft(RSParBorder border, LineStyle styleOrNull, Color colorOrNull, Length widthOrNull)
		{
			border = setLeftStyle(border, styleOrNull);
			border = setLeftColor(border, colorOrNull);
			border = setLeftWidth(border, widthOrNull);
			return border;
		}

		/// <summary>
		/// Every edge setter follows this shape. With a value, the edge line is read, given the new
		/// part and written back through the border's setter, whose return value becomes the new
		/// border. With null the border passes through, which is how inherit and unrecognized
		/// values end up changing nothing.
		/// </summary>
		private static RSParBorder setTopStyle(RSParBorder border, LineStyle styleOrNull)
		{
			if (styleOrNull != null)
			{
				return border.setTop(border.getTop().setLineStyle(styleOrNull));
			}
			else
			{
				return border;
			}
		}

		private static RSParBorder setRightStyle(RSParBorder border, LineStyle styleOrNull)
		{
			if (styleOrNull != null)
			{
				return border.setRight(border.getRight().setLineStyle(styleOrNull));
			}
			else
			{
				return border;
			}
		}
		
		private static RSParBorder setBottomStyle(RSParBorder border, LineStyle styleOrNull)
		{
			if (styleOrNull != null)
			{
				return border.setBottom(border.getBottom().setLineStyle(styleOrNull));
			}
			else
			{
				return border;
			}
		}
		
		private static RSParBorder setLeftStyle(RSParBorder border, LineStyle styleOrNull)
		{
			if (styleOrNull != null)
			{
				return border.setLeft(border.getLeft().setLineStyle(styleOrNull));
			}
			else
			{
				return border;
			}
		}
		
		private static RSParBorder setTopColor(RSParBorder border, Color colorOrNull)
		{
			if (colorOrNull != null)
			{
				return border.setTop(border.getTop().setColor(colorOrNull));
			}
			else
			{
				return border;
			}
		}
		
		private static RSParBorder setRightColor(RSParBorder border, Color colorOrNull)
		{
			if (colorOrNull != null)
			{
				return border.setRight(border.getRight().setColor(colorOrNull));
			}
			else
			{
				return border;
			}
		}
		
		private static RSParBorder setBottomColor(RSParBorder border, Color colorOrNull)
		{
			if (colorOrNull != null)
			{
				return border.setBottom(border.getBottom().setColor(colorOrNull));
			}
			else
			{
				return border;
			}
		}
		
		private static RSParBorder setLeftColor(RSParBorder border, Color colorOrNull)
		{
			if (colorOrNull != null)
			{
				return border.setLeft(border.getLeft().setColor(colorOrNull));
			}
			else
			{
				return border;
			}
		}

		/// <summary>
		/// The thickness is stored as the Length given, so keyword widths share the static THIN,
		/// MEDIUM and THICK instances.
		/// </summary>
		private static RSParBorder setTopWidth(RSParBorder border, Length widthOrNull)
		{
			if (widthOrNull != null)
			{
				return border.setTop(border.getTop().setThickness(widthOrNull));
			}
			else
			{
				return border;
			}
		}

		private static RSParBorder setRightWidth(RSParBorder border, Length widthOrNull)
		{
			if (widthOrNull != null)
			{
				return border.setRight(border.getRight().setThickness(widthOrNull));
			}
			else
			{
				return border;
			}
		}
		
		private static RSParBorder setBottomWidth(RSParBorder border, Length widthOrNull)
		{
			if (widthOrNull != null)
			{
				return border.setBottom(border.getBottom().setThickness(widthOrNull));
			}
			else
			{
				return border;
			}
		}
		
		private static RSParBorder setLeftWidth(RSParBorder border, Length widthOrNull)
		{
			if (widthOrNull != null)
			{
				return border.setLeft(border.getLeft().setThickness(widthOrNull));
			}
			else
			{
				return border;
			}
		}

        /// <summary>
        /// Maps a border-style keyword, compared in lowercase, to one of the four line styles
        /// created here. Unmatched names, inherit, and any length, color or URL value give null,
        /// which callers read as "not a style". A value of any other kind makes Err.errM throw.
        /// </summary>
        private static LineStyle tryGetLineStyle(PropertyValue value)
		{
			if (value.isStr())
			{
				System.String name = value.asStr().ToLower();
				if (System.String.Equals(name, "inherit"))
				{
					return null;
				}
				else if (System.String.Equals(name, "none"))
				{
					return LineStyle.createNone();
				}
				else if (System.String.Equals(name, "hidden"))
				{
					return LineStyle.createNone();
				}
				else if (System.String.Equals(name, "dotted"))
				{
					return LineStyle.createDotted();
				}
				else if (System.String.Equals(name, "dashed"))
				{
					return LineStyle.createDashed();
				}
				else if (System.String.Equals(name, "solid"))
				{
					return LineStyle.createSolid();
				}
				else if (System.String.Equals(name, "groove"))
				{
					return LineStyle.createSolid();
				}
				else if (System.String.Equals(name, "ridge"))
				{
					return LineStyle.createSolid();
				}
				else if (System.String.Equals(name, "inset"))
				{
					return LineStyle.createSolid();
				}
				else if (System.String.Equals(name, "outset"))
				{
					return LineStyle.createSolid();
				}
				else if (System.String.Equals(name, "double"))
				{
					return LineStyle.createSolid();
				}
				else if (System.String.Equals(name, "-moz-bg-inset"))
				{
					return LineStyle.createSolid();
				}
				else if (System.String.Equals(name, "-moz-bg-outset"))
				{
					return LineStyle.createSolid();
				}
				else
				{
					return null;
				}
			}
			else if (value.isLen())
			{
				return null;
			}
			else if (value.isCol())
			{
				return null;
			}
			else if (value.isUrl())
			{
				return null;
			}
			else
			{
				throw Err.errM(value);
			}
		}
		
		/// <summary>
		/// Color values pass through as given, and transparent gets its own color. Other strings
		/// are handed to SimplifiedHTMLUtils.tryStrToColor, whose null means no match. inherit and
		/// -moz-use-text-color return null and so leave the edge's color unchanged; lengths and
		/// URLs also give null, and any other kind throws.
		/// </summary>
		private static Color tryGetLineColor(PropertyValue value)
		{
			if (value.isStr())
			{
			    System.String name = value.asStr().ToLower();
				if (System.String.Equals(name, "inherit"))
				{
				    return null;
				}
				else if (System.String.Equals(name, "transparent"))
				{
				    return Color.createTransparent();
				}
				else if (System.String.Equals(name, "-moz-use-text-color"))
				{
				    return null;
				}
				else
				{
				    Color color = SimplifiedHTMLUtils.tryStrToColor(name);
				    if (color != null)
				    {
				        return color;
				    }
				    else
				    {
				        return null;
				    }
				}
			}
			else if (value.isLen())
			{
			    return null;
			}
			else if (value.isCol())
			{
				return value.asCol();
			}
			else if (value.isUrl())
			{
			    return null;
			}
			else
			{
				throw Err.errM(value);
			}
		}
		
		/// <summary>
		/// Length values pass through as given; the keywords thin, medium and thick become 1, 3 and
		/// 5 pixels. inherit, other strings, colors and URLs give null, and any other kind throws.
		/// </summary>
		private static Length tryGetLineWidth(PropertyValue value)
		{
			if (value.isStr())
			{
			    System.String name = value.asStr().ToLower();
				if (System.String.Equals(name, "inherit"))
				{
				    return null;
				}
				else if (System.String.Equals(name, "thin"))
				{
				    return THIN_WIDTH;
				}
				else if (System.String.Equals(name, "medium"))
				{
				    return MEDIUM_WIDTH;
				}
				else if (System.String.Equals(name, "thick"))
				{
				    return THICK_WIDTH;
				}
				else
				{
				    return null;
				}
			}
			else if (value.isLen())
			{
			    return value.asLen();
			}
			else if (value.isCol())
			{
			    return null;
			}
			else if (value.isUrl())
			{
			    return null;
			}
			else
			{
				throw Err.errM(value);
			}
		}
		
		/// <summary>
		/// Builds a separate line from the initial values; borderProperty calls it once per edge
		/// when the style has no border yet.
		/// </summary>
		private static RSBorderLine createDefaultLine()
		{
			RSBorderLine line = RSBorderLine.create(DEFAULT_STYLE, DEFAULT_WIDTH, DEFAULT_COLOR);
			return line;
		}
		
		public BorderStyle() : base()
		{
		}
	}
}
