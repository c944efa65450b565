/*
 * Applies a style change, held in a ManipParStyle, to whatever part of a report a selection
 * covers, and returns the new report together with a selection for the result. apply picks a
 * handler by selection kind. Each handler reads the affected content, rebuilds the touched
 * elements through immutable setters, and writes the content back with
 * ReportManip.changeRSContent. The recursive apply* methods descend through content, tables,
 * grids, iterations, charts and paragraphs. The modify* methods settle each property the same way:
 * a null in the modifier keeps the existing value, and a non-null value replaces it.
 */
namespace elmevio.manip.impl.simple.styles
{
		using elmevio.manip.impl.err;
		using elmevio.manip.impl.helpers;
		using elmevio.manip.impl.structmanip;
		using elmevio.manip.impl.types;
		using elmevio.manip.intf.types;
		using elmevio.reportschema;
		using elmevio.reportschema.@base;
		using elmevio.reportschema.document;
		using elmevio.reportschema.selAndPtrs;
		
		public class StyleApplier
		{
		/// <summary>
		/// Style modifier with every font field and every other field null. It is used only for the
		/// temporary content modifier that applyInNormal adds so it can get its selection back
		/// after optimization.
		/// </summary>
		private static readonly RSStyleModifier emptyModifier;
		/// <summary>
		/// Set to 0.5 pt in the static constructor. It is passed to HTabPosHelper.removeAtPos in
		/// both tab-removal steps of modifyHTabPos.
		/// </summary>
		private static readonly Length HTAB_REMOVE_TOLERANCE;
		
		/// <summary>
		/// Applies style modification to the part of document restricted
		/// by selection.
		/// </summary>
		/// <param name="sel">selection that restricts part of document</param>
		/// <returns>new reference to document together with new selection convenient for
		/// tracking the result of modification</returns>
		public static NewManipResult apply(ReportSchema report, RSSel sel, ManipParStyle modifier)
		{
			// The kinds are tested in a fixed order: caret, grid, table, iteration, normal. A
			// selection that matches none of them raises inconsistentSchema.
			if (sel.isCaret())
			{
				return applyInCaret(report, sel.asCaret(), modifier);
			}
			else if (sel.isGrid())
			{
				return applyInGrid(report, sel.asGrid(), modifier);
			}
			else if (sel.isTable())
			{
				return applyInTable(report, sel.asTable(), modifier);
			}
			else if (sel.isIter())
			{
				return applyInIter(report, sel.asIter(), modifier);
			}
			else if (sel.isNormal())
			{
				return applyInNormal(report, sel.asNormal(), modifier);
			}
			
			throw ManipErrors.inconsistentSchema();
		}
		
		private static NewManipResult applyInNormal(ReportSchema report, RSNormalSel sel, ManipParStyle modifier)
		{
			RSContent content = ReportManip.getContent(report, sel.getContext());
			// Restyles only the elements strictly between the two endpoints. For example, begin at
			// 2 and end at 5 restyles elements 3 and 4, and applyNormal below handles the partial
			// elements 2 and 5. When begin and end share a position, the range pos+1..pos-1 is
			// empty.
			content = content.setElems(applyContentElems(content.getElems(), sel.getBegin().getPos() + 1, sel.getEnd().getPos() - 1, modifier));			
			// Appends a modifier that carries the selection as a conditional selection. It must
			// stay last, because the code after optimization reads it back and removes it using
			// the index size()-1.
			content = content.setContentModifiers(content.getContentModifiers().add(RSContentModifier.create("internal", Expr.mkExprWithId("INTERNAL ID ERROR!!!!", ExprKind.createError("")), SelHelper.tryConvertSelToCondSel(RSSel.createNormal(sel), null), emptyModifier)));			
			// ContentManip holds the working content from here on. Later steps read and write it
			// through cm, not through the local variable.
			ContentManip cm = new ContentManip(content, sel.getContext());			
			applyNormal(cm, sel.getBegin(), sel.getEnd(), sel.getContext(), modifier);			
			// The optimizer is given the selection and applied back into cm before the result is
			// taken. Skipping updateOptimizer would lose the improvements.
			FullContentOptimizer optimizer = cm.getFullContentOptimizer(RSSel.createNormal(sel), null);			
			optimizer.improve();			
			cm.updateOptimizer(optimizer);			
			content = cm.getResult();
			// The tracking modifier's selection, read after editing and optimization, becomes the
			// returned selection sel2.
			RSSel sel2 = SelHelper.convertCondSelToSel(sel.getContext(), content.getContentModifiers().get(content.getContentModifiers().size() - 1).getSelection());
			// Removes the tracking modifier before the content is stored, so it never reaches the
			// report.
			content = content.setContentModifiers(content.getContentModifiers().remove(content.getContentModifiers().size() - 1));			
			report = ReportManip.changeRSContent(report, sel.getContext(), content);
			
			NewManipResult res = ResultHelper.createWithSel(report, cm.getShape(), sel2);
			
			return res;
		}
		
		private static void  applyNormal(ContentManip cm, RSSelPtr begin, RSSelPtr end, RSReportContPtr context, ManipParStyle modifier)
		{
			// When both endpoints lie in one element, that element is styled from begin to end.
			// Otherwise the end element is styled from its start to the end pointer, then the
			// begin element from the begin pointer to its end. Each call reads the current content
			// from cm, so the second call sees the first call's edits.
			if (begin.getPos() == end.getPos())
			{
				applyInOneNormal(cm, begin.getPos(), begin.getElemPtr(), end.getElemPtr(), context, modifier);
			}
			else
			{
				applyRightNormal(cm, end, context, modifier);
				applyLeftNormal(cm, begin, context, modifier);
			}
		}
		
