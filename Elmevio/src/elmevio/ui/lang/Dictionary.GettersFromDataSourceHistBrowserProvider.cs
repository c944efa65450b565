/*
 * Produces Model objects for dictionary entries. Each public virtual getter pairs one key constant
 * with langModel and returns a newly constructed DictionaryM, typed as Model. The constants are
 * used without qualification because of the static import of DictionaryInterface. Most getters
 * take no input. A few accept a single Model or a Model array and forward it as a third
 * constructor argument, so the entry's text can take values from the caller. The getters write no
 * state and do not call each other, so they can be used in any order, and langModel is read afresh
 * on every call.
 */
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
			return new DictionaryM(DATA_SOURCE_HIST_BROWSER_PROVIDER, langModel);
		}
		
		/// <summary>
		/// Same pattern as the other getters without a parameter: a new model for one key, with no
		/// arguments.
		/// </summary>
		public virtual Model getChartEffectFill()
		{
			// CHART_EFFECT_FILL is resolved through the static import at the top. A member with
			// the same name declared in Dictionary itself would take precedence over the imported
			// one, so adding such a member would change which key this call passes.
			return new DictionaryM(CHART_EFFECT_FILL, langModel);
		}
		
		public virtual Model getUnknownC()
		{
			// The constant usually follows the method name: drop get, upper-case each capitalized
			// word and join the words with underscores, so getUnknownC gives UNKNOWN_C. Treat this
			// only as a first guess when adding a getter, because several names below depart from
			// it.
			return new DictionaryM(UNKNOWN_C, langModel);
		}
		
		public virtual Model getDetailsCollapsed()
		{
			// Callers see only the Model base type, not DictionaryM. An override can therefore
			// return any other Model without breaking code that calls this getter.
			return new DictionaryM(DETAILS_COLLAPSED, langModel);
		}
		
		public virtual Model getFunctionLogicNotDesc()
		{
			// The body has no branch and no try block. Anything the DictionaryM constructor throws
			// reaches the caller of the getter unchanged.
			return new DictionaryM(FUNCTION_LOGIC_NOT_DESC, langModel);
		}
		
		public virtual Model getShowFormulasInReport()
		{
			return new DictionaryM(SHOW_FORMULAS_IN_REPORT, langModel);
		}
		
		public virtual Model getPageSetupAppmenu()
		{
			// Nothing here distinguishes one kind of entry from another. How and where the
			// returned model is shown is left entirely to the caller.
			return new DictionaryM(PAGE_SETUP_APPMENU, langModel);
		}
		
		public virtual Model getParamValueSubject()
		{
			return new DictionaryM(PARAM_VALUE_SUBJECT, langModel);
		}
		
		public virtual Model getDataSourceHistBrowserMsg()
		{
			// getDataSourceHistBrowserMsg and getDataSourceHistBrowserProvider read separate keys
			// through separate methods. Replacing one of them in a subclass leaves the other built
			// exactly as here.
			return new DictionaryM(DATA_SOURCE_HIST_BROWSER_MSG, langModel);
		}
		
		public virtual Model getHelpFileNotFound()
		{
			// This getter takes no argument, so no caller value reaches this entry's text through
			// it. The getters that do forward a value all declare it as a parameter, as
			// getRegistrationCannotWriteFile does.
			return new DictionaryM(HELP_FILE_NOT_FOUND, langModel);
		}
		
		public virtual Model getUserDefRelFromName()
		{
			return new DictionaryM(USER_DEF_REL_FROM_NAME, langModel);
		}
		
		public virtual Model getReportParams()
		{
			// Each call allocates one object. A caller that fetches the same entry once for each
			// of ten places ends up with ten separate models.
			return new DictionaryM(REPORT_PARAMS, langModel);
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
			return new DictionaryM(REGISTRATION_CANNOT_WRITE_FILE, langModel, model1);
		}
		
		public virtual Model getCondSelExpr()
		{
			// Renaming or removing COND_SEL_EXPR in DictionaryInterface stops this call from
			// compiling. That compile error is the only check here that a referenced key still
			// exists.
			return new DictionaryM(COND_SEL_EXPR, langModel);
		}
		
		public virtual Model getChartAxesDivider()
		{
			// No caller argument is involved. Two calls made without langModel being reassigned in
			// between therefore pass identical inputs to DictionaryM.
			return new DictionaryM(CHART_AXES_DIVIDER, langModel);
		}
		
		/// <summary>
		/// A plain key with no arguments; the returned model is created anew on each call.
		/// </summary>
		public virtual Model getExprType()
		{
			return new DictionaryM(EXPR_TYPE, langModel);
		}
		
		public virtual Model getParseErrExpectLocal()
		{
			// PARSE_ERR_EXPECT_LOCAL and PARSE_ERR_EXPECT_RPAR further down are two constants with
			// two getters. They are not one entry with an argument that names the expected item.
			return new DictionaryM(PARSE_ERR_EXPECT_LOCAL, langModel);
		}
		
		public virtual Model getOpenButtonToolTip()
		{
			return new DictionaryM(OPEN_BUTTON_TOOL_TIP, langModel);
		}
		
		public virtual Model getOddlOffline()
		{
			// Key names are used exactly as the constants spell them. ODDL_OFFLINE becomes
			// getOddlOffline, with the run of capitals lower-cased after its first letter.
			return new DictionaryM(ODDL_OFFLINE, langModel);
		}
		
		public virtual Model getUserdefrelDialogName()
		{
			// USERDEFREL has no inner underscores, so the method spells it Userdefrel as one word.
			// USER_DEF_REL_FROM_NAME above instead gives getUserDefRelFromName. The two spellings
			// belong to different constants and are not interchangeable.
			return new DictionaryM(USERDEFREL_DIALOG_NAME, langModel);
		}
		
		public virtual Model getFunctionMathematicAddDesc()
		{
			return new DictionaryM(FUNCTION_MATHEMATIC_ADD_DESC, langModel);
		}
		
		public virtual Model getUnknownEntity()
		{
			return new DictionaryM(UNKNOWN_ENTITY, langModel);
		}
		
		public virtual Model getChartNoData()
		{
			return new DictionaryM(CHART_NO_DATA, langModel);
		}
		
		public virtual Model getRemoveUfname()
		{
			// REMOVE_UFNAME here and REMOVE_UFEXPR further down have the same shape but are
			// independent constants. Changing the key passed by one of them leaves the other
			// untouched.
			return new DictionaryM(REMOVE_UFNAME, langModel);
		}
		
		public virtual Model getUserDefRelConnectivity()
		{
			return new DictionaryM(USER_DEF_REL_CONNECTIVITY, langModel);
		}
		
		public virtual Model getAddGroupItemByEntityMenu()
		{
			return new DictionaryM(ADD_GROUP_ITEM_BY_ENTITY_MENU, langModel);
		}
		
		public virtual Model getColumnsField()
		{
			return new DictionaryM(COLUMNS_FIELD, langModel);
		}
		
		public virtual Model getEditChartLegendContextMenu()
		{
			return new DictionaryM(EDIT_CHART_LEGEND_CONTEXT_MENU, langModel);
		}
		
		public virtual Model getSetName()
		{
			return new DictionaryM(SET_NAME, langModel);
		}
		
		public virtual Model getWizardOptionalMsg()
		{
			return new DictionaryM(WIZARD_OPTIONAL_MSG, langModel);
		}
		
		public virtual Model getReposedReportSaveDesc()
		{
			return new DictionaryM(REPOSED_REPORT_SAVE_DESC, langModel);
		}
		
		public virtual Model getNoneGroup()
		{
			return new DictionaryM(NONE_GROUP, langModel);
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
			return new DictionaryM(GREATER_EXC_ERR_NEUTRUM, langModel, models);
		}
		
		public virtual Model getChartPosIndentObject()
		{
			return new DictionaryM(CHART_POS_INDENT_OBJECT, langModel);
		}
		
		public virtual Model getLastPageHeaders()
		{
			return new DictionaryM(LAST_PAGE_HEADERS, langModel);
		}
		
		/// <summary>
		/// The single argument is forwarded with the key, so the header text can include it.
		/// </summary>
		public virtual Model getFieldsToInsertHeader(Model model1)
		{
			// The single Model is passed on its own, not wrapped in an array. Callers with exactly
			// one value use this form, and the array-taking getters are the ones that accept
			// several values.
			return new DictionaryM(FIELDS_TO_INSERT_HEADER, langModel, model1);
		}
		
		public virtual Model getInvalidTopMargin()
		{
			// INVALID_TOP_MARGIN takes nothing from the caller, unlike getInvalidErrFemininum
			// further down. The margin text therefore receives no value through this method.
			return new DictionaryM(INVALID_TOP_MARGIN, langModel);
		}
		
		public virtual Model getWizardButtonFinish()
		{
			return new DictionaryM(WIZARD_BUTTON_FINISH, langModel);
		}
		
		public virtual Model getWizardInputsDataLack()
		{
			return new DictionaryM(WIZARD_INPUTS_DATA_LACK, langModel);
		}
		
		public virtual Model getPasteCondSelMenu()
		{
			return new DictionaryM(PASTE_COND_SEL_MENU, langModel);
		}
		
		public virtual Model getDocumentListNew()
		{
			return new DictionaryM(DOCUMENT_LIST_NEW, langModel);
		}
		
		public virtual Model getFunctionLocalEvenRow()
		{
			return new DictionaryM(FUNCTION_LOCAL_EVEN_ROW, langModel);
		}
		
		public virtual Model getShowOddlParams()
		{
			return new DictionaryM(SHOW_ODDL_PARAMS, langModel);
		}
		
		public virtual Model getTabLabel()
		{
			return new DictionaryM(TAB_LABEL, langModel);
		}
		
		public virtual Model getUfnameLinkHeader()
		{
			return new DictionaryM(UFNAME_LINK_HEADER, langModel);
		}
		
		public virtual Model getPrintPreviewClosing()
		{
			return new DictionaryM(PRINT_PREVIEW_CLOSING, langModel);
		}
		
		public virtual Model getSpacingBeforeObject()
		{
			return new DictionaryM(SPACING_BEFORE_OBJECT, langModel);
		}
		
		public virtual Model getAddedColumnPrefix()
		{
			return new DictionaryM(ADDED_COLUMN_PREFIX, langModel);
		}
		
		public virtual Model getColFormatBreakSymbolDefault()
		{
			// The getter name joins the five words of COL_FORMAT_BREAK_SYMBOL_DEFAULT as
			// ColFormatBreakSymbolDefault. A search by either form of the name finds this pair.
			return new DictionaryM(COL_FORMAT_BREAK_SYMBOL_DEFAULT, langModel);
		}
		
		public virtual Model getFunctionDateDiffMinuteOption()
		{
			return new DictionaryM(FUNCTION_DATE_DIFF_MINUTE_OPTION, langModel);
		}
		
		public virtual Model getAddGroupItemByExprActionName()
		{
			return new DictionaryM(ADD_GROUP_ITEM_BY_EXPR_ACTION_NAME, langModel);
		}
		
		public virtual Model getChangeServerRequestion()
		{
			return new DictionaryM(CHANGE_SERVER_REQUESTION, langModel);
		}
		
		/// <summary>
		/// The error text takes an array of argument models, passed through unchanged. Its length
		/// and order are the caller's responsibility.
		/// </summary>
		public virtual Model getFilterContainsError(Model[] models)
		{
			// Worked case: a caller with two values passes new Model[] { a, b }. DictionaryM
			// receives that same array with a at index 0 and b at index 1, because this method
			// neither reorders the elements nor builds a new array.
			return new DictionaryM(FILTER_CONTAINS_ERROR, langModel, models);
		}
		
		public virtual Model getEditChartAxes()
		{
			return new DictionaryM(EDIT_CHART_AXES, langModel);
		}
		
		public virtual Model getCellMarginsAppmenu()
		{
			return new DictionaryM(CELL_MARGINS_APPMENU, langModel);
		}
		
		public virtual Model getCloseGrsActionName()
		{
			return new DictionaryM(CLOSE_GRS_ACTION_NAME, langModel);
		}
		
		public virtual Model getUfnameFuncHeader()
		{
			return new DictionaryM(UFNAME_FUNC_HEADER, langModel);
		}
		
		public virtual Model getInsertSubmenuName()
		{
			return new DictionaryM(INSERT_SUBMENU_NAME, langModel);
		}
		
		public virtual Model getShowFormatDialog()
		{
			return new DictionaryM(SHOW_FORMAT_DIALOG, langModel);
		}
		
		public virtual Model getNumberLabel()
		{
			return new DictionaryM(NUMBER_LABEL, langModel);
		}
		
		public virtual Model getFunctionLocalFolioPresentOption()
		{
			// FUNCTION_LOCAL_FOLIO_PRESENT_OPTION takes no values, while
			// getFunctionLocalWordyOption further down takes an array. Keys with similar names can
			// differ in parameter shape, so check each getter's signature before calling it.
			return new DictionaryM(FUNCTION_LOCAL_FOLIO_PRESENT_OPTION, langModel);
		}
		
		public virtual Model getDatetimeLabel()
		{
			return new DictionaryM(DATETIME_LABEL, langModel);
		}
		
		public virtual Model getChartWrongData()
		{
			return new DictionaryM(CHART_WRONG_DATA, langModel);
		}
		
		public virtual Model getAcceptAllFileFilter()
		{
			return new DictionaryM(ACCEPT_ALL_FILE_FILTER, langModel);
		}
		
		public virtual Model getMarginsRightErrMsg()
		{
			return new DictionaryM(MARGINS_RIGHT_ERR_MSG, langModel);
		}
		
		public virtual Model getAddFilter()
		{
			return new DictionaryM(ADD_FILTER, langModel);
		}
		
		public virtual Model getUfnWriteError()
		{
			return new DictionaryM(UFN_WRITE_ERROR, langModel);
		}
		
		public virtual Model getGrsWriteError()
		{
			return new DictionaryM(GRS_WRITE_ERROR, langModel);
		}
		
		public virtual Model getRemoveUfexpr()
		{
			return new DictionaryM(REMOVE_UFEXPR, langModel);
		}
		
		public virtual Model getSortDialogDescending()
		{
			return new DictionaryM(SORT_DIALOG_DESCENDING, langModel);
		}
		
		public virtual Model getNumberFormatHeader()
		{
			return new DictionaryM(NUMBER_FORMAT_HEADER, langModel);
		}
		
		public virtual Model getUfexprDefaultName()
		{
			return new DictionaryM(UFEXPR_DEFAULT_NAME, langModel);
		}
		
		public virtual Model getShowUfElem()
		{
			return new DictionaryM(SHOW_UF_ELEM, langModel);
		}
		
		public virtual Model getFunctionTextStrprefixDesc()
		{
			return new DictionaryM(FUNCTION_TEXT_STRPREFIX_DESC, langModel);
		}
		
		public virtual Model getGroupByDialogLabel2()
		{
			// GROUP_BY_DIALOG_LABEL_2 has an underscore before the digit and
			// USERDEFREL_DIALOG_ENTITY2 further down does not, yet both method names end in the
			// bare digit. When a digit is involved, the constant cannot be derived from the method
			// name.
			return new DictionaryM(GROUP_BY_DIALOG_LABEL_2, langModel);
		}
		
		public virtual Model getCondSelSubmenuName()
		{
			return new DictionaryM(COND_SEL_SUBMENU_NAME, langModel);
		}
		
		public virtual Model getPasteMenu()
		{
			return new DictionaryM(PASTE_MENU, langModel);
		}
		
		public virtual Model getUfscompFullEditMode()
		{
			return new DictionaryM(UFSCOMP_FULL_EDIT_MODE, langModel);
		}
		
		public virtual Model getColCountSubject()
		{
			return new DictionaryM(COL_COUNT_SUBJECT, langModel);
		}
		
		public virtual Model getUserdefrelDialogEntity2()
		{
			return new DictionaryM(USERDEFREL_DIALOG_ENTITY2, langModel);
		}
		
		public virtual Model getExprFormatTitle()
		{
			return new DictionaryM(EXPR_FORMAT_TITLE, langModel);
		}
		
		public virtual Model getEditChartXLabel()
		{
			return new DictionaryM(EDIT_CHART_X_LABEL, langModel);
		}
		
		public virtual Model getFieldType()
		{
			return new DictionaryM(FIELD_TYPE, langModel);
		}
		
		public virtual Model getImportAppmenu()
		{
			return new DictionaryM(IMPORT_APPMENU, langModel);
		}
		
		public virtual Model getLocalErrorFolioOnlyInsidePageHF()
		{
			// The trailing HF becomes H_F: each capital in the run counts as its own word, which
			// gives LOCAL_ERROR_FOLIO_ONLY_INSIDE_PAGE_H_F.
			return new DictionaryM(LOCAL_ERROR_FOLIO_ONLY_INSIDE_PAGE_H_F, langModel);
		}
		
		public virtual Model getNameField()
		{
			return new DictionaryM(NAME_FIELD, langModel);
		}
		
		public virtual Model getEditChartXLabelContextMenu()
		{
			// EDIT_CHART_X_LABEL and EDIT_CHART_X_LABEL_CONTEXT_MENU differ only by their suffix.
			// Each getter returns its own entry, so calling getEditChartXLabel for a context menu
			// yields the plain entry instead.
			return new DictionaryM(EDIT_CHART_X_LABEL_CONTEXT_MENU, langModel);
		}
		
		public virtual Model getColFormatDateObject()
		{
			return new DictionaryM(COL_FORMAT_DATE_OBJECT, langModel);
		}
		
		public virtual Model getSchemaNeg()
		{
			return new DictionaryM(SCHEMA_NEG, langModel);
		}
		
		public virtual Model getFunctionConstFalseDesc()
		{
			return new DictionaryM(FUNCTION_CONST_FALSE_DESC, langModel);
		}
		
		/// <summary>
		/// Even the application name is built from an argument array, so callers must supply the
		/// values its text expects rather than calling it without arguments.
		/// </summary>
		public virtual Model getApplicationName(Model[] models)
		{
			return new DictionaryM(APPLICATION_NAME, langModel, models);
		}
		
		public virtual Model getQueryFixerFunctionsIncorrectNumberOfArguments()
		{
			// Although the key speaks of a number of arguments, this getter itself takes none. Any
			// count the text refers to is not supplied through it.
			return new DictionaryM(QUERY_FIXER_FUNCTIONS_INCORRECT_NUMBER_OF_ARGUMENTS, langModel);
		}
		
		public virtual Model getChartValueRangeMax()
		{
			// CHART_VALUE_RANGE_MAX and CHART_VALUE_RANGE_MIN further down are built by unrelated
			// methods. Nothing links the pair, so a change to one bound's getter has no effect on
			// the other.
			return new DictionaryM(CHART_VALUE_RANGE_MAX, langModel);
		}
		
		public virtual Model getCreatedExpression()
		{
			return new DictionaryM(CREATED_EXPRESSION, langModel);
		}
		
		/// <summary>
		/// Takes one argument model, forwarded together with the key to DictionaryM.
		/// </summary>
		public virtual Model getInvalidErrFemininum(Model model1)
		{
			return new DictionaryM(INVALID_ERR_FEMININUM, langModel, model1);
		}
		
		public virtual Model getColumnSubject()
		{
			return new DictionaryM(COLUMN_SUBJECT, langModel);
		}
		
		public virtual Model getPageWidthZoom()
		{
			return new DictionaryM(PAGE_WIDTH_ZOOM, langModel);
		}
		
		public virtual Model getOddlParamIsList()
		{
			return new DictionaryM(ODDL_PARAM_IS_LIST, langModel);
		}
		
		/// <summary>
		/// Shortest key name in this part, but it goes through the same construction as every other
		/// getter.
		/// </summary>
		public virtual Model getAdd()
		{
			return new DictionaryM(ADD, langModel);
		}
		
		public virtual Model getMaxFilterLabel()
		{
			// MAX_FILTER_LABEL and MAX_LABEL further down are distinct keys. Choosing a getter by
			// a partial name match can return the wrong entry without any error.
			return new DictionaryM(MAX_FILTER_LABEL, langModel);
		}
		
		public virtual Model getThickName()
		{
			return new DictionaryM(THICK_NAME, langModel);
		}
		
		/// <summary>
		/// The argument is passed through unchanged; nothing here looks it up or validates it.
		/// </summary>
		public virtual Model getQueryFixerParamUnknownEntity(Model model1)
		{
			return new DictionaryM(QUERY_FIXER_PARAM_UNKNOWN_ENTITY, langModel, model1);
		}
		
		public virtual Model getNextItemToolbar()
		{
			return new DictionaryM(NEXT_ITEM_TOOLBAR, langModel);
		}
		
		public virtual Model getOtherElems()
		{
			return new DictionaryM(OTHER_ELEMS, langModel);
		}
		
		/// <summary>
		/// Returned as a language-aware Model like the visible labels, even though the key name
		/// reads as a URI.
		/// </summary>
		public virtual Model getXsdUri()
		{
			return new DictionaryM(XSD_URI, langModel);
		}
		
		public virtual Model getChartLabels()
		{
			return new DictionaryM(CHART_LABELS, langModel);
		}
		
		public virtual Model getParseErrExpectRpar()
		{
			return new DictionaryM(PARSE_ERR_EXPECT_RPAR, langModel);
		}
		
		public virtual Model getImportHtmlFailure()
		{
			return new DictionaryM(IMPORT_HTML_FAILURE, langModel);
		}
		
		public virtual Model getSortOrder()
		{
			return new DictionaryM(SORT_ORDER, langModel);
		}
		
		public virtual Model getFunctionAggregationMaxDesc()
		{
			// Function descriptions such as FUNCTION_AGGREGATION_MAX_DESC are built exactly like
			// menu captions. The getter adds nothing specific to descriptions.
			return new DictionaryM(FUNCTION_AGGREGATION_MAX_DESC, langModel);
		}
		
		public virtual Model getFunctionTextStrsubDesc()
		{
			return new DictionaryM(FUNCTION_TEXT_STRSUB_DESC, langModel);
		}
		
		public virtual Model getAnchorDefaultName()
		{
			return new DictionaryM(ANCHOR_DEFAULT_NAME, langModel);
		}
		
		public virtual Model getMoveUpCondSelAppmenu()
		{
			return new DictionaryM(MOVE_UP_COND_SEL_APPMENU, langModel);
		}
		
		public virtual Model getConnectMenuName()
		{
			return new DictionaryM(CONNECT_MENU_NAME, langModel);
		}
		
		public virtual Model getEditLabelTreeActionName()
		{
			return new DictionaryM(EDIT_LABEL_TREE_ACTION_NAME, langModel);
		}
		
		public virtual Model getChartDialogNameCreate()
		{
			return new DictionaryM(CHART_DIALOG_NAME_CREATE, langModel);
		}
		
		public virtual Model getGoThroughLink()
		{
			return new DictionaryM(GO_THROUGH_LINK, langModel);
		}
		
		public virtual Model getHighlightExprToolbar()
		{
			return new DictionaryM(HIGHLIGHT_EXPR_TOOLBAR, langModel);
		}
		
		public virtual Model getChartValueRangeMin()
		{
			return new DictionaryM(CHART_VALUE_RANGE_MIN, langModel);
		}
		
		public virtual Model getImageHorizontalScaleObject()
		{
			return new DictionaryM(IMAGE_HORIZONTAL_SCALE_OBJECT, langModel);
		}
		
		public virtual Model getDescendingSort()
		{
			return new DictionaryM(DESCENDING_SORT, langModel);
		}
		
		public virtual Model getGroupByDetails()
		{
			return new DictionaryM(GROUP_BY_DETAILS, langModel);
		}
		
		public virtual Model getChartGradient()
		{
			return new DictionaryM(CHART_GRADIENT, langModel);
		}
		
		public virtual Model getUserDefRelAddCondHeader()
		{
			return new DictionaryM(USER_DEF_REL_ADD_COND_HEADER, langModel);
		}
		
		public virtual Model getMaxLabel()
		{
			return new DictionaryM(MAX_LABEL, langModel);
		}
		
		public virtual Model getChartAutoscale()
		{
			return new DictionaryM(CHART_AUTOSCALE, langModel);
		}
		
		public virtual Model getAcceptToolbar()
		{
			// ACCEPT_TOOLBAR, PRINT_TOOLBAR and NEW_TOOLBAR are separate constants, not one key
			// with a toolbar argument. The bare TOOLBAR key further down is yet another entry.
			return new DictionaryM(ACCEPT_TOOLBAR, langModel);
		}
		
		public virtual Model getRemapperLinkToAs()
		{
			return new DictionaryM(REMAPPER_LINK_TO_AS, langModel);
		}
		
		public virtual Model getSaveFileTitle()
		{
			// SAVE_FILE_TITLE and SAVE_FILE_QUESTION further down belong to the same save step but
			// come from separate getters. Neither getter calls the other.
			return new DictionaryM(SAVE_FILE_TITLE, langModel);
		}
		
		public virtual Model getPlainFormatLabel()
		{
			return new DictionaryM(PLAIN_FORMAT_LABEL, langModel);
		}
		
		public virtual Model getShowSpecialSigns()
		{
			return new DictionaryM(SHOW_SPECIAL_SIGNS, langModel);
		}
		
		public virtual Model getFunctionConversionNullDesc()
		{
			return new DictionaryM(FUNCTION_CONVERSION_NULL_DESC, langModel);
		}
		
		public virtual Model getSearchCaseSensitive()
		{
			return new DictionaryM(SEARCH_CASE_SENSITIVE, langModel);
		}
		
		public virtual Model getWizardButtonPrev()
		{
			return new DictionaryM(WIZARD_BUTTON_PREV, langModel);
		}
		
		/// <summary>
		/// The argument model goes to DictionaryM alongside the key, so the failure text can
		/// include it.
		/// </summary>
		public virtual Model getGenerateHtmlFailure(Model model1)
		{
			return new DictionaryM(GENERATE_HTML_FAILURE, langModel, model1);
		}
		
		public virtual Model getFilterBasicEmptyLabel()
		{
			return new DictionaryM(FILTER_BASIC_EMPTY_LABEL, langModel);
		}
		
		public virtual Model getChartBaseRef()
		{
			return new DictionaryM(CHART_BASE_REF, langModel);
		}
		
		public virtual Model getInsertDataAsAppmenu()
		{
			return new DictionaryM(INSERT_DATA_AS_APPMENU, langModel);
		}
		
		public virtual Model getBlue()
		{
			// A short colour key goes through the same path as long messages and gets no special
			// handling here.
			return new DictionaryM(BLUE, langModel);
		}
		
		public virtual Model getPrintToolbar()
		{
			return new DictionaryM(PRINT_TOOLBAR, langModel);
		}
		
		/// <summary>
		/// The argument array is handed over as it stands; the count and order it needs are set by
		/// the text for this key, not by this method.
		/// </summary>
		public virtual Model getFunctionLocalWordyOption(Model[] models)
		{
			return new DictionaryM(FUNCTION_LOCAL_WORDY_OPTION, langModel, models);
		}
		
		public virtual Model getSpResultDialogTitle()
		{
			return new DictionaryM(SP_RESULT_DIALOG_TITLE, langModel);
		}
		
		public virtual Model getPasswdConfirmField()
		{
			return new DictionaryM(PASSWD_CONFIRM_FIELD, langModel);
		}
		
		public virtual Model getEditChartVGridWallAppmenu()
		{
			// The single V in EDIT_CHART_V_GRID_WALL_APPMENU is its own word, so the method name
			// reads VGridWall with no separator.
			return new DictionaryM(EDIT_CHART_V_GRID_WALL_APPMENU, langModel);
		}
		
		public virtual Model getParseErrUnknownFunction()
		{
			return new DictionaryM(PARSE_ERR_UNKNOWN_FUNCTION, langModel);
		}
		
		public virtual Model getPosElems()
		{
			return new DictionaryM(POS_ELEMS, langModel);
		}
		
		public virtual Model getEditChartLegend()
		{
			// EDIT_CHART_LEGEND is the plain form of EDIT_CHART_LEGEND_CONTEXT_MENU above. Each
			// form is fetched only through its own getter.
			return new DictionaryM(EDIT_CHART_LEGEND, langModel);
		}
		
		public virtual Model getQueryFixerExpressionsNoRefrence()
		{
			return new DictionaryM(QUERY_FIXER_EXPRESSIONS_NO_REFRENCE, langModel);
		}
		
		public virtual Model getMarginsTopErrMsg()
		{
			return new DictionaryM(MARGINS_TOP_ERR_MSG, langModel);
		}
		
		public virtual Model getUfexprColumnExists()
		{
			return new DictionaryM(UFEXPR_COLUMN_EXISTS, langModel);
		}
		
		public virtual Model getMoreColours()
		{
			return new DictionaryM(MORE_COLOURS, langModel);
		}
		
		public virtual Model getLessEqual()
		{
			// LESS_EQUAL here and LESS further down are separate entries. The getters perform no
			// comparison themselves; choosing between them is up to the caller.
			return new DictionaryM(LESS_EQUAL, langModel);
		}
		
		public virtual Model getNumberOfRecord()
		{
			return new DictionaryM(NUMBER_OF_RECORD, langModel);
		}
		
		public virtual Model getFontName()
		{
			return new DictionaryM(FONT_NAME, langModel);
		}
		
		public virtual Model getEmptyEnumListLabel()
		{
			// Whether a list is actually empty is not known here. This getter returns the label
			// unconditionally, and deciding when to show it stays with the caller.
			return new DictionaryM(EMPTY_ENUM_LIST_LABEL, langModel);
		}
		
		public virtual Model getAddUserDefRelHeader()
		{
			return new DictionaryM(ADD_USER_DEF_REL_HEADER, langModel);
		}
		
		public virtual Model getColCountObject()
		{
			return new DictionaryM(COL_COUNT_OBJECT, langModel);
		}
		
		public virtual Model getPasswdDialogTitle()
		{
			return new DictionaryM(PASSWD_DIALOG_TITLE, langModel);
		}
		
		public virtual Model getAfter()
		{
			return new DictionaryM(AFTER, langModel);
		}
		
		public virtual Model getFailureCaption()
		{
			return new DictionaryM(FAILURE_CAPTION, langModel);
		}
		
		public virtual Model getLimitHeader()
		{
			return new DictionaryM(LIMIT_HEADER, langModel);
		}
		
		public virtual Model getIsTreeEditable()
		{
			// Despite the Is prefix, getIsTreeEditable returns a Model for a dictionary entry, not
			// a boolean. It takes no tree and checks nothing.
			return new DictionaryM(IS_TREE_EDITABLE, langModel);
		}
		
		public virtual Model getToolbar()
		{
			// TOOLBAR is the bare key. getToolbar never yields the text of PRINT_TOOLBAR or any
			// other suffixed toolbar entry.
			return new DictionaryM(TOOLBAR, langModel);
		}
		
		public virtual Model getDataSourceHistBrowserUser()
		{
			return new DictionaryM(DATA_SOURCE_HIST_BROWSER_USER, langModel);
		}
		
		public virtual Model getEntities()
		{
			return new DictionaryM(ENTITIES, langModel);
		}
		
		public virtual Model getUfscompUfsEntities()
		{
			return new DictionaryM(UFSCOMP_UFS_ENTITIES, langModel);
		}
		
		public virtual Model getSaveFileQuestion()
		{
			return new DictionaryM(SAVE_FILE_QUESTION, langModel);
		}
		
		public virtual Model getFilterOperationName()
		{
			return new DictionaryM(FILTER_OPERATION_NAME, langModel);
		}
		
		public virtual Model getMoveAllLeft()
		{
			return new DictionaryM(MOVE_ALL_LEFT, langModel);
		}
		
		public virtual Model getJustifyMenuName()
		{
			return new DictionaryM(JUSTIFY_MENU_NAME, langModel);
		}
		
		public virtual Model getLess()
		{
			return new DictionaryM(LESS, langModel);
		}
		
		public virtual Model getBaserefkindText()
		{
			// BASEREFKIND_TEXT runs its first words together, as USERDEFREL does, so only Text is
			// split off in getBaserefkindText.
			return new DictionaryM(BASEREFKIND_TEXT, langModel);
		}
		
		public virtual Model getGridHeaderFooterHeader()
		{
			return new DictionaryM(GRID_HEADER_FOOTER_HEADER, langModel);
		}
		
		public virtual Model getSelectZoomMsg()
		{
			return new DictionaryM(SELECT_ZOOM_MSG, langModel);
		}
		
		public virtual Model getAnchorNameField()
		{
			return new DictionaryM(ANCHOR_NAME_FIELD, langModel);
		}
		
		public virtual Model getNewToolbar()
		{
			// A new entry can follow this getter's shape: make the constant reachable here, as the
			// others are through the DictionaryInterface import, then add a public virtual method
			// that returns new DictionaryM with that constant and langModel. If the entry's text
			// needs caller values, add a Model or Model[] parameter as well.
			return new DictionaryM(NEW_TOOLBAR, langModel);
		}
	}
}
