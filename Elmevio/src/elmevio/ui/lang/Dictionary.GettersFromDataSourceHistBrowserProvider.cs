using static ocean.dictionary.DictionaryInterface;
#pragma warning disable 109
using ocean.models;

namespace elmevio.ui.lang
{
	public partial class Dictionary
	{
		/// <summary>
		/// Each getter builds a new DictionaryM from one key constant and the shared langModel and
		/// returns it as a Model. None of them caches its result, so every call yields a separate
		/// object, and two calls for the same key are never the same instance. The methods are
		/// virtual, so a subclass can override any single entry without touching the others.
		/// </summary>
		public virtual Model getDataSourceHistBrowserProvider()
		{
			// The key constant chooses the entry and langModel supplies the language. Passing a
			// different constant here silently shows a different text; the compiler cannot catch a
			// mismatched key.
			Model result = new DictionaryM(DATA_SOURCE_HIST_BROWSER_PROVIDER, langModel);
			return result;
		}
		
		/// <summary>
		/// Same pattern as the other getters without a parameter: a new model for one key, with no
		/// arguments.
		/// </summary>
		public virtual Model getChartEffectFill()
		{
			Model result = new DictionaryM(CHART_EFFECT_FILL, langModel);
			return result;
		}
		
		public virtual Model getUnknownC()
		{
			Model result = new DictionaryM(UNKNOWN_C, langModel);
			return result;
		}
		
		public virtual Model getDetailsCollapsed()
		{
			Model result = new DictionaryM(DETAILS_COLLAPSED, langModel);
			return result;
		}
		
		public virtual Model getFunctionLogicNotDesc()
		{
			Model result = new DictionaryM(FUNCTION_LOGIC_NOT_DESC, langModel);
			return result;
		}
		
		public virtual Model getShowFormulasInReport()
		{
			Model result = new DictionaryM(SHOW_FORMULAS_IN_REPORT, langModel);
			return result;
		}
		
		public virtual Model getPageSetupAppmenu()
		{
			Model result = new DictionaryM(PAGE_SETUP_APPMENU, langModel);
			return result;
		}
		
		public virtual Model getParamValueSubject()
		{
			Model result = new DictionaryM(PARAM_VALUE_SUBJECT, langModel);
			return result;
		}
		
		public virtual Model getDataSourceHistBrowserMsg()
		{
			Model result = new DictionaryM(DATA_SOURCE_HIST_BROWSER_MSG, langModel);
			return result;
		}
		
		public virtual Model getHelpFileNotFound()
		{
			Model result = new DictionaryM(HELP_FILE_NOT_FOUND, langModel);
			return result;
		}
		
		public virtual Model getUserDefRelFromName()
		{
			Model result = new DictionaryM(USER_DEF_REL_FROM_NAME, langModel);
			return result;
		}
		
		public virtual Model getReportParams()
		{
			Model result = new DictionaryM(REPORT_PARAMS, langModel);
			return result;
		}
		
		/// <summary>
		/// Takes one argument model, which is passed to DictionaryM together with the key and
		/// langModel. Getters without a parameter leave it out, so any placeholder this entry's
		/// text expects is filled only here.
		/// </summary>
		public virtual Model getRegistrationCannotWriteFile(Model model1)
		{
			// The argument is forwarded as given; nothing here checks it for null before
			// DictionaryM receives it.
			Model result = new DictionaryM(REGISTRATION_CANNOT_WRITE_FILE, langModel, model1);
			return result;
		}
		
		public virtual Model getCondSelExpr()
		{
			Model result = new DictionaryM(COND_SEL_EXPR, langModel);
			return result;
		}
		
		public virtual Model getChartAxesDivider()
		{
			Model result = new DictionaryM(CHART_AXES_DIVIDER, langModel);
			return result;
		}
		
		/// <summary>
		/// A plain key with no arguments; the returned model is created anew on each call.
		/// </summary>
		public virtual Model getExprType()
		{
			Model result = new DictionaryM(EXPR_TYPE, langModel);
			return result;
		}
		
