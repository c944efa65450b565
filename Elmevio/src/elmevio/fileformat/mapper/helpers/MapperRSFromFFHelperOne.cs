/*
 * Converts file-format report document structures into the report-schema model: content element
 * lists, paragraphs and their inline elements, fonts, borders, margins, alignment, spacing,
 * expressions, chart series and page headers. Tree-shaped parts recurse through the overloads
 * here. Tables, grids, iterations and charts go to MapperRSFromFF and MapperChartFromFF, and
 * lengths, colors and line styles go to MapperBaseFromFF. Array-like inputs are walked by index
 * from zero, and each converted item is appended through the target's add, starting from that
 * type's EMPTY value. Variant types are dispatched by is-checks and throw the exception from
 * Err.errM when nothing matches; the tryMap overloads and the WordyLang overload accept null.
 */
using elmevio.reportschema.document;
using ocean.common;
using MapperRSFromFFHelperTwo = elmevio.fileformat.mapper.helpers.MapperRSFromFFHelperTwo;

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperRSFromFFHelperOne
	{
		public static RSContentModifierArray map(elmevio.fileformat.types.document.RSContentModifierArray s)
		{
			// Each modifier is converted by MapperRSFromFFHelperTwo, and ret is replaced by what
			// add returns at every step, so an empty input yields RSContentModifierArray.EMPTY.
			RSContentModifierArray ret = RSContentModifierArray.EMPTY;
			for(int i=0; i<s.size(); i++){
				ret = ret.add(MapperRSFromFFHelperTwo.map(s.get(i)));
			}
			return ret;
		}
		
		public static RSContentLinks map(elmevio.fileformat.types.document.RSContentLinks links)
		{
			RSContentLinks ret = RSContentLinks.EMPTY;
			// Links are converted one by one by MapperRSFromFFHelperTwo, in index order.
			for(int i=0; i<links.size(); i++){
				ret = ret.add(MapperRSFromFFHelperTwo.map(links.get(i)));
			}
			return ret;
		}
	
		public static RSContentElems map(elmevio.fileformat.types.document.RSContentElems a)
		{		
			RSContentElems ret = RSContentElems.EMPTY;
			for(int i=0; i<a.size(); i++){
				ret = ret.add(map(a.get(i)));
			}
			return ret;
		}
								
		static RSContentElem map(elmevio.fileformat.types.document.RSContentElem r)
		{
			// Dispatches on the element variant: paragraphs stay in this class, tables, grids and
			// iterations go to MapperRSFromFF, and a page break carries no data.
			RSContentElem ret;
			if(r.isPar()){
				ret = RSContentElem.createPar(map(r.asPar()));
			}else if(r.isTable()){
				ret = RSContentElem.createTable(MapperRSFromFF.map(r.asTable()));
			}else if(r.isGrid()){
				ret = RSContentElem.createGrid(MapperRSFromFF.map(r.asGrid()));
			}else if(r.isIter()){
				ret = RSContentElem.createIter(MapperRSFromFF.map(r.asIter()));
			}else if(r.isPageBr()){
				ret = RSContentElem.createPageBr();
			}else if(r.isChart()){
				// Both the chart and the vchart variants become a chart element; they differ only
				// in which MapperChartFromFF overload converts them.
				ret = RSContentElem.createChart(MapperChartFromFF.map(r.asChart()));
			}else if(r.isVchart()){
				ret = RSContentElem.createChart(MapperChartFromFF.map(r.asVchart()));
			}else{
				throw Err.errM(r);
			}
			return ret;
		}

		public static elmevio.reportschema.document.RSChartSerie map(elmevio.fileformat.types.document.RSVChartSerie chartSerie)
		{
			// Builds a series from the converted expression, the line style converted by
			// MapperBaseFromFF, and the fill converted by the RSVChartSerieColor overload below.
			// It also adds a label whose text passes through and whose font goes through the
			// RSFont overload.
			elmevio.reportschema.document.RSChartSerie ret = elmevio.reportschema.document.RSChartSerie.create(
				map(chartSerie.getExpr()), 
				MapperBaseFromFF.map(chartSerie.getLineStyle()),
				map(chartSerie.getFillColor()),
				elmevio.reportschema.document.RSChartLabel.create(chartSerie.getLabel().getText(), map(chartSerie.getLabel().getFont())));
			return ret;
		}
	
		public static elmevio.reportschema.document.RSSerieStyle map(elmevio.fileformat.types.document.RSVChartSerieColor chartSerieColor)
		{
			// The color variant is read from the nested color object, but the alpha flag is read
			// from the outer one. An unknown color variant throws with the outer object, not the
			// nested color.
			elmevio.fileformat.types.document.RSChartSerieColor color = chartSerieColor.getColor();
			elmevio.reportschema.document.RSChartSerieColor retColor;
			if(color.isDefault()){
				retColor = elmevio.reportschema.document.RSChartSerieColor.createDefault();
			}else if(color.isCustom()){
				retColor = elmevio.reportschema.document.RSChartSerieColor.createCustom(color.asCustom());
			}else{
				throw Err.errM(chartSerieColor);
			}

			elmevio.reportschema.document.RSSerieStyle ret = elmevio.reportschema.document.RSSerieStyle.create(retColor, chartSerieColor.getIsAlpha());
			return ret;
		}

		static RSPar map(elmevio.fileformat.types.document.RSPar r)
		{
			// The added border thickness passes through as is; the other nine values, including
			// the element list, are converted by overloads in this class.
			RSPar ret = RSPar.create(map(r.getFont()), map(r.getHTabPos()), map(r.getMargin()), map(r.getBorder()), map(r.getAlign()), map(r.getDirection()), map(r.getLineSpacing()), map(r.getIndent()), map(r.getElems()), r.getAddBorderThickness());
			return ret;			
		}
		
		static RSParElems map(elmevio.fileformat.types.document.RSParElems a)
		{		
			// Each element goes through the public RSParElem overload, which pairs the element's
			// converted font with its converted kind.
			RSParElems ret = RSParElems.EMPTY;
			for(int i=0; i<a.size(); i++){
				ret = ret.add(map(a.get(i)));
			}
			return ret;
		}
		
		static RSHTabPosArray map(elmevio.fileformat.types.document.RSHTabPosArray r)
		{
			RSHTabPosArray ret = RSHTabPosArray.EMPTY;
			for(int i=0; i<r.size(); i++){
				ret = ret.add(map(r.get(i)));
			}
			return ret;
		}

		static RSHTabPos map(elmevio.fileformat.types.document.RSHTabPos r)
		{
			// The tab kind uses the RSHPosType overload below; the position is a length converted
			// by MapperBaseFromFF.
			RSHTabPos ret = RSHTabPos.create(map(r.getKind()), MapperBaseFromFF.map(r.getPos()));
			return ret;
		}
		
		static RSHPosType map(elmevio.fileformat.types.document.RSHPosType r)
		{
			RSHPosType ret;
			if(r.isLeft()){
				ret = RSHPosType.createLeft();
			}else if(r.isRight()){
				ret = RSHPosType.createRight();
			}else if(r.isCenter()){
				ret = RSHPosType.createCenter();
			}else{
				throw Err.errM(r);
			}
			return ret;
		}

		public static RSParElem map(elmevio.fileformat.types.document.RSParElem r)
		{
			RSParElem ret = RSParElem.create(map(r.getFont()), map(r.getKind()));
			return ret;
		}
		
		static RSParElemKind map(elmevio.fileformat.types.document.RSParElemKind r)
		{
			// Seven inline variants are recognized. Text passes through as is, expressions go to
			// MapperRSFromFFHelperTwo, images go to MapperBaseFromFF, and anchors go to the
			// RSAnchorData overload. Line break, tab and non-breaking space carry no data.
			RSParElemKind ret;
			if(r.isText()){
				ret = RSParElemKind.createText(r.asText());
			}else if(r.isExpr()){
				ret = RSParElemKind.createExpr(MapperRSFromFFHelperTwo.map(r.asExpr()));
			}else if(r.isBr()){
				ret = RSParElemKind.createBr();
			}else if(r.isHTab()){
				ret = RSParElemKind.createHTab();
			}else if(r.isNbsp()){
				ret = RSParElemKind.createNbsp();
			}else if(r.isImage()){
				ret = RSParElemKind.createImage(MapperBaseFromFF.map(r.asImage()));
			}else if(r.isAnchor()){
				ret = RSParElemKind.createAnchor(map(r.asAnchor()));
			}else{
				throw Err.errM(r);
			}
			return ret;
		}

		static RSAnchorData map(elmevio.fileformat.types.document.RSAnchorData elem)
		{
			RSAnchorData ret = RSAnchorData.create(elem.getLabel());
			return ret;
		}
	
		public static elmevio.reportschema.document.RSHeaderFooter map(elmevio.fileformat.types.document.RSHeaderFooter r)
		{
			// Uses MapperRSFromFF.tryMap for both parts, so either may be absent. The
			// RSPageHeaderFooter overload below uses the local RSPageHeader tryMap instead.
			RSHeaderFooter ret = RSHeaderFooter.create(MapperRSFromFF.tryMap(r.tryGetHeader()), MapperRSFromFF.tryMap(r.tryGetFooter()));
			return ret;
		}

		public static elmevio.reportschema.document.RSPageHeaderFooter map(elmevio.fileformat.types.document.RSPageHeaderFooter r) {
			RSPageHeaderFooter ret = RSPageHeaderFooter.create(tryMap(r.tryGetHeader()), tryMap(r.tryGetFooter()));
			return ret;
		}

	
		public static elmevio.reportschema.document.RSPageHeader tryMap(elmevio.fileformat.types.document.RSPageHeader pOrNull)
		{
			elmevio.reportschema.document.RSPageHeader pageHeader;
			// A missing header or footer stays null instead of being mapped, so the result keeps
			// the same optional shape as the input.
			if(pOrNull==null){
				pageHeader = null;
			}else{
				pageHeader = map(pOrNull);
			}
			return pageHeader;
		}

		static elmevio.reportschema.document.RSPageHeader map(elmevio.fileformat.types.document.RSPageHeader r) {
			// The always flag is copied; the header body itself is converted by MapperRSFromFF.
			elmevio.reportschema.document.RSPageHeader ret = RSPageHeader.create(r.getAlways(), MapperRSFromFF.map(r.getHeader()));
			return ret;
		}


		public static elmevio.reportschema.document.RSTextAlign map(elmevio.fileformat.types.document.RSTextAlign r)
		{
			elmevio.reportschema.document.RSTextAlign ret;
			if(r.isLeft()){
				ret = RSTextAlign.createLeft();
			}else if(r.isCenter()){
				ret = RSTextAlign.createCenter();
			}else if(r.isRight()){
				ret = RSTextAlign.createRight();
			}else if(r.isJustify()){
				ret = RSTextAlign.createJustify();
			}else{
				throw Err.errM(r);
			}
			return ret;
		}

		public static elmevio.reportschema.document.RSDirection map(elmevio.fileformat.types.document.RSDirection r)
		{
			elmevio.reportschema.document.RSDirection ret;
			if(r.isLeftToRight()){
				ret = RSDirection.createLeftToRight();
			}else if(r.isRightToLeft()){
				ret = RSDirection.createRightToLeft();
			}else{
				throw Err.errM(r);
			}
			return ret;
		}

		public static elmevio.reportschema.document.RSLineSpacing map(elmevio.fileformat.types.document.RSLineSpacing r)
		{
			RSLineSpacing ret;
			if(r.isMultiple()){
				// Multiple spacing passes its factor through unchanged, while accurate and
				// at-least spacing carry lengths converted by MapperBaseFromFF.
				ret = RSLineSpacing.createMultiple(r.asMultiple());
			}else if(r.isAccurate()){
				ret = RSLineSpacing.createAccurate(MapperBaseFromFF.map(r.asAccurate()));
			}else if(r.isAtLeast()){
				ret = RSLineSpacing.createAtLeast(MapperBaseFromFF.map(r.asAtLeast()));
			}else{
				throw Err.errM(r);
			}
			return ret;
		}
	
		public static elmevio.reportschema.document.RSTextIndent map(elmevio.fileformat.types.document.RSTextIndent r)
		{
			elmevio.reportschema.document.RSTextIndent ret;
			if(r.isNone()){
				ret = RSTextIndent.createNone();
			}else if(r.isFirstLine()){
				ret = RSTextIndent.createFirstLine(MapperBaseFromFF.map(r.asFirstLine()));
			}else if(r.isHanging()){
				ret = RSTextIndent.createHanging(MapperBaseFromFF.map(r.asHanging()));
			}else{
				throw Err.errM(r);
			}
			return ret;
		}
	
		public static elmevio.reportschema.document.RSHAlign tryMap(elmevio.fileformat.types.document.RSHAlign pOrNull)
		{
			elmevio.reportschema.document.RSHAlign pageHeader;
			if(pOrNull==null){
				pageHeader = null;
			}else{
				pageHeader = map(pOrNull);
			}
			return pageHeader;
		}

		public static elmevio.reportschema.document.RSHAlign map(elmevio.fileformat.types.document.RSHAlign r)
		{
			elmevio.reportschema.document.RSHAlign ret;
			if(r.isLeft()){
				ret = RSHAlign.createLeft();
			}else if(r.isCenter()){
				ret = RSHAlign.createCenter();
			}else if(r.isRight()){
				ret = RSHAlign.createRight();
			}else{
				throw Err.errM(r);
			}
			return ret;
		}

		public static elmevio.reportschema.document.RSVAlign map(elmevio.fileformat.types.document.RSVAlign r)
		{
			elmevio.reportschema.document.RSVAlign ret;
			if(r.isTop()){
				ret = RSVAlign.createTop();
			}else if(r.isBottom()){
				ret = RSVAlign.createBottom();
			}else if(r.isMiddle()){
				ret = RSVAlign.createMiddle();
			}else{
				throw Err.errM(r);
			}
			return ret;
		}

		public static elmevio.reportschema.document.RSMargin tryMap(elmevio.fileformat.types.document.RSMargin pOrNull)
		{
			elmevio.reportschema.document.RSMargin ret;
			if(pOrNull==null){
				ret = null;
			}else{
				ret = map(pOrNull);
			}
			return ret;
		}

		public static elmevio.reportschema.document.RSMargin map(elmevio.fileformat.types.document.RSMargin r) {
			RSMargin ret = RSMargin.create(MapperBaseFromFF.map(r.getLeft()), MapperBaseFromFF.map(r.getRight()), MapperBaseFromFF.map(r.getTop()), MapperBaseFromFF.map(r.getBottom()));
			return ret;
		}


		public static elmevio.reportschema.document.RSFont map(elmevio.fileformat.types.document.RSFont r)
		{
			// The font size is converted first because mapDensity needs it to rescale a legacy
			// density value.
			elmevio.reportschema.@base.Length bs = MapperBaseFromFF.map(r.getFontSize());
			elmevio.reportschema.@base.Length d = mapDensity(r.tryGetDensity(), r.getNewDensity(), bs);
			// The name and the bold and italic flags pass through; colors, strike,
			// sub/superscript, underline and shade are converted by MapperBaseFromFF.
			elmevio.reportschema.document.RSFont ret = RSFont.create(r.getFontName(), bs, d, MapperBaseFromFF.map(r.getColor()), MapperBaseFromFF.map(r.getBgColor()), r.getBold(), r.getItalic(), MapperBaseFromFF.map(r.getStrike()), MapperBaseFromFF.map(r.getSubSup()), MapperBaseFromFF.map(r.getUnderline()), MapperBaseFromFF.map(r.getShade()));
			return ret;
		}
		
		static elmevio.reportschema.@base.Length mapDensity(elmevio.fileformat.types.@base.Length oldDensityOrNull, elmevio.fileformat.types.@base.Length newDensity, elmevio.reportschema.@base.Length fontSize)
		{
			elmevio.reportschema.@base.Length ret;
			// When the legacy density is absent, the new density is converted as is. When the
			// legacy density is present, it takes precedence and getNewDensity is not used.
			if(oldDensityOrNull==null){
				ret = MapperBaseFromFF.map(newDensity);
			}else{
				ret = mapOldDensity(MapperBaseFromFF.map(oldDensityOrNull), fontSize);
			}
			return ret;
		}

		static elmevio.reportschema.@base.Length mapOldDensity(elmevio.reportschema.@base.Length oldDensity, elmevio.reportschema.@base.Length fontSize)
		{
			// Both lengths are turned into long values by calcLogPx, then multiplied and divided
			// by 65536 with integer division, which truncates. Example: old 32768 and font size 24
			// give 32768*24/65536 = 12; old 1000 and size 24 give 24000/65536 = 0.
			long binaryOldDensity = elmevio.reportschema.@base.LengthHelper.calcLogPx(oldDensity);
			long binaryFontSize = elmevio.reportschema.@base.LengthHelper.calcLogPx(fontSize);
			long binaryLogUPE = 65536;
			long binaryNewDensity = (binaryOldDensity*binaryFontSize)/binaryLogUPE;
			elmevio.reportschema.@base.Length ret = elmevio.reportschema.@base.LengthHelper.createLogPx(binaryNewDensity);
			return ret;
		}


		public static elmevio.reportschema.document.RSBorderLinesArray map(elmevio.fileformat.types.document.RSBorderLinesArray r)
		{
			RSBorderLinesArray ret = RSBorderLinesArray.EMPTY;
			for(int i=0; i<r.size(); i++){
				ret = ret.add(map(r.get(i)));
			}
			return ret;
		}

		public static elmevio.reportschema.document.RSBorderLines map(elmevio.fileformat.types.document.RSBorderLines r)
		{
			// Each line is converted by MapperBaseFromFF; the RSBorderLinesArray overload above
			// calls this once per item.
			RSBorderLines ret = RSBorderLines.EMPTY;
			for(int i=0; i<r.size(); i++){
				ret = ret.add(MapperBaseFromFF.map(r.get(i)));
			}
			return ret;
		}

		public static elmevio.reportschema.document.RSParBorder map(elmevio.fileformat.types.document.RSParBorder r)
		{
			// Each of the four sides is converted separately by MapperBaseFromFF.
			elmevio.reportschema.document.RSParBorder ret = RSParBorder.create(MapperBaseFromFF.map(r.getLeft()), MapperBaseFromFF.map(r.getRight()), MapperBaseFromFF.map(r.getTop()), MapperBaseFromFF.map(r.getBottom()));		
			return ret;
		}


		public static elmevio.reportschema.document.Formatting map(elmevio.fileformat.types.document.Formatting f)
		{
			// The format kind and the break symbol are both converted by
			// MapperRSFromFFExprFormatHelper and combined into one ExprFormat inside the
			// Formatting.
			elmevio.reportschema.document.Formatting ret = elmevio.reportschema.document.Formatting.create(elmevio.reportschema.document.ExprFormat.create(MapperRSFromFFExprFormatHelper.map(f.getFormat()), MapperRSFromFFExprFormatHelper.map(f.getBreakSymbol())));
			return ret;
		}


		public static elmevio.reportschema.document.FormatExpr map(elmevio.fileformat.types.document.FormatExpr e)
		{
			elmevio.reportschema.document.FormatExpr ret = elmevio.reportschema.document.FormatExpr.create(map(e.getExpr()), map(e.getFormatting()));
			return ret;
		}
		
		public static elmevio.reportschema.document.Expr map(elmevio.fileformat.types.document.Expr e)
		{
			elmevio.reportschema.document.Expr ret;
			// Global expressions are converted by an overload in this class, and local and
			// id-carrying ones by MapperRSFromFFHelperTwo. Error expressions keep their payload
			// unchanged.
			if(e.isGlobal()){
				ret = elmevio.reportschema.document.Expr.createGlobal(map(e.asGlobal()));
			}else if(e.isLocal()){
				ret = elmevio.reportschema.document.Expr.createLocal(MapperRSFromFFHelperTwo.map(e.asLocal()));
			}else if(e.isError()){
				ret = elmevio.reportschema.document.Expr.createError(e.asError());
			}else if(e.isExprWithId()){
				ret = elmevio.reportschema.document.Expr.createExprWithId(MapperRSFromFFHelperTwo.map(e.asExprWithId()));
			}else{
				throw Err.errM(e);
			}
			return ret;
		}
		
		public static elmevio.reportschema.document.VarRef map(elmevio.fileformat.types.document.VarRef v)
		{
			// The identifier is copied and the query is converted by MapperRSQueryFromFF; IterRef
			// below follows the same pattern.
			elmevio.reportschema.document.VarRef ret = elmevio.reportschema.document.VarRef.create(v.getIdent(), MapperRSQueryFromFF.map(v.getQuery()));
			return ret;
		}
		
		public static elmevio.reportschema.document.IterRef map(elmevio.fileformat.types.document.IterRef i)
		{
			elmevio.reportschema.document.IterRef ret = elmevio.reportschema.document.IterRef.create(i.getIdent(), MapperRSQueryFromFF.map(i.getQuery()));
			return ret;
		}
		
		
		public static elmevio.reportschema.document.FolioSum map(elmevio.fileformat.types.document.FolioSum f)
		{
			// The expression goes through the Expr overload and the kind through the FolioSumKind
			// overload below.
			elmevio.reportschema.document.FolioSum ret = elmevio.reportschema.document.FolioSum.create(map(f.getExpr()), map(f.getKind()));
			return ret;
		}
		
		public static elmevio.reportschema.document.FolioSumKind map(elmevio.fileformat.types.document.FolioSumKind f)
		{
			elmevio.reportschema.document.FolioSumKind ret;
			if(f.isCurPage()){
				ret = elmevio.reportschema.document.FolioSumKind.createCurPage();
			}else if(f.isBeforePage()){
				ret = elmevio.reportschema.document.FolioSumKind.createBeforePage();
			}else if(f.isBeforeNextPage()){
				ret = elmevio.reportschema.document.FolioSumKind.createBeforeNextPage();
			}else{
				throw Err.errM(f);
			}
			return ret;
		}


		public static elmevio.reportschema.document.WordyLang map(elmevio.fileformat.types.document.WordyLang wordyLangOrNull) {
			// Pl is both the result for a null input and for an explicit Pl. En, Fr and De map one
			// to one, and any other value throws.
			elmevio.reportschema.document.WordyLang wl;
			if(wordyLangOrNull==null){ // temp for backward compatibility
				wl = elmevio.reportschema.document.WordyLang.createPl();
			}else if(wordyLangOrNull.isPl()){
				wl = elmevio.reportschema.document.WordyLang.createPl();		
			}else if(wordyLangOrNull.isEn()){
				wl = elmevio.reportschema.document.WordyLang.createEn();	
			}else if(wordyLangOrNull.isFr()){
				wl = elmevio.reportschema.document.WordyLang.createFr();	
			}else if(wordyLangOrNull.isDe()){
				wl = elmevio.reportschema.document.WordyLang.createDe();	
			}else{
				throw Err.errM(wordyLangOrNull);
			}		
			return wl;
		}


	} //class
} //package
