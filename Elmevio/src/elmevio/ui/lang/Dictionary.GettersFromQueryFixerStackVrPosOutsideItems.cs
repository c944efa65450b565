/*
 * Hands out Model objects, each a new DictionaryM built from one key constant, which is reached
 * unqualified through the static import of DictionaryInterface, and from the class's langModel
 * field. Most getters pass just those two values. Five also forward values from the caller, four
 * as a single Model and one as a Model array. No getter here keeps state of its own or caches a
 * result, so every call allocates a separate object. The only input the getters share is langModel
 * as it stands when each call runs.
 */
using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang
{
   public partial class Dictionary
   {
      /// <summary>
      /// Unlike most getters here, this one takes a Model and forwards it as a third constructor
      /// argument, so the entry gets a value from the caller along with the key and langModel.
      /// model1 is not checked here, so a null reaches DictionaryM unchanged.
      /// </summary>
      public virtual Model getQueryFixerStackVrPosOutsideItems(Model model1)
      {
         // The argument order is key, then langModel, then the caller's value. The other getters
         // that forward caller values use the same order, so a new getter of this kind or an
         // override should keep it.
         return new DictionaryM(QUERY_FIXER_STACK_VR_POS_OUTSIDE_ITEMS, langModel, model1);
      }
      /// <summary>
      /// The no-argument getters differ only in the constant they pass. C# looks up an unqualified
      /// name among members of Dictionary and its base types before it looks at the static import,
      /// so a member here with the same name as a constant would silently replace it.
      /// </summary>
      public virtual Model getQueryFixerPriviNoGroupDefinition()
      {
         return new DictionaryM(QUERY_FIXER_PRIVI_NO_GROUP_DEFINITION, langModel);
      }
      /// <summary>
      /// Each getter is virtual, so it is an override point. A subclass can return a different
      /// Model for this key, and every caller that reaches it through a Dictionary reference then
      /// gets that result.
      /// </summary>
      public virtual Model getInsertChartTooltip()
      {
         // A new DictionaryM is created on every call, so two calls never return the same
         // reference. Code that compares results by reference, or that holds one instance
         // expecting later calls to hand back the same one, will see distinct objects.
         return new DictionaryM(INSERT_CHART_TOOLTIP, langModel);
      }
      public virtual Model getFunctionDatePartQuarterOption()
      {
         return new DictionaryM(FUNCTION_DATE_PART_QUARTER_OPTION, langModel);
      }
      public virtual Model getShowConditionsActionName()
      {
         return new DictionaryM(SHOW_CONDITIONS_ACTION_NAME, langModel);
      }
      public virtual Model getSuccessfulRegistrationMesg()
      {
         return new DictionaryM(SUCCESSFUL_REGISTRATION_MESG, langModel);
      }
      public virtual Model getUfexprDialogExprObject()
      {
         return new DictionaryM(UFEXPR_DIALOG_EXPR_OBJECT, langModel);
      }
      public virtual Model getSetLabel()
      {
         return new DictionaryM(SET_LABEL, langModel);
      }
      /// <summary>
      /// getChartXLabel and getChartXLabelObject, further down, pass different constants. Changing
      /// one key leaves the other entry as it is.
      /// </summary>
      public virtual Model getChartXLabel()
      {
         return new DictionaryM(CHART_X_LABEL, langModel);
      }
      public virtual Model getParamName()
      {
         return new DictionaryM(PARAM_NAME, langModel);
      }
      /// <summary>
      /// Of the getters with the QueryFixer stem, only getQueryFixerStackVrPosOutsideItems forwards
      /// a caller value. This one and getQueryFixerPriviNoGroupDefinition pass only key and
      /// langModel.
      /// </summary>
      public virtual Model getQueryFixerTypesIncorrect()
      {
         return new DictionaryM(QUERY_FIXER_TYPES_INCORRECT, langModel);
      }
      /// <summary>
      /// The declared return type is Model, not DictionaryM. Callers see only what Model offers
      /// unless they cast.
      /// </summary>
      public virtual Model getDecimal()
      {
         return new DictionaryM(DECIMAL, langModel);
      }
      public virtual Model getAvoidBreakingAppmenu()
      {
         return new DictionaryM(AVOID_BREAKING_APPMENU, langModel);
      }
      public virtual Model getUfnFileCheckboxText()
      {
         return new DictionaryM(UFN_FILE_CHECKBOX_TEXT, langModel);
      }
      public virtual Model getUfsPropertiesContextMenu()
      {
         return new DictionaryM(UFS_PROPERTIES_CONTEXT_MENU, langModel);
      }
      public virtual Model getGridLastPageFooter()
      {
         return new DictionaryM(GRID_LAST_PAGE_FOOTER, langModel);
      }
      public virtual Model getShowTypes()
      {
         return new DictionaryM(SHOW_TYPES, langModel);
      }
      public virtual Model getUfexprWizardDialogLabel()
      {
         return new DictionaryM(UFEXPR_WIZARD_DIALOG_LABEL, langModel);
      }
      public virtual Model getXsdNodeExpectedError()
      {
         return new DictionaryM(XSD_NODE_EXPECTED_ERROR, langModel);
      }
      /// <summary>
      /// Three getters use the ExpandInner stem: menu, appmenu and action name. Each passes its own
      /// constant and builds a separate entry, so renaming or removing one does not affect the
      /// other two.
      /// </summary>
      public virtual Model getExpandInnerMenu()
      {
         return new DictionaryM(EXPAND_INNER_MENU, langModel);
      }
      public virtual Model getOddlNoDataSource()
      {
         return new DictionaryM(ODDL_NO_DATA_SOURCE, langModel);
      }
      public virtual Model getAlwaysAsk()
      {
         return new DictionaryM(ALWAYS_ASK, langModel);
      }
      /// <summary>
      /// The ParseErr getters take no arguments. No detail about a failure passes through them;
      /// only getters with a Model parameter forward such a value.
      /// </summary>
      public virtual Model getParseErrUnknownFormat()
      {
         return new DictionaryM(PARSE_ERR_UNKNOWN_FORMAT, langModel);
      }
      public virtual Model getSupName()
      {
         return new DictionaryM(SUP_NAME, langModel);
      }
      public virtual Model getNotLess()
      {
         return new DictionaryM(NOT_LESS, langModel);
      }
      /// <summary>
      /// getServerName, getServerObject and getServerField pass three distinct constants, so they
      /// produce three independent entries despite the shared stem.
      /// </summary>
      public virtual Model getServerName()
      {
         return new DictionaryM(SERVER_NAME, langModel);
      }
      public virtual Model getDataSetCreatorAppmenu()
      {
         return new DictionaryM(DATA_SET_CREATOR_APPMENU, langModel);
      }
      public virtual Model getToolboxAppmenu()
      {
         return new DictionaryM(TOOLBOX_APPMENU, langModel);
      }
      public virtual Model getImportingHtml()
      {
         return new DictionaryM(IMPORTING_HTML, langModel);
      }
      public virtual Model getInsertPageNumberPlaceHeader()
      {
         return new DictionaryM(INSERT_PAGE_NUMBER_PLACE_HEADER, langModel);
      }
      public virtual Model getFunctionDateAddDayofyearOption()
      {
         return new DictionaryM(FUNCTION_DATE_ADD_DAYOFYEAR_OPTION, langModel);
      }
      public virtual Model getPageWidthObject()
      {
         return new DictionaryM(PAGE_WIDTH_OBJECT, langModel);
      }
      public virtual Model getGotoGridEnable()
      {
         return new DictionaryM(GOTO_GRID_ENABLE, langModel);
      }
      /// <summary>
      /// This constant is spelled USERDEFREL, while getUserDefRelToEnt below uses USER_DEF_REL.
      /// They are separate constants, so a text search for one spelling misses the other.
      /// </summary>
      public virtual Model getUserdefrelDialogQtyMany()
      {
         return new DictionaryM(USERDEFREL_DIALOG_QTY_MANY, langModel);
      }
      public virtual Model getChartXLabelObject()
      {
         return new DictionaryM(CHART_X_LABEL_OBJECT, langModel);
      }
      public virtual Model getParseErrExpectString()
      {
         return new DictionaryM(PARSE_ERR_EXPECT_STRING, langModel);
      }
      public virtual Model getAvailableFields()
      {
         return new DictionaryM(AVAILABLE_FIELDS, langModel);
      }
      /// <summary>
      /// The FunctionDateAdd, FunctionDatePart and FunctionDateDiff getters each pass their own
      /// constant. Adding another option means adding both a constant and a getter; nothing here
      /// builds them from a pattern.
      /// </summary>
      public virtual Model getFunctionDateAddMonthOption()
      {
         return new DictionaryM(FUNCTION_DATE_ADD_MONTH_OPTION, langModel);
      }
      public virtual Model getColFormatCurrency()
      {
         return new DictionaryM(COL_FORMAT_CURRENCY, langModel);
      }
      public virtual Model getInsertPageNumberAlignCenter()
      {
         return new DictionaryM(INSERT_PAGE_NUMBER_ALIGN_CENTER, langModel);
      }
      public virtual Model getPdfErrorFileExistIsDir()
      {
         return new DictionaryM(PDF_ERROR_FILE_EXIST_IS_DIR, langModel);
      }
      public virtual Model getFunctionDateAddQuarterOption()
      {
         return new DictionaryM(FUNCTION_DATE_ADD_QUARTER_OPTION, langModel);
      }
      public virtual Model getPageAppmenu()
      {
         return new DictionaryM(PAGE_APPMENU, langModel);
      }
      public virtual Model getParseErrExpectLparOrColon()
      {
         return new DictionaryM(PARSE_ERR_EXPECT_LPAR_OR_COLON, langModel);
      }
      public virtual Model getFunctionLocalRowNo()
      {
         return new DictionaryM(FUNCTION_LOCAL_ROW_NO, langModel);
      }
      public virtual Model getPaperDivider()
      {
         return new DictionaryM(PAPER_DIVIDER, langModel);
      }
      public virtual Model getNotGreat()
      {
         return new DictionaryM(NOT_GREAT, langModel);
      }
      public virtual Model getNextPage()
      {
         return new DictionaryM(NEXT_PAGE, langModel);
      }
      /// <summary>
      /// Like every getter here, this one reads langModel at the moment of the call. If langModel
      /// is reassigned, entries created earlier were built with the earlier value, and only later
      /// calls pass the new one.
      /// </summary>
      public virtual Model getDefaultDateParamVal()
      {
         return new DictionaryM(DEFAULT_DATE_PARAM_VAL, langModel);
      }
      public virtual Model getRetrieveOddlErrorCon()
      {
         return new DictionaryM(RETRIEVE_ODDL_ERROR_CON, langModel);
      }
      public virtual Model getImportWizardDataLimitNotMoreThan()
      {
         return new DictionaryM(IMPORT_WIZARD_DATA_LIMIT_NOT_MORE_THAN, langModel);
      }
      public virtual Model getLocalErrorWordyValueTooBig()
      {
         return new DictionaryM(LOCAL_ERROR_WORDY_VALUE_TOO_BIG, langModel);
      }
      public virtual Model getClipContextNoSelection()
      {
         return new DictionaryM(CLIP_CONTEXT_NO_SELECTION, langModel);
      }
      public virtual Model getPdfDialogHeader()
      {
         return new DictionaryM(PDF_DIALOG_HEADER, langModel);
      }
      public virtual Model getParseErrExpectTableName()
      {
         return new DictionaryM(PARSE_ERR_EXPECT_TABLE_NAME, langModel);
      }
      public virtual Model getConvertGridEnable()
      {
         return new DictionaryM(CONVERT_GRID_ENABLE, langModel);
      }
      public virtual Model getPasteCondSelActionName()
      {
         return new DictionaryM(PASTE_COND_SEL_ACTION_NAME, langModel);
      }
      public virtual Model getFilterValueArgKind()
      {
         return new DictionaryM(FILTER_VALUE_ARG_KIND, langModel);
      }
      public virtual Model getLimitNeighbour()
      {
         return new DictionaryM(LIMIT_NEIGHBOUR, langModel);
      }
      public virtual Model getSaveInOtherFileAssociated()
      {
         return new DictionaryM(SAVE_IN_OTHER_FILE_ASSOCIATED, langModel);
      }
      public virtual Model getChartAxesVisible()
      {
         return new DictionaryM(CHART_AXES_VISIBLE, langModel);
      }
      public virtual Model getTopBorderAction()
      {
         return new DictionaryM(TOP_BORDER_ACTION, langModel);
      }
      public virtual Model getAddAvgMenu()
      {
         return new DictionaryM(ADD_AVG_MENU, langModel);
      }
      public virtual Model getExpandInnerAppmenu()
      {
         return new DictionaryM(EXPAND_INNER_APPMENU, langModel);
      }
      public virtual Model getConfigWriteError()
      {
         return new DictionaryM(CONFIG_WRITE_ERROR, langModel);
      }
      public virtual Model getSearchMenu()
      {
         return new DictionaryM(SEARCH_MENU, langModel);
      }
      /// <summary>
      /// getNextPage and getNextPageAppmenu use different constants. A caller that needs the menu
      /// text must call this getter rather than reuse the plain one.
      /// </summary>
      public virtual Model getNextPageAppmenu()
      {
         return new DictionaryM(NEXT_PAGE_APPMENU, langModel);
      }
      public virtual Model getAutoAdd()
      {
         return new DictionaryM(AUTO_ADD, langModel);
      }
      public virtual Model getShowGroupByDialogActionName()
      {
         return new DictionaryM(SHOW_GROUP_BY_DIALOG_ACTION_NAME, langModel);
      }
      public virtual Model getFunctionCompareLeDesc()
      {
         return new DictionaryM(FUNCTION_COMPARE_LE_DESC, langModel);
      }
      public virtual Model getNoneAlign()
      {
         return new DictionaryM(NONE_ALIGN, langModel);
      }
      public virtual Model getUndoAppmenu()
      {
         return new DictionaryM(UNDO_APPMENU, langModel);
      }
      public virtual Model getNoLicences()
      {
         return new DictionaryM(NO_LICENCES, langModel);
      }
      public virtual Model getEditChartLegendAppmenu()
      {
         return new DictionaryM(EDIT_CHART_LEGEND_APPMENU, langModel);
      }
      /// <summary>
      /// getFilterExprErrorMsg and getExprErrorFilter have similar names but pass different
      /// constants, so they are not interchangeable.
      /// </summary>
      public virtual Model getFilterExprErrorMsg()
      {
         return new DictionaryM(FILTER_EXPR_ERROR_MSG, langModel);
      }
      public virtual Model getGridLinesToolbar()
      {
         return new DictionaryM(GRID_LINES_TOOLBAR, langModel);
      }
      public virtual Model getDataSourceHistButton()
      {
         return new DictionaryM(DATA_SOURCE_HIST_BUTTON, langModel);
      }
      public virtual Model getAddUserQueryTitle()
      {
         return new DictionaryM(ADD_USER_QUERY_TITLE, langModel);
      }
      public virtual Model getServerObject()
      {
         return new DictionaryM(SERVER_OBJECT, langModel);
      }
      public virtual Model getUserDefRelToEnt()
      {
         return new DictionaryM(USER_DEF_REL_TO_ENT, langModel);
      }
      public virtual Model getEditHeaderFooter()
      {
         return new DictionaryM(EDIT_HEADER_FOOTER, langModel);
      }
      public virtual Model getEditChartAxeY()
      {
         return new DictionaryM(EDIT_CHART_AXE_Y, langModel);
      }
      public virtual Model getFontStyleName()
      {
         return new DictionaryM(FONT_STYLE_NAME, langModel);
      }
      public virtual Model getSearchTooltip()
      {
         return new DictionaryM(SEARCH_TOOLTIP, langModel);
      }
      public virtual Model getGroupBySubmenuName()
      {
         return new DictionaryM(GROUP_BY_SUBMENU_NAME, langModel);
      }
      public virtual Model getGroupLabel()
      {
         return new DictionaryM(GROUP_LABEL, langModel);
      }
      public virtual Model getIncorrectParameters()
      {
         return new DictionaryM(INCORRECT_PARAMETERS, langModel);
      }
      public virtual Model getFunctionDatePartWeekOption()
      {
         return new DictionaryM(FUNCTION_DATE_PART_WEEK_OPTION, langModel);
      }
      public virtual Model getAddOddlParamContextMenu()
      {
         return new DictionaryM(ADD_ODDL_PARAM_CONTEXT_MENU, langModel);
      }
      public virtual Model getDeleteDirTreeContextMenu()
      {
         return new DictionaryM(DELETE_DIR_TREE_CONTEXT_MENU, langModel);
      }
      public virtual Model getHeaderFooterDivider()
      {
         return new DictionaryM(HEADER_FOOTER_DIVIDER, langModel);
      }
      public virtual Model getAvailableFunctions()
      {
         return new DictionaryM(AVAILABLE_FUNCTIONS, langModel);
      }
      public virtual Model getFilterSufixSize()
      {
         return new DictionaryM(FILTER_SUFIX_SIZE, langModel);
      }
      public virtual Model getPermit()
      {
         return new DictionaryM(PERMIT, langModel);
      }
      public virtual Model getNonPrimaryKeyCols()
      {
         return new DictionaryM(NON_PRIMARY_KEY_COLS, langModel);
      }
      public virtual Model getSingleStrikeName()
      {
         return new DictionaryM(SINGLE_STRIKE_NAME, langModel);
      }
      public virtual Model getSelectEntities()
      {
         return new DictionaryM(SELECT_ENTITIES, langModel);
      }
      public virtual Model getSearchTextObject()
      {
         return new DictionaryM(SEARCH_TEXT_OBJECT, langModel);
      }
      /// <summary>
      /// Like the ParseErr getters, this takes no argument. The expression that was found incorrect
      /// is not carried by the returned entry through this call.
      /// </summary>
      public virtual Model getIncorrectExpr()
      {
         return new DictionaryM(INCORRECT_EXPR, langModel);
      }
      public virtual Model getOddlNotSetArgs()
      {
         return new DictionaryM(ODDL_NOT_SET_ARGS, langModel);
      }
      public virtual Model getGridHeader()
      {
         return new DictionaryM(GRID_HEADER, langModel);
      }
      public virtual Model getSelectExpr()
      {
         return new DictionaryM(SELECT_EXPR, langModel);
      }
      /// <summary>
      /// This getter takes one Model, passed after langModel in the same position as in
      /// getQueryFixerStackVrPosOutsideItems. The method neither reads nor checks model1.
      /// </summary>
      public virtual Model getAboutBuild(Model model1)
      {
         return new DictionaryM(ABOUT_BUILD, langModel, model1);
      }
      public virtual Model getAddExistsActionName()
      {
         return new DictionaryM(ADD_EXISTS_ACTION_NAME, langModel);
      }
      public virtual Model getEditCondSel()
      {
         return new DictionaryM(EDIT_COND_SEL, langModel);
      }
      public virtual Model getEditChartVgridWallContextMenu()
      {
         return new DictionaryM(EDIT_CHART_VGRID_WALL_CONTEXT_MENU, langModel);
      }
      public virtual Model getUfscompCustomMode()
      {
         return new DictionaryM(UFSCOMP_CUSTOM_MODE, langModel);
      }
      public virtual Model getFormatExprNotSelected()
      {
         return new DictionaryM(FORMAT_EXPR_NOT_SELECTED, langModel);
      }
      public virtual Model getAddMultipleGroupItemsMenu()
      {
         return new DictionaryM(ADD_MULTIPLE_GROUP_ITEMS_MENU, langModel);
      }
      public virtual Model getUfnamesOptions()
      {
         return new DictionaryM(UFNAMES_OPTIONS, langModel);
      }
      public virtual Model getModification()
      {
         return new DictionaryM(MODIFICATION, langModel);
      }
      public virtual Model getSearchNotFound()
      {
         return new DictionaryM(SEARCH_NOT_FOUND, langModel);
      }
      public virtual Model getHangingIndentation()
      {
         return new DictionaryM(HANGING_INDENTATION, langModel);
      }
      public virtual Model getUfsToolbox()
      {
         return new DictionaryM(UFS_TOOLBOX, langModel);
      }
      /// <summary>
      /// This is the only getter here that takes an array. The models reference is handed on as one
      /// argument, and this method neither checks it for null nor copies it.
      /// </summary>
      public virtual Model getUserDefRelEqCondTypesMismatch(Model[] models)
      {
         // With a Model[] argument, C# chooses a DictionaryM constructor whose third parameter
         // accepts that array. If that parameter is a params array, passing an existing array uses
         // it directly, so its elements become the arguments rather than the array being wrapped
         // in another.
         return new DictionaryM(USER_DEF_REL_EQ_COND_TYPES_MISMATCH, langModel, models);
      }
      public virtual Model getDataSourceHistBrowserXsd()
      {
         return new DictionaryM(DATA_SOURCE_HIST_BROWSER_XSD, langModel);
      }
      public virtual Model getRegisterDialogTitle()
      {
         return new DictionaryM(REGISTER_DIALOG_TITLE, langModel);
      }
      public virtual Model getDefHtabSizeName()
      {
         return new DictionaryM(DEF_HTAB_SIZE_NAME, langModel);
      }
      public virtual Model getUseDefaultFormat()
      {
         return new DictionaryM(USE_DEFAULT_FORMAT, langModel);
      }
      public virtual Model getAddGroupItemByExprMenu()
      {
         return new DictionaryM(ADD_GROUP_ITEM_BY_EXPR_MENU, langModel);
      }
      public virtual Model getGridHeaderFooterMenu()
      {
         return new DictionaryM(GRID_HEADER_FOOTER_MENU, langModel);
      }
      public virtual Model getChartStyleClassic()
      {
         return new DictionaryM(CHART_STYLE_CLASSIC, langModel);
      }
      public virtual Model getReposedReportSaveAs()
      {
         return new DictionaryM(REPOSED_REPORT_SAVE_AS, langModel);
      }
      public virtual Model getFontActionName()
      {
         return new DictionaryM(FONT_ACTION_NAME, langModel);
      }
      /// <summary>
      /// This forwards a single Model unchanged after langModel. A caller that needs to pass
      /// several values needs an array-taking getter such as getUserDefRelEqCondTypesMismatch.
      /// </summary>
      public virtual Model getUserdefrelDialogUnknownEntity(Model model1)
      {
         return new DictionaryM(USERDEFREL_DIALOG_UNKNOWN_ENTITY, langModel, model1);
      }
      public virtual Model getFilterValueListArgKind()
      {
         return new DictionaryM(FILTER_VALUE_LIST_ARG_KIND, langModel);
      }
      /// <summary>
      /// This is the counterpart to getFilterExprErrorMsg above, with a separate constant. Changing
      /// the key of one does not move the other.
      /// </summary>
      public virtual Model getExprErrorFilter()
      {
         return new DictionaryM(EXPR_ERROR_FILTER, langModel);
      }
      public virtual Model getZoomAppmenu()
      {
         return new DictionaryM(ZOOM_APPMENU, langModel);
      }
      public virtual Model getChartYAxisLabelObject()
      {
         return new DictionaryM(CHART_Y_AXIS_LABEL_OBJECT, langModel);
      }
      public virtual Model getExpandInnerActionName()
      {
         return new DictionaryM(EXPAND_INNER_ACTION_NAME, langModel);
      }
      public virtual Model getPdfErrorFileNewCannotCreate()
      {
         return new DictionaryM(PDF_ERROR_FILE_NEW_CANNOT_CREATE, langModel);
      }
      public virtual Model getExprBodyAppmenu()
      {
         return new DictionaryM(EXPR_BODY_APPMENU, langModel);
      }
      public virtual Model getServerField()
      {
         return new DictionaryM(SERVER_FIELD, langModel);
      }
      public virtual Model getFunctionDateDiffDayOption()
      {
         return new DictionaryM(FUNCTION_DATE_DIFF_DAY_OPTION, langModel);
      }
      public virtual Model getStartsWith()
      {
         return new DictionaryM(STARTS_WITH, langModel);
      }
      public virtual Model getInsertDateAppmenu()
      {
         return new DictionaryM(INSERT_DATE_APPMENU, langModel);
      }
      public virtual Model getFunctionDateAddMilisOption()
      {
         return new DictionaryM(FUNCTION_DATE_ADD_MILIS_OPTION, langModel);
      }
      public virtual Model getBetween()
      {
         return new DictionaryM(BETWEEN, langModel);
      }
      public virtual Model getChartAppmenu()
      {
         return new DictionaryM(CHART_APPMENU, langModel);
      }
      public virtual Model getImportWizardDataLimitGet()
      {
         return new DictionaryM(IMPORT_WIZARD_DATA_LIMIT_GET, langModel);
      }
      public virtual Model getRemapperAddParam()
      {
         return new DictionaryM(REMAPPER_ADD_PARAM, langModel);
      }
      public virtual Model getShowTableLinesInReport()
      {
         return new DictionaryM(SHOW_TABLE_LINES_IN_REPORT, langModel);
      }
      /// <summary>
      /// getChartSeriesDivider, getPaperDivider and getHeaderFooterDivider each pass their own
      /// constant. They are independent entries rather than one shared divider.
      /// </summary>
      public virtual Model getChartSeriesDivider()
      {
         return new DictionaryM(CHART_SERIES_DIVIDER, langModel);
      }
      public virtual Model getOddlPromptAllParams()
      {
         return new DictionaryM(ODDL_PROMPT_ALL_PARAMS, langModel);
      }
      public virtual Model getOpenXlsFailure()
      {
         return new DictionaryM(OPEN_XLS_FAILURE, langModel);
      }
      public virtual Model getUnknownIdent()
      {
         return new DictionaryM(UNKNOWN_IDENT, langModel);
      }
      public virtual Model getCondSelAppmenu()
      {
         return new DictionaryM(COND_SEL_APPMENU, langModel);
      }
      public virtual Model getChartStyleUser()
      {
         return new DictionaryM(CHART_STYLE_USER, langModel);
      }
      public virtual Model getChartDataAppmenu()
      {
         return new DictionaryM(CHART_DATA_APPMENU, langModel);
      }
      public virtual Model getUfscompOtherOptions()
      {
         return new DictionaryM(UFSCOMP_OTHER_OPTIONS, langModel);
      }
      public virtual Model getDelChartTitleAppmenu()
      {
         return new DictionaryM(DEL_CHART_TITLE_APPMENU, langModel);
      }
      public virtual Model getExpandOuterActionName()
      {
         return new DictionaryM(EXPAND_OUTER_ACTION_NAME, langModel);
      }
      public virtual Model getChartSize()
      {
         return new DictionaryM(CHART_SIZE, langModel);
      }
      /// <summary>
      /// This is the last of the five getters that forward a caller value. As with the others, a
      /// null model1 is not stopped here and reaches DictionaryM as it is.
      /// </summary>
      public virtual Model getGridAggrFieldsMin(Model model1)
      {
         return new DictionaryM(GRID_AGGR_FIELDS_MIN, langModel, model1);
      }
      public virtual Model getIndentationRightSubject()
      {
         return new DictionaryM(INDENTATION_RIGHT_SUBJECT, langModel);
      }
      public virtual Model getOddlParamEntType()
      {
         return new DictionaryM(ODDL_PARAM_ENT_TYPE, langModel);
      }
      public virtual Model getCannotSaveFile()
      {
         return new DictionaryM(CANNOT_SAVE_FILE, langModel);
      }
      public virtual Model getEditFormat()
      {
         return new DictionaryM(EDIT_FORMAT, langModel);
      }
      public virtual Model getPasteAsAppmenu()
      {
         return new DictionaryM(PASTE_AS_APPMENU, langModel);
      }
      public virtual Model getPrimaryKeyNotSetHeaderMsg()
      {
         return new DictionaryM(PRIMARY_KEY_NOT_SET_HEADER_MSG, langModel);
      }
      public virtual Model getDatetimeOtherLabel()
      {
         return new DictionaryM(DATETIME_OTHER_LABEL, langModel);
      }
      /// <summary>
      /// Nothing caches by key, so a frequently used entry like this costs one allocation per call.
      /// A caller that needs it repeatedly can keep the returned Model.
      /// </summary>
      public virtual Model getCancelButton()
      {
         return new DictionaryM(CANCEL_BUTTON, langModel);
      }
      public virtual Model getOptions()
      {
         return new DictionaryM(OPTIONS, langModel);
      }
      public virtual Model getAddUserdefRelContextMenu()
      {
         return new DictionaryM(ADD_USERDEF_REL_CONTEXT_MENU, langModel);
      }
      public virtual Model getUfscompAutoAddUfnamesContextMenu()
      {
         return new DictionaryM(UFSCOMP_AUTO_ADD_UFNAMES_CONTEXT_MENU, langModel);
      }
      public virtual Model getAllowedCopying()
      {
         return new DictionaryM(ALLOWED_COPYING, langModel);
      }
      public virtual Model getIndentationByField()
      {
         return new DictionaryM(INDENTATION_BY_FIELD, langModel);
      }
      /// <summary>
      /// This follows the same two-argument pattern as the rest. Overriding it in a subclass is the
      /// way to change this result for callers without touching the constant.
      /// </summary>
      public virtual Model getYes()
      {
         return new DictionaryM(YES, langModel);
      }
      public virtual Model getFunctionDatePartSecondOption()
      {
         return new DictionaryM(FUNCTION_DATE_PART_SECOND_OPTION, langModel);
      }
      public virtual Model getSelectPageName()
      {
         return new DictionaryM(SELECT_PAGE_NAME, langModel);
      }
      public virtual Model getXmlErrorNoHierarchySupported()
      {
         return new DictionaryM(XML_ERROR_NO_HIERARCHY_SUPPORTED, langModel);
      }
      public virtual Model getChartDataHeader()
      {
         return new DictionaryM(CHART_DATA_HEADER, langModel);
      }
      public virtual Model getInnerBordersAction()
      {
         return new DictionaryM(INNER_BORDERS_ACTION, langModel);
      }
      /// <summary>
      /// A new getter added to this part follows the same shape, returning a new DictionaryM built
      /// from a constant and langModel. The constant has to be reachable unqualified, for example
      /// through DictionaryInterface, or the name fails to resolve at compile time.
      /// </summary>
      public virtual Model getErrorRefreshingData()
      {
         return new DictionaryM(ERROR_REFRESHING_DATA, langModel);
      }
   }
}
