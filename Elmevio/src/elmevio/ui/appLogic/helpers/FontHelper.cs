/*
 * Builds a new default FontOption on each call: Arial at 12 pt, black text on a white background,
 * with both boolean flags false and no strike, sub or superscript, underline or shade.
 */
using System;
using elmevio.logic.intf.types;
using elmevio.reportschema;
using java.lang;
using elmevio.reportschema.@base;


namespace elmevio.ui.appLogic.helpers {
    public class FontHelper {

        public static FontOption getDefaultFontOption() {
            // Colours are stored as strings produced by ColorHelper.toString from RGB values.
            Color color = Color.createColor(ColorHelper.toString(elmevio.ui.compLib.types.RGB.create(0, 0, 0)));
            Color background = Color.createColor(ColorHelper.toString(elmevio.ui.compLib.types.RGB.create(255, 255, 255)));
        	
        	
            return FontOption.create("Arial", LengthHelper.createPt(12), 
                    LengthHelper.createZero(),
                    color,
                    background,
                    
                    java.lang.Boolean.FALSE, java.lang.Boolean.FALSE, Strike.createNone(), SubSup.createNone(), Underline.createNone(), Shade.createNone());
        }
    }

}
