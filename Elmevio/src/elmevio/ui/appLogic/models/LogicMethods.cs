/*
 * Turns editor requests into calls on a logic function built from the current schemas. Each public
 * method makes a new LogicFunc and passes it the editor state els, the report taken from els, or
 * the expressions and environments the caller supplies, then returns the result as is. Bool
 * answers are wrapped as java.lang.Boolean, so callers get a value, never the null "no answer".
 * The methods that list fields for sort, filter and grid expressions go through
 * createFieldsLogicFunc, which switches to a cropped schema when cropToUFN is set. No results are
 * stored between calls, so a progressive print keeps its progress only in the ProgressivePrintDoc
 * the caller passes back on each step.
 */
namespace elmevio.ui.appLogic.models
{ 
using elmevio.convertschema;
using elmevio.logic.common;
using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.renderschema;
using elmevio.reportschema;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.lang;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using ocean.common;

	/// <summary>
	/// Full variant: each call builds a logic function over the current schemas and runs it against
	/// the editor state els.
	/// </summary>
	public class LogicMethods : LogicMethodsIntf
	{
		/// <summary>
		/// Passed unchanged to every logic function; the constructor requires it to be non-null.
		/// </summary>
		private readonly FontMS fontMS;
		/// <summary>
		/// The constructor does not check this; getReport, tryGetTreeData and most forwarders
		/// dereference it, so it must be non-null before they are called.
		/// </summary>
		private readonly ELState els;

		/// <summary>
		/// The uncropped ER schema; createLogicFunc extends it directly, and the chart methods pass
		/// it on even when cropToUFN is set.
		/// </summary>
		private readonly ERSchema schema;
		private readonly SybeliaDocCache cache;

		/// <summary>
		/// Not checked in the constructor, but every public method reads it through createLogicFunc
		/// or createFieldsLogicFunc, so it must be non-null before any of them is called.
		/// </summary>
		private readonly UFSchema ufSchema;

		private readonly Dictionary dictionary;
        /// <summary>
        /// Added to every UserdefERSchema, in both the plain and the cropped path.
        /// </summary>
        private readonly EntsWithoutPK entsWPK;

        /// <summary>
        /// When set, the fields offered to the user (sort, filter, grid expressions) come from the
        /// schema cropped to the entities that have user-facing names.
        /// </summary>
        private readonly bool cropToUFN;


		public LogicMethods(ELState els, UFSchema ufSchema, FontMS fontMS, ERSchema schema, SybeliaDocCache cache, Dictionary dictionary, EntsWithoutPK entsWPK, bool cropToUFN)
		{
			this.ufSchema = ufSchema;
			// Only fontMS and schema are checked here; a null els or ufSchema shows up only in a
			// later method call.
			Err.errN(fontMS, schema);
			this.fontMS = fontMS;
			this.els = els;
			this.schema = schema;
			this.cache = cache;
			this.dictionary = dictionary;
            this.entsWPK = entsWPK;
            this.cropToUFN = cropToUFN;
		}

		/// <summary>
		/// The cropped and plain paths both end here, so every logic function in this class comes
		/// from LogicFactory.createFunc with the same fontMS and cache.
		/// </summary>
		private static LogicFunc createLogicFunc(FontMS fontMS, UserdefERSchema schema, SybeliaDocCache cache)
		{
			LogicFunc r = LogicFactory.createFunc(fontMS, schema, cache);
			return r;
		}

		private LogicFunc createLogicFunc()
		{
			// The user-defined relations are folded from ufSchema again on each call; the extended
			// schema is never stored.
			UserdefERSchema newSchema = UserdefERSchema.create(schema, toUserDefRels(ufSchema.getUserDefRels()), entsWPK);
			LogicFunc r = createLogicFunc(fontMS, newSchema, cache);
			return r;
		}

		/// <summary>
		/// Same as createLogicFunc, but the ER schema is first reduced to the entities, attributes,
		/// relations and functions that have user-facing names in ufSchema.
		/// </summary>
		private LogicFunc createLogicFuncCroppedToUF()
		{
			// Cropping comes first and the user-defined relations are added afterwards, so the UF
			// name dictionaries do not filter those relations.
			ERSchema newSchema = cropSchemaToUF(this.schema);
			UserdefERSchema userdefSchema = UserdefERSchema.create(newSchema, toUserDefRels(ufSchema.getUserDefRels()), entsWPK);
			LogicFunc r = createLogicFunc(fontMS, userdefSchema, cache);
			return r;
		}

