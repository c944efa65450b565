/*
 * Supplies dictionary entries as Model objects. Each getter pairs a key constant from the static
 * import of DictionaryInterface with the class's langModel field and returns a new DictionaryM
 * built from them. Nothing is cached, so each call allocates a fresh object from whatever
 * langModel holds at that moment. Most getters take no arguments. Seven forward one Model, and one
 * forwards a Model array, as an extra constructor argument after the key and langModel. Every
 * getter is virtual, so a subclass can change the Model returned for one key without touching the
 * rest.
 */
using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang{
    public partial class Dictionary {
		
		/// <summary>
		/// The constructor gets two arguments, the UNSUPPORTED_ENCODING key and langModel. Every
		/// argument-free getter below repeats this pattern and differs only in the constant it
		/// passes.
		/// </summary>
		public virtual Model getUnsupportedEncoding(){
			// langModel is read when the method runs, not when the class is built. If it is
			// reassigned elsewhere in the partial class, later calls to any getter here pass the
			// new value, while DictionaryM objects made earlier were built with the earlier one.
			return new DictionaryM(UNSUPPORTED_ENCODING,langModel);
		} 
		
		/// <summary>
		/// Two calls never return the same object, because a new DictionaryM is allocated every
		/// time. Code that compares results by reference, or uses them as identity keys, will treat
		/// repeated calls as different entries.
		/// </summary>
		public virtual Model getUserQueryQueryField(){
			return new DictionaryM(USER_QUERY_QUERY_FIELD,langModel);
		} 
		
		/// <summary>
		/// Because this getter is virtual, a derived Dictionary can return a different Model for
		/// PAGE_FOOTER. Callers holding a base Dictionary reference then receive the override
		/// without any change on their side.
		/// </summary>
		public virtual Model getPageFooter(){
			return new DictionaryM(PAGE_FOOTER,langModel);
		} 
		
		public virtual Model getXmlObject(){
			return new DictionaryM(XML_OBJECT,langModel);
		} 
		
		public virtual Model getNavigationToolbarAppmenu(){
			return new DictionaryM(NAVIGATION_TOOLBAR_APPMENU,langModel);
		} 
		
		public virtual Model getSaveUfnBeforeOpenAssociatedUfnFileMessage(){
			return new DictionaryM(SAVE_UFN_BEFORE_OPEN_ASSOCIATED_UFN_FILE_MESSAGE,langModel);
		} 
		
		/// <summary>
		/// This is a one-argument getter: model1 is passed as the third constructor argument, after
		/// REGISTERED_LICENCE_NUMBER and langModel. Nothing here inspects or null-checks model1, so
		/// a null reaches the DictionaryM constructor unchanged and is handled there.
		/// </summary>
		public virtual Model getRegisteredLicenceNumber(Model model1){
			// The argument order is key, then langModel, then model1. The other one-argument
			// getters keep the same order, so they all reach the same three-argument constructor
			// shape.
			return new DictionaryM(REGISTERED_LICENCE_NUMBER,langModel,model1);
		} 
		
		public virtual Model getEditChartBackgroudAppmenu(){
			return new DictionaryM(EDIT_CHART_BACKGROUD_APPMENU,langModel);
		} 
		
		public virtual Model getOddlParams(){
			return new DictionaryM(ODDL_PARAMS,langModel);
		} 
		
		public virtual Model getShowContext(){
			return new DictionaryM(SHOW_CONTEXT,langModel);
		} 
		
		public virtual Model getShowParams(){
			return new DictionaryM(SHOW_PARAMS,langModel);
		} 
		
		public virtual Model getCreateTable(){
			return new DictionaryM(CREATE_TABLE,langModel);
		} 
		
		public virtual Model getPageOrient(){
			return new DictionaryM(PAGE_ORIENT,langModel);
		} 
		
		public virtual Model getEditChartHGridAppmenu(){
			return new DictionaryM(EDIT_CHART_H_GRID_APPMENU,langModel);
		} 
		
		/// <summary>
		/// FONT_BG_NAME and the other constants are referred to by bare name only because of the
		/// static import. A key removed from DictionaryInterface therefore breaks compilation here
		/// instead of failing at run time.
		/// </summary>
		public virtual Model getFontBgName(){
			return new DictionaryM(FONT_BG_NAME,langModel);
		} 
		
		public virtual Model getFilesOfTypeLabel(){
			return new DictionaryM(FILES_OF_TYPE_LABEL,langModel);
		} 
		
		public virtual Model getCellMarginDialogTitle(){
			return new DictionaryM(CELL_MARGIN_DIALOG_TITLE,langModel);
		} 
		
		public virtual Model getLinespacing(){
			return new DictionaryM(LINESPACING,langModel);
		} 
		
		public virtual Model getUfexprWizardDialogLabelObject(){
			return new DictionaryM(UFEXPR_WIZARD_DIALOG_LABEL_OBJECT,langModel);
		} 
		
		public virtual Model getUpFolderToolTip(){
			return new DictionaryM(UP_FOLDER_TOOL_TIP,langModel);
		} 
		
		public virtual Model getSpecialSignsToolbar(){
			return new DictionaryM(SPECIAL_SIGNS_TOOLBAR,langModel);
		} 
		
		public virtual Model getChartDefLabelsExpr(){
			return new DictionaryM(CHART_DEF_LABELS_EXPR,langModel);
		} 
		
		public virtual Model getQueryFixerEntitiesEntityExpressionNotAllowed(){
			return new DictionaryM(QUERY_FIXER_ENTITIES_ENTITY_EXPRESSION_NOT_ALLOWED,langModel);
		} 
		
		public virtual Model getParAlignLeft(){
			return new DictionaryM(PAR_ALIGN_LEFT,langModel);
		} 
		
		public virtual Model getCreateAnchor(){
			return new DictionaryM(CREATE_ANCHOR,langModel);
		} 
		
		public virtual Model getUnregisteredVersion(){
			return new DictionaryM(UNREGISTERED_VERSION,langModel);
		} 
		
		/// <summary>
		/// FOOTER, PAGE_FOOTER and GRID_PAGE_FOOTER are three separate constants behind three
		/// separate getters. Their values are set in DictionaryInterface, so changing one getter's
		/// key does not move the others.
		/// </summary>
		public virtual Model getFooter(){
			return new DictionaryM(FOOTER,langModel);
		} 
		
		public virtual Model getPreviousRecord(){
			return new DictionaryM(PREVIOUS_RECORD,langModel);
		} 
		
		public virtual Model getConfigFileFilterDescr(){
			return new DictionaryM(CONFIG_FILE_FILTER_DESCR,langModel);
		} 
		
		public virtual Model getApply(){
			return new DictionaryM(APPLY,langModel);
		} 
		
		/// <summary>
		/// getIsEmpty reports nothing about any collection. Like the others, it returns a
		/// DictionaryM built for the IS_EMPTY key.
		/// </summary>
		public virtual Model getIsEmpty(){
			return new DictionaryM(IS_EMPTY,langModel);
		} 
		
		public virtual Model getChartDialogNameEdit(){
			return new DictionaryM(CHART_DIALOG_NAME_EDIT,langModel);
		} 
		
		public virtual Model getEditChartVgridWall(){
			return new DictionaryM(EDIT_CHART_VGRID_WALL,langModel);
		} 
		
		/// <summary>
		/// The two getters ending in Qty2 and Qty1 use separate keys, USERDEFREL_DIALOG_QTY2 and
		/// USERDEFREL_DIALOG_QTY1, even though they are declared far apart. Keep each getter
		/// matched with its own constant when editing either one.
		/// </summary>
		public virtual Model getUserdefrelDialogQty2(){
			return new DictionaryM(USERDEFREL_DIALOG_QTY2,langModel);
		} 
		
		public virtual Model getGridPageFooter(){
			return new DictionaryM(GRID_PAGE_FOOTER,langModel);
		} 
		
		public virtual Model getOpenAppmenu(){
			return new DictionaryM(OPEN_APPMENU,langModel);
		} 
		
		public virtual Model getColFormatGroupObject(){
			return new DictionaryM(COL_FORMAT_GROUP_OBJECT,langModel);
		} 
		
		/// <summary>
		/// PAGE_HEIGHT_SUBJECT and PAGE_HEIGHT, used by getPageHeight further down, are different
		/// keys. The Subject getters take no argument, just like their plain counterparts.
		/// </summary>
		public virtual Model getPageHeightSubject(){
			return new DictionaryM(PAGE_HEIGHT_SUBJECT,langModel);
		} 
		
		public virtual Model getExportAppmenu(){
			return new DictionaryM(EXPORT_APPMENU,langModel);
		} 
		
		public virtual Model getAllPageZoom(){
			return new DictionaryM(ALL_PAGE_ZOOM,langModel);
		} 
		
		public virtual Model getPrintPreviewAppmenu(){
			return new DictionaryM(PRINT_PREVIEW_APPMENU,langModel);
		} 
		
		public virtual Model getFunctionDateDiffWeekOption(){
			return new DictionaryM(FUNCTION_DATE_DIFF_WEEK_OPTION,langModel);
		} 
		
		public virtual Model getAllBordersAction(){
			return new DictionaryM(ALL_BORDERS_ACTION,langModel);
		} 
		
		public virtual Model getExprFormatContextMenu(){
			return new DictionaryM(EXPR_FORMAT_CONTEXT_MENU,langModel);
		} 
		
		public virtual Model getPagePortraitOrient(){
			return new DictionaryM(PAGE_PORTRAIT_ORIENT,langModel);
		} 
		
		public virtual Model getExprFormatName(){
			return new DictionaryM(EXPR_FORMAT_NAME,langModel);
		} 
		
		public virtual Model getChooseParamsMapping(){
			return new DictionaryM(CHOOSE_PARAMS_MAPPING,langModel);
		} 
		
		public virtual Model getInsertPageNumberPlaceTxt(){
			return new DictionaryM(INSERT_PAGE_NUMBER_PLACE_TXT,langModel);
		} 
		
		public virtual Model getChartPosIndentSubject(){
			return new DictionaryM(CHART_POS_INDENT_SUBJECT,langModel);
		} 
		
		public virtual Model getPriceLabel(){
			return new DictionaryM(PRICE_LABEL,langModel);
		} 
		
		public virtual Model getSaveFileOptionDialogText(){
			return new DictionaryM(SAVE_FILE_OPTION_DIALOG_TEXT,langModel);
		} 
		
		public virtual Model getXsdInvalidKeyError(){
			return new DictionaryM(XSD_INVALID_KEY_ERROR,langModel);
		} 
		
		public virtual Model getLeftBorderAction(){
			return new DictionaryM(LEFT_BORDER_ACTION,langModel);
		} 
		
		public virtual Model getToolsMenuName(){
			return new DictionaryM(TOOLS_MENU_NAME,langModel);
		} 
		
		public virtual Model getPageWidthSubject(){
			return new DictionaryM(PAGE_WIDTH_SUBJECT,langModel);
		} 
		
		public virtual Model getUserQueryNoConn(){
			return new DictionaryM(USER_QUERY_NO_CONN,langModel);
		} 
		
		public virtual Model getFunctionLocalWordyTextOptionForInt(){
			return new DictionaryM(FUNCTION_LOCAL_WORDY_TEXT_OPTION_FOR_INT,langModel);
		} 
		
		public virtual Model getExprLabel(){
			return new DictionaryM(EXPR_LABEL,langModel);
		} 
		
		public virtual Model getDataLimitAppmenu(){
			return new DictionaryM(DATA_LIMIT_APPMENU,langModel);
		} 
		
		public virtual Model getUserdefrelDialogQty1(){
			return new DictionaryM(USERDEFREL_DIALOG_QTY1,langModel);
		} 
		
		/// <summary>
		/// getTrue returns a Model built from the TRUE key, not a bool. Callers must not expect a
		/// logical value from it.
		/// </summary>
		public virtual Model getTrue(){
			return new DictionaryM(TRUE,langModel);
		} 
		
		public virtual Model getNewLinkName(){
			return new DictionaryM(NEW_LINK_NAME,langModel);
		} 
		
		public virtual Model getViewToolbarAppmenu(){
			return new DictionaryM(VIEW_TOOLBAR_APPMENU,langModel);
		} 
		
		public virtual Model getDelCondSelActionName(){
			return new DictionaryM(DEL_COND_SEL_ACTION_NAME,langModel);
		} 
		
		public virtual Model getColFormatCurrencySubject(){
			return new DictionaryM(COL_FORMAT_CURRENCY_SUBJECT,langModel);
		} 
		
		public virtual Model getOpenXlsActionName(){
			return new DictionaryM(OPEN_XLS_ACTION_NAME,langModel);
		} 
		
		public virtual Model getSpRefresh(){
			return new DictionaryM(SP_REFRESH,langModel);
		} 
		
		public virtual Model getFunctionDateAddDayOption(){
			return new DictionaryM(FUNCTION_DATE_ADD_DAY_OPTION,langModel);
		} 
		
		public virtual Model getUfstOptions(){
			return new DictionaryM(UFST_OPTIONS,langModel);
		} 
		
		public virtual Model getPreviousPage(){
			return new DictionaryM(PREVIOUS_PAGE,langModel);
		} 
		
		public virtual Model getInsertAppmenu(){
			return new DictionaryM(INSERT_APPMENU,langModel);
		} 
		
		public virtual Model getXmlErrorDatakindMismatch(){
			return new DictionaryM(XML_ERROR_DATAKIND_MISMATCH,langModel);
		} 
		
		/// <summary>
		/// This one-argument getter passes model1 through unchanged after the
		/// QUERY_FIXER_STACK_POS_OUTSIDE_STACK key and langModel. Nothing about the value is
		/// checked before it reaches the DictionaryM constructor.
		/// </summary>
		public virtual Model getQueryFixerStackPosOutsideStack(Model model1){
			return new DictionaryM(QUERY_FIXER_STACK_POS_OUTSIDE_STACK,langModel,model1);
		} 
		
		/// <summary>
		/// REPORT_FILE_FILTER_DESCR here and REP_FILE_FILTER_DESCR in getRepFileFilterDescr are
		/// separate constants with separate getters. Each one returns its own DictionaryM.
		/// </summary>
		public virtual Model getReportFileFilterDescr(){
			return new DictionaryM(REPORT_FILE_FILTER_DESCR,langModel);
		} 
		
		/// <summary>
		/// This one-argument getter forwards model1 with USERDEFREL_DIALOG_UNKNOWN_COLUMN. As with
		/// the others, the caller is responsible for what model1 holds, because it is passed along
		/// as given.
		/// </summary>
		public virtual Model getUserdefrelDialogUnknownColumn(Model model1){
			return new DictionaryM(USERDEFREL_DIALOG_UNKNOWN_COLUMN,langModel,model1);
		} 
		
		public virtual Model getOddlValue(){
			return new DictionaryM(ODDL_VALUE,langModel);
		} 
		
		public virtual Model getInsertPageNumberFirst(){
			return new DictionaryM(INSERT_PAGE_NUMBER_FIRST,langModel);
		} 
		
		public virtual Model getDoubleStrikeName(){
			return new DictionaryM(DOUBLE_STRIKE_NAME,langModel);
		} 
		
		public virtual Model getDialogSelectButton(){
			return new DictionaryM(DIALOG_SELECT_BUTTON,langModel);
		} 
		
		public virtual Model getPdfWarningItalic(){
			return new DictionaryM(PDF_WARNING_ITALIC,langModel);
		} 
		
		public virtual Model getCondSelDialogTitle(){
			return new DictionaryM(COND_SEL_DIALOG_TITLE,langModel);
		} 
		
		public virtual Model getDocumentListRefresh(){
			return new DictionaryM(DOCUMENT_LIST_REFRESH,langModel);
		} 
		
		public virtual Model getSearchHeader(){
			return new DictionaryM(SEARCH_HEADER,langModel);
		} 
		
		public virtual Model getUserdefrelDialogEmptyName(){
			return new DictionaryM(USERDEFREL_DIALOG_EMPTY_NAME,langModel);
		} 
		
		public virtual Model getMessageError(){
			return new DictionaryM(MESSAGE_ERROR,langModel);
		} 
		
		public virtual Model getQueryFixerPriviNoSqlAccess(){
			return new DictionaryM(QUERY_FIXER_PRIVI_NO_SQL_ACCESS,langModel);
		} 
		
		public virtual Model getRepFileFilterDescr(){
			return new DictionaryM(REP_FILE_FILTER_DESCR,langModel);
		} 
		
		/// <summary>
		/// TABLE_INSERT_COL_FOR_CONTEXT_MENU is a different key from TABLE_INSERT_COL, which
		/// getTableInsertCol uses. The two getters can be overridden independently.
		/// </summary>
		public virtual Model getTableInsertColForContextMenu(){
			return new DictionaryM(TABLE_INSERT_COL_FOR_CONTEXT_MENU,langModel);
		} 
		
		public virtual Model getUnderlineFont(){
			return new DictionaryM(UNDERLINE_FONT,langModel);
		} 
		
		public virtual Model getFirstlineIndentation(){
			return new DictionaryM(FIRSTLINE_INDENTATION,langModel);
		} 
		
		public virtual Model getUserDefRelConditions(){
			return new DictionaryM(USER_DEF_REL_CONDITIONS,langModel);
		} 
		
		public virtual Model getAnchorToolbar(){
			return new DictionaryM(ANCHOR_TOOLBAR,langModel);
		} 
		
		public virtual Model getHtabAlign(){
			return new DictionaryM(HTAB_ALIGN,langModel);
		} 
		
		public virtual Model getInsertChartMenu(){
			return new DictionaryM(INSERT_CHART_MENU,langModel);
		} 
		
		public virtual Model getChangeChartIntoGridMenu(){
			return new DictionaryM(CHANGE_CHART_INTO_GRID_MENU,langModel);
		} 
		
		public virtual Model getExprFormatAppmenu(){
			return new DictionaryM(EXPR_FORMAT_APPMENU,langModel);
		} 
		
		public virtual Model getHeaderFooterAppmenu(){
			return new DictionaryM(HEADER_FOOTER_APPMENU,langModel);
		} 
		
		public virtual Model getFontDialogName(){
			return new DictionaryM(FONT_DIALOG_NAME,langModel);
		} 
		
		public virtual Model getRecentlyUsed(){
			return new DictionaryM(RECENTLY_USED,langModel);
		} 
		
		public virtual Model getPriviligesWarningDetails(){
			return new DictionaryM(PRIVILIGES_WARNING_DETAILS,langModel);
		} 
		
		/// <summary>
		/// getParseErrExpectComma, like getParseErrExpectExact3Pars and
		/// getParseErrExpectAtLeast2Pars, takes no argument. Only the key changes, and no count or
		/// position is passed in.
		/// </summary>
		public virtual Model getParseErrExpectComma(){
			return new DictionaryM(PARSE_ERR_EXPECT_COMMA,langModel);
		} 
		
		/// <summary>
		/// DECIMAL_POINT is handled in the same way as any other key. The getter returns a
		/// DictionaryM, not a char or string, so callers get a Model rather than a ready separator.
		/// </summary>
		public virtual Model getDecimalPoint(){
			return new DictionaryM(DECIMAL_POINT,langModel);
		} 
		
		public virtual Model getAvgLabel(){
			return new DictionaryM(AVG_LABEL,langModel);
		} 
		
		public virtual Model getCreateReportTreeContextMenu(){
			return new DictionaryM(CREATE_REPORT_TREE_CONTEXT_MENU,langModel);
		} 
		
		public virtual Model getColFormatDate(){
			return new DictionaryM(COL_FORMAT_DATE,langModel);
		} 
		
		public virtual Model getChartLegendVisible(){
			return new DictionaryM(CHART_LEGEND_VISIBLE,langModel);
		} 
		
		public virtual Model getPlainSpacingLabel(){
			return new DictionaryM(PLAIN_SPACING_LABEL,langModel);
		} 
		
		public virtual Model getWhereForbidden(){
			return new DictionaryM(WHERE_FORBIDDEN,langModel);
		} 
		
		public virtual Model getChartNewSerieName(){
			return new DictionaryM(CHART_NEW_SERIE_NAME,langModel);
		} 
		
		public virtual Model getInsertDataAppmenu(){
			return new DictionaryM(INSERT_DATA_APPMENU,langModel);
		} 
		
		public virtual Model getExitAppmenu(){
			return new DictionaryM(EXIT_APPMENU,langModel);
		} 
		
		public virtual Model getOpenGrsActionName(){
			return new DictionaryM(OPEN_GRS_ACTION_NAME,langModel);
		} 
		
		public virtual Model getHtabPosName(){
			return new DictionaryM(HTAB_POS_NAME,langModel);
		} 
		
		public virtual Model getImageVerticalScaleObject(){
			return new DictionaryM(IMAGE_VERTICAL_SCALE_OBJECT,langModel);
		} 
		
		/// <summary>
		/// getBefore follows the plain pattern, with the BEFORE key and langModel and no extra
		/// argument.
		/// </summary>
		public virtual Model getBefore(){
			return new DictionaryM(BEFORE,langModel);
		} 
		
		public virtual Model getHelpButton(){
			return new DictionaryM(HELP_BUTTON,langModel);
		} 
		
		public virtual Model getUserQueryNonEditable(){
			return new DictionaryM(USER_QUERY_NON_EDITABLE,langModel);
		} 
		
		public virtual Model getRemapperLinkToEntity(){
			return new DictionaryM(REMAPPER_LINK_TO_ENTITY,langModel);
		} 
		
		public virtual Model getLocalErrorWordyExpectNumber(){
			return new DictionaryM(LOCAL_ERROR_WORDY_EXPECT_NUMBER,langModel);
		} 
		
		public virtual Model getFilterNotBooleanExprErr(){
			return new DictionaryM(FILTER_NOT_BOOLEAN_EXPR_ERR,langModel);
		} 
		
		public virtual Model getPrintError(){
			return new DictionaryM(PRINT_ERROR,langModel);
		} 
		
		public virtual Model getChartValueRangeSubject(){
			return new DictionaryM(CHART_VALUE_RANGE_SUBJECT,langModel);
		} 
		
		public virtual Model getPageHeight(){
			return new DictionaryM(PAGE_HEIGHT,langModel);
		} 
		
		public virtual Model getXmlErrorNoDataForIter(){
			return new DictionaryM(XML_ERROR_NO_DATA_FOR_ITER,langModel);
		} 
		
		public virtual Model getChartMaxValueSubject(){
			return new DictionaryM(CHART_MAX_VALUE_SUBJECT,langModel);
		} 
		
		public virtual Model getAvoidBreakingRows(){
			return new DictionaryM(AVOID_BREAKING_ROWS,langModel);
		} 
		
		public virtual Model getCloseRepActionName(){
			return new DictionaryM(CLOSE_REP_ACTION_NAME,langModel);
		} 
		
		public virtual Model getUpdateButton(){
			return new DictionaryM(UPDATE_BUTTON,langModel);
		} 
		
		public virtual Model getTableAppmenu(){
			return new DictionaryM(TABLE_APPMENU,langModel);
		} 
		
		public virtual Model getLastRecord(){
			return new DictionaryM(LAST_RECORD,langModel);
		} 
		
		public virtual Model getFormatMenuName(){
			return new DictionaryM(FORMAT_MENU_NAME,langModel);
		} 
		
		/// <summary>
		/// getFileReadonly forwards model1 as the third argument, after FILE_READONLY and
		/// langModel. This is the same constructor shape as the other one-argument getters in the
		/// class.
		/// </summary>
		public virtual Model getFileReadonly(Model model1){
			return new DictionaryM(FILE_READONLY,langModel,model1);
		} 
		
		/// <summary>
		/// COL_FORMAT_HEADER is combined with the caller's model1 in the same way. The argument is
		/// not read or altered here before the DictionaryM is built.
		/// </summary>
		public virtual Model getColFormatHeader(Model model1){
			return new DictionaryM(COL_FORMAT_HEADER,langModel,model1);
		} 
		
		public virtual Model getUserDefRelDefaultBkwName(){
			return new DictionaryM(USER_DEF_REL_DEFAULT_BKW_NAME,langModel);
		} 
		
		/// <summary>
		/// The digit in PARSE_ERR_EXPECT_EXACT_3_PARS belongs to the constant's name. The getter
		/// itself passes no number to DictionaryM.
		/// </summary>
		public virtual Model getParseErrExpectExact3Pars(){
			return new DictionaryM(PARSE_ERR_EXPECT_EXACT_3_PARS,langModel);
		} 
		
		public virtual Model getLanguage(){
			return new DictionaryM(LANGUAGE,langModel);
		} 
		
		public virtual Model getInsertTableTitle(){
			return new DictionaryM(INSERT_TABLE_TITLE,langModel);
		} 
		
		public virtual Model getParActionName(){
			return new DictionaryM(PAR_ACTION_NAME,langModel);
		} 
		
		public virtual Model getAnchorAppmenu(){
			return new DictionaryM(ANCHOR_APPMENU,langModel);
		} 
		
		public virtual Model getNewElement(){
			return new DictionaryM(NEW_ELEMENT,langModel);
		} 
		
		public virtual Model getOddlConnectionLost(){
			return new DictionaryM(ODDL_CONNECTION_LOST,langModel);
		} 
		
		/// <summary>
		/// DEL_COND_SEL and DEL_COND_SEL_ACTION_NAME, used by getDelCondSelActionName, are separate
		/// keys. Overriding one getter leaves the other returning its default DictionaryM.
		/// </summary>
		public virtual Model getDelCondSel(){
			return new DictionaryM(DEL_COND_SEL,langModel);
		} 
		
		public virtual Model getPlAppmenu(){
			return new DictionaryM(PL_APPMENU,langModel);
		} 
		
		public virtual Model getDatasourceReadError(){
			return new DictionaryM(DATASOURCE_READ_ERROR,langModel);
		} 
		
		public virtual Model getFunctionDateDiffMonthOption(){
			return new DictionaryM(FUNCTION_DATE_DIFF_MONTH_OPTION,langModel);
		} 
		
		public virtual Model getSpecialInsertDataActionName(){
			return new DictionaryM(SPECIAL_INSERT_DATA_ACTION_NAME,langModel);
		} 
		
		public virtual Model getDelChartBackgroudAppmenu(){
			return new DictionaryM(DEL_CHART_BACKGROUD_APPMENU,langModel);
		} 
		
		public virtual Model getNoneBorderAction(){
			return new DictionaryM(NONE_BORDER_ACTION,langModel);
		} 
		
		public virtual Model getFilterNonEmpty(){
			return new DictionaryM(FILTER_NON_EMPTY,langModel);
		} 
		
		public virtual Model getExprErrorSort(){
			return new DictionaryM(EXPR_ERROR_SORT,langModel);
		} 
		
		public virtual Model getLeftToRightPar(){
			return new DictionaryM(LEFT_TO_RIGHT_PAR,langModel);
		} 
		
		public virtual Model getChartFillDialogLineStyle(){
			return new DictionaryM(CHART_FILL_DIALOG_LINE_STYLE,langModel);
		} 
		
		public virtual Model getChartStyleForPrinting(){
			return new DictionaryM(CHART_STYLE_FOR_PRINTING,langModel);
		} 
		
		/// <summary>
		/// getCannotReadFile passes model1 after the CANNOT_READ_FILE key and langModel. Since the
		/// value is not checked here, it reaches DictionaryM exactly as the caller supplied it,
		/// null included.
		/// </summary>
		public virtual Model getCannotReadFile(Model model1){
			return new DictionaryM(CANNOT_READ_FILE,langModel,model1);
		} 
		
		/// <summary>
		/// This is the only getter that takes an array. The caller's models reference is passed as
		/// the third constructor argument, so the array's length and element order are whatever the
		/// caller built. Nothing here checks the array for null, for being empty, or for its size.
		/// </summary>
		public virtual Model getImageSizeWrongWidth(Model[] models){
			// The array is passed as one argument instead of being spread into separate Model
			// parameters. Calls to this getter therefore supply a Model[] and not a list of
			// Models.
			return new DictionaryM(IMAGE_SIZE_WRONG_WIDTH,langModel, models);
		} 
		
		public virtual Model getPropertiesMenu(){
			return new DictionaryM(PROPERTIES_MENU,langModel);
		} 
		
		/// <summary>
		/// getRegisteredFor forwards model1 with REGISTERED_FOR. It is the last one-argument getter
		/// in the class, and every getter after it takes no arguments.
		/// </summary>
		public virtual Model getRegisteredFor(Model model1){
			return new DictionaryM(REGISTERED_FOR,langModel,model1);
		} 
		
		public virtual Model getUfnameAmbigousRelNames(){
			return new DictionaryM(UFNAME_AMBIGOUS_REL_NAMES,langModel);
		} 
		
		/// <summary>
		/// INTERNAL_ERROR is treated like any other key. A Model is returned and nothing is thrown,
		/// so callers that need a failure signal must raise it themselves.
		/// </summary>
		public virtual Model getInternalError(){
			return new DictionaryM(INTERNAL_ERROR,langModel);
		} 
		
		public virtual Model getTableInsertCol(){
			return new DictionaryM(TABLE_INSERT_COL,langModel);
		} 
		
		/// <summary>
		/// The trailing 2 in CHART_GRADIENT_COLOR2 is part of the key's name. The getter passes no
		/// index argument to DictionaryM.
		/// </summary>
		public virtual Model getChartGradientColor2(){
			return new DictionaryM(CHART_GRADIENT_COLOR2,langModel);
		} 
		
		public virtual Model getListingAppmenu(){
			return new DictionaryM(LISTING_APPMENU,langModel);
		} 
		
		public virtual Model getUserdefrelDialogAmbigousName(){
			return new DictionaryM(USERDEFREL_DIALOG_AMBIGOUS_NAME,langModel);
		} 
		
		public virtual Model getRemapperLinkToParam(){
			return new DictionaryM(REMAPPER_LINK_TO_PARAM,langModel);
		} 
		
		public virtual Model getParseErrExpectAtLeast2Pars(){
			return new DictionaryM(PARSE_ERR_EXPECT_AT_LEAST_2_PARS,langModel);
		} 
		
		public virtual Model getShowGroupByDialogMenu(){
			return new DictionaryM(SHOW_GROUP_BY_DIALOG_MENU,langModel);
		} 
		
		/// <summary>
		/// TYPE_MISMATCH and SQL_QUERY_ERROR, in the next getter, are constructed just like label
		/// keys. The getter makes no distinction between error text and ordinary captions.
		/// </summary>
		public virtual Model getTypeMismatch(){
			return new DictionaryM(TYPE_MISMATCH,langModel);
		} 
		
		public virtual Model getSqlQueryError(){
			return new DictionaryM(SQL_QUERY_ERROR,langModel);
		} 
		
		public virtual Model getFileNameLabel(){
			return new DictionaryM(FILE_NAME_LABEL,langModel);
		} 
		
		public virtual Model getPageHeaderSubject(){
			return new DictionaryM(PAGE_HEADER_SUBJECT,langModel);
		} 
		
		public virtual Model getFunctionDatePartDesc(){
			return new DictionaryM(FUNCTION_DATE_PART_DESC,langModel);
		} 
		
		public virtual Model getEmptyExprFilterLabel(){
			return new DictionaryM(EMPTY_EXPR_FILTER_LABEL,langModel);
		} 
		
		public virtual Model getPreviewLabel(){
			return new DictionaryM(PREVIEW_LABEL,langModel);
		} 
		 
		/// <summary>
		/// getPrintPreviewOnePage uses the PRINT_PREVIEW_ONE_PAGE key, which differs from
		/// PRINT_PREVIEW_APPMENU used by getPrintPreviewAppmenu. Each returns its own DictionaryM.
		/// </summary>
		public virtual Model getPrintPreviewOnePage(){
			return new DictionaryM(PRINT_PREVIEW_ONE_PAGE,langModel);
		} 
		
		/// <summary>
		/// Like the rest of the file, this last getter builds a new DictionaryM from DATA_TOOLBAR
		/// and the current langModel on every call. New keys added to this part of the class are
		/// expected to follow the same virtual getter shape.
		/// </summary>
		public virtual Model getDataToolbar(){
			return new DictionaryM(DATA_TOOLBAR,langModel);
		} 
	}
}
