using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang
{
/// <summary>
/// Resources dictionary related functions (methods with no specific context)
/// </summary>
public partial class Dictionary {
	/// <summary>
	/// Every getter in this part follows one pattern: it builds a new DictionaryM from a key
	/// constant and the current langModel and returns it as a Model. Because each call creates a
	/// fresh object, callers never share one returned instance, and two calls are never the same
	/// reference. The methods are virtual, so a subclass can replace a single text without touching
	/// the others.
	/// </summary>
	public virtual Model getEmailSendDialogTitle() {
		Model toReturn = new DictionaryM(EMAIL_SEND_DIALOG_TITLE, langModel);
		return toReturn;
	}


	/// <summary>
	/// This key is used as a divider in chart titles, so the text it returns may be little more
	/// than punctuation or spacing. Trimming it before use could change how the joined title looks.
	/// </summary>
	public virtual Model getChartTitleDivider() {
		Model toReturn = new DictionaryM(CHART_TITLE_DIVIDER, langModel);
		return toReturn;
	}


	public virtual Model getOr() {
		Model toReturn = new DictionaryM(OR, langModel);
		return toReturn;
	}


	public virtual Model getColFormatGroupSubject() {
		Model toReturn = new DictionaryM(COL_FORMAT_GROUP_SUBJECT, langModel);
		return toReturn;
	}


	public virtual Model getDatetimeFormatLabel() {
		Model toReturn = new DictionaryM(DATETIME_FORMAT_LABEL, langModel);
		return toReturn;
	}


	public virtual Model getAvgFilterLabel() {
		Model toReturn = new DictionaryM(AVG_FILTER_LABEL, langModel);
		return toReturn;
	}


	public virtual Model getFileUfnActionName() {
		Model toReturn = new DictionaryM(FILE_UFN_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getYear() {
		Model toReturn = new DictionaryM(YEAR, langModel);
		return toReturn;
	}


	public virtual Model getDelLinkMenu() {
		Model toReturn = new DictionaryM(DEL_LINK_MENU, langModel);
		return toReturn;
	}


	public virtual Model getCopy() {
		Model toReturn = new DictionaryM(COPY, langModel);
		return toReturn;
	}


	public virtual Model getFieldsToInsertTitle() {
		Model toReturn = new DictionaryM(FIELDS_TO_INSERT_TITLE, langModel);
		return toReturn;
	}


	/// <summary>
	/// The single argument goes to DictionaryM together with the key, for the value this text
	/// takes. The argument is passed through unchanged and is not checked here, so a null model1
	/// reaches DictionaryM as is.
	/// </summary>
	public virtual Model getImagePercentUnit(Model model1) {
		Model toReturn = new DictionaryM(IMAGE_PERCENT_UNIT, langModel, model1);
		return toReturn;
	}


	public virtual Model getPdfWarningFontsNotFoundList() {
		Model toReturn = new DictionaryM(PDF_WARNING_FONTS_NOT_FOUND_LIST, langModel);
		return toReturn;
	}


	/// <summary>
	/// Takes one argument to fill into the message, which is passed straight to DictionaryM. The
	/// key name ties this message to a position outside the items, so the argument is expected to
	/// carry that position or the item it refers to.
	/// </summary>
	public virtual Model getQueryFixerStackPosOutsideItems(Model model1) {
		Model toReturn = new DictionaryM(QUERY_FIXER_STACK_POS_OUTSIDE_ITEMS, langModel, model1);
		return toReturn;
	}


	public virtual Model getCenterAlign() {
		Model toReturn = new DictionaryM(CENTER_ALIGN, langModel);
		return toReturn;
	}


	public virtual Model getOddlParamDateType() {
		Model toReturn = new DictionaryM(ODDL_PARAM_DATE_TYPE, langModel);
		return toReturn;
	}


	/// <summary>
	/// Unlike the single-argument getters, this one passes a whole array to DictionaryM, so the
	/// message can take several values. The array is handed over by reference without a copy or
	/// length check here. Changing its elements after the call, or passing null or an empty array,
	/// leaves the outcome to DictionaryM. The Femininum, Masculinum and Neutrum variants of a
	/// message use separate keys, so the caller has to choose the matching getter; nothing here
	/// picks one.
	/// </summary>
	public virtual Model getGreaterIncErrFemininum(Model[] models) {
		Model toReturn = new DictionaryM(GREATER_INC_ERR_FEMININUM, langModel, models);
		return toReturn;
	}


	public virtual Model getOwnerPasswdConfirmObject() {
		Model toReturn = new DictionaryM(OWNER_PASSWD_CONFIRM_OBJECT, langModel);
		return toReturn;
	}


	public virtual Model getHelpContentsAppmenu() {
		Model toReturn = new DictionaryM(HELP_CONTENTS_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getUserDefRelOneToMany() {
		Model toReturn = new DictionaryM(USER_DEF_REL_ONE_TO_MANY, langModel);
		return toReturn;
	}


	public virtual Model getImageSizeHeader() {
		Model toReturn = new DictionaryM(IMAGE_SIZE_HEADER, langModel);
		return toReturn;
	}


	public virtual Model getUfscompWorkingMode() {
		Model toReturn = new DictionaryM(UFSCOMP_WORKING_MODE, langModel);
		return toReturn;
	}


	public virtual Model getUfexprDialogName() {
		Model toReturn = new DictionaryM(UFEXPR_DIALOG_NAME, langModel);
		return toReturn;
	}


	public virtual Model getSizeName() {
		Model toReturn = new DictionaryM(SIZE_NAME, langModel);
		return toReturn;
	}


	public virtual Model getXmlErrorDivByZero() {
		Model toReturn = new DictionaryM(XML_ERROR_DIV_BY_ZERO, langModel);
		return toReturn;
	}


	public virtual Model getChartPosWidhtObject() {
		Model toReturn = new DictionaryM(CHART_POS_WIDHT_OBJECT, langModel);
		return toReturn;
	}


	public virtual Model getIndentationRightObject() {
		Model toReturn = new DictionaryM(INDENTATION_RIGHT_OBJECT, langModel);
		return toReturn;
	}


	public virtual Model getXsdMissingNamespaceError() {
		Model toReturn = new DictionaryM(XSD_MISSING_NAMESPACE_ERROR, langModel);
		return toReturn;
	}


	/// <summary>
	/// Takes one argument for the message, passed through unchanged. Nothing in this method checks
	/// it.
	/// </summary>
	public virtual Model getEmptyErr(Model model1) {
		Model toReturn = new DictionaryM(EMPTY_ERR, langModel, model1);
		return toReturn;
	}


	/// <summary>
	/// Takes one argument for the message. The key name points to a maximum on aggregated grid
	/// fields, so the caller is expected to supply that limit or the item the limit applies to.
	/// </summary>
	public virtual Model getGridAggrFieldsMax(Model model1) {
		Model toReturn = new DictionaryM(GRID_AGGR_FIELDS_MAX, langModel, model1);
		return toReturn;
	}


	/// <summary>
	/// Takes one argument for the message, passed through unchanged. The key name points to a file
	/// that does not exist, so the argument is expected to identify that file.
	/// </summary>
	public virtual Model getFileNoExists(Model model1) {
		Model toReturn = new DictionaryM(FILE_NO_EXISTS, langModel, model1);
		return toReturn;
	}


	public virtual Model getFilterChosen() {
		Model toReturn = new DictionaryM(FILTER_CHOSEN, langModel);
		return toReturn;
	}


	public virtual Model getHelpTitle() {
		Model toReturn = new DictionaryM(HELP_TITLE, langModel);
		return toReturn;
	}


	public virtual Model getImageSizeHeightObject() {
		Model toReturn = new DictionaryM(IMAGE_SIZE_HEIGHT_OBJECT, langModel);
		return toReturn;
	}


	public virtual Model getNewOddlParamHeader() {
		Model toReturn = new DictionaryM(NEW_ODDL_PARAM_HEADER, langModel);
		return toReturn;
	}


	public virtual Model getPrevPageAppmenu() {
		Model toReturn = new DictionaryM(PREV_PAGE_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getGroupByDialogAdd() {
		Model toReturn = new DictionaryM(GROUP_BY_DIALOG_ADD, langModel);
		return toReturn;
	}


	public virtual Model getSaveButtonToolTip() {
		Model toReturn = new DictionaryM(SAVE_BUTTON_TOOL_TIP, langModel);
		return toReturn;
	}


	/// <summary>
	/// The key refers to a "none" option of a wordy local function in its decimal form. This text
	/// is an option label, not a message.
	/// </summary>
	public virtual Model getFunctionLocalWordyNoneOptionForDec() {
		Model toReturn = new DictionaryM(FUNCTION_LOCAL_WORDY_NONE_OPTION_FOR_DEC, langModel);
		return toReturn;
	}


	/// <summary>
	/// This is a parse error text with no arguments. Any count or position must already be part of
	/// the translated text, because this getter cannot supply one.
	/// </summary>
	public virtual Model getParseErrExpectAtLeast1Par() {
		Model toReturn = new DictionaryM(PARSE_ERR_EXPECT_AT_LEAST_1_PAR, langModel);
		return toReturn;
	}


	public virtual Model getUfexprDialogExpr() {
		Model toReturn = new DictionaryM(UFEXPR_DIALOG_EXPR, langModel);
		return toReturn;
	}


	public virtual Model getFileNameHeader() {
		Model toReturn = new DictionaryM(FILE_NAME_HEADER, langModel);
		return toReturn;
	}


	public virtual Model getChartXAxisLabelObject() {
		Model toReturn = new DictionaryM(CHART_X_AXIS_LABEL_OBJECT, langModel);
		return toReturn;
	}


	public virtual Model getChartStyleFromGrid() {
		Model toReturn = new DictionaryM(CHART_STYLE_FROM_GRID, langModel);
		return toReturn;
	}


	public virtual Model getOddlParamValueEmptyWarn() {
		Model toReturn = new DictionaryM(ODDL_PARAM_VALUE_EMPTY_WARN, langModel);
		return toReturn;
	}


	public virtual Model getUngroupMenu() {
		Model toReturn = new DictionaryM(UNGROUP_MENU, langModel);
		return toReturn;
	}


	public virtual Model getUpdateButtonToolTip() {
		Model toReturn = new DictionaryM(UPDATE_BUTTON_TOOL_TIP, langModel);
		return toReturn;
	}


	public virtual Model getColFormatSeparatorObject() {
		Model toReturn = new DictionaryM(COL_FORMAT_SEPARATOR_OBJECT, langModel);
		return toReturn;
	}


	public virtual Model getInsertRowNumberMenu() {
		Model toReturn = new DictionaryM(INSERT_ROW_NUMBER_MENU, langModel);
		return toReturn;
	}


	public virtual Model getChartYLabel() {
		Model toReturn = new DictionaryM(CHART_Y_LABEL, langModel);
		return toReturn;
	}


	public virtual Model getDangerousFunctions() {
		Model toReturn = new DictionaryM(DANGEROUS_FUNCTIONS, langModel);
		return toReturn;
	}


	public virtual Model getChartLine() {
		Model toReturn = new DictionaryM(CHART_LINE, langModel);
		return toReturn;
	}


	public virtual Model getNegElems() {
		Model toReturn = new DictionaryM(NEG_ELEMS, langModel);
		return toReturn;
	}


	public virtual Model getTableInsertRowForContextMenu() {
		Model toReturn = new DictionaryM(TABLE_INSERT_ROW_FOR_CONTEXT_MENU, langModel);
		return toReturn;
	}


	public virtual Model getChangeName() {
		Model toReturn = new DictionaryM(CHANGE_NAME, langModel);
		return toReturn;
	}


	public virtual Model getNoParams() {
		Model toReturn = new DictionaryM(NO_PARAMS, langModel);
		return toReturn;
	}


	public virtual Model getChartAxeYSubject() {
		Model toReturn = new DictionaryM(CHART_AXE_Y_SUBJECT, langModel);
		return toReturn;
	}


	public virtual Model getMinLabel() {
		Model toReturn = new DictionaryM(MIN_LABEL, langModel);
		return toReturn;
	}


	public virtual Model getChangeServerQuestion() {
		Model toReturn = new DictionaryM(CHANGE_SERVER_QUESTION, langModel);
		return toReturn;
	}


	public virtual Model getGeneratingPdf() {
		Model toReturn = new DictionaryM(GENERATING_PDF, langModel);
		return toReturn;
	}


	public virtual Model getIndentationSpecial() {
		Model toReturn = new DictionaryM(INDENTATION_SPECIAL, langModel);
		return toReturn;
	}


	public virtual Model getBottomMargin() {
		Model toReturn = new DictionaryM(BOTTOM_MARGIN, langModel);
		return toReturn;
	}


	public virtual Model getConfigOpenFileActionName() {
		Model toReturn = new DictionaryM(CONFIG_OPEN_FILE_ACTION_NAME, langModel);
		return toReturn;
	}


	/// <summary>
	/// Takes one argument for the message, passed through unchanged. This is the stack-position
	/// counterpart of getQueryFixerStackPosOutsideItems.
	/// </summary>
	public virtual Model getQueryFixerStackVrPosOutsideStack(Model model1) {
		Model toReturn = new DictionaryM(QUERY_FIXER_STACK_VR_POS_OUTSIDE_STACK, langModel, model1);
		return toReturn;
	}


	public virtual Model getNewUfnActionName() {
		Model toReturn = new DictionaryM(NEW_UFN_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getIndentationLeftSubject() {
		Model toReturn = new DictionaryM(INDENTATION_LEFT_SUBJECT, langModel);
		return toReturn;
	}


	public virtual Model getLimitNoLimit() {
		Model toReturn = new DictionaryM(LIMIT_NO_LIMIT, langModel);
		return toReturn;
	}


	/// <summary>
	/// Takes one argument for the message, passed through unchanged to DictionaryM.
	/// </summary>
	public virtual Model getQueryFixerPriviNoAttrAccess(Model model1) {
		Model toReturn = new DictionaryM(QUERY_FIXER_PRIVI_NO_ATTR_ACCESS, langModel, model1);
		return toReturn;
	}


	public virtual Model getColFormatGroupField() {
		Model toReturn = new DictionaryM(COL_FORMAT_GROUP_FIELD, langModel);
		return toReturn;
	}


	public virtual Model getFunctionDateAddMinuteOption() {
		Model toReturn = new DictionaryM(FUNCTION_DATE_ADD_MINUTE_OPTION, langModel);
		return toReturn;
	}


	public virtual Model getName() {
		Model toReturn = new DictionaryM(NAME, langModel);
		return toReturn;
	}


	public virtual Model getMoveUpCondSelActionName() {
		Model toReturn = new DictionaryM(MOVE_UP_COND_SEL_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getNextPageToolbar() {
		Model toReturn = new DictionaryM(NEXT_PAGE_TOOLBAR, langModel);
		return toReturn;
	}


	public virtual Model getImageVerticalScaleSubject() {
		Model toReturn = new DictionaryM(IMAGE_VERTICAL_SCALE_SUBJECT, langModel);
		return toReturn;
	}


	public virtual Model getFromPageBottom() {
		Model toReturn = new DictionaryM(FROM_PAGE_BOTTOM, langModel);
		return toReturn;
	}


	public virtual Model getParseErrExpectConst3Par() {
		Model toReturn = new DictionaryM(PARSE_ERR_EXPECT_CONST_3_PAR, langModel);
		return toReturn;
	}


	public virtual Model getInvalidBottomMargin() {
		Model toReturn = new DictionaryM(INVALID_BOTTOM_MARGIN, langModel);
		return toReturn;
	}


	public virtual Model getFunctionDateAddDesc() {
		Model toReturn = new DictionaryM(FUNCTION_DATE_ADD_DESC, langModel);
		return toReturn;
	}


	public virtual Model getAddSumActionName() {
		Model toReturn = new DictionaryM(ADD_SUM_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getExpandActionName() {
		Model toReturn = new DictionaryM(EXPAND_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getOneandahalfSpacing() {
		Model toReturn = new DictionaryM(ONEANDAHALF_SPACING, langModel);
		return toReturn;
	}


	public virtual Model getImageSizeHeight() {
		Model toReturn = new DictionaryM(IMAGE_SIZE_HEIGHT, langModel);
		return toReturn;
	}


	public virtual Model getHtabSetTabs() {
		Model toReturn = new DictionaryM(HTAB_SET_TABS, langModel);
		return toReturn;
	}


	public virtual Model getUserdefrelDialogTitle() {
		Model toReturn = new DictionaryM(USERDEFREL_DIALOG_TITLE, langModel);
		return toReturn;
	}


	public virtual Model getAscendingSort() {
		Model toReturn = new DictionaryM(ASCENDING_SORT, langModel);
		return toReturn;
	}


	public virtual Model getColumnProperties() {
		Model toReturn = new DictionaryM(COLUMN_PROPERTIES, langModel);
		return toReturn;
	}


	public virtual Model getRedoActionName() {
		Model toReturn = new DictionaryM(REDO_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getSaveGrsActionName() {
		Model toReturn = new DictionaryM(SAVE_GRS_ACTION_NAME, langModel);
		return toReturn;
	}


	/// <summary>
	/// Array variant with the Masculinum key. The same rules apply as for the other array getters:
	/// the array is passed without a copy or check, and the caller picks the gender variant.
	/// </summary>
	public virtual Model getGreaterExcErrMasculinum(Model[] models) {
		Model toReturn = new DictionaryM(GREATER_EXC_ERR_MASCULINUM, langModel, models);
		return toReturn;
	}


	public virtual Model getMarginsNFormatErrMsg() {
		Model toReturn = new DictionaryM(MARGINS_N_FORMAT_ERR_MSG, langModel);
		return toReturn;
	}


	/// <summary>
	/// The key here is a short word with no arguments. A caller that joins it with other texts has
	/// to add any spacing itself, because this getter adds nothing.
	/// </summary>
	public virtual Model getIs() {
		Model toReturn = new DictionaryM(IS, langModel);
		return toReturn;
	}


	public virtual Model getEmptyDocumentGrsName() {
		Model toReturn = new DictionaryM(EMPTY_DOCUMENT_GRS_NAME, langModel);
		return toReturn;
	}


	public virtual Model getOk() {
		Model toReturn = new DictionaryM(OK, langModel);
		return toReturn;
	}


	public virtual Model getChartFormattingAppmenu() {
		Model toReturn = new DictionaryM(CHART_FORMATTING_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getFindAppmenu() {
		Model toReturn = new DictionaryM(FIND_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getFunctionLocalFolioPastOption() {
		Model toReturn = new DictionaryM(FUNCTION_LOCAL_FOLIO_PAST_OPTION, langModel);
		return toReturn;
	}


	public virtual Model getPaste() {
		Model toReturn = new DictionaryM(PASTE, langModel);
		return toReturn;
	}


	public virtual Model getMoveSelLeft() {
		Model toReturn = new DictionaryM(MOVE_SEL_LEFT, langModel);
		return toReturn;
	}


	public virtual Model getSearchTitle() {
		Model toReturn = new DictionaryM(SEARCH_TITLE, langModel);
		return toReturn;
	}


	public virtual Model getFunctionOtherType() {
		Model toReturn = new DictionaryM(FUNCTION_OTHER_TYPE, langModel);
		return toReturn;
	}


	public virtual Model getPreviewToolbar() {
		Model toReturn = new DictionaryM(PREVIEW_TOOLBAR, langModel);
		return toReturn;
	}


	public virtual Model getExprFilterAppmenu() {
		Model toReturn = new DictionaryM(EXPR_FILTER_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getXmlErrorNullArgument() {
		Model toReturn = new DictionaryM(XML_ERROR_NULL_ARGUMENT, langModel);
		return toReturn;
	}


	public virtual Model getChartType() {
		Model toReturn = new DictionaryM(CHART_TYPE, langModel);
		return toReturn;
	}


	public virtual Model getBorderActionName() {
		Model toReturn = new DictionaryM(BORDER_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getRemapperLinkToValueParam() {
		Model toReturn = new DictionaryM(REMAPPER_LINK_TO_VALUE_PARAM, langModel);
		return toReturn;
	}


	public virtual Model getMyDataAppmenu() {
		Model toReturn = new DictionaryM(MY_DATA_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getPdfErrorFileExistCannotWrite() {
		Model toReturn = new DictionaryM(PDF_ERROR_FILE_EXIST_CANNOT_WRITE, langModel);
		return toReturn;
	}


	public virtual Model getExcelPreviewAppmenu() {
		Model toReturn = new DictionaryM(EXCEL_PREVIEW_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getGeneratePdfFailure() {
		Model toReturn = new DictionaryM(GENERATE_PDF_FAILURE, langModel);
		return toReturn;
	}


	public virtual Model getExpandExprAppmenu() {
		Model toReturn = new DictionaryM(EXPAND_EXPR_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getDataSourceTitle() {
		Model toReturn = new DictionaryM(DATA_SOURCE_TITLE, langModel);
		return toReturn;
	}


	public virtual Model getGuessWarningCaption() {
		Model toReturn = new DictionaryM(GUESS_WARNING_CAPTION, langModel);
		return toReturn;
	}


	public virtual Model getItalicName() {
		Model toReturn = new DictionaryM(ITALIC_NAME, langModel);
		return toReturn;
	}


	public virtual Model getOpenImageErrTitle() {
		Model toReturn = new DictionaryM(OPEN_IMAGE_ERR_TITLE, langModel);
		return toReturn;
	}


	public virtual Model getNewGrsActionName() {
		Model toReturn = new DictionaryM(NEW_GRS_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getSqlErrorQueryExtract() {
		Model toReturn = new DictionaryM(SQL_ERROR_QUERY_EXTRACT, langModel);
		return toReturn;
	}


	public virtual Model getAddMinActionName() {
		Model toReturn = new DictionaryM(ADD_MIN_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getShowTableLines() {
		Model toReturn = new DictionaryM(SHOW_TABLE_LINES, langModel);
		return toReturn;
	}


	public virtual Model getShowFormulas() {
		Model toReturn = new DictionaryM(SHOW_FORMULAS, langModel);
		return toReturn;
	}


	public virtual Model getFunctionDateDiffDesc() {
		Model toReturn = new DictionaryM(FUNCTION_DATE_DIFF_DESC, langModel);
		return toReturn;
	}


	public virtual Model getAddUfNames() {
		Model toReturn = new DictionaryM(ADD_UF_NAMES, langModel);
		return toReturn;
	}


	public virtual Model getChartFormattingHeader() {
		Model toReturn = new DictionaryM(CHART_FORMATTING_HEADER, langModel);
		return toReturn;
	}


	public virtual Model getEditReportTreeActionName() {
		Model toReturn = new DictionaryM(EDIT_REPORT_TREE_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getParAlign() {
		Model toReturn = new DictionaryM(PAR_ALIGN, langModel);
		return toReturn;
	}


	public virtual Model getLangArg() {
		Model toReturn = new DictionaryM(LANG_ARG, langModel);
		return toReturn;
	}


	public virtual Model getChartDefaultAxes() {
		Model toReturn = new DictionaryM(CHART_DEFAULT_AXES, langModel);
		return toReturn;
	}


	public virtual Model getChartValueRange() {
		Model toReturn = new DictionaryM(CHART_VALUE_RANGE, langModel);
		return toReturn;
	}


	/// <summary>
	/// Array variant with the Neutrum key. The array is passed as is to DictionaryM.
	/// </summary>
	public virtual Model getOutOfRangeErrNeutrum(Model[] models) {
		Model toReturn = new DictionaryM(OUT_OF_RANGE_ERR_NEUTRUM, langModel, models);
		return toReturn;
	}


	public virtual Model getFunctionDateAddHourOption() {
		Model toReturn = new DictionaryM(FUNCTION_DATE_ADD_HOUR_OPTION, langModel);
		return toReturn;
	}


	public virtual Model getPositive() {
		Model toReturn = new DictionaryM(POSITIVE, langModel);
		return toReturn;
	}


	/// <summary>
	/// The key name ends in _C, which sets it apart from any other FALSE key. Use this key as it is
	/// named.
	/// </summary>
	public virtual Model getFalseC() {
		Model toReturn = new DictionaryM(FALSE_C, langModel);
		return toReturn;
	}


	public virtual Model getSaveInLabel() {
		Model toReturn = new DictionaryM(SAVE_IN_LABEL, langModel);
		return toReturn;
	}


	public virtual Model getExpressionFormatName() {
		Model toReturn = new DictionaryM(EXPRESSION_FORMAT_NAME, langModel);
		return toReturn;
	}


	public virtual Model getExcelAppmenu() {
		Model toReturn = new DictionaryM(EXCEL_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getHtabPosition() {
		Model toReturn = new DictionaryM(HTAB_POSITION, langModel);
		return toReturn;
	}


	public virtual Model getAskDeleteUfnUnknownItem() {
		Model toReturn = new DictionaryM(ASK_DELETE_UFN_UNKNOWN_ITEM, langModel);
		return toReturn;
	}


	/// <summary>
	/// Takes one argument for the confirmation question, passed through unchanged to DictionaryM.
	/// </summary>
	public virtual Model getAskDeleteRepositoryNode(Model model1) {
		Model toReturn = new DictionaryM(ASK_DELETE_REPOSITORY_NODE, langModel, model1);
		return toReturn;
	}


	/// <summary>
	/// Takes one argument for the message, passed through unchanged. This is another entry in the
	/// set of stack messages that take one argument.
	/// </summary>
	public virtual Model getQueryFixerStackNoEntityItemAtPos(Model model1) {
		Model toReturn = new DictionaryM(QUERY_FIXER_STACK_NO_ENTITY_ITEM_AT_POS, langModel, model1);
		return toReturn;
	}


	public virtual Model getHtabDefSizeIncorrect() {
		Model toReturn = new DictionaryM(HTAB_DEF_SIZE_INCORRECT, langModel);
		return toReturn;
	}


	/// <summary>
	/// Array variant with the Femininum key. The array is passed without a copy or check.
	/// </summary>
	public virtual Model getOutOfRangeErrFemininum(Model[] models) {
		Model toReturn = new DictionaryM(OUT_OF_RANGE_ERR_FEMININUM, langModel, models);
		return toReturn;
	}


	public virtual Model getPageFormatMsg() {
		Model toReturn = new DictionaryM(PAGE_FORMAT_MSG, langModel);
		return toReturn;
	}


	public virtual Model getLeftMargin() {
		Model toReturn = new DictionaryM(LEFT_MARGIN, langModel);
		return toReturn;
	}


	public virtual Model getEditChartGridWall() {
		Model toReturn = new DictionaryM(EDIT_CHART_GRID_WALL, langModel);
		return toReturn;
	}


	public virtual Model getEnumDefaultValue() {
		Model toReturn = new DictionaryM(ENUM_DEFAULT_VALUE, langModel);
		return toReturn;
	}


	public virtual Model getChangeStateQuestion() {
		Model toReturn = new DictionaryM(CHANGE_STATE_QUESTION, langModel);
		return toReturn;
	}


	public virtual Model getInsertChartAppmenu() {
		Model toReturn = new DictionaryM(INSERT_CHART_APPMENU, langModel);
		return toReturn;
	}


	public virtual Model getHtabDefSizeEmpty() {
		Model toReturn = new DictionaryM(HTAB_DEF_SIZE_EMPTY, langModel);
		return toReturn;
	}


	public virtual Model getPrimaryKeyCols() {
		Model toReturn = new DictionaryM(PRIMARY_KEY_COLS, langModel);
		return toReturn;
	}


	public virtual Model getUserName() {
		Model toReturn = new DictionaryM(USER_NAME, langModel);
		return toReturn;
	}


	public virtual Model getUfstOptionsActionName() {
		Model toReturn = new DictionaryM(UFST_OPTIONS_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getAlignRightToolbar() {
		Model toReturn = new DictionaryM(ALIGN_RIGHT_TOOLBAR, langModel);
		return toReturn;
	}


	public virtual Model getCopyActionName() {
		Model toReturn = new DictionaryM(COPY_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getAddCol() {
		Model toReturn = new DictionaryM(ADD_COL, langModel);
		return toReturn;
	}


	public virtual Model getParseErrExpectBegExpr() {
		Model toReturn = new DictionaryM(PARSE_ERR_EXPECT_BEG_EXPR, langModel);
		return toReturn;
	}


	public virtual Model getTopPageMarginObject() {
		Model toReturn = new DictionaryM(TOP_PAGE_MARGIN_OBJECT, langModel);
		return toReturn;
	}


	/// <summary>
	/// The key is used as a divider between list entries, so the returned text may be only a
	/// separator. Trimming or replacing it changes how the joined list looks.
	/// </summary>
	public virtual Model getEnumListDivider() {
		Model toReturn = new DictionaryM(ENUM_LIST_DIVIDER, langModel);
		return toReturn;
	}


	public virtual Model getFilterEmptyArgError() {
		Model toReturn = new DictionaryM(FILTER_EMPTY_ARG_ERROR, langModel);
		return toReturn;
	}


	public virtual Model getColorName() {
		Model toReturn = new DictionaryM(COLOR_NAME, langModel);
		return toReturn;
	}


	public virtual Model getDataSourceHeader() {
		Model toReturn = new DictionaryM(DATA_SOURCE_HEADER, langModel);
		return toReturn;
	}


	public virtual Model getPageSetupHeader() {
		Model toReturn = new DictionaryM(PAGE_SETUP_HEADER, langModel);
		return toReturn;
	}


	public virtual Model getUserdefrelDialogEntity1() {
		Model toReturn = new DictionaryM(USERDEFREL_DIALOG_ENTITY1, langModel);
		return toReturn;
	}


	public virtual Model getPageToolbar() {
		Model toReturn = new DictionaryM(PAGE_TOOLBAR, langModel);
		return toReturn;
	}


	public virtual Model getRemoveCol() {
		Model toReturn = new DictionaryM(REMOVE_COL, langModel);
		return toReturn;
	}


	public virtual Model getGroupByExprsActionName() {
		Model toReturn = new DictionaryM(GROUP_BY_EXPRS_ACTION_NAME, langModel);
		return toReturn;
	}


	public virtual Model getInsertPageNumberLast() {
		Model toReturn = new DictionaryM(INSERT_PAGE_NUMBER_LAST, langModel);
		return toReturn;
	}


	public virtual Model getChartPie() {
		Model toReturn = new DictionaryM(CHART_PIE, langModel);
		return toReturn;
	}


	public virtual Model getNumberFormatTitle() {
		Model toReturn = new DictionaryM(NUMBER_FORMAT_TITLE, langModel);
		return toReturn;
	}


	public virtual Model getInteger() {
		Model toReturn = new DictionaryM(INTEGER, langModel);
		return toReturn;
	}


	public virtual Model getEndsWith() {
		Model toReturn = new DictionaryM(ENDS_WITH, langModel);
		return toReturn;
	}


	/// <summary>
	/// This is a parse error text with no arguments, shown when the parser expects a closing
	/// parenthesis or a comma.
	/// </summary>
	public virtual Model getParseErrExpectRparOrComma() {
		Model toReturn = new DictionaryM(PARSE_ERR_EXPECT_RPAR_OR_COMMA, langModel);
		return toReturn;
	}


	public virtual Model getFunctionTextStrposDesc() {
		Model toReturn = new DictionaryM(FUNCTION_TEXT_STRPOS_DESC, langModel);
		return toReturn;
	}


	public virtual Model getValue() {
		Model toReturn = new DictionaryM(VALUE, langModel);
		return toReturn;
	}


	public virtual Model getEditChartXValueLabels() {
		Model toReturn = new DictionaryM(EDIT_CHART_X_VALUE_LABELS, langModel);
		return toReturn;
	}


	public virtual Model getConfigAppmenuMainItem() {
		Model toReturn = new DictionaryM(CONFIG_APPMENU_MAIN_ITEM, langModel);
		return toReturn;
	}
}

}
