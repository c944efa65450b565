/*
 * Each getter here builds a new DictionaryM from one key constant and this instance's langModel,
 * and returns it typed as Model. The keys are written unqualified because of the static import on
 * this line, so getters differ from one another only in the key they pass. A few getters also take
 * a Model, or in one case a Model array, and pass it to the constructor as a third argument after
 * the key and langModel. No getter stores anything or depends on another having been called first,
 * and the only shared input, langModel, is read again on every call.
 */
using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang
{
	public partial class Dictionary
	{
		
		/// <summary>
		/// Each call constructs a new object with new, so two calls return distinct instances and a
		/// reference-equality check between them is false. Nothing here caches a result for reuse.
		/// </summary>
		public virtual Model getGroupItemExpr()
		{
			// langModel is read when the getter runs, not when the Dictionary is created. If it is
			// reassigned, only later calls see the new value, because arguments already passed to
			// earlier DictionaryM constructions are not changed by that.
			return new DictionaryM(GROUP_ITEM_EXPR, this.langModel);
		}
		
		/// <summary>
		/// The method is virtual, so a subclass can return a different Model for this key. Callers
		/// holding a Dictionary reference then reach the override without any change on their side.
		/// </summary>
		public virtual Model getSearchDirBackwards()
		{
			return new DictionaryM(SEARCH_DIR_BACKWARDS, this.langModel);
		}
		
		/// <summary>
		/// To add a key, follow this same shape: a public virtual getter returning Model that
		/// passes the constant and this.langModel to DictionaryM. That keeps the new getter
		/// overridable and consistent with the rest.
		/// </summary>
		public virtual Model getSortDialogAscending()
		{
			return new DictionaryM(SORT_DIALOG_ASCENDING, this.langModel);
		}
		
		public virtual Model getGroupByDialogErrorForexpr()
		{
			return new DictionaryM(GROUP_BY_DIALOG_ERROR_FOREXPR, this.langModel);
		}
		
		public virtual Model getDeleteDirTreeActionName()
		{
			return new DictionaryM(DELETE_DIR_TREE_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getAssociateWithUfnActionName()
		{
			return new DictionaryM(ASSOCIATE_WITH_UFN_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getEntityText()
		{
			return new DictionaryM(ENTITY_TEXT, this.langModel);
		}
		
		public virtual Model getFunctionOtherSql()
		{
			return new DictionaryM(FUNCTION_OTHER_SQL, this.langModel);
		}
		
		/// <summary>
		/// Unlike the parameterless getters, this one forwards model1 as the constructor's third
		/// argument. No check is made here, so a null model1 reaches DictionaryM as it is, and what
		/// happens to it is decided there.
		/// </summary>
		public virtual Model getQueryFixerStackNoGroupAtPos(Model model1)
		{
			// The argument order is the key, then langModel, then the caller's model. Every
			// one-argument getter in this class uses that order.
			return new DictionaryM(QUERY_FIXER_STACK_NO_GROUP_AT_POS, this.langModel, model1);
		}
		
		public virtual Model getAddExternalLink()
		{
			return new DictionaryM(ADD_EXTERNAL_LINK, this.langModel);
		}
		
		public virtual Model getDelChartHGridWallAppmenu()
		{
			return new DictionaryM(DEL_CHART_H_GRID_WALL_APPMENU, this.langModel);
		}
		
		public virtual Model getSetGroupworkServerMenuName()
		{
			return new DictionaryM(SET_GROUPWORK_SERVER_MENU_NAME, this.langModel);
		}
		
		public virtual Model getPriceSymbolLabel()
		{
			return new DictionaryM(PRICE_SYMBOL_LABEL, this.langModel);
		}
		
		public virtual Model getBorderToolbarAppmenu()
		{
			return new DictionaryM(BORDER_TOOLBAR_APPMENU, this.langModel);
		}
		
		public virtual Model getFunctionDateDiffYearOption()
		{
			return new DictionaryM(FUNCTION_DATE_DIFF_YEAR_OPTION, this.langModel);
		}
		
		public virtual Model getRemoveGroupItemActionName()
		{
			return new DictionaryM(REMOVE_GROUP_ITEM_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getEditChartYLabel()
		{
			return new DictionaryM(EDIT_CHART_Y_LABEL, this.langModel);
		}
		
		public virtual Model getPageSizeActionName()
		{
			return new DictionaryM(PAGE_SIZE_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getOpenRemoteDocMenuName()
		{
			return new DictionaryM(OPEN_REMOTE_DOC_MENU_NAME, this.langModel);
		}
		
		public virtual Model getQueryFixerExpressionsNoHierarchySupported()
		{
			return new DictionaryM(QUERY_FIXER_EXPRESSIONS_NO_HIERARCHY_SUPPORTED, this.langModel);
		}
		
		public virtual Model getWizardButtonOk()
		{
			return new DictionaryM(WIZARD_BUTTON_OK, this.langModel);
		}
		
		public virtual Model getRightAlign()
		{
			return new DictionaryM(RIGHT_ALIGN, this.langModel);
		}
		
		public virtual Model getIsNotEmpty()
		{
			return new DictionaryM(IS_NOT_EMPTY, this.langModel);
		}
		
		public virtual Model getImportWizardDataLimitMsg()
		{
			return new DictionaryM(IMPORT_WIZARD_DATA_LIMIT_MSG, this.langModel);
		}
		
		public virtual Model getPdfErrorFileAccesDenied()
		{
			return new DictionaryM(PDF_ERROR_FILE_ACCES_DENIED, this.langModel);
		}
		
		/// <summary>
		/// The constructor overload is chosen at compile time from model1's static type, Model. The
		/// result of another getter can therefore be passed in directly, for example
		/// getQueryFixerAttributesNoSingularLink(getEntityText()), since every getter returns
		/// Model.
		/// </summary>
		public virtual Model getQueryFixerAttributesNoSingularLink(Model model1)
		{
			return new DictionaryM(QUERY_FIXER_ATTRIBUTES_NO_SINGULAR_LINK, this.langModel, model1);
		}
		
		public virtual Model getChangeIntoGridAppmenu()
		{
			return new DictionaryM(CHANGE_INTO_GRID_APPMENU, this.langModel);
		}
		
		public virtual Model getPrintPreviewNameSimple()
		{
			return new DictionaryM(PRINT_PREVIEW_NAME_SIMPLE, this.langModel);
		}
		
		public virtual Model getNewRepositoryFolder()
		{
			return new DictionaryM(NEW_REPOSITORY_FOLDER, this.langModel);
		}
		
		public virtual Model getForbid()
		{
			return new DictionaryM(FORBID, this.langModel);
		}
		
		public virtual Model getUnknownType()
		{
			return new DictionaryM(UNKNOWN_TYPE, this.langModel);
		}
		
		public virtual Model getChartMainHeader()
		{
			return new DictionaryM(CHART_MAIN_HEADER, this.langModel);
		}
		
		public virtual Model getOddlParamTextType()
		{
			return new DictionaryM(ODDL_PARAM_TEXT_TYPE, this.langModel);
		}
		
		public virtual Model getAddUfexpr()
		{
			return new DictionaryM(ADD_UFEXPR, this.langModel);
		}
		
		public virtual Model getGeneratePdfActionName()
		{
			return new DictionaryM(GENERATE_PDF_ACTION_NAME, this.langModel);
		}
		
		/// <summary>
		/// There is no argument check or try/catch in any getter, so an exception thrown by the
		/// DictionaryM constructor propagates straight to the caller.
		/// </summary>
		public virtual Model getErrorRetrievingData()
		{
			return new DictionaryM(ERROR_RETRIEVING_DATA, this.langModel);
		}
		
		public virtual Model getChartUnitValueSubject()
		{
			return new DictionaryM(CHART_UNIT_VALUE_SUBJECT, this.langModel);
		}
		
		public virtual Model getCellMarginDialogMsg()
		{
			return new DictionaryM(CELL_MARGIN_DIALOG_MSG, this.langModel);
		}
		
		public virtual Model getFunctionDateDiffMilisOption()
		{
			return new DictionaryM(FUNCTION_DATE_DIFF_MILIS_OPTION, this.langModel);
		}
		
		public virtual Model getPrintingError()
		{
			return new DictionaryM(PRINTING_ERROR, this.langModel);
		}
		
		public virtual Model getFilterExprArgKind()
		{
			return new DictionaryM(FILTER_EXPR_ARG_KIND, this.langModel);
		}
		
		public virtual Model getColFormatCurrencyObject()
		{
			return new DictionaryM(COL_FORMAT_CURRENCY_OBJECT, this.langModel);
		}
		
		public virtual Model getExistsAppmenu()
		{
			return new DictionaryM(EXISTS_APPMENU, this.langModel);
		}
		
		public virtual Model getPdfWarningBold()
		{
			return new DictionaryM(PDF_WARNING_BOLD, this.langModel);
		}
		
		/// <summary>
		/// The declared return type is Model rather than DictionaryM, so callers depend only on
		/// Model, and an override may return any other Model implementation.
		/// </summary>
		public virtual Model getFontNotSupported()
		{
			return new DictionaryM(FONT_NOT_SUPPORTED, this.langModel);
		}
		
		public virtual Model getLimitTitle()
		{
			return new DictionaryM(LIMIT_TITLE, this.langModel);
		}
		
		public virtual Model getFunctionDatePartMilisOption()
		{
			return new DictionaryM(FUNCTION_DATE_PART_MILIS_OPTION, this.langModel);
		}
		
		public virtual Model getNewCondSelActionName()
		{
			return new DictionaryM(NEW_COND_SEL_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getParseErrUnknownDatePart()
		{
			return new DictionaryM(PARSE_ERR_UNKNOWN_DATE_PART, this.langModel);
		}
		
		public virtual Model getDelContextMenu()
		{
			return new DictionaryM(DEL_CONTEXT_MENU, this.langModel);
		}
		
		public virtual Model getUndoActionName()
		{
			return new DictionaryM(UNDO_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getOpenButton()
		{
			return new DictionaryM(OPEN_BUTTON, this.langModel);
		}
		
		public virtual Model getFilterForExprDialogTitle()
		{
			return new DictionaryM(FILTER_FOR_EXPR_DIALOG_TITLE, this.langModel);
		}
		
		public virtual Model getCopyCondSelActionName()
		{
			return new DictionaryM(COPY_COND_SEL_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getSaveAsGrsActionName()
		{
			return new DictionaryM(SAVE_AS_GRS_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getUfscompWorkingModeDialogTitle()
		{
			return new DictionaryM(UFSCOMP_WORKING_MODE_DIALOG_TITLE, this.langModel);
		}
		
		/// <summary>
		/// None of these getters writes to the instance. Calling them repeatedly or in any order
		/// leaves the Dictionary unchanged, and their results differ only when langModel has been
		/// reassigned in between.
		/// </summary>
		public virtual Model getRowAppmenu()
		{
			return new DictionaryM(ROW_APPMENU, this.langModel);
		}
		
		public virtual Model getEmptyDocumentUfnName()
		{
			return new DictionaryM(EMPTY_DOCUMENT_UFN_NAME, this.langModel);
		}
		
		public virtual Model getFunctionAggregationAvgDesc()
		{
			return new DictionaryM(FUNCTION_AGGREGATION_AVG_DESC, this.langModel);
		}
		
		public virtual Model getParseErrUnknownFolioKind()
		{
			return new DictionaryM(PARSE_ERR_UNKNOWN_FOLIO_KIND, this.langModel);
		}
		
		public virtual Model getSqlServerName()
		{
			return new DictionaryM(SQL_SERVER_NAME, this.langModel);
		}
		
		public virtual Model getExpressionCreator()
		{
			return new DictionaryM(EXPRESSION_CREATOR, this.langModel);
		}
		
		public virtual Model getPrintDrawstep()
		{
			return new DictionaryM(PRINT_DRAWSTEP, this.langModel);
		}
		
		public virtual Model getEmptyDocumentRepName()
		{
			return new DictionaryM(EMPTY_DOCUMENT_REP_NAME, this.langModel);
		}
		
		public virtual Model getSaveDialogTitle()
		{
			return new DictionaryM(SAVE_DIALOG_TITLE, this.langModel);
		}
		
		public virtual Model getUfexprWizardDialogTitle()
		{
			return new DictionaryM(UFEXPR_WIZARD_DIALOG_TITLE, this.langModel);
		}
		
		public virtual Model getPasswordName()
		{
			return new DictionaryM(PASSWORD_NAME, this.langModel);
		}
		
		public virtual Model getChooseReposedReport()
		{
			return new DictionaryM(CHOOSE_REPOSED_REPORT, this.langModel);
		}
		
		public virtual Model getPrintPreviewTwoPages()
		{
			return new DictionaryM(PRINT_PREVIEW_TWO_PAGES, this.langModel);
		}
		
		public virtual Model getParseErrUnexpectEnd()
		{
			return new DictionaryM(PARSE_ERR_UNEXPECT_END, this.langModel);
		}
		
		public virtual Model getPersianLabel()
		{
			return new DictionaryM(PERSIAN_LABEL, this.langModel);
		}
		
		public virtual Model getGrsWithoutDataSourceQuestion()
		{
			return new DictionaryM(GRS_WITHOUT_DATA_SOURCE_QUESTION, this.langModel);
		}
		
		public virtual Model getFontFgName()
		{
			return new DictionaryM(FONT_FG_NAME, this.langModel);
		}
		
		public virtual Model getViewOptions()
		{
			return new DictionaryM(VIEW_OPTIONS, this.langModel);
		}
		
		public virtual Model getLeftPageMarginSubject()
		{
			return new DictionaryM(LEFT_PAGE_MARGIN_SUBJECT, this.langModel);
		}
		
		public virtual Model getDelChartVGridAppmenu()
		{
			return new DictionaryM(DEL_CHART_V_GRID_APPMENU, this.langModel);
		}
		
		public virtual Model getDelCondSelMenu()
		{
			return new DictionaryM(DEL_COND_SEL_MENU, this.langModel);
		}
		
		public virtual Model getChartStackedBar()
		{
			return new DictionaryM(CHART_STACKED_BAR, this.langModel);
		}
		
		/// <summary>
		/// A null langModel is passed through unchecked as well; this code neither replaces it with
		/// a default nor throws.
		/// </summary>
		public virtual Model getUfnReadError()
		{
			return new DictionaryM(UFN_READ_ERROR, this.langModel);
		}
		
		public virtual Model getChartAxeLineStyle()
		{
			return new DictionaryM(CHART_AXE_LINE_STYLE, this.langModel);
		}
		
		public virtual Model getCannotPaste()
		{
			return new DictionaryM(CANNOT_PASTE, this.langModel);
		}
		
		public virtual Model getChartVgridLineVisible()
		{
			return new DictionaryM(CHART_VGRID_LINE_VISIBLE, this.langModel);
		}
		
		public virtual Model getChartDefTitle()
		{
			return new DictionaryM(CHART_DEF_TITLE, this.langModel);
		}
		
		/// <summary>
		/// Under C# name lookup, a member of Dictionary with the same name as one of the keys would
		/// be found before the static import of DictionaryInterface. Key names must therefore not
		/// be reused as member names in this class.
		/// </summary>
		public virtual Model getInformation()
		{
			return new DictionaryM(INFORMATION, this.langModel);
		}
		
		public virtual Model getExprField()
		{
			return new DictionaryM(EXPR_FIELD, this.langModel);
		}
		
		public virtual Model getUfscompWorkingModeTooltip()
		{
			return new DictionaryM(UFSCOMP_WORKING_MODE_TOOLTIP, this.langModel);
		}
		
		public virtual Model getChartBar()
		{
			return new DictionaryM(CHART_BAR, this.langModel);
		}
		
		public virtual Model getShowAllVariables()
		{
			return new DictionaryM(SHOW_ALL_VARIABLES, this.langModel);
		}
		
		public virtual Model getGroupByDialogHeader()
		{
			return new DictionaryM(GROUP_BY_DIALOG_HEADER, this.langModel);
		}
		
		public virtual Model getDataError()
		{
			return new DictionaryM(DATA_ERROR, this.langModel);
		}
		
		public virtual Model getViewToolbar()
		{
			return new DictionaryM(VIEW_TOOLBAR, this.langModel);
		}
		
		/// <summary>
		/// Every call allocates a new object. Code that needs the same value many times, such as
		/// inside a loop, can call the getter once and keep the result.
		/// </summary>
		public virtual Model getXsdRerefenceNotFound(Model model1)
		{
			return new DictionaryM(XSD_REREFENCE_NOT_FOUND, this.langModel, model1);
		}
		
		public virtual Model getGridHeaderFooterTitle()
		{
			return new DictionaryM(GRID_HEADER_FOOTER_TITLE, this.langModel);
		}
		
		public virtual Model getGenerateHtmlActionName()
		{
			return new DictionaryM(GENERATE_HTML_ACTION_NAME, this.langModel);
		}
		
		/// <summary>
		/// An override must keep the single Model parameter to actually override this method. A
		/// same-named method with a different parameter list would only be a new overload, and
		/// calls through a Dictionary reference would still reach this one.
		/// </summary>
		public virtual Model getRepositoryParamsMappingError(Model model1)
		{
			return new DictionaryM(REPOSITORY_PARAMS_MAPPING_ERROR, this.langModel, model1);
		}
		
		public virtual Model getCorruptedStateMsg()
		{
			return new DictionaryM(CORRUPTED_STATE_MSG, this.langModel);
		}
		
		public virtual Model getXmlReadError()
		{
			return new DictionaryM(XML_READ_ERROR, this.langModel);
		}
		
		public virtual Model getColFormatBreakSymbolNone()
		{
			return new DictionaryM(COL_FORMAT_BREAK_SYMBOL_NONE, this.langModel);
		}
		
		public virtual Model getParDialogLabel()
		{
			return new DictionaryM(PAR_DIALOG_LABEL, this.langModel);
		}
		
		public virtual Model getOrderExprDialogTitle()
		{
			return new DictionaryM(ORDER_EXPR_DIALOG_TITLE, this.langModel);
		}
		
		public virtual Model getFunctionAggregationExistsDesc()
		{
			return new DictionaryM(FUNCTION_AGGREGATION_EXISTS_DESC, this.langModel);
		}
		
		public virtual Model getPdfDialogTitle()
		{
			return new DictionaryM(PDF_DIALOG_TITLE, this.langModel);
		}
		
		public virtual Model getChartSerieFillColor()
		{
			return new DictionaryM(CHART_SERIE_FILL_COLOR, this.langModel);
		}
		
		public virtual Model getChartPosHeightObject()
		{
			return new DictionaryM(CHART_POS_HEIGHT_OBJECT, this.langModel);
		}
		
		public virtual Model getPdfErrorFileWritingError()
		{
			return new DictionaryM(PDF_ERROR_FILE_WRITING_ERROR, this.langModel);
		}
		
		public virtual Model getSortOrderDialogTitle()
		{
			return new DictionaryM(SORT_ORDER_DIALOG_TITLE, this.langModel);
		}
		
		public virtual Model getCloseConnectionMenuName()
		{
			return new DictionaryM(CLOSE_CONNECTION_MENU_NAME, this.langModel);
		}
		
		public virtual Model getUnregisteredVersionTitle()
		{
			return new DictionaryM(UNREGISTERED_VERSION_TITLE, this.langModel);
		}
		
		public virtual Model getFunctionLocalRows()
		{
			return new DictionaryM(FUNCTION_LOCAL_ROWS, this.langModel);
		}
		
		public virtual Model getEditUfexpr()
		{
			return new DictionaryM(EDIT_UFEXPR, this.langModel);
		}
		
		public virtual Model getConvertIterEnable()
		{
			return new DictionaryM(CONVERT_ITER_ENABLE, this.langModel);
		}
		
		public virtual Model getDefaultText()
		{
			return new DictionaryM(DEFAULT_TEXT, this.langModel);
		}
		
		public virtual Model getXsdSchemaFileFilterDescr()
		{
			return new DictionaryM(XSD_SCHEMA_FILE_FILTER_DESCR, this.langModel);
		}
		
		public virtual Model getBottomPageMarginObject()
		{
			return new DictionaryM(BOTTOM_PAGE_MARGIN_OBJECT, this.langModel);
		}
		
		public virtual Model getGotoAppmenu()
		{
			return new DictionaryM(GOTO_APPMENU, this.langModel);
		}
		
		public virtual Model getFunctionTextStrsufixDesc()
		{
			return new DictionaryM(FUNCTION_TEXT_STRSUFIX_DESC, this.langModel);
		}
		
		public virtual Model getNoCols()
		{
			return new DictionaryM(NO_COLS, this.langModel);
		}
		
		public virtual Model getChartNewSerieColor()
		{
			return new DictionaryM(CHART_NEW_SERIE_COLOR, this.langModel);
		}
		
		public virtual Model getClipContextToolbar()
		{
			return new DictionaryM(CLIP_CONTEXT_TOOLBAR, this.langModel);
		}
		
		public virtual Model getSpacingBeforeField()
		{
			return new DictionaryM(SPACING_BEFORE_FIELD, this.langModel);
		}
		
		/// <summary>
		/// This getter takes a Model array rather than a single Model and passes that array
		/// reference straight to DictionaryM, without copying it here. A null or empty array is
		/// forwarded unchanged.
		/// </summary>
		public virtual Model getGreaterIncErrMasculinum(Model[] models)
		{
			// The parameter is not declared params, so callers must build the array themselves,
			// for example new Model[] { a, b } to pass two values. An array the caller changes
			// after the call is the same object the constructor received.
			return new DictionaryM(GREATER_INC_ERR_MASCULINUM, this.langModel, models);
		}
		
		public virtual Model getAddLink()
		{
			return new DictionaryM(ADD_LINK, this.langModel);
		}
		
		public virtual Model getColFormatDigitsObject()
		{
			return new DictionaryM(COL_FORMAT_DIGITS_OBJECT, this.langModel);
		}
		
		public virtual Model getConfigAppmenuSaveFileActionName()
		{
			return new DictionaryM(CONFIG_APPMENU_SAVE_FILE_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getRetrieveProcRetFail()
		{
			return new DictionaryM(RETRIEVE_PROC_RET_FAIL, this.langModel);
		}
		
		public virtual Model getDatalimitDialogRowLimit()
		{
			return new DictionaryM(DATALIMIT_DIALOG_ROW_LIMIT, this.langModel);
		}
		
		public virtual Model getParseErrExpectConst2Par()
		{
			return new DictionaryM(PARSE_ERR_EXPECT_CONST_2_PAR, this.langModel);
		}
		
		public virtual Model getRightPageMarginObject()
		{
			return new DictionaryM(RIGHT_PAGE_MARGIN_OBJECT, this.langModel);
		}
		
		public virtual Model getCreateActionName()
		{
			return new DictionaryM(CREATE_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getCreateDirTreeContextMenu()
		{
			return new DictionaryM(CREATE_DIR_TREE_CONTEXT_MENU, this.langModel);
		}
		
		public virtual Model getRed()
		{
			return new DictionaryM(RED, this.langModel);
		}
		
		public virtual Model getPageLandscapeOrient()
		{
			return new DictionaryM(PAGE_LANDSCAPE_ORIENT, this.langModel);
		}
		
		public virtual Model getRightBorderAction()
		{
			return new DictionaryM(RIGHT_BORDER_ACTION, this.langModel);
		}
		
		public virtual Model getChartGridLineStyle()
		{
			return new DictionaryM(CHART_GRID_LINE_STYLE, this.langModel);
		}
		
		public virtual Model getFilterAppmenu()
		{
			return new DictionaryM(FILTER_APPMENU, this.langModel);
		}
		
		public virtual Model getUfFirst()
		{
			return new DictionaryM(UF_FIRST, this.langModel);
		}
		
		public virtual Model getPrimaryKey()
		{
			return new DictionaryM(PRIMARY_KEY, this.langModel);
		}
		
		public virtual Model getEditChartDataAreaContextMenu()
		{
			return new DictionaryM(EDIT_CHART_DATA_AREA_CONTEXT_MENU, this.langModel);
		}
		
		public virtual Model getParseErrExpectDomainExpr()
		{
			return new DictionaryM(PARSE_ERR_EXPECT_DOMAIN_EXPR, this.langModel);
		}
		
		public virtual Model getParamNameObject()
		{
			return new DictionaryM(PARAM_NAME_OBJECT, this.langModel);
		}
		
		public virtual Model getPasteActionName()
		{
			return new DictionaryM(PASTE_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getUfnameEntityHeader()
		{
			return new DictionaryM(UFNAME_ENTITY_HEADER, this.langModel);
		}
		
		public virtual Model getGroupByLabel()
		{
			return new DictionaryM(GROUP_BY_LABEL, this.langModel);
		}
		
		public virtual Model getPageFooterObject()
		{
			return new DictionaryM(PAGE_FOOTER_OBJECT, this.langModel);
		}
		
		public virtual Model getParamExists()
		{
			return new DictionaryM(PARAM_EXISTS, this.langModel);
		}
		
		public virtual Model getLeftPageMarginObject()
		{
			return new DictionaryM(LEFT_PAGE_MARGIN_OBJECT, this.langModel);
		}
		
		public virtual Model getBottomBorderAction()
		{
			return new DictionaryM(BOTTOM_BORDER_ACTION, this.langModel);
		}
		
		public virtual Model getConfigAppmenuOpenFileActionName()
		{
			return new DictionaryM(CONFIG_APPMENU_OPEN_FILE_ACTION_NAME, this.langModel);
		}
		
		/// <summary>
		/// When calls are nested, as in getPdfErrorFileMainMsg(getPdfErrorFileAccesDenied()), C#
		/// evaluates the argument first. The inner DictionaryM is built before the outer one,
		/// giving two separate objects.
		/// </summary>
		public virtual Model getPdfErrorFileMainMsg(Model model1)
		{
			return new DictionaryM(PDF_ERROR_FILE_MAIN_MSG, this.langModel, model1);
		}
		
		public virtual Model getUserQuerySqlErr()
		{
			return new DictionaryM(USER_QUERY_SQL_ERR, this.langModel);
		}
		
		public virtual Model getDoubleSpacing()
		{
			return new DictionaryM(DOUBLE_SPACING, this.langModel);
		}
		
		public virtual Model getFilterExprArgKindMenu()
		{
			return new DictionaryM(FILTER_EXPR_ARG_KIND_MENU, this.langModel);
		}
		
		public virtual Model getMoveNodeTreeActionName()
		{
			return new DictionaryM(MOVE_NODE_TREE_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getLimitLimit()
		{
			return new DictionaryM(LIMIT_LIMIT, this.langModel);
		}
		
		public virtual Model getUseDefaultExprFormat()
		{
			return new DictionaryM(USE_DEFAULT_EXPR_FORMAT, this.langModel);
		}
		
		public virtual Model getSelectAllAppmenu()
		{
			return new DictionaryM(SELECT_ALL_APPMENU, this.langModel);
		}
		
		public virtual Model getFunctionDateConstr()
		{
			return new DictionaryM(FUNCTION_DATE_CONSTR, this.langModel);
		}
		
		public virtual Model getFunctionTextStrlenDesc()
		{
			return new DictionaryM(FUNCTION_TEXT_STRLEN_DESC, this.langModel);
		}
		
		/// <summary>
		/// Nothing in this getter formats or combines model1 with the key. Any use of the two
		/// together happens inside DictionaryM.
		/// </summary>
		public virtual Model getGroupByDialogErrorItem(Model model1)
		{
			return new DictionaryM(GROUP_BY_DIALOG_ERROR_ITEM, this.langModel, model1);
		}
		
		public virtual Model getSpAutoGussName()
		{
			return new DictionaryM(SP_AUTO_GUSS_NAME, this.langModel);
		}
		
		public virtual Model getTop()
		{
			return new DictionaryM(TOP, this.langModel);
		}
		
		public virtual Model getFunctionDateExtractDateDesc()
		{
			return new DictionaryM(FUNCTION_DATE_EXTRACT_DATE_DESC, this.langModel);
		}
		
		public virtual Model getEditChartHGridWallAppmenu()
		{
			return new DictionaryM(EDIT_CHART_H_GRID_WALL_APPMENU, this.langModel);
		}
		
		public virtual Model getOfflineActionName()
		{
			return new DictionaryM(OFFLINE_ACTION_NAME, this.langModel);
		}
		
		public virtual Model getChangeServerTitle()
		{
			return new DictionaryM(CHANGE_SERVER_TITLE, this.langModel);
		}
		
		public virtual Model getChangeIntoChartAppmenu()
		{
			return new DictionaryM(CHANGE_INTO_CHART_APPMENU, this.langModel);
		}
		
		public virtual Model getDelChartYLabelAppmenu()
		{
			return new DictionaryM(DEL_CHART_Y_LABEL_APPMENU, this.langModel);
		}
		
		public virtual Model getChartIndent()
		{
			return new DictionaryM(CHART_INDENT, this.langModel);
		}
		
		public virtual Model getEditChartSerieContextMenu()
		{
			return new DictionaryM(EDIT_CHART_SERIE_CONTEXT_MENU, this.langModel);
		}
		
		public virtual Model getUserDefRelToNameObject()
		{
			return new DictionaryM(USER_DEF_REL_TO_NAME_OBJECT, this.langModel);
		}
		
		/// <summary>
		/// The keys are plain identifiers bound at compile time, so renaming or removing one of the
		/// constants breaks the build at the getter that uses it rather than failing at run time.
		/// </summary>
		public virtual Model getQueryFixerAttributesNoAttribute(Model model1)
		{
			// As in the other one-argument getters, model1 is passed third, after the key and
			// langModel.
			return new DictionaryM(QUERY_FIXER_ATTRIBUTES_NO_ATTRIBUTE, this.langModel, model1);
		}
	}
}
