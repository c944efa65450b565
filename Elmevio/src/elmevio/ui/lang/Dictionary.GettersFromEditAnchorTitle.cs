/*
 * Turns text keys into model objects: each public virtual getter builds a new DictionaryM from one
 * key constant, the current value of the langModel field and, for a few getters, models passed in
 * by the caller. The using static directive lets the constants of DictionaryInterface be written
 * without qualification, so each getter names only its key. The getters keep no state of their own
 * and do not call one another. langModel is the only member they read, so they need no call order,
 * and each DictionaryM receives whatever value langModel has at the moment of that call.
 */
using static ocean.dictionary.DictionaryInterface;
namespace elmevio.ui.lang
{
	public partial class Dictionary
	{
		/// <summary>
		/// Returns a fresh DictionaryM for EDIT_ANCHOR_TITLE. Every getter with no parameters uses
		/// the same two-argument constructor shape, key first and langModel second, and none of
		/// them checks anything before constructing.
		/// </summary>
		public virtual ocean.models.Model getEditAnchorTitle()
		{
			// Because the object is built with new on each call, two calls return two distinct
			// objects, and object.ReferenceEquals on them is false. Code that caches or compares
			// these results must not rely on getting the same instance back.
			return new DictionaryM(EDIT_ANCHOR_TITLE, langModel);
		}

		public virtual ocean.models.Model getRefreshData()
		{
			// The getter returns the general model type, so a subclass that overrides this virtual getter
			// may return any model, not only a DictionaryM.
			return new DictionaryM(REFRESH_DATA, langModel);
		}

		/// <summary>
		/// The key name is bound when the code is compiled through the using static directive.
		/// Renaming or removing SERVER_DOCUMENTS_DIALOG_TITLE in DictionaryInterface breaks this
		/// getter at build time rather than failing when it runs.
		/// </summary>
		public virtual ocean.models.Model getServerDocumentsDialogTitle()
		{
			return new DictionaryM(SERVER_DOCUMENTS_DIALOG_TITLE, langModel);
		}

		public virtual ocean.models.Model getSntxErrIncorrDate()
		{
			return new DictionaryM(SNTX_ERR_INCORR_DATE, langModel);
		}

		/// <summary>
		/// EDIT_CHART_DATA_AREA_APPMENU and the EDIT_CHART_DATA_AREA key used by
		/// getEditChartDataArea further down are separate constants. Changing one getter leaves the
		/// other unaffected.
		/// </summary>
		public virtual ocean.models.Model getEditChartDataAreaAppmenu()
		{
			return new DictionaryM(EDIT_CHART_DATA_AREA_APPMENU, langModel);
		}

		public virtual ocean.models.Model getEditReportTreeContextMenu()
		{
			return new DictionaryM(EDIT_REPORT_TREE_CONTEXT_MENU, langModel);
		}

		public virtual ocean.models.Model getWrongNumberFormat()
		{
			return new DictionaryM(WRONG_NUMBER_FORMAT, langModel);
		}

		public virtual ocean.models.Model getFilterDialogTitle()
		{
			return new DictionaryM(FILTER_DIALOG_TITLE, langModel);
		}

		/// <summary>
		/// COND_SEL_HEADER belongs to a group of related keys alongside COND_SEL_GRID_CELLS and
		/// COND_SEL_FORMAT. Each has its own getter, so each can be overridden on its own.
		/// </summary>
		public virtual ocean.models.Model getCondSelHeader()
		{
			return new DictionaryM(COND_SEL_HEADER, langModel);
		}

		public virtual ocean.models.Model getServerOffline()
		{
			return new DictionaryM(SERVER_OFFLINE, langModel);
		}

		public virtual ocean.models.Model getStyleName()
		{
			return new DictionaryM(STYLE_NAME, langModel);
		}

		public virtual ocean.models.Model getAddFolioSumActionName()
		{
			return new DictionaryM(ADD_FOLIO_SUM_ACTION_NAME, langModel);
		}

		/// <summary>
		/// This is the first getter here that takes an argument. model1 is passed as the third
		/// constructor argument after the key and langModel. The getter neither inspects it nor
		/// checks it for null, so whatever the caller supplies reaches DictionaryM unchanged.
		/// </summary>
		public virtual ocean.models.Model getAboutVisit(ocean.models.Model model1)
		{
			return new DictionaryM(ABOUT_VISIT, langModel, model1);
		}

