/*
 * Rebuilds a report-schema content tree as the file-format document model, one node type at a
 * time. The public list mapper walks content elements in index order and dispatches each on its
 * kind to a private mapper for paragraphs, tables, grids, iterations, page breaks or charts. Those
 * mappers convert their parts through overloads here and through MapperRSToFFHelperTwo,
 * MapperBaseToFF and MapperChartToFF. Nested content inside cells, iterations and page headers is
 * handed to MapperRSToFF.map, so deep trees pass back and forth between classes. Every method is
 * static and stateless; optional parts map null to null, and unrecognised variants throw.
 */
namespace elmevio.fileformat.mapper.helpers {
	public class MapperRSToFFHelperOne {
		/// <summary>
		/// Builds the result by reassigning mapped to what add returns for each element from index
		/// 0 upward, so output order matches input order, and an empty input returns EMPTY. Every
		/// list mapper in this class follows the same pattern.
		/// </summary>
		public static elmevio.fileformat.types.document.RSContentElems map(elmevio.reportschema.document.RSContentElems elems) {
			elmevio.fileformat.types.document.RSContentElems mapped = elmevio.fileformat.types.document.RSContentElems.EMPTY;
			for (int i = 0; i < elems.size(); i++) {
				mapped = mapped.add(map(elems.get(i)));
			}
			return mapped;
		}
		/// <summary>
		/// The is-tests are checked in order and the first match decides. A page break carries no
		/// data, and a chart becomes a Vchart element built by MapperChartToFF. Any other kind
		/// throws via Err.errM with the element.
		/// </summary>
		private static elmevio.fileformat.types.document.RSContentElem map(elmevio.reportschema.document.RSContentElem r) {
			elmevio.fileformat.types.document.RSContentElem x;
			if (r.isPar()) {
				x = elmevio.fileformat.types.document.RSContentElem.createPar(map(r.asPar()));
			} else
			if (r.isTable()) {
				x = elmevio.fileformat.types.document.RSContentElem.createTable(map(r.asTable()));
			} else
			if (r.isGrid()) {
				x = elmevio.fileformat.types.document.RSContentElem.createGrid(map(r.asGrid()));
			} else
			if (r.isIter()) {
				x = elmevio.fileformat.types.document.RSContentElem.createIter(map(r.asIter()));
			} else
			if (r.isPageBr()) {
				x = elmevio.fileformat.types.document.RSContentElem.createPageBr();
			} else
			if (r.isChart()) {
				x = elmevio.fileformat.types.document.RSContentElem.createVchart(MapperChartToFF.map(r.asChart()));
			} else {
				throw ocean.common.Err.errM(r);
			}
			return x;
		}
		private static elmevio.fileformat.types.document.RSPar map(elmevio.reportschema.document.RSPar r) {
			// The file-format paragraph takes two margins. The first is filled with a 0 cm length
			// on all four sides rather than from the source, and only the second comes from the
			// schema paragraph's margin. For example, a schema paragraph with a 1 cm left margin
			// yields 0 cm on every side in the first slot and 1 cm left in the second.
			elmevio.fileformat.types.@base.Length zeroLength = elmevio.fileformat.types.@base.Length.create(0d, "cm");
			elmevio.fileformat.types.document.RSMargin zeroMargin = elmevio.fileformat.types.document.RSMargin.create(zeroLength, zeroLength, zeroLength, zeroLength);
			// Font, border, alignment, direction, line spacing and indent go through
			// MapperRSToFFHelperTwo. Tab positions and inline elements are mapped by overloads
			// here, and the added border thickness value is copied as is.
			elmevio.fileformat.types.document.RSPar par = elmevio.fileformat.types.document.RSPar.create(MapperRSToFFHelperTwo.map(r.getFont()), map(r.getHTabPos()), zeroMargin, map(r.getMargin()), MapperRSToFFHelperTwo.map(r.getBorder()), MapperRSToFFHelperTwo.map(r.getAlign()), MapperRSToFFHelperTwo.map(r.getDirection()), MapperRSToFFHelperTwo.map(r.getLineSpacing()), MapperRSToFFHelperTwo.map(r.getIndent()), map(r.getElems()), r.getAddBorderThickness());
			return par;
		}
		private static elmevio.fileformat.types.document.RSParElems map(elmevio.reportschema.document.RSParElems elems) {
			elmevio.fileformat.types.document.RSParElems mapped = elmevio.fileformat.types.document.RSParElems.EMPTY;
			for (int i = 0; i < elems.size(); i++) {
				mapped = mapped.add(map(elems.get(i)));
			}
			return mapped;
		}
		private static elmevio.fileformat.types.document.RSHTabPosArray map(elmevio.reportschema.document.RSHTabPosArray positions) {
			elmevio.fileformat.types.document.RSHTabPosArray mapped = elmevio.fileformat.types.document.RSHTabPosArray.EMPTY;
			for (int i = 0; i < positions.size(); i++) {
				mapped = mapped.add(map(positions.get(i)));
			}
			return mapped;
		}
		/// <summary>
		/// Each tab stop keeps its alignment kind, mapped by the overload below, and a position
		/// converted by MapperBaseToFF.
		/// </summary>
		private static elmevio.fileformat.types.document.RSHTabPos map(elmevio.reportschema.document.RSHTabPos r) {
			elmevio.fileformat.types.document.RSHTabPos x = elmevio.fileformat.types.document.RSHTabPos.create(map(r.getKind()), MapperBaseToFF.map(r.getPos()));
			return x;
		}
		/// <summary>
		/// Accepts left, right and center, tested in that order; any other kind throws via
		/// Err.errM.
		/// </summary>
		private static elmevio.fileformat.types.document.RSHPosType map(elmevio.reportschema.document.RSHPosType r) {
			elmevio.fileformat.types.document.RSHPosType x;
			if (r.isLeft()) {
				x = elmevio.fileformat.types.document.RSHPosType.createLeft();
			} else
			if (r.isRight()) {
				x = elmevio.fileformat.types.document.RSHPosType.createRight();
			} else
			if (r.isCenter()) {
				x = elmevio.fileformat.types.document.RSHPosType.createCenter();
			} else {
				throw ocean.common.Err.errM(r);
			}
			return x;
		}
		/// <summary>
		/// Every inline element carries its own font, mapped independently of the paragraph font,
		/// alongside its mapped kind.
		/// </summary>
		public static elmevio.fileformat.types.document.RSParElem map(elmevio.reportschema.document.RSParElem r) {
			elmevio.fileformat.types.document.RSParElem x = elmevio.fileformat.types.document.RSParElem.create(MapperRSToFFHelperTwo.map(r.getFont()), map(r.getKind()));
			return x;
		}
		/// <summary>
		/// Text is copied unchanged, expressions are mapped by MapperRSToFFHelperTwo, images by
		/// MapperBaseToFF and anchors by their label. Line break, tab and non-breaking space carry
		/// no data. An unrecognised kind throws via Err.errM.
		/// </summary>
		private static elmevio.fileformat.types.document.RSParElemKind map(elmevio.reportschema.document.RSParElemKind r) {
			elmevio.fileformat.types.document.RSParElemKind x;
			if (r.isText()) {
				x = elmevio.fileformat.types.document.RSParElemKind.createText(r.asText());
			} else
			if (r.isExpr()) {
				x = elmevio.fileformat.types.document.RSParElemKind.createExpr(MapperRSToFFHelperTwo.map(r.asExpr()));
			} else
			if (r.isBr()) {
				x = elmevio.fileformat.types.document.RSParElemKind.createBr();
			} else
			if (r.isHTab()) {
				x = elmevio.fileformat.types.document.RSParElemKind.createHTab();
			} else
			if (r.isNbsp()) {
				x = elmevio.fileformat.types.document.RSParElemKind.createNbsp();
			} else
			if (r.isImage()) {
				x = elmevio.fileformat.types.document.RSParElemKind.createImage(MapperBaseToFF.map(r.asImage()));
			} else
			if (r.isAnchor()) {
				x = elmevio.fileformat.types.document.RSParElemKind.createAnchor(map(r.asAnchor()));
			} else {
				throw ocean.common.Err.errM(r);
			}
			return x;
		}
		private static elmevio.fileformat.types.document.RSAnchorData map(elmevio.reportschema.document.RSAnchorData elem) {
			elmevio.fileformat.types.document.RSAnchorData x = elmevio.fileformat.types.document.RSAnchorData.create(elem.getLabel());
			return x;
		}
		/// <summary>
		/// Header and footer are each optional and go through MapperRSToFF.tryMap, whereas the page
		/// variant below uses this class's own tryMap for page headers.
		/// </summary>
		private static elmevio.fileformat.types.document.RSHeaderFooter map(elmevio.reportschema.document.RSHeaderFooter r) {
			elmevio.fileformat.types.document.RSHeaderFooter x = elmevio.fileformat.types.document.RSHeaderFooter.create(MapperRSToFF.tryMap(r.tryGetHeader()), MapperRSToFF.tryMap(r.tryGetFooter()));
			return x;
		}
		private static elmevio.fileformat.types.document.RSPageHeaderFooter map(elmevio.reportschema.document.RSPageHeaderFooter r) {
			elmevio.fileformat.types.document.RSPageHeaderFooter x = elmevio.fileformat.types.document.RSPageHeaderFooter.create(tryMap(r.tryGetHeader()), tryMap(r.tryGetFooter()));
			return x;
		}
		/// <summary>
		/// A missing page header or footer stays null instead of reaching map, which calls methods
		/// on its argument.
		/// </summary>
		private static elmevio.fileformat.types.document.RSPageHeader tryMap(elmevio.reportschema.document.RSPageHeader pOrNull) {
			elmevio.fileformat.types.document.RSPageHeader x;
			if (pOrNull == null) {
				x = null;
			} else {
				x = map(pOrNull);
			}
			return x;
		}
		private static elmevio.fileformat.types.document.RSPageHeader map(elmevio.reportschema.document.RSPageHeader r) {
			// The always setting is copied as is, and the header content goes back through
			// MapperRSToFF.map.
			elmevio.fileformat.types.document.RSPageHeader x = elmevio.fileformat.types.document.RSPageHeader.create(r.getAlways(), MapperRSToFF.map(r.getHeader()));
			return x;
		}
		/// <summary>
		/// An iteration keeps three parts: its base reference, mapped by MapperRSToFFHelperTwo; its
		/// repeated content, passed through MapperRSToFF.map; and its normal and page headers,
		/// mapped here.
		/// </summary>
		private static elmevio.fileformat.types.document.RSIter map(elmevio.reportschema.document.RSIter r) {
			elmevio.fileformat.types.document.RSIter x = elmevio.fileformat.types.document.RSIter.create(MapperRSToFFHelperTwo.map(r.getBaseRef()), MapperRSToFF.map(r.getContent()), map(r.getHeaders()));
			return x;
		}
		private static elmevio.fileformat.types.document.RSIterHeaders map(elmevio.reportschema.document.RSIterHeaders r) {
			elmevio.fileformat.types.document.RSIterHeaders x = elmevio.fileformat.types.document.RSIterHeaders.create(map(r.getNormal()), map(r.getPage()));
			return x;
		}
		private static elmevio.fileformat.types.document.RSGrid map(elmevio.reportschema.document.RSGrid r) {
			// Alignment, margin, border and columns are mapped by overloads here, and indent by
			// MapperBaseToFF. Each of the four header and footer slots goes through tryMap, so an
			// absent one stays null in the result. The avoid-breaking-rows and added border
			// thickness values are copied as is.
			elmevio.fileformat.types.document.RSGrid x = elmevio.fileformat.types.document.RSGrid.create(MapperRSToFFHelperTwo.map(r.getBaseRef()), map(r.getHAlign()), MapperBaseToFF.map(r.getIndent()), map(r.getMargin()), r.getAvoidBreakingRows(), map(r.getBorder()), map(r.getColumns()), tryMap(r.tryGetNormalHeader()), tryMap(r.tryGetNormalFooter()), tryMap(r.tryGetPageHeader()), tryMap(r.tryGetPageFooter()), r.getAddBorderThickness());
			return x;
		}
		/// <summary>
		/// Grid borders are four separately mapped parts, passed to create in the order top,
		/// middle, bottom, vertical.
		/// </summary>
		private static elmevio.fileformat.types.document.RSGridBorder map(elmevio.reportschema.document.RSGridBorder r) {
			elmevio.fileformat.types.document.RSGridBorder x = elmevio.fileformat.types.document.RSGridBorder.create(map(r.getTop()), map(r.getMiddle()), map(r.getBottom()), map(r.getVertical()));
			return x;
		}
		private static elmevio.fileformat.types.document.RSGridColumns map(elmevio.reportschema.document.RSGridColumns columns) {
			elmevio.fileformat.types.document.RSGridColumns mapped = elmevio.fileformat.types.document.RSGridColumns.EMPTY;
			for (int i = 0; i < columns.size(); i++) {
				mapped = mapped.add(map(columns.get(i)));
			}
			return mapped;
		}
		private static elmevio.fileformat.types.document.RSGridColumn map(elmevio.reportschema.document.RSGridColumn r) {
			// The column width is optional and mapped by MapperBaseToFF.tryMap; the detail is
			// mapped by the matching overload here.
			elmevio.fileformat.types.document.RSGridColumn x = elmevio.fileformat.types.document.RSGridColumn.create(MapperBaseToFF.tryMap(r.tryGetWidth()), map(r.getDetail()));
			return x;
		}
		private static elmevio.fileformat.types.document.RSGridPageHeader tryMap(elmevio.reportschema.document.RSGridPageHeader pOrNull) {
			elmevio.fileformat.types.document.RSGridPageHeader x;
			if (pOrNull == null) {
				x = null;
			} else {
				x = map(pOrNull);
			}
			return x;
		}
		private static elmevio.fileformat.types.document.RSGridPageHeader map(elmevio.reportschema.document.RSGridPageHeader r) {
			elmevio.fileformat.types.document.RSGridPageHeader x = elmevio.fileformat.types.document.RSGridPageHeader.create(r.getAlways(), map(r.getHeader()));
			return x;
		}
		private static elmevio.fileformat.types.document.RSGridHeader tryMap(elmevio.reportschema.document.RSGridHeader pOrNull) {
			elmevio.fileformat.types.document.RSGridHeader x;
			if (pOrNull == null) {
				x = null;
			} else {
				x = map(pOrNull);
			}
			return x;
		}
		/// <summary>
		/// A grid header holds its cells together with horizontal and vertical border sets, each
		/// mapped independently.
		/// </summary>
		private static elmevio.fileformat.types.document.RSGridHeader map(elmevio.reportschema.document.RSGridHeader r) {
			elmevio.fileformat.types.document.RSGridHeader x = elmevio.fileformat.types.document.RSGridHeader.create(map(r.getCells()), map(r.getHorizBorders()), map(r.getVertBorders()));
			return x;
		}
		private static elmevio.fileformat.types.document.RSCells map(elmevio.reportschema.document.RSCells cells) {
			elmevio.fileformat.types.document.RSCells mapped = elmevio.fileformat.types.document.RSCells.EMPTY;
			for (int i = 0; i < cells.size(); i++) {
				mapped = mapped.add(map(cells.get(i)));
			}
			return mapped;
		}
		/// <summary>
		/// A cell's vertical alignment goes through MapperRSToFFHelperTwo and its background colour
		/// through MapperBaseToFF. Its content goes back through MapperRSToFF.map, which is how
		/// tables and grids hold nested content.
		/// </summary>
		public static elmevio.fileformat.types.document.RSCell map(elmevio.reportschema.document.RSCell r) {
			elmevio.fileformat.types.document.RSCell x = elmevio.fileformat.types.document.RSCell.create(MapperRSToFFHelperTwo.map(r.getVAlign()), MapperBaseToFF.map(r.getBgColor()), MapperRSToFF.map(r.getContent()));
			return x;
		}
		private static elmevio.fileformat.types.document.RSTable map(elmevio.reportschema.document.RSTable r) {
			// Column and row definitions are mapped by MapperRSToFFHelperTwo; alignment, margin
			// and both border sets are mapped by overloads here.
			elmevio.fileformat.types.document.RSTable x = elmevio.fileformat.types.document.RSTable.create(map(r.getHAlign()), MapperBaseToFF.map(r.getIndent()), map(r.getMargin()), map(r.getHorizBorders()), map(r.getVertBorders()), MapperRSToFFHelperTwo.map(r.getCols()), MapperRSToFFHelperTwo.map(r.getRows()), r.getAddBorderThickness());
			return x;
		}
		/// <summary>
		/// Borders are two levels of lists: this outer array holds border-line lists, and each
		/// inner line is converted by MapperBaseToFF. Both levels keep index order.
		/// </summary>
		private static elmevio.fileformat.types.document.RSBorderLinesArray map(elmevio.reportschema.document.RSBorderLinesArray linesArray) {
			elmevio.fileformat.types.document.RSBorderLinesArray mapped = elmevio.fileformat.types.document.RSBorderLinesArray.EMPTY;
			for (int i = 0; i < linesArray.size(); i++) {
				mapped = mapped.add(map(linesArray.get(i)));
			}
			return mapped;
		}
		private static elmevio.fileformat.types.document.RSBorderLines map(elmevio.reportschema.document.RSBorderLines lines) {
			elmevio.fileformat.types.document.RSBorderLines mapped = elmevio.fileformat.types.document.RSBorderLines.EMPTY;
			for (int i = 0; i < lines.size(); i++) {
				mapped = mapped.add(MapperBaseToFF.map(lines.get(i)));
			}
			return mapped;
		}
		/// <summary>
		/// Passes the sides to create in the order left, right, top, bottom, each converted by
		/// MapperBaseToFF.
		/// </summary>
		public static elmevio.fileformat.types.document.RSMargin map(elmevio.reportschema.document.RSMargin r) {
			elmevio.fileformat.types.document.RSMargin x = elmevio.fileformat.types.document.RSMargin.create(MapperBaseToFF.map(r.getLeft()), MapperBaseToFF.map(r.getRight()), MapperBaseToFF.map(r.getTop()), MapperBaseToFF.map(r.getBottom()));
			return x;
		}
		/// <summary>
		/// Global, local and id-carrying expressions are mapped by MapperRSToFFHelperTwo, while an
		/// error expression passes its value through unchanged. Any other variant throws via
		/// Err.errM.
		/// </summary>
		public static elmevio.fileformat.types.document.Expr map(elmevio.reportschema.document.Expr e) {
			elmevio.fileformat.types.document.Expr x;
			if (e.isGlobal()) {
				x = elmevio.fileformat.types.document.Expr.createGlobal(MapperRSToFFHelperTwo.map(e.asGlobal()));
			} else
			if (e.isLocal()) {
				x = elmevio.fileformat.types.document.Expr.createLocal(MapperRSToFFHelperTwo.map(e.asLocal()));
			} else
			if (e.isError()) {
				x = elmevio.fileformat.types.document.Expr.createError(e.asError());
			} else
			if (e.isExprWithId()) {
				x = elmevio.fileformat.types.document.Expr.createExprWithId(MapperRSToFFHelperTwo.map(e.asExprWithId()));
			} else {
				throw ocean.common.Err.errM(e);
			}
			return x;
		}
		/// <summary>
		/// Pairs the mapped expression with its formatting, which MapperRSToFFHelperTwo converts.
		/// </summary>
		public static elmevio.fileformat.types.document.FormatExpr map(elmevio.reportschema.document.FormatExpr e) {
			elmevio.fileformat.types.document.FormatExpr x = elmevio.fileformat.types.document.FormatExpr.create(map(e.getExpr()), MapperRSToFFHelperTwo.map(e.getFormatting()));
			return x;
		}
		public static elmevio.fileformat.types.document.RSVChartSerie map(elmevio.reportschema.document.RSChartSerie chartSerie) {
			// The label is built inline from the schema label's text, copied as is, and its mapped
			// font. The expression, line style and fill colour are each mapped separately.
			elmevio.fileformat.types.document.RSVChartSerie x = elmevio.fileformat.types.document.RSVChartSerie.create(map(chartSerie.getExpr()), MapperBaseToFF.map(chartSerie.getLineStyle()), map(chartSerie.getFillColor()), elmevio.fileformat.types.document.RSVChartLabel.create(chartSerie.getLabel().getText(), MapperRSToFFHelperTwo.map(chartSerie.getLabel().getFont())));
			return x;
		}
		/// <summary>
		/// A default colour carries no value and a custom one passes its value through. The style's
		/// alpha setting is attached after the colour is chosen. An unknown colour variant throws
		/// with the whole style, not just the colour, passed to Err.errM.
		/// </summary>
		public static elmevio.fileformat.types.document.RSVChartSerieColor map(elmevio.reportschema.document.RSSerieStyle chartSerieColor) {
			elmevio.reportschema.document.RSChartSerieColor color = chartSerieColor.getColor();
			elmevio.fileformat.types.document.RSChartSerieColor mappedColor;
			if (color.isDefault()) {
				mappedColor = elmevio.fileformat.types.document.RSChartSerieColor.createDefault();
			} else
			if (color.isCustom()) {
				mappedColor = elmevio.fileformat.types.document.RSChartSerieColor.createCustom(color.asCustom());
			} else {
				throw ocean.common.Err.errM(chartSerieColor);
			}
			elmevio.fileformat.types.document.RSVChartSerieColor result = elmevio.fileformat.types.document.RSVChartSerieColor.create(mappedColor, chartSerieColor.getIsAlpha());
			return result;
		}
		/// <summary>
		/// Null stays null; unlike most tryMap overloads here this one is public, as is the margin
		/// one below.
		/// </summary>
		public static elmevio.fileformat.types.document.RSHAlign tryMap(elmevio.reportschema.document.RSHAlign pOrNull) {
			elmevio.fileformat.types.document.RSHAlign x;
			if (pOrNull == null) {
				x = null;
			} else {
				x = map(pOrNull);
			}
			return x;
		}
		/// <summary>
		/// Tested in the order left, center, right; anything else throws via Err.errM.
		/// </summary>
		public static elmevio.fileformat.types.document.RSHAlign map(elmevio.reportschema.document.RSHAlign r) {
			elmevio.fileformat.types.document.RSHAlign x;
			if (r.isLeft()) {
				x = elmevio.fileformat.types.document.RSHAlign.createLeft();
			} else
			if (r.isCenter()) {
				x = elmevio.fileformat.types.document.RSHAlign.createCenter();
			} else
			if (r.isRight()) {
				x = elmevio.fileformat.types.document.RSHAlign.createRight();
			} else {
				throw ocean.common.Err.errM(r);
			}
			return x;
		}
		public static elmevio.fileformat.types.document.RSMargin tryMap(elmevio.reportschema.document.RSMargin pOrNull) {
			elmevio.fileformat.types.document.RSMargin x;
			if (pOrNull == null) {
				x = null;
			} else {
				x = map(pOrNull);
			}
			return x;
		}
	}
}