		public virtual Model getParseErrExpectLocal()
		{
			Model result = new DictionaryM(PARSE_ERR_EXPECT_LOCAL, langModel);
			return result;
		}
		
		public virtual Model getOpenButtonToolTip()
		{
			Model result = new DictionaryM(OPEN_BUTTON_TOOL_TIP, langModel);
			return result;
		}
		
		public virtual Model getOddlOffline()
		{
			Model result = new DictionaryM(ODDL_OFFLINE, langModel);
			return result;
		}
		
		public virtual Model getUserdefrelDialogName()
		{
			Model result = new DictionaryM(USERDEFREL_DIALOG_NAME, langModel);
			return result;
		}
		
		public virtual Model getFunctionMathematicAddDesc()
		{
			Model result = new DictionaryM(FUNCTION_MATHEMATIC_ADD_DESC, langModel);
			return result;
		}
		
		public virtual Model getUnknownEntity()
		{
			Model result = new DictionaryM(UNKNOWN_ENTITY, langModel);
			return result;
		}
		
		public virtual Model getChartNoData()
		{
			Model result = new DictionaryM(CHART_NO_DATA, langModel);
			return result;
		}
		
		public virtual Model getRemoveUfname()
		{
			Model result = new DictionaryM(REMOVE_UFNAME, langModel);
			return result;
		}
		
		public virtual Model getUserDefRelConnectivity()
		{
			Model result = new DictionaryM(USER_DEF_REL_CONNECTIVITY, langModel);
			return result;
		}
		
		public virtual Model getAddGroupItemByEntityMenu()
		{
			Model result = new DictionaryM(ADD_GROUP_ITEM_BY_ENTITY_MENU, langModel);
			return result;
		}
		
		public virtual Model getColumnsField()
		{
			Model result = new DictionaryM(COLUMNS_FIELD, langModel);
			return result;
		}
		
		public virtual Model getEditChartLegendContextMenu()
		{
			Model result = new DictionaryM(EDIT_CHART_LEGEND_CONTEXT_MENU, langModel);
			return result;
		}
		
		public virtual Model getSetName()
		{
			Model result = new DictionaryM(SET_NAME, langModel);
			return result;
		}
		
		public virtual Model getWizardOptionalMsg()
		{
			Model result = new DictionaryM(WIZARD_OPTIONAL_MSG, langModel);
			return result;
		}
		
		public virtual Model getReposedReportSaveDesc()
		{
			Model result = new DictionaryM(REPOSED_REPORT_SAVE_DESC, langModel);
			return result;
		}
		
		public virtual Model getNoneGroup()
		{
			Model result = new DictionaryM(NONE_GROUP, langModel);
			return result;
		}
		
		/// <summary>
		/// Takes its arguments as an array and passes that array to DictionaryM as given. The
		/// number and order of the elements must match what the text for this key expects; this
		/// method does not check length, order or null.
		/// </summary>
		public virtual Model getGreaterExcErrNeutrum(Model[] models)
		{
			// The array reference itself is forwarded; a caller that fills or changes it later
			// shares it with the returned model.
			Model result = new DictionaryM(GREATER_EXC_ERR_NEUTRUM, langModel, models);
			return result;
		}
		
		public virtual Model getChartPosIndentObject()
		{
			Model result = new DictionaryM(CHART_POS_INDENT_OBJECT, langModel);
			return result;
		}
		
		public virtual Model getLastPageHeaders()
		{
			Model result = new DictionaryM(LAST_PAGE_HEADERS, langModel);
			return result;
		}
		
		/// <summary>
		/// The single argument is forwarded with the key, so the header text can include it.
		/// </summary>
		public virtual Model getFieldsToInsertHeader(Model model1)
		{
			Model result = new DictionaryM(FIELDS_TO_INSERT_HEADER, langModel, model1);
			return result;
		}
		
		public virtual Model getInvalidTopMargin()
		{
			Model result = new DictionaryM(INVALID_TOP_MARGIN, langModel);
			return result;
		}
		
