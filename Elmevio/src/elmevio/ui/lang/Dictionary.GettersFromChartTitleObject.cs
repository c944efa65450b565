/*
 * Builds the dictionary-entry models the rest of the program asks for: each public getter creates
 * a new DictionaryM from one key constant of DictionaryInterface and the langModel member, and
 * some getters also pass along caller-supplied Model arguments. Nothing is cached, so every call
 * allocates a fresh model and reads langModel at that moment. The getters never call one another
 * and can be used in any order. The only shared state they touch is langModel, which they read but
 * never assign. The static using on this line is what lets the bare key constants resolve, so
 * removing it would stop every getter from compiling.
 */
using static ocean.dictionary.DictionaryInterface;
namespace elmevio.ui.lang {
	/**
	 * @class Dictionary
	 */
	public partial class Dictionary {
		/// <summary>
		/// Shows the pattern every no-argument getter here follows. The key constant picks the
		/// entry, langModel travels with it, and the result is typed as the general Model so
		/// callers need not depend on DictionaryM. Because the method is virtual, a subclass can
		/// return a different model for this key, and callers holding a plain Dictionary reference
		/// will then get the override.
		/// </summary>
		public virtual ocean.models.Model getChartTitleObject() {
			return new DictionaryM(CHART_TITLE_OBJECT, langModel);
		}
		/// <summary>
		/// The key comes from the statically imported DictionaryInterface, not from a string built
		/// here. A misspelled key therefore fails at compile time instead of producing a wrong
		/// lookup at run time.
		/// </summary>
		public virtual ocean.models.Model getOpenUfnActionName() {
			return new DictionaryM(OPEN_UFN_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getTableInsertRow() {
			return new DictionaryM(TABLE_INSERT_ROW, langModel);
		}
		public virtual ocean.models.Model getPrivilegesAppmenu() {
			return new DictionaryM(PRIVILEGES_APPMENU, langModel);
		}
		public virtual ocean.models.Model getXmlErrorIncorrectUserRelation() {
			return new DictionaryM(XML_ERROR_INCORRECT_USER_RELATION, langModel);
		}
		public virtual ocean.models.Model getUserPasswdConfirmObject() {
			return new DictionaryM(USER_PASSWD_CONFIRM_OBJECT, langModel);
		}
		public virtual ocean.models.Model getPdfObject() {
			return new DictionaryM(PDF_OBJECT, langModel);
		}
		public virtual ocean.models.Model getFunctionConversionRoundDesc() {
			return new DictionaryM(FUNCTION_CONVERSION_ROUND_DESC, langModel);
		}
		public virtual ocean.models.Model getImagePreserveRatio() {
			return new DictionaryM(IMAGE_PRESERVE_RATIO, langModel);
		}
		public virtual ocean.models.Model getPdValueListArgKind() {
			return new DictionaryM(PD_VALUE_LIST_ARG_KIND, langModel);
		}
		public virtual ocean.models.Model getRefreshingData() {
			return new DictionaryM(REFRESHING_DATA, langModel);
		}
		public virtual ocean.models.Model getSetPrimaryKeys() {
			return new DictionaryM(SET_PRIMARY_KEYS, langModel);
		}
		/// <summary>
		/// This is the first getter that takes an argument. model1 is passed straight through as
		/// the third constructor argument, which selects the three-argument DictionaryM overload.
		/// The getter performs no check, so a null model1 reaches DictionaryM unchanged, and
		/// whatever happens with it is decided there.
		/// </summary>
		public virtual ocean.models.Model getQueryFixerStackUnkEntityAtPos(ocean.models.Model model1) {
			return new DictionaryM(QUERY_FIXER_STACK_UNK_ENTITY_AT_POS, langModel, model1);
		}
		public virtual ocean.models.Model getSearchDirection() {
			return new DictionaryM(SEARCH_DIRECTION, langModel);
		}
		public virtual ocean.models.Model getFunctionTextStrcatDesc() {
			return new DictionaryM(FUNCTION_TEXT_STRCAT_DESC, langModel);
		}
		public virtual ocean.models.Model getDeleteChartElemAppmenu() {
			return new DictionaryM(DELETE_CHART_ELEM_APPMENU, langModel);
		}
		public virtual ocean.models.Model getDataSourceAppmenu() {
			return new DictionaryM(DATA_SOURCE_APPMENU, langModel);
		}
		public virtual ocean.models.Model getFilterExtExprLabel() {
			return new DictionaryM(FILTER_EXT_EXPR_LABEL, langModel);
		}
		/// <summary>
		/// model1 is forwarded untouched. This getter does no counting, formatting or conversion of
		/// its own, so the value the caller wraps in model1 is exactly what DictionaryM receives
		/// next to the key and langModel.
		/// </summary>
		public virtual ocean.models.Model getSelectedEntityFieldsNum(ocean.models.Model model1) {
			return new DictionaryM(SELECTED_ENTITY_FIELDS_NUM, langModel, model1);
		}
		public virtual ocean.models.Model getRightMargin() {
			return new DictionaryM(RIGHT_MARGIN, langModel);
		}
		public virtual ocean.models.Model getShowUserDefRelInEntity() {
			return new DictionaryM(SHOW_USER_DEF_REL_IN_ENTITY, langModel);
		}
		public virtual ocean.models.Model getParseErrExpectConst5Par() {
			return new DictionaryM(PARSE_ERR_EXPECT_CONST_5_PAR, langModel);
		}
		public virtual ocean.models.Model getHorizBorderAction() {
			return new DictionaryM(HORIZ_BORDER_ACTION, langModel);
		}
		public virtual ocean.models.Model getParamNameChanging() {
			return new DictionaryM(PARAM_NAME_CHANGING, langModel);
		}
		/// <summary>
		/// Even a short entry like this one gets a new instance on every call. Two calls return
		/// distinct objects, so code that compares results by reference will see them as different,
		/// even for the same key with langModel unchanged.
		/// </summary>
		public virtual ocean.models.Model getNo() {
			return new DictionaryM(NO, langModel);
		}
		public virtual ocean.models.Model getMinAppmenu() {
			return new DictionaryM(MIN_APPMENU, langModel);
		}
		public virtual ocean.models.Model getGeneratingXls() {
			return new DictionaryM(GENERATING_XLS, langModel);
		}
		public virtual ocean.models.Model getCreateDirTreeActionName() {
			return new DictionaryM(CREATE_DIR_TREE_ACTION_NAME, langModel);
		}
		/// <summary>
		/// Like the other single-argument getters, this one adds no data of its own beyond the key.
		/// Any identifier text that should appear alongside the entry must already be inside model1
		/// when the caller passes it in.
		/// </summary>
		public virtual ocean.models.Model getUserQueryWrongIdent(ocean.models.Model model1) {
			return new DictionaryM(USER_QUERY_WRONG_IDENT, langModel, model1);
		}
		/// <summary>
		/// The header argument is forwarded without inspection. Building model1 is entirely the
		/// caller's job, and this method does not look at the argument's content.
		/// </summary>
		public virtual ocean.models.Model getExprFormatHeader(ocean.models.Model model1) {
			return new DictionaryM(EXPR_FORMAT_HEADER, langModel, model1);
		}
		public virtual ocean.models.Model getChartPosHeightSubject() {
			return new DictionaryM(CHART_POS_HEIGHT_SUBJECT, langModel);
		}
		public virtual ocean.models.Model getValidationNumberWrongFormat() {
			return new DictionaryM(VALIDATION_NUMBER_WRONG_FORMAT, langModel);
		}
		public virtual ocean.models.Model getDeAppmenu() {
			return new DictionaryM(DE_APPMENU, langModel);
		}
		public virtual ocean.models.Model getChartGradientColor1() {
			return new DictionaryM(CHART_GRADIENT_COLOR1, langModel);
		}
		/// <summary>
		/// A caller reporting a missing mapping supplies the related value as model1. This getter
		/// only bundles it with the key and langModel, so no lookup of any mapping happens here.
		/// </summary>
		public virtual ocean.models.Model getParamMappingNotFound(ocean.models.Model model1) {
			return new DictionaryM(PARAM_MAPPING_NOT_FOUND, langModel, model1);
		}
		public virtual ocean.models.Model getUfnameTitle() {
			return new DictionaryM(UFNAME_TITLE, langModel);
		}
		public virtual ocean.models.Model getImageSizeWidthObject() {
			return new DictionaryM(IMAGE_SIZE_WIDTH_OBJECT, langModel);
		}
		public virtual ocean.models.Model getDataSourceHistBrowserDatasource() {
			return new DictionaryM(DATA_SOURCE_HIST_BROWSER_DATASOURCE, langModel);
		}
		public virtual ocean.models.Model getInsertData() {
			return new DictionaryM(INSERT_DATA, langModel);
		}
		public virtual ocean.models.Model getParseError() {
			return new DictionaryM(PARSE_ERROR, langModel);
		}
		public virtual ocean.models.Model getRemoveGroupItemMenu() {
			return new DictionaryM(REMOVE_GROUP_ITEM_MENU, langModel);
		}
		public virtual ocean.models.Model getNewMyDataAppmenu() {
			return new DictionaryM(NEW_MY_DATA_APPMENU, langModel);
		}
		/// <summary>
		/// model1 is the only per-call data besides the key. Passing a different model1 on each
		/// call gives separate DictionaryM objects that share the key and the current langModel.
		/// </summary>
		public virtual ocean.models.Model getAboutVersion(ocean.models.Model model1) {
			return new DictionaryM(ABOUT_VERSION, langModel, model1);
		}
		public virtual ocean.models.Model getRefreshAppmenu() {
			return new DictionaryM(REFRESH_APPMENU, langModel);
		}
		public virtual ocean.models.Model getEditChartDataAreaBg() {
			return new DictionaryM(EDIT_CHART_DATA_AREA_BG, langModel);
		}
		public virtual ocean.models.Model getAvgAppmenu() {
			return new DictionaryM(AVG_APPMENU, langModel);
		}
		public virtual ocean.models.Model getEditChartAxeXContextMenu() {
			return new DictionaryM(EDIT_CHART_AXE_X_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getPrevItemToolbar() {
			return new DictionaryM(PREV_ITEM_TOOLBAR, langModel);
		}
		public virtual ocean.models.Model getAddCountMenu() {
			return new DictionaryM(ADD_COUNT_MENU, langModel);
		}
		public virtual ocean.models.Model getSummeryAppmenu() {
			return new DictionaryM(SUMMERY_APPMENU, langModel);
		}
		public virtual ocean.models.Model getSaveRepAsActionName() {
			return new DictionaryM(SAVE_REP_AS_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getInvalidRightMargin() {
			return new DictionaryM(INVALID_RIGHT_MARGIN, langModel);
		}
		/// <summary>
		/// This is a separate key from getUfnameEmptyWarning and the other nearby entries. Getters
		/// never delegate to each other, so overriding or changing one of them affects no other
		/// getter.
		/// </summary>
		public virtual ocean.models.Model getUfexprEmptyName() {
			return new DictionaryM(UFEXPR_EMPTY_NAME, langModel);
		}
		public virtual ocean.models.Model getViewAppmenu() {
			return new DictionaryM(VIEW_APPMENU, langModel);
		}
		public virtual ocean.models.Model getParamsToolbarAppmenu() {
			return new DictionaryM(PARAMS_TOOLBAR_APPMENU, langModel);
		}
		public virtual ocean.models.Model getArabicIndicNumberFormatLabel() {
			return new DictionaryM(ARABIC_INDIC_NUMBER_FORMAT_LABEL, langModel);
		}
		public virtual ocean.models.Model getUfnameEmptyWarning() {
			return new DictionaryM(UFNAME_EMPTY_WARNING, langModel);
		}
		public virtual ocean.models.Model getFunctionDatePartMinuteOption() {
			return new DictionaryM(FUNCTION_DATE_PART_MINUTE_OPTION, langModel);
		}
		public virtual ocean.models.Model getSortAppmenu() {
			return new DictionaryM(SORT_APPMENU, langModel);
		}
		public virtual ocean.models.Model getEditChartHgrid() {
			return new DictionaryM(EDIT_CHART_HGRID, langModel);
		}
		public virtual ocean.models.Model getDatabaseName() {
			return new DictionaryM(DATABASE_NAME, langModel);
		}
		public virtual ocean.models.Model getServerConnect() {
			return new DictionaryM(SERVER_CONNECT, langModel);
		}
		public virtual ocean.models.Model getParseErrExpectEnvRef() {
			return new DictionaryM(PARSE_ERR_EXPECT_ENV_REF, langModel);
		}
		public virtual ocean.models.Model getEmptyExprRef() {
			return new DictionaryM(EMPTY_EXPR_REF, langModel);
		}
		public virtual ocean.models.Model getEditChartVgrid() {
			return new DictionaryM(EDIT_CHART_VGRID, langModel);
		}
		public virtual ocean.models.Model getPageFooterSubject() {
			return new DictionaryM(PAGE_FOOTER_SUBJECT, langModel);
		}
		public virtual ocean.models.Model getFunctionLocalPageNo() {
			return new DictionaryM(FUNCTION_LOCAL_PAGE_NO, langModel);
		}
		/// <summary>
		/// The single argument goes to the three-argument constructor. Calling the no-argument
		/// pattern instead would drop model1, because each getter chooses its constructor overload
		/// purely by how many arguments it passes.
		/// </summary>
		public virtual ocean.models.Model getRegisteredAddress(ocean.models.Model model1) {
			return new DictionaryM(REGISTERED_ADDRESS, langModel, model1);
		}
		public virtual ocean.models.Model getGroupByDialogLabel1() {
			return new DictionaryM(GROUP_BY_DIALOG_LABEL_1, langModel);
		}
		public virtual ocean.models.Model getInsertDataActionName() {
			return new DictionaryM(INSERT_DATA_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getExpressionErrorSyntatic() {
			return new DictionaryM(EXPRESSION_ERROR_SYNTATIC, langModel);
		}
		public virtual ocean.models.Model getParameterArg() {
			return new DictionaryM(PARAMETER_ARG, langModel);
		}
		public virtual ocean.models.Model getEditDefaultsFields() {
			return new DictionaryM(EDIT_DEFAULTS_FIELDS, langModel);
		}
		public virtual ocean.models.Model getChartDeleteContextMenu() {
			return new DictionaryM(CHART_DELETE_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getAboutCopyright() {
			return new DictionaryM(ABOUT_COPYRIGHT, langModel);
		}
		public virtual ocean.models.Model getColFormatFormats() {
			return new DictionaryM(COL_FORMAT_FORMATS, langModel);
		}
		public virtual ocean.models.Model getFormatChartElemAppmenu() {
			return new DictionaryM(FORMAT_CHART_ELEM_APPMENU, langModel);
		}
		public virtual ocean.models.Model getDatetimeTimeLabel() {
			return new DictionaryM(DATETIME_TIME_LABEL, langModel);
		}
		public virtual ocean.models.Model getDataSetType() {
			return new DictionaryM(DATA_SET_TYPE, langModel);
		}
		public virtual ocean.models.Model getPercentLabel() {
			return new DictionaryM(PERCENT_LABEL, langModel);
		}
		public virtual ocean.models.Model getSelectPageMsg() {
			return new DictionaryM(SELECT_PAGE_MSG, langModel);
		}
		public virtual ocean.models.Model getEditUserQueryTitle() {
			return new DictionaryM(EDIT_USER_QUERY_TITLE, langModel);
		}
		public virtual ocean.models.Model getStandardToolbarAppmenu() {
			return new DictionaryM(STANDARD_TOOLBAR_APPMENU, langModel);
		}
		public virtual ocean.models.Model getDataSet() {
			return new DictionaryM(DATA_SET, langModel);
		}
		public virtual ocean.models.Model getGreen() {
			return new DictionaryM(GREEN, langModel);
		}
		public virtual ocean.models.Model getEditChartElemContextMenu() {
			return new DictionaryM(EDIT_CHART_ELEM_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getAddOddlParam() {
			return new DictionaryM(ADD_ODDL_PARAM, langModel);
		}
		public virtual ocean.models.Model getDefault() {
			return new DictionaryM(DEFAULT, langModel);
		}
		/// <summary>
		/// C# is case-sensitive, so getType is a member distinct from object.GetType. It neither
		/// hides nor overrides GetType, and calls to GetType on a Dictionary still return the
		/// runtime type.
		/// </summary>
		public virtual ocean.models.Model getType() {
			return new DictionaryM(TYPE, langModel);
		}
		public virtual ocean.models.Model getExprToolbarAppmenu() {
			return new DictionaryM(EXPR_TOOLBAR_APPMENU, langModel);
		}
		public virtual ocean.models.Model getEditMenuName() {
			return new DictionaryM(EDIT_MENU_NAME, langModel);
		}
		/// <summary>
		/// model1 is forwarded as is. Related error entries below take a Model[] instead, so
		/// callers must pass a single model here and an array there, matching each getter's
		/// signature.
		/// </summary>
		public virtual ocean.models.Model getInvalidErrNeutrum(ocean.models.Model model1) {
			return new DictionaryM(INVALID_ERR_NEUTRUM, langModel, model1);
		}
		public virtual ocean.models.Model getAddRegistrationKey() {
			return new DictionaryM(ADD_REGISTRATION_KEY, langModel);
		}
		public virtual ocean.models.Model getShowSeparateFolder() {
			return new DictionaryM(SHOW_SEPARATE_FOLDER, langModel);
		}
		/// <summary>
		/// The caller-supplied model1 is combined with the key in the new DictionaryM. langModel is
		/// read at the moment of the call, so if it is reassigned between two calls, only the later
		/// call's model receives the new value.
		/// </summary>
		public virtual ocean.models.Model getRegisteredVersionTitle(ocean.models.Model model1) {
			return new DictionaryM(REGISTERED_VERSION_TITLE, langModel, model1);
		}
		public virtual ocean.models.Model getSet() {
			return new DictionaryM(SET, langModel);
		}
		public virtual ocean.models.Model getParseErrExpectOper() {
			return new DictionaryM(PARSE_ERR_EXPECT_OPER, langModel);
		}
		public virtual ocean.models.Model getChartFormattingDialogTitle() {
			return new DictionaryM(CHART_FORMATTING_DIALOG_TITLE, langModel);
		}
		public virtual ocean.models.Model getAddCountActionName() {
			return new DictionaryM(ADD_COUNT_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getSelectZoomDialogName() {
			return new DictionaryM(SELECT_ZOOM_DIALOG_NAME, langModel);
		}
		public virtual ocean.models.Model getImageSizeHeightSubject() {
			return new DictionaryM(IMAGE_SIZE_HEIGHT_SUBJECT, langModel);
		}
		public virtual ocean.models.Model getShowSeparateUserDefRel() {
			return new DictionaryM(SHOW_SEPARATE_USER_DEF_REL, langModel);
		}
		public virtual ocean.models.Model getUfexprDialogTitle() {
			return new DictionaryM(UFEXPR_DIALOG_TITLE, langModel);
		}
		/// <summary>
		/// This getter takes an array, so its argument reaches the DictionaryM constructor overload
		/// that accepts Model[]. An empty array, or a null reference typed Model[], still goes to
		/// that overload and never to the two-argument one. The getter does not check the array's
		/// length or copy it before passing it on.
		/// </summary>
		public virtual ocean.models.Model getLesserIncErrMasculinum(ocean.models.Model[] models) {
			return new DictionaryM(LESSER_INC_ERR_MASCULINUM, langModel, models);
		}
		public virtual ocean.models.Model getSelectPageActionName() {
			return new DictionaryM(SELECT_PAGE_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getOpenToolbar() {
			return new DictionaryM(OPEN_TOOLBAR, langModel);
		}
		public virtual ocean.models.Model getChartSerieNameObject() {
			return new DictionaryM(CHART_SERIE_NAME_OBJECT, langModel);
		}
		public virtual ocean.models.Model getMinFilterLabel() {
			return new DictionaryM(MIN_FILTER_LABEL, langModel);
		}
		public virtual ocean.models.Model getPrivilegeGroups() {
			return new DictionaryM(PRIVILEGE_GROUPS, langModel);
		}
		public virtual ocean.models.Model getInsertMenuName() {
			return new DictionaryM(INSERT_MENU_NAME, langModel);
		}
		public virtual ocean.models.Model getBoldName() {
			return new DictionaryM(BOLD_NAME, langModel);
		}
		public virtual ocean.models.Model getExportSubmenuName() {
			return new DictionaryM(EXPORT_SUBMENU_NAME, langModel);
		}
		public virtual ocean.models.Model getLinespacingAtSubject() {
			return new DictionaryM(LINESPACING_AT_SUBJECT, langModel);
		}
		public virtual ocean.models.Model getInsertPageNumberAlignTxt() {
			return new DictionaryM(INSERT_PAGE_NUMBER_ALIGN_TXT, langModel);
		}
		public virtual ocean.models.Model getParAlignCenter() {
			return new DictionaryM(PAR_ALIGN_CENTER, langModel);
		}
		public virtual ocean.models.Model getDel() {
			return new DictionaryM(DEL, langModel);
		}
		public virtual ocean.models.Model getEditChartBackground() {
			return new DictionaryM(EDIT_CHART_BACKGROUND, langModel);
		}
		public virtual ocean.models.Model getCutActionName() {
			return new DictionaryM(CUT_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getSpacingAfterObject() {
			return new DictionaryM(SPACING_AFTER_OBJECT, langModel);
		}
		public virtual ocean.models.Model getRepositoryToolbar() {
			return new DictionaryM(REPOSITORY_TOOLBAR, langModel);
		}
		/// <summary>
		/// Like the other Model[] getters, it forwards the array reference as received, with no
		/// count check. How many elements DictionaryM expects for this key is not enforced at this
		/// level, so a short or long array passes through unchanged.
		/// </summary>
		public virtual ocean.models.Model getGreaterExcErrFemininum(ocean.models.Model[] models) {
			return new DictionaryM(GREATER_EXC_ERR_FEMININUM, langModel, models);
		}
		public virtual ocean.models.Model getLinkName() {
			return new DictionaryM(LINK_NAME, langModel);
		}
		public virtual ocean.models.Model getDialogFileExists() {
			return new DictionaryM(DIALOG_FILE_EXISTS, langModel);
		}
		public virtual ocean.models.Model getSeparateUfnBoth() {
			return new DictionaryM(SEPARATE_UFN_BOTH, langModel);
		}
		public virtual ocean.models.Model getEditChartHgridContextMenu() {
			return new DictionaryM(EDIT_CHART_HGRID_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getOpenDialogTitle() {
			return new DictionaryM(OPEN_DIALOG_TITLE, langModel);
		}
		public virtual ocean.models.Model getFunctionDateCreateTimeDesc() {
			return new DictionaryM(FUNCTION_DATE_CREATE_TIME_DESC, langModel);
		}
		/// <summary>
		/// Only this save variant takes model1; getAssociatedUfnFileMessage uses a different key
		/// with no argument. The choice between them is made by the caller, not derived from the
		/// presence of a model.
		/// </summary>
		public virtual ocean.models.Model getSaveAssociatedUfnFileMessage(ocean.models.Model model1) {
			return new DictionaryM(SAVE_ASSOCIATED_UFN_FILE_MESSAGE, langModel, model1);
		}
		public virtual ocean.models.Model getInsertActionName() {
			return new DictionaryM(INSERT_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getNewCondSelMenu() {
			return new DictionaryM(NEW_COND_SEL_MENU, langModel);
		}
		public virtual ocean.models.Model getRegisteredSdkVersion() {
			return new DictionaryM(REGISTERED_SDK_VERSION, langModel);
		}
		public virtual ocean.models.Model getExternalLinkEditTitle() {
			return new DictionaryM(EXTERNAL_LINK_EDIT_TITLE, langModel);
		}
		public virtual ocean.models.Model getChartData() {
			return new DictionaryM(CHART_DATA, langModel);
		}
		public virtual ocean.models.Model getFunctionLocalOddRow() {
			return new DictionaryM(FUNCTION_LOCAL_ODD_ROW, langModel);
		}
		public virtual ocean.models.Model getIncorrectFileType() {
			return new DictionaryM(INCORRECT_FILE_TYPE, langModel);
		}
		public virtual ocean.models.Model getDataMenuName() {
			return new DictionaryM(DATA_MENU_NAME, langModel);
		}
		public virtual ocean.models.Model getViewMenuName() {
			return new DictionaryM(VIEW_MENU_NAME, langModel);
		}
		public virtual ocean.models.Model getPrinterError() {
			return new DictionaryM(PRINTER_ERROR, langModel);
		}
		public virtual ocean.models.Model getPasteNodeTreeContextMenu() {
			return new DictionaryM(PASTE_NODE_TREE_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getColFormatBreakSymbol() {
			return new DictionaryM(COL_FORMAT_BREAK_SYMBOL, langModel);
		}
		public virtual ocean.models.Model getFunctionConstType() {
			return new DictionaryM(FUNCTION_CONST_TYPE, langModel);
		}
		public virtual ocean.models.Model getXlsFileFilterDescr() {
			return new DictionaryM(XLS_FILE_FILTER_DESCR, langModel);
		}
		public virtual ocean.models.Model getUserDefRelFromEnt() {
			return new DictionaryM(USER_DEF_REL_FROM_ENT, langModel);
		}
		public virtual ocean.models.Model getConfigSaveFileActionName() {
			return new DictionaryM(CONFIG_SAVE_FILE_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getChartHgridLineVisible() {
			return new DictionaryM(CHART_HGRID_LINE_VISIBLE, langModel);
		}
		/// <summary>
		/// The validation detail is expected to arrive in model1. This method forwards it and
		/// performs no schema check of its own.
		/// </summary>
		public virtual ocean.models.Model getXsdInvalidChildrenError(ocean.models.Model model1) {
			return new DictionaryM(XSD_INVALID_CHILDREN_ERROR, langModel, model1);
		}
		public virtual ocean.models.Model getCreateReportTreeActionName() {
			return new DictionaryM(CREATE_REPORT_TREE_ACTION_NAME, langModel);
		}
		public virtual ocean.models.Model getAboutTitle() {
			return new DictionaryM(ABOUT_TITLE, langModel);
		}
		public virtual ocean.models.Model getQueryFixerEntitiesNoReference() {
			return new DictionaryM(QUERY_FIXER_ENTITIES_NO_REFERENCE, langModel);
		}
		public virtual ocean.models.Model getSetPrivilegeGroup() {
			return new DictionaryM(SET_PRIVILEGE_GROUP, langModel);
		}
		/// <summary>
		/// Array-taking like getLesserIncErrMasculinum and getGreaterExcErrFemininum, but it uses
		/// its own key constant. Swapping which getter is called changes only the key handed to
		/// DictionaryM; the array is handled the same way by all three.
		/// </summary>
		public virtual ocean.models.Model getLesserExcErrFemininum(ocean.models.Model[] models) {
			return new DictionaryM(LESSER_EXC_ERR_FEMININUM, langModel, models);
		}
		public virtual ocean.models.Model getEditChartContextMenu() {
			return new DictionaryM(EDIT_CHART_CONTEXT_MENU, langModel);
		}
		public virtual ocean.models.Model getShadeName() {
			return new DictionaryM(SHADE_NAME, langModel);
		}
		public virtual ocean.models.Model getDocumentListName() {
			return new DictionaryM(DOCUMENT_LIST_NAME, langModel);
		}
		public virtual ocean.models.Model getFunctionMathematicDivDesc() {
			return new DictionaryM(FUNCTION_MATHEMATIC_DIV_DESC, langModel);
		}
		public virtual ocean.models.Model getFunctionMathematicType() {
			return new DictionaryM(FUNCTION_MATHEMATIC_TYPE, langModel);
		}
		public virtual ocean.models.Model getChartTitleVisible() {
			return new DictionaryM(CHART_TITLE_VISIBLE, langModel);
		}
		public virtual ocean.models.Model getParseErrExpectGroupByForExpr() {
			return new DictionaryM(PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR, langModel);
		}
		public virtual ocean.models.Model getRetrieveProcInfo() {
			return new DictionaryM(RETRIEVE_PROC_INFO, langModel);
		}
		public virtual ocean.models.Model getLocalErrorFolioExpectNumber() {
			return new DictionaryM(LOCAL_ERROR_FOLIO_EXPECT_NUMBER, langModel);
		}
		public virtual ocean.models.Model getFilterNotValidExpr() {
			return new DictionaryM(FILTER_NOT_VALID_EXPR, langModel);
		}
		public virtual ocean.models.Model getListingToolbarAppmenu() {
			return new DictionaryM(LISTING_TOOLBAR_APPMENU, langModel);
		}
		/// <summary>
		/// No-argument counterpart of the save message above. Because it uses the two-argument
		/// constructor, no caller-supplied model can be attached to this entry through this getter.
		/// </summary>
		public virtual ocean.models.Model getAssociatedUfnFileMessage() {
			return new DictionaryM(ASSOCIATED_UFN_FILE_MESSAGE, langModel);
		}
		public virtual ocean.models.Model getLangAppmenu() {
			return new DictionaryM(LANG_APPMENU, langModel);
		}
		public virtual ocean.models.Model getPrivilegesDialogName() {
			return new DictionaryM(PRIVILEGES_DIALOG_NAME, langModel);
		}
		public virtual ocean.models.Model getUserDefRelManyToMany() {
			return new DictionaryM(USER_DEF_REL_MANY_TO_MANY, langModel);
		}
		public virtual ocean.models.Model getIncoherentHorizontalMargins() {
			return new DictionaryM(INCOHERENT_HORIZONTAL_MARGINS, langModel);
		}
		public virtual ocean.models.Model getFunctionConversionIntDesc() {
			return new DictionaryM(FUNCTION_CONVERSION_INT_DESC, langModel);
		}
		public virtual ocean.models.Model getInsertPageNumberPlaceFooter() {
			return new DictionaryM(INSERT_PAGE_NUMBER_PLACE_FOOTER, langModel);
		}
		public virtual ocean.models.Model getColFormatSeparatorSubject() {
			return new DictionaryM(COL_FORMAT_SEPARATOR_SUBJECT, langModel);
		}
		/// <summary>
		/// The missing attribute's model is passed through as model1. A null value is not
		/// intercepted here, since the getter contains no guard.
		/// </summary>
		public virtual ocean.models.Model getXsdMissingAttributeError(ocean.models.Model model1) {
			return new DictionaryM(XSD_MISSING_ATTRIBUTE_ERROR, langModel, model1);
		}
		public virtual ocean.models.Model getInsertProcedure() {
			return new DictionaryM(INSERT_PROCEDURE, langModel);
		}
		/// <summary>
		/// Every getter is an instance method that reads langModel through the current object. So
		/// none can be called statically, and each result reflects the langModel value of the
		/// particular Dictionary instance it was called on.
		/// </summary>
		public virtual ocean.models.Model getEditReportParam() {
			return new DictionaryM(EDIT_REPORT_PARAM, langModel);
		}
	}
}