		/// <summary>
		/// Only the entity, relation and function sets are replaced; the rest of ers is carried
		/// over by the setters.
		/// </summary>
		private ERSchema cropSchemaToUF(ERSchema ers)
		{
			// One dictionary each for entities, relations, attributes by entity, and functions;
			// they decide what survives the crop.
			UFEntityDict entsForFinalC = ufSchema.getNames().getEnt().getByEnt();
			UFRelDict relsForFinalC = ufSchema.getNames().getRel().getByRel();
			UFAttrDictDict attrsForFinalC = ufSchema.getNames().getAttr().getByEntAttr();
			UFFunDict funcsForFinalC = ufSchema.getNames().getFun().getByFun();

			EntityDefs ents = ers.getEntities();
			RelationshipDefs rels = ers.getRels();
			FunctionDefs funcs = ers.getFunctions();
			//trebuie selectionate doar entitatile, relatiile si functiile din schema care sunt definite in ufSchema
			ents = EntityHelper.cropEnts(ents, entsForFinalC, attrsForFinalC);
			rels = EntityHelper.cropRels(rels, relsForFinalC);
			funcs = EntityHelper.cropFuncs(funcs, funcsForFinalC);

			// Each setter returns an ERSchema, so the chain builds the result from ers with the
			// three sets replaced.
			ERSchema r = ers.setEntities(ents).setRels(rels).setFunctions(funcs);
			return r;
		}

		private static UserDefRels toUserDefRels(UFUserDefRelArray userDefRels)
		{
			// Fold example: relations [a, b] give EMPTY.add(a).add(b); an empty array gives EMPTY
			// itself.
			UserDefRels r = UserDefRels.EMPTY;

			for (int i = 0; i < userDefRels.size(); i++)
			{
				r = r.add(userDefRels.get(i).getRel());
			}
			return r;
		}

		/// <summary>
		/// Passes the uncropped schema and the enhanced user-facing names.
		/// </summary>
		public virtual ChartDesc tryCreateChartDescFromGrid()
		{
			LogicFunc logicFunc = createLogicFunc();
			ChartDesc r = logicFunc.createChartDescFromGrid(els, schema, UFNHelpers.getEnhancedUFNames(ufSchema));
			return r;
		}

		public virtual ExtendedEnv tryGetDropExprEnv(Loc loc)
		{
			LogicFunc logicFunc = createLogicFunc();
			ExtendedEnv r = logicFunc.tryGetDropExprEnv(els, loc);
			return r;
		}

        /// <summary>
        /// The schema parameter hides the field, so the caller's schema is used for inlining, while
        /// the logic function is still built from the field.
        /// </summary>
        public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema)
        {
            ValueExpr r = createLogicFunc().inline(vExpr, env, schema);
            return r;
        }

		private LogicFunc createFieldsLogicFunc()
		{
			// When cropToUFN is true, an entity with no user-facing name is dropped from the
			// schema before sort, filter or grid fields are worked out; when it is false, all
			// entities are offered.
			LogicFunc r = cropToUFN ? createLogicFuncCroppedToUF() : createLogicFunc();
			return r;
		}

		private UFNames getUFNames()
		{
			// Rebuilt from ufSchema on each call.
			UFNames r = UFNHelpers.getEnhancedUFNames(ufSchema);
			return r;
		}

		private ReportSchema getReport()
		{
			// Read from els at call time, so the report reflects whatever the editor state holds
			// when the method runs.
			ReportSchema r = ELStateHelper.getReport(els);
			return r;
		}

		private TreeData tryGetTreeData()
		{
			LimitedTreeData data = els.getData();
			// With no data loaded this gives null TreeData, which tryCreatePrinting passes to
			// createPrinting as is.
			TreeData r = data == null ? null : data.getData();
			return r;
		}

		private static java.lang.Boolean box(bool b)
		{
			// Boolean.valueOf never returns null, so every boxed method in this class gives TRUE
			// or FALSE.
			java.lang.Boolean r = java.lang.Boolean.valueOf(b);
			return r;
		}