		public virtual Model getWizardButtonFinish()
		{
			Model result = new DictionaryM(WIZARD_BUTTON_FINISH, langModel);
			return result;
		}
		
		public virtual Model getWizardInputsDataLack()
		{
			Model result = new DictionaryM(WIZARD_INPUTS_DATA_LACK, langModel);
			return result;
		}
		
		public virtual Model getPasteCondSelMenu()
		{
			Model result = new DictionaryM(PASTE_COND_SEL_MENU, langModel);
			return result;
		}
		
		public virtual Model getDocumentListNew()
		{
			Model result = new DictionaryM(DOCUMENT_LIST_NEW, langModel);
			return result;
		}
		
		public virtual Model getFunctionLocalEvenRow()
		{
			Model result = new DictionaryM(FUNCTION_LOCAL_EVEN_ROW, langModel);
			return result;
		}
		
		public virtual Model getShowOddlParams()
		{
			Model result = new DictionaryM(SHOW_ODDL_PARAMS, langModel);
			return result;
		}
		
		public virtual Model getTabLabel()
		{
			Model result = new DictionaryM(TAB_LABEL, langModel);
			return result;
		}
		
		public virtual Model getUfnameLinkHeader()
		{
			Model result = new DictionaryM(UFNAME_LINK_HEADER, langModel);
			return result;
		}
		
		public virtual Model getPrintPreviewClosing()
		{
			Model result = new DictionaryM(PRINT_PREVIEW_CLOSING, langModel);
			return result;
		}
		
		public virtual Model getSpacingBeforeObject()
		{
			Model result = new DictionaryM(SPACING_BEFORE_OBJECT, langModel);
			return result;
		}
		
		public virtual Model getAddedColumnPrefix()
		{
			Model result = new DictionaryM(ADDED_COLUMN_PREFIX, langModel);
			return result;
		}
		
		public virtual Model getColFormatBreakSymbolDefault()
		{
			Model result = new DictionaryM(COL_FORMAT_BREAK_SYMBOL_DEFAULT, langModel);
			return result;
		}
		
		public virtual Model getFunctionDateDiffMinuteOption()
		{
			Model result = new DictionaryM(FUNCTION_DATE_DIFF_MINUTE_OPTION, langModel);
			return result;
		}
		
		public virtual Model getAddGroupItemByExprActionName()
		{
			Model result = new DictionaryM(ADD_GROUP_ITEM_BY_EXPR_ACTION_NAME, langModel);
			return result;
		}
		
		public virtual Model getChangeServerRequestion()
		{
			Model result = new DictionaryM(CHANGE_SERVER_REQUESTION, langModel);
			return result;
		}
		
		/// <summary>
		/// The error text takes an array of argument models, passed through unchanged. Its length
		/// and order are the caller's responsibility.
		/// </summary>
		public virtual Model getFilterContainsError(Model[] models)
		{
			Model result = new DictionaryM(FILTER_CONTAINS_ERROR, langModel, models);
			return result;
		}
		
		public virtual Model getEditChartAxes()
		{
			Model result = new DictionaryM(EDIT_CHART_AXES, langModel);
			return result;
		}
		
		public virtual Model getCellMarginsAppmenu()
		{
			Model result = new DictionaryM(CELL_MARGINS_APPMENU, langModel);
			return result;
		}
		
		public virtual Model getCloseGrsActionName()
		{
			Model result = new DictionaryM(CLOSE_GRS_ACTION_NAME, langModel);
			return result;
		}
		
		public virtual Model getUfnameFuncHeader()
		{
			Model result = new DictionaryM(UFNAME_FUNC_HEADER, langModel);
			return result;
		}
		
		public virtual Model getInsertSubmenuName()
		{
			Model result = new DictionaryM(INSERT_SUBMENU_NAME, langModel);
			return result;
		}
		
		public virtual Model getShowFormatDialog()
		{
			Model result = new DictionaryM(SHOW_FORMAT_DIALOG, langModel);
			return result;
		}
		
		public virtual Model getNumberLabel()
		{
			Model result = new DictionaryM(NUMBER_LABEL, langModel);
			return result;
		}
		
