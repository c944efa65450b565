using static ocean.dictionary.DictionaryInterface;
namespace elmevio.ui.lang
{
	public partial class Dictionary
	{
		/// <summary>
		/// Returns a fresh model on every call, so callers never share one instance and a later
		/// change of langModel is not reflected in a model already handed out.
		/// </summary>
		public virtual ocean.models.Model getEditAnchorTitle()
		{
			// The key constant picks the text and langModel supplies the language; both are passed
			// as they stand, so the text is resolved from this pair, not here.
			ocean.models.Model model1 = new DictionaryM(EDIT_ANCHOR_TITLE, langModel);
			return (model1);
		}

		/// <summary>
		/// Every getter without parameters follows this pattern: one key, the current langModel,
		/// and a new DictionaryM returned as the general model type.
		/// </summary>
		public virtual ocean.models.Model getRefreshData()
		{
			// Declared as the general model type, so a subclass that overrides this virtual getter
			// may return any model, not only a DictionaryM.
			ocean.models.Model model1 = new DictionaryM(REFRESH_DATA, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getServerDocumentsDialogTitle()
		{
			ocean.models.Model model1 = new DictionaryM(SERVER_DOCUMENTS_DIALOG_TITLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSntxErrIncorrDate()
		{
			ocean.models.Model model1 = new DictionaryM(SNTX_ERR_INCORR_DATE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEditChartDataAreaAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_CHART_DATA_AREA_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEditReportTreeContextMenu()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_REPORT_TREE_CONTEXT_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getWrongNumberFormat()
		{
			ocean.models.Model model1 = new DictionaryM(WRONG_NUMBER_FORMAT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFilterDialogTitle()
		{
			ocean.models.Model model1 = new DictionaryM(FILTER_DIALOG_TITLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getCondSelHeader()
		{
			ocean.models.Model model1 = new DictionaryM(COND_SEL_HEADER, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getServerOffline()
		{
			ocean.models.Model model1 = new DictionaryM(SERVER_OFFLINE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getStyleName()
		{
			ocean.models.Model model1 = new DictionaryM(STYLE_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getAddFolioSumActionName()
		{
			ocean.models.Model model1 = new DictionaryM(ADD_FOLIO_SUM_ACTION_NAME, langModel);
			return (model1);
		}

		/// <summary>
		/// The single argument is handed on with the key so the looked-up text can be filled with
		/// it; callers supply it as a model, not as a plain string.
		/// </summary>
		public virtual ocean.models.Model getAboutVisit(ocean.models.Model model1)
		{
			// The argument goes in third, after the key and the language, matching the
			// two-argument form used by the other getters plus one value.
			ocean.models.Model model2 = new DictionaryM(ABOUT_VISIT, langModel, model1);
			return (model2);
		}

		public virtual ocean.models.Model getExpressionCreatorAllEntities()
		{
			ocean.models.Model model1 = new DictionaryM(EXPRESSION_CREATOR_ALL_ENTITIES, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDensityName()
		{
			ocean.models.Model model1 = new DictionaryM(DENSITY_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getGrsFileCheckboxText()
		{
			ocean.models.Model model1 = new DictionaryM(GRS_FILE_CHECKBOX_TEXT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getImageSizeWidthSubject()
		{
			ocean.models.Model model1 = new DictionaryM(IMAGE_SIZE_WIDTH_SUBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getAddReportParam()
		{
			ocean.models.Model model1 = new DictionaryM(ADD_REPORT_PARAM, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getAddUserDefRelTitle()
		{
			ocean.models.Model model1 = new DictionaryM(ADD_USER_DEF_REL_TITLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDisplayType()
		{
			ocean.models.Model model1 = new DictionaryM(DISPLAY_TYPE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getExprCreateCycle()
		{
			ocean.models.Model model1 = new DictionaryM(EXPR_CREATE_CYCLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getUserObject()
		{
			ocean.models.Model model1 = new DictionaryM(USER_OBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFilterValueArgKindMenu()
		{
			ocean.models.Model model1 = new DictionaryM(FILTER_VALUE_ARG_KIND_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartImage()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_IMAGE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionNodes()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_NODES, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getOddlToolbar()
		{
			ocean.models.Model model1 = new DictionaryM(ODDL_TOOLBAR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getExpressionToolbar()
		{
			ocean.models.Model model1 = new DictionaryM(EXPRESSION_TOOLBAR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionAggregationSumDesc()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_AGGREGATION_SUM_DESC, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getPrintLayoutstep1()
		{
			ocean.models.Model model1 = new DictionaryM(PRINT_LAYOUTSTEP1, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEditChartDataArea()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_CHART_DATA_AREA, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getRowsField()
		{
			ocean.models.Model model1 = new DictionaryM(ROWS_FIELD, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getPrintPreviewActionName()
		{
			ocean.models.Model model1 = new DictionaryM(PRINT_PREVIEW_ACTION_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEditCondSelAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_COND_SEL_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getPlainLabel()
		{
			ocean.models.Model model1 = new DictionaryM(PLAIN_LABEL, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEnumDefaultNone()
		{
			ocean.models.Model model1 = new DictionaryM(ENUM_DEFAULT_NONE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getUfnamePromptEnd()
		{
			ocean.models.Model model1 = new DictionaryM(UFNAME_PROMPT_END, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDelChartHGridAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(DEL_CHART_H_GRID_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getWizardButtonNext()
		{
			ocean.models.Model model1 = new DictionaryM(WIZARD_BUTTON_NEXT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getMessageInformation()
		{
			ocean.models.Model model1 = new DictionaryM(MESSAGE_INFORMATION, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEditUfnameContextMenu()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_UFNAME_CONTEXT_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getAddUfexprContextMenu()
		{
			ocean.models.Model model1 = new DictionaryM(ADD_UFEXPR_CONTEXT_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEditChartElemBackground()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_CHART_ELEM_BACKGROUND, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getOuterBordersAction()
		{
			ocean.models.Model model1 = new DictionaryM(OUTER_BORDERS_ACTION, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getBorderDialogName()
		{
			ocean.models.Model model1 = new DictionaryM(BORDER_DIALOG_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getUfscompReadOnlyMode()
		{
			ocean.models.Model model1 = new DictionaryM(UFSCOMP_READ_ONLY_MODE, langModel);
			return (model1);
		}

		/// <summary>
		/// Takes one argument model to place into the error text; the caller decides what that
		/// model holds.
		/// </summary>
		public virtual ocean.models.Model getXsdElemNotFoundError(ocean.models.Model model1)
		{
			// Same three-part form as the other single-argument getters: key, language, then the
			// value to fill in.
			ocean.models.Model model2 = new DictionaryM(XSD_ELEM_NOT_FOUND_ERROR, langModel, model1);
			return (model2);
		}

		public virtual ocean.models.Model getAddLinkContextMenu()
		{
			ocean.models.Model model1 = new DictionaryM(ADD_LINK_CONTEXT_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getRowCountSubject()
		{
			ocean.models.Model model1 = new DictionaryM(ROW_COUNT_SUBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDefaultColours()
		{
			ocean.models.Model model1 = new DictionaryM(DEFAULT_COLOURS, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getAnchorNameObject()
		{
			ocean.models.Model model1 = new DictionaryM(ANCHOR_NAME_OBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSetPrimaryKeysContextMenu()
		{
			ocean.models.Model model1 = new DictionaryM(SET_PRIMARY_KEYS_CONTEXT_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSelectReposedReport()
		{
			ocean.models.Model model1 = new DictionaryM(SELECT_REPOSED_REPORT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getCalendarLabel()
		{
			ocean.models.Model model1 = new DictionaryM(CALENDAR_LABEL, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getHeader()
		{
			ocean.models.Model model1 = new DictionaryM(HEADER, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSetContentActionName()
		{
			ocean.models.Model model1 = new DictionaryM(SET_CONTENT_ACTION_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionAggregationType()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_AGGREGATION_TYPE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartTitle()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_TITLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getMarginsHErrMsg()
		{
			ocean.models.Model model1 = new DictionaryM(MARGINS_H_ERR_MSG, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getGroupByEntityMenu()
		{
			ocean.models.Model model1 = new DictionaryM(GROUP_BY_ENTITY_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getImportWizardSourceMssql()
		{
			ocean.models.Model model1 = new DictionaryM(IMPORT_WIZARD_SOURCE_MSSQL, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEmptyLabelMsg()
		{
			ocean.models.Model model1 = new DictionaryM(EMPTY_LABEL_MSG, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getHeadersFootersAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(HEADERS_FOOTERS_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDialogSelect()
		{
			ocean.models.Model model1 = new DictionaryM(DIALOG_SELECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getImportWizardSourceOracle()
		{
			ocean.models.Model model1 = new DictionaryM(IMPORT_WIZARD_SOURCE_ORACLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDelChartLegendAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(DEL_CHART_LEGEND_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getUfnameAttrHeader()
		{
			ocean.models.Model model1 = new DictionaryM(UFNAME_ATTR_HEADER, langModel);
			return (model1);
		}

		/// <summary>
		/// One argument is passed through with the key, so the failure message can carry the value
		/// the caller provides.
		/// </summary>
		public virtual ocean.models.Model getUserQueriesGetQueryTypeFailure(ocean.models.Model model1)
		{
			ocean.models.Model model2 = new DictionaryM(USER_QUERIES_GET_QUERY_TYPE_FAILURE, langModel, model1);
			return (model2);
		}

		public virtual ocean.models.Model getFontMenu()
		{
			ocean.models.Model model1 = new DictionaryM(FONT_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getGenerateHtmlImageSaveError()
		{
			ocean.models.Model model1 = new DictionaryM(GENERATE_HTML_IMAGE_SAVE_ERROR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getUfexprCyclicError()
		{
			ocean.models.Model model1 = new DictionaryM(UFEXPR_CYCLIC_ERROR, langModel);
			return (model1);
		}

		/// <summary>
		/// Plain lookup with no arguments; any values the text needs must already be part of it,
		/// because none are passed.
		/// </summary>
		public virtual ocean.models.Model getFunctionLocalWordyNoneOptionForInt()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_LOCAL_WORDY_NONE_OPTION_FOR_INT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSortDescendToolbar()
		{
			ocean.models.Model model1 = new DictionaryM(SORT_DESCEND_TOOLBAR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartMinValueSubject()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_MIN_VALUE_SUBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getPrint()
		{
			ocean.models.Model model1 = new DictionaryM(PRINT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getXsdBadComplexTypeError()
		{
			ocean.models.Model model1 = new DictionaryM(XSD_BAD_COMPLEX_TYPE_ERROR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getPageHeader()
		{
			ocean.models.Model model1 = new DictionaryM(PAGE_HEADER, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDelChartXLabelAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(DEL_CHART_X_LABEL_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDataLimitSubject()
		{
			ocean.models.Model model1 = new DictionaryM(DATA_LIMIT_SUBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getUfscompAllEntities()
		{
			ocean.models.Model model1 = new DictionaryM(UFSCOMP_ALL_ENTITIES, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartToolbar()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_TOOLBAR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartLegendPosRight()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_LEGEND_POS_RIGHT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDeleteCondSelAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(DELETE_COND_SEL_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChangeGridIntoChartToolbar()
		{
			ocean.models.Model model1 = new DictionaryM(CHANGE_GRID_INTO_CHART_TOOLBAR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSavingGrsFile()
		{
			ocean.models.Model model1 = new DictionaryM(SAVING_GRS_FILE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDatalimitDialogTitle()
		{
			ocean.models.Model model1 = new DictionaryM(DATALIMIT_DIALOG_TITLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getUfnameLabel()
		{
			ocean.models.Model model1 = new DictionaryM(UFNAME_LABEL, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getPrevPageToolbar()
		{
			ocean.models.Model model1 = new DictionaryM(PREV_PAGE_TOOLBAR, langModel);
			return (model1);
		}

		/// <summary>
		/// One argument is passed through with the key, so the connection failure message can show
		/// the value the caller provides.
		/// </summary>
		public virtual ocean.models.Model getRetrieveProcRetConnFail(ocean.models.Model model1)
		{
			ocean.models.Model model2 = new DictionaryM(RETRIEVE_PROC_RET_CONN_FAIL, langModel, model1);
			return (model2);
		}

		public virtual ocean.models.Model getEditChartYLabelAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_CHART_Y_LABEL_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEmailSendDialogSendButton()
		{
			ocean.models.Model model1 = new DictionaryM(EMAIL_SEND_DIALOG_SEND_BUTTON, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getQueryFixerRelationshipsNoHierarchySupported()
		{
			ocean.models.Model model1 = new DictionaryM(QUERY_FIXER_RELATIONSHIPS_NO_HIERARCHY_SUPPORTED, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getAdvancedButtonName()
		{
			ocean.models.Model model1 = new DictionaryM(ADVANCED_BUTTON_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartBackgroundGradient()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_BACKGROUND_GRADIENT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSumAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(SUM_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getParseExprError()
		{
			ocean.models.Model model1 = new DictionaryM(PARSE_EXPR_ERROR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getXsdNoFieldError()
		{
			ocean.models.Model model1 = new DictionaryM(XSD_NO_FIELD_ERROR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFailureMsg()
		{
			ocean.models.Model model1 = new DictionaryM(FAILURE_MSG, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getCustomPageFormat()
		{
			ocean.models.Model model1 = new DictionaryM(CUSTOM_PAGE_FORMAT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getOddlDisplValexpr()
		{
			ocean.models.Model model1 = new DictionaryM(ODDL_DISPL_VALEXPR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getExprRefCycle()
		{
			ocean.models.Model model1 = new DictionaryM(EXPR_REF_CYCLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getExpressionCreatorDialog()
		{
			ocean.models.Model model1 = new DictionaryM(EXPRESSION_CREATOR_DIALOG, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getShowhideLastPagefooter()
		{
			ocean.models.Model model1 = new DictionaryM(SHOWHIDE_LAST_PAGEFOOTER, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getXsdNoAttributesError()
		{
			ocean.models.Model model1 = new DictionaryM(XSD_NO_ATTRIBUTES_ERROR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getColFormatBreakSymbolDefine()
		{
			ocean.models.Model model1 = new DictionaryM(COL_FORMAT_BREAK_SYMBOL_DEFINE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getExitActionName()
		{
			ocean.models.Model model1 = new DictionaryM(EXIT_ACTION_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionAggregationCountDesc()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_AGGREGATION_COUNT_DESC, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getXsdEmptySchemaError()
		{
			ocean.models.Model model1 = new DictionaryM(XSD_EMPTY_SCHEMA_ERROR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSetLinkTitleErr()
		{
			ocean.models.Model model1 = new DictionaryM(SET_LINK_TITLE_ERR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getCondSelGridCells()
		{
			ocean.models.Model model1 = new DictionaryM(COND_SEL_GRID_CELLS, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getImportWizardTitle()
		{
			ocean.models.Model model1 = new DictionaryM(IMPORT_WIZARD_TITLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getGenerateXlsActionName()
		{
			ocean.models.Model model1 = new DictionaryM(GENERATE_XLS_ACTION_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartChartLabelsObject()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_CHART_LABELS_OBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionDateAddYearOption()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_DATE_ADD_YEAR_OPTION, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartBackgroundColor()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_BACKGROUND_COLOR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getExprErrorUnknown()
		{
			ocean.models.Model model1 = new DictionaryM(EXPR_ERROR_UNKNOWN, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFilterValueListArgKindMenu()
		{
			ocean.models.Model model1 = new DictionaryM(FILTER_VALUE_LIST_ARG_KIND_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getModifierCondSelActionName()
		{
			ocean.models.Model model1 = new DictionaryM(MODIFIER_COND_SEL_ACTION_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getNewCondSelAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(NEW_COND_SEL_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getNegative()
		{
			ocean.models.Model model1 = new DictionaryM(NEGATIVE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionDateDiffHourOption()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_DATE_DIFF_HOUR_OPTION, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getOddlParamBoolType()
		{
			ocean.models.Model model1 = new DictionaryM(ODDL_PARAM_BOOL_TYPE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getCondSelFormat()
		{
			ocean.models.Model model1 = new DictionaryM(COND_SEL_FORMAT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getRegistrationDataSaveError()
		{
			ocean.models.Model model1 = new DictionaryM(REGISTRATION_DATA_SAVE_ERROR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getBorderMenu()
		{
			ocean.models.Model model1 = new DictionaryM(BORDER_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartYLabelObject()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_Y_LABEL_OBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getNone()
		{
			ocean.models.Model model1 = new DictionaryM(NONE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getConfigAppmenuResetFileActionName()
		{
			ocean.models.Model model1 = new DictionaryM(CONFIG_APPMENU_RESET_FILE_ACTION_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartRemoveSerie()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_REMOVE_SERIE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEditUserDefRelTitle()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_USER_DEF_REL_TITLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getRetrievingData()
		{
			ocean.models.Model model1 = new DictionaryM(RETRIEVING_DATA, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getParamProperties()
		{
			ocean.models.Model model1 = new DictionaryM(PARAM_PROPERTIES, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDataSourceLabel()
		{
			ocean.models.Model model1 = new DictionaryM(DATA_SOURCE_LABEL, langModel);
			return (model1);
		}

		/// <summary>
		/// Unlike the single-argument getters, this takes an array, so several values can be filled
		/// into one message; the whole array is handed on unchanged.
		/// </summary>
		public virtual ocean.models.Model getLesserExcErrMasculinum(ocean.models.Model[] models)
		{
			// The array goes in as the third argument, in the order the caller built it, so
			// argument order must match the order the text expects.
			ocean.models.Model model1 = new DictionaryM(LESSER_EXC_ERR_MASCULINUM, langModel, models);
			return (model1);
		}

		public virtual ocean.models.Model getInsertImage()
		{
			ocean.models.Model model1 = new DictionaryM(INSERT_IMAGE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getMarginActionName()
		{
			ocean.models.Model model1 = new DictionaryM(MARGIN_ACTION_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getParAlignJustify()
		{
			ocean.models.Model model1 = new DictionaryM(PAR_ALIGN_JUSTIFY, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getUfnameObject()
		{
			ocean.models.Model model1 = new DictionaryM(UFNAME_OBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getRightToLeftPar()
		{
			ocean.models.Model model1 = new DictionaryM(RIGHT_TO_LEFT_PAR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getConfirmRemove()
		{
			ocean.models.Model model1 = new DictionaryM(CONFIRM_REMOVE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEnumLabel()
		{
			ocean.models.Model model1 = new DictionaryM(ENUM_LABEL, langModel);
			return (model1);
		}

		/// <summary>
		/// Takes several argument models at once; their order in the array is the order in which
		/// they reach DictionaryM.
		/// </summary>
		public virtual ocean.models.Model getQueryFixerRelationshipsIncorrectJoinColumnsType(ocean.models.Model[] models)
		{
			// The array is passed as it stands, so a null or empty array reaches DictionaryM as it
			// is and is not checked here.
			ocean.models.Model model1 = new DictionaryM(QUERY_FIXER_RELATIONSHIPS_INCORRECT_JOIN_COLUMNS_TYPE, langModel, models);
			return (model1);
		}

		public virtual ocean.models.Model getClosing()
		{
			ocean.models.Model model1 = new DictionaryM(CLOSING, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getPasteSpecialActionName()
		{
			ocean.models.Model model1 = new DictionaryM(PASTE_SPECIAL_ACTION_NAME, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getMarginsDivider()
		{
			ocean.models.Model model1 = new DictionaryM(MARGINS_DIVIDER, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getOddlParamSpecialOptions()
		{
			ocean.models.Model model1 = new DictionaryM(ODDL_PARAM_SPECIAL_OPTIONS, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getParseErrExpectGroupItem()
		{
			ocean.models.Model model1 = new DictionaryM(PARSE_ERR_EXPECT_GROUP_ITEM, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getInstalledLicences()
		{
			ocean.models.Model model1 = new DictionaryM(INSTALLED_LICENCES, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEmptyEntityArgs()
		{
			ocean.models.Model model1 = new DictionaryM(EMPTY_ENTITY_ARGS, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getImageAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(IMAGE_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getDetailsViewButtonToolTip()
		{
			ocean.models.Model model1 = new DictionaryM(DETAILS_VIEW_BUTTON_TOOL_TIP, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartOther()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_OTHER, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEntityParamsMapping()
		{
			ocean.models.Model model1 = new DictionaryM(ENTITY_PARAMS_MAPPING, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getHtabAlignLeft()
		{
			ocean.models.Model model1 = new DictionaryM(HTAB_ALIGN_LEFT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSpecialInsertData()
		{
			ocean.models.Model model1 = new DictionaryM(SPECIAL_INSERT_DATA, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getNoLicenceLabel()
		{
			ocean.models.Model model1 = new DictionaryM(NO_LICENCE_LABEL, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getChartPosWidthSubject()
		{
			ocean.models.Model model1 = new DictionaryM(CHART_POS_WIDTH_SUBJECT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionLogicAndDesc()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_LOGIC_AND_DESC, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getAssociateAppmenu()
		{
			ocean.models.Model model1 = new DictionaryM(ASSOCIATE_APPMENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSingleSpacing()
		{
			ocean.models.Model model1 = new DictionaryM(SINGLE_SPACING, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getWizardButtonCancel()
		{
			ocean.models.Model model1 = new DictionaryM(WIZARD_BUTTON_CANCEL, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getXsdBadXpathError()
		{
			ocean.models.Model model1 = new DictionaryM(XSD_BAD_XPATH_ERROR, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getColFormatPercent()
		{
			ocean.models.Model model1 = new DictionaryM(COL_FORMAT_PERCENT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getOpeningUfnFile()
		{
			ocean.models.Model model1 = new DictionaryM(OPENING_UFN_FILE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSortEnable()
		{
			ocean.models.Model model1 = new DictionaryM(SORT_ENABLE, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionCompareGeDesc()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_COMPARE_GE_DESC, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getEditChartAxesContextMenu()
		{
			ocean.models.Model model1 = new DictionaryM(EDIT_CHART_AXES_CONTEXT_MENU, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getParAlignRight()
		{
			ocean.models.Model model1 = new DictionaryM(PAR_ALIGN_RIGHT, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getInsertPageNumberMenu()
		{
			ocean.models.Model model1 = new DictionaryM(INSERT_PAGE_NUMBER_MENU, langModel);
			return (model1);
		}

		/// <summary>
		/// One argument is passed through so the error text can include the value the caller
		/// supplies.
		/// </summary>
		public virtual ocean.models.Model getXsdAttributeNotDefinedError(ocean.models.Model model1)
		{
			ocean.models.Model model2 = new DictionaryM(XSD_ATTRIBUTE_NOT_DEFINED_ERROR, langModel, model1);
			return (model2);
		}

		/// <summary>
		/// Array form like getLesserExcErrMasculinum, with a different key; callers pick between
		/// the two by key, and both receive the same kind of argument list.
		/// </summary>
		public virtual ocean.models.Model getLesserExcErrNeutrum(ocean.models.Model[] models)
		{
			// Arguments are forwarded in array order, with the key and language ahead of them as
			// in every other getter.
			ocean.models.Model model1 = new DictionaryM(LESSER_EXC_ERR_NEUTRUM, langModel, models);
			return (model1);
		}

		public virtual ocean.models.Model getExpressionErrorInternal()
		{
			ocean.models.Model model1 = new DictionaryM(EXPRESSION_ERROR_INTERNAL, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getSearchInData()
		{
			ocean.models.Model model1 = new DictionaryM(SEARCH_IN_DATA, langModel);
			return (model1);
		}

		public virtual ocean.models.Model getFunctionLocalFolioPageOption()
		{
			ocean.models.Model model1 = new DictionaryM(FUNCTION_LOCAL_FOLIO_PAGE_OPTION, langModel);
			return (model1);
		}
	}
}