		/// <summary>
		/// EXPRESSION_CREATOR_ALL_ENTITIES and UFSCOMP_ALL_ENTITIES, used by getUfscompAllEntities,
		/// are different keys even though their names end alike.
		/// </summary>
		public virtual ocean.models.Model getExpressionCreatorAllEntities()
		{
			return new DictionaryM(EXPRESSION_CREATOR_ALL_ENTITIES, langModel);
		}

		public virtual ocean.models.Model getDensityName()
		{
			return new DictionaryM(DENSITY_NAME, langModel);
		}

		public virtual ocean.models.Model getGrsFileCheckboxText()
		{
			return new DictionaryM(GRS_FILE_CHECKBOX_TEXT, langModel);
		}

		public virtual ocean.models.Model getImageSizeWidthSubject()
		{
			return new DictionaryM(IMAGE_SIZE_WIDTH_SUBJECT, langModel);
		}

		public virtual ocean.models.Model getAddReportParam()
		{
			return new DictionaryM(ADD_REPORT_PARAM, langModel);
		}

		public virtual ocean.models.Model getAddUserDefRelTitle()
		{
			return new DictionaryM(ADD_USER_DEF_REL_TITLE, langModel);
		}

		public virtual ocean.models.Model getDisplayType()
		{
			return new DictionaryM(DISPLAY_TYPE, langModel);
		}

		public virtual ocean.models.Model getExprCreateCycle()
		{
			return new DictionaryM(EXPR_CREATE_CYCLE, langModel);
		}

		public virtual ocean.models.Model getUserObject()
		{
			return new DictionaryM(USER_OBJECT, langModel);
		}

		public virtual ocean.models.Model getFilterValueArgKindMenu()
		{
			return new DictionaryM(FILTER_VALUE_ARG_KIND_MENU, langModel);
		}

		/// <summary>
		/// Like the other getters in this file, it is public and virtual. A subclass can return a
		/// different model for CHART_IMAGE alone, and calls made through a Dictionary reference
		/// then reach the override.
		/// </summary>
		public virtual ocean.models.Model getChartImage()
		{
			return new DictionaryM(CHART_IMAGE, langModel);
		}

		public virtual ocean.models.Model getFunctionNodes()
		{
			return new DictionaryM(FUNCTION_NODES, langModel);
		}

		public virtual ocean.models.Model getOddlToolbar()
		{
			return new DictionaryM(ODDL_TOOLBAR, langModel);
		}

		public virtual ocean.models.Model getExpressionToolbar()
		{
			return new DictionaryM(EXPRESSION_TOOLBAR, langModel);
		}

		public virtual ocean.models.Model getFunctionAggregationSumDesc()
		{
			return new DictionaryM(FUNCTION_AGGREGATION_SUM_DESC, langModel);
		}

		public virtual ocean.models.Model getPrintLayoutstep1()
		{
			return new DictionaryM(PRINT_LAYOUTSTEP1, langModel);
		}

		public virtual ocean.models.Model getEditChartDataArea()
		{
			return new DictionaryM(EDIT_CHART_DATA_AREA, langModel);
		}

		public virtual ocean.models.Model getRowsField()
		{
			return new DictionaryM(ROWS_FIELD, langModel);
		}

		public virtual ocean.models.Model getPrintPreviewActionName()
		{
			return new DictionaryM(PRINT_PREVIEW_ACTION_NAME, langModel);
		}

		public virtual ocean.models.Model getEditCondSelAppmenu()
		{
			return new DictionaryM(EDIT_COND_SEL_APPMENU, langModel);
		}

		public virtual ocean.models.Model getPlainLabel()
		{
			return new DictionaryM(PLAIN_LABEL, langModel);
		}

		public virtual ocean.models.Model getEnumDefaultNone()
		{
			return new DictionaryM(ENUM_DEFAULT_NONE, langModel);
		}

		public virtual ocean.models.Model getUfnamePromptEnd()
		{
			return new DictionaryM(UFNAME_PROMPT_END, langModel);
		}

		public virtual ocean.models.Model getDelChartHGridAppmenu()
		{
			return new DictionaryM(DEL_CHART_H_GRID_APPMENU, langModel);
		}

