using static ocean.dictionary.DictionaryInterface;
using ocean.models;
using ocean.dictionary;

namespace elmevio.ui.lang
{
	public partial class Dictionary : DictionaryInterface
	{

		/// <summary>
		/// Every getter in this class builds a fresh DictionaryM on each call, and nothing is
		/// cached. Each result holds whatever object langModel referred to when it was built. If
		/// langModel is later reassigned, texts obtained earlier still use the old reference, so
		/// re-fetch them after a change. The getters are virtual so that a subclass can replace a
		/// single text without touching the others.
		/// </summary>
		public virtual ocean.models.Model getChartChartBaseObject()
		{
			ocean.models.Model model = new DictionaryM(CHART_CHART_BASE_OBJECT, langModel);
			return model;
		}
		public virtual ocean.models.Model getContains()
		{
			ocean.models.Model model = new DictionaryM(CONTAINS, langModel);
			return model;
		}
		public virtual ocean.models.Model getNotEquals()
		{
			ocean.models.Model model = new DictionaryM(NOT_EQUALS, langModel);
			return model;
		}
		public virtual ocean.models.Model getXmlErrorNoDataForEntity()
		{
			ocean.models.Model model = new DictionaryM(XML_ERROR_NO_DATA_FOR_ENTITY, langModel);
			return model;
		}
		/// <summary>
		/// Application-menu entries use the APPMENU suffix, while context-menu entries use
		/// CONTEXT_MENU. The same suffix is used in every getter in this file.
		/// </summary>
		public virtual ocean.models.Model getColumnAppmenu()
		{
			ocean.models.Model model = new DictionaryM(COLUMN_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getEditChartXLabelAppmenu()
		{
			ocean.models.Model model = new DictionaryM(EDIT_CHART_X_LABEL_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getOpenReportTreeActionName()
		{
			ocean.models.Model model = new DictionaryM(OPEN_REPORT_TREE_ACTION_NAME, langModel);
			return model;
		}
		/// <summary>
		/// This is the minimum counterpart of CHART_MAX_VALUE_OBJECT.
		/// </summary>
		public virtual ocean.models.Model getChartMinValueObject()
		{
			ocean.models.Model model = new DictionaryM(CHART_MIN_VALUE_OBJECT, langModel);
			return model;
		}
		/// <summary>
		/// This key is separate from EDIT_CHART_AXE_Y_CONTEXT_MENU, so the menu bar and the context
		/// menu can carry different wording. Keep the two keys distinct.
		/// </summary>
		public virtual ocean.models.Model getEditChartAxeYAppmenu()
		{
			ocean.models.Model model = new DictionaryM(EDIT_CHART_AXE_Y_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartSerieName()
		{
			ocean.models.Model model = new DictionaryM(CHART_SERIE_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartSerieLineStyle()
		{
			ocean.models.Model model = new DictionaryM(CHART_SERIE_LINE_STYLE, langModel);
			return model;
		}
		/// <summary>
		/// GRID_FIRST_PAGE_HEADER and GRID_PAGE_HEADER are different keys, so the first page can be
		/// labelled apart from the others.
		/// </summary>
		public virtual ocean.models.Model getGridFirstPageHeader()
		{
			ocean.models.Model model = new DictionaryM(GRID_FIRST_PAGE_HEADER, langModel);
			return model;
		}
		public virtual ocean.models.Model getMonth()
		{
			ocean.models.Model model = new DictionaryM(MONTH, langModel);
			return model;
		}
		public virtual ocean.models.Model getDelLinkActionName()
		{
			ocean.models.Model model = new DictionaryM(DEL_LINK_ACTION_NAME, langModel);
			return model;
		}
		/// <summary>
		/// The URI and ADDRESS variants of the data-source history browser are two separate keys.
		/// </summary>
		public virtual ocean.models.Model getDataSourceHistBrowserUri()
		{
			ocean.models.Model model = new DictionaryM(DATA_SOURCE_HIST_BROWSER_URI, langModel);
			return model;
		}
		public virtual ocean.models.Model getFilterNotValidValueErr()
		{
			ocean.models.Model model = new DictionaryM(FILTER_NOT_VALID_VALUE_ERR, langModel);
			return model;
		}
		public virtual ocean.models.Model getParseErrUnknownLocalRef()
		{
			ocean.models.Model model = new DictionaryM(PARSE_ERR_UNKNOWN_LOCAL_REF, langModel);
			return model;
		}
		public virtual ocean.models.Model getDeleteActionName()
		{
			ocean.models.Model model = new DictionaryM(DELETE_ACTION_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getExpandMenu()
		{
			ocean.models.Model model = new DictionaryM(EXPAND_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getCopyCondSelMenu()
		{
			ocean.models.Model model = new DictionaryM(COPY_COND_SEL_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getQueryFixerEntitiesNoEntity()
		{
			ocean.models.Model model = new DictionaryM(QUERY_FIXER_ENTITIES_NO_ENTITY, langModel);
			return model;
		}
		public virtual ocean.models.Model getRemoveSelectionMenu()
		{
			ocean.models.Model model = new DictionaryM(REMOVE_SELECTION_MENU, langModel);
			return model;
		}
		/// <summary>
		/// HGRID_WALL is a context-menu key that has no application-menu getter in this file.
		/// </summary>
		public virtual ocean.models.Model getEditChartHgridWallContextMenu()
		{
			ocean.models.Model model = new DictionaryM(EDIT_CHART_HGRID_WALL_CONTEXT_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionAggregationMinDesc()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_AGGREGATION_MIN_DESC, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartDataDivider()
		{
			ocean.models.Model model = new DictionaryM(CHART_DATA_DIVIDER, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartStyleTurquoise()
		{
			ocean.models.Model model = new DictionaryM(CHART_STYLE_TURQUOISE, langModel);
			return model;
		}
		public virtual ocean.models.Model getAcceptExpression()
		{
			ocean.models.Model model = new DictionaryM(ACCEPT_EXPRESSION, langModel);
			return model;
		}
		/// <summary>
		/// GRID_FOOTER and GRID_MAIN_FOOTER are separate keys.
		/// </summary>
		public virtual ocean.models.Model getGridFooter()
		{
			ocean.models.Model model = new DictionaryM(GRID_FOOTER, langModel);
			return model;
		}
		/// <summary>
		/// This key takes no inserted values, so its text cannot show the count actually received.
		/// </summary>
		public virtual ocean.models.Model getParseErrExpectExact4Pars()
		{
			ocean.models.Model model = new DictionaryM(PARSE_ERR_EXPECT_EXACT_4_PARS, langModel);
			return model;
		}
		public virtual ocean.models.Model getTopMargin()
		{
			ocean.models.Model model = new DictionaryM(TOP_MARGIN, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartBackgroundDivider()
		{
			ocean.models.Model model = new DictionaryM(CHART_BACKGROUND_DIVIDER, langModel);
			return model;
		}
		public virtual ocean.models.Model getInsertPageNumberAlignLeft()
		{
			ocean.models.Model model = new DictionaryM(INSERT_PAGE_NUMBER_ALIGN_LEFT, langModel);
			return model;
		}
		public virtual ocean.models.Model getTransparent()
		{
			ocean.models.Model model = new DictionaryM(TRANSPARENT, langModel);
			return model;
		}
		public virtual ocean.models.Model getFileAppmenu()
		{
			ocean.models.Model model = new DictionaryM(FILE_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionDateAddSecondOption()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_DATE_ADD_SECOND_OPTION, langModel);
			return model;
		}
		public virtual ocean.models.Model getFormatToolbarAppmenu()
		{
			ocean.models.Model model = new DictionaryM(FORMAT_TOOLBAR_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getXmlErrorUnsupportedExpression()
		{
			ocean.models.Model model = new DictionaryM(XML_ERROR_UNSUPPORTED_EXPRESSION, langModel);
			return model;
		}
		public virtual ocean.models.Model getImportWizardMssqlMsg()
		{
			ocean.models.Model model = new DictionaryM(IMPORT_WIZARD_MSSQL_MSG, langModel);
			return model;
		}
		/// <summary>
		/// This is the counterpart of FIRST_ITEM_TOOLBAR.
		/// </summary>
		public virtual ocean.models.Model getLastItemToolbar()
		{
			ocean.models.Model model = new DictionaryM(LAST_ITEM_TOOLBAR, langModel);
			return model;
		}
		/// <summary>
		/// ADVANCED_FORMAT_TOOLBAR_APPMENU is not the same key as ADVANCE_FORMAT_TOOLBAR used by
		/// getAdvanceFormatToolbar. Each getter must keep its own constant.
		/// </summary>
		public virtual ocean.models.Model getAdvancedFormatToolbarAppmenu()
		{
			ocean.models.Model model = new DictionaryM(ADVANCED_FORMAT_TOOLBAR_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartVisibility()
		{
			ocean.models.Model model = new DictionaryM(CHART_VISIBILITY, langModel);
			return model;
		}
		public virtual ocean.models.Model getGroupByDialogValidationError()
		{
			ocean.models.Model model = new DictionaryM(GROUP_BY_DIALOG_VALIDATION_ERROR, langModel);
			return model;
		}
		public virtual ocean.models.Model getColFormatDateField()
		{
			ocean.models.Model model = new DictionaryM(COL_FORMAT_DATE_FIELD, langModel);
			return model;
		}
		public virtual ocean.models.Model getEditChartSerie()
		{
			ocean.models.Model model = new DictionaryM(EDIT_CHART_SERIE, langModel);
			return model;
		}
		public virtual ocean.models.Model getNotFound()
		{
			ocean.models.Model model = new DictionaryM(NOT_FOUND, langModel);
			return model;
		}
		public virtual ocean.models.Model getMoveUpCondSelMenu()
		{
			ocean.models.Model model = new DictionaryM(MOVE_UP_COND_SEL_MENU, langModel);
			return model;
		}
		/// <summary>
		/// The single value goes through unchanged as a third argument. This uses a different
		/// DictionaryM overload from the array form, so do not wrap it in a one-element array when
		/// switching between the two.
		/// </summary>
		public virtual ocean.models.Model getOpenUfnFileMessage(ocean.models.Model model1)
		{
			ocean.models.Model model = new DictionaryM(OPEN_UFN_FILE_MESSAGE, langModel, model1);
			return model;
		}
		public virtual ocean.models.Model getUfscompOtherEntities()
		{
			ocean.models.Model model = new DictionaryM(UFSCOMP_OTHER_ENTITIES, langModel);
			return model;
		}
		/// <summary>
		/// This takes no inserted value, unlike getSaveRepFileMessage.
		/// </summary>
		public virtual ocean.models.Model getSavingConfigFile()
		{
			ocean.models.Model model = new DictionaryM(SAVING_CONFIG_FILE, langModel);
			return model;
		}
		public virtual ocean.models.Model getHtabPosActionName()
		{
			ocean.models.Model model = new DictionaryM(HTAB_POS_ACTION_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartIs3d()
		{
			ocean.models.Model model = new DictionaryM(CHART_IS3D, langModel);
			return model;
		}
		public virtual ocean.models.Model getLinespacingAtField()
		{
			ocean.models.Model model = new DictionaryM(LINESPACING_AT_FIELD, langModel);
			return model;
		}
		/// <summary>
		/// The DATE_DIFF and DATE_PART day-of-year options use separate keys.
		/// </summary>
		public virtual ocean.models.Model getFunctionDateDiffDayofyearOption()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_DATE_DIFF_DAYOFYEAR_OPTION, langModel);
			return model;
		}
		/// <summary>
		/// This key is separate from GRID_FIRST_PAGE_HEADER even though both concern the first page
		/// header.
		/// </summary>
		public virtual ocean.models.Model getShowhideFirstPageheader()
		{
			ocean.models.Model model = new DictionaryM(SHOWHIDE_FIRST_PAGEHEADER, langModel);
			return model;
		}
		/// <summary>
		/// PRIVILIGES is spelled as the constant is declared, and getPriviligesWarningMessage
		/// shares the same prefix. Renaming it here alone would break the reference.
		/// </summary>
		public virtual ocean.models.Model getPriviligesWarningTitle()
		{
			ocean.models.Model model = new DictionaryM(PRIVILIGES_WARNING_TITLE, langModel);
			return model;
		}
		public virtual ocean.models.Model getTrueC()
		{
			ocean.models.Model model = new DictionaryM(TRUE_C, langModel);
			return model;
		}
		public virtual ocean.models.Model getOledbDatasourceName()
		{
			ocean.models.Model model = new DictionaryM(OLEDB_DATASOURCE_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getSqlErrorNoQueryProduced()
		{
			ocean.models.Model model = new DictionaryM(SQL_ERROR_NO_QUERY_PRODUCED, langModel);
			return model;
		}
		public virtual ocean.models.Model getRemapperDomainAll()
		{
			ocean.models.Model model = new DictionaryM(REMAPPER_DOMAIN_ALL, langModel);
			return model;
		}
		/// <summary>
		/// INVALID_USER_QUERY_NAME and INVALID_USER_QUERY_QUERY are separate messages with no
		/// inserted values.
		/// </summary>
		public virtual ocean.models.Model getInvalidUserQueryName()
		{
			ocean.models.Model model = new DictionaryM(INVALID_USER_QUERY_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getXsdBadMainElemError()
		{
			ocean.models.Model model = new DictionaryM(XSD_BAD_MAIN_ELEM_ERROR, langModel);
			return model;
		}
		/// <summary>
		/// The array goes to DictionaryM exactly as the caller passed it. This method does not copy
		/// it, check its length or check for null, so the number and order of the inserted values
		/// are entirely the caller's responsibility.
		/// </summary>
		public virtual ocean.models.Model getOutOfRangeUnitErrFemininum( ocean.models.Model[] models)
		{
			ocean.models.Model model = new DictionaryM(OUT_OF_RANGE_UNIT_ERR_FEMININUM, langModel , models);
			return model;
		}
		public virtual ocean.models.Model getGroupByDialogNoItems()
		{
			ocean.models.Model model = new DictionaryM(GROUP_BY_DIALOG_NO_ITEMS, langModel);
			return model;
		}
		public virtual ocean.models.Model getSelectReportParams()
		{
			ocean.models.Model model = new DictionaryM(SELECT_REPORT_PARAMS, langModel);
			return model;
		}
		public virtual ocean.models.Model getSumLabel()
		{
			ocean.models.Model model = new DictionaryM(SUM_LABEL, langModel);
			return model;
		}
		public virtual ocean.models.Model getAllAttributes()
		{
			ocean.models.Model model = new DictionaryM(ALL_ATTRIBUTES, langModel);
			return model;
		}
		public virtual ocean.models.Model getInvalidUserQueryQuery()
		{
			ocean.models.Model model = new DictionaryM(INVALID_USER_QUERY_QUERY, langModel);
			return model;
		}
		/// <summary>
		/// ADD_MAX_MENU and ADD_MAX_ACTION_NAME are separate keys. Changing one does not change the
		/// other.
		/// </summary>
		public virtual ocean.models.Model getAddMaxMenu()
		{
			ocean.models.Model model = new DictionaryM(ADD_MAX_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getPrintGenerationFinished()
		{
			ocean.models.Model model = new DictionaryM(PRINT_GENERATION_FINISHED, langModel);
			return model;
		}
		public virtual ocean.models.Model getItalicFont()
		{
			ocean.models.Model model = new DictionaryM(ITALIC_FONT, langModel);
			return model;
		}
		public virtual ocean.models.Model getOddlParamTypeLabel()
		{
			ocean.models.Model model = new DictionaryM(ODDL_PARAM_TYPE_LABEL, langModel);
			return model;
		}
		/// <summary>
		/// CELL_MARGIN_ACTION and CELL_MARGIN_CONTEXT_MENU are separate keys.
		/// </summary>
		public virtual ocean.models.Model getCellMarginAction()
		{
			ocean.models.Model model = new DictionaryM(CELL_MARGIN_ACTION, langModel);
			return model;
		}
		public virtual ocean.models.Model getGroupByExprsMenu()
		{
			ocean.models.Model model = new DictionaryM(GROUP_BY_EXPRS_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getUnknownParamName()
		{
			ocean.models.Model model = new DictionaryM(UNKNOWN_PARAM_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getEditChartXValueLabelsContextMenu()
		{
			ocean.models.Model model = new DictionaryM(EDIT_CHART_X_VALUE_LABELS_CONTEXT_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartSerieExprObject()
		{
			ocean.models.Model model = new DictionaryM(CHART_SERIE_EXPR_OBJECT, langModel);
			return model;
		}
		public virtual ocean.models.Model getSearchButton()
		{
			ocean.models.Model model = new DictionaryM(SEARCH_BUTTON, langModel);
			return model;
		}
		public virtual ocean.models.Model getUfnamePromptAttr()
		{
			ocean.models.Model model = new DictionaryM(UFNAME_PROMPT_ATTR, langModel);
			return model;
		}
		/// <summary>
		/// This key is distinct from the application-menu variant of the same Y-axis action.
		/// </summary>
		public virtual ocean.models.Model getEditChartAxeYContextMenu()
		{
			ocean.models.Model model = new DictionaryM(EDIT_CHART_AXE_Y_CONTEXT_MENU, langModel);
			return model;
		}
		/// <summary>
		/// This is the action-name counterpart of getAddMaxMenu and has its own key.
		/// </summary>
		public virtual ocean.models.Model getAddMaxActionName()
		{
			ocean.models.Model model = new DictionaryM(ADD_MAX_ACTION_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getGenerateXlsFailure()
		{
			ocean.models.Model model = new DictionaryM(GENERATE_XLS_FAILURE, langModel);
			return model;
		}
		public virtual ocean.models.Model getEditChartDataContextMenu()
		{
			ocean.models.Model model = new DictionaryM(EDIT_CHART_DATA_CONTEXT_MENU, langModel);
			return model;
		}
		/// <summary>
		/// This is the context-menu counterpart of CELL_MARGIN_ACTION.
		/// </summary>
		public virtual ocean.models.Model getCellMarginContextMenu()
		{
			ocean.models.Model model = new DictionaryM(CELL_MARGIN_CONTEXT_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getLeftAlign()
		{
			ocean.models.Model model = new DictionaryM(LEFT_ALIGN, langModel);
			return model;
		}
		public virtual ocean.models.Model getUfstCustomOptions()
		{
			ocean.models.Model model = new DictionaryM(UFST_CUSTOM_OPTIONS, langModel);
			return model;
		}
		/// <summary>
		/// One inserted value is passed through as given. The key constant is spelled RELATIONSIP
		/// and must stay that way to match its declaration.
		/// </summary>
		public virtual ocean.models.Model getQueryFixerRelationshipsUnkRelationsip( ocean.models.Model model1)
		{
			ocean.models.Model model = new DictionaryM(QUERY_FIXER_RELATIONSHIPS_UNK_RELATIONSIP, langModel , model1);
			return model;
		}
		public virtual ocean.models.Model getSepLabel()
		{
			ocean.models.Model model = new DictionaryM(SEP_LABEL, langModel);
			return model;
		}
		public virtual ocean.models.Model getExistRecord()
		{
			ocean.models.Model model = new DictionaryM(EXIST_RECORD, langModel);
			return model;
		}
		public virtual ocean.models.Model getSpecialSignsAppmenu()
		{
			ocean.models.Model model = new DictionaryM(SPECIAL_SIGNS_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getInsertTable()
		{
			ocean.models.Model model = new DictionaryM(INSERT_TABLE, langModel);
			return model;
		}
		public virtual ocean.models.Model getGridLinesAppmenu()
		{
			ocean.models.Model model = new DictionaryM(GRID_LINES_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getInsertDomain()
		{
			ocean.models.Model model = new DictionaryM(INSERT_DOMAIN, langModel);
			return model;
		}
		public virtual ocean.models.Model getBottom()
		{
			ocean.models.Model model = new DictionaryM(BOTTOM, langModel);
			return model;
		}
		public virtual ocean.models.Model getRegisterApplication()
		{
			ocean.models.Model model = new DictionaryM(REGISTER_APPLICATION, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionLogicInDesc()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_LOGIC_IN_DESC, langModel);
			return model;
		}
		public virtual ocean.models.Model getMarginsWErrMsg()
		{
			ocean.models.Model model = new DictionaryM(MARGINS_W_ERR_MSG, langModel);
			return model;
		}
		/// <summary>
		/// Same array pass-through as the other multi-value lookups. Nothing here limits how many
		/// entries the caller supplies or checks whether any entry is null.
		/// </summary>
		public virtual ocean.models.Model getApplicationNameSimple( ocean.models.Model[] models)
		{
			ocean.models.Model model = new DictionaryM(APPLICATION_NAME_SIMPLE, langModel , models);
			return model;
		}
		/// <summary>
		/// One inserted value is forwarded unchanged. This method adds no check of its own for
		/// null.
		/// </summary>
		public virtual ocean.models.Model getUserQuerySqlErrFullMsg( ocean.models.Model model1)
		{
			ocean.models.Model model = new DictionaryM(USER_QUERY_SQL_ERR_FULL_MSG, langModel , model1);
			return model;
		}
		public virtual ocean.models.Model getFromPageTop()
		{
			ocean.models.Model model = new DictionaryM(FROM_PAGE_TOP, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionDatePartHourOption()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_DATE_PART_HOUR_OPTION, langModel);
			return model;
		}
		/// <summary>
		/// OPENING_CONFIG_FILE and SAVING_CONFIG_FILE take no file name. By contrast,
		/// getOpenUfnFileMessage and getSaveRepFileMessage do take a file name.
		/// </summary>
		public virtual ocean.models.Model getOpeningConfigFile()
		{
			ocean.models.Model model = new DictionaryM(OPENING_CONFIG_FILE, langModel);
			return model;
		}
		public virtual ocean.models.Model getPlainIndentLabel()
		{
			ocean.models.Model model = new DictionaryM(PLAIN_INDENT_LABEL, langModel);
			return model;
		}
		/// <summary>
		/// One inserted value is forwarded unchanged to the single-value DictionaryM overload.
		/// </summary>
		public virtual ocean.models.Model getColsNotUnique( ocean.models.Model model1)
		{
			ocean.models.Model model = new DictionaryM(COLS_NOT_UNIQUE, langModel , model1);
			return model;
		}
		public virtual ocean.models.Model getRemapperAddValueParam()
		{
			ocean.models.Model model = new DictionaryM(REMAPPER_ADD_VALUE_PARAM, langModel);
			return model;
		}
		/// <summary>
		/// One inserted value is forwarded unchanged to the single-value DictionaryM overload.
		/// </summary>
		public virtual ocean.models.Model getFileAccessDenied( ocean.models.Model model1)
		{
			ocean.models.Model model = new DictionaryM(FILE_ACCESS_DENIED, langModel , model1);
			return model;
		}
		public virtual ocean.models.Model getParseErrUnknownLang()
		{
			ocean.models.Model model = new DictionaryM(PARSE_ERR_UNKNOWN_LANG, langModel);
			return model;
		}
		public virtual ocean.models.Model getInsertPageNumberDialog()
		{
			ocean.models.Model model = new DictionaryM(INSERT_PAGE_NUMBER_DIALOG, langModel);
			return model;
		}
		public virtual ocean.models.Model getMoveNodeTreeContextMenu()
		{
			ocean.models.Model model = new DictionaryM(MOVE_NODE_TREE_CONTEXT_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionConversionNvlDesc()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_CONVERSION_NVL_DESC, langModel);
			return model;
		}
		public virtual ocean.models.Model getShowFunctions()
		{
			ocean.models.Model model = new DictionaryM(SHOW_FUNCTIONS, langModel);
			return model;
		}
		public virtual ocean.models.Model getPreviewName()
		{
			ocean.models.Model model = new DictionaryM(PREVIEW_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getServerDialog()
		{
			ocean.models.Model model = new DictionaryM(SERVER_DIALOG, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionsSubmenuName()
		{
			ocean.models.Model model = new DictionaryM(FUNCTIONS_SUBMENU_NAME, langModel);
			return model;
		}
		/// <summary>
		/// This is the ADDRESS counterpart of getDataSourceHistBrowserUri and has its own key.
		/// </summary>
		public virtual ocean.models.Model getDataSourceHistBrowserAddress()
		{
			ocean.models.Model model = new DictionaryM(DATA_SOURCE_HIST_BROWSER_ADDRESS, langModel);
			return model;
		}
		public virtual ocean.models.Model getProperties()
		{
			ocean.models.Model model = new DictionaryM(PROPERTIES, langModel);
			return model;
		}
		public virtual ocean.models.Model getPasswdStoreMenuItem()
		{
			ocean.models.Model model = new DictionaryM(PASSWD_STORE_MENU_ITEM, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionMathematicSubDesc()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_MATHEMATIC_SUB_DESC, langModel);
			return model;
		}
		public virtual ocean.models.Model getRemapperIterGroup()
		{
			ocean.models.Model model = new DictionaryM(REMAPPER_ITER_GROUP, langModel);
			return model;
		}
		public virtual ocean.models.Model getMaxAppmenu()
		{
			ocean.models.Model model = new DictionaryM(MAX_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartStyle()
		{
			ocean.models.Model model = new DictionaryM(CHART_STYLE, langModel);
			return model;
		}
		public virtual ocean.models.Model getColFormatDigitsSubject()
		{
			ocean.models.Model model = new DictionaryM(COL_FORMAT_DIGITS_SUBJECT, langModel);
			return model;
		}
		public virtual ocean.models.Model getUserDefRelAddCondTitle()
		{
			ocean.models.Model model = new DictionaryM(USER_DEF_REL_ADD_COND_TITLE, langModel);
			return model;
		}
		public virtual ocean.models.Model getToolAppmenu()
		{
			ocean.models.Model model = new DictionaryM(TOOL_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getSearchField()
		{
			ocean.models.Model model = new DictionaryM(SEARCH_FIELD, langModel);
			return model;
		}
		public virtual ocean.models.Model getGridPageHeader()
		{
			ocean.models.Model model = new DictionaryM(GRID_PAGE_HEADER, langModel);
			return model;
		}
		public virtual ocean.models.Model getEuropeanNumberFormatLabel()
		{
			ocean.models.Model model = new DictionaryM(EUROPEAN_NUMBER_FORMAT_LABEL, langModel);
			return model;
		}
		/// <summary>
		/// One inserted value is forwarded unchanged to the single-value DictionaryM overload.
		/// </summary>
		public virtual ocean.models.Model getSaveRepFileMessage(ocean.models.Model model1)
		{
			ocean.models.Model model = new DictionaryM(SAVE_REP_FILE_MESSAGE, langModel, model1);
			return model;
		}
		public virtual ocean.models.Model getClipContextEmpty()
		{
			ocean.models.Model model = new DictionaryM(CLIP_CONTEXT_EMPTY, langModel);
			return model;
		}
		public virtual ocean.models.Model getPdfWarningFontsNotFoundMsg()
		{
			ocean.models.Model model = new DictionaryM(PDF_WARNING_FONTS_NOT_FOUND_MSG, langModel);
			return model;
		}
		public virtual ocean.models.Model getUfexprWizardSimpleMenu()
		{
			ocean.models.Model model = new DictionaryM(UFEXPR_WIZARD_SIMPLE_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getFavouritesTitle()
		{
			ocean.models.Model model = new DictionaryM(FAVOURITES_TITLE, langModel);
			return model;
		}
		public virtual ocean.models.Model getAddExistsMenu()
		{
			ocean.models.Model model = new DictionaryM(ADD_EXISTS_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getOperGriditerEnable()
		{
			ocean.models.Model model = new DictionaryM(OPER_GRIDITER_ENABLE, langModel);
			return model;
		}
		public virtual ocean.models.Model getNumberFormatLabel()
		{
			ocean.models.Model model = new DictionaryM(NUMBER_FORMAT_LABEL, langModel);
			return model;
		}
		public virtual ocean.models.Model getPdfToolbar()
		{
			ocean.models.Model model = new DictionaryM(PDF_TOOLBAR, langModel);
			return model;
		}
		public virtual ocean.models.Model getExternalLinkCreateTitle()
		{
			ocean.models.Model model = new DictionaryM(EXTERNAL_LINK_CREATE_TITLE, langModel);
			return model;
		}
		/// <summary>
		/// One inserted value is forwarded unchanged to the single-value DictionaryM overload.
		/// </summary>
		public virtual ocean.models.Model getFileNotExistsError(ocean.models.Model model1)
		{
			ocean.models.Model model = new DictionaryM(FILE_NOT_EXISTS_ERROR, langModel, model1);
			return model;
		}
		public virtual ocean.models.Model getTableToolbar()
		{
			ocean.models.Model model = new DictionaryM(TABLE_TOOLBAR, langModel);
			return model;
		}
		/// <summary>
		/// This is the DATE_PART counterpart of the DATE_DIFF day-of-year option, and it has its
		/// own key.
		/// </summary>
		public virtual ocean.models.Model getFunctionDatePartDayofyearOption()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_DATE_PART_DAYOFYEAR_OPTION, langModel);
			return model;
		}
		public virtual ocean.models.Model getDefaultTextParamVal()
		{
			ocean.models.Model model = new DictionaryM(DEFAULT_TEXT_PARAM_VAL, langModel);
			return model;
		}
		public virtual ocean.models.Model getNewRepActionName()
		{
			ocean.models.Model model = new DictionaryM(NEW_REP_ACTION_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getExternalLinkExpr()
		{
			ocean.models.Model model = new DictionaryM(EXTERNAL_LINK_EXPR, langModel);
			return model;
		}
		public virtual ocean.models.Model getExprFormat()
		{
			ocean.models.Model model = new DictionaryM(EXPR_FORMAT, langModel);
			return model;
		}
		public virtual ocean.models.Model getRetrievingOddl()
		{
			ocean.models.Model model = new DictionaryM(RETRIEVING_ODDL, langModel);
			return model;
		}
		/// <summary>
		/// FIRST_ITEM_TOOLBAR and LAST_ITEM_TOOLBAR are paired keys.
		/// </summary>
		public virtual ocean.models.Model getFirstItemToolbar()
		{
			ocean.models.Model model = new DictionaryM(FIRST_ITEM_TOOLBAR, langModel);
			return model;
		}
		/// <summary>
		/// This uses the ADVANCE spelling, which differs from the ADVANCED key in
		/// getAdvancedFormatToolbarAppmenu. The two keys are not interchangeable.
		/// </summary>
		public virtual ocean.models.Model getAdvanceFormatToolbar()
		{
			ocean.models.Model model = new DictionaryM(ADVANCE_FORMAT_TOOLBAR, langModel);
			return model;
		}
		/// <summary>
		/// EXPRESSION_ERROR_POINT and EXPRESSION_ERROR_PARSE are separate messages. Neither takes
		/// inserted values.
		/// </summary>
		public virtual ocean.models.Model getExpressionErrorPoint()
		{
			ocean.models.Model model = new DictionaryM(EXPRESSION_ERROR_POINT, langModel);
			return model;
		}
		public virtual ocean.models.Model getColFormatText()
		{
			ocean.models.Model model = new DictionaryM(COL_FORMAT_TEXT, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartHeight()
		{
			ocean.models.Model model = new DictionaryM(CHART_HEIGHT, langModel);
			return model;
		}
		public virtual ocean.models.Model getHtabAlignRight()
		{
			ocean.models.Model model = new DictionaryM(HTAB_ALIGN_RIGHT, langModel);
			return model;
		}
		public virtual ocean.models.Model getPrimaryKeyColName()
		{
			ocean.models.Model model = new DictionaryM(PRIMARY_KEY_COL_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getLocalErrorFolioOnlyForNumberExpr()
		{
			ocean.models.Model model = new DictionaryM(LOCAL_ERROR_FOLIO_ONLY_FOR_NUMBER_EXPR, langModel);
			return model;
		}
		/// <summary>
		/// The MIN and MAX chart-value keys are paired, and each getter uses its own constant.
		/// </summary>
		public virtual ocean.models.Model getChartMaxValueObject()
		{
			ocean.models.Model model = new DictionaryM(CHART_MAX_VALUE_OBJECT, langModel);
			return model;
		}
		/// <summary>
		/// This is distinct from GRID_FOOTER, so the main footer can be labelled separately.
		/// </summary>
		public virtual ocean.models.Model getGridMainFooter()
		{
			ocean.models.Model model = new DictionaryM(GRID_MAIN_FOOTER, langModel);
			return model;
		}
		/// <summary>
		/// The plain and MENU variants of FILTER_PARAM_ARG_KIND are separate keys.
		/// </summary>
		public virtual ocean.models.Model getFilterParamArgKind()
		{
			ocean.models.Model model = new DictionaryM(FILTER_PARAM_ARG_KIND, langModel);
			return model;
		}
		public virtual ocean.models.Model getLabelExistsMsg()
		{
			ocean.models.Model model = new DictionaryM(LABEL_EXISTS_MSG, langModel);
			return model;
		}
		public virtual ocean.models.Model getImportWizardButtonView()
		{
			ocean.models.Model model = new DictionaryM(IMPORT_WIZARD_BUTTON_VIEW, langModel);
			return model;
		}
		public virtual ocean.models.Model getListings()
		{
			ocean.models.Model model = new DictionaryM(LISTINGS, langModel);
			return model;
		}
		/// <summary>
		/// This is the menu form of FILTER_PARAM_ARG_KIND and has its own key.
		/// </summary>
		public virtual ocean.models.Model getFilterParamArgKindMenu()
		{
			ocean.models.Model model = new DictionaryM(FILTER_PARAM_ARG_KIND_MENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getVertBorderAction()
		{
			ocean.models.Model model = new DictionaryM(VERT_BORDER_ACTION, langModel);
			return model;
		}
		public virtual ocean.models.Model getChangeStateTitle()
		{
			ocean.models.Model model = new DictionaryM(CHANGE_STATE_TITLE, langModel);
			return model;
		}
		public virtual ocean.models.Model getEdit()
		{
			ocean.models.Model model = new DictionaryM(EDIT, langModel);
			return model;
		}
		public virtual ocean.models.Model getRedoAppmenu()
		{
			ocean.models.Model model = new DictionaryM(REDO_APPMENU, langModel);
			return model;
		}
		public virtual ocean.models.Model getChartSerieAlpha()
		{
			ocean.models.Model model = new DictionaryM(CHART_SERIE_ALPHA, langModel);
			return model;
		}
		public virtual ocean.models.Model getUserPasswdObject()
		{
			ocean.models.Model model = new DictionaryM(USER_PASSWD_OBJECT, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionLocalWordyTextOptionForDec()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_LOCAL_WORDY_TEXT_OPTION_FOR_DEC, langModel);
			return model;
		}
		public virtual ocean.models.Model getFunctionDateCreateDateDesc()
		{
			ocean.models.Model model = new DictionaryM(FUNCTION_DATE_CREATE_DATE_DESC, langModel);
			return model;
		}
		public virtual ocean.models.Model getPriviligesWarningMessage()
		{
			ocean.models.Model model = new DictionaryM(PRIVILIGES_WARNING_MESSAGE, langModel);
			return model;
		}
		public virtual ocean.models.Model getOpeningGrsFile()
		{
			ocean.models.Model model = new DictionaryM(OPENING_GRS_FILE, langModel);
			return model;
		}
		/// <summary>
		/// This is the parse-error counterpart of EXPRESSION_ERROR_POINT.
		/// </summary>
		public virtual ocean.models.Model getExpressionErrorParse()
		{
			ocean.models.Model model = new DictionaryM(EXPRESSION_ERROR_PARSE, langModel);
			return model;
		}
		public virtual ocean.models.Model getAddEnumButtonName()
		{
			ocean.models.Model model = new DictionaryM(ADD_ENUM_BUTTON_NAME, langModel);
			return model;
		}
		public virtual ocean.models.Model getNoneIndentation()
		{
			ocean.models.Model model = new DictionaryM(NONE_INDENTATION, langModel);
			return model;
		}
		public virtual ocean.models.Model getGuessWarning()
		{
			ocean.models.Model model = new DictionaryM(GUESS_WARNING, langModel);
			return model;
		}

	}
}