		public virtual ProgressivePrintDoc tryCreatePrinting(Dictionary dict)
		{
			// Uses the tree data from els; the overload below does the actual work.
			ProgressivePrintDoc r = tryCreatePrinting(tryGetTreeData(), dict);
			return r;
		}

		public virtual ProgressivePrintDoc tryCreatePrinting(TreeData data, Dictionary dict)
		{
			// The report always comes from els, even when the caller supplies the data; the
			// dictionary is converted to a simple data dictionary first.
			ProgressivePrintDoc r = createLogicFunc().createPrinting(getReport(), data, SimpleDataDictHelper.getSimpleDataDict(dict));
			return r;
		}

		public virtual ProgressivePrintDoc tryPrintStep(ProgressivePrintDoc doc)
		{
			// The logic function is new on each step, so all progress must travel in doc; the
			// caller passes the returned document into the next step and can check it with
			// tryIsPrintFinished.
			ProgressivePrintDoc r = createLogicFunc().printStep(doc);
			return r;
		}

		public virtual java.lang.Boolean tryIsPrintFinished(ProgressivePrintDoc doc)
		{
			java.lang.Boolean r = box(createLogicFunc().isPrintFinished(doc));
			return r;
		}

		public virtual PrintDoc tryExtractPrintDoc(ProgressivePrintDoc doc)
		{
			PrintDoc r = createLogicFunc().extractPrintDoc(doc);
			return r;
		}

		public virtual PrintProgressState tryExtractPrintState(ProgressivePrintDoc doc)
		{
			PrintProgressState r = createLogicFunc().extractPrintState(doc);
			return r;
		}

		public virtual BorderModify tryGetBorderStyle()
		{
			BorderModify r = createLogicFunc().getBorderStyle(els);
			return r;
		}

		public virtual ExprWithEnvs tryGetExprWithEnvs()
		{
			ExprWithEnvs r = createLogicFunc().tryGetExprWithEnvs(els);
			return r;
		}

		public virtual SortOrderOption tryGetSortOrder()
		{
			// Sort order needs the enhanced UF names; the filter and group-by getters below read
			// els alone.
			SortOrderOption r = createLogicFunc().getBaseRefOrderExpr(els, getUFNames());
			return r;
		}

		public virtual FilterExprsOption tryGetFilterExpr()
		{
			FilterExprsOption r = createLogicFunc().getBaseRefFilterExpr(els);
			return r;
		}

		public virtual GroupByExpr tryGetGroupByExpr()
		{
			GroupByExpr r = createLogicFunc().tryGetBaseRefGroupByExpr(els);
			return r;
		}

		public virtual FilterAvailableFields tryGetAvailableFilterFields()
		{
			// Goes through createFieldsLogicFunc, so cropToUFN limits the fields offered.
			FilterAvailableFields r = createFieldsLogicFunc().tryGetAvailableFilterFields(els);
			return r;
		}

		public virtual ValueRefExpr tryGetCurrentExprForFilter()
		{
			ValueRefExpr r = createLogicFunc().tryGetCurrentExprForFilter(els);
			return r;
		}

		public virtual RSClipboard tryGetSelectedContent()
		{
			RSClipboard r = createLogicFunc().getSelectedContent(els);
			return r;
		}

		public virtual java.lang.Boolean tryIsInsideSelection(Loc loc)
		{
			java.lang.Boolean r = box(createLogicFunc().isInsideSelection(els, loc));
			return r;
		}

		public virtual DataRemapperArray tryGetRemapperData(ClipboardDataToPaste data, bool special)
		{
			DataRemapperArray r = createLogicFunc().getPasteRemapper(els, data, special, getUFNames());
			return r;
		}

		public virtual ExprCorrectOption checkExprCorrect(string expr)
		{
			// Checks against the environment in els; the overload below takes its environments
			// from the caller and does not read els.
			ExprCorrectOption r = createLogicFunc().checkExprCorrect(els, expr, getUFNames());
			return r;
		}

		public virtual ExprCorrectOption checkExprCorrect(string expr, ExtendedEnv env, ExtendedEnv folioEnv)
		{
			ExprCorrectOption r = createLogicFunc().checkExprCorrect(expr, getUFNames(), env, folioEnv);
			return r;
		}