		public virtual Model getFunctionLocalFolioPresentOption()
		{
			Model result = new DictionaryM(FUNCTION_LOCAL_FOLIO_PRESENT_OPTION, langModel);
			return result;
		}
		
		public virtual Model getDatetimeLabel()
		{
			Model result = new DictionaryM(DATETIME_LABEL, langModel);
			return result;
		}
		
		public virtual Model getChartWrongData()
		{
			Model result = new DictionaryM(CHART_WRONG_DATA, langModel);
			return result;
		}
		
		public virtual Model getAcceptAllFileFilter()
		{
			Model result = new DictionaryM(ACCEPT_ALL_FILE_FILTER, langModel);
			return result;
		}
		
		public virtual Model getMarginsRightErrMsg()
		{
			Model result = new DictionaryM(MARGINS_RIGHT_ERR_MSG, langModel);
			return result;
		}
		
		public virtual Model getAddFilter()
		{
			Model result = new DictionaryM(ADD_FILTER, langModel);
			return result;
		}
		
		public virtual Model getUfnWriteError()
		{
			Model result = new DictionaryM(UFN_WRITE_ERROR, langModel);
			return result;
		}
		
		public virtual Model getGrsWriteError()
		{
			Model result = new DictionaryM(GRS_WRITE_ERROR, langModel);
			return result;
		}
		
		public virtual Model getRemoveUfexpr()
		{
			Model result = new DictionaryM(REMOVE_UFEXPR, langModel);
			return result;
		}
		
		public virtual Model getSortDialogDescending()
		{
			Model result = new DictionaryM(SORT_DIALOG_DESCENDING, langModel);
			return result;
		}
		
		public virtual Model getNumberFormatHeader()
		{
			Model result = new DictionaryM(NUMBER_FORMAT_HEADER, langModel);
			return result;
		}
		
		public virtual Model getUfexprDefaultName()
		{
			Model result = new DictionaryM(UFEXPR_DEFAULT_NAME, langModel);
			return result;
		}
		
		public virtual Model getShowUfElem()
		{
			Model result = new DictionaryM(SHOW_UF_ELEM, langModel);
			return result;
		}
		
		public virtual Model getFunctionTextStrprefixDesc()
		{
			Model result = new DictionaryM(FUNCTION_TEXT_STRPREFIX_DESC, langModel);
			return result;
		}
		
		public virtual Model getGroupByDialogLabel2()
		{
			Model result = new DictionaryM(GROUP_BY_DIALOG_LABEL_2, langModel);
			return result;
		}
		
		public virtual Model getCondSelSubmenuName()
		{
			Model result = new DictionaryM(COND_SEL_SUBMENU_NAME, langModel);
			return result;
		}
		
		public virtual Model getPasteMenu()
		{
			Model result = new DictionaryM(PASTE_MENU, langModel);
			return result;
		}
		
		public virtual Model getUfscompFullEditMode()
		{
			Model result = new DictionaryM(UFSCOMP_FULL_EDIT_MODE, langModel);
			return result;
		}
		
		public virtual Model getColCountSubject()
		{
			Model result = new DictionaryM(COL_COUNT_SUBJECT, langModel);
			return result;
		}
		
		public virtual Model getUserdefrelDialogEntity2()
		{
			Model result = new DictionaryM(USERDEFREL_DIALOG_ENTITY2, langModel);
			return result;
		}
		
		public virtual Model getExprFormatTitle()
		{
			Model result = new DictionaryM(EXPR_FORMAT_TITLE, langModel);
			return result;
		}
		
		public virtual Model getEditChartXLabel()
		{
			Model result = new DictionaryM(EDIT_CHART_X_LABEL, langModel);
			return result;
		}
		
		public virtual Model getFieldType()
		{
			Model result = new DictionaryM(FIELD_TYPE, langModel);
			return result;
		}
		
		public virtual Model getImportAppmenu()
		{
			Model result = new DictionaryM(IMPORT_APPMENU, langModel);
			return result;
		}
		