		/// <summary>
		/// WIZARD_BUTTON_NEXT and WIZARD_BUTTON_CANCEL, used by getWizardButtonCancel, follow the
		/// same no-argument pattern. Each call yields a new model, so a UI that asks twice holds
		/// two objects.
		/// </summary>
		public virtual ocean.models.Model getWizardButtonNext()
		{
			return new DictionaryM(WIZARD_BUTTON_NEXT, langModel);
		}

		public virtual ocean.models.Model getMessageInformation()
		{
			return new DictionaryM(MESSAGE_INFORMATION, langModel);
		}

		public virtual ocean.models.Model getEditUfnameContextMenu()
		{
			return new DictionaryM(EDIT_UFNAME_CONTEXT_MENU, langModel);
		}

		public virtual ocean.models.Model getAddUfexprContextMenu()
		{
			return new DictionaryM(ADD_UFEXPR_CONTEXT_MENU, langModel);
		}

		public virtual ocean.models.Model getEditChartElemBackground()
		{
			return new DictionaryM(EDIT_CHART_ELEM_BACKGROUND, langModel);
		}

		public virtual ocean.models.Model getOuterBordersAction()
		{
			return new DictionaryM(OUTER_BORDERS_ACTION, langModel);
		}

		public virtual ocean.models.Model getBorderDialogName()
		{
			return new DictionaryM(BORDER_DIALOG_NAME, langModel);
		}

		public virtual ocean.models.Model getUfscompReadOnlyMode()
		{
			return new DictionaryM(UFSCOMP_READ_ONLY_MODE, langModel);
		}

		/// <summary>
		/// This XSD error getter takes one model. getXsdAttributeNotDefinedError also takes one,
		/// while the other XSD error getters here take none. Adding or removing a parameter changes
		/// the public virtual signature, so every override and caller would have to change with it.
		/// </summary>
		public virtual ocean.models.Model getXsdElemNotFoundError(ocean.models.Model model1)
		{
			return new DictionaryM(XSD_ELEM_NOT_FOUND_ERROR, langModel, model1);
		}

		public virtual ocean.models.Model getAddLinkContextMenu()
		{
			return new DictionaryM(ADD_LINK_CONTEXT_MENU, langModel);
		}

		public virtual ocean.models.Model getRowCountSubject()
		{
			return new DictionaryM(ROW_COUNT_SUBJECT, langModel);
		}

		public virtual ocean.models.Model getDefaultColours()
		{
			return new DictionaryM(DEFAULT_COLOURS, langModel);
		}

		public virtual ocean.models.Model getAnchorNameObject()
		{
			return new DictionaryM(ANCHOR_NAME_OBJECT, langModel);
		}

		public virtual ocean.models.Model getSetPrimaryKeysContextMenu()
		{
			return new DictionaryM(SET_PRIMARY_KEYS_CONTEXT_MENU, langModel);
		}

		public virtual ocean.models.Model getSelectReposedReport()
		{
			return new DictionaryM(SELECT_REPOSED_REPORT, langModel);
		}

		public virtual ocean.models.Model getCalendarLabel()
		{
			return new DictionaryM(CALENDAR_LABEL, langModel);
		}

		public virtual ocean.models.Model getHeader()
		{
			return new DictionaryM(HEADER, langModel);
		}

		public virtual ocean.models.Model getSetContentActionName()
		{
			return new DictionaryM(SET_CONTENT_ACTION_NAME, langModel);
		}

		public virtual ocean.models.Model getFunctionAggregationType()
		{
			return new DictionaryM(FUNCTION_AGGREGATION_TYPE, langModel);
		}

		/// <summary>
		/// The key constant is the only thing that varies between this getter and its no-argument
		/// neighbours. Adding a new entry means adding a constant to DictionaryInterface and a
		/// getter of this same shape.
		/// </summary>
		public virtual ocean.models.Model getChartTitle()
		{
			return new DictionaryM(CHART_TITLE, langModel);
		}

		public virtual ocean.models.Model getMarginsHErrMsg()
		{
			return new DictionaryM(MARGINS_H_ERR_MSG, langModel);
		}

		public virtual ocean.models.Model getGroupByEntityMenu()
		{
			return new DictionaryM(GROUP_BY_ENTITY_MENU, langModel);
		}

		/// <summary>
		/// IMPORT_WIZARD_SOURCE_MSSQL and IMPORT_WIZARD_SOURCE_ORACLE, used by
		/// getImportWizardSourceOracle, are separate keys with separate getters. Nothing in this
		/// code selects between them.
		/// </summary>
		public virtual ocean.models.Model getImportWizardSourceMssql()
		{
			return new DictionaryM(IMPORT_WIZARD_SOURCE_MSSQL, langModel);
		}

