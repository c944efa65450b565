using static ocean.dictionary.DictionaryInterface;
namespace elmevio.ui.lang {
	/**
	 * @class Dictionary
	 */
	public partial class Dictionary {
		/// <summary>
		/// Each getter builds a new DictionaryM from one key constant and the shared langModel. Two
		/// calls therefore never return the same instance, so callers that compare the results must
		/// not rely on reference equality.
		/// </summary>
		public virtual ocean.models.Model getChartTitleObject() {
			ocean.models.Model ret;
			// langModel is read when this call is made, not cached inside the getter, so whatever
			// langModel holds at that moment is what the new DictionaryM is given.
			ret = new DictionaryM(CHART_TITLE_OBJECT, langModel);
			return ret;
		}
		/// <summary>
		/// The getters are virtual, so a subclass can override a single label without touching the
		/// others. This getter returns the model for OPEN_UFN_ACTION_NAME.
		/// </summary>
		public virtual ocean.models.Model getOpenUfnActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(OPEN_UFN_ACTION_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getTableInsertRow() {
			ocean.models.Model ret;
			ret = new DictionaryM(TABLE_INSERT_ROW, langModel);
			return ret;
		}
		public virtual ocean.models.Model getPrivilegesAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(PRIVILEGES_APPMENU, langModel);
			return ret;
		}
		/// <summary>
		/// XML_ERROR_INCORRECT_USER_RELATION takes no argument, unlike the XSD_* error getters,
		/// which each take one model.
		/// </summary>
		public virtual ocean.models.Model getXmlErrorIncorrectUserRelation() {
			ocean.models.Model ret;
			ret = new DictionaryM(XML_ERROR_INCORRECT_USER_RELATION, langModel);
			return ret;
		}
		public virtual ocean.models.Model getUserPasswdConfirmObject() {
			ocean.models.Model ret;
			ret = new DictionaryM(USER_PASSWD_CONFIRM_OBJECT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getPdfObject() {
			ocean.models.Model ret;
			ret = new DictionaryM(PDF_OBJECT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionConversionRoundDesc() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_CONVERSION_ROUND_DESC, langModel);
			return ret;
		}
		public virtual ocean.models.Model getImagePreserveRatio() {
			ocean.models.Model ret;
			ret = new DictionaryM(IMAGE_PRESERVE_RATIO, langModel);
			return ret;
		}
		public virtual ocean.models.Model getPdValueListArgKind() {
			ocean.models.Model ret;
			ret = new DictionaryM(PD_VALUE_LIST_ARG_KIND, langModel);
			return ret;
		}
		public virtual ocean.models.Model getRefreshingData() {
			ocean.models.Model ret;
			ret = new DictionaryM(REFRESHING_DATA, langModel);
			return ret;
		}
		public virtual ocean.models.Model getSetPrimaryKeys() {
			ocean.models.Model ret;
			ret = new DictionaryM(SET_PRIMARY_KEYS, langModel);
			return ret;
		}
		/// <summary>
		/// model1 is forwarded unchanged as the single fill-in value for
		/// QUERY_FIXER_STACK_UNK_ENTITY_AT_POS. Any formatting of that value is left to DictionaryM
		/// and the model itself.
		/// </summary>
		public virtual ocean.models.Model getQueryFixerStackUnkEntityAtPos(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(QUERY_FIXER_STACK_UNK_ENTITY_AT_POS, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getSearchDirection() {
			ocean.models.Model ret;
			ret = new DictionaryM(SEARCH_DIRECTION, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionTextStrcatDesc() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_TEXT_STRCAT_DESC, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDeleteChartElemAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(DELETE_CHART_ELEM_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDataSourceAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(DATA_SOURCE_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFilterExtExprLabel() {
			ocean.models.Model ret;
			ret = new DictionaryM(FILTER_EXT_EXPR_LABEL, langModel);
			return ret;
		}
		/// <summary>
		/// SELECTED_ENTITY_FIELDS_NUM takes one argument model. Passing a model rather than a plain
		/// value lets DictionaryM read whatever the model holds at the time the text is built.
		/// </summary>
		public virtual ocean.models.Model getSelectedEntityFieldsNum(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(SELECTED_ENTITY_FIELDS_NUM, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getRightMargin() {
			ocean.models.Model ret;
			ret = new DictionaryM(RIGHT_MARGIN, langModel);
			return ret;
		}
		public virtual ocean.models.Model getShowUserDefRelInEntity() {
			ocean.models.Model ret;
			ret = new DictionaryM(SHOW_USER_DEF_REL_IN_ENTITY, langModel);
			return ret;
		}
		/// <summary>
		/// The digit in PARSE_ERR_EXPECT_CONST_5_PAR is part of the key name. It is not a value
		/// passed to DictionaryM.
		/// </summary>
		public virtual ocean.models.Model getParseErrExpectConst5Par() {
			ocean.models.Model ret;
			ret = new DictionaryM(PARSE_ERR_EXPECT_CONST_5_PAR, langModel);
			return ret;
		}
		public virtual ocean.models.Model getHorizBorderAction() {
			ocean.models.Model ret;
			ret = new DictionaryM(HORIZ_BORDER_ACTION, langModel);
			return ret;
		}
		public virtual ocean.models.Model getParamNameChanging() {
			ocean.models.Model ret;
			ret = new DictionaryM(PARAM_NAME_CHANGING, langModel);
			return ret;
		}
		/// <summary>
		/// Short keys such as NO, SET, DEL, TYPE and DEFAULT follow the same pattern as the longer
		/// keys. The method name only mirrors the constant, and the constant is what DictionaryM
		/// receives.
		/// </summary>
		public virtual ocean.models.Model getNo() {
			ocean.models.Model ret;
			ret = new DictionaryM(NO, langModel);
			return ret;
		}
		public virtual ocean.models.Model getMinAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(MIN_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getGeneratingXls() {
			ocean.models.Model ret;
			ret = new DictionaryM(GENERATING_XLS, langModel);
			return ret;
		}
		public virtual ocean.models.Model getCreateDirTreeActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(CREATE_DIR_TREE_ACTION_NAME, langModel);
			return ret;
		}
		/// <summary>
		/// USER_QUERY_WRONG_IDENT uses the three-argument DictionaryM constructor. Callers must
		/// supply model1, because there is no overload here that omits it.
		/// </summary>
		public virtual ocean.models.Model getUserQueryWrongIdent(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(USER_QUERY_WRONG_IDENT, langModel, model1);
			return ret;
		}
		/// <summary>
		/// model1 fills EXPR_FORMAT_HEADER. It is handed on exactly as received and is not copied
		/// or checked first.
		/// </summary>
		public virtual ocean.models.Model getExprFormatHeader(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(EXPR_FORMAT_HEADER, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getChartPosHeightSubject() {
			ocean.models.Model ret;
			ret = new DictionaryM(CHART_POS_HEIGHT_SUBJECT, langModel);
			return ret;
		}
		/// <summary>
		/// VALIDATION_NUMBER_WRONG_FORMAT carries no argument, so the rejected input is not
		/// embedded in the text by this getter.
		/// </summary>
		public virtual ocean.models.Model getValidationNumberWrongFormat() {
			ocean.models.Model ret;
			ret = new DictionaryM(VALIDATION_NUMBER_WRONG_FORMAT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDeAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(DE_APPMENU, langModel);
			return ret;
		}
		/// <summary>
		/// CHART_GRADIENT_COLOR1 is a key constant. The trailing 1 belongs to the name and is not
		/// an index passed in.
		/// </summary>
		public virtual ocean.models.Model getChartGradientColor1() {
			ocean.models.Model ret;
			ret = new DictionaryM(CHART_GRADIENT_COLOR1, langModel);
			return ret;
		}
		/// <summary>
		/// PARAM_MAPPING_NOT_FOUND carries one argument model. Like every getter in this class, it
		/// builds a new DictionaryM on each call.
		/// </summary>
		public virtual ocean.models.Model getParamMappingNotFound(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(PARAM_MAPPING_NOT_FOUND, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getUfnameTitle() {
			ocean.models.Model ret;
			ret = new DictionaryM(UFNAME_TITLE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getImageSizeWidthObject() {
			ocean.models.Model ret;
			ret = new DictionaryM(IMAGE_SIZE_WIDTH_OBJECT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDataSourceHistBrowserDatasource() {
			ocean.models.Model ret;
			ret = new DictionaryM(DATA_SOURCE_HIST_BROWSER_DATASOURCE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getInsertData() {
			ocean.models.Model ret;
			ret = new DictionaryM(INSERT_DATA, langModel);
			return ret;
		}
		/// <summary>
		/// PARSE_ERROR is the general parse message. The PARSE_ERR_EXPECT_* getters are separate
		/// keys, and none of them takes arguments.
		/// </summary>
		public virtual ocean.models.Model getParseError() {
			ocean.models.Model ret;
			ret = new DictionaryM(PARSE_ERROR, langModel);
			return ret;
		}
		public virtual ocean.models.Model getRemoveGroupItemMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(REMOVE_GROUP_ITEM_MENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getNewMyDataAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(NEW_MY_DATA_APPMENU, langModel);
			return ret;
		}
		/// <summary>
		/// model1 fills ABOUT_VERSION. The getter takes no version value of its own, so the caller
		/// decides what the model holds.
		/// </summary>
		public virtual ocean.models.Model getAboutVersion(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(ABOUT_VERSION, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getRefreshAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(REFRESH_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditChartDataAreaBg() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_CHART_DATA_AREA_BG, langModel);
			return ret;
		}
		public virtual ocean.models.Model getAvgAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(AVG_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditChartAxeXContextMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_CHART_AXE_X_CONTEXT_MENU, langModel);
			return ret;
		}
		/// <summary>
		/// Toolbar, menu and context-menu labels are separate keys even when their wording may be
		/// alike. Each getter maps to exactly one constant.
		/// </summary>
		public virtual ocean.models.Model getPrevItemToolbar() {
			ocean.models.Model ret;
			ret = new DictionaryM(PREV_ITEM_TOOLBAR, langModel);
			return ret;
		}
		public virtual ocean.models.Model getAddCountMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(ADD_COUNT_MENU, langModel);
			return ret;
		}
		/// <summary>
		/// The spelling SUMMERY_APPMENU belongs to the key constant itself. Renaming either the
		/// getter or the constant breaks the pairing between them and the callers that use them.
		/// </summary>
		public virtual ocean.models.Model getSummeryAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(SUMMERY_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getSaveRepAsActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(SAVE_REP_AS_ACTION_NAME, langModel);
			return ret;
		}
		/// <summary>
		/// INVALID_RIGHT_MARGIN is the error text, while getRightMargin returns the plain label.
		/// These are two distinct keys.
		/// </summary>
		public virtual ocean.models.Model getInvalidRightMargin() {
			ocean.models.Model ret;
			ret = new DictionaryM(INVALID_RIGHT_MARGIN, langModel);
			return ret;
		}
		/// <summary>
		/// UFEXPR_EMPTY_NAME has no arguments. It is a separate key from UFNAME_EMPTY_WARNING.
		/// </summary>
		public virtual ocean.models.Model getUfexprEmptyName() {
			ocean.models.Model ret;
			ret = new DictionaryM(UFEXPR_EMPTY_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getViewAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(VIEW_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getParamsToolbarAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(PARAMS_TOOLBAR_APPMENU, langModel);
			return ret;
		}
		/// <summary>
		/// A new model is created on every call, so a caller that binds it to a control should hold
		/// on to the instance instead of calling the getter again for each refresh.
		/// </summary>
		public virtual ocean.models.Model getArabicIndicNumberFormatLabel() {
			ocean.models.Model ret;
			ret = new DictionaryM(ARABIC_INDIC_NUMBER_FORMAT_LABEL, langModel);
			return ret;
		}
		/// <summary>
		/// UFNAME_EMPTY_WARNING is a fixed text, separate from UFEXPR_EMPTY_NAME.
		/// </summary>
		public virtual ocean.models.Model getUfnameEmptyWarning() {
			ocean.models.Model ret;
			ret = new DictionaryM(UFNAME_EMPTY_WARNING, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionDatePartMinuteOption() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_DATE_PART_MINUTE_OPTION, langModel);
			return ret;
		}
		public virtual ocean.models.Model getSortAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(SORT_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditChartHgrid() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_CHART_HGRID, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDatabaseName() {
			ocean.models.Model ret;
			ret = new DictionaryM(DATABASE_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getServerConnect() {
			ocean.models.Model ret;
			ret = new DictionaryM(SERVER_CONNECT, langModel);
			return ret;
		}
		/// <summary>
		/// PARSE_ERR_EXPECT_ENV_REF is a fixed text with no fill-in values.
		/// </summary>
		public virtual ocean.models.Model getParseErrExpectEnvRef() {
			ocean.models.Model ret;
			ret = new DictionaryM(PARSE_ERR_EXPECT_ENV_REF, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEmptyExprRef() {
			ocean.models.Model ret;
			ret = new DictionaryM(EMPTY_EXPR_REF, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditChartVgrid() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_CHART_VGRID, langModel);
			return ret;
		}
		public virtual ocean.models.Model getPageFooterSubject() {
			ocean.models.Model ret;
			ret = new DictionaryM(PAGE_FOOTER_SUBJECT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionLocalPageNo() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_LOCAL_PAGE_NO, langModel);
			return ret;
		}
		/// <summary>
		/// model1 is passed through as the sole argument for REGISTERED_ADDRESS.
		/// </summary>
		public virtual ocean.models.Model getRegisteredAddress(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(REGISTERED_ADDRESS, langModel, model1);
			return ret;
		}
		/// <summary>
		/// GROUP_BY_DIALOG_LABEL_1 is one fixed key. This getter takes no label number as a
		/// parameter.
		/// </summary>
		public virtual ocean.models.Model getGroupByDialogLabel1() {
			ocean.models.Model ret;
			ret = new DictionaryM(GROUP_BY_DIALOG_LABEL_1, langModel);
			return ret;
		}
		public virtual ocean.models.Model getInsertDataActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(INSERT_DATA_ACTION_NAME, langModel);
			return ret;
		}
		/// <summary>
		/// EXPRESSION_ERROR_SYNTATIC is used as it is spelled. The key must match its constant
		/// exactly.
		/// </summary>
		public virtual ocean.models.Model getExpressionErrorSyntatic() {
			ocean.models.Model ret;
			ret = new DictionaryM(EXPRESSION_ERROR_SYNTATIC, langModel);
			return ret;
		}
		public virtual ocean.models.Model getParameterArg() {
			ocean.models.Model ret;
			ret = new DictionaryM(PARAMETER_ARG, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditDefaultsFields() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_DEFAULTS_FIELDS, langModel);
			return ret;
		}
		public virtual ocean.models.Model getChartDeleteContextMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(CHART_DELETE_CONTEXT_MENU, langModel);
			return ret;
		}
		/// <summary>
		/// ABOUT_COPYRIGHT takes no argument, while ABOUT_VERSION takes one model.
		/// </summary>
		public virtual ocean.models.Model getAboutCopyright() {
			ocean.models.Model ret;
			ret = new DictionaryM(ABOUT_COPYRIGHT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getColFormatFormats() {
			ocean.models.Model ret;
			ret = new DictionaryM(COL_FORMAT_FORMATS, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFormatChartElemAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(FORMAT_CHART_ELEM_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDatetimeTimeLabel() {
			ocean.models.Model ret;
			ret = new DictionaryM(DATETIME_TIME_LABEL, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDataSetType() {
			ocean.models.Model ret;
			ret = new DictionaryM(DATA_SET_TYPE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getPercentLabel() {
			ocean.models.Model ret;
			ret = new DictionaryM(PERCENT_LABEL, langModel);
			return ret;
		}
		public virtual ocean.models.Model getSelectPageMsg() {
			ocean.models.Model ret;
			ret = new DictionaryM(SELECT_PAGE_MSG, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditUserQueryTitle() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_USER_QUERY_TITLE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getStandardToolbarAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(STANDARD_TOOLBAR_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDataSet() {
			ocean.models.Model ret;
			ret = new DictionaryM(DATA_SET, langModel);
			return ret;
		}
		public virtual ocean.models.Model getGreen() {
			ocean.models.Model ret;
			ret = new DictionaryM(GREEN, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditChartElemContextMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_CHART_ELEM_CONTEXT_MENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getAddOddlParam() {
			ocean.models.Model ret;
			ret = new DictionaryM(ADD_ODDL_PARAM, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDefault() {
			ocean.models.Model ret;
			ret = new DictionaryM(DEFAULT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getType() {
			ocean.models.Model ret;
			ret = new DictionaryM(TYPE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getExprToolbarAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(EXPR_TOOLBAR_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditMenuName() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_MENU_NAME, langModel);
			return ret;
		}
		/// <summary>
		/// The one argument is passed to DictionaryM beside langModel for filling into the
		/// INVALID_ERR_NEUTRUM text. This getter does not check it for null.
		/// </summary>
		public virtual ocean.models.Model getInvalidErrNeutrum(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(INVALID_ERR_NEUTRUM, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getAddRegistrationKey() {
			ocean.models.Model ret;
			ret = new DictionaryM(ADD_REGISTRATION_KEY, langModel);
			return ret;
		}
		public virtual ocean.models.Model getShowSeparateFolder() {
			ocean.models.Model ret;
			ret = new DictionaryM(SHOW_SEPARATE_FOLDER, langModel);
			return ret;
		}
		/// <summary>
		/// REGISTERED_VERSION_TITLE takes one argument model, forwarded unchanged.
		/// </summary>
		public virtual ocean.models.Model getRegisteredVersionTitle(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(REGISTERED_VERSION_TITLE, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getSet() {
			ocean.models.Model ret;
			ret = new DictionaryM(SET, langModel);
			return ret;
		}
		/// <summary>
		/// PARSE_ERR_EXPECT_OPER uses the two-argument constructor, so no operator text can be
		/// filled in by this getter.
		/// </summary>
		public virtual ocean.models.Model getParseErrExpectOper() {
			ocean.models.Model ret;
			ret = new DictionaryM(PARSE_ERR_EXPECT_OPER, langModel);
			return ret;
		}
		public virtual ocean.models.Model getChartFormattingDialogTitle() {
			ocean.models.Model ret;
			ret = new DictionaryM(CHART_FORMATTING_DIALOG_TITLE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getAddCountActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(ADD_COUNT_ACTION_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getSelectZoomDialogName() {
			ocean.models.Model ret;
			ret = new DictionaryM(SELECT_ZOOM_DIALOG_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getImageSizeHeightSubject() {
			ocean.models.Model ret;
			ret = new DictionaryM(IMAGE_SIZE_HEIGHT_SUBJECT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getShowSeparateUserDefRel() {
			ocean.models.Model ret;
			ret = new DictionaryM(SHOW_SEPARATE_USER_DEF_REL, langModel);
			return ret;
		}
		public virtual ocean.models.Model getUfexprDialogTitle() {
			ocean.models.Model ret;
			ret = new DictionaryM(UFEXPR_DIALOG_TITLE, langModel);
			return ret;
		}
		/// <summary>
		/// The array overload of DictionaryM receives the caller's models array itself. This getter
		/// adds no length check, so the number of entries the caller passes has to match what the
		/// LESSER_INC_ERR_MASCULINUM text expects.
		/// </summary>
		public virtual ocean.models.Model getLesserIncErrMasculinum(ocean.models.Model[] models) {
			ocean.models.Model ret;
			ret = new DictionaryM(LESSER_INC_ERR_MASCULINUM, langModel, models);
			return ret;
		}
		public virtual ocean.models.Model getSelectPageActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(SELECT_PAGE_ACTION_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getOpenToolbar() {
			ocean.models.Model ret;
			ret = new DictionaryM(OPEN_TOOLBAR, langModel);
			return ret;
		}
		public virtual ocean.models.Model getChartSerieNameObject() {
			ocean.models.Model ret;
			ret = new DictionaryM(CHART_SERIE_NAME_OBJECT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getMinFilterLabel() {
			ocean.models.Model ret;
			ret = new DictionaryM(MIN_FILTER_LABEL, langModel);
			return ret;
		}
		public virtual ocean.models.Model getPrivilegeGroups() {
			ocean.models.Model ret;
			ret = new DictionaryM(PRIVILEGE_GROUPS, langModel);
			return ret;
		}
		public virtual ocean.models.Model getInsertMenuName() {
			ocean.models.Model ret;
			ret = new DictionaryM(INSERT_MENU_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getBoldName() {
			ocean.models.Model ret;
			ret = new DictionaryM(BOLD_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getExportSubmenuName() {
			ocean.models.Model ret;
			ret = new DictionaryM(EXPORT_SUBMENU_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getLinespacingAtSubject() {
			ocean.models.Model ret;
			ret = new DictionaryM(LINESPACING_AT_SUBJECT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getInsertPageNumberAlignTxt() {
			ocean.models.Model ret;
			ret = new DictionaryM(INSERT_PAGE_NUMBER_ALIGN_TXT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getParAlignCenter() {
			ocean.models.Model ret;
			ret = new DictionaryM(PAR_ALIGN_CENTER, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDel() {
			ocean.models.Model ret;
			ret = new DictionaryM(DEL, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditChartBackground() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_CHART_BACKGROUND, langModel);
			return ret;
		}
		public virtual ocean.models.Model getCutActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(CUT_ACTION_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getSpacingAfterObject() {
			ocean.models.Model ret;
			ret = new DictionaryM(SPACING_AFTER_OBJECT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getRepositoryToolbar() {
			ocean.models.Model ret;
			ret = new DictionaryM(REPOSITORY_TOOLBAR, langModel);
			return ret;
		}
		/// <summary>
		/// GREATER_EXC_ERR_FEMININUM takes its arguments as an array, not as a single model. The
		/// array reference goes to DictionaryM unchanged, so changing its contents after this call
		/// is not guarded against here.
		/// </summary>
		public virtual ocean.models.Model getGreaterExcErrFemininum(ocean.models.Model[] models) {
			ocean.models.Model ret;
			ret = new DictionaryM(GREATER_EXC_ERR_FEMININUM, langModel, models);
			return ret;
		}
		public virtual ocean.models.Model getLinkName() {
			ocean.models.Model ret;
			ret = new DictionaryM(LINK_NAME, langModel);
			return ret;
		}
		/// <summary>
		/// DIALOG_FILE_EXISTS takes no argument, so no file name is filled in by this getter.
		/// </summary>
		public virtual ocean.models.Model getDialogFileExists() {
			ocean.models.Model ret;
			ret = new DictionaryM(DIALOG_FILE_EXISTS, langModel);
			return ret;
		}
		public virtual ocean.models.Model getSeparateUfnBoth() {
			ocean.models.Model ret;
			ret = new DictionaryM(SEPARATE_UFN_BOTH, langModel);
			return ret;
		}
		public virtual ocean.models.Model getEditChartHgridContextMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_CHART_HGRID_CONTEXT_MENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getOpenDialogTitle() {
			ocean.models.Model ret;
			ret = new DictionaryM(OPEN_DIALOG_TITLE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionDateCreateTimeDesc() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_DATE_CREATE_TIME_DESC, langModel);
			return ret;
		}
		/// <summary>
		/// model1 is passed to DictionaryM together with SAVE_ASSOCIATED_UFN_FILE_MESSAGE. The
		/// plain ASSOCIATED_UFN_FILE_MESSAGE getter is a separate key that takes no argument.
		/// </summary>
		public virtual ocean.models.Model getSaveAssociatedUfnFileMessage(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(SAVE_ASSOCIATED_UFN_FILE_MESSAGE, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getInsertActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(INSERT_ACTION_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getNewCondSelMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(NEW_COND_SEL_MENU, langModel);
			return ret;
		}
		/// <summary>
		/// REGISTERED_SDK_VERSION takes no argument, unlike REGISTERED_VERSION_TITLE.
		/// </summary>
		public virtual ocean.models.Model getRegisteredSdkVersion() {
			ocean.models.Model ret;
			ret = new DictionaryM(REGISTERED_SDK_VERSION, langModel);
			return ret;
		}
		public virtual ocean.models.Model getExternalLinkEditTitle() {
			ocean.models.Model ret;
			ret = new DictionaryM(EXTERNAL_LINK_EDIT_TITLE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getChartData() {
			ocean.models.Model ret;
			ret = new DictionaryM(CHART_DATA, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionLocalOddRow() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_LOCAL_ODD_ROW, langModel);
			return ret;
		}
		/// <summary>
		/// INCORRECT_FILE_TYPE is a fixed message.
		/// </summary>
		public virtual ocean.models.Model getIncorrectFileType() {
			ocean.models.Model ret;
			ret = new DictionaryM(INCORRECT_FILE_TYPE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDataMenuName() {
			ocean.models.Model ret;
			ret = new DictionaryM(DATA_MENU_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getViewMenuName() {
			ocean.models.Model ret;
			ret = new DictionaryM(VIEW_MENU_NAME, langModel);
			return ret;
		}
		/// <summary>
		/// PRINTER_ERROR is a fixed message with no fill-in values.
		/// </summary>
		public virtual ocean.models.Model getPrinterError() {
			ocean.models.Model ret;
			ret = new DictionaryM(PRINTER_ERROR, langModel);
			return ret;
		}
		/// <summary>
		/// PASTE_NODE_TREE_CONTEXT_MENU is one fixed key passed to DictionaryM.
		/// </summary>
		public virtual ocean.models.Model getPasteNodeTreeContextMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(PASTE_NODE_TREE_CONTEXT_MENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getColFormatBreakSymbol() {
			ocean.models.Model ret;
			ret = new DictionaryM(COL_FORMAT_BREAK_SYMBOL, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionConstType() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_CONST_TYPE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getXlsFileFilterDescr() {
			ocean.models.Model ret;
			ret = new DictionaryM(XLS_FILE_FILTER_DESCR, langModel);
			return ret;
		}
		public virtual ocean.models.Model getUserDefRelFromEnt() {
			ocean.models.Model ret;
			ret = new DictionaryM(USER_DEF_REL_FROM_ENT, langModel);
			return ret;
		}
		public virtual ocean.models.Model getConfigSaveFileActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(CONFIG_SAVE_FILE_ACTION_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getChartHgridLineVisible() {
			ocean.models.Model ret;
			ret = new DictionaryM(CHART_HGRID_LINE_VISIBLE, langModel);
			return ret;
		}
		/// <summary>
		/// XSD_INVALID_CHILDREN_ERROR takes one argument model, forwarded without change.
		/// </summary>
		public virtual ocean.models.Model getXsdInvalidChildrenError(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(XSD_INVALID_CHILDREN_ERROR, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getCreateReportTreeActionName() {
			ocean.models.Model ret;
			ret = new DictionaryM(CREATE_REPORT_TREE_ACTION_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getAboutTitle() {
			ocean.models.Model ret;
			ret = new DictionaryM(ABOUT_TITLE, langModel);
			return ret;
		}
		/// <summary>
		/// QUERY_FIXER_ENTITIES_NO_REFERENCE takes no arguments, unlike
		/// QUERY_FIXER_STACK_UNK_ENTITY_AT_POS, which takes one.
		/// </summary>
		public virtual ocean.models.Model getQueryFixerEntitiesNoReference() {
			ocean.models.Model ret;
			ret = new DictionaryM(QUERY_FIXER_ENTITIES_NO_REFERENCE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getSetPrivilegeGroup() {
			ocean.models.Model ret;
			ret = new DictionaryM(SET_PRIVILEGE_GROUP, langModel);
			return ret;
		}
		/// <summary>
		/// Like the other range-error getters, this one passes the models array straight through.
		/// Keep the argument order the same as the LESSER_EXC_ERR_FEMININUM text expects, since
		/// nothing here reorders or validates it.
		/// </summary>
		public virtual ocean.models.Model getLesserExcErrFemininum(ocean.models.Model[] models) {
			ocean.models.Model ret;
			ret = new DictionaryM(LESSER_EXC_ERR_FEMININUM, langModel, models);
			return ret;
		}
		public virtual ocean.models.Model getEditChartContextMenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_CHART_CONTEXT_MENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getShadeName() {
			ocean.models.Model ret;
			ret = new DictionaryM(SHADE_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getDocumentListName() {
			ocean.models.Model ret;
			ret = new DictionaryM(DOCUMENT_LIST_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionMathematicDivDesc() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_MATHEMATIC_DIV_DESC, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionMathematicType() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_MATHEMATIC_TYPE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getChartTitleVisible() {
			ocean.models.Model ret;
			ret = new DictionaryM(CHART_TITLE_VISIBLE, langModel);
			return ret;
		}
		/// <summary>
		/// PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR takes no argument models.
		/// </summary>
		public virtual ocean.models.Model getParseErrExpectGroupByForExpr() {
			ocean.models.Model ret;
			ret = new DictionaryM(PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR, langModel);
			return ret;
		}
		public virtual ocean.models.Model getRetrieveProcInfo() {
			ocean.models.Model ret;
			ret = new DictionaryM(RETRIEVE_PROC_INFO, langModel);
			return ret;
		}
		/// <summary>
		/// LOCAL_ERROR_FOLIO_EXPECT_NUMBER takes no argument. The number it refers to is not passed
		/// through this getter.
		/// </summary>
		public virtual ocean.models.Model getLocalErrorFolioExpectNumber() {
			ocean.models.Model ret;
			ret = new DictionaryM(LOCAL_ERROR_FOLIO_EXPECT_NUMBER, langModel);
			return ret;
		}
		/// <summary>
		/// FILTER_NOT_VALID_EXPR takes no argument models.
		/// </summary>
		public virtual ocean.models.Model getFilterNotValidExpr() {
			ocean.models.Model ret;
			ret = new DictionaryM(FILTER_NOT_VALID_EXPR, langModel);
			return ret;
		}
		public virtual ocean.models.Model getListingToolbarAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(LISTING_TOOLBAR_APPMENU, langModel);
			return ret;
		}
		/// <summary>
		/// This getter takes no argument. Use getSaveAssociatedUfnFileMessage when a model has to
		/// be filled into the text.
		/// </summary>
		public virtual ocean.models.Model getAssociatedUfnFileMessage() {
			ocean.models.Model ret;
			ret = new DictionaryM(ASSOCIATED_UFN_FILE_MESSAGE, langModel);
			return ret;
		}
		public virtual ocean.models.Model getLangAppmenu() {
			ocean.models.Model ret;
			ret = new DictionaryM(LANG_APPMENU, langModel);
			return ret;
		}
		public virtual ocean.models.Model getPrivilegesDialogName() {
			ocean.models.Model ret;
			ret = new DictionaryM(PRIVILEGES_DIALOG_NAME, langModel);
			return ret;
		}
		public virtual ocean.models.Model getUserDefRelManyToMany() {
			ocean.models.Model ret;
			ret = new DictionaryM(USER_DEF_REL_MANY_TO_MANY, langModel);
			return ret;
		}
		/// <summary>
		/// INCOHERENT_HORIZONTAL_MARGINS is a fixed message. Any margin values that go with it are
		/// not filled in here.
		/// </summary>
		public virtual ocean.models.Model getIncoherentHorizontalMargins() {
			ocean.models.Model ret;
			ret = new DictionaryM(INCOHERENT_HORIZONTAL_MARGINS, langModel);
			return ret;
		}
		public virtual ocean.models.Model getFunctionConversionIntDesc() {
			ocean.models.Model ret;
			ret = new DictionaryM(FUNCTION_CONVERSION_INT_DESC, langModel);
			return ret;
		}
		public virtual ocean.models.Model getInsertPageNumberPlaceFooter() {
			ocean.models.Model ret;
			ret = new DictionaryM(INSERT_PAGE_NUMBER_PLACE_FOOTER, langModel);
			return ret;
		}
		public virtual ocean.models.Model getColFormatSeparatorSubject() {
			ocean.models.Model ret;
			ret = new DictionaryM(COL_FORMAT_SEPARATOR_SUBJECT, langModel);
			return ret;
		}
		/// <summary>
		/// model1 fills XSD_MISSING_ATTRIBUTE_ERROR and goes to DictionaryM as received.
		/// </summary>
		public virtual ocean.models.Model getXsdMissingAttributeError(ocean.models.Model model1) {
			ocean.models.Model ret;
			ret = new DictionaryM(XSD_MISSING_ATTRIBUTE_ERROR, langModel, model1);
			return ret;
		}
		public virtual ocean.models.Model getInsertProcedure() {
			ocean.models.Model ret;
			ret = new DictionaryM(INSERT_PROCEDURE, langModel);
			return ret;
		}
		/// <summary>
		/// EDIT_REPORT_PARAM follows the same shape as the other getters: one key constant,
		/// langModel, and no arguments.
		/// </summary>
		public virtual ocean.models.Model getEditReportParam() {
			ocean.models.Model ret;
			ret = new DictionaryM(EDIT_REPORT_PARAM, langModel);
			return ret;
		}
	}
}
