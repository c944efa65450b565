/*
 * Converts between the logic-layer ELStyle, the manipulation-layer Manip* styles and the fully
 * resolved NewElemStyle, and merges partial styles field by field. extractNewElemStyle resolves
 * every unset value from Defaults, and setNewElemBorder can then overlay border lines on the
 * result. The extractManip*, convert* and mk* methods only copy fields and leave nulls as they
 * are. The createCurrent* and update methods merge two styles with opposite precedence, depending
 * on which argument's non-null values win. The border helpers turn per-side border lines into
 * BorderMatch flags, and turn qualifiers into BorderModifier values; every setter's result is
 * assigned back before use.
 */
using System;

using elmevio.reportschema.document;

using elmevio.manip.intf.types;

using elmevio.logic.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.@base;

namespace elmevio.logic.common
{
	public class StyleUtils
	{
		
		/// <summary>
		/// Builds a complete style in which each field is either taken from the argument or, when
		/// null, from Defaults. Border, border line, direction and add-border thickness always come
		/// from Defaults whatever the argument holds. style.getFont() and style.getMargin() are
		/// dereferenced without null checks, so both must be present.
		/// </summary>
		public static NewElemStyle extractNewElemStyle(ELStyle style) {
			RSFont font = extractDefaultFontStyle(style.getFont());
			NewElemStyle styleRes = 
				NewElemStyle.create(
						font 		// RSFont font,
	   	 			,	extractDefaultHTabPos(style.tryGetHTabPos()) //   RSHTabPosArray  hTabPosArray,
	    			,	extractDefaultCellMargin(style.tryGetCellMargin())
		    		,	extractDefaultMargin(style.getMargin())
					, Defaults.getDefaultParBorder()
					, Defaults.getDefaultEmptyBorderLine()	    		
			   	,   extractDefaultTextAlign(style.tryGetTextAlign()) //   RSTextAlign     textAlign,
			   	,   Defaults.getDefaultDirection() //   RSDirection        direction,
				   ,   extractDefaultLineSpacing(style.tryGetLineSpacing())
				,   extractDefaultTextIndent(style.tryGetIndentation())
					, 	Defaults.getDefaultAddBorderThickness()				    	              
			   );
			    			
			return styleRes;
		}
		/// <summary>
		/// Replaces the cell margin as a whole: if it is present it is used unchanged, with no
		/// per-side merging with the default.
		/// </summary>
		private static RSMargin extractDefaultCellMargin(RSMargin marginOrNull)  {
			if(marginOrNull == null) return Defaults.getDefaultCellMargin();
			else								 return marginOrNull;
		}
		
		private static RSTextIndent extractDefaultTextIndent(RSTextIndent indentOrNull) {
			if(indentOrNull == null) return Defaults.getDefaultTextIndent();
			else									   return indentOrNull;
		}
		private static RSLineSpacing extractDefaultLineSpacing(RSLineSpacing spacingOrNull) {
			if(spacingOrNull == null) return Defaults.getDefaultLineSpacing();
			else                      return spacingOrNull;
		}
		private static RSTextAlign extractDefaultTextAlign(RSTextAlign alignOrNull) {
			if(alignOrNull == null) 	return Defaults.getDefaultTextAlign();
			else											return alignOrNull;
		}
		
		/// <summary>
		/// Merges per side, unlike the cell margin: it starts from the default text margin and
		/// replaces only the sides that are set. For example, with only left set, the result is the
		/// default margin with a new left, and top, right and bottom keep their defaults.
		/// </summary>
		private static RSMargin extractDefaultMargin(MarginModify style) {
			RSMargin margin = Defaults.getDefaultTextMargin();

			Length lengthOrNull;
			
			lengthOrNull = style.tryGetLeft();
			if(lengthOrNull != null)      margin = margin.setLeft   (lengthOrNull);
			lengthOrNull = style.tryGetRight();
			if(lengthOrNull != null)      margin = margin.setRight  (lengthOrNull);
			lengthOrNull = style.tryGetTop();
			if(lengthOrNull != null)      margin = margin.setTop    (lengthOrNull);
			lengthOrNull = style.tryGetBottom();
			if(lengthOrNull != null)      margin = margin.setBottom (lengthOrNull);
			
			
			return margin;
		}

