/*
 * Turns named text entries into Model objects by building a new DictionaryM from a key constant,
 * the shared langModel field, and, for the few message getters that accept them, the caller's
 * argument models. The key constants are reached through the static import of DictionaryInterface.
 * Each getter's name is its key in camel case, so getGuessWarning passes GUESS_WARNING. No method
 * branches or caches: each is a single constructor call, so every call yields a fresh object.
 * Whatever langModel refers to at the moment of the call is the value the new DictionaryM
 * receives.
 */
using static ocean.dictionary.DictionaryInterface;
using ocean.models;
using ocean.dictionary;

namespace elmevio.ui.lang
{
	public partial class Dictionary : DictionaryInterface
	{

		/// <summary>
		/// The doubled word CHART is kept in both the getter name and the key
		/// CHART_CHART_BASE_OBJECT, so a key can still be found from its getter by converting camel
		/// case to upper snake case.
		/// </summary>
		public virtual ocean.models.Model getChartChartBaseObject()
		{
			// No argument models are passed here, so this uses the two-argument DictionaryM
			// constructor; the parameterised getters further down add a third argument after
			// langModel.
			return new DictionaryM(CHART_CHART_BASE_OBJECT, langModel);
		}
		/// <summary>
		/// Declared virtual like every getter here, so a subclass can override one entry, for
		/// instance to return a different Model for CONTAINS, without affecting the others. The
		/// getters share only langModel.
		/// </summary>
		public virtual ocean.models.Model getContains()
		{
			// A new DictionaryM is built on each call, so two calls to getContains return two
			// distinct objects; object identity cannot tell whether two results name the same
			// entry.
			return new DictionaryM(CONTAINS, langModel);
		}
		public virtual ocean.models.Model getNotEquals()
		{
			return new DictionaryM(NOT_EQUALS, langModel);
		}
		public virtual ocean.models.Model getXmlErrorNoDataForEntity()
		{
			return new DictionaryM(XML_ERROR_NO_DATA_FOR_ENTITY, langModel);
		}
		public virtual ocean.models.Model getColumnAppmenu()
		{
			return new DictionaryM(COLUMN_APPMENU, langModel);
		}
		public virtual ocean.models.Model getEditChartXLabelAppmenu()
		{
			return new DictionaryM(EDIT_CHART_X_LABEL_APPMENU, langModel);
		}
		public virtual ocean.models.Model getOpenReportTreeActionName()
		{
			return new DictionaryM(OPEN_REPORT_TREE_ACTION_NAME, langModel);
		}
		/// <summary>
		/// Paired with getChartMaxValueObject further down; the keys differ only in MIN versus MAX,
		/// so swapping the constants would swap the two texts.
		/// </summary>
		public virtual ocean.models.Model getChartMinValueObject()
		{
			return new DictionaryM(CHART_MIN_VALUE_OBJECT, langModel);
		}
		/// <summary>
		/// Differs from getEditChartAxeYContextMenu only in the key suffix, APPMENU versus
		/// CONTEXT_MENU, so the two resolve to distinct keys.
		/// </summary>
		public virtual ocean.models.Model getEditChartAxeYAppmenu()
		{
			return new DictionaryM(EDIT_CHART_AXE_Y_APPMENU, langModel);
		}
		public virtual ocean.models.Model getChartSerieName()
		{
			return new DictionaryM(CHART_SERIE_NAME, langModel);
		}
		public virtual ocean.models.Model getChartSerieLineStyle()
		{
			return new DictionaryM(CHART_SERIE_LINE_STYLE, langModel);
		}
		public virtual ocean.models.Model getGridFirstPageHeader()
		{
			return new DictionaryM(GRID_FIRST_PAGE_HEADER, langModel);
		}
		public virtual ocean.models.Model getMonth()
		{
			return new DictionaryM(MONTH, langModel);
		}
		public virtual ocean.models.Model getDelLinkActionName()
		{
			return new DictionaryM(DEL_LINK_ACTION_NAME, langModel);
		}
		/// <summary>
		/// A separate entry from getDataSourceHistBrowserAddress; the keys end in URI and ADDRESS
		/// respectively and are not interchangeable.
		/// </summary>
		public virtual ocean.models.Model getDataSourceHistBrowserUri()
		{
			return new DictionaryM(DATA_SOURCE_HIST_BROWSER_URI, langModel);
		}
		public virtual ocean.models.Model getFilterNotValidValueErr()
		{
			return new DictionaryM(FILTER_NOT_VALID_VALUE_ERR, langModel);
		}
		public virtual ocean.models.Model getParseErrUnknownLocalRef()
		{
			return new DictionaryM(PARSE_ERR_UNKNOWN_LOCAL_REF, langModel);
		}
		public virtual ocean.models.Model getDeleteActionName()
		{
			return new DictionaryM(DELETE_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getExpandMenu()
		{
			return new DictionaryM(EXPAND_MENU, langModel);
		}
		public virtual ocean.models.Model getCopyCondSelMenu()
		{
			return new DictionaryM(COPY_COND_SEL_MENU, langModel);
		}
		public virtual ocean.models.Model getQueryFixerEntitiesNoEntity()
		{
			return new DictionaryM(QUERY_FIXER_ENTITIES_NO_ENTITY, langModel);
		}
		public virtual ocean.models.Model getRemoveSelectionMenu()
		{
			return new DictionaryM(REMOVE_SELECTION_MENU, langModel);
		}
		public virtual ocean.models.Model getEditChartHgridWallContextMenu()
		{
			return new DictionaryM(EDIT_CHART_HGRID_WALL_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getFunctionAggregationMinDesc()
		{
			return new DictionaryM(FUNCTION_AGGREGATION_MIN_DESC, langModel);
		}
		public virtual ocean.models.Model getChartDataDivider()
		{
			return new DictionaryM(CHART_DATA_DIVIDER, langModel);
		}
		public virtual ocean.models.Model getChartStyleTurquoise()
		{
			return new DictionaryM(CHART_STYLE_TURQUOISE, langModel);
		}
		public virtual ocean.models.Model getAcceptExpression()
		{
			return new DictionaryM(ACCEPT_EXPRESSION, langModel);
		}
		public virtual ocean.models.Model getGridFooter()
		{
			return new DictionaryM(GRID_FOOTER, langModel);
		}
		/// <summary>
		/// Digits form their own key segment here: Exact4Pars becomes EXACT_4_PARS. This differs
		/// from getChartIs3d, whose key is CHART_IS3D with no separator before the digit, so the
		/// mapping has to be checked per entry.
		/// </summary>
		public virtual ocean.models.Model getParseErrExpectExact4Pars()
		{
			return new DictionaryM(PARSE_ERR_EXPECT_EXACT_4_PARS, langModel);
		}
		public virtual ocean.models.Model getTopMargin()
		{
			return new DictionaryM(TOP_MARGIN, langModel);
		}
		public virtual ocean.models.Model getChartBackgroundDivider()
		{
			return new DictionaryM(CHART_BACKGROUND_DIVIDER, langModel);
		}
		public virtual ocean.models.Model getInsertPageNumberAlignLeft()
		{
			return new DictionaryM(INSERT_PAGE_NUMBER_ALIGN_LEFT, langModel);
		}
		public virtual ocean.models.Model getTransparent()
		{
			return new DictionaryM(TRANSPARENT, langModel);
		}
		public virtual ocean.models.Model getFileAppmenu()
		{
			return new DictionaryM(FILE_APPMENU, langModel);
		}
		public virtual ocean.models.Model getFunctionDateAddSecondOption()
		{
			return new DictionaryM(FUNCTION_DATE_ADD_SECOND_OPTION, langModel);
		}
		public virtual ocean.models.Model getFormatToolbarAppmenu()
		{
			return new DictionaryM(FORMAT_TOOLBAR_APPMENU, langModel);
		}
		public virtual ocean.models.Model getXmlErrorUnsupportedExpression()
		{
			return new DictionaryM(XML_ERROR_UNSUPPORTED_EXPRESSION, langModel);
		}
		public virtual ocean.models.Model getImportWizardMssqlMsg()
		{
			return new DictionaryM(IMPORT_WIZARD_MSSQL_MSG, langModel);
		}
		/// <summary>
		/// Mirrors getFirstItemToolbar, with LAST_ITEM_TOOLBAR in place of FIRST_ITEM_TOOLBAR.
		/// </summary>
		public virtual ocean.models.Model getLastItemToolbar()
		{
			return new DictionaryM(LAST_ITEM_TOOLBAR, langModel);
		}
		/// <summary>
		/// The key is ADVANCED_FORMAT_TOOLBAR_APPMENU. getAdvanceFormatToolbar uses
		/// ADVANCE_FORMAT_TOOLBAR without the D, so the two names are easy to confuse but point at
		/// different keys.
		/// </summary>
		public virtual ocean.models.Model getAdvancedFormatToolbarAppmenu()
		{
			return new DictionaryM(ADVANCED_FORMAT_TOOLBAR_APPMENU, langModel);
		}
		public virtual ocean.models.Model getChartVisibility()
		{
			return new DictionaryM(CHART_VISIBILITY, langModel);
		}
		public virtual ocean.models.Model getGroupByDialogValidationError()
		{
			return new DictionaryM(GROUP_BY_DIALOG_VALIDATION_ERROR, langModel);
		}
		public virtual ocean.models.Model getColFormatDateField()
		{
			return new DictionaryM(COL_FORMAT_DATE_FIELD, langModel);
		}
		public virtual ocean.models.Model getEditChartSerie()
		{
			return new DictionaryM(EDIT_CHART_SERIE, langModel);
		}
		public virtual ocean.models.Model getNotFound()
		{
			return new DictionaryM(NOT_FOUND, langModel);
		}
		public virtual ocean.models.Model getMoveUpCondSelMenu()
		{
			return new DictionaryM(MOVE_UP_COND_SEL_MENU, langModel);
		}
		/// <summary>
		/// The caller's model1 is forwarded unchanged as the third constructor argument. No null
		/// check is made here, so a null model1 reaches DictionaryM as it is.
		/// </summary>
		public virtual ocean.models.Model getOpenUfnFileMessage(ocean.models.Model model1)
		{
			return new DictionaryM(OPEN_UFN_FILE_MESSAGE, langModel, model1);
		}
		public virtual ocean.models.Model getUfscompOtherEntities()
		{
			return new DictionaryM(UFSCOMP_OTHER_ENTITIES, langModel);
		}
		public virtual ocean.models.Model getSavingConfigFile()
		{
			return new DictionaryM(SAVING_CONFIG_FILE, langModel);
		}
		public virtual ocean.models.Model getHtabPosActionName()
		{
			return new DictionaryM(HTAB_POS_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getChartIs3d()
		{
			return new DictionaryM(CHART_IS3D, langModel);
		}
		public virtual ocean.models.Model getLinespacingAtField()
		{
			return new DictionaryM(LINESPACING_AT_FIELD, langModel);
		}
		public virtual ocean.models.Model getFunctionDateDiffDayofyearOption()
		{
			return new DictionaryM(FUNCTION_DATE_DIFF_DAYOFYEAR_OPTION, langModel);
		}
		/// <summary>
		/// SHOWHIDE and PAGEHEADER stay single segments because the getter writes them as Showhide
		/// and Pageheader. By contrast, getGridFirstPageHeader splits the same words into
		/// GRID_FIRST_PAGE_HEADER.
		/// </summary>
		public virtual ocean.models.Model getShowhideFirstPageheader()
		{
			return new DictionaryM(SHOWHIDE_FIRST_PAGEHEADER, langModel);
		}
		/// <summary>
		/// The getter and its key share the PRIVILIGES spelling, and getPriviligesWarningMessage
		/// does too. A search for that prefix finds both entries; renaming the getter alone leaves
		/// the key unchanged.
		/// </summary>
		public virtual ocean.models.Model getPriviligesWarningTitle()
		{
			return new DictionaryM(PRIVILIGES_WARNING_TITLE, langModel);
		}
		/// <summary>
		/// The single trailing letter becomes its own key segment, TRUE_C.
		/// </summary>
		public virtual ocean.models.Model getTrueC()
		{
			return new DictionaryM(TRUE_C, langModel);
		}
		public virtual ocean.models.Model getOledbDatasourceName()
		{
			return new DictionaryM(OLEDB_DATASOURCE_NAME, langModel);
		}
		public virtual ocean.models.Model getSqlErrorNoQueryProduced()
		{
			return new DictionaryM(SQL_ERROR_NO_QUERY_PRODUCED, langModel);
		}
		public virtual ocean.models.Model getRemapperDomainAll()
		{
			return new DictionaryM(REMAPPER_DOMAIN_ALL, langModel);
		}
		public virtual ocean.models.Model getInvalidUserQueryName()
		{
			return new DictionaryM(INVALID_USER_QUERY_NAME, langModel);
		}
		public virtual ocean.models.Model getXsdBadMainElemError()
		{
			return new DictionaryM(XSD_BAD_MAIN_ELEM_ERROR, langModel);
		}
		/// <summary>
		/// Takes an array rather than a single model and hands the same array reference to
		/// DictionaryM without copying it here. A null or empty array is not rejected at this
		/// level, and later changes the caller makes to the array stay visible through that
		/// reference unless DictionaryM copies it.
		/// </summary>
		public virtual ocean.models.Model getOutOfRangeUnitErrFemininum( ocean.models.Model[] models)
		{
			return new DictionaryM(OUT_OF_RANGE_UNIT_ERR_FEMININUM, langModel , models);
		}
		public virtual ocean.models.Model getGroupByDialogNoItems()
		{
			return new DictionaryM(GROUP_BY_DIALOG_NO_ITEMS, langModel);
		}
		public virtual ocean.models.Model getSelectReportParams()
		{
			return new DictionaryM(SELECT_REPORT_PARAMS, langModel);
		}
		public virtual ocean.models.Model getSumLabel()
		{
			return new DictionaryM(SUM_LABEL, langModel);
		}
		public virtual ocean.models.Model getAllAttributes()
		{
			return new DictionaryM(ALL_ATTRIBUTES, langModel);
		}
		/// <summary>
		/// The repeated Query matches the key INVALID_USER_QUERY_QUERY. This is a separate entry
		/// from getInvalidUserQueryName, which passes INVALID_USER_QUERY_NAME.
		/// </summary>
		public virtual ocean.models.Model getInvalidUserQueryQuery()
		{
			return new DictionaryM(INVALID_USER_QUERY_QUERY, langModel);
		}
		/// <summary>
		/// Separate from getAddMaxActionName below, which passes ADD_MAX_ACTION_NAME; the two keys
		/// differ only in their suffix.
		/// </summary>
		public virtual ocean.models.Model getAddMaxMenu()
		{
			return new DictionaryM(ADD_MAX_MENU, langModel);
		}
		public virtual ocean.models.Model getPrintGenerationFinished()
		{
			return new DictionaryM(PRINT_GENERATION_FINISHED, langModel);
		}
		public virtual ocean.models.Model getItalicFont()
		{
			return new DictionaryM(ITALIC_FONT, langModel);
		}
		public virtual ocean.models.Model getOddlParamTypeLabel()
		{
			return new DictionaryM(ODDL_PARAM_TYPE_LABEL, langModel);
		}
		/// <summary>
		/// Separate from getCellMarginContextMenu, which passes CELL_MARGIN_CONTEXT_MENU, just as
		/// the EditChart getters keep their APPMENU and CONTEXT_MENU forms apart.
		/// </summary>
		public virtual ocean.models.Model getCellMarginAction()
		{
			return new DictionaryM(CELL_MARGIN_ACTION, langModel);
		}
		public virtual ocean.models.Model getGroupByExprsMenu()
		{
			return new DictionaryM(GROUP_BY_EXPRS_MENU, langModel);
		}
		public virtual ocean.models.Model getUnknownParamName()
		{
			return new DictionaryM(UNKNOWN_PARAM_NAME, langModel);
		}
		public virtual ocean.models.Model getEditChartXValueLabelsContextMenu()
		{
			return new DictionaryM(EDIT_CHART_X_VALUE_LABELS_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getChartSerieExprObject()
		{
			return new DictionaryM(CHART_SERIE_EXPR_OBJECT, langModel);
		}
		public virtual ocean.models.Model getSearchButton()
		{
			return new DictionaryM(SEARCH_BUTTON, langModel);
		}
		public virtual ocean.models.Model getUfnamePromptAttr()
		{
			return new DictionaryM(UFNAME_PROMPT_ATTR, langModel);
		}
		public virtual ocean.models.Model getEditChartAxeYContextMenu()
		{
			return new DictionaryM(EDIT_CHART_AXE_Y_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getAddMaxActionName()
		{
			return new DictionaryM(ADD_MAX_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getGenerateXlsFailure()
		{
			return new DictionaryM(GENERATE_XLS_FAILURE, langModel);
		}
		public virtual ocean.models.Model getEditChartDataContextMenu()
		{
			return new DictionaryM(EDIT_CHART_DATA_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getCellMarginContextMenu()
		{
			return new DictionaryM(CELL_MARGIN_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getLeftAlign()
		{
			return new DictionaryM(LEFT_ALIGN, langModel);
		}
		public virtual ocean.models.Model getUfstCustomOptions()
		{
			return new DictionaryM(UFST_CUSTOM_OPTIONS, langModel);
		}
		/// <summary>
		/// The getter and its key share the spelling RELATIONSIP. Renaming the method alone leaves
		/// the constant as it is, so both must change together to keep the name-to-key pattern.
		/// </summary>
		public virtual ocean.models.Model getQueryFixerRelationshipsUnkRelationsip( ocean.models.Model model1)
		{
			// Argument order matches every other single-model getter: key first, then langModel,
			// then model1.
			return new DictionaryM(QUERY_FIXER_RELATIONSHIPS_UNK_RELATIONSIP, langModel , model1);
		}
		public virtual ocean.models.Model getSepLabel()
		{
			return new DictionaryM(SEP_LABEL, langModel);
		}
		public virtual ocean.models.Model getExistRecord()
		{
			return new DictionaryM(EXIST_RECORD, langModel);
		}
		public virtual ocean.models.Model getSpecialSignsAppmenu()
		{
			return new DictionaryM(SPECIAL_SIGNS_APPMENU, langModel);
		}
		public virtual ocean.models.Model getInsertTable()
		{
			return new DictionaryM(INSERT_TABLE, langModel);
		}
		public virtual ocean.models.Model getGridLinesAppmenu()
		{
			return new DictionaryM(GRID_LINES_APPMENU, langModel);
		}
		public virtual ocean.models.Model getInsertDomain()
		{
			return new DictionaryM(INSERT_DOMAIN, langModel);
		}
		public virtual ocean.models.Model getBottom()
		{
			return new DictionaryM(BOTTOM, langModel);
		}
		public virtual ocean.models.Model getRegisterApplication()
		{
			return new DictionaryM(REGISTER_APPLICATION, langModel);
		}
		public virtual ocean.models.Model getFunctionLogicInDesc()
		{
			return new DictionaryM(FUNCTION_LOGIC_IN_DESC, langModel);
		}
		/// <summary>
		/// The lone W becomes its own key segment, MARGINS_W_ERR_MSG.
		/// </summary>
		public virtual ocean.models.Model getMarginsWErrMsg()
		{
			return new DictionaryM(MARGINS_W_ERR_MSG, langModel);
		}
		/// <summary>
		/// Another array-taking getter. Its models sit in the same third position that the
		/// single-model getters use for model1, so the argument after langModel is either one Model
		/// or an array, depending on which getter is called.
		/// </summary>
		public virtual ocean.models.Model getApplicationNameSimple( ocean.models.Model[] models)
		{
			return new DictionaryM(APPLICATION_NAME_SIMPLE, langModel , models);
		}
		/// <summary>
		/// Like the other single-model getters, this builds a new DictionaryM from the key and
		/// model1 on every call. Different model1 values therefore give different objects for the
		/// same key.
		/// </summary>
		public virtual ocean.models.Model getUserQuerySqlErrFullMsg( ocean.models.Model model1)
		{
			return new DictionaryM(USER_QUERY_SQL_ERR_FULL_MSG, langModel , model1);
		}
		public virtual ocean.models.Model getFromPageTop()
		{
			return new DictionaryM(FROM_PAGE_TOP, langModel);
		}
		public virtual ocean.models.Model getFunctionDatePartHourOption()
		{
			return new DictionaryM(FUNCTION_DATE_PART_HOUR_OPTION, langModel);
		}
		public virtual ocean.models.Model getOpeningConfigFile()
		{
			return new DictionaryM(OPENING_CONFIG_FILE, langModel);
		}
		public virtual ocean.models.Model getPlainIndentLabel()
		{
			return new DictionaryM(PLAIN_INDENT_LABEL, langModel);
		}
		/// <summary>
		/// Nothing here caches by key or argument: calling getColsNotUnique twice with the same
		/// model1 still constructs two DictionaryM objects.
		/// </summary>
		public virtual ocean.models.Model getColsNotUnique( ocean.models.Model model1)
		{
			return new DictionaryM(COLS_NOT_UNIQUE, langModel , model1);
		}
		public virtual ocean.models.Model getRemapperAddValueParam()
		{
			return new DictionaryM(REMAPPER_ADD_VALUE_PARAM, langModel);
		}
		/// <summary>
		/// The parameter is typed ocean.models.Model, so a caller holding a plain value must wrap
		/// it in a Model before calling.
		/// </summary>
		public virtual ocean.models.Model getFileAccessDenied( ocean.models.Model model1)
		{
			return new DictionaryM(FILE_ACCESS_DENIED, langModel , model1);
		}
		public virtual ocean.models.Model getParseErrUnknownLang()
		{
			return new DictionaryM(PARSE_ERR_UNKNOWN_LANG, langModel);
		}
		public virtual ocean.models.Model getInsertPageNumberDialog()
		{
			return new DictionaryM(INSERT_PAGE_NUMBER_DIALOG, langModel);
		}
		public virtual ocean.models.Model getMoveNodeTreeContextMenu()
		{
			return new DictionaryM(MOVE_NODE_TREE_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getFunctionConversionNvlDesc()
		{
			return new DictionaryM(FUNCTION_CONVERSION_NVL_DESC, langModel);
		}
		public virtual ocean.models.Model getShowFunctions()
		{
			return new DictionaryM(SHOW_FUNCTIONS, langModel);
		}
		public virtual ocean.models.Model getPreviewName()
		{
			return new DictionaryM(PREVIEW_NAME, langModel);
		}
		public virtual ocean.models.Model getServerDialog()
		{
			return new DictionaryM(SERVER_DIALOG, langModel);
		}
		public virtual ocean.models.Model getFunctionsSubmenuName()
		{
			return new DictionaryM(FUNCTIONS_SUBMENU_NAME, langModel);
		}
		/// <summary>
		/// Counterpart of getDataSourceHistBrowserUri; both share the DATA_SOURCE_HIST_BROWSER
		/// prefix and differ only in the last segment.
		/// </summary>
		public virtual ocean.models.Model getDataSourceHistBrowserAddress()
		{
			return new DictionaryM(DATA_SOURCE_HIST_BROWSER_ADDRESS, langModel);
		}
		public virtual ocean.models.Model getProperties()
		{
			return new DictionaryM(PROPERTIES, langModel);
		}
		public virtual ocean.models.Model getPasswdStoreMenuItem()
		{
			return new DictionaryM(PASSWD_STORE_MENU_ITEM, langModel);
		}
		public virtual ocean.models.Model getFunctionMathematicSubDesc()
		{
			return new DictionaryM(FUNCTION_MATHEMATIC_SUB_DESC, langModel);
		}
		public virtual ocean.models.Model getRemapperIterGroup()
		{
			return new DictionaryM(REMAPPER_ITER_GROUP, langModel);
		}
		public virtual ocean.models.Model getMaxAppmenu()
		{
			return new DictionaryM(MAX_APPMENU, langModel);
		}
		public virtual ocean.models.Model getChartStyle()
		{
			return new DictionaryM(CHART_STYLE, langModel);
		}
		public virtual ocean.models.Model getColFormatDigitsSubject()
		{
			return new DictionaryM(COL_FORMAT_DIGITS_SUBJECT, langModel);
		}
		public virtual ocean.models.Model getUserDefRelAddCondTitle()
		{
			return new DictionaryM(USER_DEF_REL_ADD_COND_TITLE, langModel);
		}
		public virtual ocean.models.Model getToolAppmenu()
		{
			return new DictionaryM(TOOL_APPMENU, langModel);
		}
		public virtual ocean.models.Model getSearchField()
		{
			return new DictionaryM(SEARCH_FIELD, langModel);
		}
		public virtual ocean.models.Model getGridPageHeader()
		{
			return new DictionaryM(GRID_PAGE_HEADER, langModel);
		}
		/// <summary>
		/// Distinct from getNumberFormatLabel, which passes NUMBER_FORMAT_LABEL without the
		/// EUROPEAN segment.
		/// </summary>
		public virtual ocean.models.Model getEuropeanNumberFormatLabel()
		{
			return new DictionaryM(EUROPEAN_NUMBER_FORMAT_LABEL, langModel);
		}
		/// <summary>
		/// Same shape as getOpenUfnFileMessage: one model forwarded after langModel, with no checks
		/// of its own.
		/// </summary>
		public virtual ocean.models.Model getSaveRepFileMessage(ocean.models.Model model1)
		{
			return new DictionaryM(SAVE_REP_FILE_MESSAGE, langModel, model1);
		}
		public virtual ocean.models.Model getClipContextEmpty()
		{
			return new DictionaryM(CLIP_CONTEXT_EMPTY, langModel);
		}
		public virtual ocean.models.Model getPdfWarningFontsNotFoundMsg()
		{
			return new DictionaryM(PDF_WARNING_FONTS_NOT_FOUND_MSG, langModel);
		}
		public virtual ocean.models.Model getUfexprWizardSimpleMenu()
		{
			return new DictionaryM(UFEXPR_WIZARD_SIMPLE_MENU, langModel);
		}
		public virtual ocean.models.Model getFavouritesTitle()
		{
			return new DictionaryM(FAVOURITES_TITLE, langModel);
		}
		public virtual ocean.models.Model getAddExistsMenu()
		{
			return new DictionaryM(ADD_EXISTS_MENU, langModel);
		}
		public virtual ocean.models.Model getOperGriditerEnable()
		{
			return new DictionaryM(OPER_GRIDITER_ENABLE, langModel);
		}
		public virtual ocean.models.Model getNumberFormatLabel()
		{
			return new DictionaryM(NUMBER_FORMAT_LABEL, langModel);
		}
		public virtual ocean.models.Model getPdfToolbar()
		{
			return new DictionaryM(PDF_TOOLBAR, langModel);
		}
		public virtual ocean.models.Model getExternalLinkCreateTitle()
		{
			return new DictionaryM(EXTERNAL_LINK_CREATE_TITLE, langModel);
		}
		/// <summary>
		/// model1 is the only per-call input besides the shared langModel. The result differs from
		/// getFileAccessDenied only in its key.
		/// </summary>
		public virtual ocean.models.Model getFileNotExistsError(ocean.models.Model model1)
		{
			return new DictionaryM(FILE_NOT_EXISTS_ERROR, langModel, model1);
		}
		public virtual ocean.models.Model getTableToolbar()
		{
			return new DictionaryM(TABLE_TOOLBAR, langModel);
		}
		/// <summary>
		/// DAYOFYEAR stays one segment because the getter writes Dayofyear.
		/// getFunctionDateDiffDayofyearOption follows the same form with DATE_DIFF in place of
		/// DATE_PART.
		/// </summary>
		public virtual ocean.models.Model getFunctionDatePartDayofyearOption()
		{
			return new DictionaryM(FUNCTION_DATE_PART_DAYOFYEAR_OPTION, langModel);
		}
		public virtual ocean.models.Model getDefaultTextParamVal()
		{
			return new DictionaryM(DEFAULT_TEXT_PARAM_VAL, langModel);
		}
		public virtual ocean.models.Model getNewRepActionName()
		{
			return new DictionaryM(NEW_REP_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getExternalLinkExpr()
		{
			return new DictionaryM(EXTERNAL_LINK_EXPR, langModel);
		}
		public virtual ocean.models.Model getExprFormat()
		{
			return new DictionaryM(EXPR_FORMAT, langModel);
		}
		public virtual ocean.models.Model getRetrievingOddl()
		{
			return new DictionaryM(RETRIEVING_ODDL, langModel);
		}
		public virtual ocean.models.Model getFirstItemToolbar()
		{
			return new DictionaryM(FIRST_ITEM_TOOLBAR, langModel);
		}
		/// <summary>
		/// The key is ADVANCE_FORMAT_TOOLBAR. It must not be confused with
		/// ADVANCED_FORMAT_TOOLBAR_APPMENU, which getAdvancedFormatToolbarAppmenu passes.
		/// </summary>
		public virtual ocean.models.Model getAdvanceFormatToolbar()
		{
			return new DictionaryM(ADVANCE_FORMAT_TOOLBAR, langModel);
		}
		/// <summary>
		/// Paired with getExpressionErrorParse further down; the two keys share the
		/// EXPRESSION_ERROR prefix and end in POINT and PARSE.
		/// </summary>
		public virtual ocean.models.Model getExpressionErrorPoint()
		{
			return new DictionaryM(EXPRESSION_ERROR_POINT, langModel);
		}
		public virtual ocean.models.Model getColFormatText()
		{
			return new DictionaryM(COL_FORMAT_TEXT, langModel);
		}
		public virtual ocean.models.Model getChartHeight()
		{
			return new DictionaryM(CHART_HEIGHT, langModel);
		}
		public virtual ocean.models.Model getHtabAlignRight()
		{
			return new DictionaryM(HTAB_ALIGN_RIGHT, langModel);
		}
		public virtual ocean.models.Model getPrimaryKeyColName()
		{
			return new DictionaryM(PRIMARY_KEY_COL_NAME, langModel);
		}
		public virtual ocean.models.Model getLocalErrorFolioOnlyForNumberExpr()
		{
			return new DictionaryM(LOCAL_ERROR_FOLIO_ONLY_FOR_NUMBER_EXPR, langModel);
		}
		public virtual ocean.models.Model getChartMaxValueObject()
		{
			return new DictionaryM(CHART_MAX_VALUE_OBJECT, langModel);
		}
		/// <summary>
		/// One of several grid entries with separate keys: GRID_FOOTER, GRID_MAIN_FOOTER,
		/// GRID_PAGE_HEADER and GRID_FIRST_PAGE_HEADER each come from their own getter.
		/// </summary>
		public virtual ocean.models.Model getGridMainFooter()
		{
			return new DictionaryM(GRID_MAIN_FOOTER, langModel);
		}
		public virtual ocean.models.Model getFilterParamArgKind()
		{
			return new DictionaryM(FILTER_PARAM_ARG_KIND, langModel);
		}
		public virtual ocean.models.Model getLabelExistsMsg()
		{
			return new DictionaryM(LABEL_EXISTS_MSG, langModel);
		}
		public virtual ocean.models.Model getImportWizardButtonView()
		{
			return new DictionaryM(IMPORT_WIZARD_BUTTON_VIEW, langModel);
		}
		public virtual ocean.models.Model getListings()
		{
			return new DictionaryM(LISTINGS, langModel);
		}
		/// <summary>
		/// Adds the MENU segment to the key used by getFilterParamArgKind, so the two getters pass
		/// different constants.
		/// </summary>
		public virtual ocean.models.Model getFilterParamArgKindMenu()
		{
			return new DictionaryM(FILTER_PARAM_ARG_KIND_MENU, langModel);
		}
		public virtual ocean.models.Model getVertBorderAction()
		{
			return new DictionaryM(VERT_BORDER_ACTION, langModel);
		}
		public virtual ocean.models.Model getChangeStateTitle()
		{
			return new DictionaryM(CHANGE_STATE_TITLE, langModel);
		}
		/// <summary>
		/// Short names map just as directly: getEdit passes EDIT, in the same way getMonth passes
		/// MONTH and getBottom passes BOTTOM.
		/// </summary>
		public virtual ocean.models.Model getEdit()
		{
			return new DictionaryM(EDIT, langModel);
		}
		public virtual ocean.models.Model getRedoAppmenu()
		{
			return new DictionaryM(REDO_APPMENU, langModel);
		}
		public virtual ocean.models.Model getChartSerieAlpha()
		{
			return new DictionaryM(CHART_SERIE_ALPHA, langModel);
		}
		public virtual ocean.models.Model getUserPasswdObject()
		{
			return new DictionaryM(USER_PASSWD_OBJECT, langModel);
		}
		public virtual ocean.models.Model getFunctionLocalWordyTextOptionForDec()
		{
			return new DictionaryM(FUNCTION_LOCAL_WORDY_TEXT_OPTION_FOR_DEC, langModel);
		}
		public virtual ocean.models.Model getFunctionDateCreateDateDesc()
		{
			return new DictionaryM(FUNCTION_DATE_CREATE_DATE_DESC, langModel);
		}
		public virtual ocean.models.Model getPriviligesWarningMessage()
		{
			return new DictionaryM(PRIVILIGES_WARNING_MESSAGE, langModel);
		}
		/// <summary>
		/// Follows the same OPENING prefix as getOpeningConfigFile; getSavingConfigFile is the
		/// SAVING counterpart of the config entry.
		/// </summary>
		public virtual ocean.models.Model getOpeningGrsFile()
		{
			return new DictionaryM(OPENING_GRS_FILE, langModel);
		}
		public virtual ocean.models.Model getExpressionErrorParse()
		{
			return new DictionaryM(EXPRESSION_ERROR_PARSE, langModel);
		}
		public virtual ocean.models.Model getAddEnumButtonName()
		{
			return new DictionaryM(ADD_ENUM_BUTTON_NAME, langModel);
		}
		public virtual ocean.models.Model getNoneIndentation()
		{
			return new DictionaryM(NONE_INDENTATION, langModel);
		}
		/// <summary>
		/// A new entry follows the same shape: a public virtual getter that returns a new
		/// DictionaryM built from the matching constant and langModel, with argument models added
		/// only when the entry takes them.
		/// </summary>
		public virtual ocean.models.Model getGuessWarning()
		{
			return new DictionaryM(GUESS_WARNING, langModel);
		}

	}
}