		public virtual Model getLocalErrorFolioOnlyInsidePageHF()
		{
			Model result = new DictionaryM(LOCAL_ERROR_FOLIO_ONLY_INSIDE_PAGE_H_F, langModel);
			return result;
		}
		
		public virtual Model getNameField()
		{
			Model result = new DictionaryM(NAME_FIELD, langModel);
			return result;
		}
		
		public virtual Model getEditChartXLabelContextMenu()
		{
			Model result = new DictionaryM(EDIT_CHART_X_LABEL_CONTEXT_MENU, langModel);
			return result;
		}
		
		public virtual Model getColFormatDateObject()
		{
			Model result = new DictionaryM(COL_FORMAT_DATE_OBJECT, langModel);
			return result;
		}
		
		public virtual Model getSchemaNeg()
		{
			Model result = new DictionaryM(SCHEMA_NEG, langModel);
			return result;
		}
		
		public virtual Model getFunctionConstFalseDesc()
		{
			Model result = new DictionaryM(FUNCTION_CONST_FALSE_DESC, langModel);
			return result;
		}
		
		/// <summary>
		/// Even the application name is built from an argument array, so callers must supply the
		/// values its text expects rather than calling it without arguments.
		/// </summary>
		public virtual Model getApplicationName(Model[] models)
		{
			Model result = new DictionaryM(APPLICATION_NAME, langModel, models);
			return result;
		}
		
		public virtual Model getQueryFixerFunctionsIncorrectNumberOfArguments()
		{
			Model result = new DictionaryM(QUERY_FIXER_FUNCTIONS_INCORRECT_NUMBER_OF_ARGUMENTS, langModel);
			return result;
		}
		
		public virtual Model getChartValueRangeMax()
		{
			Model result = new DictionaryM(CHART_VALUE_RANGE_MAX, langModel);
			return result;
		}
		
		public virtual Model getCreatedExpression()
		{
			Model result = new DictionaryM(CREATED_EXPRESSION, langModel);
			return result;
		}
		
		/// <summary>
		/// Takes one argument model, forwarded together with the key to DictionaryM.
		/// </summary>
		public virtual Model getInvalidErrFemininum(Model model1)
		{
			Model result = new DictionaryM(INVALID_ERR_FEMININUM, langModel, model1);
			return result;
		}
		
		public virtual Model getColumnSubject()
		{
			Model result = new DictionaryM(COLUMN_SUBJECT, langModel);
			return result;
		}
		
		public virtual Model getPageWidthZoom()
		{
			Model result = new DictionaryM(PAGE_WIDTH_ZOOM, langModel);
			return result;
		}
		
		public virtual Model getOddlParamIsList()
		{
			Model result = new DictionaryM(ODDL_PARAM_IS_LIST, langModel);
			return result;
		}
		
		/// <summary>
		/// Shortest key name in this part, but it goes through the same construction as every other
		/// getter.
		/// </summary>
		public virtual Model getAdd()
		{
			Model result = new DictionaryM(ADD, langModel);
			return result;
		}
		
		public virtual Model getMaxFilterLabel()
		{
			Model result = new DictionaryM(MAX_FILTER_LABEL, langModel);
			return result;
		}
		
		public virtual Model getThickName()
		{
			Model result = new DictionaryM(THICK_NAME, langModel);
			return result;
		}
		
		/// <summary>
		/// The argument is passed through unchanged; nothing here looks it up or validates it.
		/// </summary>
		public virtual Model getQueryFixerParamUnknownEntity(Model model1)
		{
			Model result = new DictionaryM(QUERY_FIXER_PARAM_UNKNOWN_ENTITY, langModel, model1);
			return result;
		}
		
		public virtual Model getNextItemToolbar()
		{
			Model result = new DictionaryM(NEXT_ITEM_TOOLBAR, langModel);
			return result;
		}
		
		public virtual Model getOtherElems()
		{
			Model result = new DictionaryM(OTHER_ELEMS, langModel);
			return result;
		}
		