		public virtual ocean.models.Model getEmptyLabelMsg()
		{
			return new DictionaryM(EMPTY_LABEL_MSG, langModel);
		}

		public virtual ocean.models.Model getHeadersFootersAppmenu()
		{
			return new DictionaryM(HEADERS_FOOTERS_APPMENU, langModel);
		}

		public virtual ocean.models.Model getDialogSelect()
		{
			return new DictionaryM(DIALOG_SELECT, langModel);
		}

		public virtual ocean.models.Model getImportWizardSourceOracle()
		{
			return new DictionaryM(IMPORT_WIZARD_SOURCE_ORACLE, langModel);
		}

		public virtual ocean.models.Model getDelChartLegendAppmenu()
		{
			return new DictionaryM(DEL_CHART_LEGEND_APPMENU, langModel);
		}

		public virtual ocean.models.Model getUfnameAttrHeader()
		{
			return new DictionaryM(UFNAME_ATTR_HEADER, langModel);
		}

		/// <summary>
		/// The parameter has the general model type, which is also the return type of every getter
		/// here. A model from another getter can therefore be passed straight in, for example
		/// getUserQueriesGetQueryTypeFailure(getStyleName()), which nests a STYLE_NAME model inside
		/// this one.
		/// </summary>
		public virtual ocean.models.Model getUserQueriesGetQueryTypeFailure(ocean.models.Model model1)
		{
			return new DictionaryM(USER_QUERIES_GET_QUERY_TYPE_FAILURE, langModel, model1);
		}

		public virtual ocean.models.Model getFontMenu()
		{
			return new DictionaryM(FONT_MENU, langModel);
		}

		public virtual ocean.models.Model getGenerateHtmlImageSaveError()
		{
			return new DictionaryM(GENERATE_HTML_IMAGE_SAVE_ERROR, langModel);
		}

		public virtual ocean.models.Model getUfexprCyclicError()
		{
			return new DictionaryM(UFEXPR_CYCLIC_ERROR, langModel);
		}

		public virtual ocean.models.Model getFunctionLocalWordyNoneOptionForInt()
		{
			return new DictionaryM(FUNCTION_LOCAL_WORDY_NONE_OPTION_FOR_INT, langModel);
		}

		public virtual ocean.models.Model getSortDescendToolbar()
		{
			return new DictionaryM(SORT_DESCEND_TOOLBAR, langModel);
		}

		public virtual ocean.models.Model getChartMinValueSubject()
		{
			return new DictionaryM(CHART_MIN_VALUE_SUBJECT, langModel);
		}

		/// <summary>
		/// PRINT is a different key from PRINT_PREVIEW_ACTION_NAME, returned by
		/// getPrintPreviewActionName, and from PRINT_LAYOUTSTEP1, returned by getPrintLayoutstep1.
		/// </summary>
		public virtual ocean.models.Model getPrint()
		{
			return new DictionaryM(PRINT, langModel);
		}

		public virtual ocean.models.Model getXsdBadComplexTypeError()
		{
			return new DictionaryM(XSD_BAD_COMPLEX_TYPE_ERROR, langModel);
		}

		public virtual ocean.models.Model getPageHeader()
		{
			return new DictionaryM(PAGE_HEADER, langModel);
		}

		public virtual ocean.models.Model getDelChartXLabelAppmenu()
		{
			return new DictionaryM(DEL_CHART_X_LABEL_APPMENU, langModel);
		}

		public virtual ocean.models.Model getDataLimitSubject()
		{
			return new DictionaryM(DATA_LIMIT_SUBJECT, langModel);
		}

		public virtual ocean.models.Model getUfscompAllEntities()
		{
			return new DictionaryM(UFSCOMP_ALL_ENTITIES, langModel);
		}

		public virtual ocean.models.Model getChartToolbar()
		{
			return new DictionaryM(CHART_TOOLBAR, langModel);
		}

		public virtual ocean.models.Model getChartLegendPosRight()
		{
			return new DictionaryM(CHART_LEGEND_POS_RIGHT, langModel);
		}

		public virtual ocean.models.Model getDeleteCondSelAppmenu()
		{
			return new DictionaryM(DELETE_COND_SEL_APPMENU, langModel);
		}

