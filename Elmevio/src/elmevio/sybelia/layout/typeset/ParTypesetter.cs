/*
 * Lays out one paragraph, or the part of it starting at a given line pointer, into a region of
 * positioned text lines that fits the remaining page height or stops at a preset break. tryLayout
 * builds a one-shot instance, and tryDoLayout first works out border thickness, margins and
 * indents, then narrows the width. It then repeatedly asks ParTokenizer for the next line, aligns
 * it with LineAligner and stacks it at the running height curH. Line spacing is added between
 * lines, and the width is switched from the first-line indent to the hanging indent after the
 * first line. The margin, border and indent values are shared instance fields, filled in that
 * order before the loop, and tryGetResult turns them and curH into the final region.
 */
using elmevio.sybelia.common;
using Err = ocean.common.Err;
using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;

namespace elmevio.sybelia.layout.typeset{
	/// <summary>
			/// Summary description for ParTypesetter.
			/// </summary>
	public class ParTypesetter: System.Object
	{
		#region Methods- public
		/// <summary>
		/// Returns null when no line could be placed; otherwise the region plus the pointer where
		/// the next call should resume.
		/// </summary>
		public static types.SingleParRgn tryLayout(ParNode node, LayDim dim, data.formating.ParSelAccessor sel, reportschema.ParLinePtr ptr, types.LParLinePtr nextBreakOrNull, bool showHidden)
		{
			ParTypesetter _this = new ParTypesetter(dim, nextBreakOrNull, showHidden);
			types.SingleParRgn result = _this.tryDoLayout(node, sel, ptr);

			return result;
		}
		#endregion
		#region Methods- private
		/// <summary>
		/// Every thickness, margin and indent starts at 0, so any that tryDoLayout leaves unset
		/// adds no space.
		/// </summary>
		private ParTypesetter(LayDim dim, types.LParLinePtr nextBreakOrNull, bool showHidden)
		{
			this.layDim = dim;
			this.curH = 0;
			this.nextBreakOrNull = nextBreakOrNull;
			this.showHidden = showHidden;

			this.thickTop = 0;
			this.thickBottom = 0;
			this.thickLeft = 0;
			this.thickRight = 0;

			this.firstLineIndent = 0;
			this.hangingIndent = 0;
			this.leftMargin = 0;
			this.rightMargin = 0;
			this.topMargin = 0;
			this.bottomMargin = 0;
		}
		/// <summary>
		/// The order matters: thickness first, then margins scaled to the full width, then indents
		/// clamped against the width left after margins and borders.
		/// </summary>
		private types.SingleParRgn tryDoLayout(ParNode node, data.formating.ParSelAccessor sel, reportschema.ParLinePtr ptr)
		{
			long sumWhiteSpaces = 0;

      addBorderThickness = node.getRS().getAddBorderThickness();
			reportschema.document.RSParBorder border = node.getRS().getBorder();
			setBordersThickness(border);

			bool firstParLine = isParBegin(ptr);

			getMargin(node.getRS().getMargin());
			scaleVerticalMargin(layDim.getW());
			// Taken after scaleVerticalMargin, so it uses the already shrunk left and right
			// margins.
			sumWhiteSpaces = rightMargin + leftMargin + thickLeft + thickRight;

			scaleIndent(node.getRS().getIndent(), sumWhiteSpaces);
			// Only the current line's indent is subtracted; for example, width 600, whitespace 100
			// and a first-line indent of 40 leave 460 for a first line.
			layDim = layDim.setW(layDim.getW() -(sumWhiteSpaces + (firstParLine? firstLineIndent: hangingIndent)));

			types.SingleParRgn result = tryDoLayout(node, sel, ptr, firstParLine);

			return result;
		}
		/// <summary>
		/// Each loop pass places at most one line. The loop ends when the pointer reaches the end,
		/// the tokenizer returns null, the next line would not fit, or the preset break is reached.
		/// </summary>
		private types.SingleParRgn tryDoLayout(ParNode node, data.formating.ParSelAccessor sel, reportschema.ParLinePtr ptr, bool firstParLine)
		{

			reportschema.document.RSTextAlign parAlign = node.getRS().getAlign();

			sybelia_doc.TextLines textLines = sybelia_doc.TextLines.EMPTY;
			types.LParLinePtr next = types.LParLinePtr.createPos(ptr);
			types.BidiLevels levels = BidiLevelsEval.getLevels(node, sel, layDim, showHidden);
			bool heightNotReached = true;
			while (layoutNotDone(heightNotReached, next))
			{
				if (next.isLast())
				{
					Err.err();
				}
				else if (next.isPos())
				{
					// A null result clears heightNotReached, which ends the loop when no break is
					// preset.
					types.SingleParLine result2 = ParTokenizer.tryTokenizeLine(node, sel, layDim, next.asPos(), nextBreakOrNull, showHidden, levels);
					if (result2 == null)
					{
						heightNotReached = false;
					}
					else
					{
						sybelia_doc.Tokens tokens = tryGetLine(result2.getLine());
						Err.errN(tokens);
						sybelia_doc.PosTokenLine line = LineAligner.alignTokens(tokens, layDim.getW(), parAlign, result2.getNext().isLast());
						long height = line.getHeight();

						scaleHorizontalMargin(height);

						// hight is the space the line uses before spacing: its own height, plus
						// the top margin on the paragraph's first line.
						long hight = height;
						long spacing = calcLineSpacing(node.getRS().getLineSpacing(), height);

						if (firstParLine)
						{
							hight += topMargin;
						}

						// Checked before spacing is added, so spacing below the last line is not
						// needed for it to fit.
						heightNotReached = fitsInPage(hight);
						if (layoutNotDone(heightNotReached, next))
						{
							sybelia_doc.TextLine textLine = asTextLine(line, layDim, node.getRS().getDirection());
							textLine = setTextLine(textLine, firstParLine);
            // The line's top is placed below any top margin counted in hight, at the current
            // stacked height.
            textLines = textLines.add(textLine.setY(curH + hight - height));

							hight += spacing;

							// With height 20, spacing 10 and no top margin, curH grows by 30, and
							// the remaining height drops by the same amount.
							this.curH += hight;
							this.layDim = layDim.decH(hight);

							next = result2.getNext();

							if (firstParLine)
							{
								firstParLine = false;
								// The width gets back the first-line indent and loses the hanging
								// indent, e.g. 460 becomes 500 with indents 40 and 0.
								this.layDim = layDim.setW(layDim.getW() + (firstLineIndent - hangingIndent));
							}
						}
					}
				}
				else
				{
					throw Err.err();
				}
			}

			bool isHidden = node.isHidden(sel.getWholeElemModifiers(node.getRS()), sel.getSelValues());
			types.SingleParRgn result = tryGetResult(textLines, node.getParent().getContentPos(), isHidden, next, node.getRS().getMargin());

			return result;
		}
		/// <summary>
		/// True only at paragraph position 0 with a text or other element offset of 0 or less; any
		/// later position means the layout resumes mid-paragraph.
		/// </summary>
		private static bool isParBegin(reportschema.ParLinePtr ptr)
		{
			bool result = false;

			if (ptr.getParPos() > 0)
			{
				result = false;
			}
			else
			{
				reportschema.ParLineElemPtr elemPtr = ptr.getElemPos();
				if (elemPtr.isText())
				{
					if (elemPtr.asText() <= 0)
					{
						result = true;
					}
				}
				else if(elemPtr.isOther())
				{
					if(elemPtr.asOther() <= 0)
					{
						result = true;
					}
				}
				else
				{
					throw Err.errM(elemPtr);
				}
			}
			
			return result;
		}
		/// <summary>
		/// Moves the line right by its indent and by the left border thickness; margins are not
		/// added here, because the region itself starts at leftMargin.
		/// </summary>
		private sybelia_doc.TextLine setTextLine(sybelia_doc.TextLine textLine, bool firstLine)
		{
			//1) calculate indent
			textLine = textLine.setX(textLine.getX() + (!firstLine? hangingIndent : firstLineIndent));
			
			//2) calculate border thickness
			textLine = textLine.setX(textLine.getX() + thickLeft);

			sybelia_doc.TextLine result = textLine;
			return result;
		}
		/// <summary>
		/// Only one of the two indents is set, and the other stays 0. The value is relative to the
		/// full width and capped at the width left after margins and borders, with a minimum of 0.
		/// </summary>
		private void scaleIndent(reportschema.document.RSTextIndent special, long sumWhiteSpaces)
		{
			if (special.isNone())
			{
			}
			else if (special.isFirstLine())
			{
				long freeWidth = System.Math.Max(0, layDim.getW() - sumWhiteSpaces);
				firstLineIndent = reportschema.@base.LengthHelper.calcLogPxRelative(special.asFirstLine(), layDim.getW());
				firstLineIndent = System.Math.Min(firstLineIndent, freeWidth);
			}
			else if(special.isHanging())
			{
				long freeWidth = System.Math.Max(0, layDim.getW() - sumWhiteSpaces);
				hangingIndent = reportschema.@base.LengthHelper.calcLogPxRelative(special.asHanging(), layDim.getW());
				hangingIndent = System.Math.Min(hangingIndent, freeWidth);
			}
			else
			{
				throw Err.errM(special);
			}
		}
		/// <summary>
		/// Left and right margins are relative to the width, top and bottom to the height, and
		/// negative results are raised to 0.
		/// </summary>
		private void getMargin(reportschema.document.RSMargin margin)
		{
			this.leftMargin = reportschema.@base.LengthHelper.calcLogPxRelative(margin.getLeft(), layDim.getW());
			this.rightMargin = reportschema.@base.LengthHelper.calcLogPxRelative(margin.getRight(), layDim.getW());
			this.topMargin = reportschema.@base.LengthHelper.calcLogPxRelative(margin.getTop(), layDim.getH());
			this.bottomMargin = reportschema.@base.LengthHelper.calcLogPxRelative(margin.getBottom(), layDim.getH());

			this.leftMargin = System.Math.Max(0 , this.leftMargin);
			this.rightMargin = System.Math.Max(0, this.rightMargin);
			this.topMargin = System.Math.Max(0, this.topMargin);
			this.bottomMargin = System.Math.Max(0, this.bottomMargin);
		}
		/// <summary>
		/// Shrinks left and right margins proportionally when together they exceed the width: 80
		/// and 40 in width 100 are scaled by 100/120 to about 66.7 and 33.3 before conversion to
		/// long.
		/// </summary>
		private void scaleVerticalMargin(double freeWidth)
		{
			if (freeWidth <= 0)
			{
				this.leftMargin = 0;
				this.rightMargin = 0;
			}
			else
			{
				double sumWhiteSpaces = this.leftMargin + this.rightMargin;
				if (sumWhiteSpaces > freeWidth)
				{
					this.leftMargin = com.ms.vjsharp.util.Utilities.doubleToLong(this.leftMargin * (freeWidth / sumWhiteSpaces));
					this.rightMargin = com.ms.vjsharp.util.Utilities.doubleToLong(this.rightMargin * (freeWidth / sumWhiteSpaces));
				}
			}
		}
		/// <summary>
		/// Acts only on an empty page, where the line must be placed anyway. Page height 100 with a
		/// line of 80 leaves 20, so top 30 and bottom 20 are scaled by 0.4 to about 12 and 8; with
		/// no room at all both become 0.
		/// </summary>
		private void scaleHorizontalMargin(double elementHight)
		{
			if (! layDim.isEmptyPage())
			{
			}
			else
			{
				double remain = layDim.getH() - elementHight;

				if (remain <= 0)
				{
					//There is no space to insert the margin and the element. The margin has to be removed
					this.topMargin = 0;
					this.bottomMargin = 0;
				}
				else
				{
					//Scale the vertical margin
					double sumWhiteSpaces = this.topMargin + this.bottomMargin;
					if (sumWhiteSpaces > remain)
					{
						this.topMargin = com.ms.vjsharp.util.Utilities.doubleToLong(this.topMargin * (remain / sumWhiteSpaces));
						this.bottomMargin = com.ms.vjsharp.util.Utilities.doubleToLong(this.bottomMargin* (remain / sumWhiteSpaces));
					}
				}
			}
		}
		/// <summary>
		/// Returns extra space added below a line of the given height. Multiple 1.5 on height 20
		/// gives 10. Accurate gives the fixed height minus the line, which is negative when the
		/// line is taller. At-least 24 gives 4 for height 20 and 0 for height 30.
		/// </summary>
		private long calcLineSpacing(reportschema.document.RSLineSpacing lineSpacing, long font)
		{
			long spacing;

			if (lineSpacing.isMultiple())
			{
				spacing = new java.lang.Double(lineSpacing.asMultiple() * font - font).longValue();
			}
			else if (lineSpacing.isAccurate())
			{
				long lineHeight = reportschema.@base.LengthHelper.calcLogPxRelative(lineSpacing.asAccurate(), font);
				spacing = lineHeight - font;
			}
			else if (lineSpacing.isAtLeast())
			{
				long  lineHeight = reportschema.@base.LengthHelper.calcLogPxRelative(lineSpacing.asAtLeast(), font);
				if (font < lineHeight)
				{
					spacing = lineHeight - font;
				}
				else
				{
					spacing = 0;
				}
			}
			else
			{
				throw Err.errM(lineSpacing);
			}

			return spacing;
		}
		/// <summary>
		/// Without addBorderThickness every thickness keeps its 0 from the constructor. Left and
		/// right use half the line thickness, while top and bottom use the full thickness.
		/// </summary>
		private void setBordersThickness(reportschema.document.RSParBorder border)
		{

			if (this.addBorderThickness)
			{
				reportschema.@base.RSBorderLine line;
			
				line = border.getTop();
				this.thickTop = isLineNoneStyle(line)? 0: reportschema.@base.LengthHelper.calcLogPx(line.getThickness());

				line = border.getBottom();
				this.thickBottom = isLineNoneStyle(line)? 0: reportschema.@base.LengthHelper.calcLogPx(line.getThickness());

				line = border.getLeft();
				this.thickLeft = isLineNoneStyle(line)? 0: reportschema.@base.LengthHelper.calcLogPx( line.getThickness()) / 2;

				line = border.getRight();
				this.thickRight = isLineNoneStyle(line)? 0: reportschema.@base.LengthHelper.calcLogPx(line.getThickness()) / 2;
			}
		}
		/// <summary>
		/// Only the none style counts as no line; solid, dotted, dashed and dotdash take space, and
		/// any other style is an error.
		/// </summary>
		private bool isLineNoneStyle(reportschema.@base.RSBorderLine line)
		{
			bool result;

			reportschema.@base.LineStyle lineStyle = line.getLineStyle();
			if (lineStyle.isNone())
			{
				result = true;
			}
			else if (lineStyle.isSolid() || lineStyle.isDotted() || lineStyle.isDashed() || lineStyle.isDotdash())
			{
				result = false;
			}
			else
			{
				throw Err.errM(lineStyle);
			}

			return result;
		}
		/// <summary>
		/// A page-break line yields null tokens, while an ordinary line yields its tokens.
		/// </summary>
		private sybelia_doc.Tokens tryGetLine(sybelia_doc.ParLine line)
		{
			sybelia_doc.Tokens tokens;

			if (line.isPagebr())
			{
				tokens = null;
			}
			else if (line.isLine())
			{
				tokens = line.asLine();
			}
			else
			{
				throw Err.errM(line);
			}

			return tokens;
		}
		/// <summary>
		/// With a preset break, layout runs until the pointer equals it, ignoring height; without
		/// one, it needs both the last fit check and remaining page height.
		/// </summary>
		private bool layoutNotDone(bool heightNotReached, types.LParLinePtr next)
		{

			bool result;
			if (next.isPos())
			{
				types.LParLinePtr nextBreak = nextBreakOrNull;
				if (nextBreak == null)
				{
					result = (heightNotReached && pageNotFull());
				}
				else
				{
					result = !nextBreak.eq(next);
				}
			}
			else if (next.isLast())
			{
				result = false;
			}
			else
			{
				throw elmevio.sybelia.common.SybeliaErr.err();
			}

			return result;
		}
		private bool pageNotFull()
		{
			bool result = fitsInPage(0);

			return result;
		}
		/// <summary>
		/// A line is rejected only on a non-empty page when it is taller than the remaining height,
		/// so an empty page always accepts at least one line.
		/// </summary>
		private bool fitsInPage(long hight)
		{
			bool result = ! this.layDim.isEmptyPage() && hight > this.layDim.getH()? false: true;
			return result;
		}
		/// <summary>
		/// Returns null when no line was placed. The region starts at leftMargin, with width equal
		/// to the current width plus the left and right border, and height equal to curH plus the
		/// top and bottom border and the bottom margin.
		/// </summary>
		private types.SingleParRgn tryGetResult(sybelia_doc.TextLines cur, int contentPos, bool isHidden, types.LParLinePtr next, reportschema.document.RSMargin margin)
		{
			//margin
			types.SingleParRgn result;
			if (cur.size() == 0)
			{
				result = null;
			}
			else
			{
				sybelia_doc.ParRgn rgn = sybelia_doc.ParRgn.create(this.leftMargin, 0 , this.layDim.getW()+ thickLeft + thickRight, curH + thickTop + thickBottom + bottomMargin, true, true, contentPos, cur, isHidden, addBorderThickness);
				result = types.SingleParRgn.create(rgn, next);
			}

			return result;
		}
		private sybelia_doc.TextLine asTextLine(sybelia_doc.PosTokenLine line, LayDim box, reportschema.document.RSDirection parDir)
		{

			sybelia_doc.LTokens ltokens = new sybelia_doc.LTokens();
			sybelia_doc.PosTokens tokens = line.getTokens();
			for (int i = 0; i < tokens.size(); i++)
			{
				sybelia_doc.PosToken posToken = tokens.get(i);
				sybelia_doc.LToken ltoken = mkLToken(posToken, line.getBaseline(), box, parDir);
				ltokens = ltokens.add(ltoken);
			}

			long width = box.getW();
			long height = line.getHeight();
			sybelia_doc.TextLine result = sybelia_doc.TextLine.create(0, 0 , width, height, ltokens);

			return result;
		}
		/// <summary>
		/// Token y is shifted down by the top border thickness so text sits inside the border.
		/// </summary>
		private sybelia_doc.LToken mkLToken(sybelia_doc.PosToken posToken, long lineBase, LayDim layDim, reportschema.document.RSDirection parDir)
		{

			sybelia_doc.Token token = posToken.getToken();
			reportschema.document.RSFont font = token.getFont();
			reportschema.@base.Color bgColor = font.getBgColor();
			sybelia_doc.Measure measure = token.getMeasure();

			long x = getX(posToken, layDim, parDir, measure);
			long y = getY(font, token.tryGetBaseMeasure(), measure, lineBase);
			sybelia_doc.LToken result = sybelia_doc.LToken.create(x, y + this.thickTop, measure.getWidth(), measure.getHeight(), measure.getBase(), token.getPtr(), tryGetColor(bgColor), sybelia_doc.LText.create(font, token.getText()), token.getIsHidden());
			
			return result;
		}
		/// <summary>
		/// Right-to-left mirrors the position within the box: width 200, token x 10 and token width
		/// 30 give x 160.
		/// </summary>
		private static long getX(sybelia_doc.PosToken posToken, LayDim layDim, reportschema.document.RSDirection parDir, sybelia_doc.Measure measure)
		{
			long result;
			if (parDir.isLeftToRight())
			{
				result = posToken.getX();
			}
			else if (parDir.isRightToLeft())
			{
				result = layDim.getW() - posToken.getX() - measure.getWidth();
			}
			else
			{
				throw Err.errM(parDir);
			}
			return result;
		}
		/// <summary>
		/// Transparent backgrounds become null; colours are passed on as their string value.
		/// </summary>
		private static string tryGetColor(reportschema.@base.Color c)
		{
			string result;
			if (c.isTransparent())
			{
				result = null;
			}
			else if (c.isColor())
			{
				result = c.asColor();
			}
			else
			{
				throw Err.errM(c);
			}
			return result;
		}
		/// <summary>
		/// Without a base measure, the token's baseline meets the line baseline: lineBase 15 and
		/// token base 12 give y 3. With one, the token is placed relative to that base, and
		/// subscripts are moved so their bottoms meet the base's bottom.
		/// </summary>
		private long getY(reportschema.document.RSFont font, sybelia_doc.Measure baseMOrNull, sybelia_doc.Measure measure, long lineBase)
		{
			long result;
			if (baseMOrNull == null)
			{
				result = lineBase - measure.getBase();
			}
			else
			{
				long middle = lineBase - baseMOrNull.getBase();
				if (ParTypesetter.isSubscript(font.getSubSup()))
				{
					result = middle + baseMOrNull.getHeight() - measure.getHeight();
				}
				else
				{
					result = middle;
				}
			}

			return result;
		}
		/// <summary>
		/// Only subscripts return true; superscripts and normal text keep the top-aligned position
		/// in getY.
		/// </summary>
		private static bool isSubscript(reportschema.@base.SubSup subscript)
		{
			bool result;
			if (subscript.isNone())
			{
				result = false;
			}
			else if (subscript.isSub())
			{
				result = true;
			}
			else if (subscript.isSup())
			{
				result = false;
			}
			else
			{
				throw elmevio.sybelia.common.SybeliaErr.err();
			}

			return result;
		}
		#endregion
		#region Fields
		/// <summary>
		/// Starts as the available box and is narrowed and shortened as the layout proceeds.
		/// </summary>
		private LayDim layDim;
		/// <summary>
		/// Running height of the placed lines, including top margin and spacing, before borders.
		/// </summary>
		private long curH;
		private readonly  types.LParLinePtr nextBreakOrNull;
		private readonly bool showHidden;

		private long thickTop;
		private long thickBottom;
		private long thickLeft;
		private long thickRight;
		private bool addBorderThickness;

		private long firstLineIndent;
		private long hangingIndent;
		private long leftMargin;
		private long rightMargin;
		private long topMargin;
		private long bottomMargin;
		#endregion
	}
}