		/// <summary>
		/// Starts from the border already in newStyle and replaces only the sides for which bdStyle
		/// has a line, so sides left unset keep their earlier values. Each logic-layer BorderLine
		/// is copied field by field into an RSBorderLine.
		/// </summary>
		public static NewElemStyle setNewElemBorder(NewElemStyle newStyle, BdStyle bdStyle, ELStyle style) {			
			
			RSParBorder border = newStyle.getBorder();
			elmevio.logic.intf.types.BorderLine line;
			RSBorderLine rsLine;
			
			line = bdStyle.tryGetLeft();
			if(line != null) {
				rsLine = RSBorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor());				
				border = border.setLeft(rsLine);
			}
			line = bdStyle.tryGetRight();
			if(line != null) {
				rsLine = RSBorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor());			 
				border = border.setRight(rsLine);
			}
			line = bdStyle.tryGetTop();
			if(line != null) {
				rsLine = RSBorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor());
				border = border.setTop(rsLine);
			}
			line = bdStyle.tryGetBottom();
			if(line != null) {
				rsLine = RSBorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor());			 
				border = border.setBottom(rsLine);
			}
			
			newStyle = newStyle.setBorder(border);
			
			// getBdLine is used without a null check, so bdStyle must always carry a main line; it
			// is set whether or not any side was given.
			line = bdStyle.getBdLine();
			rsLine = RSBorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor());
			newStyle = newStyle.setLine(rsLine);
			
			return newStyle;
		}
		
		
		
		
		
		
		/// <summary>
		/// Falls back to the default when either the style or its first-paragraph tab positions are
		/// missing. Only the first paragraph's positions are ever taken.
		/// </summary>
		private static RSHTabPosArray extractDefaultHTabPos(RSHTabPosStyle style) {
			if(style == null || style.getFirstParTabPos() == null) {
				return Defaults.getDefaultHTabPos();
			} else {
				return style.getFirstParTabPos();
			}					
		}

		/// <summary>
		/// Resolves each of the eleven font attributes independently, so a partly filled FontOption
		/// gets defaults only for its null entries.
		/// </summary>
		private static RSFont extractDefaultFontStyle(FontOption style) {
			RSFont font = RSFont.create(								
					getDefaultFont(style.tryGetFontName())
					,    getDefaultFontSize	(style.tryGetFontSize())
					,		 getDefaultDensity(style.tryGetDensity())
					,		 getDefaultFontColor(style.tryGetColor())
					,  	 getDefaultBgColor(style.tryGetBgColor())
					,  	 getDefaultBool   (style.tryGetBold())
					, 	 getDefaultBool   (style.tryGetItalic())
					,		 getDefaultStrike (style.tryGetStrike())
					,		 getDefaultSubSup	(style.tryGetSubSup())
					,		 getDefaultUnderline(style.tryGetUnderline())
					,		 getDefaultShade  (style.tryGetShade())
				);
				return font;
		}
		
		private static SubSup getDefaultSubSup(SubSup subSup) {
			if(subSup == null) return Defaults.getDefaultSubSup();
			else							 return subSup;
		}
		private static Shade getDefaultShade(Shade shade) {
			if(shade == null) 		return Defaults.getDefaultShade();
			else									return shade;
		}

		private static Underline getDefaultUnderline(Underline underline) {
			if(underline == null)   return Defaults.getDefaultUnderline();
			else								 		return underline;
		}
		private static Strike getDefaultStrike(Strike strike) {
			if(strike == null)   		return Defaults.getDefaultStrike();
			else										return strike;
		}
		/// <summary>
		/// Bold and italic both go through here: null becomes plain false rather than a Defaults
		/// value, unlike every other font attribute.
		/// </summary>
		private static bool getDefaultBool(java.lang.Boolean v) {
			if(v == null)								return false;
			else 												return v.booleanValue();
		}
		private static Color getDefaultFontColor(Color color) {
			if(color == null)    return Defaults.getDefaultFontColor();
			else								 return color;
		}
		private static Color getDefaultBgColor(Color color) {
			if(color == null)    return Defaults.getDefaultBgColor();
			else								 return color;
		}
		
		private static Length getDefaultFontSize(Length length) {
			if(length == null)	 return Defaults.getDefaultFontLength();
			else								 return length;
		}
		private static Length getDefaultDensity(Length lengthOrNull) {
			if(lengthOrNull == null)   return Defaults.getDefaultDensity();
			else								 			   return lengthOrNull;
			
		}
		private static String getDefaultFont(String font) {
			if(font==null)							return Defaults.getDefaultFontName();
			else									return font;
		}
		
		
		/// <summary>
		/// Copies the fields into the manipulation-layer form without defaulting, so optional
		/// values stay null. No cell margin or plain tab positions are passed on; the tab setting
		/// travels only as the modify form.
		/// </summary>
		public static ManipParStyle extractManipParStyle(ELStyle mod) {
			return 
				ManipParStyle.create(
						extractManipFontStyle(mod.getFont())
					, tryExtractManipHTabPosModify(mod.tryGetHTabPosModify())
					,	mod.tryGetVAlign() // RSVAlign       vAlign,
					, mod.tryGetHAlign() // RSHAlign       hAlign,
					, getMargin(mod.getMargin())
					, mod.tryGetLineSpacing()
					, mod.tryGetIndentation()
					, mod.tryGetTextAlign()
					, mod.tryGetDirection()
				);
		}
		/// <summary>
		/// Keeps each side as it is, including null, so unset sides stay unset.
		/// </summary>
		private static ParMargin getMargin(MarginModify mod) {
			return ParMargin.create(
				mod.tryGetLeft()
			,mod.tryGetRight()
			,mod.tryGetTop()
			,mod.tryGetBottom()
			);
		}
		
		/// <summary>
		/// A null modify gives null. Otherwise the removal part is mapped by kind: all or a list of
		/// elements. Any other kind goes to LogicErr.err(), and if that returns, nothing is
		/// removed. With no removal part present, only the additions are passed on.
		/// </summary>
		private static ManipHTabPosModify tryExtractManipHTabPosModify(HTabPosModify modify) {
			if(modify == null) 
				return null;
			else {
				elmevio.manip.intf.types.HTabPosToRemove manipToRemove = null;
				elmevio.logic.intf.types.HTabPosToRemove posToRemove;
				posToRemove = modify.tryGetPosToRemove();
				if(posToRemove != null) {
					if(posToRemove.isAll()) {
						manipToRemove = elmevio.manip.intf.types.HTabPosToRemove.createAll();
					} else if(posToRemove.isElems()) {
						manipToRemove = elmevio.manip.intf.types.HTabPosToRemove.createElems(posToRemove.asElems());
					} else {
						LogicErr.err();
					}
				}
				
				return ManipHTabPosModify.create(modify.tryGetPosToAdd(), manipToRemove);
				
			}
		}
				
		private static ManipFontStyle extractManipFontStyle(FontOption font) {
			return ManipFontStyle.create(
						font.tryGetFontName()
					, font.tryGetFontSize()
					, font.tryGetDensity()
					, font.tryGetColor()
					, font.tryGetBgColor()
					, font.tryGetBold()
					, font.tryGetItalic()
					, font.tryGetStrike()
					, font.tryGetSubSup()
					, font.tryGetUnderline()
					, font.tryGetShade()
			);
		}
		
		/// <summary>
		/// The reverse of extractManipParStyle. The tab setting arrives as plain positions, so the
		/// modify slot is set to null and the positions go into their own slot.
		/// </summary>
		public static ELStyle convertManipParStyle(ManipStyle style) {
			return ELStyle.create(
				convertManipFontStyle(style.getFont())
			, /* ahtposModify */ (HTabPosModify)null
			,	style.tryGetHTabPos()
			, style.tryGetVAlign()
			, style.tryGetHAlign()
			, style.tryGetCellMargin()
			, convertMargin(style.getMargin())
			, style.tryGetTextAlign() // RSTextAlign  textAlign,
			, style.tryGetDirection() // RSDirection  direction,
			,	style.tryGetLineSpacing()
			,	style.tryGetIndentation()
			);
		}
		
		private static elmevio.logic.intf.types.MarginModify convertMargin(ParMargin mrg) {
			return elmevio.logic.intf.types.MarginModify.create(
				 mrg.tryGetLeft()
				 ,mrg.tryGetRight()
				 ,mrg.tryGetTop()
				 ,mrg.tryGetBottom()
				);
		}
		
		private static FontOption convertManipFontStyle(ManipFontStyle style) {
			return FontOption.create(
				 style.tryGetFontName()
				,style.tryGetFontSize()
				,style.tryGetDensity()
				,style.tryGetColor()
				,style.tryGetBgColor()
				,style.tryGetBold()
				,style.tryGetItalic()
				,style.tryGetStrike()
				,style.tryGetSubSup()
				,style.tryGetUnderline()
				,style.tryGetShade()				
			);			
		}
		
		
		/// <summary>
		/// Merges with the ELStyle taking precedence: values from the ManipStyle fill only the
		/// fields that are still null. For example, if newStyle has bold null and style has bold
		/// true, the result is true; if newStyle has bold false, false is kept. Vertical align and
		/// tab positions are not merged.
		/// </summary>
		public static ELStyle createCurrentElemStyle(ManipStyle style, ELStyle newStyle) {
			newStyle = newStyle.setFont(createCurrentFontStyle(style.getFont(), newStyle.getFont()));
			newStyle = newStyle.setMargin(createCurrentMargin(style.getMargin(), newStyle.getMargin()));
			if(newStyle.tryGetCellMargin() == null) newStyle = newStyle.setCellMargin(style.tryGetCellMargin());
			if(newStyle.tryGetTextAlign() == null) newStyle = newStyle.setTextAlign(style.tryGetTextAlign());
			if(newStyle.tryGetLineSpacing() == null) newStyle = newStyle.setLineSpacing(style.tryGetLineSpacing());
			if(newStyle.tryGetDirection() == null) newStyle = newStyle.setDirection(style.tryGetDirection());
			if(newStyle.tryGetIndentation() == null) newStyle = newStyle.setIndentation(style.tryGetIndentation());
			if(newStyle.tryGetTextAlign() == null) newStyle = newStyle.setHAlign(style.tryGetHAlign());
			
			return newStyle;
		}
		
		/// <summary>
		/// The second argument is the one kept; the ParMargin only fills its null sides.
		/// </summary>
		private static MarginModify createCurrentMargin(ParMargin style, MarginModify margin) {
			if(margin.tryGetTop() == null) 		  margin = margin.setTop(style.tryGetTop());
			if(margin.tryGetBottom() == null)     margin = margin.setBottom(style.tryGetBottom());
			if(margin.tryGetLeft() == null)       margin = margin.setLeft(style.tryGetLeft());
			if(margin.tryGetRight() == null)      margin = margin.setRight(style.tryGetRight());
			return margin;
		}
		
		/// <summary>
		/// Fills each of the eleven font attributes of font that is null from the manipulation
		/// style; attributes already set in font are never overwritten.
		/// </summary>
		private static elmevio.logic.intf.types.FontOption createCurrentFontStyle(ManipFontStyle style, FontOption font) {
			if(font.tryGetBgColor() == null)     font = font.setBgColor(style.tryGetBgColor());
			if(font.tryGetBold() == null)     	 font = font.setBold(style.tryGetBold());
			if(font.tryGetColor() == null)    	 font = font.setColor(style.tryGetColor());
			if(font.tryGetFontName() == null) 	 font = font.setFontName(style.tryGetFontName());
			if(font.tryGetFontSize() == null) 	 font = font.setFontSize(style.tryGetFontSize());
			if(font.tryGetDensity() == null) 		 font = font.setDensity(style.tryGetDensity());
			if(font.tryGetItalic() == null) 	   font = font.setItalic(style.tryGetItalic());
			if(font.tryGetStrike() == null) 	   font = font.setStrike(style.tryGetStrike());
			if(font.tryGetSubSup() == null) 	   font = font.setSubSup(style.tryGetSubSup());
			if(font.tryGetUnderline() == null)   font = font.setUnderline(style.tryGetUnderline());
			if(font.tryGetShade() == null) 		   font = font.setShade(style.tryGetShade());
			return font;
		}

		/// <summary>
		/// The opposite precedence to createCurrentElemStyle: any non-null value in the ManipStyle
		/// overrides the ELStyle. Text align and horizontal align are assigned without a check, so
		/// a null in style clears them in the result.
		/// </summary>
		public static ELStyle createCurrentElemStyleForManip(ManipStyle style, ELStyle newStyle) {
			newStyle = newStyle.setFont(createCurrentFontStyleForManip(style.getFont(), newStyle.getFont()));
			newStyle = newStyle.setMargin(createCurrentMarginForManip(newStyle.getMargin(), style.getMargin()));
			
			if(style.tryGetLineSpacing() != null) 	 newStyle = newStyle.setLineSpacing	(style.tryGetLineSpacing());
			if(style.tryGetIndentation() != null)	 newStyle = newStyle.setIndentation	(style.tryGetIndentation());
			if(style.tryGetDirection() != null)  	 newStyle = newStyle.setDirection		(style.tryGetDirection());
			if(style.tryGetHTabPos() != null)    	 newStyle = newStyle.setHTabPos			(style.tryGetHTabPos());
			
			newStyle = newStyle.setTextAlign		(style.tryGetTextAlign());
			newStyle = newStyle.setHAlign       (style.tryGetHAlign());

			return newStyle;
		}
		/// <summary>
		/// Argument order differs from createCurrentMargin: here the ParMargin, which comes second,
		/// overrides each side it sets.
		/// </summary>
		private static MarginModify createCurrentMarginForManip(MarginModify mod, ParMargin margin) {
			if(margin.tryGetTop() != null)  			mod = mod.setTop(margin.tryGetTop());
			if(margin.tryGetBottom() != null)  		mod = mod.setBottom(margin.tryGetBottom());
			if(margin.tryGetLeft() != null)    		mod = mod.setLeft(margin.tryGetLeft());
			if(margin.tryGetRight() != null)   		mod = mod.setRight(margin.tryGetRight());
			return mod;
		}
						
		
		/// <summary>
		/// Every non-null manipulation value overrides the matching FontOption attribute; null
		/// leaves the existing value.
		/// </summary>
		private static FontOption createCurrentFontStyleForManip(ManipFontStyle style, FontOption font) {
			if(style.tryGetBgColor() != null)    	font = font.setBgColor(		style.tryGetBgColor());
			if(style.tryGetBold() != null)     	 	font = font.setBold(			style.tryGetBold());
			if(style.tryGetColor() != null)    	 	font = font.setColor(			style.tryGetColor());
			if(style.tryGetFontName() != null) 	 	font = font.setFontName(	style.tryGetFontName());
			if(style.tryGetFontSize() != null) 	 	font = font.setFontSize(	style.tryGetFontSize());
			if(style.tryGetItalic() != null) 	   		font = font.setItalic(		style.tryGetItalic());
			if(style.tryGetStrike() != null) 	   		font = font.setStrike(		style.tryGetStrike());
			if(style.tryGetSubSup() != null) 	   		font = font.setSubSup(		style.tryGetSubSup());
			if(style.tryGetUnderline() != null)   	font = font.setUnderline(	style.tryGetUnderline());
			if(style.tryGetShade() != null) 		 		font = font.setShade(			style.tryGetShade());
			if(style.tryGetDensity() != null)			font = font.setDensity(		style.tryGetDensity());
			
			return font;
		}

		
		/// <summary>
		/// Same fill-only rule as createCurrentFontStyle, but between two FontOptions: fontBase
		/// wins, and font supplies only what fontBase lacks.
		/// </summary>
		public static FontOption updateFontOption(FontOption fontBase, FontOption font) {
			if(fontBase.tryGetBgColor() == null)     fontBase = fontBase.setBgColor(font.tryGetBgColor());
			if(fontBase.tryGetBold() == null)     	 fontBase = fontBase.setBold(font.tryGetBold());
			if(fontBase.tryGetColor() == null)    	 fontBase = fontBase.setColor(font.tryGetColor());
			if(fontBase.tryGetFontName() == null) 	 fontBase = fontBase.setFontName(font.tryGetFontName());
			if(fontBase.tryGetFontSize() == null) 	 fontBase = fontBase.setFontSize(font.tryGetFontSize());
			if(fontBase.tryGetItalic() == null) 	   fontBase = fontBase.setItalic(font.tryGetItalic());
			if(fontBase.tryGetStrike() == null) 	   fontBase = fontBase.setStrike(font.tryGetStrike());
			if(fontBase.tryGetSubSup() == null) 	   fontBase = fontBase.setSubSup(font.tryGetSubSup());
			if(fontBase.tryGetUnderline() == null)   fontBase = fontBase.setUnderline(font.tryGetUnderline());
			if(fontBase.tryGetShade() == null) 		   fontBase = fontBase.setShade(font.tryGetShade());
			if(fontBase.tryGetDensity() == null)		 fontBase = fontBase.setDensity(font.tryGetDensity());
			return fontBase;
		}
		
		#region Style convert
		/// <summary>
		/// Copies the line style, thickness and colour into the report-schema form, the same
		/// conversion setNewElemBorder performs inline.
		/// </summary>
		public static RSBorderLine getBorderLine(elmevio.logic.intf.types.BorderLine borderLine) {
			RSBorderLine line = RSBorderLine.create(borderLine.getLineStyle(), borderLine.getThickness(), borderLine.getColor());			
			return line;
		}
		
		/// <summary>
		/// True only for a present line whose style is not none. A missing line gives false here
		/// and in boolCvF, so an unset side counts as neither on nor off.
		/// </summary>
		private static bool boolCvT(RSBorderLine line) {
			return line != null && (! line.getLineStyle().isNone());
		}

		/// <summary>
		/// True only for a present line whose style is explicitly none.
		/// </summary>
		private static bool boolCvF(RSBorderLine line) {
			return line != null && line.getLineStyle().isNone();
		}
		
		/// <summary>
		/// Each side and inner flag is true when that line is present and visible. The composite
		/// flags need all their parts: all needs all six lines, outer the four sides and inner both
		/// inner lines. None needs all six to be explicitly none. For example, four solid outer
		/// sides with no inner lines gives outer true and all, inner and none false.
		/// </summary>
		public static BorderMatch convertBorderStyle(ManipBorderStyle style) {
			BorderMatch matchBorder=
				BorderMatch.create(false, false, false, false, false, false, false, false, false, false)
				.setBottom(boolCvT(style.tryGetBottom()))
				.setLeft (boolCvT(style.tryGetLeft  ()))
				.setRight(boolCvT(style.tryGetRight ()))
				.setTop  (boolCvT(style.tryGetTop   ()))
				.setHorizInner(boolCvT(style.tryGetHorizontal()))
				.setVertInner (boolCvT(style.tryGetVertical  ()))
				.setAll(
					boolCvT(style.tryGetLeft()) 	 && 
					boolCvT(style.tryGetRight())	 && 
					boolCvT(style.tryGetBottom())  && 
					boolCvT(style.tryGetTop()) 		 && 
					boolCvT(style.tryGetHorizontal()) &&
					boolCvT(style.tryGetVertical())
				)
				.setInner(
					boolCvT(style.tryGetHorizontal()) &&
					boolCvT(style.tryGetVertical())
				)
				
				.setOuter(
					boolCvT(style.tryGetLeft()) 	 && 
					boolCvT(style.tryGetRight())	 && 
					boolCvT(style.tryGetBottom())  && 
					boolCvT(style.tryGetTop()) 		
				)
				.setNone(
					boolCvF(style.tryGetLeft()) 	 && 
					boolCvF(style.tryGetRight())	 && 
					boolCvF(style.tryGetBottom())  && 
					boolCvF(style.tryGetTop()) 		 && 
					boolCvF(style.tryGetHorizontal()) &&
					boolCvF(style.tryGetVertical())
				)


				
				; // create
			
			return matchBorder;
			
		}
		
		
		/// <summary>
		/// Changes only the fields that the qualifier names and leaves the others, which may be
		/// null, as they are. None forces all six to false whatever enable says. A qualifier that
		/// matches no branch returns the style unchanged.
		/// </summary>
		private static ManipBorderKind appendStyle(ManipBorderKind style, BorderQualifier border, bool enable) {
					if(border.isAll()) {
						style = style
							.setBottom(mkBool(enable))
							.setLeft(mkBool(enable))
							.setRight(mkBool(enable))
							.setTop(mkBool(enable))
							.setVertical(mkBool(enable))
							.setHorizontal(mkBool(enable));
							;
					} else if(border.isBottom()) {
						style = style.setBottom(mkBool(enable));
					} else if(border.isHorizInner()) {
						style = style.setHorizontal(mkBool(enable));
					} else if(border.isInner()) {
						style = style
							.setHorizontal(mkBool(enable))
							.setVertical(mkBool(enable));
					} else if(border.isLeft()) {
						style = style.setLeft(mkBool(enable));
					} else if(border.isNone()) {
						style = style
							.setBottom(mkBool(false))
							.setLeft(mkBool(false))
							.setRight(mkBool(false))
							.setTop(mkBool(false))
							.setVertical(mkBool(false))
							.setHorizontal(mkBool(false));
					} else if(border.isOuter()) {
						style = style
							.setBottom(mkBool(enable))
							.setLeft(mkBool(enable))
							.setRight(mkBool(enable))
							.setTop(mkBool(enable));
					} else if(border.isRight()) {
						style = style.setRight(mkBool(enable));
					} else if(border.isTop()) {
						style = style.setTop(mkBool(enable));
					} else 	if(border.isVertInner()) {
						style = style.setVertical(mkBool(enable));
					}
					
					return style;
		}		
		
		
		
		/// <summary>
		/// Starts from the existing border kind, or from an all-null one when there is no modifier,
		/// so repeated calls add up side settings. For example, a modifier with left true, given
		/// top and enable true, yields left and top true and the rest null. The line is always
		/// replaced by the one given.
		/// </summary>
		public static BorderModifier appendBorderModifer(
				BorderModifier modifierOrNull
			, BorderQualifier border
			, bool enable
			, RSBorderLine line
		) {
				ManipBorderKind style;
				if(modifierOrNull == null) 
					style = ManipBorderKind.create(null,null,null,null,null,null);
				else
					style = modifierOrNull.getBorder();
																		
				style = appendStyle(style, border, enable);
				BorderModifier mod = BorderModifier.create(style, line);
				return mod;
		}
		
		/// <summary>
		/// Equivalent to appendBorderModifer with a null modifier: only the qualifier's fields are
		/// set, and all the others stay null.
		/// </summary>
		public static BorderModifier createBorderModifier(
			BorderQualifier border
			, bool enable
			, RSBorderLine line
	) {
		ManipBorderKind style;
		style = ManipBorderKind.create(null,null,null,null,null,null);
																	
		style = appendStyle(style, border, enable);
		BorderModifier mod = BorderModifier.create(style, line);
		return mod;
	}


		
			/// <summary>
			/// Boxes the flag because the border kind fields are nullable objects; create
			/// initialises them with null.
			/// </summary>
			private static java.lang.Boolean mkBool(bool b) {
				java.lang.Boolean bObj = new java.lang.Boolean(b);
				return bObj;
			}
		#endregion Style convert

		/// <summary>
		/// Overrides each of colour, line style and thickness separately with the style's value
		/// where it is non-null; the other parts come from the given line.
		/// </summary>
		public static elmevio.logic.intf.types.BorderLine convertLineStyle(elmevio.logic.intf.types.BorderLine line, ManipBorderStyle style) {		
				Color c = line.getColor();
				LineStyle ls = line.getLineStyle();
				Length th = line.getThickness();
				
				if(style.tryGetColor() != null) c = style.tryGetColor();
				if(style.tryGetLineStyle() != null) ls = style.tryGetLineStyle();
				if(style.tryGetThickness() != null) th = style.tryGetThickness();
				
				return elmevio.logic.intf.types.BorderLine.create(ls, th, c);
		}
		
		/// <summary>
		/// Each mk* method starts from the empty ELStyle in Defaults and sets a single field,
		/// producing a one-attribute style for the merge methods.
		/// </summary>
		public static ELStyle mkHAlign(elmevio.reportschema.document.RSHAlign align) {
			ELStyle style = 
				Defaults.getEmptyELStyle().setHAlign(align);
			return style;
		}
		/// <summary>
		/// Sets the modify form of tab positions, which extractManipParStyle reads, not the plain
		/// positions that extractNewElemStyle reads.
		/// </summary>
		public static ELStyle mkHTabPos(HTabPosModify tabModify) {
			ELStyle style = 
				Defaults.getEmptyELStyle().setHTabPosModify(tabModify);
			return style;
		}
		/// <summary>
		/// Stores the MarginModify whole, so any null sides in it stay unset.
		/// </summary>
		public static ELStyle mkMargin(MarginModify margin) {
			ELStyle style = 
				Defaults.getEmptyELStyle().setMargin(margin);
			return style;
		}

		/// <summary>
		/// Only line spacing is set; every other field keeps its value from the empty style.
		/// </summary>
		public static ELStyle mkLineSpace(elmevio.reportschema.document.RSLineSpacing linespace) {
			ELStyle style = 
				Defaults.getEmptyELStyle().setLineSpacing(linespace);
			return style;
		}
		
		public static ELStyle mkTextIndentation(elmevio.reportschema.document.RSTextIndent textindent) {
			ELStyle style = 
				Defaults.getEmptyELStyle().setIndentation(textindent);
			return style;
		}
		public static ELStyle mkTextAlign(RSTextAlign align) {
			ELStyle style =
				Defaults.getEmptyELStyle().setTextAlign(align);
			return style;
		}
		public static ELStyle mkParDirection(elmevio.reportschema.document.RSDirection dir) {
			ELStyle style =
				Defaults.getEmptyELStyle().setDirection(dir);
			
			return style;
		}
		public static ELStyle mkVAlign(RSVAlign align) {
			ELStyle style =
				Defaults.getEmptyELStyle().setVAlign(align);
			return style;
		}

		/// <summary>
		/// Overlays the set attributes onto the font of defaultStyle and changes nothing else. Bold
		/// and italic are unboxed here. Density and shade are not applied even when they are
		/// present.
		/// </summary>
		public static NewElemStyle extractFontStyle(FontOption style, NewElemStyle defaultStyle) {
			RSFont font = defaultStyle.getFont();
			if(style.tryGetFontName() != null)   font = font.setFontName(style.tryGetFontName());
			if(style.tryGetFontSize() != null)   font = font.setFontSize(style.tryGetFontSize());
			if(style.tryGetColor() != null)      font = font.setColor(style.tryGetColor());
			if(style.tryGetBgColor() != null)    font = font.setBgColor(style.tryGetBgColor());
			if(style.tryGetBold() != null)       font = font.setBold(style.tryGetBold().booleanValue());
			if(style.tryGetItalic() != null)     font = font.setItalic(style.tryGetItalic().booleanValue());
			if(style.tryGetStrike() != null)     font = font.setStrike(style.tryGetStrike());
			if(style.tryGetSubSup() != null)     font = font.setSubSup(style.tryGetSubSup());
			if(style.tryGetUnderline() != null)  font = font.setUnderline(style.tryGetUnderline());
			
			return defaultStyle.setFont(font);
		}

		/// <summary>
		/// Only the font part is carried over; every other field keeps its value from the empty
		/// style.
		/// </summary>
		public static ELStyle convertStyleMod(StyleModify mod) {
			
			ELStyle parStyle = Defaults.getEmptyELStyle();
			parStyle = parStyle.setFont(convertFontOption(mod));
			
			return parStyle;
		}
		
		/// <summary>
		/// Copies each attribute, null included, so anything the modify leaves unset stays unset
		/// instead of being defaulted. Sub/superscript comes from tryGetSubSub.
		/// </summary>
		private static FontOption convertFontOption(StyleModify mod) {
			FontOption fo = mkEmptyFontOption();
			fo = fo.setBold		(mod.tryGetBold());
			fo = fo.setColor	(mod.tryGetColor());
			fo = fo.setBgColor(mod.tryGetBgColor());
			fo = fo.setFontName(mod.tryGetFontName());
			fo = fo.setFontSize(mod.tryGetFontSize());
			fo = fo.setDensity(mod.tryGetDensity());
			fo = fo.setItalic 	(mod.tryGetItalic());
			fo = fo.setStrike (mod.tryGetStrike());
			fo = fo.setSubSup (mod.tryGetSubSub());
			fo = fo.setUnderline(mod.tryGetUnderline());
			fo = fo.setShade(mod.tryGetShade());
			
			return fo;
		}
		/// <summary>
		/// The starting values are whatever font the empty ELStyle in Defaults carries; getFont()
		/// must not return null, because convertFontOption calls setters on it.
		/// </summary>
		private static FontOption mkEmptyFontOption() {
			FontOption empty = Defaults.getEmptyELStyle().getFont();
			return empty;
		}
		
	}
}