		public virtual ocean.models.Model getChangeGridIntoChartToolbar()
		{
			return new DictionaryM(CHANGE_GRID_INTO_CHART_TOOLBAR, langModel);
		}

		public virtual ocean.models.Model getSavingGrsFile()
		{
			return new DictionaryM(SAVING_GRS_FILE, langModel);
		}

		public virtual ocean.models.Model getDatalimitDialogTitle()
		{
			return new DictionaryM(DATALIMIT_DIALOG_TITLE, langModel);
		}

		public virtual ocean.models.Model getUfnameLabel()
		{
			return new DictionaryM(UFNAME_LABEL, langModel);
		}

		public virtual ocean.models.Model getPrevPageToolbar()
		{
			return new DictionaryM(PREV_PAGE_TOOLBAR, langModel);
		}

		/// <summary>
		/// This is the same single-argument shape as getAboutVisit, with the order (key, langModel,
		/// model1). The five single-model getters here all keep that order, so the argument always
		/// follows langModel.
		/// </summary>
		public virtual ocean.models.Model getRetrieveProcRetConnFail(ocean.models.Model model1)
		{
			return new DictionaryM(RETRIEVE_PROC_RET_CONN_FAIL, langModel, model1);
		}

		public virtual ocean.models.Model getEditChartYLabelAppmenu()
		{
			return new DictionaryM(EDIT_CHART_Y_LABEL_APPMENU, langModel);
		}

		public virtual ocean.models.Model getEmailSendDialogSendButton()
		{
			return new DictionaryM(EMAIL_SEND_DIALOG_SEND_BUTTON, langModel);
		}

		public virtual ocean.models.Model getQueryFixerRelationshipsNoHierarchySupported()
		{
			return new DictionaryM(QUERY_FIXER_RELATIONSHIPS_NO_HIERARCHY_SUPPORTED, langModel);
		}

		public virtual ocean.models.Model getAdvancedButtonName()
		{
			return new DictionaryM(ADVANCED_BUTTON_NAME, langModel);
		}

		public virtual ocean.models.Model getChartBackgroundGradient()
		{
			return new DictionaryM(CHART_BACKGROUND_GRADIENT, langModel);
		}

		public virtual ocean.models.Model getSumAppmenu()
		{
			return new DictionaryM(SUM_APPMENU, langModel);
		}

		public virtual ocean.models.Model getParseExprError()
		{
			return new DictionaryM(PARSE_EXPR_ERROR, langModel);
		}

		public virtual ocean.models.Model getXsdNoFieldError()
		{
			return new DictionaryM(XSD_NO_FIELD_ERROR, langModel);
		}

		public virtual ocean.models.Model getFailureMsg()
		{
			// getFailureMsg, getParseExprError and getExprErrorUnknown each return a model for
			// their own key. None of them takes an argument, so the caller cannot supply any extra
			// detail through these getters.
			return new DictionaryM(FAILURE_MSG, langModel);
		}

		public virtual ocean.models.Model getCustomPageFormat()
		{
			return new DictionaryM(CUSTOM_PAGE_FORMAT, langModel);
		}

		public virtual ocean.models.Model getOddlDisplValexpr()
		{
			return new DictionaryM(ODDL_DISPL_VALEXPR, langModel);
		}

		/// <summary>
		/// EXPR_REF_CYCLE, EXPR_CREATE_CYCLE from getExprCreateCycle and UFEXPR_CYCLIC_ERROR from
		/// getUfexprCyclicError are three separate keys. A caller chooses between them only by
		/// which getter it calls.
		/// </summary>
		public virtual ocean.models.Model getExprRefCycle()
		{
			return new DictionaryM(EXPR_REF_CYCLE, langModel);
		}

		public virtual ocean.models.Model getExpressionCreatorDialog()
		{
			return new DictionaryM(EXPRESSION_CREATOR_DIALOG, langModel);
		}

		public virtual ocean.models.Model getShowhideLastPagefooter()
		{
			return new DictionaryM(SHOWHIDE_LAST_PAGEFOOTER, langModel);
		}

		public virtual ocean.models.Model getXsdNoAttributesError()
		{
			return new DictionaryM(XSD_NO_ATTRIBUTES_ERROR, langModel);
		}

		public virtual ocean.models.Model getColFormatBreakSymbolDefine()
		{
			return new DictionaryM(COL_FORMAT_BREAK_SYMBOL_DEFINE, langModel);
		}