		/// <summary>
		/// Returned as a language-aware Model like the visible labels, even though the key name
		/// reads as a URI.
		/// </summary>
		public virtual Model getXsdUri()
		{
			Model result = new DictionaryM(XSD_URI, langModel);
			return result;
		}
		
		public virtual Model getChartLabels()
		{
			Model result = new DictionaryM(CHART_LABELS, langModel);
			return result;
		}
		
		public virtual Model getParseErrExpectRpar()
		{
			Model result = new DictionaryM(PARSE_ERR_EXPECT_RPAR, langModel);
			return result;
		}
		
		public virtual Model getImportHtmlFailure()
		{
			Model result = new DictionaryM(IMPORT_HTML_FAILURE, langModel);
			return result;
		}
		
		public virtual Model getSortOrder()
		{
			Model result = new DictionaryM(SORT_ORDER, langModel);
			return result;
		}
		
		public virtual Model getFunctionAggregationMaxDesc()
		{
			Model result = new DictionaryM(FUNCTION_AGGREGATION_MAX_DESC, langModel);
			return result;
		}
		
		public virtual Model getFunctionTextStrsubDesc()
		{
			Model result = new DictionaryM(FUNCTION_TEXT_STRSUB_DESC, langModel);
			return result;
		}
		
		public virtual Model getAnchorDefaultName()
		{
			Model result = new DictionaryM(ANCHOR_DEFAULT_NAME, langModel);
			return result;
		}
		
		public virtual Model getMoveUpCondSelAppmenu()
		{
			Model result = new DictionaryM(MOVE_UP_COND_SEL_APPMENU, langModel);
			return result;
		}
		
		public virtual Model getConnectMenuName()
		{
			Model result = new DictionaryM(CONNECT_MENU_NAME, langModel);
			return result;
		}
		
		public virtual Model getEditLabelTreeActionName()
		{
			Model result = new DictionaryM(EDIT_LABEL_TREE_ACTION_NAME, langModel);
			return result;
		}
		
		public virtual Model getChartDialogNameCreate()
		{
			Model result = new DictionaryM(CHART_DIALOG_NAME_CREATE, langModel);
			return result;
		}
		
		public virtual Model getGoThroughLink()
		{
			Model result = new DictionaryM(GO_THROUGH_LINK, langModel);
			return result;
		}
		
		public virtual Model getHighlightExprToolbar()
		{
			Model result = new DictionaryM(HIGHLIGHT_EXPR_TOOLBAR, langModel);
			return result;
		}
		
		public virtual Model getChartValueRangeMin()
		{
			Model result = new DictionaryM(CHART_VALUE_RANGE_MIN, langModel);
			return result;
		}
		
		public virtual Model getImageHorizontalScaleObject()
		{
			Model result = new DictionaryM(IMAGE_HORIZONTAL_SCALE_OBJECT, langModel);
			return result;
		}
		
		public virtual Model getDescendingSort()
		{
			Model result = new DictionaryM(DESCENDING_SORT, langModel);
			return result;
		}
		
		public virtual Model getGroupByDetails()
		{
			Model result = new DictionaryM(GROUP_BY_DETAILS, langModel);
			return result;
		}
		
		public virtual Model getChartGradient()
		{
			Model result = new DictionaryM(CHART_GRADIENT, langModel);
			return result;
		}
		
		public virtual Model getUserDefRelAddCondHeader()
		{
			Model result = new DictionaryM(USER_DEF_REL_ADD_COND_HEADER, langModel);
			return result;
		}
		
		public virtual Model getMaxLabel()
		{
			Model result = new DictionaryM(MAX_LABEL, langModel);
			return result;
		}
		
		public virtual Model getChartAutoscale()
		{
			Model result = new DictionaryM(CHART_AUTOSCALE, langModel);
			return result;
		}
		
		public virtual Model getAcceptToolbar()
		{
			Model result = new DictionaryM(ACCEPT_TOOLBAR, langModel);
			return result;
		}
		
		public virtual Model getRemapperLinkToAs()
		{
			Model result = new DictionaryM(REMAPPER_LINK_TO_AS, langModel);
			return result;
		}
		