		public virtual java.lang.Boolean tryCanChangeGridToIter()
		{
			java.lang.Boolean r = box(createLogicFunc().canChangeGridToIter(els));
			return r;
		}

		public virtual java.lang.Boolean tryCanChangeIterToGrid()
		{
			java.lang.Boolean r = box(createLogicFunc().canChangeIterToGrid(els));
			return r;
		}

		public virtual java.lang.Boolean tryIsInsideGridOrIter()
		{
			java.lang.Boolean r = box(createLogicFunc().isInsideGridOrIter(els));
			return r;
		}

		public virtual java.lang.Boolean tryIsGridSelected()
		{
			java.lang.Boolean r = box(createLogicFunc().isGridSelected(els));
			return r;
		}

		public virtual ImageSize tryGetImageSize()
		{
			ImageSize r = createLogicFunc().tryGetImageSize(els);
			return r;
		}

		public virtual java.lang.Boolean tryCanRemoveEntityParam(string paramName)
		{
			// Needs only the report, not the whole editor state.
			java.lang.Boolean r = box(createLogicFunc().canRemoveEntityParam(getReport(), paramName));
			return r;
		}

		public virtual ValueExpr tryParseValueExpr(string text, ExtendedEnv env, UFNames ufn)
		{
			ValueExpr r = createLogicFunc().tryParseValueExpr(text, env, ufn);
			return r;
		}

		public virtual ForExpr tryParseForExpr(string text, ExtendedEnv env, UFNames ufn)
		{
			ForExpr r = createLogicFunc().tryParseForExpr(text, env, ufn);
			return r;
		}