		public virtual ocean.models.Model getExitActionName()
		{
			return new DictionaryM(EXIT_ACTION_NAME, langModel);
		}

		public virtual ocean.models.Model getFunctionAggregationCountDesc()
		{
			return new DictionaryM(FUNCTION_AGGREGATION_COUNT_DESC, langModel);
		}

		public virtual ocean.models.Model getXsdEmptySchemaError()
		{
			return new DictionaryM(XSD_EMPTY_SCHEMA_ERROR, langModel);
		}

		public virtual ocean.models.Model getSetLinkTitleErr()
		{
			return new DictionaryM(SET_LINK_TITLE_ERR, langModel);
		}

		public virtual ocean.models.Model getCondSelGridCells()
		{
			return new DictionaryM(COND_SEL_GRID_CELLS, langModel);
		}

		public virtual ocean.models.Model getImportWizardTitle()
		{
			return new DictionaryM(IMPORT_WIZARD_TITLE, langModel);
		}

		public virtual ocean.models.Model getGenerateXlsActionName()
		{
			return new DictionaryM(GENERATE_XLS_ACTION_NAME, langModel);
		}

		public virtual ocean.models.Model getChartChartLabelsObject()
		{
			return new DictionaryM(CHART_CHART_LABELS_OBJECT, langModel);
		}

		public virtual ocean.models.Model getFunctionDateAddYearOption()
		{
			return new DictionaryM(FUNCTION_DATE_ADD_YEAR_OPTION, langModel);
		}

		public virtual ocean.models.Model getChartBackgroundColor()
		{
			return new DictionaryM(CHART_BACKGROUND_COLOR, langModel);
		}

		public virtual ocean.models.Model getExprErrorUnknown()
		{
			return new DictionaryM(EXPR_ERROR_UNKNOWN, langModel);
		}

		public virtual ocean.models.Model getFilterValueListArgKindMenu()
		{
			return new DictionaryM(FILTER_VALUE_LIST_ARG_KIND_MENU, langModel);
		}

		public virtual ocean.models.Model getModifierCondSelActionName()
		{
			return new DictionaryM(MODIFIER_COND_SEL_ACTION_NAME, langModel);
		}

		public virtual ocean.models.Model getNewCondSelAppmenu()
		{
			return new DictionaryM(NEW_COND_SEL_APPMENU, langModel);
		}

		/// <summary>
		/// NEGATIVE is a plain key with no argument, constructed the same way as NONE in getNone
		/// below.
		/// </summary>
		public virtual ocean.models.Model getNegative()
		{
			return new DictionaryM(NEGATIVE, langModel);
		}

		public virtual ocean.models.Model getFunctionDateDiffHourOption()
		{
			return new DictionaryM(FUNCTION_DATE_DIFF_HOUR_OPTION, langModel);
		}

		public virtual ocean.models.Model getOddlParamBoolType()
		{
			return new DictionaryM(ODDL_PARAM_BOOL_TYPE, langModel);
		}

		public virtual ocean.models.Model getCondSelFormat()
		{
			return new DictionaryM(COND_SEL_FORMAT, langModel);
		}

		public virtual ocean.models.Model getRegistrationDataSaveError()
		{
			return new DictionaryM(REGISTRATION_DATA_SAVE_ERROR, langModel);
		}

		public virtual ocean.models.Model getBorderMenu()
		{
			return new DictionaryM(BORDER_MENU, langModel);
		}

		public virtual ocean.models.Model getChartYLabelObject()
		{
			return new DictionaryM(CHART_Y_LABEL_OBJECT, langModel);
		}

		public virtual ocean.models.Model getNone()
		{
			return new DictionaryM(NONE, langModel);
		}

		/// <summary>
		/// Nothing here caches the result. Repeated calls, for example while rebuilding a menu,
		/// allocate one new DictionaryM per call.
		/// </summary>
		public virtual ocean.models.Model getConfigAppmenuResetFileActionName()
		{
			return new DictionaryM(CONFIG_APPMENU_RESET_FILE_ACTION_NAME, langModel);
		}

		public virtual ocean.models.Model getChartRemoveSerie()
		{
			return new DictionaryM(CHART_REMOVE_SERIE, langModel);
		}

		public virtual ocean.models.Model getEditUserDefRelTitle()
		{
			return new DictionaryM(EDIT_USER_DEF_REL_TITLE, langModel);
		}