		public virtual Model getSaveFileTitle()
		{
			Model result = new DictionaryM(SAVE_FILE_TITLE, langModel);
			return result;
		}
		
		public virtual Model getPlainFormatLabel()
		{
			Model result = new DictionaryM(PLAIN_FORMAT_LABEL, langModel);
			return result;
		}
		
		public virtual Model getShowSpecialSigns()
		{
			Model result = new DictionaryM(SHOW_SPECIAL_SIGNS, langModel);
			return result;
		}
		
		public virtual Model getFunctionConversionNullDesc()
		{
			Model result = new DictionaryM(FUNCTION_CONVERSION_NULL_DESC, langModel);
			return result;
		}
		
		public virtual Model getSearchCaseSensitive()
		{
			Model result = new DictionaryM(SEARCH_CASE_SENSITIVE, langModel);
			return result;
		}
		
		public virtual Model getWizardButtonPrev()
		{
			Model result = new DictionaryM(WIZARD_BUTTON_PREV, langModel);
			return result;
		}
		
		/// <summary>
		/// The argument model goes to DictionaryM alongside the key, so the failure text can
		/// include it.
		/// </summary>
		public virtual Model getGenerateHtmlFailure(Model model1)
		{
			Model result = new DictionaryM(GENERATE_HTML_FAILURE, langModel, model1);
			return result;
		}
		
		public virtual Model getFilterBasicEmptyLabel()
		{
			Model result = new DictionaryM(FILTER_BASIC_EMPTY_LABEL, langModel);
			return result;
		}
		
		public virtual Model getChartBaseRef()
		{
			Model result = new DictionaryM(CHART_BASE_REF, langModel);
			return result;
		}
		
		public virtual Model getInsertDataAsAppmenu()
		{
			Model result = new DictionaryM(INSERT_DATA_AS_APPMENU, langModel);
			return result;
		}
		
		public virtual Model getBlue()
		{
			Model result = new DictionaryM(BLUE, langModel);
			return result;
		}
		
		public virtual Model getPrintToolbar()
		{
			Model result = new DictionaryM(PRINT_TOOLBAR, langModel);
			return result;
		}
		
		/// <summary>
		/// The argument array is handed over as it stands; the count and order it needs are set by
		/// the text for this key, not by this method.
		/// </summary>
		public virtual Model getFunctionLocalWordyOption(Model[] models)
		{
			Model result = new DictionaryM(FUNCTION_LOCAL_WORDY_OPTION, langModel, models);
			return result;
		}
		
		public virtual Model getSpResultDialogTitle()
		{
			Model result = new DictionaryM(SP_RESULT_DIALOG_TITLE, langModel);
			return result;
		}
		
		public virtual Model getPasswdConfirmField()
		{
			Model result = new DictionaryM(PASSWD_CONFIRM_FIELD, langModel);
			return result;
		}
		
		public virtual Model getEditChartVGridWallAppmenu()
		{
			Model result = new DictionaryM(EDIT_CHART_V_GRID_WALL_APPMENU, langModel);
			return result;
		}
		
		public virtual Model getParseErrUnknownFunction()
		{
			Model result = new DictionaryM(PARSE_ERR_UNKNOWN_FUNCTION, langModel);
			return result;
		}
		
		public virtual Model getPosElems()
		{
			Model result = new DictionaryM(POS_ELEMS, langModel);
			return result;
		}
		
		public virtual Model getEditChartLegend()
		{
			Model result = new DictionaryM(EDIT_CHART_LEGEND, langModel);
			return result;
		}
		
		public virtual Model getQueryFixerExpressionsNoRefrence()
		{
			Model result = new DictionaryM(QUERY_FIXER_EXPRESSIONS_NO_REFRENCE, langModel);
			return result;
		}
		
		public virtual Model getMarginsTopErrMsg()
		{
			Model result = new DictionaryM(MARGINS_TOP_ERR_MSG, langModel);
			return result;
		}
		
		public virtual Model getUfexprColumnExists()
		{
			Model result = new DictionaryM(UFEXPR_COLUMN_EXISTS, langModel);
			return result;
		}
		
