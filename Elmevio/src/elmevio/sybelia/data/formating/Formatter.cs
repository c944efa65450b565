/*
 * Works out the formatting of paragraph text from a base font and a list of conditional content
 * modifiers. A modifier takes effect only when the shared ExprEvaluator returns true for its
 * expression against the selection values. The font style of each modifier that applies is merged
 * over the running font in array order, so later modifiers override earlier ones field by field.
 * After every merge the font is checked against TextMetrics, and a font it rejects gets its name
 * replaced with "Arial". formatText cuts a string into runs at the positions given by a
 * ParSelAccessor and sends each run through format.
 */
using System;
using ocean.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using elmevio.sybelia.data.expr;
using elmevio.sybelia.data.types;
using java.lang;

namespace elmevio.sybelia.data.formating
{
	public class Formatter
	{
	    /// <summary>
	    /// The only state held. It is shared by format, tryFormatBgColor and modifyFont to decide
	    /// which modifiers apply.
	    /// </summary>
	    private readonly ExprEvaluator evaluator;
		
        private Formatter(ExprEvaluator evaluator)
        {
            this.evaluator = evaluator;
        }
        
        public virtual FormattedParElem format(TextMetrics tm, RSParElem elem,
            RSContentModifierArray selections, ExprValues selValues)
        {
            bool isHidden = false;
            // The font is checked before the loop, so an element whose font TextMetrics rejects
            // gets "Arial" even when no modifier applies.
            if (!tm.isCorrectFont(elem.getFont()))
            {
                elem = elem.setFont(elem.getFont().setFontName("Arial"));
            }
            
            // Modifiers are applied in array order, each on top of the font left by the earlier
            // ones.
            for (int i = 0; i < selections.size(); i++)
            {
                RSContentModifier selection = selections.get(i);
                if (evaluator.getBoolean(selection.getExpr(), selValues))
                {
                    RSStyleModifier modif = selection.getModifier();
                    RSFont font = elem.getFont();
                    font = this.modify(font, modif.getFontStyle());
                    // The check is repeated after each merge because a modifier can bring in its
                    // own font name, which may also be rejected.
                    if (!tm.isCorrectFont(font))
                    {
                        font = font.setFontName("Arial");
                    }
                    elem = elem.setFont(font);
                    // Hiding only accumulates: once any applying modifier sets hidden to true, a
                    // later modifier with hidden false does not clear it. A modifier with no
                    // hidden value leaves the flag as it was.
                    java.lang.Boolean hidden = modif.tryGetIsHidden();
                    if (hidden != null && hidden.booleanValue())
                    {
                        isHidden = true;
                    }
                }
            }
            return FormattedParElem.create(elem, isHidden);
        }
        
        /// <summary>
        /// Runs start at charPos and end where sel.getNextTrimAfter says, so each run has a single
        /// set of modifiers. For example, with "Hello world" (length 11) and a trim at 6, the runs
        /// are "Hello " (0..6) and "world" (6..11). Empty text, or a charPos at or past the end,
        /// returns EMPTY. The loop ends only if getNextTrimAfter returns a position greater than
        /// charPos.
        /// </summary>
        public virtual FormattedParElems formatText(TextMetrics tm, string text,
            RSFont font, ParSelAccessor sel, int charPos)
        {
            FormattedParElems result = FormattedParElems.EMPTY;
            int lastPos = text.Length;
            while (charPos < lastPos)
            {
                int nextPos = sel.getNextTrimAfter(charPos, lastPos);
                RSParElem elem = RSParElem.create(font, 
                    RSParElemKind.createText(text.Substring(charPos, nextPos - charPos)));
                RSContentModifierArray selModif = 
                    sel.getModifiersAfterChar(charPos, nextPos);
                result = result.add(format(tm, elem, selModif, sel.getSelValues()));
                charPos = nextPos;
            }
            return result;
        }
        