		public virtual ocean.models.Model getRetrievingData()
		{
			return new DictionaryM(RETRIEVING_DATA, langModel);
		}

		public virtual ocean.models.Model getParamProperties()
		{
			return new DictionaryM(PARAM_PROPERTIES, langModel);
		}

		public virtual ocean.models.Model getDataSourceLabel()
		{
			return new DictionaryM(DATA_SOURCE_LABEL, langModel);
		}

		/// <summary>
		/// Unlike the single-model getters, this one takes an array. Because the parameter is not
		/// declared params, callers must build the array themselves, as in
		/// getLesserExcErrMasculinum(new ocean.models.Model[] { a, b }). The getter passes the
		/// array reference on without copying it, checking its length or checking it for null, so
		/// an empty or null array arrives at DictionaryM as given.
		/// </summary>
		public virtual ocean.models.Model getLesserExcErrMasculinum(ocean.models.Model[] models)
		{
			return new DictionaryM(LESSER_EXC_ERR_MASCULINUM, langModel, models);
		}

		public virtual ocean.models.Model getInsertImage()
		{
			return new DictionaryM(INSERT_IMAGE, langModel);
		}

		public virtual ocean.models.Model getMarginActionName()
		{
			return new DictionaryM(MARGIN_ACTION_NAME, langModel);
		}

		public virtual ocean.models.Model getParAlignJustify()
		{
			return new DictionaryM(PAR_ALIGN_JUSTIFY, langModel);
		}

		public virtual ocean.models.Model getUfnameObject()
		{
			return new DictionaryM(UFNAME_OBJECT, langModel);
		}

		public virtual ocean.models.Model getRightToLeftPar()
		{
			return new DictionaryM(RIGHT_TO_LEFT_PAR, langModel);
		}

		public virtual ocean.models.Model getConfirmRemove()
		{
			return new DictionaryM(CONFIRM_REMOVE, langModel);
		}

		public virtual ocean.models.Model getEnumLabel()
		{
			return new DictionaryM(ENUM_LABEL, langModel);
		}

		/// <summary>
		/// This is the second of the three array-taking getters, with the same (key, langModel,
		/// models) order as the other two. Adding an element to the caller's array is the only way
		/// to pass more arguments.
		/// </summary>
		public virtual ocean.models.Model getQueryFixerRelationshipsIncorrectJoinColumnsType(ocean.models.Model[] models)
		{
			return new DictionaryM(QUERY_FIXER_RELATIONSHIPS_INCORRECT_JOIN_COLUMNS_TYPE, langModel, models);
		}

		public virtual ocean.models.Model getClosing()
		{
			return new DictionaryM(CLOSING, langModel);
		}

		public virtual ocean.models.Model getPasteSpecialActionName()
		{
			return new DictionaryM(PASTE_SPECIAL_ACTION_NAME, langModel);
		}

		public virtual ocean.models.Model getMarginsDivider()
		{
			return new DictionaryM(MARGINS_DIVIDER, langModel);
		}

		public virtual ocean.models.Model getOddlParamSpecialOptions()
		{
			return new DictionaryM(ODDL_PARAM_SPECIAL_OPTIONS, langModel);
		}

		public virtual ocean.models.Model getParseErrExpectGroupItem()
		{
			return new DictionaryM(PARSE_ERR_EXPECT_GROUP_ITEM, langModel);
		}

		/// <summary>
		/// INSTALLED_LICENCES and NO_LICENCE_LABEL, used by getNoLicenceLabel, are separate keys.
		/// The getters do no licence checking of their own.
		/// </summary>
		public virtual ocean.models.Model getInstalledLicences()
		{
			return new DictionaryM(INSTALLED_LICENCES, langModel);
		}

		public virtual ocean.models.Model getEmptyEntityArgs()
		{
			return new DictionaryM(EMPTY_ENTITY_ARGS, langModel);
		}

		public virtual ocean.models.Model getImageAppmenu()
		{
			return new DictionaryM(IMAGE_APPMENU, langModel);
		}

		public virtual ocean.models.Model getDetailsViewButtonToolTip()
		{
			return new DictionaryM(DETAILS_VIEW_BUTTON_TOOL_TIP, langModel);
		}

		public virtual ocean.models.Model getChartOther()
		{
			return new DictionaryM(CHART_OTHER, langModel);
		}

