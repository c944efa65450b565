/*
 * Folds a table tag's inline CSS declarations into a SimplifiedHTMLTableStyle. setTableCSS walks
 * the declarations in order and hands each recognised property to a private handler, which takes
 * the current style and returns the one to keep, so a later declaration overwrites an earlier one.
 * The border handlers reuse any border already on the style, or start from an empty one, and
 * change only one aspect of it. Margins become an indent only when the style's horizontal
 * alignment is already set and matches that side. Values of an unexpected kind raise an error
 * through Err.errM.
 */
using System;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml;
using elmevio.reportschema.@base;
using ocean.common;
using elmevio.convertschema;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml {
   public class TableCSSHelper {
      /// <summary>
      /// Returns the updated style; callers must use the returned value. Unrecognised property
      /// names are skipped without error.
      /// </summary>
      public static SimplifiedHTMLTableStyle setTableCSS
         (SimplifiedHTMLTableStyle vTableStyle,
            Tag tag)
      {
         StyleDeclaration styleDeclaration = tag.getStyle();
         for (int i = 0; i < styleDeclaration.size(); i++) {
            string name = styleDeclaration.get(i).getName();
            PropertyValues values = styleDeclaration.get(i).getValues();
            // Names are compared lower-cased, so "Border-Color" matches. All four per-side
            // border-style names go to the same handler, so "border-left-style: dotted" restyles
            // the whole table border.
            if (name.ToLower().Equals("background")
               || name.ToLower().Equals("background-color"))
            {
               // The "background" shorthand is read like "background-color": only its colour parts
               // count, and an image URL is skipped.
               vTableStyle = setTableCSSBackgroundColor
               (vTableStyle, values);
            } else if (name.ToLower().Equals("border")) {
               vTableStyle = setTableCSSBorder
               (vTableStyle, values);
            } else if (name.ToLower().Equals("border-style")
               || name.ToLower().Equals("border-right-style")
               || name.ToLower().Equals("border-top-style")
               || name.ToLower().Equals("border-left-style")
               || name.ToLower().Equals("border-bottom-style"))
            {
               vTableStyle = setTableCSSBorderStyle
               (vTableStyle, values);
            } else if (name.ToLower().Equals("border-width")) {           
               // Border width, style and colour each reuse the border left by earlier
               // declarations, so "border-color" then "border-width" keeps both.
               vTableStyle = setTableCSSBorderWidth(vTableStyle, values);
            } else if (name.ToLower().Equals("width")) {
               vTableStyle = setTableCSSWidth
               (vTableStyle, values);
            } else if (name.ToLower().Equals("border-color")) {
               vTableStyle = setTableCSSBorderColor
               (vTableStyle, values);
            } else if (name.ToLower().Equals("margin-left")) {
               vTableStyle = setTableCSSLeftMargin(vTableStyle, values);
            } else if (name.ToLower().Equals("margin-right")) {
               vTableStyle = setTableCSSRightMargin(vTableStyle, values);
            }
         }
         // Only this returned style carries the changes; the caller's reference is replaced, not
         // relied on.
         return vTableStyle;
      }

      private static SimplifiedHTMLTableStyle setTableCSSBorder
            (SimplifiedHTMLTableStyle vTableStyle,
               PropertyValues value)
      {
         // Starting from the existing border keeps parts already set by earlier declarations.
         SimplifiedTableBorderCSSStyle border = vTableStyle.tryGetBorder();
         if (border == null)
            border = SimplifiedTableBorderCSSStyle.create
            (null, null, null);
         // Parsing of the border shorthand is delegated to TdCSSHelper.setTdCSSBorderCell, the
         // routine used for cell borders.
         border = TdCSSHelper.setTdCSSBorderCell(value, border);
         vTableStyle = vTableStyle.setBorder(border);
         return vTableStyle;
      }

      private static SimplifiedHTMLTableStyle setTableCSSBackgroundColor
            (SimplifiedHTMLTableStyle vTableStyle,
               PropertyValues value)
      {
         // Every colour value is applied in turn, so if several appear the last one wins.
         for (int j = 0; j < value.size(); j++) {
            PropertyValue value1 = value.get(j);
            if (value1.isStr()) {
               // tryStrToColor gives null for a string it cannot read as a colour, and then the
               // background is left as it was.
               Color color = SimplifiedHTMLUtils.tryStrToColor
               (value1.asStr());
               if (color != null)
                  vTableStyle = vTableStyle.setBgColor(color);
            } else if (value1.isLen()) {
               // A length such as a background position is read and discarded.
               value1.asLen();
            } else if (value1.isCol()) {
               vTableStyle = vTableStyle.setBgColor
               (value1.asCol());
            } else if (value1.isUrl()) {
               continue;
            } else {
               // Any value that is not a string, length, colour or URL ends the import with an
               // error.
               throw Err.errM(value1);
            }
         }
         return vTableStyle;
      }

      private static SimplifiedHTMLTableStyle setTableCSSBorderStyle
            (SimplifiedHTMLTableStyle vTableStyle,
               PropertyValues value)
      {
         SimplifiedTableBorderCSSStyle border = vTableStyle.tryGetBorder();
         if (border == null)
            border = SimplifiedTableBorderCSSStyle.create
            (null, null, null);
         // Only keyword strings change the line style. Lengths, colours and URLs that a
         // shorthand-like value may carry are skipped.
         for (int j = 0; j < value.size(); j++) {
            PropertyValue value1 = value.get(j);
            if (value1.isStr()) {
               border = setTableCSSBorderLineStyle(border, value1.asStr());
               // The border is stored after each keyword, so with "dotted solid" the style ends up
               // solid.
               vTableStyle = vTableStyle.setBorder(border);
            } else if (value1.isLen()) {
               continue;
            } else if (value1.isCol()) {
               continue;
            } else if (value1.isUrl()) {
               continue;
            } else {
               throw Err.errM(value1);
            }
         }
         return vTableStyle;
      }

      /// <summary>
      /// Maps a CSS line-style keyword, case-insensitively. "hidden" is treated the same as "none".
      /// Any other keyword, such as "double" or "groove", returns the border unchanged.
      /// </summary>
      public static SimplifiedTableBorderCSSStyle setTableCSSBorderLineStyle
            (SimplifiedTableBorderCSSStyle border,
               string r)
      {
         if (r.ToLower().Equals("none"))
            border = border.setStyle(LineStyle.createNone());
         else if (r.ToLower().Equals("hidden"))
            border = border.setStyle(LineStyle.createNone());
         else if (r.ToLower().Equals("solid"))
            border = border.setStyle(LineStyle.createSolid());
         else if (r.ToLower().Equals("dotted"))
            border = border.setStyle(LineStyle.createDotted());
         else if (r.ToLower().Equals("dashed"))
            border = border.setStyle(LineStyle.createDashed());
         return border;
      }

      private static SimplifiedHTMLTableStyle setTableCSSBorderColor
            (SimplifiedHTMLTableStyle vTableStyle,
               PropertyValues value)
      {
         SimplifiedTableBorderCSSStyle border =
            vTableStyle.tryGetBorder();
         if (border == null)
            border = SimplifiedTableBorderCSSStyle.create
            (null, null, null);
         for (int j = 0; j < value.size(); j++) {
            PropertyValue value1 = value.get(j);
            if (value1.isStr()) {
               Color color = SimplifiedHTMLUtils.tryStrToColor
               (value1.asStr());
               // An unreadable colour string keeps the old colour.
               if (color != null)
                  border = border.setColor(color);
               // The border is stored even when no colour was read, so a table that had no border
               // now gets an empty one.
               vTableStyle = vTableStyle.setBorder(border);
            } else if (value1.isLen()) {
               continue;
            } else if (value1.isCol()) {
               border = border.setColor(value1.asCol());
               vTableStyle = vTableStyle.setBorder(border);
            } else if (value1.isUrl()) {
               continue;
            } else {
               throw Err.errM(value1);
            }
         }
         return vTableStyle;
      }

      private static SimplifiedHTMLTableStyle setTableCSSBorderWidth
            (SimplifiedHTMLTableStyle vTableStyle,
               PropertyValues value)
      {
         // Strings are width keywords and lengths are taken as given; colours and URLs are
         // ignored.
         SimplifiedTableBorderCSSStyle border =
            vTableStyle.tryGetBorder();
         if (border == null)
            border = SimplifiedTableBorderCSSStyle.create
            (null, null, null);
         for (int j = 0; j < value.size(); j++) {
            PropertyValue value1 = value.get(j);
            if (value1.isStr()) {
               border = setTableCSSBorderWidthHelper
               (border, value1.asStr());
               vTableStyle = vTableStyle.setBorder(border);
            } else if (value1.isLen()) {
               // A parsed CSS length such as 2px is stored as the width without conversion.
               border = border.setWidth(value1.asLen());
               vTableStyle = vTableStyle.setBorder(border);
            } else if (value1.isCol()) {
               continue;
            } else if (value1.isUrl()) {
               continue;
            } else {
               throw Err.errM(value1);
            }
         }
         return vTableStyle;
      }

      private static SimplifiedTableBorderCSSStyle
         setTableCSSBorderWidthHelper
            (SimplifiedTableBorderCSSStyle border,
               string r)
      {
         // Keywords map to points: thin 1pt, medium 2pt, thick 3pt. Any other string, for example
         // "auto", falls back to the medium 2pt.
         if (r.ToLower().Equals("thin"))
            border = border.setWidth(elmevio.reportschema.@base.
               LengthHelper.createPt(1d));
         else if (r.ToLower().Equals("medium"))
            border = border.setWidth(elmevio.reportschema.@base.
               LengthHelper.createPt(2d));
         else if (r.ToLower().Equals("thick"))
            border = border.setWidth(elmevio.reportschema.@base.
               LengthHelper.createPt(3d));
         else
            border = border.setWidth(elmevio.reportschema.@base.
               LengthHelper.createPt(2d));
         return border;
      }

      private static SimplifiedHTMLTableStyle setTableCSSWidth
            (SimplifiedHTMLTableStyle vTableStyle,
               PropertyValues value)
      {
         // A string value only counts when it is a percentage: "50%" sets a 50% width, but "200"
         // is ignored because tryGetWidthPercentageOnly needs a trailing %.
         for (int j = 0; j < value.size(); j++) {
            PropertyValue value1 =
               value.get(j);
            if (value1.isStr()) {
               Length l = TableTagHelper.tryGetWidthPercentageOnly
               (value1.asStr());
               if (l != null)
                  vTableStyle = vTableStyle.setWidth(l);
            } else if (value1.isLen()) {
               // Parsed lengths, such as 300px, become the width directly.
               vTableStyle = vTableStyle.setWidth(value1.asLen());
            } else if (value1.isCol()) {
               continue;
            } else if (value1.isUrl()) {
               continue;
            } else {
               throw Err.errM(value1);
            }
         }
         return vTableStyle;
      }

      private static SimplifiedHTMLTableStyle setTableCSSLeftMargin
            (SimplifiedHTMLTableStyle vTableStyle,
               PropertyValues value)
      {
         // A left margin is only taken as the table's indent when the table is aligned left. That
         // alignment must already be on the style, so it has to be set before this runs.
         elmevio.reportschema.document.RSHAlign align =
            vTableStyle.tryGetHAlign();
         // With no alignment set, the margin is dropped.
         if (align == null)
            return vTableStyle;
         else if (align.isLeft()) {
            for (int i = 0; i < value.size(); i++) {
               PropertyValue value1 = value.get(i);
               if (value1.isStr()) {
                  Length l =
                     TableTagHelper.tryGetWidthPercentageOnly(value1.asStr());
                  // As with width, only a percentage string is used; other strings are ignored.
                  if (l != null)
                     vTableStyle = vTableStyle.setIndent(l);
               } else if (value1.isLen()) {
                  vTableStyle = vTableStyle.setIndent(value1.asLen());
               } else if (value1.isCol()) {
                  continue;
               } else if (value1.isUrl()) {
                  continue;
               } else {
                  throw Err.errM(value1);
               }
            }
         } else if (align.isRight()) {
            // For right or centre alignment the left margin has no effect on the indent.
            return vTableStyle;
         } else if (align.isCenter()) {
            return vTableStyle;
         } else {
            // An alignment that is neither left, right nor centre raises an error.
            throw Err.errM(align);
         }
         return vTableStyle;
      }

      private static SimplifiedHTMLTableStyle setTableCSSRightMargin
            (SimplifiedHTMLTableStyle vTableStyle,
               PropertyValues value)
      {
         // Mirrors the left-margin case: the right margin becomes the indent only for a
         // right-aligned table, and it writes the same indent field.
         elmevio.reportschema.document.RSHAlign align =
            vTableStyle.tryGetHAlign();
         if (align == null)
            return vTableStyle;
         else if (align.isRight()) {
            for (int j = 0; j < value.size(); j++) {
               PropertyValue value1 = value.get(j);
               if (value1.isStr()) {
                  Length l =
                     TableTagHelper.tryGetWidthPercentageOnly
                        (value1.asStr());
                  // A percentage string like "10%" sets a 10% indent measured from the right side.
                  if (l != null)
                     vTableStyle = vTableStyle.setIndent(l);
               } else if (value1.isLen()) {
                  vTableStyle = vTableStyle.setIndent(value1.asLen());
               } else if (value1.isCol()) {
                  continue;
               } else if (value1.isUrl()) {
                  continue;
               } else {
                  throw Err.errM(value1);
               }
            }
         } else if (align.isLeft()) {
            return vTableStyle;
         } else if (align.isCenter()) {
            return vTableStyle;
         } else {
            // Any alignment other than left, right or centre raises an error, as on the left side.
            throw Err.errM(align);
         }
         return vTableStyle;
      }
   }
}