        /// <summary>
        /// Each attribute is replaced only when the modifier sets it, and a null value keeps the
        /// incoming font's attribute. For example, a modifier that only sets bold to true turns a
        /// red italic font into a red bold italic font.
        /// </summary>
        private RSFont modify(RSFont font, RSFontModifier modif)
        {
            
            Color bgColor = modif.tryGetBgColor();
            if (bgColor != null)
            {
                font = font.setBgColor(bgColor);
            }
            java.lang.Boolean isBold = modif.tryGetBold();
            if (isBold != null)
            {
                font = font.setBold(isBold.booleanValue());
            }
            Color color = modif.tryGetColor();
            if (color != null)
            {
                font = font.setColor(color);
            }
            System.String fontName = modif.tryGetFontName();
            if (fontName != null)
            {
                font = font.setFontName(fontName);
            }
            Length fontSize = modif.tryGetFontSize();
            if (fontSize != null)
            {
                font = font.setFontSize(fontSize);
            }
            java.lang.Boolean italic = modif.tryGetItalic();
            if (italic != null)
            {
                font = font.setItalic(italic.booleanValue());
            }
            RSFont result = this.modifySpecialEffects(font, modif);
            return result;
        }
        
        private RSFont modifySpecialEffects(RSFont font, RSFontModifier modif)
        {
            Strike strike = modif.tryGetStrike();
            if (strike != null)
            {
                font = font.setStrike(strike);
            }
            SubSup subSup = modif.tryGetSubSup();
            if (subSup != null)
            {
                font = font.setSubSup(subSup);
            }
            Underline underline = modif.tryGetUnderline();
            if (underline != null)
            {
                font = font.setUnderline(underline);
            }
            Shade shade = modif.tryGetShade();
            if (shade != null)
            {
                font = font.setShade(shade);
            }
            Length density = modif.tryGetDensity();
            if (density != null)
            {
                font = font.setDensity(density);
            }
            RSFont result = font;
            return result;
        }
        
        public static Formatter create(ExprEvaluator evaluator)
        {
            Formatter result = new Formatter(evaluator);
            return result;
        }
        
        /// <summary>
        /// The background colour comes from the last applying modifier that sets one. The result is
        /// null when none does, and later matches overwrite earlier ones.
        /// </summary>
        public virtual Color tryFormatBgColor(RSContentModifierArray selections, 
            ExprValues selValues)
        {
            Color bgColor = null;
            for (int i = 0; i < selections.size(); i++)
            {
                RSContentModifier selection = selections.get(i);
                if (evaluator.getBoolean(selection.getExpr(), selValues))
                {
                    RSStyleModifier modif = selection.getModifier();
                    Color bg = modif.getFontStyle().tryGetBgColor();
                    if (bg != null)
                    {
                        bgColor = bg;
                    }
                }
            }
            Color result = bgColor;
            return result;
        }
        
        /// <summary>
        /// Uses the same font steps as format, including the "Arial" fallback before and after each
        /// merge. It works on a bare font and does not track hiding.
        /// </summary>
        public virtual RSFont modifyFont(TextMetrics tm, RSFont @base, 
            RSContentModifierArray modifiers, ExprValues selValues)
        {
            RSFont  font = ensureCorrectFont(tm, @base);
            for (int i = 0; i < modifiers.size(); i++)
            {
                RSContentModifier modif = modifiers.get(i);
                if (evaluator.getBoolean(modif.getExpr(), selValues))
                {
                    font = this.modify(font, modif.getModifier().getFontStyle());
                    font = ensureCorrectFont(tm, font);
                }
            }
            RSFont result = font;
            return result;
        }
        
        /// <summary>
        /// Returns the font unchanged when TextMetrics accepts it. Otherwise only the name is
        /// replaced, and every other attribute is kept.
        /// </summary>
        private static RSFont ensureCorrectFont(TextMetrics tm, RSFont font)
        {
            if (!tm.isCorrectFont(font))
            {
                font = font.setFontName("Arial");
            }
            RSFont result = font;
            return result;
        }
	}
}