		public virtual Model getMoreColours()
		{
			Model result = new DictionaryM(MORE_COLOURS, langModel);
			return result;
		}
		
		public virtual Model getLessEqual()
		{
			Model result = new DictionaryM(LESS_EQUAL, langModel);
			return result;
		}
		
		public virtual Model getNumberOfRecord()
		{
			Model result = new DictionaryM(NUMBER_OF_RECORD, langModel);
			return result;
		}
		
		public virtual Model getFontName()
		{
			Model result = new DictionaryM(FONT_NAME, langModel);
			return result;
		}
		
		public virtual Model getEmptyEnumListLabel()
		{
			Model result = new DictionaryM(EMPTY_ENUM_LIST_LABEL, langModel);
			return result;
		}
		
		public virtual Model getAddUserDefRelHeader()
		{
			Model result = new DictionaryM(ADD_USER_DEF_REL_HEADER, langModel);
			return result;
		}
		
		public virtual Model getColCountObject()
		{
			Model result = new DictionaryM(COL_COUNT_OBJECT, langModel);
			return result;
		}
		
		public virtual Model getPasswdDialogTitle()
		{
			Model result = new DictionaryM(PASSWD_DIALOG_TITLE, langModel);
			return result;
		}
		
		public virtual Model getAfter()
		{
			Model result = new DictionaryM(AFTER, langModel);
			return result;
		}
		
		public virtual Model getFailureCaption()
		{
			Model result = new DictionaryM(FAILURE_CAPTION, langModel);
			return result;
		}
		
		public virtual Model getLimitHeader()
		{
			Model result = new DictionaryM(LIMIT_HEADER, langModel);
			return result;
		}
		
		public virtual Model getIsTreeEditable()
		{
			Model result = new DictionaryM(IS_TREE_EDITABLE, langModel);
			return result;
		}
		
		public virtual Model getToolbar()
		{
			Model result = new DictionaryM(TOOLBAR, langModel);
			return result;
		}
		
		public virtual Model getDataSourceHistBrowserUser()
		{
			Model result = new DictionaryM(DATA_SOURCE_HIST_BROWSER_USER, langModel);
			return result;
		}
		
		public virtual Model getEntities()
		{
			Model result = new DictionaryM(ENTITIES, langModel);
			return result;
		}
		
		public virtual Model getUfscompUfsEntities()
		{
			Model result = new DictionaryM(UFSCOMP_UFS_ENTITIES, langModel);
			return result;
		}
		
		public virtual Model getSaveFileQuestion()
		{
			Model result = new DictionaryM(SAVE_FILE_QUESTION, langModel);
			return result;
		}
		
		public virtual Model getFilterOperationName()
		{
			Model result = new DictionaryM(FILTER_OPERATION_NAME, langModel);
			return result;
		}
		
		public virtual Model getMoveAllLeft()
		{
			Model result = new DictionaryM(MOVE_ALL_LEFT, langModel);
			return result;
		}
		
		public virtual Model getJustifyMenuName()
		{
			Model result = new DictionaryM(JUSTIFY_MENU_NAME, langModel);
			return result;
		}
		
		public virtual Model getLess()
		{
			Model result = new DictionaryM(LESS, langModel);
			return result;
		}
		
		public virtual Model getBaserefkindText()
		{
			Model result = new DictionaryM(BASEREFKIND_TEXT, langModel);
			return result;
		}
		
		public virtual Model getGridHeaderFooterHeader()
		{
			Model result = new DictionaryM(GRID_HEADER_FOOTER_HEADER, langModel);
			return result;
		}
		
		public virtual Model getSelectZoomMsg()
		{
			Model result = new DictionaryM(SELECT_ZOOM_MSG, langModel);
			return result;
		}
		
		public virtual Model getAnchorNameField()
		{
			Model result = new DictionaryM(ANCHOR_NAME_FIELD, langModel);
			return result;
		}
		
		public virtual Model getNewToolbar()
		{
			Model result = new DictionaryM(NEW_TOOLBAR, langModel);
			return result;
		}
	}
}
