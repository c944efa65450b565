using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang{
    public partial class Dictionary {
		
		/// <summary>
		/// Every accessor in this part follows one pattern. It pairs a key constant with the
		/// current langModel, wraps them in a fresh DictionaryM and returns that as a plain Model.
		/// Each call creates a new object, so two calls never return the same instance and callers
		/// may hold on to the result. Because the methods are virtual, a subclass can replace the
		/// text for a single key without touching the rest. Renaming a key constant or pointing an
		/// accessor at another key changes what every caller of that accessor shows.
		/// </summary>
		public virtual Model getUnsupportedEncoding(){
			Model m;
			// langModel is read on every call rather than captured once, so each new DictionaryM
			// is built with whatever langModel holds at that moment.
			m = new DictionaryM(UNSUPPORTED_ENCODING,langModel); 
			return m;
		} 
		
		public virtual Model getUserQueryQueryField(){
			Model m;
			m = new DictionaryM(USER_QUERY_QUERY_FIELD,langModel); 
			return m;
		} 
		
		public virtual Model getPageFooter(){
			Model m;
			m = new DictionaryM(PAGE_FOOTER,langModel); 
			return m;
		} 
		
		public virtual Model getXmlObject(){
			Model m;
			m = new DictionaryM(XML_OBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getNavigationToolbarAppmenu(){
			Model m;
			m = new DictionaryM(NAVIGATION_TOOLBAR_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getSaveUfnBeforeOpenAssociatedUfnFileMessage(){
			Model m;
			m = new DictionaryM(SAVE_UFN_BEFORE_OPEN_ASSOCIATED_UFN_FILE_MESSAGE,langModel); 
			return m;
		} 
		
		/// <summary>
		/// The caller's value travels to DictionaryM as the third argument beside the key and
		/// langModel. This accessor does not inspect or convert it, so whatever Model is given is
		/// what the text is filled with.
		/// </summary>
		public virtual Model getRegisteredLicenceNumber(Model model1){
			Model m;
			m = new DictionaryM(REGISTERED_LICENCE_NUMBER,langModel,model1); 
			return m;
		} 
		
		public virtual Model getEditChartBackgroudAppmenu(){
			Model m;
			m = new DictionaryM(EDIT_CHART_BACKGROUD_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getOddlParams(){
			Model m;
			m = new DictionaryM(ODDL_PARAMS,langModel); 
			return m;
		} 
		
		public virtual Model getShowContext(){
			Model m;
			m = new DictionaryM(SHOW_CONTEXT,langModel); 
			return m;
		} 
		
		public virtual Model getShowParams(){
			Model m;
			m = new DictionaryM(SHOW_PARAMS,langModel); 
			return m;
		} 
		
		public virtual Model getCreateTable(){
			Model m;
			m = new DictionaryM(CREATE_TABLE,langModel); 
			return m;
		} 
		
		public virtual Model getPageOrient(){
			Model m;
			m = new DictionaryM(PAGE_ORIENT,langModel); 
			return m;
		} 
		
		public virtual Model getEditChartHGridAppmenu(){
			Model m;
			m = new DictionaryM(EDIT_CHART_H_GRID_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getFontBgName(){
			Model m;
			m = new DictionaryM(FONT_BG_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getFilesOfTypeLabel(){
			Model m;
			m = new DictionaryM(FILES_OF_TYPE_LABEL,langModel); 
			return m;
		} 
		
		public virtual Model getCellMarginDialogTitle(){
			Model m;
			m = new DictionaryM(CELL_MARGIN_DIALOG_TITLE,langModel); 
			return m;
		} 
		
		public virtual Model getLinespacing(){
			Model m;
			m = new DictionaryM(LINESPACING,langModel); 
			return m;
		} 
		
		public virtual Model getUfexprWizardDialogLabelObject(){
			Model m;
			m = new DictionaryM(UFEXPR_WIZARD_DIALOG_LABEL_OBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getUpFolderToolTip(){
			Model m;
			m = new DictionaryM(UP_FOLDER_TOOL_TIP,langModel); 
			return m;
		} 
		
		public virtual Model getSpecialSignsToolbar(){
			Model m;
			m = new DictionaryM(SPECIAL_SIGNS_TOOLBAR,langModel); 
			return m;
		} 
		
		public virtual Model getChartDefLabelsExpr(){
			Model m;
			m = new DictionaryM(CHART_DEF_LABELS_EXPR,langModel); 
			return m;
		} 
		
		public virtual Model getQueryFixerEntitiesEntityExpressionNotAllowed(){
			Model m;
			m = new DictionaryM(QUERY_FIXER_ENTITIES_ENTITY_EXPRESSION_NOT_ALLOWED,langModel); 
			return m;
		} 
		
		public virtual Model getParAlignLeft(){
			Model m;
			m = new DictionaryM(PAR_ALIGN_LEFT,langModel); 
			return m;
		} 
		
		public virtual Model getCreateAnchor(){
			Model m;
			m = new DictionaryM(CREATE_ANCHOR,langModel); 
			return m;
		} 
		
		public virtual Model getUnregisteredVersion(){
			Model m;
			m = new DictionaryM(UNREGISTERED_VERSION,langModel); 
			return m;
		} 
		
		public virtual Model getFooter(){
			Model m;
			m = new DictionaryM(FOOTER,langModel); 
			return m;
		} 
		
		public virtual Model getPreviousRecord(){
			Model m;
			m = new DictionaryM(PREVIOUS_RECORD,langModel); 
			return m;
		} 
		
		public virtual Model getConfigFileFilterDescr(){
			Model m;
			m = new DictionaryM(CONFIG_FILE_FILTER_DESCR,langModel); 
			return m;
		} 
		
		public virtual Model getApply(){
			Model m;
			m = new DictionaryM(APPLY,langModel); 
			return m;
		} 
		
		public virtual Model getIsEmpty(){
			Model m;
			m = new DictionaryM(IS_EMPTY,langModel); 
			return m;
		} 
		
		public virtual Model getChartDialogNameEdit(){
			Model m;
			m = new DictionaryM(CHART_DIALOG_NAME_EDIT,langModel); 
			return m;
		} 
		
		public virtual Model getEditChartVgridWall(){
			Model m;
			m = new DictionaryM(EDIT_CHART_VGRID_WALL,langModel); 
			return m;
		} 
		
		/// <summary>
		/// QTY2 and QTY1 further down are separate keys with separate accessors; neither takes a
		/// fill-in value.
		/// </summary>
		public virtual Model getUserdefrelDialogQty2(){
			Model m;
			m = new DictionaryM(USERDEFREL_DIALOG_QTY2,langModel); 
			return m;
		} 
		
		public virtual Model getGridPageFooter(){
			Model m;
			m = new DictionaryM(GRID_PAGE_FOOTER,langModel); 
			return m;
		} 
		
		public virtual Model getOpenAppmenu(){
			Model m;
			m = new DictionaryM(OPEN_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getColFormatGroupObject(){
			Model m;
			m = new DictionaryM(COL_FORMAT_GROUP_OBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getPageHeightSubject(){
			Model m;
			m = new DictionaryM(PAGE_HEIGHT_SUBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getExportAppmenu(){
			Model m;
			m = new DictionaryM(EXPORT_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getAllPageZoom(){
			Model m;
			m = new DictionaryM(ALL_PAGE_ZOOM,langModel); 
			return m;
		} 
		
		public virtual Model getPrintPreviewAppmenu(){
			Model m;
			m = new DictionaryM(PRINT_PREVIEW_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getFunctionDateDiffWeekOption(){
			Model m;
			m = new DictionaryM(FUNCTION_DATE_DIFF_WEEK_OPTION,langModel); 
			return m;
		} 
		
		public virtual Model getAllBordersAction(){
			Model m;
			m = new DictionaryM(ALL_BORDERS_ACTION,langModel); 
			return m;
		} 
		
		public virtual Model getExprFormatContextMenu(){
			Model m;
			m = new DictionaryM(EXPR_FORMAT_CONTEXT_MENU,langModel); 
			return m;
		} 
		
		public virtual Model getPagePortraitOrient(){
			Model m;
			m = new DictionaryM(PAGE_PORTRAIT_ORIENT,langModel); 
			return m;
		} 
		
		public virtual Model getExprFormatName(){
			Model m;
			m = new DictionaryM(EXPR_FORMAT_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getChooseParamsMapping(){
			Model m;
			m = new DictionaryM(CHOOSE_PARAMS_MAPPING,langModel); 
			return m;
		} 
		
		public virtual Model getInsertPageNumberPlaceTxt(){
			Model m;
			m = new DictionaryM(INSERT_PAGE_NUMBER_PLACE_TXT,langModel); 
			return m;
		} 
		
		public virtual Model getChartPosIndentSubject(){
			Model m;
			m = new DictionaryM(CHART_POS_INDENT_SUBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getPriceLabel(){
			Model m;
			m = new DictionaryM(PRICE_LABEL,langModel); 
			return m;
		} 
		
		public virtual Model getSaveFileOptionDialogText(){
			Model m;
			m = new DictionaryM(SAVE_FILE_OPTION_DIALOG_TEXT,langModel); 
			return m;
		} 
		
		public virtual Model getXsdInvalidKeyError(){
			Model m;
			m = new DictionaryM(XSD_INVALID_KEY_ERROR,langModel); 
			return m;
		} 
		
		public virtual Model getLeftBorderAction(){
			Model m;
			m = new DictionaryM(LEFT_BORDER_ACTION,langModel); 
			return m;
		} 
		
		public virtual Model getToolsMenuName(){
			Model m;
			m = new DictionaryM(TOOLS_MENU_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getPageWidthSubject(){
			Model m;
			m = new DictionaryM(PAGE_WIDTH_SUBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getUserQueryNoConn(){
			Model m;
			m = new DictionaryM(USER_QUERY_NO_CONN,langModel); 
			return m;
		} 
		
		public virtual Model getFunctionLocalWordyTextOptionForInt(){
			Model m;
			m = new DictionaryM(FUNCTION_LOCAL_WORDY_TEXT_OPTION_FOR_INT,langModel); 
			return m;
		} 
		
		public virtual Model getExprLabel(){
			Model m;
			m = new DictionaryM(EXPR_LABEL,langModel); 
			return m;
		} 
		
		public virtual Model getDataLimitAppmenu(){
			Model m;
			m = new DictionaryM(DATA_LIMIT_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getUserdefrelDialogQty1(){
			Model m;
			m = new DictionaryM(USERDEFREL_DIALOG_QTY1,langModel); 
			return m;
		} 
		
		/// <summary>
		/// The key is the constant named TRUE from this class, not the boolean literal; the result
		/// is a Model like every other accessor.
		/// </summary>
		public virtual Model getTrue(){
			Model m;
			m = new DictionaryM(TRUE,langModel); 
			return m;
		} 
		
		public virtual Model getNewLinkName(){
			Model m;
			m = new DictionaryM(NEW_LINK_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getViewToolbarAppmenu(){
			Model m;
			m = new DictionaryM(VIEW_TOOLBAR_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getDelCondSelActionName(){
			Model m;
			m = new DictionaryM(DEL_COND_SEL_ACTION_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getColFormatCurrencySubject(){
			Model m;
			m = new DictionaryM(COL_FORMAT_CURRENCY_SUBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getOpenXlsActionName(){
			Model m;
			m = new DictionaryM(OPEN_XLS_ACTION_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getSpRefresh(){
			Model m;
			m = new DictionaryM(SP_REFRESH,langModel); 
			return m;
		} 
		
		public virtual Model getFunctionDateAddDayOption(){
			Model m;
			m = new DictionaryM(FUNCTION_DATE_ADD_DAY_OPTION,langModel); 
			return m;
		} 
		
		public virtual Model getUfstOptions(){
			Model m;
			m = new DictionaryM(UFST_OPTIONS,langModel); 
			return m;
		} 
		
		public virtual Model getPreviousPage(){
			Model m;
			m = new DictionaryM(PREVIOUS_PAGE,langModel); 
			return m;
		} 
		
		public virtual Model getInsertAppmenu(){
			Model m;
			m = new DictionaryM(INSERT_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getXmlErrorDatakindMismatch(){
			Model m;
			m = new DictionaryM(XML_ERROR_DATAKIND_MISMATCH,langModel); 
			return m;
		} 
		
		/// <summary>
		/// Takes one fill-in value like the other parameterised accessors. The key decides where
		/// that value lands in the text; this method only pairs the two.
		/// </summary>
		public virtual Model getQueryFixerStackPosOutsideStack(Model model1){
			Model m;
			m = new DictionaryM(QUERY_FIXER_STACK_POS_OUTSIDE_STACK,langModel,model1); 
			return m;
		} 
		
		public virtual Model getReportFileFilterDescr(){
			Model m;
			m = new DictionaryM(REPORT_FILE_FILTER_DESCR,langModel); 
			return m;
		} 
		
		/// <summary>
		/// Takes one fill-in value; nothing here checks it, so a null model1 goes to DictionaryM
		/// unchanged.
		/// </summary>
		public virtual Model getUserdefrelDialogUnknownColumn(Model model1){
			Model m;
			m = new DictionaryM(USERDEFREL_DIALOG_UNKNOWN_COLUMN,langModel,model1); 
			return m;
		} 
		
		public virtual Model getOddlValue(){
			Model m;
			m = new DictionaryM(ODDL_VALUE,langModel); 
			return m;
		} 
		
		public virtual Model getInsertPageNumberFirst(){
			Model m;
			m = new DictionaryM(INSERT_PAGE_NUMBER_FIRST,langModel); 
			return m;
		} 
		
		public virtual Model getDoubleStrikeName(){
			Model m;
			m = new DictionaryM(DOUBLE_STRIKE_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getDialogSelectButton(){
			Model m;
			m = new DictionaryM(DIALOG_SELECT_BUTTON,langModel); 
			return m;
		} 
		
		public virtual Model getPdfWarningItalic(){
			Model m;
			m = new DictionaryM(PDF_WARNING_ITALIC,langModel); 
			return m;
		} 
		
		public virtual Model getCondSelDialogTitle(){
			Model m;
			m = new DictionaryM(COND_SEL_DIALOG_TITLE,langModel); 
			return m;
		} 
		
		public virtual Model getDocumentListRefresh(){
			Model m;
			m = new DictionaryM(DOCUMENT_LIST_REFRESH,langModel); 
			return m;
		} 
		
		public virtual Model getSearchHeader(){
			Model m;
			m = new DictionaryM(SEARCH_HEADER,langModel); 
			return m;
		} 
		
		public virtual Model getUserdefrelDialogEmptyName(){
			Model m;
			m = new DictionaryM(USERDEFREL_DIALOG_EMPTY_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getMessageError(){
			Model m;
			m = new DictionaryM(MESSAGE_ERROR,langModel); 
			return m;
		} 
		
		public virtual Model getQueryFixerPriviNoSqlAccess(){
			Model m;
			m = new DictionaryM(QUERY_FIXER_PRIVI_NO_SQL_ACCESS,langModel); 
			return m;
		} 
		
		public virtual Model getRepFileFilterDescr(){
			Model m;
			m = new DictionaryM(REP_FILE_FILTER_DESCR,langModel); 
			return m;
		} 
		
		public virtual Model getTableInsertColForContextMenu(){
			Model m;
			m = new DictionaryM(TABLE_INSERT_COL_FOR_CONTEXT_MENU,langModel); 
			return m;
		} 
		
		public virtual Model getUnderlineFont(){
			Model m;
			m = new DictionaryM(UNDERLINE_FONT,langModel); 
			return m;
		} 
		
		public virtual Model getFirstlineIndentation(){
			Model m;
			m = new DictionaryM(FIRSTLINE_INDENTATION,langModel); 
			return m;
		} 
		
		public virtual Model getUserDefRelConditions(){
			Model m;
			m = new DictionaryM(USER_DEF_REL_CONDITIONS,langModel); 
			return m;
		} 
		
		public virtual Model getAnchorToolbar(){
			Model m;
			m = new DictionaryM(ANCHOR_TOOLBAR,langModel); 
			return m;
		} 
		
		public virtual Model getHtabAlign(){
			Model m;
			m = new DictionaryM(HTAB_ALIGN,langModel); 
			return m;
		} 
		
		public virtual Model getInsertChartMenu(){
			Model m;
			m = new DictionaryM(INSERT_CHART_MENU,langModel); 
			return m;
		} 
		
		public virtual Model getChangeChartIntoGridMenu(){
			Model m;
			m = new DictionaryM(CHANGE_CHART_INTO_GRID_MENU,langModel); 
			return m;
		} 
		
		public virtual Model getExprFormatAppmenu(){
			Model m;
			m = new DictionaryM(EXPR_FORMAT_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getHeaderFooterAppmenu(){
			Model m;
			m = new DictionaryM(HEADER_FOOTER_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getFontDialogName(){
			Model m;
			m = new DictionaryM(FONT_DIALOG_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getRecentlyUsed(){
			Model m;
			m = new DictionaryM(RECENTLY_USED,langModel); 
			return m;
		} 
		
		public virtual Model getPriviligesWarningDetails(){
			Model m;
			m = new DictionaryM(PRIVILIGES_WARNING_DETAILS,langModel); 
			return m;
		} 
		
		public virtual Model getParseErrExpectComma(){
			Model m;
			m = new DictionaryM(PARSE_ERR_EXPECT_COMMA,langModel); 
			return m;
		} 
		
		/// <summary>
		/// This returns a text Model like the others. Its result is not a character or a format
		/// setting, so treat it as display text.
		/// </summary>
		public virtual Model getDecimalPoint(){
			Model m;
			m = new DictionaryM(DECIMAL_POINT,langModel); 
			return m;
		} 
		
		public virtual Model getAvgLabel(){
			Model m;
			m = new DictionaryM(AVG_LABEL,langModel); 
			return m;
		} 
		
		public virtual Model getCreateReportTreeContextMenu(){
			Model m;
			m = new DictionaryM(CREATE_REPORT_TREE_CONTEXT_MENU,langModel); 
			return m;
		} 
		
		public virtual Model getColFormatDate(){
			Model m;
			m = new DictionaryM(COL_FORMAT_DATE,langModel); 
			return m;
		} 
		
		public virtual Model getChartLegendVisible(){
			Model m;
			m = new DictionaryM(CHART_LEGEND_VISIBLE,langModel); 
			return m;
		} 
		
		public virtual Model getPlainSpacingLabel(){
			Model m;
			m = new DictionaryM(PLAIN_SPACING_LABEL,langModel); 
			return m;
		} 
		
		public virtual Model getWhereForbidden(){
			Model m;
			m = new DictionaryM(WHERE_FORBIDDEN,langModel); 
			return m;
		} 
		
		public virtual Model getChartNewSerieName(){
			Model m;
			m = new DictionaryM(CHART_NEW_SERIE_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getInsertDataAppmenu(){
			Model m;
			m = new DictionaryM(INSERT_DATA_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getExitAppmenu(){
			Model m;
			m = new DictionaryM(EXIT_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getOpenGrsActionName(){
			Model m;
			m = new DictionaryM(OPEN_GRS_ACTION_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getHtabPosName(){
			Model m;
			m = new DictionaryM(HTAB_POS_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getImageVerticalScaleObject(){
			Model m;
			m = new DictionaryM(IMAGE_VERTICAL_SCALE_OBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getBefore(){
			Model m;
			m = new DictionaryM(BEFORE,langModel); 
			return m;
		} 
		
		public virtual Model getHelpButton(){
			Model m;
			m = new DictionaryM(HELP_BUTTON,langModel); 
			return m;
		} 
		
		public virtual Model getUserQueryNonEditable(){
			Model m;
			m = new DictionaryM(USER_QUERY_NON_EDITABLE,langModel); 
			return m;
		} 
		
		public virtual Model getRemapperLinkToEntity(){
			Model m;
			m = new DictionaryM(REMAPPER_LINK_TO_ENTITY,langModel); 
			return m;
		} 
		
		public virtual Model getLocalErrorWordyExpectNumber(){
			Model m;
			m = new DictionaryM(LOCAL_ERROR_WORDY_EXPECT_NUMBER,langModel); 
			return m;
		} 
		
		public virtual Model getFilterNotBooleanExprErr(){
			Model m;
			m = new DictionaryM(FILTER_NOT_BOOLEAN_EXPR_ERR,langModel); 
			return m;
		} 
		
		public virtual Model getPrintError(){
			Model m;
			m = new DictionaryM(PRINT_ERROR,langModel); 
			return m;
		} 
		
		public virtual Model getChartValueRangeSubject(){
			Model m;
			m = new DictionaryM(CHART_VALUE_RANGE_SUBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getPageHeight(){
			Model m;
			m = new DictionaryM(PAGE_HEIGHT,langModel); 
			return m;
		} 
		
		public virtual Model getXmlErrorNoDataForIter(){
			Model m;
			m = new DictionaryM(XML_ERROR_NO_DATA_FOR_ITER,langModel); 
			return m;
		} 
		
		public virtual Model getChartMaxValueSubject(){
			Model m;
			m = new DictionaryM(CHART_MAX_VALUE_SUBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getAvoidBreakingRows(){
			Model m;
			m = new DictionaryM(AVOID_BREAKING_ROWS,langModel); 
			return m;
		} 
		
		public virtual Model getCloseRepActionName(){
			Model m;
			m = new DictionaryM(CLOSE_REP_ACTION_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getUpdateButton(){
			Model m;
			m = new DictionaryM(UPDATE_BUTTON,langModel); 
			return m;
		} 
		
		public virtual Model getTableAppmenu(){
			Model m;
			m = new DictionaryM(TABLE_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getLastRecord(){
			Model m;
			m = new DictionaryM(LAST_RECORD,langModel); 
			return m;
		} 
		
		public virtual Model getFormatMenuName(){
			Model m;
			m = new DictionaryM(FORMAT_MENU_NAME,langModel); 
			return m;
		} 
		
		/// <summary>
		/// Takes one fill-in value, handed on unchanged with the key and langModel.
		/// </summary>
		public virtual Model getFileReadonly(Model model1){
			Model m;
			m = new DictionaryM(FILE_READONLY,langModel,model1); 
			return m;
		} 
		
		/// <summary>
		/// Takes one fill-in value, handed on unchanged with the key and langModel.
		/// </summary>
		public virtual Model getColFormatHeader(Model model1){
			Model m;
			m = new DictionaryM(COL_FORMAT_HEADER,langModel,model1); 
			return m;
		} 
		
		public virtual Model getUserDefRelDefaultBkwName(){
			Model m;
			m = new DictionaryM(USER_DEF_REL_DEFAULT_BKW_NAME,langModel); 
			return m;
		} 
		
		/// <summary>
		/// The parameter count in the key name belongs to the text alone. This accessor takes no
		/// values, so any number shown must already be part of the stored text.
		/// </summary>
		public virtual Model getParseErrExpectExact3Pars(){
			Model m;
			m = new DictionaryM(PARSE_ERR_EXPECT_EXACT_3_PARS,langModel); 
			return m;
		} 
		
		public virtual Model getLanguage(){
			Model m;
			m = new DictionaryM(LANGUAGE,langModel); 
			return m;
		} 
		
		public virtual Model getInsertTableTitle(){
			Model m;
			m = new DictionaryM(INSERT_TABLE_TITLE,langModel); 
			return m;
		} 
		
		public virtual Model getParActionName(){
			Model m;
			m = new DictionaryM(PAR_ACTION_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getAnchorAppmenu(){
			Model m;
			m = new DictionaryM(ANCHOR_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getNewElement(){
			Model m;
			m = new DictionaryM(NEW_ELEMENT,langModel); 
			return m;
		} 
		
		public virtual Model getOddlConnectionLost(){
			Model m;
			m = new DictionaryM(ODDL_CONNECTION_LOST,langModel); 
			return m;
		} 
		
		public virtual Model getDelCondSel(){
			Model m;
			m = new DictionaryM(DEL_COND_SEL,langModel); 
			return m;
		} 
		
		public virtual Model getPlAppmenu(){
			Model m;
			m = new DictionaryM(PL_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getDatasourceReadError(){
			Model m;
			m = new DictionaryM(DATASOURCE_READ_ERROR,langModel); 
			return m;
		} 
		
		public virtual Model getFunctionDateDiffMonthOption(){
			Model m;
			m = new DictionaryM(FUNCTION_DATE_DIFF_MONTH_OPTION,langModel); 
			return m;
		} 
		
		public virtual Model getSpecialInsertDataActionName(){
			Model m;
			m = new DictionaryM(SPECIAL_INSERT_DATA_ACTION_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getDelChartBackgroudAppmenu(){
			Model m;
			m = new DictionaryM(DEL_CHART_BACKGROUD_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getNoneBorderAction(){
			Model m;
			m = new DictionaryM(NONE_BORDER_ACTION,langModel); 
			return m;
		} 
		
		public virtual Model getFilterNonEmpty(){
			Model m;
			m = new DictionaryM(FILTER_NON_EMPTY,langModel); 
			return m;
		} 
		
		public virtual Model getExprErrorSort(){
			Model m;
			m = new DictionaryM(EXPR_ERROR_SORT,langModel); 
			return m;
		} 
		
		public virtual Model getLeftToRightPar(){
			Model m;
			m = new DictionaryM(LEFT_TO_RIGHT_PAR,langModel); 
			return m;
		} 
		
		public virtual Model getChartFillDialogLineStyle(){
			Model m;
			m = new DictionaryM(CHART_FILL_DIALOG_LINE_STYLE,langModel); 
			return m;
		} 
		
		public virtual Model getChartStyleForPrinting(){
			Model m;
			m = new DictionaryM(CHART_STYLE_FOR_PRINTING,langModel); 
			return m;
		} 
		
		/// <summary>
		/// Takes one fill-in value, handed on unchanged with the key and langModel.
		/// </summary>
		public virtual Model getCannotReadFile(Model model1){
			Model m;
			m = new DictionaryM(CANNOT_READ_FILE,langModel,model1); 
			return m;
		} 
		
		/// <summary>
		/// Unlike the single-value accessors, this one hands the whole array to DictionaryM, so the
		/// caller decides how many values go into the text and in what order. The array is passed
		/// on as given, with no length or null check here.
		/// </summary>
		public virtual Model getImageSizeWrongWidth(Model[] models){
			Model m;
			m = new DictionaryM(IMAGE_SIZE_WRONG_WIDTH,langModel, models); 
			return m;
		} 
		
		public virtual Model getPropertiesMenu(){
			Model m;
			m = new DictionaryM(PROPERTIES_MENU,langModel); 
			return m;
		} 
		
		/// <summary>
		/// Takes one fill-in value, handed on unchanged with the key and langModel.
		/// </summary>
		public virtual Model getRegisteredFor(Model model1){
			Model m;
			m = new DictionaryM(REGISTERED_FOR,langModel,model1); 
			return m;
		} 
		
		public virtual Model getUfnameAmbigousRelNames(){
			Model m;
			m = new DictionaryM(UFNAME_AMBIGOUS_REL_NAMES,langModel); 
			return m;
		} 
		
		public virtual Model getInternalError(){
			Model m;
			m = new DictionaryM(INTERNAL_ERROR,langModel); 
			return m;
		} 
		
		public virtual Model getTableInsertCol(){
			Model m;
			m = new DictionaryM(TABLE_INSERT_COL,langModel); 
			return m;
		} 
		
		/// <summary>
		/// The trailing 2 is part of the key name, not a parameter; the accessor takes no values.
		/// </summary>
		public virtual Model getChartGradientColor2(){
			Model m;
			m = new DictionaryM(CHART_GRADIENT_COLOR2,langModel); 
			return m;
		} 
		
		public virtual Model getListingAppmenu(){
			Model m;
			m = new DictionaryM(LISTING_APPMENU,langModel); 
			return m;
		} 
		
		public virtual Model getUserdefrelDialogAmbigousName(){
			Model m;
			m = new DictionaryM(USERDEFREL_DIALOG_AMBIGOUS_NAME,langModel); 
			return m;
		} 
		
		public virtual Model getRemapperLinkToParam(){
			Model m;
			m = new DictionaryM(REMAPPER_LINK_TO_PARAM,langModel); 
			return m;
		} 
		
		/// <summary>
		/// Like the exact-count variant, this takes no fill-in values; the count lives only in the
		/// key's text.
		/// </summary>
		public virtual Model getParseErrExpectAtLeast2Pars(){
			Model m;
			m = new DictionaryM(PARSE_ERR_EXPECT_AT_LEAST_2_PARS,langModel); 
			return m;
		} 
		
		public virtual Model getShowGroupByDialogMenu(){
			Model m;
			m = new DictionaryM(SHOW_GROUP_BY_DIALOG_MENU,langModel); 
			return m;
		} 
		
		public virtual Model getTypeMismatch(){
			Model m;
			m = new DictionaryM(TYPE_MISMATCH,langModel); 
			return m;
		} 
		
		public virtual Model getSqlQueryError(){
			Model m;
			m = new DictionaryM(SQL_QUERY_ERROR,langModel); 
			return m;
		} 
		
		public virtual Model getFileNameLabel(){
			Model m;
			m = new DictionaryM(FILE_NAME_LABEL,langModel); 
			return m;
		} 
		
		public virtual Model getPageHeaderSubject(){
			Model m;
			m = new DictionaryM(PAGE_HEADER_SUBJECT,langModel); 
			return m;
		} 
		
		public virtual Model getFunctionDatePartDesc(){
			Model m;
			m = new DictionaryM(FUNCTION_DATE_PART_DESC,langModel); 
			return m;
		} 
		
		public virtual Model getEmptyExprFilterLabel(){
			Model m;
			m = new DictionaryM(EMPTY_EXPR_FILTER_LABEL,langModel); 
			return m;
		} 
		
		public virtual Model getPreviewLabel(){
			Model m;
			m = new DictionaryM(PREVIEW_LABEL,langModel); 
			return m;
		} 
		 
		/// <summary>
		/// Same pattern as above: a new DictionaryM per call for this key, with no fill-in values.
		/// </summary>
		public virtual Model getPrintPreviewOnePage(){
			Model m;
			m = new DictionaryM(PRINT_PREVIEW_ONE_PAGE,langModel); 
			return m;
		} 
		
		public virtual Model getDataToolbar(){
			Model m;
			m = new DictionaryM(DATA_TOOLBAR,langModel); 
			return m;
		} 
	}
}