		private static void  applyLeftNormal(ContentManip cm, RSSelPtr begin, RSReportContPtr context, ManipParStyle modifier)
		{
			// Builds a pointer to the end of the begin element so that element is styled from the
			// begin pointer onward.
			applyInOneNormal(cm, begin.getPos(), begin.getElemPtr(), createLastForType(begin.getElemPtr(), cm.getResult().getElems().get(begin.getPos())), context, modifier);
		}
		
		/// <summary>
		/// Builds a pointer to the last position inside elem that matches the kind of ptr. For a
		/// table with 4 rows this gives row 3. For a paragraph it is the paragraph end, and for an
		/// iteration or grid row it is the footer. A page break or chart has no inner range, so ptr
		/// is returned unchanged.
		/// </summary>
		private static RSSelElemPtr createLastForType(RSSelElemPtr ptr, RSContentElem elem)
		{
			RSSelElemPtr ret;
			if (ptr.isTableRow())
			{
				// An empty table gives row -1 here.
				ret = RSSelElemPtr.createTableRow(elem.asTable().getRows().size() - 1);
			}
			else if (ptr.isPar())
			{
				ret = RSSelElemPtr.createPar(RSSelParPtr.createParEnd());
			}
			else if (ptr.isPageBr())
			{
				ret = ptr;
			}
			else if (ptr.isChart())
			{
				ret = ptr;
			}
			else if (ptr.isIter())
			{
				ret = RSSelElemPtr.createIter(RSIterRow.createFooter());
			}
			else if (ptr.isGridRow())
			{
				ret = RSSelElemPtr.createGridRow(RSIterRow.createFooter());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		
		private static void  applyRightNormal(ContentManip cm, RSSelPtr end, RSReportContPtr context, ManipParStyle modifier)
		{
			// Builds a pointer to the start of the end element so that element is styled up to the
			// end pointer.
			applyInOneNormal(cm, end.getPos(), createFirstForType(end.getElemPtr(), cm.getResult().getElems().get(end.getPos())), end.getElemPtr(), context, modifier);
		}
		
		/// <summary>
		/// Mirror of createLastForType. It gives row 0 for tables, the paragraph start computed by
		/// SelHelper, and the header for iterations and grid rows.
		/// </summary>
		private static RSSelElemPtr createFirstForType(RSSelElemPtr ptr, RSContentElem elem)
		{
			RSSelElemPtr ret;
			if (ptr.isTableRow())
			{
				ret = RSSelElemPtr.createTableRow(0);
			}
			else if (ptr.isPar())
			{
				ret = RSSelElemPtr.createPar(SelHelper.createPtrToBeginOfPar(elem.asPar()));
			}
			else if (ptr.isPageBr())
			{
				ret = ptr;
			}
			else if (ptr.isChart())
			{
				ret = ptr;
			}
			else if (ptr.isIter())
			{
				ret = RSSelElemPtr.createIter(RSIterRow.createHeader());
			}
			else if (ptr.isGridRow())
			{
				ret = RSSelElemPtr.createGridRow(RSIterRow.createHeader());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		
		/// <summary>
		/// Dispatches on the kind of the begin pointer. Only the paragraph and iteration branches
		/// use the begin and end pointers. The table, grid and chart branches restyle the whole
		/// element at pos.
		/// </summary>
		private static void  applyInOneNormal(ContentManip cm, int pos, RSSelElemPtr begin, RSSelElemPtr end, RSReportContPtr context, ManipParStyle modifier)
		{
			RSContent content = cm.getResult();
					
			if (begin.isPar())
			{
				applyInParNormal(cm, pos, begin.asPar(), end.asPar(), modifier);
			}
			else if (begin.isTableRow())
			{
				RSTable table = content.getElems().get(pos).asTable();
				content = ReportManip.putContentElem(content, pos, RSContentElem.createTable(applyTable(table, modifier)));
				cm.setContent(content);
			}
			else if (begin.isGridRow())
			{
				RSGrid grid = content.getElems().get(pos).asGrid();
				content = ReportManip.putContentElem(content, pos, RSContentElem.createGrid(applyGrid(grid, modifier)));
				cm.setContent(content);
			}
			else if (begin.isIter())
			{
				RSIter iter = content.getElems().get(pos).asIter();
						
				iter = applyInIter(iter, begin.asIter(), end.asIter(), modifier);
				
				content = ReportManip.putContentElem(content, pos, RSContentElem.createIter(iter));
				cm.setContent(content);
			}
			else if (begin.isPageBr())
			{
			}
			else if (begin.isChart())
			{
				RSChart chart = content.getElems().get(pos).asChart();
				
				content = ReportManip.putContentElem(content, pos, RSContentElem.createChart(applyChart(chart, modifier)));				
				cm.setContent(content);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		private static void  applyInParNormal(ContentManip cm, int pos, RSSelParPtr begin, RSSelParPtr end, ManipParStyle modifier)
		{
			ParManip pm = cm.getParManip(pos);
			// The right split is made first, so its index is computed on the paragraph before the
			// left split. For example, end splits at index 5, giving parEnd 4. If the left split
			// then cuts an element in two, every later element moves up by one, and parEnd becomes
			// 5 to follow the same element.
			SplitInfo right = pm.splitRight(end);
			int parEnd = right.getIx() - 1;
			SplitInfo left = pm.splitLeft(begin);
			int parBegin = left.getIx();
			if (left.getCut())
			{
				parEnd++;
			}
			RSPar res = pm.getResult();
			
			// Only the paragraph elements between the two splits get the font change. The
			// paragraph-level properties below apply to the whole paragraph.
			res = res.setElems(applyParElems(res.getElems(), parBegin, parEnd, modifier));
			res = res.setAlign(modifyTextAlign(res.getAlign(), modifier)).setDirection(modifyDirection(res.getDirection(), modifier));
			res = res.setHTabPos(modifyHTabPos(res.getHTabPos(), modifier));
			res = res.setMargin(modifyMargin(res.getMargin(), modifier.getMargin()));
			res = res.setLineSpacing(modifyLineSpacing(res.getLineSpacing(), modifier));
			res = res.setIndent(modifyTextIndentation(res.getIndent(), modifier));
			// The paragraph's own font changes only when the selection reaches the paragraph end
			// on one side. Otherwise only its inline elements get new fonts.
			if ((begin.isParEnd() || end.isParEnd()))
			{
				res = res.setAlign(modifyTextAlign(res.getAlign(), modifier)).setDirection(modifyDirection(res.getDirection(), modifier));
				res = res.setMargin(modifyMargin(res.getMargin(), modifier.getMargin()));
				res = res.setFont(modifyFont(res.getFont(), modifier));
			}			
			pm.setPar(res);			
			// Writes the changed paragraph back into cm's content. Without this call the edits
			// made through pm are lost.
			cm.updatePar(pm);
		}
		
		private static NewManipResult applyInIter(ReportSchema report, RSIterSel sel, ManipParStyle modifier)
		{
            RSContent content = ReportManip.getContent(report, sel.getIterPtr().getContent());
            RSIter iter = content.getElems().get(sel.getIterPtr().getPos()).asIter();
                    
            iter = applyInIter(iter, sel.getBegin(), sel.getEnd(), modifier);
            
            content = ReportManip.putContentElem(content, sel.getIterPtr().getPos(), RSContentElem.createIter(iter));
            
            report = ReportManip.changeRSContent(report, sel.getIterPtr().getContent(), content);            
            
            // The returned selection is the input iteration selection unchanged, with an empty
            // shape.
            NewManipResult ret = ResultHelper.createWithSel(report, ManipShape.EMPTY, RSSel.createIter(sel));
            
            return ret;
		}
		
		/// <summary>
		/// Styles the bands of an iteration that the rows from begin to end cover, in the order
		/// header, page header, content, page footer, footer. begin=header with end=footer covers
		/// all five. begin=end=header covers only the header. begin=pageHeader with end=pageFooter
		/// covers the page header, content and page footer.
		/// </summary>
		private static RSIter applyInIter(RSIter iter, RSIterRow begin, RSIterRow end, ManipParStyle modifier)
		{
			if (begin.isHeader())
			{
				iter = applyIterHeader(iter, modifier);
			}
			// The page header is styled when the range starts at or above it and does not stop at
			// the header itself.
			if (begin.isHeader() || begin.isPageHeader())
			{
                if (!end.isHeader())
                {				
				    iter = applyIterPageHeader(iter, modifier);
                }
			}

			if (end.isFooter())
			{
				iter = applyIterFooter(iter, modifier);
			}
			// The page footer is styled when the range ends at or below it and does not start at
			// the footer itself.
			if (end.isFooter() || end.isPageFooter())
			{
                if (!begin.isFooter())
                {
				    iter = applyIterPageFooter(iter, modifier);
                }
			}		

            // The body content is styled only when the range crosses it, which means it neither
            // ends in a header band nor starts in a footer band.
            if (!end.isHeader() && !end.isPageHeader() && !begin.isFooter() && !begin.isPageFooter())
            {
                iter = applyIterContent(iter, modifier);
            }
            
			return iter;
		}
		
		private static RSIter applyIterContent(RSIter iter, ManipParStyle modifier)
		{
            // Margins are cleared for the body content, so modifyMargin leaves every margin inside
            // it unchanged. Headers and footers still receive the modifier's margins.
            iter = iter.setContent(applyContent(iter.getContent(), modifier.setMargin(ParMargin.create(null, null, null, null))));
			return iter;
		}
		
		private static RSContent applyContent(RSContent content, ManipParStyle modifier)
		{
			// Covers every element from 0 to size-1. Empty content gives 0..-1, and the loop does
			// not run.
			content = content.setElems(applyContentElems(content.getElems(), 0, content.getElems().size() - 1, modifier));
			return content;
		}
		
		private static RSContentElems applyContentElems(RSContentElems elems, int x1, int x2, ManipParStyle modifier)
		{
			// The range is inclusive on both ends. If x2 is less than x1, elems are returned
			// unchanged.
			for (int i = x1; i <= x2; i++)
			{
				elems = elems.put(i, applyContentElem(elems.get(i), modifier));
			}
			return elems;
		}
		
		private static RSContentElem applyContentElem(RSContentElem elem, ManipParStyle modifier)
		{
			RSContentElem ret;
			if (elem.isGrid())
			{
				ret = RSContentElem.createGrid(applyGrid(elem.asGrid(), modifier));
			}
			else if (elem.isIter())
			{
				ret = RSContentElem.createIter(applyIter(elem.asIter(), modifier));
			}
			else if (elem.isPageBr())
			{
				// Page breaks carry no style and are rebuilt as they are.
				ret = RSContentElem.createPageBr();
			}
			else if (elem.isPar())
			{
				ret = RSContentElem.createPar(applyPar(elem.asPar(), modifier));
			}
			else if (elem.isTable())
			{
				ret = RSContentElem.createTable(applyTable(elem.asTable(), modifier));
			}
			else if (elem.isChart())
			{
				ret = RSContentElem.createChart(applyChart(elem.asChart(), modifier));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		
		private static RSChart applyChart(RSChart chart, ManipParStyle modifier)
		{
			// Chart alignment follows the text alignment. Null or justify leaves it as it is, as
			// described at tryConvertAlign.
			RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
			if (align != null)
			{
				chart = chart.setHAlign(align);
			}
			// Font changes reach the title, the X and Y axis value labels, and every series label.
			// Nothing else in the chart is touched.
			RSChartLabel title = chart.getTitle().getTitle();
			title = title.setFont(modifyFont(title.getFont(), modifier));
			chart = chart.setTitle(chart.getTitle().setTitle(title));
			
			RSChartAxe axe = chart.getAxes().getX();
			axe = axe.setValueLabelStyle(modifyFont(axe.getValueLabelStyle(), modifier));
			chart = chart.setAxes(chart.getAxes().setX(axe));
			axe = chart.getAxes().getY();
			axe = axe.setValueLabelStyle(modifyFont(axe.getValueLabelStyle(), modifier));
			chart = chart.setAxes(chart.getAxes().setY(axe));
			
			RSChartSerieArray series = chart.getSeries();
			for (int i = 0; i < series.size(); i++)
			{
				RSChartSerie serie = series.get(i);
				RSChartLabel label = serie.getLabel();
				label = label.setFont(modifyFont(label.getFont(), modifier));
				serie = serie.setLabel(label);
				series = series.put(i, serie);
			}
			chart = chart.setSeries(series);
			
			return chart;
		}
		
		/// <summary>
		/// Alignment of the table itself comes from the text alignment. A null alignment and
		/// justify leave the table alignment unchanged.
		/// </summary>
		private static RSTable applyTable(RSTable table, ManipParStyle modifier)
		{
			RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
			if (align != null)
			{
				table = table.setHAlign(align);
			}
			
			// The rectangle spans all columns and rows. An empty table gives bounds of -1, and
			// nothing changes.
			RSTable ret = applyInTable(table, 0, 0, table.getCols().size() - 1, table.getRows().size() - 1, modifier);
			return ret;
		}
		
		/// <summary>
		/// Restyles the cells in the inclusive rectangle x1..x2 by y1..y2, where x is the column
		/// and y is the row. Indexes must lie inside the table.
		/// </summary>
		private static RSTable applyInTable(RSTable table, int x1, int y1, int x2, int y2, ManipParStyle modifier)
		{
			RSTableRows rows = table.getRows();
			for (int i = y1; i <= y2; i++)
			{
				RSTableRow row = rows.get(i);
				RSTableCells cells = row.getCells();
				for (int j = x1; j <= x2; j++)
				{
					cells = cells.put(j, applyTableCell(cells.get(j), modifier));
				}
				row = row.setCells(cells);
				rows = rows.put(i, row);
			}
			table = table.setRows(rows);
			return table;
		}
		
		private static RSTableCell applyTableCell(RSTableCell cell, ManipParStyle modifier)
		{
			RSTableCell ret = cell.setCell(applyCell(cell.getCell(), modifier));
			return ret;
		}
		
		private static RSCell applyCell(RSCell cell, ManipParStyle modifier)
		{
			// A cell gets the vertical alignment, its background color taken from the font
			// background, and a recursive restyle of its content, which may contain nested tables
			// and grids.
			cell = cell.setVAlign(modifyVAlign(cell.getVAlign(), modifier));
			cell = cell.setBgColor(modifyBgColor(cell.getBgColor(), modifier));
			cell = cell.setContent(applyContent(cell.getContent(), modifier));
			return cell;
		}
		
		/// <summary>
		/// The cell background is taken from the font's background color. Setting a text background
		/// therefore also colors whole cells when a table or grid is restyled.
		/// </summary>
		private static Color modifyBgColor(Color bgColor, ManipParStyle modifier)
		{
			Color ret;
			if (modifier.getFont().tryGetBgColor() == null)
			{
				ret = bgColor;
			}
			else
			{
				ret = modifier.getFont().tryGetBgColor();
			}
			return ret;
		}
		
		private static RSVAlign modifyVAlign(RSVAlign align, ManipParStyle modifier)
		{
			RSVAlign ret;
			if (modifier.tryGetVAlign() == null)
			{
				ret = align;
			}
			else
			{
				ret = modifier.tryGetVAlign();
			}
			return ret;
		}
		
		private static RSPar applyPar(RSPar par, ManipParStyle modifier)
		{
			par = par.setAlign(modifyTextAlign(par.getAlign(), modifier));
			par = par.setDirection(modifyDirection(par.getDirection(), modifier));
			par = par.setMargin(modifyMargin(par.getMargin(), modifier.getMargin()));
			par = par.setLineSpacing(modifyLineSpacing(par.getLineSpacing(), modifier));
			par = par.setIndent(modifyTextIndentation(par.getIndent(), modifier));
			par = par.setFont(modifyFont(par.getFont(), modifier));
			par = par.setHTabPos(modifyHTabPos(par.getHTabPos(), modifier));
			par = par.setElems(applyParElems(par.getElems(), 0, par.getElems().size() - 1, modifier));
			return par;
		}
		
		private static RSParElems applyParElems(RSParElems elems, int x1, int x2, ManipParStyle modifier)
		{
			for (int i = x1; i <= x2; i++)
			{
				elems = elems.put(i, applyParElem(elems.get(i), modifier));
			}
			return elems;
		}
		
		private static RSParElem applyParElem(RSParElem elem, ManipParStyle modifier)
		{
			elem = elem.setFont(modifyFont(elem.getFont(), modifier));
			return elem;
		}
		
		/// <summary>
		/// Each font property is replaced only when the style gives a value for it. A style that
		/// sets only bold, for example, leaves the color, size, name and every other property as
		/// they were.
		/// </summary>
		private static RSFont modifyFont(RSFont font, ManipParStyle modifier)
		{
			ManipFontStyle style = modifier.getFont();
			font = font.setBgColor(modifyBgColor(font.getBgColor(), style));
			font = font.setBold(modifyBold(font.getBold(), style));
			font = font.setColor(modifyColor(font.getColor(), style));
			font = font.setFontName(modifyFontName(font.getFontName(), style));
			font = font.setFontSize(modifyFontSize(font.getFontSize(), style));
			font = font.setDensity(modifyDensity(font.getDensity(), style));
			font = font.setItalic(modifyItalic(font.getItalic(), style));
			font = font.setStrike(modifyStrike(font.getStrike(), style));
			font = font.setUnderline(modifyUnderline(font.getUnderline(), style));
			font = font.setSubSup(modifySubSup(font.getSubSup(), style));
			font = font.setShade(modifyShade(font.getShade(), style));
			return font;
		}
		
		private static SubSup modifySubSup(SubSup subSup, ManipFontStyle style)
		{
			SubSup ret;
			if (style.tryGetSubSup() == null)
			{
				ret = subSup;
			}
			else
			{
				ret = style.tryGetSubSup();
			}
			return ret;
		}
		
		private static Underline modifyUnderline(Underline underline, ManipFontStyle style)
		{
			Underline ret;
			if (style.tryGetUnderline() == null)
			{
				ret = underline;
			}
			else
			{
				ret = style.tryGetUnderline();
			}
			return ret;
		}
		
		private static Strike modifyStrike(Strike strike, ManipFontStyle style)
		{
			Strike ret;
			if (style.tryGetStrike() == null)
			{
				ret = strike;
			}
			else
			{
				ret = style.tryGetStrike();
			}
			return ret;
		}
		
		private static Shade modifyShade(Shade shade, ManipFontStyle style)
		{
			Shade ret;
			if (style.tryGetShade() == null)
			{
				ret = shade;
			}
			else
			{
				ret = style.tryGetShade();
			}
			return ret;
		}
		
		/// <summary>
		/// tryGetItalic returns a nullable wrapper. Null means keep the existing value, and
		/// otherwise its boolean value is used.
		/// </summary>
		private static bool modifyItalic(bool italic, ManipFontStyle style)
		{
			bool ret;
			if (style.tryGetItalic() == null)
			{
				ret = italic;
			}
			else
			{
				ret = style.tryGetItalic().booleanValue();
			}
			return ret;
		}
		
		private static Length modifyFontSize(Length fontSize, ManipFontStyle style)
		{
			Length ret;
			if (style.tryGetFontSize() == null)
			{
				ret = fontSize;
			}
			else
			{
				ret = style.tryGetFontSize();
			}
			return ret;
		}
		
		private static Length modifyDensity(Length density, ManipFontStyle style)
		{
			Length tmp = style.tryGetDensity();
			Length ret;
			if (tmp == null)
			{
				ret = density;
			}
			else
			{
				ret = tmp;
			}
			return ret;
		}
		
		private static System.String modifyFontName(System.String fontName, ManipFontStyle style)
		{
			System.String ret;
			if (style.tryGetFontName() == null)
			{
				ret = fontName;
			}
			else
			{
				ret = style.tryGetFontName();
			}
			return ret;
		}
		
		private static Color modifyColor(Color color, ManipFontStyle style)
		{
			Color ret;
			if (style.tryGetColor() == null)
			{
				ret = color;
			}
			else
			{
				ret = style.tryGetColor();
			}
			return ret;
		}
		
		private static bool modifyBold(bool bold, ManipFontStyle style)
		{
			bool ret;
			if (style.tryGetBold() == null)
			{
				ret = bold;
			}
			else
			{
				ret = style.tryGetBold().booleanValue();
			}
			return ret;
		}
		
		private static Color modifyBgColor(Color bgColor, ManipFontStyle style)
		{
			Color ret;
			if (style.tryGetBgColor() == null)
			{
				ret = bgColor;
			}
			else
			{
				ret = style.tryGetBgColor();
			}
			return ret;
		}
		
		/// <summary>
		/// Each side is set on its own. A style with left=10pt and the rest null changes only the
		/// left margin. An all-null ParMargin, as the table, grid and iteration paths pass, leaves
		/// the margin untouched.
		/// </summary>
		private static RSMargin modifyMargin(RSMargin margin, ParMargin style)
		{
			Length left = style.tryGetLeft();
			if (left != null)
			{
				margin = margin.setLeft(left);
			}
			Length right = style.tryGetRight();
			if (right != null)
			{
				margin = margin.setRight(right);
			}
			Length top = style.tryGetTop();
			if (top != null)
			{
				margin = margin.setTop(top);
			}
			Length bottom = style.tryGetBottom();
			if (bottom != null)
			{
				margin = margin.setBottom(bottom);
			}
			return margin;
		}
		
		private static RSLineSpacing modifyLineSpacing(RSLineSpacing lineSpacing, ManipParStyle modifier)
		{
			RSLineSpacing tmp = modifier.tryGetLineSpacing();
			RSLineSpacing ret;
			if (tmp == null)
			{
				ret = lineSpacing;
			}
			else
			{
				ret = tmp;
			}
			return ret;
		}
		
		private static RSTextIndent modifyTextIndentation(RSTextIndent textIndent, ManipParStyle modifier)
		{
			RSTextIndent tmp = modifier.tryGetTextIndentation();
			RSTextIndent ret;
			if (tmp == null)
			{
				ret = textIndent;
			}
			else
			{
				ret = tmp;
			}
			return ret;
		}
		
		private static RSTextAlign modifyTextAlign(RSTextAlign align, ManipParStyle modifier)
		{
			RSTextAlign ret;
			if (modifier.tryGetTextAlign() == null)
			{
				ret = align;
			}
			else
			{
				ret = modifier.tryGetTextAlign();
			}
			return ret;
		}
		
		private static RSDirection modifyDirection(RSDirection dir, ManipParStyle modifier)
		{
			RSDirection tmp = modifier.tryGetDirection();
			RSDirection ret;
			if (tmp == null)
			{
				ret = dir;
			}
			else
			{
				ret = tmp;
			}
			return ret;
		}
		
		/// <summary>
		/// Tab stops change in three steps. Requested removals happen first, either all of them or
		/// at the listed positions. Then any existing stops at the positions about to be added are
		/// removed. Last, the new stops are inserted in sorted order. The second step keeps an
		/// added stop from sitting next to an older one at the same position.
		/// </summary>
		private static RSHTabPosArray modifyHTabPos(RSHTabPosArray array, ManipParStyle modifier)
		{
			RSHTabPosArray ret;
			if (modifier.tryGetHTabPos() == null)
			{
				ret = array;
			}
			else
			{
				RSHTabPosArray toAdd = modifier.tryGetHTabPos().tryGetPosToAdd();
				HTabPosToRemove toRemove = modifier.tryGetHTabPos().tryGetPosToRemove();
				RSHTabPosArray a = array;
				if (toRemove != null)
				{
					// A removal request is either everything or a list of positions. Any other
					// form raises inconsistentSchema.
					if (toRemove.isAll())
					{
						a = RSHTabPosArray.EMPTY;
					}
					else if (toRemove.isElems())
					{
						LengthArray l = toRemove.asElems();						
						a = HTabPosHelper.removeAtPos(a, l, HTAB_REMOVE_TOLERANCE);
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
				if (toAdd != null)
				{
					// Collects only the positions of the stops to add, because removeAtPos matches
					// by position.
					LengthArray l = LengthArray.EMPTY;
					for (int i = 0; i < toAdd.size(); i++)
					{
						l = l.add(toAdd.get(i).getPos());
					}					

                    // remove at position that would be generated by stylemanip in gui anyway
					a = HTabPosHelper.removeAtPos(a, l, HTAB_REMOVE_TOLERANCE);
															
					a = HTabPosHelper.addToSorted(a, toAdd);
				}
				ret = a;
			}
			return ret;
		}
		
		private static RSIter applyIter(RSIter iter, ManipParStyle modifier)
		{			
			// A whole iteration is the range from the header to the footer, so applyInIter styles
			// all five bands.
			RSIter ret = applyInIter(iter, RSIterRow.createHeader(), RSIterRow.createFooter(), modifier);

			return ret;
		}
		
		private static RSGrid applyGrid(RSGrid grid, ManipParStyle modifier)
		{
			RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
			if (align != null)
			{
				grid = grid.setHAlign(align);
			}
			// Covers every column and every row band from the header to the footer.
			RSGrid ret = applyInGrid(grid, 0, RSIterRow.createHeader(), grid.getColumns().size() - 1, RSIterRow.createFooter(), modifier);
			return ret;
		}
		
		/// <summary>
		/// Styles the page footer when present, and otherwise returns iter unchanged. The footer is
		/// an RSPageHeader, so it goes through applyPageHeader.
		/// </summary>
		private static RSIter applyIterPageFooter(RSIter iter, ManipParStyle modifier)
		{
			RSIterHeaders heads = iter.getHeaders();
			RSPageHeaderFooter head = heads.getPage();
			RSIter ret;
			if (head.tryGetFooter() == null)
			{
				ret = iter;
			}
			else
			{
				head = head.setFooter(applyPageHeader(head.tryGetFooter(), modifier));
				heads = heads.setPage(head);                   
                ret = iter.setHeaders(heads);
			}
			return ret;
		}
		
		private static RSPageHeader applyPageHeader(RSPageHeader head, ManipParStyle modifier)
		{
			head = head.setHeader(applyContent(head.getHeader(), modifier));
			return head;
		}
		
		private static RSIter applyIterFooter(RSIter iter, ManipParStyle modifier)
		{
			// The normal header and footer live in getNormal(), and the page header and footer
			// live in getPage(). A missing band leaves iter unchanged.
			RSIterHeaders heads = iter.getHeaders();
			RSHeaderFooter head = heads.getNormal();
			RSIter ret;
			if (head.tryGetFooter() == null)
			{
				ret = iter;
			}
			else
			{
				head = head.setFooter(applyContent(head.tryGetFooter(), modifier));
				heads = heads.setNormal(head);
                ret = iter.setHeaders(heads);
			}
			return ret;
		}
		
		private static RSIter applyIterPageHeader(RSIter iter, ManipParStyle modifier)
		{
			RSIterHeaders heads = iter.getHeaders();
			RSPageHeaderFooter head = heads.getPage();
			RSIter ret;
			if (head.tryGetHeader() == null)
			{
				ret = iter;
			}
			else
			{
				head = head.setHeader(applyPageHeader(head.tryGetHeader(), modifier));
				heads = heads.setPage(head);
				ret = iter.setHeaders(heads);
			}
			return ret;
		}
		
		private static RSIter applyIterHeader(RSIter iter, ManipParStyle modifier)
		{
			RSIterHeaders heads = iter.getHeaders();
			RSHeaderFooter head = heads.getNormal();
			RSIter ret;
			if (head.tryGetHeader() == null)
			{
				ret = iter;
			}
			else
			{
				head = head.setHeader(applyContent(head.tryGetHeader(), modifier));
				heads = heads.setNormal(head);
				ret = iter.setHeaders(heads);
			}
			return ret;
		}
		
		private static NewManipResult applyInTable(ReportSchema report, RSTableSel sel, ManipParStyle modifier)
		{
			RSContent content = ReportManip.getContent(report, sel.getTablePtr().getContent());
			RSTable table = content.getElems().get(sel.getTablePtr().getPos()).asTable();
			// Margins are cleared before styling cells, so paragraphs in the selected cells keep
			// their margins. Only cells inside the selected rectangle are restyled, and the
			// table's own alignment is not changed here.
			content = ReportManip.putContentElem(content, sel.getTablePtr().getPos(), RSContentElem.createTable(applyInTable(table, sel.getBegin().getCol(), sel.getBegin().getRow(), sel.getEnd().getCol(), sel.getEnd().getRow(), modifier.setMargin(ParMargin.create(null, null, null, null)))));
			report = ReportManip.changeRSContent(report, sel.getTablePtr().getContent(), content);
            // The table selection is returned unchanged with an empty shape.
            NewManipResult ret = ResultHelper.createWithSel(report, ManipShape.EMPTY, RSSel.createTable(sel));
            return ret;
		}
		
		/// <summary>
		/// Maps text alignment to element alignment. A null alignment, and justify, which has no
		/// counterpart, yield null, meaning "leave unchanged".
		/// </summary>
		private static RSHAlign tryConvertAlign(RSTextAlign alignOrNull)
		{
			// Left, center and right map one-to-one. Any other text alignment raises
			// inconsistentSchema.
			if (alignOrNull == null)
			{
				return null;
			}
			RSHAlign align;
			if (alignOrNull.isLeft())
			{
				align = RSHAlign.createLeft();
			}
			else if (alignOrNull.isCenter())
			{
				align = RSHAlign.createCenter();
			}
			else if (alignOrNull.isRight())
			{
				align = RSHAlign.createRight();
			}
			else if (alignOrNull.isJustify())
			{
				align = null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return align;
		}
		
		private static NewManipResult applyInGrid(ReportSchema report, RSGridSel sel, ManipParStyle modifier)
		{
			RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());
			RSGrid grid = content.getElems().get(sel.getGridPtr().getPos()).asGrid();
			// Margins are cleared as in the table path. The selected columns and row bands are
			// restyled, and the grid's own alignment is left unchanged.
			content = ReportManip.putContentElem(content, sel.getGridPtr().getPos(), RSContentElem.createGrid(applyInGrid(grid, sel.getBegin().getCol(), sel.getBegin().getRow(), sel.getEnd().getCol(), sel.getEnd().getRow(), modifier.setMargin(ParMargin.create(null, null, null, null)))));
			report = ReportManip.changeRSContent(report, sel.getGridPtr().getContent(), content);
            NewManipResult ret = ResultHelper.createWithSel(report, ManipShape.EMPTY, RSSel.createGrid(sel));
            return ret;
		}
		
		/// <summary>
		/// Tests each of the five row bands on its own for lying between begin and end, inclusive,
		/// using GridRowHelper. Every band that qualifies gets the same column range x1..x2.
		/// </summary>
		private static RSGrid applyInGrid(RSGrid grid, int x1, RSIterRow begin, int x2, RSIterRow end, ManipParStyle modifier)
		{
			if (GridRowHelper.isBetweenOrEqual(RSIterRow.createHeader(), begin, end))
			{
				grid = applyGridHeader(grid, x1, x2, modifier);
			}
			if (GridRowHelper.isBetweenOrEqual(RSIterRow.createPageHeader(), begin, end))
			{
				grid = applyGridPageHeader(grid, x1, x2, modifier);
			}
			if (GridRowHelper.isBetweenOrEqual(RSIterRow.createDetail(), begin, end))
			{
				grid = applyGridContent(grid, x1, x2, modifier);
			}
			if (GridRowHelper.isBetweenOrEqual(RSIterRow.createPageFooter(), begin, end))
			{
				grid = applyGridPageFooter(grid, x1, x2, modifier);
			}
			if (GridRowHelper.isBetweenOrEqual(RSIterRow.createFooter(), begin, end))
			{
				grid = applyGridFooter(grid, x1, x2, modifier);
			}
			return grid;
		}
		
		private static RSGrid applyGridContent(RSGrid grid, int x1, int x2, ManipParStyle modifier)
		{
			RSGridColumns columns = grid.getColumns();
			for (int i = x1; i <= x2; i++)
			{
				RSGridColumn column = columns.get(i);
				// The detail row lives in each column rather than in a shared row, so it is
				// restyled column by column.
				column = column.setDetail(applyCell(column.getDetail(), modifier));
				columns = columns.put(i, column);
			}
			RSGrid ret = grid.setColumns(columns);
			return ret;
		}
		
		private static RSGrid applyGridPageFooter(RSGrid grid, int x1, int x2, ManipParStyle modifier)
		{
			// The page footer is typed as RSGridPageHeader, and its cells sit in its inner header.
			// A grid without one is returned unchanged.
			RSGridPageHeader head = grid.tryGetPageFooter();
			RSGrid ret;
			if (head == null)
			{
				ret = grid;
			}
			else
			{
				head = grid.tryGetPageFooter().setHeader(applyHeader(head.getHeader(), x1, x2, modifier));
				ret = grid.setPageFooter(head);
			}
			return ret;
		}
		
		private static RSGrid applyGridFooter(RSGrid grid, int x1, int x2, ManipParStyle modifier)
		{
			RSGrid ret;
			if (grid.tryGetNormalFooter() == null)
			{
				ret = grid;
			}
			else
			{
				ret = grid.setNormalFooter(applyHeader(grid.tryGetNormalFooter(), x1, x2, modifier));
			}
			return ret;
		}
		
		private static RSGridHeader applyHeader(RSGridHeader head, int x1, int x2, ManipParStyle modifier)
		{
			// Column indexes x1..x2 must lie inside the band's cell list.
			RSCells cells = head.getCells();
			for (int i = x1; i <= x2; i++)
			{
				cells = cells.put(i, applyCell(cells.get(i), modifier));
			}
			RSGridHeader ret = head.setCells(cells);
			return ret;
		}
		
		private static RSGrid applyGridPageHeader(RSGrid grid, int x1, int x2, ManipParStyle modifier)
		{
			RSGridPageHeader head = grid.tryGetPageHeader();
			RSGrid ret;
			if (head == null)
			{
				ret = grid;
			}
			else
			{
				head = grid.tryGetPageHeader().setHeader(applyHeader(head.getHeader(), x1, x2, modifier));
				ret = grid.setPageHeader(head);
			}
			return ret;
		}
		
		private static RSGrid applyGridHeader(RSGrid grid, int x1, int x2, ManipParStyle modifier)
		{
			RSGrid ret;
			if (grid.tryGetNormalHeader() == null)
			{
				ret = grid;
			}
			else
			{
				ret = grid.setNormalHeader(applyHeader(grid.tryGetNormalHeader(), x1, x2, modifier));
			}
			return ret;
		}
		
		private static NewManipResult applyInCaret(ReportSchema report, RSCaret caret, ManipParStyle modifier)
		{
			RSReportContPtr context = caret.getPrefix();			
			RSCaretPtr sufix = caret.getSufix();
			// A caret in empty content changes nothing. The caret is still returned as the
			// selection.
			if (sufix.isEmptyContent())
			{
				//nothing
			}
			else if (sufix.isInside())
			{
				RSCaretInsidePtr ptr = sufix.asInside();
				if (ptr.getElemPtr().isPar())
				{
					RSContent content = ReportManip.getContent(report, context);
					RSContentElems elems = content.getElems();
					RSContentElem elem = elems.get(ptr.getPos());
					if (elem.isPar())
					{
						// At a caret inside a paragraph, only paragraph-level properties change:
						// alignment, direction, tab stops, margin, line spacing and indent. The
						// font is not modified, because the caret covers no text.
						RSPar par = elem.asPar();
						par = par.setAlign(modifyTextAlign(par.getAlign(), modifier));
						par = par.setDirection(modifyDirection(par.getDirection(), modifier));
						par = par.setHTabPos(modifyHTabPos(par.getHTabPos(), modifier));
						par = par.setMargin(modifyMargin(par.getMargin(), modifier.getMargin()));
						par = par.setLineSpacing(modifyLineSpacing(par.getLineSpacing(), modifier));
						par = par.setIndent(modifyTextIndentation(par.getIndent(), modifier));
						elems = elems.put(ptr.getPos(), RSContentElem.createPar(par));
						content = content.setElems(elems);
						report = ReportManip.changeRSContent(report, context, content);
					}
					else if (elem.isGrid())
					{
						throw ManipErrors.wrongData();
					}
					else if (elem.isIter())
					{
						throw ManipErrors.wrongData();
					}
					else if (elem.isPageBr())
					{
						throw ManipErrors.wrongData();
					}
					else if (elem.isChart())
					{
						throw ManipErrors.wrongData();
					}
					else if (elem.isTable())
					{
						throw ManipErrors.wrongData();
					}
					else
					{
						throw ManipErrors.wrongData();
					}
				}
				else if (ptr.getElemPtr().isAfterElem())
				{
					// At a caret before or after an element, only the alignment applies. Justify
					// or a null alignment converts to null, and then the report is left unchanged.
					RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
					if (align != null)
					{
						report = setElementAlign(report, context, ptr, align);
					}
				}
				else if (ptr.getElemPtr().isBeforeElem())
				{
					RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
					if (align != null)
					{
						report = setElementAlign(report, context, ptr, align);
					}
				}
				else
				{
                    throw ManipErrors.inconsistentSchema();
                }
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			// The result always carries the original caret and an empty shape.
			NewManipResult ret = ResultHelper.createWithSel(report, ManipShape.EMPTY, RSSel.createCaret(caret));
			return ret;
		}
		
		private static ReportSchema setElementAlign(ReportSchema report, RSReportContPtr context, RSCaretInsidePtr carPtr, RSHAlign align)
		{
			RSContent content = ReportManip.getContent(report, context);
			RSContentElems elems = content.getElems();
			RSContentElem elem = elems.get(carPtr.getPos());
			// Only tables, grids and charts take the alignment. Paragraphs, iterations and page
			// breaks keep their content unchanged, but the content is still written back below.
			if (elem.isPar())
			{
				
			}
			else if (elem.isTable())
			{
				elems = elems.put(carPtr.getPos(), RSContentElem.createTable(elem.asTable().setHAlign(align)));
			}
			else if (elem.isGrid())
			{
				elems = elems.put(carPtr.getPos(), RSContentElem.createGrid(elem.asGrid().setHAlign(align)));
			}
			else if (elem.isIter())
			{
				
			}
			else if (elem.isPageBr())
			{
				
			}
			else if (elem.isChart())
			{
				elems = elems.put(carPtr.getPos(), RSContentElem.createChart(elem.asChart().setHAlign(align)));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			content = content.setElems(elems);
			ReportSchema ret = ReportManip.changeRSContent(report, context, content);
			return ret;
		}
		static StyleApplier()
		{
			HTAB_REMOVE_TOLERANCE = Length.create(0.5, elmevio.reportschema.@base.UnitX.PT);
			// The font modifier has eleven null fields, and the style modifier has three more
			// nulls.
			emptyModifier = RSStyleModifier.create(RSFontModifier.create(null, null, null, null, null, null, null, null, null, null, null), null, null, null);
		}
	}
}
