using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang
{
   public partial class Dictionary
   {
      /// <summary>
      /// Methods that take arguments, such as this one, pass them to DictionaryM together with the
      /// key and langModel. The key and the arguments have to match in number and order, so add or
      /// drop a parameter here only together with the texts stored under the key.
      /// </summary>
      public virtual Model getQueryFixerStackVrPosOutsideItems(Model model1)
      {
         // The argument goes in as the third constructor argument, after the key and langModel.
         // What happens when it is null depends on DictionaryM, not on this method.
         Model m = new DictionaryM(QUERY_FIXER_STACK_VR_POS_OUTSIDE_ITEMS, langModel, model1);
         return m;
      }
      /// <summary>
      /// Every getter in this class follows the same pattern: it builds a new DictionaryM from one
      /// key constant and langModel and returns it as a Model. Nothing is cached, so two calls
      /// always return two separate objects.
      /// </summary>
      public virtual Model getQueryFixerPriviNoGroupDefinition()
      {
         // langModel is read at call time, not when the class is built. A Model that was fetched
         // earlier therefore keeps the langModel it was built with.
         Model m = new DictionaryM(QUERY_FIXER_PRIVI_NO_GROUP_DEFINITION, langModel);
         return m;
      }
      /// <summary>
      /// The methods are virtual so that a derived class can replace a single text without touching
      /// the rest. Callers should go through the method rather than building DictionaryM from the
      /// key themselves.
      /// </summary>
      public virtual Model getInsertChartTooltip()
      {
         Model m = new DictionaryM(INSERT_CHART_TOOLTIP, langModel);
         return m;
      }
      public virtual Model getFunctionDatePartQuarterOption()
      {
         Model m = new DictionaryM(FUNCTION_DATE_PART_QUARTER_OPTION, langModel);
         return m;
      }
      public virtual Model getShowConditionsActionName()
      {
         Model m = new DictionaryM(SHOW_CONDITIONS_ACTION_NAME, langModel);
         return m;
      }
      public virtual Model getSuccessfulRegistrationMesg()
      {
         Model m = new DictionaryM(SUCCESSFUL_REGISTRATION_MESG, langModel);
         return m;
      }
      public virtual Model getUfexprDialogExprObject()
      {
         Model m = new DictionaryM(UFEXPR_DIALOG_EXPR_OBJECT, langModel);
         return m;
      }
      public virtual Model getSetLabel()
      {
         Model m = new DictionaryM(SET_LABEL, langModel);
         return m;
      }
      public virtual Model getChartXLabel()
      {
         Model m = new DictionaryM(CHART_X_LABEL, langModel);
         return m;
      }
      public virtual Model getParamName()
      {
         Model m = new DictionaryM(PARAM_NAME, langModel);
         return m;
      }
      public virtual Model getQueryFixerTypesIncorrect()
      {
         Model m = new DictionaryM(QUERY_FIXER_TYPES_INCORRECT, langModel);
         return m;
      }
      public virtual Model getDecimal()
      {
         Model m = new DictionaryM(DECIMAL, langModel);
         return m;
      }
      public virtual Model getAvoidBreakingAppmenu()
      {
         Model m = new DictionaryM(AVOID_BREAKING_APPMENU, langModel);
         return m;
      }
      public virtual Model getUfnFileCheckboxText()
      {
         Model m = new DictionaryM(UFN_FILE_CHECKBOX_TEXT, langModel);
         return m;
      }
      public virtual Model getUfsPropertiesContextMenu()
      {
         Model m = new DictionaryM(UFS_PROPERTIES_CONTEXT_MENU, langModel);
         return m;
      }
      public virtual Model getGridLastPageFooter()
      {
         Model m = new DictionaryM(GRID_LAST_PAGE_FOOTER, langModel);
         return m;
      }
      public virtual Model getShowTypes()
      {
         Model m = new DictionaryM(SHOW_TYPES, langModel);
         return m;
      }
      public virtual Model getUfexprWizardDialogLabel()
      {
         Model m = new DictionaryM(UFEXPR_WIZARD_DIALOG_LABEL, langModel);
         return m;
      }
      public virtual Model getXsdNodeExpectedError()
      {
         Model m = new DictionaryM(XSD_NODE_EXPECTED_ERROR, langModel);
         return m;
      }
      public virtual Model getExpandInnerMenu()
      {
         Model m = new DictionaryM(EXPAND_INNER_MENU, langModel);
         return m;
      }
      public virtual Model getOddlNoDataSource()
      {
         Model m = new DictionaryM(ODDL_NO_DATA_SOURCE, langModel);
         return m;
      }
      public virtual Model getAlwaysAsk()
      {
         Model m = new DictionaryM(ALWAYS_ASK, langModel);
         return m;
      }
      public virtual Model getParseErrUnknownFormat()
      {
         Model m = new DictionaryM(PARSE_ERR_UNKNOWN_FORMAT, langModel);
         return m;
      }
      public virtual Model getSupName()
      {
         Model m = new DictionaryM(SUP_NAME, langModel);
         return m;
      }
      public virtual Model getNotLess()
      {
         Model m = new DictionaryM(NOT_LESS, langModel);
         return m;
      }
      public virtual Model getServerName()
      {
         Model m = new DictionaryM(SERVER_NAME, langModel);
         return m;
      }
      public virtual Model getDataSetCreatorAppmenu()
      {
         Model m = new DictionaryM(DATA_SET_CREATOR_APPMENU, langModel);
         return m;
      }
      public virtual Model getToolboxAppmenu()
      {
         Model m = new DictionaryM(TOOLBOX_APPMENU, langModel);
         return m;
      }
      public virtual Model getImportingHtml()
      {
         Model m = new DictionaryM(IMPORTING_HTML, langModel);
         return m;
      }
      public virtual Model getInsertPageNumberPlaceHeader()
      {
         Model m = new DictionaryM(INSERT_PAGE_NUMBER_PLACE_HEADER, langModel);
         return m;
      }
      public virtual Model getFunctionDateAddDayofyearOption()
      {
         Model m = new DictionaryM(FUNCTION_DATE_ADD_DAYOFYEAR_OPTION, langModel);
         return m;
      }
      public virtual Model getPageWidthObject()
      {
         Model m = new DictionaryM(PAGE_WIDTH_OBJECT, langModel);
         return m;
      }
      public virtual Model getGotoGridEnable()
      {
         Model m = new DictionaryM(GOTO_GRID_ENABLE, langModel);
         return m;
      }
      public virtual Model getUserdefrelDialogQtyMany()
      {
         Model m = new DictionaryM(USERDEFREL_DIALOG_QTY_MANY, langModel);
         return m;
      }
      public virtual Model getChartXLabelObject()
      {
         Model m = new DictionaryM(CHART_X_LABEL_OBJECT, langModel);
         return m;
      }
      public virtual Model getParseErrExpectString()
      {
         Model m = new DictionaryM(PARSE_ERR_EXPECT_STRING, langModel);
         return m;
      }
      public virtual Model getAvailableFields()
      {
         Model m = new DictionaryM(AVAILABLE_FIELDS, langModel);
         return m;
      }
      public virtual Model getFunctionDateAddMonthOption()
      {
         Model m = new DictionaryM(FUNCTION_DATE_ADD_MONTH_OPTION, langModel);
         return m;
      }
      public virtual Model getColFormatCurrency()
      {
         Model m = new DictionaryM(COL_FORMAT_CURRENCY, langModel);
         return m;
      }
      public virtual Model getInsertPageNumberAlignCenter()
      {
         Model m = new DictionaryM(INSERT_PAGE_NUMBER_ALIGN_CENTER, langModel);
         return m;
      }
      public virtual Model getPdfErrorFileExistIsDir()
      {
         Model m = new DictionaryM(PDF_ERROR_FILE_EXIST_IS_DIR, langModel);
         return m;
      }
      public virtual Model getFunctionDateAddQuarterOption()
      {
         Model m = new DictionaryM(FUNCTION_DATE_ADD_QUARTER_OPTION, langModel);
         return m;
      }
      public virtual Model getPageAppmenu()
      {
         Model m = new DictionaryM(PAGE_APPMENU, langModel);
         return m;
      }
      public virtual Model getParseErrExpectLparOrColon()
      {
         Model m = new DictionaryM(PARSE_ERR_EXPECT_LPAR_OR_COLON, langModel);
         return m;
      }
      public virtual Model getFunctionLocalRowNo()
      {
         Model m = new DictionaryM(FUNCTION_LOCAL_ROW_NO, langModel);
         return m;
      }
      public virtual Model getPaperDivider()
      {
         Model m = new DictionaryM(PAPER_DIVIDER, langModel);
         return m;
      }
      public virtual Model getNotGreat()
      {
         Model m = new DictionaryM(NOT_GREAT, langModel);
         return m;
      }
      public virtual Model getNextPage()
      {
         Model m = new DictionaryM(NEXT_PAGE, langModel);
         return m;
      }
      public virtual Model getDefaultDateParamVal()
      {
         Model m = new DictionaryM(DEFAULT_DATE_PARAM_VAL, langModel);
         return m;
      }
      public virtual Model getRetrieveOddlErrorCon()
      {
         Model m = new DictionaryM(RETRIEVE_ODDL_ERROR_CON, langModel);
         return m;
      }
      public virtual Model getImportWizardDataLimitNotMoreThan()
      {
         Model m = new DictionaryM(IMPORT_WIZARD_DATA_LIMIT_NOT_MORE_THAN, langModel);
         return m;
      }
      public virtual Model getLocalErrorWordyValueTooBig()
      {
         Model m = new DictionaryM(LOCAL_ERROR_WORDY_VALUE_TOO_BIG, langModel);
         return m;
      }
      public virtual Model getClipContextNoSelection()
      {
         Model m = new DictionaryM(CLIP_CONTEXT_NO_SELECTION, langModel);
         return m;
      }
      public virtual Model getPdfDialogHeader()
      {
         Model m = new DictionaryM(PDF_DIALOG_HEADER, langModel);
         return m;
      }
      public virtual Model getParseErrExpectTableName()
      {
         Model m = new DictionaryM(PARSE_ERR_EXPECT_TABLE_NAME, langModel);
         return m;
      }
      public virtual Model getConvertGridEnable()
      {
         Model m = new DictionaryM(CONVERT_GRID_ENABLE, langModel);
         return m;
      }
      public virtual Model getPasteCondSelActionName()
      {
         Model m = new DictionaryM(PASTE_COND_SEL_ACTION_NAME, langModel);
         return m;
      }
      public virtual Model getFilterValueArgKind()
      {
         Model m = new DictionaryM(FILTER_VALUE_ARG_KIND, langModel);
         return m;
      }
      public virtual Model getLimitNeighbour()
      {
         Model m = new DictionaryM(LIMIT_NEIGHBOUR, langModel);
         return m;
      }
      public virtual Model getSaveInOtherFileAssociated()
      {
         Model m = new DictionaryM(SAVE_IN_OTHER_FILE_ASSOCIATED, langModel);
         return m;
      }
      public virtual Model getChartAxesVisible()
      {
         Model m = new DictionaryM(CHART_AXES_VISIBLE, langModel);
         return m;
      }
      public virtual Model getTopBorderAction()
      {
         Model m = new DictionaryM(TOP_BORDER_ACTION, langModel);
         return m;
      }
      public virtual Model getAddAvgMenu()
      {
         Model m = new DictionaryM(ADD_AVG_MENU, langModel);
         return m;
      }
      public virtual Model getExpandInnerAppmenu()
      {
         Model m = new DictionaryM(EXPAND_INNER_APPMENU, langModel);
         return m;
      }
      public virtual Model getConfigWriteError()
      {
         Model m = new DictionaryM(CONFIG_WRITE_ERROR, langModel);
         return m;
      }
      public virtual Model getSearchMenu()
      {
         Model m = new DictionaryM(SEARCH_MENU, langModel);
         return m;
      }
      public virtual Model getNextPageAppmenu()
      {
         Model m = new DictionaryM(NEXT_PAGE_APPMENU, langModel);
         return m;
      }
      public virtual Model getAutoAdd()
      {
         Model m = new DictionaryM(AUTO_ADD, langModel);
         return m;
      }
      public virtual Model getShowGroupByDialogActionName()
      {
         Model m = new DictionaryM(SHOW_GROUP_BY_DIALOG_ACTION_NAME, langModel);
         return m;
      }
      public virtual Model getFunctionCompareLeDesc()
      {
         Model m = new DictionaryM(FUNCTION_COMPARE_LE_DESC, langModel);
         return m;
      }
      public virtual Model getNoneAlign()
      {
         Model m = new DictionaryM(NONE_ALIGN, langModel);
         return m;
      }
      public virtual Model getUndoAppmenu()
      {
         Model m = new DictionaryM(UNDO_APPMENU, langModel);
         return m;
      }
      public virtual Model getNoLicences()
      {
         Model m = new DictionaryM(NO_LICENCES, langModel);
         return m;
      }
      public virtual Model getEditChartLegendAppmenu()
      {
         Model m = new DictionaryM(EDIT_CHART_LEGEND_APPMENU, langModel);
         return m;
      }
      public virtual Model getFilterExprErrorMsg()
      {
         Model m = new DictionaryM(FILTER_EXPR_ERROR_MSG, langModel);
         return m;
      }
      public virtual Model getGridLinesToolbar()
      {
         Model m = new DictionaryM(GRID_LINES_TOOLBAR, langModel);
         return m;
      }
      public virtual Model getDataSourceHistButton()
      {
         Model m = new DictionaryM(DATA_SOURCE_HIST_BUTTON, langModel);
         return m;
      }
      public virtual Model getAddUserQueryTitle()
      {
         Model m = new DictionaryM(ADD_USER_QUERY_TITLE, langModel);
         return m;
      }
      public virtual Model getServerObject()
      {
         Model m = new DictionaryM(SERVER_OBJECT, langModel);
         return m;
      }
      public virtual Model getUserDefRelToEnt()
      {
         Model m = new DictionaryM(USER_DEF_REL_TO_ENT, langModel);
         return m;
      }
      public virtual Model getEditHeaderFooter()
      {
         Model m = new DictionaryM(EDIT_HEADER_FOOTER, langModel);
         return m;
      }
      public virtual Model getEditChartAxeY()
      {
         Model m = new DictionaryM(EDIT_CHART_AXE_Y, langModel);
         return m;
      }
      public virtual Model getFontStyleName()
      {
         Model m = new DictionaryM(FONT_STYLE_NAME, langModel);
         return m;
      }
      public virtual Model getSearchTooltip()
      {
         Model m = new DictionaryM(SEARCH_TOOLTIP, langModel);
         return m;
      }
      public virtual Model getGroupBySubmenuName()
      {
         Model m = new DictionaryM(GROUP_BY_SUBMENU_NAME, langModel);
         return m;
      }
      public virtual Model getGroupLabel()
      {
         Model m = new DictionaryM(GROUP_LABEL, langModel);
         return m;
      }
      public virtual Model getIncorrectParameters()
      {
         Model m = new DictionaryM(INCORRECT_PARAMETERS, langModel);
         return m;
      }
      public virtual Model getFunctionDatePartWeekOption()
      {
         Model m = new DictionaryM(FUNCTION_DATE_PART_WEEK_OPTION, langModel);
         return m;
      }
      public virtual Model getAddOddlParamContextMenu()
      {
         Model m = new DictionaryM(ADD_ODDL_PARAM_CONTEXT_MENU, langModel);
         return m;
      }
      public virtual Model getDeleteDirTreeContextMenu()
      {
         Model m = new DictionaryM(DELETE_DIR_TREE_CONTEXT_MENU, langModel);
         return m;
      }
      public virtual Model getHeaderFooterDivider()
      {
         Model m = new DictionaryM(HEADER_FOOTER_DIVIDER, langModel);
         return m;
      }
      public virtual Model getAvailableFunctions()
      {
         Model m = new DictionaryM(AVAILABLE_FUNCTIONS, langModel);
         return m;
      }
      public virtual Model getFilterSufixSize()
      {
         Model m = new DictionaryM(FILTER_SUFIX_SIZE, langModel);
         return m;
      }
      public virtual Model getPermit()
      {
         Model m = new DictionaryM(PERMIT, langModel);
         return m;
      }
      public virtual Model getNonPrimaryKeyCols()
      {
         Model m = new DictionaryM(NON_PRIMARY_KEY_COLS, langModel);
         return m;
      }
      public virtual Model getSingleStrikeName()
      {
         Model m = new DictionaryM(SINGLE_STRIKE_NAME, langModel);
         return m;
      }
      public virtual Model getSelectEntities()
      {
         Model m = new DictionaryM(SELECT_ENTITIES, langModel);
         return m;
      }
      public virtual Model getSearchTextObject()
      {
         Model m = new DictionaryM(SEARCH_TEXT_OBJECT, langModel);
         return m;
      }
      public virtual Model getIncorrectExpr()
      {
         Model m = new DictionaryM(INCORRECT_EXPR, langModel);
         return m;
      }
      public virtual Model getOddlNotSetArgs()
      {
         Model m = new DictionaryM(ODDL_NOT_SET_ARGS, langModel);
         return m;
      }
      public virtual Model getGridHeader()
      {
         Model m = new DictionaryM(GRID_HEADER, langModel);
         return m;
      }
      public virtual Model getSelectExpr()
      {
         Model m = new DictionaryM(SELECT_EXPR, langModel);
         return m;
      }
      /// <summary>
      /// Like the other getters that take one Model, this one passes the single argument straight
      /// to DictionaryM. Any formatting of the value is done there.
      /// </summary>
      public virtual Model getAboutBuild(Model model1)
      {
         Model m = new DictionaryM(ABOUT_BUILD, langModel, model1);
         return m;
      }
      public virtual Model getAddExistsActionName()
      {
         Model m = new DictionaryM(ADD_EXISTS_ACTION_NAME, langModel);
         return m;
      }
      public virtual Model getEditCondSel()
      {
         Model m = new DictionaryM(EDIT_COND_SEL, langModel);
         return m;
      }
      public virtual Model getEditChartVgridWallContextMenu()
      {
         Model m = new DictionaryM(EDIT_CHART_VGRID_WALL_CONTEXT_MENU, langModel);
         return m;
      }
      public virtual Model getUfscompCustomMode()
      {
         Model m = new DictionaryM(UFSCOMP_CUSTOM_MODE, langModel);
         return m;
      }
      public virtual Model getFormatExprNotSelected()
      {
         Model m = new DictionaryM(FORMAT_EXPR_NOT_SELECTED, langModel);
         return m;
      }
      public virtual Model getAddMultipleGroupItemsMenu()
      {
         Model m = new DictionaryM(ADD_MULTIPLE_GROUP_ITEMS_MENU, langModel);
         return m;
      }
      public virtual Model getUfnamesOptions()
      {
         Model m = new DictionaryM(UFNAMES_OPTIONS, langModel);
         return m;
      }
      public virtual Model getModification()
      {
         Model m = new DictionaryM(MODIFICATION, langModel);
         return m;
      }
      public virtual Model getSearchNotFound()
      {
         Model m = new DictionaryM(SEARCH_NOT_FOUND, langModel);
         return m;
      }
      public virtual Model getHangingIndentation()
      {
         Model m = new DictionaryM(HANGING_INDENTATION, langModel);
         return m;
      }
      public virtual Model getUfsToolbox()
      {
         Model m = new DictionaryM(UFS_TOOLBOX, langModel);
         return m;
      }
      /// <summary>
      /// This is the only getter here that takes a Model array. The array is handed over as it
      /// stands, so its length and order must match what the text under
      /// USER_DEF_REL_EQ_COND_TYPES_MISMATCH expects.
      /// </summary>
      public virtual Model getUserDefRelEqCondTypesMismatch(Model[] models)
      {
         // The array is passed by reference. If the caller changes its elements after this call,
         // the returned Model may see those changes.
         Model m = new DictionaryM(USER_DEF_REL_EQ_COND_TYPES_MISMATCH, langModel, models);
         return m;
      }
      public virtual Model getDataSourceHistBrowserXsd()
      {
         Model m = new DictionaryM(DATA_SOURCE_HIST_BROWSER_XSD, langModel);
         return m;
      }
      public virtual Model getRegisterDialogTitle()
      {
         Model m = new DictionaryM(REGISTER_DIALOG_TITLE, langModel);
         return m;
      }
      public virtual Model getDefHtabSizeName()
      {
         Model m = new DictionaryM(DEF_HTAB_SIZE_NAME, langModel);
         return m;
      }
      public virtual Model getUseDefaultFormat()
      {
         Model m = new DictionaryM(USE_DEFAULT_FORMAT, langModel);
         return m;
      }
      public virtual Model getAddGroupItemByExprMenu()
      {
         Model m = new DictionaryM(ADD_GROUP_ITEM_BY_EXPR_MENU, langModel);
         return m;
      }
      public virtual Model getGridHeaderFooterMenu()
      {
         Model m = new DictionaryM(GRID_HEADER_FOOTER_MENU, langModel);
         return m;
      }
      public virtual Model getChartStyleClassic()
      {
         Model m = new DictionaryM(CHART_STYLE_CLASSIC, langModel);
         return m;
      }
      public virtual Model getReposedReportSaveAs()
      {
         Model m = new DictionaryM(REPOSED_REPORT_SAVE_AS, langModel);
         return m;
      }
      public virtual Model getFontActionName()
      {
         Model m = new DictionaryM(FONT_ACTION_NAME, langModel);
         return m;
      }
      /// <summary>
      /// The single argument is passed through unchanged in the same position as in the other
      /// one-argument getters.
      /// </summary>
      public virtual Model getUserdefrelDialogUnknownEntity(Model model1)
      {
         Model m = new DictionaryM(USERDEFREL_DIALOG_UNKNOWN_ENTITY, langModel, model1);
         return m;
      }
      public virtual Model getFilterValueListArgKind()
      {
         Model m = new DictionaryM(FILTER_VALUE_LIST_ARG_KIND, langModel);
         return m;
      }
      public virtual Model getExprErrorFilter()
      {
         Model m = new DictionaryM(EXPR_ERROR_FILTER, langModel);
         return m;
      }
      public virtual Model getZoomAppmenu()
      {
         Model m = new DictionaryM(ZOOM_APPMENU, langModel);
         return m;
      }
      public virtual Model getChartYAxisLabelObject()
      {
         Model m = new DictionaryM(CHART_Y_AXIS_LABEL_OBJECT, langModel);
         return m;
      }
      public virtual Model getExpandInnerActionName()
      {
         Model m = new DictionaryM(EXPAND_INNER_ACTION_NAME, langModel);
         return m;
      }
      public virtual Model getPdfErrorFileNewCannotCreate()
      {
         Model m = new DictionaryM(PDF_ERROR_FILE_NEW_CANNOT_CREATE, langModel);
         return m;
      }
      public virtual Model getExprBodyAppmenu()
      {
         Model m = new DictionaryM(EXPR_BODY_APPMENU, langModel);
         return m;
      }
      public virtual Model getServerField()
      {
         Model m = new DictionaryM(SERVER_FIELD, langModel);
         return m;
      }
      public virtual Model getFunctionDateDiffDayOption()
      {
         Model m = new DictionaryM(FUNCTION_DATE_DIFF_DAY_OPTION, langModel);
         return m;
      }
      public virtual Model getStartsWith()
      {
         Model m = new DictionaryM(STARTS_WITH, langModel);
         return m;
      }
      public virtual Model getInsertDateAppmenu()
      {
         Model m = new DictionaryM(INSERT_DATE_APPMENU, langModel);
         return m;
      }
      public virtual Model getFunctionDateAddMilisOption()
      {
         Model m = new DictionaryM(FUNCTION_DATE_ADD_MILIS_OPTION, langModel);
         return m;
      }
      public virtual Model getBetween()
      {
         Model m = new DictionaryM(BETWEEN, langModel);
         return m;
      }
      public virtual Model getChartAppmenu()
      {
         Model m = new DictionaryM(CHART_APPMENU, langModel);
         return m;
      }
      public virtual Model getImportWizardDataLimitGet()
      {
         Model m = new DictionaryM(IMPORT_WIZARD_DATA_LIMIT_GET, langModel);
         return m;
      }
      public virtual Model getRemapperAddParam()
      {
         Model m = new DictionaryM(REMAPPER_ADD_PARAM, langModel);
         return m;
      }
      public virtual Model getShowTableLinesInReport()
      {
         Model m = new DictionaryM(SHOW_TABLE_LINES_IN_REPORT, langModel);
         return m;
      }
      public virtual Model getChartSeriesDivider()
      {
         Model m = new DictionaryM(CHART_SERIES_DIVIDER, langModel);
         return m;
      }
      public virtual Model getOddlPromptAllParams()
      {
         Model m = new DictionaryM(ODDL_PROMPT_ALL_PARAMS, langModel);
         return m;
      }
      public virtual Model getOpenXlsFailure()
      {
         Model m = new DictionaryM(OPEN_XLS_FAILURE, langModel);
         return m;
      }
      public virtual Model getUnknownIdent()
      {
         Model m = new DictionaryM(UNKNOWN_IDENT, langModel);
         return m;
      }
      public virtual Model getCondSelAppmenu()
      {
         Model m = new DictionaryM(COND_SEL_APPMENU, langModel);
         return m;
      }
      public virtual Model getChartStyleUser()
      {
         Model m = new DictionaryM(CHART_STYLE_USER, langModel);
         return m;
      }
      public virtual Model getChartDataAppmenu()
      {
         Model m = new DictionaryM(CHART_DATA_APPMENU, langModel);
         return m;
      }
      public virtual Model getUfscompOtherOptions()
      {
         Model m = new DictionaryM(UFSCOMP_OTHER_OPTIONS, langModel);
         return m;
      }
      public virtual Model getDelChartTitleAppmenu()
      {
         Model m = new DictionaryM(DEL_CHART_TITLE_APPMENU, langModel);
         return m;
      }
      public virtual Model getExpandOuterActionName()
      {
         Model m = new DictionaryM(EXPAND_OUTER_ACTION_NAME, langModel);
         return m;
      }
      public virtual Model getChartSize()
      {
         Model m = new DictionaryM(CHART_SIZE, langModel);
         return m;
      }
      /// <summary>
      /// The argument is passed through as is. Nothing in this method checks its range or whether
      /// it is null.
      /// </summary>
      public virtual Model getGridAggrFieldsMin(Model model1)
      {
         Model m = new DictionaryM(GRID_AGGR_FIELDS_MIN, langModel, model1);
         return m;
      }
      public virtual Model getIndentationRightSubject()
      {
         Model m = new DictionaryM(INDENTATION_RIGHT_SUBJECT, langModel);
         return m;
      }
      public virtual Model getOddlParamEntType()
      {
         Model m = new DictionaryM(ODDL_PARAM_ENT_TYPE, langModel);
         return m;
      }
      public virtual Model getCannotSaveFile()
      {
         Model m = new DictionaryM(CANNOT_SAVE_FILE, langModel);
         return m;
      }
      public virtual Model getEditFormat()
      {
         Model m = new DictionaryM(EDIT_FORMAT, langModel);
         return m;
      }
      public virtual Model getPasteAsAppmenu()
      {
         Model m = new DictionaryM(PASTE_AS_APPMENU, langModel);
         return m;
      }
      public virtual Model getPrimaryKeyNotSetHeaderMsg()
      {
         Model m = new DictionaryM(PRIMARY_KEY_NOT_SET_HEADER_MSG, langModel);
         return m;
      }
      public virtual Model getDatetimeOtherLabel()
      {
         Model m = new DictionaryM(DATETIME_OTHER_LABEL, langModel);
         return m;
      }
      public virtual Model getCancelButton()
      {
         Model m = new DictionaryM(CANCEL_BUTTON, langModel);
         return m;
      }
      public virtual Model getOptions()
      {
         Model m = new DictionaryM(OPTIONS, langModel);
         return m;
      }
      public virtual Model getAddUserdefRelContextMenu()
      {
         Model m = new DictionaryM(ADD_USERDEF_REL_CONTEXT_MENU, langModel);
         return m;
      }
      public virtual Model getUfscompAutoAddUfnamesContextMenu()
      {
         Model m = new DictionaryM(UFSCOMP_AUTO_ADD_UFNAMES_CONTEXT_MENU, langModel);
         return m;
      }
      public virtual Model getAllowedCopying()
      {
         Model m = new DictionaryM(ALLOWED_COPYING, langModel);
         return m;
      }
      public virtual Model getIndentationByField()
      {
         Model m = new DictionaryM(INDENTATION_BY_FIELD, langModel);
         return m;
      }
      public virtual Model getYes()
      {
         Model m = new DictionaryM(YES, langModel);
         return m;
      }
      public virtual Model getFunctionDatePartSecondOption()
      {
         Model m = new DictionaryM(FUNCTION_DATE_PART_SECOND_OPTION, langModel);
         return m;
      }
      public virtual Model getSelectPageName()
      {
         Model m = new DictionaryM(SELECT_PAGE_NAME, langModel);
         return m;
      }
      public virtual Model getXmlErrorNoHierarchySupported()
      {
         Model m = new DictionaryM(XML_ERROR_NO_HIERARCHY_SUPPORTED, langModel);
         return m;
      }
      public virtual Model getChartDataHeader()
      {
         Model m = new DictionaryM(CHART_DATA_HEADER, langModel);
         return m;
      }
      public virtual Model getInnerBordersAction()
      {
         Model m = new DictionaryM(INNER_BORDERS_ACTION, langModel);
         return m;
      }
      public virtual Model getErrorRefreshingData()
      {
         Model m = new DictionaryM(ERROR_REFRESHING_DATA, langModel);
         return m;
      }
   }
}
