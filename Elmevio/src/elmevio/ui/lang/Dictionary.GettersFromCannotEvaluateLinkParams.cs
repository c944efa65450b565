/*
 * Maps text entries to model objects: each public getter builds a new DictionaryM from one key
 * constant, which the static import of DictionaryInterface brings into scope, plus the class's
 * shared langModel. Callers therefore get a model bound to the current language model, not a plain
 * string. Most getters take no input, and the ones that take a Model pass it on unchanged as a
 * third constructor argument. No getter caches, so every call allocates a fresh object and two
 * calls never return the same instance. All getters are virtual, so a subclass can replace the
 * source for any single entry.
 */
using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang
{
public partial class Dictionary {

	/// <summary>
	/// Reads langModel at the moment of the call, so the returned model holds whatever reference
	/// the field has then. If the field is reassigned later, models obtained earlier keep the old
	/// reference, and a caller that wants the new language model must call the getter again.
	/// </summary>
	public virtual ocean.models.Model getCannotEvaluateLinkParams() {
		// Passes the key first and the language model second. Every parameterless getter below
		// uses this same two-argument form, so a change to the DictionaryM constructor signature
		// affects all of them alike.
		return new DictionaryM(CANNOT_EVALUATE_LINK_PARAMS, langModel);
	}

	/// <summary>
	/// The key name is unqualified and resolves only through the static import. If another
	/// statically imported type declared a member with the same name, this reference would become
	/// ambiguous and stop compiling.
	/// </summary>
	public virtual ocean.models.Model getChartTypeDialogTitle() {
		return new DictionaryM(CHART_TYPE_DIALOG_TITLE, langModel);
	}

	/// <summary>
	/// Builds a new object on each call, so comparing two results by reference, for example
	/// object.ReferenceEquals(getErrorInExprRef(), getErrorInExprRef()), always yields false. Code
	/// that needs a single shared instance has to store the first result itself.
	/// </summary>
	public virtual ocean.models.Model getErrorInExprRef() {
		return new DictionaryM(ERROR_IN_EXPR_REF, langModel);
	}
	/// <summary>
	/// Has its own key, separate from the NEXT_RECORD key used by getNextRecord further down, so
	/// changing the text behind one entry leaves the other untouched.
	/// </summary>
	public virtual ocean.models.Model getFirstRecord() {
		return new DictionaryM(FIRST_RECORD, langModel);
	}
	/// <summary>
	/// Is one of three getters built on COL_FORMAT_ keys, together with getColFormatSeparatorField
	/// and getColFormatPlain. Each reads a distinct constant and none depends on another.
	/// </summary>
	public virtual ocean.models.Model getColFormatNumber() {
		return new DictionaryM(COL_FORMAT_NUMBER, langModel);
	}
	public virtual ocean.models.Model getXmlErrorUserFunctionNotAllowed() {
		return new DictionaryM(XML_ERROR_USER_FUNCTION_NOT_ALLOWED, langModel);
	}
	/// <summary>
	/// A subclass can override this one getter, for instance to pass a different key, without
	/// affecting the others. Any caller holding a Dictionary reference then receives the overriding
	/// result.
	/// </summary>
	public virtual ocean.models.Model getWizardInputsValid() {
		return new DictionaryM(WIZARD_INPUTS_VALID, langModel);
	}
	public virtual ocean.models.Model getBorderToolbar() {
		return new DictionaryM(BORDER_TOOLBAR, langModel);
	}
	public virtual ocean.models.Model getInvalidLeftMargin() {
		return new DictionaryM(INVALID_LEFT_MARGIN, langModel);
	}
	public virtual ocean.models.Model getXmlUri() {
		return new DictionaryM(XML_URI, langModel);
	}
	public virtual ocean.models.Model getColFormatSeparatorField() {
		return new DictionaryM(COL_FORMAT_SEPARATOR_FIELD, langModel);
	}
	public virtual ocean.models.Model getReloadingGrsFile() {
		return new DictionaryM(RELOADING_GRS_FILE, langModel);
	}
	public virtual ocean.models.Model getShowConditionsMenu() {
		return new DictionaryM(SHOW_CONDITIONS_MENU, langModel);
	}
	/// <summary>
	/// Follows the same pattern as the other getters: the method name mirrors the key, with the
	/// key's upper-case words turned into camel case after the get prefix.
	/// </summary>
	public virtual ocean.models.Model getAddGroupItemByEntityActionName() {
		return new DictionaryM(ADD_GROUP_ITEM_BY_ENTITY_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getHideSelection() {
		return new DictionaryM(HIDE_SELECTION, langModel);
	}
	public virtual ocean.models.Model getEditChartTitleContextMenu() {
		return new DictionaryM(EDIT_CHART_TITLE_CONTEXT_MENU, langModel);
	}
	public virtual ocean.models.Model getNoData() {
		return new DictionaryM(NO_DATA, langModel);
	}

	/// <summary>
	/// Reads the SAVE_AS_UFN_ACTION_NAME key. getSaveUfnActionName later in the class reads a
	/// different key, so the two entries can differ even though their names are close.
	/// </summary>
	public virtual ocean.models.Model getSaveAsUfnActionName() {
		return new DictionaryM(SAVE_AS_UFN_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getRemapperFunction() {
		return new DictionaryM(REMAPPER_FUNCTION, langModel);
	}
	public virtual ocean.models.Model getRepNodeMoveFailed() {
		return new DictionaryM(REP_NODE_MOVE_FAILED, langModel);
	}
	public virtual ocean.models.Model getColFormatPlain() {
		return new DictionaryM(COL_FORMAT_PLAIN, langModel);
	}
	public virtual ocean.models.Model getHelpAppmenu() {
		return new DictionaryM(HELP_APPMENU, langModel);
	}
	public virtual ocean.models.Model getImportWizardOracleMsg() {
		return new DictionaryM(IMPORT_WIZARD_ORACLE_MSG, langModel);
	}
	public virtual ocean.models.Model getChartSerieDefaultColor() {
		return new DictionaryM(CHART_SERIE_DEFAULT_COLOR, langModel);
	}
	public virtual ocean.models.Model getChangeChartIntoGrid() {
		return new DictionaryM(CHANGE_CHART_INTO_GRID, langModel);
	}
	public virtual ocean.models.Model getNumberFormatDialogName() {
		return new DictionaryM(NUMBER_FORMAT_DIALOG_NAME, langModel);
	}
	public virtual ocean.models.Model getUserDefRelManyToOne() {
		return new DictionaryM(USER_DEF_REL_MANY_TO_ONE, langModel);
	}
	public virtual ocean.models.Model getUserDefRelEditCondHeader() {
		return new DictionaryM(USER_DEF_REL_EDIT_COND_HEADER, langModel);
	}
	public virtual ocean.models.Model getUfscompAutoAddUfnames() {
		return new DictionaryM(UFSCOMP_AUTO_ADD_UFNAMES, langModel);
	}
	public virtual ocean.models.Model getDataLimitObject() {
		return new DictionaryM(DATA_LIMIT_OBJECT, langModel);
	}
	/// <summary>
	/// Is the first getter that takes an argument. It places model1 third, after the key and
	/// langModel. This method neither checks nor wraps the argument, so whatever reference the
	/// caller supplies, null included, reaches the DictionaryM constructor exactly as given.
	/// </summary>
	public virtual ocean.models.Model getInvalidErrMasculinum(ocean.models.Model model1) {
		return new DictionaryM(INVALID_ERR_MASCULINUM, langModel, model1);
	}
	/// <summary>
	/// Has the same three-argument shape as getInvalidErrMasculinum. Worked case:
	/// getRetrieveDriverError(m) evaluates to new DictionaryM(RETRIEVE_DRIVER_ERROR, langModel, m),
	/// with the caller's m last and langModel read at call time.
	/// </summary>
	public virtual ocean.models.Model getRetrieveDriverError(ocean.models.Model model1) {
		return new DictionaryM(RETRIEVE_DRIVER_ERROR, langModel, model1);
	}
	public virtual ocean.models.Model getFilterAvailableFields() {
		return new DictionaryM(FILTER_AVAILABLE_FIELDS, langModel);
	}
	public virtual ocean.models.Model getEmptyText() {
		return new DictionaryM(EMPTY_TEXT, langModel);
	}
	public virtual ocean.models.Model getConfigResetFileActionName() {
		return new DictionaryM(CONFIG_RESET_FILE_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getUfnFileFilterDescr() {
		return new DictionaryM(UFN_FILE_FILTER_DESCR, langModel);
	}
	public virtual ocean.models.Model getEditChartBackgroundContextMenu() {
		return new DictionaryM(EDIT_CHART_BACKGROUND_CONTEXT_MENU, langModel);
	}
	public virtual ocean.models.Model getNextRecord() {
		return new DictionaryM(NEXT_RECORD, langModel);
	}
	public virtual ocean.models.Model getMultipleSpacing() {
		return new DictionaryM(MULTIPLE_SPACING, langModel);
	}
	public virtual ocean.models.Model getFunctionParamsSpecify() {
		return new DictionaryM(FUNCTION_PARAMS_SPECIFY, langModel);
	}
	/// <summary>
	/// Takes a Model argument like the error getters and passes it through unchanged. The key stays
	/// fixed, so varying model1 is the only way a caller changes what it supplies to the
	/// constructor beyond the language model.
	/// </summary>
	public virtual ocean.models.Model getFavouritesHeader(ocean.models.Model model1) {
		return new DictionaryM(FAVOURITES_HEADER, langModel, model1);
	}
	public virtual ocean.models.Model getAlignLeftToolbar() {
		return new DictionaryM(ALIGN_LEFT_TOOLBAR, langModel);
	}
	public virtual ocean.models.Model getFunctionCompareNeDesc() {
		return new DictionaryM(FUNCTION_COMPARE_NE_DESC, langModel);
	}
	/// <summary>
	/// Is another parameterized getter. Its single argument goes into the same trailing constructor
	/// slot as in every other one-argument getter here, so argument order is uniform across them.
	/// </summary>
	public virtual ocean.models.Model getQueryFixerStackVrNoValueItemAtPos(ocean.models.Model model1) {
		return new DictionaryM(QUERY_FIXER_STACK_VR_NO_VALUE_ITEM_AT_POS, langModel, model1);
	}
	public virtual ocean.models.Model getIndentationRightField() {
		return new DictionaryM(INDENTATION_RIGHT_FIELD, langModel);
	}
	public virtual ocean.models.Model getParseErrExpectForExpr() {
		return new DictionaryM(PARSE_ERR_EXPECT_FOR_EXPR, langModel);
	}
	public virtual ocean.models.Model getChartDelete() {
		return new DictionaryM(CHART_DELETE, langModel);
	}
	public virtual ocean.models.Model getChartValueRangeAuto() {
		return new DictionaryM(CHART_VALUE_RANGE_AUTO, langModel);
	}
	public virtual ocean.models.Model getRegisterDialogInput() {
		return new DictionaryM(REGISTER_DIALOG_INPUT, langModel);
	}
	public virtual ocean.models.Model getQueryFixerPriviNoSqlWhereAccess() {
		return new DictionaryM(QUERY_FIXER_PRIVI_NO_SQL_WHERE_ACCESS, langModel);
	}
	/// <summary>
	/// Forwards model1 after langModel, as the other parameterized getters do. Swapping the order
	/// here would still compile, because both values are Model, but it would hand the constructor
	/// its arguments in reversed roles.
	/// </summary>
	public virtual ocean.models.Model getPrintPreviewName(ocean.models.Model model1) {
		return new DictionaryM(PRINT_PREVIEW_NAME, langModel, model1);
	}
	public virtual ocean.models.Model getGroupItemKindLink() {
		return new DictionaryM(GROUP_ITEM_KIND_LINK, langModel);
	}
	/// <summary>
	/// Takes a Model argument, while getImageHorizontalScaleSubject further down takes none and
	/// reads a separate key. The two are unrelated calls despite their shared prefix.
	/// </summary>
	public virtual ocean.models.Model getImageHorizontalScale(ocean.models.Model model1) {
		return new DictionaryM(IMAGE_HORIZONTAL_SCALE, langModel, model1);
	}
	public virtual ocean.models.Model getChartSerie() {
		return new DictionaryM(CHART_SERIE, langModel);
	}
	/// <summary>
	/// Is a plain parameterless getter. Like the rest, it never throws on its own; any failure
	/// would come from the DictionaryM constructor or from the key constant's initialization.
	/// </summary>
	public virtual ocean.models.Model getDataSourceHistBrowserDatabase() {
		return new DictionaryM(DATA_SOURCE_HIST_BROWSER_DATABASE, langModel);
	}
	public virtual ocean.models.Model getEditChartElemFont() {
		return new DictionaryM(EDIT_CHART_ELEM_FONT, langModel);
	}
	public virtual ocean.models.Model getFunctionLogicIfDesc() {
		return new DictionaryM(FUNCTION_LOGIC_IF_DESC, langModel);
	}
	public virtual ocean.models.Model getDontShow() {
		return new DictionaryM(DONT_SHOW, langModel);
	}
	public virtual ocean.models.Model getParseErrNotExpectDomainExpr() {
		return new DictionaryM(PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, langModel);
	}
	public virtual ocean.models.Model getSntxErrIncorrChar() {
		return new DictionaryM(SNTX_ERR_INCORR_CHAR, langModel);
	}
	public virtual ocean.models.Model getParagraphAppmenu() {
		return new DictionaryM(PARAGRAPH_APPMENU, langModel);
	}
	public virtual ocean.models.Model getImportHmtlActionName() {
		return new DictionaryM(IMPORT_HMTL_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getRetrieveOddlError() {
		return new DictionaryM(RETRIEVE_ODDL_ERROR, langModel);
	}
	public virtual ocean.models.Model getMessageWarning() {
		return new DictionaryM(MESSAGE_WARNING, langModel);
	}
	public virtual ocean.models.Model getValidationDateWrongFormat() {
		return new DictionaryM(VALIDATION_DATE_WRONG_FORMAT, langModel);
	}
	public virtual ocean.models.Model getSelectZoomActionName() {
		return new DictionaryM(SELECT_ZOOM_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getFunctionOtherValueRef() {
		return new DictionaryM(FUNCTION_OTHER_VALUE_REF, langModel);
	}
	/// <summary>
	/// Uses a one-word key, like getLeft, getFrom and getZero below. Short key names resolve
	/// through the static import exactly as the longer ones do.
	/// </summary>
	public virtual ocean.models.Model getUp() {
		return new DictionaryM(UP, langModel);
	}
	public virtual ocean.models.Model getExprErrorErrorEnity() {
		return new DictionaryM(EXPR_ERROR_ERROR_ENITY, langModel);
	}
	/// <summary>
	/// Reads CHANGE_GRID_INTO_CHART, while getChangeGridIntoChartMenu reads
	/// CHANGE_GRID_INTO_CHART_MENU, so the two can carry different entries.
	/// </summary>
	public virtual ocean.models.Model getChangeGridIntoChart() {
		return new DictionaryM(CHANGE_GRID_INTO_CHART, langModel);
	}
	public virtual ocean.models.Model getFormatToolbar() {
		return new DictionaryM(FORMAT_TOOLBAR, langModel);
	}
	public virtual ocean.models.Model getQueryFixerRelationshipsNoRelationship() {
		return new DictionaryM(QUERY_FIXER_RELATIONSHIPS_NO_RELATIONSHIP, langModel);
	}
	public virtual ocean.models.Model getInsertChartTitle() {
		return new DictionaryM(INSERT_CHART_TITLE, langModel);
	}
	public virtual ocean.models.Model getFunctionConstTrueDesc() {
		return new DictionaryM(FUNCTION_CONST_TRUE_DESC, langModel);
	}
	public virtual ocean.models.Model getFunctionDatePartDayOption() {
		return new DictionaryM(FUNCTION_DATE_PART_DAY_OPTION, langModel);
	}
	public virtual ocean.models.Model getBoolean() {
		return new DictionaryM(BOOLEAN, langModel);
	}
	public virtual ocean.models.Model getQueryFixerParamUnknownEntityParam() {
		return new DictionaryM(QUERY_FIXER_PARAM_UNKNOWN_ENTITY_PARAM, langModel);
	}
	public virtual ocean.models.Model getUserDefRelEditCondTitle() {
		return new DictionaryM(USER_DEF_REL_EDIT_COND_TITLE, langModel);
	}
	/// <summary>
	/// Follows the same two-argument pattern. Because the method is virtual, the call is dispatched
	/// at run time, so a derived class's version runs even when invoked through a base Dictionary
	/// reference.
	/// </summary>
	public virtual ocean.models.Model getPageSizeInfo() {
		return new DictionaryM(PAGE_SIZE_INFO, langModel);
	}
	public virtual ocean.models.Model getSqlErrorMetadataExtract() {
		return new DictionaryM(SQL_ERROR_METADATA_EXTRACT, langModel);
	}
	public virtual ocean.models.Model getRegistrationCodeInvalid() {
		return new DictionaryM(REGISTRATION_CODE_INVALID, langModel);
	}
	public virtual ocean.models.Model getPrivilegesActionName() {
		return new DictionaryM(PRIVILEGES_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getChartSerieColor() {
		return new DictionaryM(CHART_SERIE_COLOR, langModel);
	}
	public virtual ocean.models.Model getFunctionTextType() {
		return new DictionaryM(FUNCTION_TEXT_TYPE, langModel);
	}
	public virtual ocean.models.Model getFunctionLogicType() {
		return new DictionaryM(FUNCTION_LOGIC_TYPE, langModel);
	}
	public virtual ocean.models.Model getOddlNoConnection() {
		return new DictionaryM(ODDL_NO_CONNECTION, langModel);
	}
	public virtual ocean.models.Model getSeparateUfnNo() {
		return new DictionaryM(SEPARATE_UFN_NO, langModel);
	}
	public virtual ocean.models.Model getQueryFixerParamUnknownValueParam() {
		return new DictionaryM(QUERY_FIXER_PARAM_UNKNOWN_VALUE_PARAM, langModel);
	}
	public virtual ocean.models.Model getShowUfnames() {
		return new DictionaryM(SHOW_UFNAMES, langModel);
	}
	/// <summary>
	/// Reads the year key, which is separate from the day key used by getFunctionDatePartDayOption.
	/// The two getters share nothing but langModel.
	/// </summary>
	public virtual ocean.models.Model getFunctionDatePartYearOption() {
		return new DictionaryM(FUNCTION_DATE_PART_YEAR_OPTION, langModel);
	}
	public virtual ocean.models.Model getAddAvgActionName() {
		return new DictionaryM(ADD_AVG_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getBordersAppmenu() {
		return new DictionaryM(BORDERS_APPMENU, langModel);
	}
	public virtual ocean.models.Model getValidationTextEmpty() {
		return new DictionaryM(VALIDATION_TEXT_EMPTY, langModel);
	}
	public virtual ocean.models.Model getEditChartVGridAppmenu() {
		return new DictionaryM(EDIT_CHART_V_GRID_APPMENU, langModel);
	}
	public virtual ocean.models.Model getEmailSendDialogMessage() {
		return new DictionaryM(EMAIL_SEND_DIALOG_MESSAGE, langModel);
	}
	public virtual ocean.models.Model getTypeLabel() {
		return new DictionaryM(TYPE_LABEL, langModel);
	}
	public virtual ocean.models.Model getIncoherentPageHF() {
		return new DictionaryM(INCOHERENT_PAGE_H_F, langModel);
	}
	public virtual ocean.models.Model getLineStyleDialogName() {
		return new DictionaryM(LINE_STYLE_DIALOG_NAME, langModel);
	}
	public virtual ocean.models.Model getCancelButtonToolTip() {
		return new DictionaryM(CANCEL_BUTTON_TOOL_TIP, langModel);
	}
	public virtual ocean.models.Model getFunctionMathematicMulDesc() {
		return new DictionaryM(FUNCTION_MATHEMATIC_MUL_DESC, langModel);
	}
	public virtual ocean.models.Model getOtherNodes() {
		return new DictionaryM(OTHER_NODES, langModel);
	}
	public virtual ocean.models.Model getFormat() {
		return new DictionaryM(FORMAT, langModel);
	}
	public virtual ocean.models.Model getDifferentHf() {
		return new DictionaryM(DIFFERENT_HF, langModel);
	}
	public virtual ocean.models.Model getUfscompWorkWithReadyMode() {
		return new DictionaryM(UFSCOMP_WORK_WITH_READY_MODE, langModel);
	}
	public virtual ocean.models.Model getChartLegendPosLeft() {
		return new DictionaryM(CHART_LEGEND_POS_LEFT, langModel);
	}
	public virtual ocean.models.Model getStandardToolbar() {
		return new DictionaryM(STANDARD_TOOLBAR, langModel);
	}
	public virtual ocean.models.Model getGrsReadError() {
		return new DictionaryM(GRS_READ_ERROR, langModel);
	}
	/// <summary>
	/// Reads a key distinct from getGroupItemKindLink, which uses GROUP_ITEM_KIND_LINK without the
	/// _MENU suffix.
	/// </summary>
	public virtual ocean.models.Model getGroupItemKindLinkMenu() {
		return new DictionaryM(GROUP_ITEM_KIND_LINK_MENU, langModel);
	}
	public virtual ocean.models.Model getFrom() {
		return new DictionaryM(FROM, langModel);
	}
	public virtual ocean.models.Model getAddMinMenu() {
		return new DictionaryM(ADD_MIN_MENU, langModel);
	}
	public virtual ocean.models.Model getOldReportFileFilterDescr() {
		return new DictionaryM(OLD_REPORT_FILE_FILTER_DESCR, langModel);
	}
	/// <summary>
	/// Is parameterized, unlike getUfnamePromptEntity further down. Worked case:
	/// getUfnamePromptBegin(x) yields new DictionaryM(UFNAME_PROMPT_BEGIN, langModel, x), while
	/// getUfnamePromptEntity() yields new DictionaryM(UFNAME_PROMPT_ENTITY, langModel).
	/// </summary>
	public virtual ocean.models.Model getUfnamePromptBegin(ocean.models.Model model1) {
		return new DictionaryM(UFNAME_PROMPT_BEGIN, langModel, model1);
	}
	public virtual ocean.models.Model getLimitLabel() {
		return new DictionaryM(LIMIT_LABEL, langModel);
	}
	public virtual ocean.models.Model getLocalErrorFolioBeforePageOnlyInsidePageH() {
		return new DictionaryM(LOCAL_ERROR_FOLIO_BEFORE_PAGE_ONLY_INSIDE_PAGE_H, langModel);
	}
	public virtual ocean.models.Model getLeft() {
		return new DictionaryM(LEFT, langModel);
	}
	public virtual ocean.models.Model getEditAnchor() {
		return new DictionaryM(EDIT_ANCHOR, langModel);
	}
	/// <summary>
	/// Takes one Model argument and forwards it unchanged. The argument is evaluated by the caller
	/// before this method runs, so any work needed to build it happens first.
	/// </summary>
	public virtual ocean.models.Model getXsdTypeNotSupportedError(ocean.models.Model model1) {
		return new DictionaryM(XSD_TYPE_NOT_SUPPORTED_ERROR, langModel, model1);
	}
	public virtual ocean.models.Model getParseErrExpectEnd() {
		return new DictionaryM(PARSE_ERR_EXPECT_END, langModel);
	}
	public virtual ocean.models.Model getChartLegendDivider() {
		return new DictionaryM(CHART_LEGEND_DIVIDER, langModel);
	}
	public virtual ocean.models.Model getBottomPageMarginSubject() {
		return new DictionaryM(BOTTOM_PAGE_MARGIN_SUBJECT, langModel);
	}
	public virtual ocean.models.Model getString() {
		return new DictionaryM(STRING, langModel);
	}
	public virtual ocean.models.Model getEditChartYValueLabels() {
		return new DictionaryM(EDIT_CHART_Y_VALUE_LABELS, langModel);
	}
	/// <summary>
	/// Takes a Model argument, whereas getUserQueriesErrorColunmsNotUniqueText near the end reads a
	/// different key and takes none.
	/// </summary>
	public virtual ocean.models.Model getUserQueryColsNotUnique(ocean.models.Model model1) {
		return new DictionaryM(USER_QUERY_COLS_NOT_UNIQUE, langModel, model1);
	}
	public virtual ocean.models.Model getPositionArg() {
		return new DictionaryM(POSITION_ARG, langModel);
	}
	public virtual ocean.models.Model getZero() {
		return new DictionaryM(ZERO, langModel);
	}
	public virtual ocean.models.Model getSearchDirForwards() {
		return new DictionaryM(SEARCH_DIR_FORWARDS, langModel);
	}
	public virtual ocean.models.Model getImageSizeWidth() {
		return new DictionaryM(IMAGE_SIZE_WIDTH, langModel);
	}
	public virtual ocean.models.Model getEffectsName() {
		return new DictionaryM(EFFECTS_NAME, langModel);
	}
	public virtual ocean.models.Model getLookInLabel() {
		return new DictionaryM(LOOK_IN_LABEL, langModel);
	}
	/// <summary>
	/// Is a one-argument getter. Counting all the getters that accept a Model argument gives ten;
	/// every other getter passes only the key and langModel.
	/// </summary>
	public virtual ocean.models.Model getRegistrationCannotCreateDir(ocean.models.Model model1) {
		return new DictionaryM(REGISTRATION_CANNOT_CREATE_DIR, langModel, model1);
	}
	public virtual ocean.models.Model getGeneratingHtml() {
		return new DictionaryM(GENERATING_HTML, langModel);
	}
	public virtual ocean.models.Model getUfnamePromptEntity() {
		return new DictionaryM(UFNAME_PROMPT_ENTITY, langModel);
	}
	public virtual ocean.models.Model getNewOddlParamTitle() {
		return new DictionaryM(NEW_ODDL_PARAM_TITLE, langModel);
	}
	public virtual ocean.models.Model getHtabAlignCenter() {
		return new DictionaryM(HTAB_ALIGN_CENTER, langModel);
	}
	/// <summary>
	/// Reads the _MENU key paired with getChangeGridIntoChart above. Both return new objects and
	/// neither calls the other.
	/// </summary>
	public virtual ocean.models.Model getChangeGridIntoChartMenu() {
		return new DictionaryM(CHANGE_GRID_INTO_CHART_MENU, langModel);
	}
	public virtual ocean.models.Model getEasternArabicIndicNumberFormatLabel() {
		return new DictionaryM(EASTERN_ARABIC_INDIC_NUMBER_FORMAT_LABEL, langModel);
	}
	public virtual ocean.models.Model getShowValidOnly() {
		return new DictionaryM(SHOW_VALID_ONLY, langModel);
	}
	public virtual ocean.models.Model getSaveUfnActionName() {
		return new DictionaryM(SAVE_UFN_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getGregorianLabel() {
		return new DictionaryM(GREGORIAN_LABEL, langModel);
	}
	public virtual ocean.models.Model getUserField() {
		return new DictionaryM(USER_FIELD, langModel);
	}
	public virtual ocean.models.Model getBlack() {
		return new DictionaryM(BLACK, langModel);
	}
	public virtual ocean.models.Model getSpecialInsertDataContextMenu() {
		return new DictionaryM(SPECIAL_INSERT_DATA_CONTEXT_MENU, langModel);
	}
	public virtual ocean.models.Model getEntityAttrName() {
		return new DictionaryM(ENTITY_ATTR_NAME, langModel);
	}
	/// <summary>
	/// Reads DATALIMIT_MENUITEM, a constant separate from the DATA_LIMIT_OBJECT key read by
	/// getDataLimitObject.
	/// </summary>
	public virtual ocean.models.Model getDatalimitMenuitem() {
		return new DictionaryM(DATALIMIT_MENUITEM, langModel);
	}
	public virtual ocean.models.Model getUserDefRelOneToOne() {
		return new DictionaryM(USER_DEF_REL_ONE_TO_ONE, langModel);
	}
	public virtual ocean.models.Model getTopPageMarginSubject() {
		return new DictionaryM(TOP_PAGE_MARGIN_SUBJECT, langModel);
	}
	public virtual ocean.models.Model getNewChartAppmenu() {
		return new DictionaryM(NEW_CHART_APPMENU, langModel);
	}
	public virtual ocean.models.Model getHtabPosDialogName() {
		return new DictionaryM(HTAB_POS_DIALOG_NAME, langModel);
	}
	public virtual ocean.models.Model getPasteNodeTreeActionName() {
		return new DictionaryM(PASTE_NODE_TREE_ACTION_NAME, langModel);
	}
	public virtual ocean.models.Model getModifierCondSelMenu() {
		return new DictionaryM(MODIFIER_COND_SEL_MENU, langModel);
	}
	/// <summary>
	/// Reads INCORRECT_PARAMETERS_NUMBER, and getIncorrectReportParameters below reads
	/// INCORRECT_REPORT_PARAMETERS. Each getter is bound to exactly one constant, so neither
	/// affects the other.
	/// </summary>
	public virtual ocean.models.Model getIncorrectParametersNumber() {
		return new DictionaryM(INCORRECT_PARAMETERS_NUMBER, langModel);
	}
	public virtual ocean.models.Model getEmptyFilterLabel() {
		return new DictionaryM(EMPTY_FILTER_LABEL, langModel);
	}
	public virtual ocean.models.Model getEmailSendDialogBody() {
		return new DictionaryM(EMAIL_SEND_DIALOG_BODY, langModel);
	}
	public virtual ocean.models.Model getNoLinkExpr() {
		return new DictionaryM(NO_LINK_EXPR, langModel);
	}
	public virtual ocean.models.Model getPageWidth() {
		return new DictionaryM(PAGE_WIDTH, langModel);
	}
	public virtual ocean.models.Model getInsertTableHeader() {
		return new DictionaryM(INSERT_TABLE_HEADER, langModel);
	}
	public virtual ocean.models.Model getListingType() {
		return new DictionaryM(LISTING_TYPE, langModel);
	}
	public virtual ocean.models.Model getOddlParamTypeHeader() {
		return new DictionaryM(ODDL_PARAM_TYPE_HEADER, langModel);
	}
	public virtual ocean.models.Model getChartValueRangeUnit() {
		return new DictionaryM(CHART_VALUE_RANGE_UNIT, langModel);
	}
	public virtual ocean.models.Model getAddReportParamQuestion() {
		return new DictionaryM(ADD_REPORT_PARAM_QUESTION, langModel);
	}
	public virtual ocean.models.Model getCondSelToolbox() {
		return new DictionaryM(COND_SEL_TOOLBOX, langModel);
	}
	public virtual ocean.models.Model getIncorrectReportParameters() {
		return new DictionaryM(INCORRECT_REPORT_PARAMETERS, langModel);
	}
	public virtual ocean.models.Model getAtleastSpacing() {
		return new DictionaryM(ATLEAST_SPACING, langModel);
	}
	public virtual ocean.models.Model getSaveToolbar() {
		return new DictionaryM(SAVE_TOOLBAR, langModel);
	}
	/// <summary>
	/// Reads its own key and takes no argument, unlike getImageHorizontalScale above.
	/// </summary>
	public virtual ocean.models.Model getImageHorizontalScaleSubject() {
		return new DictionaryM(IMAGE_HORIZONTAL_SCALE_SUBJECT, langModel);
	}
	public virtual ocean.models.Model getLengthArg() {
		return new DictionaryM(LENGTH_ARG, langModel);
	}
	public virtual ocean.models.Model getInsertPageNumberOptions() {
		return new DictionaryM(INSERT_PAGE_NUMBER_OPTIONS, langModel);
	}
	public virtual ocean.models.Model getFileNoSave() {
		return new DictionaryM(FILE_NO_SAVE, langModel);
	}
	public virtual ocean.models.Model getAddFolioSumMenu() {
		return new DictionaryM(ADD_FOLIO_SUM_MENU, langModel);
	}
	public virtual ocean.models.Model getExprBodiesToolbar() {
		return new DictionaryM(EXPR_BODIES_TOOLBAR, langModel);
	}
	/// <summary>
	/// Takes no argument and reads the key exactly as spelled in DictionaryInterface. The
	/// identifier must match the constant's declared name character for character, or the class
	/// fails to compile.
	/// </summary>
	public virtual ocean.models.Model getUserQueriesErrorColunmsNotUniqueText() {
		return new DictionaryM(USER_QUERIES_ERROR_COLUNMS_NOT_UNIQUE_TEXT, langModel);
	}
	/// <summary>
	/// Builds a new DictionaryM on each call, like every getter in this class, with no shared state
	/// besides the langModel field read at call time.
	/// </summary>
	public virtual ocean.models.Model getDialogFileReplace() {
		return new DictionaryM(DIALOG_FILE_REPLACE, langModel);
	}
}
}