		public virtual string tryPrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env)
		{
			string r = createLogicFunc().prettyPrintExpr(expr, ufn, env);
			return r;
		}

		public virtual string tryNicePrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env)
		{
			string r = createLogicFunc().prettyNicePrintExpr(expr, ufn, env);
			return r;
		}

		public virtual string tryPrettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn)
		{
			string r = createLogicFunc().prettyPrintExpr(expr, env, folioEnv, ufn);
			return r;
		}

		public virtual RSClipboardData tryGetClipboardData()
		{
			RSClipboardData r = createLogicFunc().getSelectedContentData(els);
			return r;
		}

		public virtual ClipContextOption tryGetClipboardDataContext()
		{
			ClipContextOption r = createLogicFunc().getCliboardDataContext(els);
			return r;
		}

		public virtual DataRemapperArray tryGetRemapperDataForLoc(Loc loc, RSClipboard clip, bool special)
		{
			DataRemapperArray r = createLogicFunc().tryGetDragDropRemapper(els, loc, clip, special, getUFNames());
			return r;
		}

		public virtual ExtendedEnv tryGetCurrentExprEnv(bool isFolio)
		{
			ExtendedEnv r = createLogicFunc().getCurrentExprEnv(els, isFolio);
			return r;
		}

		public virtual ExtendedEnv tryGetCurrentGridEnv(bool inside)
		{
			ExtendedEnv r = createLogicFunc().tryGetCurrentGridEnv(els, inside);
			return r;
		}

		public virtual ExtendedEnv tryGetCurrentFilterExprEnv()
		{
			ExtendedEnv r = createLogicFunc().tryGetCurrentFilterExprEnv(els);
			return r;
		}

		public virtual string tryPrettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn)
		{
			string r = createLogicFunc().prettyPrintForExpr(expr, env, ufn);
			return r;
		}

		public virtual RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail)
		{
			RSClipboard r = createLogicFunc().tryGetUFExprContent(els, expr, tail);
			return r;
		}

		public virtual SortAvailableFields tryGetAvailableSortFields()
		{
			SortAvailableFields r = createFieldsLogicFunc().getAvailableSortFields(els);
			return r;
		}

		public virtual DataType tryGetDataType(ValueExpr expr, ExtendedEnv env)
		{
			DataType r = createLogicFunc().tryGetDataType(expr, env);
			return r;
		}

		public virtual ConvertCell tryConvertReportToConvertCell(Dictionary dict)
		{
			// Passes the limited data wrapper from els itself, not the TreeData that
			// tryGetTreeData unwraps, and does not test it for null.
			ConvertCell r = createLogicFunc().convertReportToConvertCell(getReport(), els.getData(), SimpleDataDictHelper.getSimpleDataDict(dict));
			return r;
		}

		public virtual string tryPrettyPrintLinkExpr(LinkExpr expr, UFNames ufn, ExtendedEnv env)
		{
			string r = createLogicFunc().prettyPrintLinkExpr(expr, ufn, env);
			return r;
		}

		public virtual LinkPath tryParseLinkPath(string text, UFNames ufn, ExtendedEnv env)
		{
			LinkPath r = createLogicFunc().tryParseLinkPath(text, ufn, env);
			return r;
		}

		public virtual java.lang.Boolean tryCanChangeBaseRefGroupByExpr(GroupByExpr expr)
		{
			java.lang.Boolean r = box(createLogicFunc().canChangeBaseRefGroupByExpr(els, expr));
			return r;
		}

		public virtual GroupByExpr tryGetGroupItemsFromSelection()
		{
			GroupByExpr r = createLogicFunc().tryGetGroupItemsFromSelection(els);
			return r;
		}

		public virtual java.lang.Boolean tryIsFound(string text, bool dirFwd, bool caseSens, bool searchInData)
		{
			java.lang.Boolean r = box(createLogicFunc().isFound(els, text, dirFwd, caseSens, searchInData));
			return r;
		}

		public virtual RSMargin tryGetTableGridMargin()
		{
			RSMargin r = createLogicFunc().getTableGridMargin(els);
			return r;
		}

		public virtual DataRemapperArray tryGetMappings(RSEntityParams @params)
		{
			DataRemapperArray r = createLogicFunc().getMappings(els, @params, getUFNames());
			return r;
		}

		public virtual LinkedReposedReport tryGetActiveLinkedReport()
		{
			LinkedReposedReport r = createLogicFunc().tryGetActiveLinkedReport(els);
			return r;
		}

		public virtual HTMLPage tryConvertReportToHtml(string imgsDir, Dictionary dict)
		{
			HTMLPage r = createLogicFunc().convertReportToHtml(els, imgsDir, SimpleDataDictHelper.getSimpleDataDict(dict));
			return r;
		}

		public virtual ReportSchema tryImportHtml(HtmlData htmlData)
		{
			ReportSchema r = createLogicFunc().tryImportHtml(htmlData);
			return r;
		}

		public virtual ChartDesc tryGetCurrentChartDesc()
		{
			// Like tryCreateChartDescFromGrid, this passes the uncropped schema field.
			ChartDesc r = createLogicFunc().tryGetCurrentChartDesc(els, schema, getUFNames());
			return r;
		}

		public virtual ValueExpr tryRemapExpr(ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path, ExtendedEnv env)
		{
			ValueExpr r = createLogicFunc().tryRemapExpr(expr, entityRef, envRef, path, env);
			return r;
		}

		public virtual RenderDocDim tryGetPrintDim()
		{
			// Print dimensions depend only on the report in els.
			RenderDocDim r = createLogicFunc().getPrintDim(getReport());
			return r;
		}

		public virtual ExtendedEnv tryGetExprEnvForBaseRef(string baseRef)
		{
			ExtendedEnv r = createLogicFunc().getExprEnvForBaseRef(els, getUFNames(), baseRef);
			return r;
		}

		public virtual GridAccessibleExprs tryGetGridAccessibleExprs(ExtendedEnv env, ExtendedEnv folioEnv)
		{
			// The environments come from the caller rather than els; cropping follows cropToUFN as
			// for the sort and filter fields.
			GridAccessibleExprs r = createFieldsLogicFunc().getGridAccessibleExprs(env, folioEnv);
			return r;
		}

		public virtual ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx)
		{
			// ix and ixx are passed to the logic function unchanged; no range is checked here.
			ExtendedEnv r = createLogicFunc().getExprEnvForCondSel(els, ix, ixx);
			return r;
		}

		public virtual RSAnchorData tryGetAnchor()
		{
			RSAnchorData r = createLogicFunc().tryGetAnchor(els);
			return r;
		}

		public virtual java.lang.Boolean tryGetIsFontAvailable()
		{
			java.lang.Boolean r = box(createLogicFunc().isFontAvailable(els));
			return r;
		}
	}
}
