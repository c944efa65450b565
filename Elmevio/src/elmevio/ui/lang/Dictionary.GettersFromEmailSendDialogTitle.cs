/*
 * Each getter turns one fixed dictionary key into a localized text model: it returns a new
 * DictionaryM built from that key, the instance's current langModel and, for some keys,
 * caller-supplied Model arguments. The key constants are written unqualified, and the static
 * import lets them resolve without a class prefix. Every method follows one of three shapes: key
 * and language only, key plus a single Model, or key plus a Model array. No method keeps state of
 * its own or caches a result, so the only state shared among them is langModel, which each call
 * reads at the moment it runs. Because every getter is virtual, a subclass can redirect a single
 * entry while callers keep using the base signature.
 */
using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang
{
/// <summary>
/// Resources dictionary related functions (methods with no specific context)
/// </summary>
public partial class Dictionary {
	/// <summary>
	/// Every call constructs a fresh DictionaryM, so two calls return two separate objects. A
	/// caller that needs to keep one instance, for example to bind it to a dialog title, must hold
	/// on to the returned reference itself. The return type is the general Model, so the caller
	/// sees nothing specific to DictionaryM.
	/// </summary>
	public virtual Model getEmailSendDialogTitle() {
		return new DictionaryM(EMAIL_SEND_DIALOG_TITLE, langModel);
	}


	/// <summary>
	/// The key is the only thing that varies among the argument-free getters, so changing the text
	/// a caller gets means changing the constant passed here, not the construction logic.
	/// </summary>
	public virtual Model getChartTitleDivider() {
		return new DictionaryM(CHART_TITLE_DIVIDER, langModel);
	}


	public virtual Model getOr() {
		return new DictionaryM(OR, langModel);
	}


	public virtual Model getColFormatGroupSubject() {
		return new DictionaryM(COL_FORMAT_GROUP_SUBJECT, langModel);
	}


	public virtual Model getDatetimeFormatLabel() {
		return new DictionaryM(DATETIME_FORMAT_LABEL, langModel);
	}


	public virtual Model getAvgFilterLabel() {
		return new DictionaryM(AVG_FILTER_LABEL, langModel);
	}


	public virtual Model getFileUfnActionName() {
		return new DictionaryM(FILE_UFN_ACTION_NAME, langModel);
	}


	public virtual Model getYear() {
		return new DictionaryM(YEAR, langModel);
	}


	public virtual Model getDelLinkMenu() {
		return new DictionaryM(DEL_LINK_MENU, langModel);
	}


	public virtual Model getCopy() {
		return new DictionaryM(COPY, langModel);
	}


	public virtual Model getFieldsToInsertTitle() {
		return new DictionaryM(FIELDS_TO_INSERT_TITLE, langModel);
	}


	/// <summary>
	/// The single Model argument is forwarded unchanged as the third constructor argument, after
	/// the key and langModel. For example, getImagePercentUnit(m) yields new
	/// DictionaryM(IMAGE_PERCENT_UNIT, langModel, m). This method does not check m, so what a null
	/// value leads to depends entirely on DictionaryM.
	/// </summary>
	public virtual Model getImagePercentUnit(Model model1) {
		return new DictionaryM(IMAGE_PERCENT_UNIT, langModel, model1);
	}


	public virtual Model getPdfWarningFontsNotFoundList() {
		return new DictionaryM(PDF_WARNING_FONTS_NOT_FOUND_LIST, langModel);
	}


	/// <summary>
	/// This has the same one-argument shape as getImagePercentUnit. The caller's Model is placed
	/// third, after the key and the language model, and this method applies no validation or
	/// conversion to it.
	/// </summary>
	public virtual Model getQueryFixerStackPosOutsideItems(Model model1) {
		return new DictionaryM(QUERY_FIXER_STACK_POS_OUTSIDE_ITEMS, langModel, model1);
	}


	public virtual Model getCenterAlign() {
		return new DictionaryM(CENTER_ALIGN, langModel);
	}


	public virtual Model getOddlParamDateType() {
		return new DictionaryM(ODDL_PARAM_DATE_TYPE, langModel);
	}


	/// <summary>
	/// This getter takes an array rather than a single Model and passes the array reference
	/// straight to the constructor, with no length check and no copy made here. An empty array or a
	/// null array reaches DictionaryM as is. Matching the number of entries to what the key's text
	/// expects is the caller's responsibility.
	/// </summary>
	public virtual Model getGreaterIncErrFemininum(Model[] models) {
		return new DictionaryM(GREATER_INC_ERR_FEMININUM, langModel, models);
	}


	public virtual Model getOwnerPasswdConfirmObject() {
		return new DictionaryM(OWNER_PASSWD_CONFIRM_OBJECT, langModel);
	}


	public virtual Model getHelpContentsAppmenu() {
		return new DictionaryM(HELP_CONTENTS_APPMENU, langModel);
	}


	public virtual Model getUserDefRelOneToMany() {
		return new DictionaryM(USER_DEF_REL_ONE_TO_MANY, langModel);
	}


	public virtual Model getImageSizeHeader() {
		return new DictionaryM(IMAGE_SIZE_HEADER, langModel);
	}


	public virtual Model getUfscompWorkingMode() {
		return new DictionaryM(UFSCOMP_WORKING_MODE, langModel);
	}


	public virtual Model getUfexprDialogName() {
		return new DictionaryM(UFEXPR_DIALOG_NAME, langModel);
	}


	public virtual Model getSizeName() {
		return new DictionaryM(SIZE_NAME, langModel);
	}


	public virtual Model getXmlErrorDivByZero() {
		return new DictionaryM(XML_ERROR_DIV_BY_ZERO, langModel);
	}


	public virtual Model getChartPosWidhtObject() {
		return new DictionaryM(CHART_POS_WIDHT_OBJECT, langModel);
	}


	public virtual Model getIndentationRightObject() {
		return new DictionaryM(INDENTATION_RIGHT_OBJECT, langModel);
	}


	public virtual Model getXsdMissingNamespaceError() {
		return new DictionaryM(XSD_MISSING_NAMESPACE_ERROR, langModel);
	}


	/// <summary>
	/// The argument is forwarded just as in the other one-argument getters. The method adds nothing
	/// of its own to the Model it receives, so any text built around the argument comes from
	/// DictionaryM and the key, not from here.
	/// </summary>
	public virtual Model getEmptyErr(Model model1) {
		return new DictionaryM(EMPTY_ERR, langModel, model1);
	}


	/// <summary>
	/// The caller's Model becomes the constructor's third argument. Whatever value it carries is
	/// handed over untouched, so any limit it stands for is decided by the caller, not checked
	/// here.
	/// </summary>
	public virtual Model getGridAggrFieldsMax(Model model1) {
		return new DictionaryM(GRID_AGGR_FIELDS_MAX, langModel, model1);
	}


	/// <summary>
	/// This is a one-argument getter that passes model1 through unchanged. Callers build that Model
	/// themselves before the call, because this method performs no lookup or formatting on it.
	/// </summary>
	public virtual Model getFileNoExists(Model model1) {
		return new DictionaryM(FILE_NO_EXISTS, langModel, model1);
	}


	public virtual Model getFilterChosen() {
		return new DictionaryM(FILTER_CHOSEN, langModel);
	}


	public virtual Model getHelpTitle() {
		return new DictionaryM(HELP_TITLE, langModel);
	}


	public virtual Model getImageSizeHeightObject() {
		return new DictionaryM(IMAGE_SIZE_HEIGHT_OBJECT, langModel);
	}


	public virtual Model getNewOddlParamHeader() {
		return new DictionaryM(NEW_ODDL_PARAM_HEADER, langModel);
	}


	public virtual Model getPrevPageAppmenu() {
		return new DictionaryM(PREV_PAGE_APPMENU, langModel);
	}


	public virtual Model getGroupByDialogAdd() {
		return new DictionaryM(GROUP_BY_DIALOG_ADD, langModel);
	}


	public virtual Model getSaveButtonToolTip() {
		return new DictionaryM(SAVE_BUTTON_TOOL_TIP, langModel);
	}


	public virtual Model getFunctionLocalWordyNoneOptionForDec() {
		return new DictionaryM(FUNCTION_LOCAL_WORDY_NONE_OPTION_FOR_DEC, langModel);
	}


	public virtual Model getParseErrExpectAtLeast1Par() {
		return new DictionaryM(PARSE_ERR_EXPECT_AT_LEAST_1_PAR, langModel);
	}


	public virtual Model getUfexprDialogExpr() {
		return new DictionaryM(UFEXPR_DIALOG_EXPR, langModel);
	}


	public virtual Model getFileNameHeader() {
		return new DictionaryM(FILE_NAME_HEADER, langModel);
	}


	public virtual Model getChartXAxisLabelObject() {
		return new DictionaryM(CHART_X_AXIS_LABEL_OBJECT, langModel);
	}


	public virtual Model getChartStyleFromGrid() {
		return new DictionaryM(CHART_STYLE_FROM_GRID, langModel);
	}


	public virtual Model getOddlParamValueEmptyWarn() {
		return new DictionaryM(ODDL_PARAM_VALUE_EMPTY_WARN, langModel);
	}


	public virtual Model getUngroupMenu() {
		return new DictionaryM(UNGROUP_MENU, langModel);
	}


	public virtual Model getUpdateButtonToolTip() {
		return new DictionaryM(UPDATE_BUTTON_TOOL_TIP, langModel);
	}


	public virtual Model getColFormatSeparatorObject() {
		return new DictionaryM(COL_FORMAT_SEPARATOR_OBJECT, langModel);
	}


	public virtual Model getInsertRowNumberMenu() {
		return new DictionaryM(INSERT_ROW_NUMBER_MENU, langModel);
	}


	public virtual Model getChartYLabel() {
		return new DictionaryM(CHART_Y_LABEL, langModel);
	}


	public virtual Model getDangerousFunctions() {
		return new DictionaryM(DANGEROUS_FUNCTIONS, langModel);
	}


	public virtual Model getChartLine() {
		return new DictionaryM(CHART_LINE, langModel);
	}


	public virtual Model getNegElems() {
		return new DictionaryM(NEG_ELEMS, langModel);
	}


	public virtual Model getTableInsertRowForContextMenu() {
		return new DictionaryM(TABLE_INSERT_ROW_FOR_CONTEXT_MENU, langModel);
	}


	public virtual Model getChangeName() {
		return new DictionaryM(CHANGE_NAME, langModel);
	}


	public virtual Model getNoParams() {
		return new DictionaryM(NO_PARAMS, langModel);
	}


	public virtual Model getChartAxeYSubject() {
		return new DictionaryM(CHART_AXE_Y_SUBJECT, langModel);
	}


	public virtual Model getMinLabel() {
		return new DictionaryM(MIN_LABEL, langModel);
	}


	public virtual Model getChangeServerQuestion() {
		return new DictionaryM(CHANGE_SERVER_QUESTION, langModel);
	}


	public virtual Model getGeneratingPdf() {
		return new DictionaryM(GENERATING_PDF, langModel);
	}


	public virtual Model getIndentationSpecial() {
		return new DictionaryM(INDENTATION_SPECIAL, langModel);
	}


	public virtual Model getBottomMargin() {
		return new DictionaryM(BOTTOM_MARGIN, langModel);
	}


	public virtual Model getConfigOpenFileActionName() {
		return new DictionaryM(CONFIG_OPEN_FILE_ACTION_NAME, langModel);
	}


	/// <summary>
	/// This shares the one-argument shape with getQueryFixerStackPosOutsideItems. The two differ
	/// only in the key constant, so swapping the key is enough to change which text the caller
	/// gets.
	/// </summary>
	public virtual Model getQueryFixerStackVrPosOutsideStack(Model model1) {
		return new DictionaryM(QUERY_FIXER_STACK_VR_POS_OUTSIDE_STACK, langModel, model1);
	}


	public virtual Model getNewUfnActionName() {
		return new DictionaryM(NEW_UFN_ACTION_NAME, langModel);
	}


	public virtual Model getIndentationLeftSubject() {
		return new DictionaryM(INDENTATION_LEFT_SUBJECT, langModel);
	}


	public virtual Model getLimitNoLimit() {
		return new DictionaryM(LIMIT_NO_LIMIT, langModel);
	}


	/// <summary>
	/// The single Model is forwarded as the third constructor argument. Because the method is
	/// virtual, a subclass can override this one entry, for example to substitute a different key,
	/// without affecting the other getters.
	/// </summary>
	public virtual Model getQueryFixerPriviNoAttrAccess(Model model1) {
		return new DictionaryM(QUERY_FIXER_PRIVI_NO_ATTR_ACCESS, langModel, model1);
	}


	public virtual Model getColFormatGroupField() {
		return new DictionaryM(COL_FORMAT_GROUP_FIELD, langModel);
	}


	public virtual Model getFunctionDateAddMinuteOption() {
		return new DictionaryM(FUNCTION_DATE_ADD_MINUTE_OPTION, langModel);
	}


	/// <summary>
	/// This entry takes no argument and, like every getter here, reads langModel at call time. If
	/// langModel is changed between two calls, the second result is built with the new value and
	/// the first keeps whatever it was given.
	/// </summary>
	public virtual Model getName() {
		return new DictionaryM(NAME, langModel);
	}


	public virtual Model getMoveUpCondSelActionName() {
		return new DictionaryM(MOVE_UP_COND_SEL_ACTION_NAME, langModel);
	}


	public virtual Model getNextPageToolbar() {
		return new DictionaryM(NEXT_PAGE_TOOLBAR, langModel);
	}


	public virtual Model getImageVerticalScaleSubject() {
		return new DictionaryM(IMAGE_VERTICAL_SCALE_SUBJECT, langModel);
	}


	public virtual Model getFromPageBottom() {
		return new DictionaryM(FROM_PAGE_BOTTOM, langModel);
	}


	public virtual Model getParseErrExpectConst3Par() {
		return new DictionaryM(PARSE_ERR_EXPECT_CONST_3_PAR, langModel);
	}


	public virtual Model getInvalidBottomMargin() {
		return new DictionaryM(INVALID_BOTTOM_MARGIN, langModel);
	}


	public virtual Model getFunctionDateAddDesc() {
		return new DictionaryM(FUNCTION_DATE_ADD_DESC, langModel);
	}


	public virtual Model getAddSumActionName() {
		return new DictionaryM(ADD_SUM_ACTION_NAME, langModel);
	}


	public virtual Model getExpandActionName() {
		return new DictionaryM(EXPAND_ACTION_NAME, langModel);
	}


	public virtual Model getOneandahalfSpacing() {
		return new DictionaryM(ONEANDAHALF_SPACING, langModel);
	}


	public virtual Model getImageSizeHeight() {
		return new DictionaryM(IMAGE_SIZE_HEIGHT, langModel);
	}


	public virtual Model getHtabSetTabs() {
		return new DictionaryM(HTAB_SET_TABS, langModel);
	}


	public virtual Model getUserdefrelDialogTitle() {
		return new DictionaryM(USERDEFREL_DIALOG_TITLE, langModel);
	}


	public virtual Model getAscendingSort() {
		return new DictionaryM(ASCENDING_SORT, langModel);
	}


	public virtual Model getColumnProperties() {
		return new DictionaryM(COLUMN_PROPERTIES, langModel);
	}


	public virtual Model getRedoActionName() {
		return new DictionaryM(REDO_ACTION_NAME, langModel);
	}


	public virtual Model getSaveGrsActionName() {
		return new DictionaryM(SAVE_GRS_ACTION_NAME, langModel);
	}


	/// <summary>
	/// This array-taking getter has the same shape as getGreaterIncErrFemininum. The array is
	/// passed through unchanged with no check on its size, so the caller decides how many Models
	/// the text receives.
	/// </summary>
	public virtual Model getGreaterExcErrMasculinum(Model[] models) {
		return new DictionaryM(GREATER_EXC_ERR_MASCULINUM, langModel, models);
	}


	public virtual Model getMarginsNFormatErrMsg() {
		return new DictionaryM(MARGINS_N_FORMAT_ERR_MSG, langModel);
	}


	public virtual Model getIs() {
		return new DictionaryM(IS, langModel);
	}


	public virtual Model getEmptyDocumentGrsName() {
		return new DictionaryM(EMPTY_DOCUMENT_GRS_NAME, langModel);
	}


	/// <summary>
	/// Even for a short, frequently used entry, nothing is cached. Each call allocates a new
	/// DictionaryM, so code that calls it repeatedly in a loop creates one object per call.
	/// </summary>
	public virtual Model getOk() {
		return new DictionaryM(OK, langModel);
	}


	public virtual Model getChartFormattingAppmenu() {
		return new DictionaryM(CHART_FORMATTING_APPMENU, langModel);
	}


	public virtual Model getFindAppmenu() {
		return new DictionaryM(FIND_APPMENU, langModel);
	}


	public virtual Model getFunctionLocalFolioPastOption() {
		return new DictionaryM(FUNCTION_LOCAL_FOLIO_PAST_OPTION, langModel);
	}


	public virtual Model getPaste() {
		return new DictionaryM(PASTE, langModel);
	}


	public virtual Model getMoveSelLeft() {
		return new DictionaryM(MOVE_SEL_LEFT, langModel);
	}


	public virtual Model getSearchTitle() {
		return new DictionaryM(SEARCH_TITLE, langModel);
	}


	public virtual Model getFunctionOtherType() {
		return new DictionaryM(FUNCTION_OTHER_TYPE, langModel);
	}


	public virtual Model getPreviewToolbar() {
		return new DictionaryM(PREVIEW_TOOLBAR, langModel);
	}


	public virtual Model getExprFilterAppmenu() {
		return new DictionaryM(EXPR_FILTER_APPMENU, langModel);
	}


	public virtual Model getXmlErrorNullArgument() {
		return new DictionaryM(XML_ERROR_NULL_ARGUMENT, langModel);
	}


	public virtual Model getChartType() {
		return new DictionaryM(CHART_TYPE, langModel);
	}


	public virtual Model getBorderActionName() {
		return new DictionaryM(BORDER_ACTION_NAME, langModel);
	}


	public virtual Model getRemapperLinkToValueParam() {
		return new DictionaryM(REMAPPER_LINK_TO_VALUE_PARAM, langModel);
	}


	public virtual Model getMyDataAppmenu() {
		return new DictionaryM(MY_DATA_APPMENU, langModel);
	}


	public virtual Model getPdfErrorFileExistCannotWrite() {
		return new DictionaryM(PDF_ERROR_FILE_EXIST_CANNOT_WRITE, langModel);
	}


	public virtual Model getExcelPreviewAppmenu() {
		return new DictionaryM(EXCEL_PREVIEW_APPMENU, langModel);
	}


	public virtual Model getGeneratePdfFailure() {
		return new DictionaryM(GENERATE_PDF_FAILURE, langModel);
	}


	public virtual Model getExpandExprAppmenu() {
		return new DictionaryM(EXPAND_EXPR_APPMENU, langModel);
	}


	public virtual Model getDataSourceTitle() {
		return new DictionaryM(DATA_SOURCE_TITLE, langModel);
	}


	public virtual Model getGuessWarningCaption() {
		return new DictionaryM(GUESS_WARNING_CAPTION, langModel);
	}


	public virtual Model getItalicName() {
		return new DictionaryM(ITALIC_NAME, langModel);
	}


	public virtual Model getOpenImageErrTitle() {
		return new DictionaryM(OPEN_IMAGE_ERR_TITLE, langModel);
	}


	public virtual Model getNewGrsActionName() {
		return new DictionaryM(NEW_GRS_ACTION_NAME, langModel);
	}


	public virtual Model getSqlErrorQueryExtract() {
		return new DictionaryM(SQL_ERROR_QUERY_EXTRACT, langModel);
	}


	public virtual Model getAddMinActionName() {
		return new DictionaryM(ADD_MIN_ACTION_NAME, langModel);
	}


	public virtual Model getShowTableLines() {
		return new DictionaryM(SHOW_TABLE_LINES, langModel);
	}


	public virtual Model getShowFormulas() {
		return new DictionaryM(SHOW_FORMULAS, langModel);
	}


	public virtual Model getFunctionDateDiffDesc() {
		return new DictionaryM(FUNCTION_DATE_DIFF_DESC, langModel);
	}


	public virtual Model getAddUfNames() {
		return new DictionaryM(ADD_UF_NAMES, langModel);
	}


	public virtual Model getChartFormattingHeader() {
		return new DictionaryM(CHART_FORMATTING_HEADER, langModel);
	}


	public virtual Model getEditReportTreeActionName() {
		return new DictionaryM(EDIT_REPORT_TREE_ACTION_NAME, langModel);
	}


	public virtual Model getParAlign() {
		return new DictionaryM(PAR_ALIGN, langModel);
	}


	public virtual Model getLangArg() {
		return new DictionaryM(LANG_ARG, langModel);
	}


	public virtual Model getChartDefaultAxes() {
		return new DictionaryM(CHART_DEFAULT_AXES, langModel);
	}


	public virtual Model getChartValueRange() {
		return new DictionaryM(CHART_VALUE_RANGE, langModel);
	}


	/// <summary>
	/// This is an array-taking getter. The models array goes directly to the constructor, and
	/// neither null nor an empty array is rejected here.
	/// </summary>
	public virtual Model getOutOfRangeErrNeutrum(Model[] models) {
		return new DictionaryM(OUT_OF_RANGE_ERR_NEUTRUM, langModel, models);
	}


	public virtual Model getFunctionDateAddHourOption() {
		return new DictionaryM(FUNCTION_DATE_ADD_HOUR_OPTION, langModel);
	}


	public virtual Model getPositive() {
		return new DictionaryM(POSITIVE, langModel);
	}


	public virtual Model getFalseC() {
		return new DictionaryM(FALSE_C, langModel);
	}


	public virtual Model getSaveInLabel() {
		return new DictionaryM(SAVE_IN_LABEL, langModel);
	}


	public virtual Model getExpressionFormatName() {
		return new DictionaryM(EXPRESSION_FORMAT_NAME, langModel);
	}


	public virtual Model getExcelAppmenu() {
		return new DictionaryM(EXCEL_APPMENU, langModel);
	}


	public virtual Model getHtabPosition() {
		return new DictionaryM(HTAB_POSITION, langModel);
	}


	public virtual Model getAskDeleteUfnUnknownItem() {
		return new DictionaryM(ASK_DELETE_UFN_UNKNOWN_ITEM, langModel);
	}


	/// <summary>
	/// The Model argument is placed after the key and langModel. The order of the constructor
	/// arguments matters, because this is the same three-argument form used by every single-Model
	/// getter in the class.
	/// </summary>
	public virtual Model getAskDeleteRepositoryNode(Model model1) {
		return new DictionaryM(ASK_DELETE_REPOSITORY_NODE, langModel, model1);
	}


	/// <summary>
	/// This one-argument getter forwards its Model without inspection. The argument's content and
	/// meaning are set by the caller and interpreted by DictionaryM, not by this method.
	/// </summary>
	public virtual Model getQueryFixerStackNoEntityItemAtPos(Model model1) {
		return new DictionaryM(QUERY_FIXER_STACK_NO_ENTITY_ITEM_AT_POS, langModel, model1);
	}


	public virtual Model getHtabDefSizeIncorrect() {
		return new DictionaryM(HTAB_DEF_SIZE_INCORRECT, langModel);
	}


	/// <summary>
	/// This getter has the same array-forwarding shape as getOutOfRangeErrNeutrum and differs from
	/// it only in the key. The entries of the array are handed over in the order the caller
	/// supplied them.
	/// </summary>
	public virtual Model getOutOfRangeErrFemininum(Model[] models) {
		return new DictionaryM(OUT_OF_RANGE_ERR_FEMININUM, langModel, models);
	}


	public virtual Model getPageFormatMsg() {
		return new DictionaryM(PAGE_FORMAT_MSG, langModel);
	}


	public virtual Model getLeftMargin() {
		return new DictionaryM(LEFT_MARGIN, langModel);
	}


	public virtual Model getEditChartGridWall() {
		return new DictionaryM(EDIT_CHART_GRID_WALL, langModel);
	}


	public virtual Model getEnumDefaultValue() {
		return new DictionaryM(ENUM_DEFAULT_VALUE, langModel);
	}


	public virtual Model getChangeStateQuestion() {
		return new DictionaryM(CHANGE_STATE_QUESTION, langModel);
	}


	public virtual Model getInsertChartAppmenu() {
		return new DictionaryM(INSERT_CHART_APPMENU, langModel);
	}


	/// <summary>
	/// This argument-free entry gives no way to pass a value, so any detail the message should
	/// carry has to be part of the key's own text.
	/// </summary>
	public virtual Model getHtabDefSizeEmpty() {
		return new DictionaryM(HTAB_DEF_SIZE_EMPTY, langModel);
	}


	public virtual Model getPrimaryKeyCols() {
		return new DictionaryM(PRIMARY_KEY_COLS, langModel);
	}


	public virtual Model getUserName() {
		return new DictionaryM(USER_NAME, langModel);
	}


	public virtual Model getUfstOptionsActionName() {
		return new DictionaryM(UFST_OPTIONS_ACTION_NAME, langModel);
	}


	public virtual Model getAlignRightToolbar() {
		return new DictionaryM(ALIGN_RIGHT_TOOLBAR, langModel);
	}


	public virtual Model getCopyActionName() {
		return new DictionaryM(COPY_ACTION_NAME, langModel);
	}


	public virtual Model getAddCol() {
		return new DictionaryM(ADD_COL, langModel);
	}


	public virtual Model getParseErrExpectBegExpr() {
		return new DictionaryM(PARSE_ERR_EXPECT_BEG_EXPR, langModel);
	}


	public virtual Model getTopPageMarginObject() {
		return new DictionaryM(TOP_PAGE_MARGIN_OBJECT, langModel);
	}


	public virtual Model getEnumListDivider() {
		return new DictionaryM(ENUM_LIST_DIVIDER, langModel);
	}


	/// <summary>
	/// This argument-free getter returns a new Model per call. Callers that show this text more
	/// than once can reuse the object they already have instead of calling again.
	/// </summary>
	public virtual Model getFilterEmptyArgError() {
		return new DictionaryM(FILTER_EMPTY_ARG_ERROR, langModel);
	}


	public virtual Model getColorName() {
		return new DictionaryM(COLOR_NAME, langModel);
	}


	public virtual Model getDataSourceHeader() {
		return new DictionaryM(DATA_SOURCE_HEADER, langModel);
	}


	public virtual Model getPageSetupHeader() {
		return new DictionaryM(PAGE_SETUP_HEADER, langModel);
	}


	public virtual Model getUserdefrelDialogEntity1() {
		return new DictionaryM(USERDEFREL_DIALOG_ENTITY1, langModel);
	}


	public virtual Model getPageToolbar() {
		return new DictionaryM(PAGE_TOOLBAR, langModel);
	}


	public virtual Model getRemoveCol() {
		return new DictionaryM(REMOVE_COL, langModel);
	}


	public virtual Model getGroupByExprsActionName() {
		return new DictionaryM(GROUP_BY_EXPRS_ACTION_NAME, langModel);
	}


	public virtual Model getInsertPageNumberLast() {
		return new DictionaryM(INSERT_PAGE_NUMBER_LAST, langModel);
	}


	public virtual Model getChartPie() {
		return new DictionaryM(CHART_PIE, langModel);
	}


	public virtual Model getNumberFormatTitle() {
		return new DictionaryM(NUMBER_FORMAT_TITLE, langModel);
	}


	public virtual Model getInteger() {
		return new DictionaryM(INTEGER, langModel);
	}


	public virtual Model getEndsWith() {
		return new DictionaryM(ENDS_WITH, langModel);
	}


	public virtual Model getParseErrExpectRparOrComma() {
		return new DictionaryM(PARSE_ERR_EXPECT_RPAR_OR_COMMA, langModel);
	}


	public virtual Model getFunctionTextStrposDesc() {
		return new DictionaryM(FUNCTION_TEXT_STRPOS_DESC, langModel);
	}


	public virtual Model getValue() {
		return new DictionaryM(VALUE, langModel);
	}


	public virtual Model getEditChartXValueLabels() {
		return new DictionaryM(EDIT_CHART_X_VALUE_LABELS, langModel);
	}


	public virtual Model getConfigAppmenuMainItem() {
		// This is the last getter in this part of the class and follows the same argument-free
		// construction: the key constant plus the current langModel, wrapped in a new DictionaryM
		// and returned as Model.
		return new DictionaryM(CONFIG_APPMENU_MAIN_ITEM, langModel);
	}
}

}
