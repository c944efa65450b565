/*
 * Translates the CSS declarations of a parsed table cell tag into a SimplifiedHTMLTableCellStyle.
 * setTdThCSS walks the declarations, matches each lower-cased property name and passes its value
 * list to one setter. Each setter returns an updated style that is assigned back and fed to the
 * next, so a later declaration overrides an earlier one for the same field. Border setters either
 * change one side, fetching or creating the border set and that side first, or apply one value to
 * all four sides. Each value loop uses the string, length, color or url parts it understands,
 * skips the rest, and throws for any other kind.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml{
/// <summary>
/// Holds only static helpers and a default constructor. There are no fields, so each call depends
/// solely on the style and values passed in and on what the called helpers return.
/// </summary>
public class TdCSSHelper 
{
    /// <summary>
    /// Entry point for a td or th tag. Example: declarations "border: 1px solid" then
    /// "border-top-width: 3px" first give all four sides width 1px and pass "solid" to the
    /// line-style helper for each side; the second then sets only the top width to 3px. In the
    /// reverse order the shorthand runs last and the top width ends as 1px, so declaration order
    /// matters. Properties not listed below fall through every branch and leave the style as it
    /// was.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdThCSS(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.Tag tag)
    {
        elmevio.convertschema.StyleDeclaration theStyles = tag.getStyle();
        // Declarations are read by index in their stored order. The style returned by each branch
        // replaces styleTd before the next declaration is read.
        for (int i = 0; i < theStyles.size(); i++)
        {
            String propName = theStyles.get(i).getName(); 
            elmevio.convertschema.PropertyValues theValues = theStyles.get(i).getValues();
            
            // Only the property name is lower-cased here, so "Text-Align" matches as well. Each
            // setter lower-cases or parses its own values as it needs.
            if(StringImpl.equals(StringImpl.toLowerCase(propName),"text-align"))
           {
               styleTd = setTdCSSHAlign(styleTd,theValues);
           }
           else if(StringImpl.equals(StringImpl.toLowerCase(propName),"direction"))
           {
               styleTd = setTdCSSDirection(styleTd,theValues);
           }
           else if(StringImpl.equals(StringImpl.toLowerCase(propName),"vertical-align"))
		   {
               styleTd = setTdCSSVAlign(styleTd,theValues);
		   }
		   else if(StringImpl.equals(StringImpl.toLowerCase(propName),"width"))
		   {
               styleTd = setTdCSSWidth(styleTd,theValues);
		   }
		   else if(StringImpl.equals(StringImpl.toLowerCase(propName),"border-bottom"))
		   {
               styleTd = setTdCSSBorderBottom(styleTd,theValues);
		   }
		   else if(StringImpl.equals(StringImpl.toLowerCase(propName),"border-top"))
		   {
               styleTd = setTdCSSBorderTop(styleTd,theValues);
		   }
		   else if(StringImpl.equals(StringImpl.toLowerCase(propName),"border-left"))
		   {
               styleTd = setTdCSSBorderLeft(styleTd,theValues);
		   }
		   else if(StringImpl.equals(StringImpl.toLowerCase(propName),"border-right"))
		   {
               styleTd = setTdCSSBorderRight(styleTd,theValues);
		   }
		   else if(StringImpl.equals(StringImpl.toLowerCase(propName),"background") || StringImpl.equals(StringImpl.toLowerCase(propName),"background-color"))
		   {
               styleTd = setTdCSSBackgroundColor(styleTd,theValues);
		   }
		   else if(StringImpl.equals(StringImpl.toLowerCase(propName),"border-color"))
		   {
               styleTd = setTdCSSBordersColor(styleTd,theValues);
		   }
		   else if(StringImpl.equals(StringImpl.toLowerCase(propName),"border"))
		   {
               styleTd = setTdCSSBorder(styleTd,theValues);
		   }
           else if (StringImpl.equals(StringImpl.toLowerCase(propName), "border-top-width")) 
           {
               styleTd = setTdCSSBorderTopWidth(styleTd,theValues);
           }
           else if (StringImpl.equals(StringImpl.toLowerCase(propName), "border-bottom-width")) 
           {
               styleTd = setTdCSSBorderBottomWidth(styleTd, theValues);
           }
           else if (StringImpl.equals(StringImpl.toLowerCase(propName), "border-right-width"))
           {
               styleTd = setTdCSSBorderRightWidth(styleTd, theValues);
           }
           else if (StringImpl.equals(StringImpl.toLowerCase(propName), "border-left-width")) 
           {
               styleTd = setTdCSSBorderLeftWidth(styleTd, theValues);
           }
        }
        
        
        // When no declaration matched, this is the same style that was passed in.
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Handles border-top-width. The border set and its top side are fetched or created, only
    /// length parts of the value change the side's width, and the side is then stored back into the
    /// set and the set into the style. The bottom, right and left variants below follow the same
    /// steps for their own side.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderTopWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle geno_set,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS sBoders = geno_set.tryGetBorder();
        // A cell without a border set gets one built from nulls so the side below has somewhere to
        // be stored.
        if(sBoders == null)
        {
            sBoders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = sBoders.tryGetTop();
        if(border == null)
        {
            // Elsewhere in this class the first argument of create is the width and the third is
            // the color, so a side built from three nulls carries none of them yet.
            border = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        }
        // The side, the border set and the style are each returned and assigned back. Dropping any
        // of these assignments would leave the width out of the style handed back.
        border = setTdCSSBorderWidthCell(value,border);
        sBoders = sBoders.setTop(border);
        geno_set = geno_set.setBorder(sBoders);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = geno_set;
        return retRetValue;
    }
    
    /// <summary>
    /// Same steps as the top variant, but reads and writes the bottom side only.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderBottomWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle geno_set,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS sBoders = geno_set.tryGetBorder();
        if(sBoders == null)
        {
            sBoders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = sBoders.tryGetBottom();
        if(border == null)
        {
            border = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        }
        border = setTdCSSBorderWidthCell(value,border);
        sBoders = sBoders.setBottom(border);
        geno_set = geno_set.setBorder(sBoders);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = geno_set;
        return retRetValue;
    }
    
    /// <summary>
    /// Same steps as the top variant, but reads and writes the right side only.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderRightWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle geno_set,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS sBoders = geno_set.tryGetBorder();
        if(sBoders == null)
        {
            sBoders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = sBoders.tryGetRight();
        if(border == null)
        {
            border = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        }
        border = setTdCSSBorderWidthCell(value,border);
        sBoders = sBoders.setRight(border);
        geno_set = geno_set.setBorder(sBoders);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = geno_set;
        return retRetValue;
    }
    
    /// <summary>
    /// Same steps as the top variant, but reads and writes the left side only.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderLeftWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle geno_set,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS sBoders = geno_set.tryGetBorder();
        if(sBoders == null)
        {
            sBoders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = sBoders.tryGetLeft();
        if(border == null)
        {
            border = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        }
        border = setTdCSSBorderWidthCell(value,border);
        sBoders = sBoders.setLeft(border);
        geno_set = geno_set.setBorder(sBoders);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = geno_set;
        return retRetValue;
    }
    
    /// <summary>
    /// Used by the four width longhands. Only length parts change the side; strings, colors and
    /// urls are skipped, so a keyword width given as a string leaves the current width unchanged.
    /// When several lengths appear, each replaces the previous one and the last wins, for example
    /// 2px then 4px ends as 4px.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle setTdCSSBorderWidthCell(elmevio.convertschema.PropertyValues value,elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border)
    {
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                continue;
            }
            else if (val.isLen())
            {
                border = border.setWidth(val.asLen());
                continue;
            }
            else if (val.isCol()) 
            {
                continue;
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                // Any value that is not a string, length, color or url stops the whole conversion
                // with the exception built by Err.errM for that value.
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle retRetValue;
        retRetValue = border;
        return retRetValue;
    }
    
    /// <summary>
    /// Handles the width property. A string part is run through
    /// TableTagHelper.tryGetWidthPercentageOnly and used only when that helper returns a Length; on
    /// null the width is left as it was. A length part is used directly. Colors and urls are
    /// skipped, and with several usable parts the last one wins.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                elmevio.reportschema.@base.Length width = TableTagHelper.tryGetWidthPercentageOnly(val.asStr()); 
                if(width != null)
                {
                    styleTd = styleTd.setWidth(width);
                }
            }
            else if (val.isLen())
            {
                styleTd = styleTd.setWidth(val.asLen());
            }
            else if (val.isCol()) 
            {
                continue;
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Handles the border-bottom shorthand. Unlike the width longhands it sends the values through
    /// setTdCSSBorderCell, so width, line style and color can all change on the bottom side. The
    /// side and border set are fetched or created first, then stored back in that order.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderBottom(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS theBorders = styleTd.tryGetBorder();
        if(theBorders == null)
        {
            theBorders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = theBorders.tryGetBottom();
        if(border == null)
        {
            border = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        }
        border = setTdCSSBorderCell(value,border);
        theBorders = theBorders.setBottom(border);
        styleTd = styleTd.setBorder(theBorders);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Same as the bottom shorthand, but reads and writes the top side only.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderTop(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS theBorders = styleTd.tryGetBorder();
        if(theBorders == null)
        {
            theBorders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = theBorders.tryGetTop();
        if(border == null)
        {
            border = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        }
        border = setTdCSSBorderCell(value,border);
        theBorders = theBorders.setTop(border);
        styleTd = styleTd.setBorder(theBorders);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Same as the bottom shorthand, but reads and writes the left side only.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderLeft(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle geno_set,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS sBoders = geno_set.tryGetBorder();
        if(sBoders == null)
        {
            sBoders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = sBoders.tryGetLeft();
        if(border == null)
        {
            border = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        }
        border = setTdCSSBorderCell(value,border);
        sBoders = sBoders.setLeft(border);
        geno_set = geno_set.setBorder(sBoders);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = geno_set;
        return retRetValue;
    }
    
    /// <summary>
    /// Same as the bottom shorthand, but reads and writes the right side only.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderRight(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS newBorders = styleTd.tryGetBorder();
        if(newBorders == null)
        {
            newBorders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = newBorders.tryGetRight();
        if(border == null)
        {
            border = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        }
        border = setTdCSSBorderCell(value,border);
        newBorders = newBorders.setRight(border);
        styleTd = styleTd.setBorder(newBorders);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Applies one side shorthand's value list to a single side. Lengths set the width, color parts
    /// set the color, urls are skipped. Each string goes both to the line-style helper and to the
    /// color parser, so one word can be handled as a style and, if it parses as a color, also set
    /// the color. Example: parts 1px, "dashed" and a color give width 1px, the line style from
    /// "dashed", and that color. Repeated kinds overwrite each other in order.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle setTdCSSBorderCell(elmevio.convertschema.PropertyValues value,elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border)
    {
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                border = TableCSSHelper.setTableCSSBorderLineStyle(border,val.asStr());
                // The color parser is tried after the line-style helper has run on the same
                // string. A null result means the string is not a color and the side's color is
                // left alone.
                elmevio.reportschema.@base.Color col = SimplifiedHTMLUtils.tryStrToColor(val.asStr()); 
                if(col != null)
                {
                    border = border.setColor(col);
                }
            }
            else if (val.isLen())
            {
                border = border.setWidth(val.asLen());
            }
            else if (val.isCol()) 
            {
                border = border.setColor(val.asCol());
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle retRetValue;
        retRetValue = border;
        return retRetValue;
    }
    
    /// <summary>
    /// Handles background and background-color. A string part is kept only when tryStrToColor
    /// returns a color. A color part is used directly. Lengths and urls are skipped, and with
    /// several color parts the last one sets the background.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBackgroundColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                elmevio.reportschema.@base.Color col = SimplifiedHTMLUtils.tryStrToColor(val.asStr()); 
                if(col != null)
                {
                    styleTd = styleTd.setBgColor(col);
                }
            }
            else if (val.isLen()) 
            {
                continue;
            }
            else if (val.isCol())
            {
                styleTd = styleTd.setBgColor(val.asCol());
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Handles the border shorthand. Each part is applied to all four sides: strings as line style
    /// and, if they parse, as color; lengths as width; color parts as color. The style's border is
    /// reset after every change, so the returned style always holds the latest set. With an empty
    /// value list the loop never runs, the border set created above is never stored, and the style
    /// comes back unchanged.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorder(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS theBorders = styleTd.tryGetBorder();
        if(theBorders == null)
        {
            theBorders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                // The line style is applied before the same string is tried as a color. A word
                // that is both is applied both ways.
                theBorders = setTdCSSBorderStyle(theBorders,val.asStr());
                styleTd = styleTd.setBorder(theBorders);
                elmevio.reportschema.@base.Color col = SimplifiedHTMLUtils.tryStrToColor(val.asStr()); 
                if(col != null)
                {
                    theBorders = setTdCSSBorderColor(theBorders,col);
                    styleTd = styleTd.setBorder(theBorders);
                }
            }
            else if (val.isLen())
            {
                theBorders = setTdCSSBorderWidth(theBorders,val.asLen());
                styleTd = styleTd.setBorder(theBorders);
            }
            else if (val.isCol())
            {
                theBorders = setTdCSSBorderColor(theBorders,val.asCol());
                styleTd = styleTd.setBorder(theBorders);
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Handles border-color. Only color parts, whether given as strings that parse or as color
    /// values, are used, and each is applied to all four sides. Lengths and urls are skipped. With
    /// no usable part the border set created above is not stored and the style is returned as it
    /// came.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBordersColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS theBorders = styleTd.tryGetBorder();
        if(theBorders == null)
        {
            theBorders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                elmevio.reportschema.@base.Color col = SimplifiedHTMLUtils.tryStrToColor(val.asStr()); 
                if(col != null)
                {
                    theBorders = setTdCSSBorderColor(theBorders,col);
                    styleTd = styleTd.setBorder(theBorders);
                }
            }
            else if (val.isLen()) 
            {
                continue;
            }
            else if (val.isCol()) 
            {
                theBorders = setTdCSSBorderColor(theBorders,val.asCol());
                styleTd = styleTd.setBorder(theBorders);
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Sets color r on all four sides, in the order bottom, left, right, top. An existing side
    /// keeps its width and line style and only has its color replaced. A missing side receives
    /// newBorder, a side holding only r. Example: a set with only a top side of width 2px ends with
    /// top at 2px and color r, while bottom, left and right each get the color-only side.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS setTdCSSBorderColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS borders,elmevio.reportschema.@base.Color r)
    {
        // The same newBorder value is stored for every side that was missing, rather than one per
        // side.
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle newBorder = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,r);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = borders.tryGetBottom();
        if(border == null)
        {
            borders = borders.setBottom(newBorder);
        }
        else
        {
            border = border.setColor(r);
            borders = borders.setBottom(border);
        }
        border = borders.tryGetLeft();
        if(border == null)
        {
            borders = borders.setLeft(newBorder);
        }
        else
        {
            border = border.setColor(r);
            borders = borders.setLeft(border);
        }
        border = borders.tryGetRight();
        if(border == null)
        {
            borders = borders.setRight(newBorder);
        }
        else
        {
            border = border.setColor(r);
            borders = borders.setRight(border);
        }
        border = borders.tryGetTop();
        if(border == null)
        {
            borders = borders.setTop(newBorder);
        }
        else
        {
            border = border.setColor(r);
            borders = borders.setTop(border);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS retRetValue;
        retRetValue = borders;
        return retRetValue;
    }
    
    /// <summary>
    /// Applies line style r to all four sides in the same order and with the same rules as the
    /// color helper above. Existing sides go through TableCSSHelper.setTableCSSBorderLineStyle,
    /// which keeps their other fields. Missing sides get newBorder, an empty side that has been
    /// through that same helper.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS setTdCSSBorderStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS borders,String r)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle newBorder = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        
		newBorder = TableCSSHelper.setTableCSSBorderLineStyle(newBorder,r);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = borders.tryGetBottom();
        if(border == null)
        {
            borders = borders.setBottom(newBorder);
        }
        else
        {
            border = TableCSSHelper.setTableCSSBorderLineStyle(border,r);
            borders = borders.setBottom(border);
        }
        border = borders.tryGetLeft();
        if(border == null)
        {
            borders = borders.setLeft(newBorder);
        }
        else
        {
            border = TableCSSHelper.setTableCSSBorderLineStyle(border,r);
            borders = borders.setLeft(border);
        }
        border = borders.tryGetRight();
        if(border == null)
        {
            borders = borders.setRight(newBorder);
        }
        else
        {
            border = TableCSSHelper.setTableCSSBorderLineStyle(border,r);
            borders = borders.setRight(border);
        }
        border = borders.tryGetTop();
        if(border == null)
        {
            borders = borders.setTop(newBorder);
        }
        else
        {
            border = TableCSSHelper.setTableCSSBorderLineStyle(border,r);
            borders = borders.setTop(border);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS retRetValue;
        retRetValue = borders;
        return retRetValue;
    }
    
    /// <summary>
    /// Applies width r to all four sides with the same pattern. Existing sides keep their line
    /// style and color and only get the new width. Missing sides receive a side created with r as
    /// its only value.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS setTdCSSBorderWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS borders,elmevio.reportschema.@base.Length r)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle newBorder = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(r,null,null);
        
		elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = borders.tryGetBottom();
        if(border == null)
        {
            borders = borders.setBottom(newBorder);
        }
        else
        {
            border = border.setWidth(r);
            borders = borders.setBottom(border);
        }
        border = borders.tryGetLeft();
        if(border == null)
        {
            borders = borders.setLeft(newBorder);
        }
        else
        {
            border = border.setWidth(r);
            borders = borders.setLeft(border);
        }
        border = borders.tryGetRight();
        if(border == null)
        {
            borders = borders.setRight(newBorder);
        }
        else
        {
            border = border.setWidth(r);
            borders = borders.setRight(border);
        }
        border = borders.tryGetTop();
        if(border == null)
        {
            borders = borders.setTop(newBorder);
        }
        else
        {
            border = border.setWidth(r);
            borders = borders.setTop(border);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS retRetValue;
        retRetValue = borders;
        return retRetValue;
    }
    
    /// <summary>
    /// Overload taking a value list: only string parts are used, each handed to setTdBorder for all
    /// four sides. Lengths, colors and urls are skipped. setTdThCSS does not call it.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSBorderStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS theBorders = styleTd.tryGetBorder();
        if(theBorders == null)
        {
            theBorders = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(null,null,null,null);
        }
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                theBorders = setTdBorder(theBorders,val.asStr());
            }
            else if (val.isLen()) 
            {
                continue;
            }
            else if (val.isCol()) 
            {
                continue;
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Applies line style r to all four sides with the same steps as the string overload of
    /// setTdCSSBorderStyle. Existing sides are run through the line-style helper, and missing sides
    /// get an empty side that has been through it.
    /// </summary>
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS setTdBorder(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS borders,String r)
    {
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle newBorder = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null,null,null);
        
		newBorder = TableCSSHelper.setTableCSSBorderLineStyle(newBorder,r);
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border = borders.tryGetBottom();
        if(border == null)
        {
            borders = borders.setBottom(newBorder);
        }
        else
        {
            border = TableCSSHelper.setTableCSSBorderLineStyle(border,r);
            borders = borders.setBottom(border);
        }
        border = borders.tryGetLeft();
        if(border == null)
        {
            borders = borders.setLeft(newBorder);
        }
        else
        {
            border = TableCSSHelper.setTableCSSBorderLineStyle(border,r);
            borders = borders.setLeft(border);
        }
        border = borders.tryGetRight();
        if(border == null)
        {
            borders = borders.setRight(newBorder);
        }
        else
        {
            border = TableCSSHelper.setTableCSSBorderLineStyle(border,r);
            borders = borders.setRight(border);
        }
        border = borders.tryGetTop();
        if(border == null)
        {
            borders = borders.setTop(newBorder);
        }
        else
        {
            border = TableCSSHelper.setTableCSSBorderLineStyle(border,r);
            borders = borders.setTop(border);
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS retRetValue;
        retRetValue = borders;
        return retRetValue;
    }
    
    /// <summary>
    /// Maps vertical-align keywords, compared in lower case. "top", "text-top" and "super" become
    /// top; "bottom", "text-bottom" and "sub" become bottom; "middle" becomes middle. Any other
    /// string, for example "baseline", leaves the alignment as it was. A length such as 5px is
    /// skipped rather than mapped.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSVAlign(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                if((StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "top")) || (StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "text-top")) || (StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "super")))
                {
                    styleTd = styleTd.setVAlign(elmevio.reportschema.document.RSVAlign.createTop());
                }
                else if((StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "bottom")) || (StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "text-bottom")) || (StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "sub")))
                {
                    styleTd = styleTd.setVAlign(elmevio.reportschema.document.RSVAlign.createBottom());
                }
                else if((StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "middle")))
                {
                    styleTd = styleTd.setVAlign(elmevio.reportschema.document.RSVAlign.createMiddle());
                }
            }
            else if (val.isLen()) 
            {
                continue;
            }
            else if (val.isCol()) 
            {
                continue;
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Maps the direction keywords "ltr" and "rtl", compared in lower case. Any other string, and
    /// any length, color or url part, leaves the direction unchanged. When both keywords appear,
    /// the last one wins.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSDirection(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                if(StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "ltr"))
                {
                    styleTd = styleTd.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
                }
                else if(StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "rtl"))
                {
			        styleTd = styleTd.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
                }
            }
            else if (val.isLen()) 
            {
                continue;
            }
            else if (val.isCol()) 
            {
                continue;
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }
    
    /// <summary>
    /// Maps text-align keywords "left", "center" and "right", compared in lower case, to the cell's
    /// horizontal alignment. Other strings, for example "justify", leave the alignment unchanged,
    /// and non-string parts are skipped.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
    private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTdCSSHAlign(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd,elmevio.convertschema.PropertyValues value)
    {
        for (int i = 0; i < value.size(); i++)
        {
            elmevio.convertschema.PropertyValue val = value.get(i);
            if (val.isStr()) 
            {
                if(StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "left"))
                {
				    styleTd = styleTd.setHAlign(elmevio.reportschema.document.RSHAlign.createLeft());
                }
                else if(StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "center"))
                {
                    styleTd = styleTd.setHAlign(elmevio.reportschema.document.RSHAlign.createCenter());
                }
                else if(StringImpl.equals(StringImpl.toLowerCase(val.asStr()), "right"))
                {
                    styleTd = styleTd.setHAlign(elmevio.reportschema.document.RSHAlign.createRight());
                }
            }
            else if (val.isLen()) 
            {
                continue;
            }
            else if (val.isCol()) 
            {
                continue;
            }
            else if (val.isUrl()) 
            {
                continue;
            }
            else 
            {
                throw Err.errM(val);
            }
        }
        elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle retRetValue;
        retRetValue = styleTd;
        return retRetValue;
    }

    public TdCSSHelper()
    {
    }
    
    /// <summary>
    /// Calls ObjectImpl.clone on this before returning the runtime's shallow copy. The attribute
    /// records CloneNotSupportedException as the exception this method may throw.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    /// <summary>
    /// The text comes from ObjectImpl.jloToString for this instance. The class has no fields, so
    /// nothing of its own feeds into the result.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override System.String ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
}