		public virtual ocean.models.Model getEntityParamsMapping()
		{
			return new DictionaryM(ENTITY_PARAMS_MAPPING, langModel);
		}

		public virtual ocean.models.Model getHtabAlignLeft()
		{
			return new DictionaryM(HTAB_ALIGN_LEFT, langModel);
		}

		public virtual ocean.models.Model getSpecialInsertData()
		{
			return new DictionaryM(SPECIAL_INSERT_DATA, langModel);
		}

		public virtual ocean.models.Model getNoLicenceLabel()
		{
			return new DictionaryM(NO_LICENCE_LABEL, langModel);
		}

		public virtual ocean.models.Model getChartPosWidthSubject()
		{
			return new DictionaryM(CHART_POS_WIDTH_SUBJECT, langModel);
		}

		public virtual ocean.models.Model getFunctionLogicAndDesc()
		{
			return new DictionaryM(FUNCTION_LOGIC_AND_DESC, langModel);
		}

		public virtual ocean.models.Model getAssociateAppmenu()
		{
			return new DictionaryM(ASSOCIATE_APPMENU, langModel);
		}

		public virtual ocean.models.Model getSingleSpacing()
		{
			return new DictionaryM(SINGLE_SPACING, langModel);
		}

		public virtual ocean.models.Model getWizardButtonCancel()
		{
			return new DictionaryM(WIZARD_BUTTON_CANCEL, langModel);
		}

		/// <summary>
		/// XSD_BAD_XPATH_ERROR takes no argument, unlike XSD_ELEM_NOT_FOUND_ERROR and
		/// XSD_ATTRIBUTE_NOT_DEFINED_ERROR.
		/// </summary>
		public virtual ocean.models.Model getXsdBadXpathError()
		{
			return new DictionaryM(XSD_BAD_XPATH_ERROR, langModel);
		}

		public virtual ocean.models.Model getColFormatPercent()
		{
			return new DictionaryM(COL_FORMAT_PERCENT, langModel);
		}

		public virtual ocean.models.Model getOpeningUfnFile()
		{
			return new DictionaryM(OPENING_UFN_FILE, langModel);
		}

		public virtual ocean.models.Model getSortEnable()
		{
			return new DictionaryM(SORT_ENABLE, langModel);
		}

		public virtual ocean.models.Model getFunctionCompareGeDesc()
		{
			return new DictionaryM(FUNCTION_COMPARE_GE_DESC, langModel);
		}

		public virtual ocean.models.Model getEditChartAxesContextMenu()
		{
			return new DictionaryM(EDIT_CHART_AXES_CONTEXT_MENU, langModel);
		}

		public virtual ocean.models.Model getParAlignRight()
		{
			return new DictionaryM(PAR_ALIGN_RIGHT, langModel);
		}

		public virtual ocean.models.Model getInsertPageNumberMenu()
		{
			return new DictionaryM(INSERT_PAGE_NUMBER_MENU, langModel);
		}

		/// <summary>
		/// This single-model getter has the (key, langModel, model1) order. model1 is passed
		/// through unchecked.
		/// </summary>
		public virtual ocean.models.Model getXsdAttributeNotDefinedError(ocean.models.Model model1)
		{
			return new DictionaryM(XSD_ATTRIBUTE_NOT_DEFINED_ERROR, langModel, model1);
		}

		/// <summary>
		/// This is identical to getLesserExcErrMasculinum except for its key. With the same array,
		/// the two getters build their models from the same arguments and differ only in the
		/// constant passed first.
		/// </summary>
		public virtual ocean.models.Model getLesserExcErrNeutrum(ocean.models.Model[] models)
		{
			return new DictionaryM(LESSER_EXC_ERR_NEUTRUM, langModel, models);
		}

		public virtual ocean.models.Model getExpressionErrorInternal()
		{
			return new DictionaryM(EXPRESSION_ERROR_INTERNAL, langModel);
		}

		public virtual ocean.models.Model getSearchInData()
		{
			return new DictionaryM(SEARCH_IN_DATA, langModel);
		}

		/// <summary>
		/// This is the last getter here, and it follows the no-argument pattern used throughout. A
		/// new getter added after it needs no registration in this code, because nothing here lists
		/// or enumerates the getters.
		/// </summary>
		public virtual ocean.models.Model getFunctionLocalFolioPageOption()
		{
			return new DictionaryM(FUNCTION_LOCAL_FOLIO_PAGE_OPTION, langModel);
		}
	}
}
