using static ocean.dictionary.DictionaryInterface;
using System.Resources;
using ocean.models;

namespace elmevio.ui.lang
{
	/// <summary>
	/// Implementazione dizionari multilingua.
	/// </summary>
	public partial class Dictionary
	{
		/// <summary>
		/// Messaggio per visualizzare enum_is_key_as_value.
		/// </summary>
		public virtual Model getEnumKeyAsValue()
		{
			// Each call builds a new DictionaryM from the key constant and the current langModel.
			// A text fetched before a language switch keeps the langModel it was built with, so
			// re-fetch it after switching.
			// The getter is virtual, so a subclass can override it to return a different model for
			// this key without changing the callers.
			return new DictionaryM(ENUM_KEY_AS_VALUE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare clear_cond_sel_selection.
		/// </summary>
		public virtual Model getClearCondSelSelection()
		{
			return new DictionaryM(CLEAR_COND_SEL_SELECTION, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare right.
		/// </summary>
		public virtual Model getRight()
		{
			return new DictionaryM(RIGHT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare bad_identifier.
		/// </summary>
		public virtual Model getBadIdentifier(Model model1)
		{
			// The caller's model is passed as the only argument for this message. The key constant
			// and this getter's parameter list must stay in step, because the compiler cannot
			// check that the text expects one argument.
			return new DictionaryM(BAD_IDENTIFIER, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare user_query_query_object.
		/// </summary>
		public virtual Model getUserQueryQueryObject()
		{
			return new DictionaryM(USER_QUERY_QUERY_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare cond_sel_title_object.
		/// </summary>
		public virtual Model getCondSelTitleObject()
		{
			return new DictionaryM(COND_SEL_TITLE_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare owner_passwd_object.
		/// </summary>
		public virtual Model getOwnerPasswdObject()
		{
			return new DictionaryM(OWNER_PASSWD_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare pdf_file_filter_descr.
		/// </summary>
		public virtual Model getPdfFileFilterDescr()
		{
			return new DictionaryM(PDF_FILE_FILTER_DESCR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_compare_lt_desc.
		/// </summary>
		public virtual Model getFunctionCompareLtDesc()
		{
			return new DictionaryM(FUNCTION_COMPARE_LT_DESC, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare copy_menu.
		/// </summary>
		public virtual Model getCopyMenu()
		{
			return new DictionaryM(COPY_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare allowed_modifying_content.
		/// </summary>
		public virtual Model getAllowedModifyingContent()
		{
			return new DictionaryM(ALLOWED_MODIFYING_CONTENT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare save_file_message_simple.
		/// </summary>
		public virtual Model getSaveFileMessageSimple()
		{
			return new DictionaryM(SAVE_FILE_MESSAGE_SIMPLE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_title.
		/// </summary>
		public virtual Model getEditChartTitle()
		{
			return new DictionaryM(EDIT_CHART_TITLE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare group_item_kind_expr.
		/// </summary>
		public virtual Model getGroupItemKindExpr()
		{
			return new DictionaryM(GROUP_ITEM_KIND_EXPR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_date_diff_quarter_option.
		/// </summary>
		public virtual Model getFunctionDateDiffQuarterOption()
		{
			return new DictionaryM(FUNCTION_DATE_DIFF_QUARTER_OPTION, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare save_ufn_file_message.
		/// </summary>
		public virtual Model getSaveUfnFileMessage(Model model1)
		{
			// This is a one-argument message. The caller's model goes to DictionaryM after
			// langModel, in the same position as in the other one-argument getters.
			return new DictionaryM(SAVE_UFN_FILE_MESSAGE, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare col_format_break_symbol_object.
		/// </summary>
		public virtual Model getColFormatBreakSymbolObject()
		{
			return new DictionaryM(COL_FORMAT_BREAK_SYMBOL_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare paper_format.
		/// </summary>
		public virtual Model getPaperFormat()
		{
			return new DictionaryM(PAPER_FORMAT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare html_file_filter_descr.
		/// </summary>
		public virtual Model getHtmlFileFilterDescr()
		{
			return new DictionaryM(HTML_FILE_FILTER_DESCR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare registered_licence_type.
		/// </summary>
		public virtual Model getRegisteredLicenceType(Model model1)
		{
			// This is a one-argument message. Callers pass a single model here, not an array, so
			// the text gets exactly one argument.
			return new DictionaryM(REGISTERED_LICENCE_TYPE, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare import_wizard_data_limit_records.
		/// </summary>
		public virtual Model getImportWizardDataLimitRecords()
		{
			return new DictionaryM(IMPORT_WIZARD_DATA_LIMIT_RECORDS, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare param_value_object.
		/// </summary>
		public virtual Model getParamValueObject()
		{
			return new DictionaryM(PARAM_VALUE_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare folio_sum_appmenu.
		/// </summary>
		public virtual Model getFolioSumAppmenu()
		{
			return new DictionaryM(FOLIO_SUM_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare oledb_provider_name.
		/// </summary>
		public virtual Model getOledbProviderName()
		{
			return new DictionaryM(OLEDB_PROVIDER_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare filter_expr_name.
		/// </summary>
		public virtual Model getFilterExprName()
		{
			return new DictionaryM(FILTER_EXPR_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare chart_rotation.
		/// </summary>
		public virtual Model getChartRotation()
		{
			return new DictionaryM(CHART_ROTATION, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare use_user_passwd.
		/// </summary>
		public virtual Model getUseUserPasswd()
		{
			return new DictionaryM(USE_USER_PASSWD, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare image_file_filter_descr.
		/// </summary>
		public virtual Model getImageFileFilterDescr()
		{
			return new DictionaryM(IMAGE_FILE_FILTER_DESCR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare xsd_bad_reference_error.
		/// </summary>
		public virtual Model getXsdBadReferenceError()
		{
			return new DictionaryM(XSD_BAD_REFERENCE_ERROR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare sntx_err_incorr_escape.
		/// </summary>
		public virtual Model getSntxErrIncorrEscape()
		{
			return new DictionaryM(SNTX_ERR_INCORR_ESCAPE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare error_retrieving_oddl.
		/// </summary>
		public virtual Model getErrorRetrievingOddl()
		{
			return new DictionaryM(ERROR_RETRIEVING_ODDL, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare parameter_type.
		/// </summary>
		public virtual Model getParameterType()
		{
			return new DictionaryM(PARAMETER_TYPE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare opening_xls_file.
		/// </summary>
		public virtual Model getOpeningXlsFile()
		{
			// The constant name is used exactly as declared, including its letter case. Renaming
			// it here without renaming the declaration would not compile.
			return new DictionaryM(OPENING_XLS_FIlE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_local_folio.
		/// </summary>
		public virtual Model getFunctionLocalFolio()
		{
			return new DictionaryM(FUNCTION_LOCAL_FOLIO, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare www_appmenu.
		/// </summary>
		public virtual Model getWwwAppmenu()
		{
			return new DictionaryM(WWW_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare home_folder_tool_tip.
		/// </summary>
		public virtual Model getHomeFolderToolTip()
		{
			return new DictionaryM(HOME_FOLDER_TOOL_TIP, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare copy_appmenu.
		/// </summary>
		public virtual Model getCopyAppmenu()
		{
			return new DictionaryM(COPY_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare remove_submenu_name.
		/// </summary>
		public virtual Model getRemoveSubmenuName()
		{
			return new DictionaryM(REMOVE_SUBMENU_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare xml_error_incorrect_decimal.
		/// </summary>
		public virtual Model getXmlErrorIncorrectDecimal()
		{
			return new DictionaryM(XML_ERROR_INCORRECT_DECIMAL, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare rep_read_error.
		/// </summary>
		public virtual Model getRepReadError()
		{
			return new DictionaryM(REP_READ_ERROR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare chart_background_button.
		/// </summary>
		public virtual Model getChartBackgroundButton()
		{
			return new DictionaryM(CHART_BACKGROUND_BUTTON, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_elem_font_context_menu.
		/// </summary>
		public virtual Model getEditChartElemFontContextMenu()
		{
			return new DictionaryM(EDIT_CHART_ELEM_FONT_CONTEXT_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare server_mssql_descr.
		/// </summary>
		public virtual Model getServerMssqlDescr()
		{
			return new DictionaryM(SERVER_MSSQL_DESCR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare chart_add_serie.
		/// </summary>
		public virtual Model getChartAddSerie()
		{
			return new DictionaryM(CHART_ADD_SERIE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare paste_special_menu.
		/// </summary>
		public virtual Model getPasteSpecialMenu()
		{
			return new DictionaryM(PASTE_SPECIAL_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_properties.
		/// </summary>
		public virtual Model getFunctionProperties()
		{
			return new DictionaryM(FUNCTION_PROPERTIES, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare current_ufname_my_name.
		/// </summary>
		public virtual Model getCurrentUfnameMyName()
		{
			return new DictionaryM(CURRENT_UFNAME_MY_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare image_scale_appmenu.
		/// </summary>
		public virtual Model getImageScaleAppmenu()
		{
			return new DictionaryM(IMAGE_SCALE_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare ufexpr_wizard_dialog_prompt.
		/// </summary>
		public virtual Model getUfexprWizardDialogPrompt()
		{
			return new DictionaryM(UFEXPR_WIZARD_DIALOG_PROMPT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare userdefrel_dialog_cond.
		/// </summary>
		public virtual Model getUserdefrelDialogCond()
		{
			return new DictionaryM(USERDEFREL_DIALOG_COND, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare import_wizard_xml_msg.
		/// </summary>
		public virtual Model getImportWizardXmlMsg()
		{
			return new DictionaryM(IMPORT_WIZARD_XML_MSG, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_grid_wall_context_menu.
		/// </summary>
		public virtual Model getEditChartGridWallContextMenu()
		{
			return new DictionaryM(EDIT_CHART_GRID_WALL_CONTEXT_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare save_rep_action_name.
		/// </summary>
		public virtual Model getSaveRepActionName()
		{
			return new DictionaryM(SAVE_REP_ACTION_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare clip_context_label.
		/// </summary>
		public virtual Model getClipContextLabel()
		{
			return new DictionaryM(CLIP_CONTEXT_LABEL, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare parse_err_expect_exact_0_pars.
		/// </summary>
		public virtual Model getParseErrExpectExact0Pars()
		{
			return new DictionaryM(PARSE_ERR_EXPECT_EXACT_0_PARS, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare chart_new_serie_expr.
		/// </summary>
		public virtual Model getChartNewSerieExpr()
		{
			return new DictionaryM(CHART_NEW_SERIE_EXPR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare page_setup_dialog_name.
		/// </summary>
		public virtual Model getPageSetupDialogName()
		{
			return new DictionaryM(PAGE_SETUP_DIALOG_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare find_toolbar.
		/// </summary>
		public virtual Model getFindToolbar()
		{
			return new DictionaryM(FIND_TOOLBAR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare query_fixer_stack_cannot_param_for_hierarchy.
		/// </summary>
		public virtual Model getQueryFixerStackCannotParamForHierarchy(Model model1)
		{
			// This is a one-argument message. The model is handed to DictionaryM as given, so a
			// null passed here goes straight through to DictionaryM.
			return new DictionaryM(QUERY_FIXER_STACK_CANNOT_PARAM_FOR_HIERARCHY, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare del_chart_axe_x_appmenu.
		/// </summary>
		public virtual Model getDelChartAxeXAppmenu()
		{
			return new DictionaryM(DEL_CHART_AXE_X_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare sql_forbidden.
		/// </summary>
		public virtual Model getSqlForbidden()
		{
			return new DictionaryM(SQL_FORBIDDEN, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare ufname_ambigous_uf_names.
		/// </summary>
		public virtual Model getUfnameAmbigousUfNames()
		{
			return new DictionaryM(UFNAME_AMBIGOUS_UF_NAMES, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare insert_entity.
		/// </summary>
		public virtual Model getInsertEntity()
		{
			return new DictionaryM(INSERT_ENTITY, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare link_toolbox.
		/// </summary>
		public virtual Model getLinkToolbox()
		{
			return new DictionaryM(LINK_TOOLBOX, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare move_down_cond_sel_action_name.
		/// </summary>
		public virtual Model getMoveDownCondSelActionName()
		{
			return new DictionaryM(MOVE_DOWN_COND_SEL_ACTION_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare new_folder_tool_tip.
		/// </summary>
		public virtual Model getNewFolderToolTip()
		{
			return new DictionaryM(NEW_FOLDER_TOOL_TIP, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare refresh_data_name.
		/// </summary>
		public virtual Model getRefreshDataName()
		{
			return new DictionaryM(REFRESH_DATA_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_compare_gt_desc.
		/// </summary>
		public virtual Model getFunctionCompareGtDesc()
		{
			return new DictionaryM(FUNCTION_COMPARE_GT_DESC, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare count_appmenu.
		/// </summary>
		public virtual Model getCountAppmenu()
		{
			return new DictionaryM(COUNT_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare page_header_object.
		/// </summary>
		public virtual Model getPageHeaderObject()
		{
			return new DictionaryM(PAGE_HEADER_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare import_wizard_source_xml.
		/// </summary>
		public virtual Model getImportWizardSourceXml()
		{
			return new DictionaryM(IMPORT_WIZARD_SOURCE_XML, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare chart_type_appmenu.
		/// </summary>
		public virtual Model getChartTypeAppmenu()
		{
			return new DictionaryM(CHART_TYPE_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare file_rep_action_name.
		/// </summary>
		public virtual Model getFileRepActionName()
		{
			return new DictionaryM(FILE_REP_ACTION_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_data_area_bg_context_menu.
		/// </summary>
		public virtual Model getEditChartDataAreaBgContextMenu()
		{
			return new DictionaryM(EDIT_CHART_DATA_AREA_BG_CONTEXT_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_axe_x.
		/// </summary>
		public virtual Model getEditChartAxeX()
		{
			return new DictionaryM(EDIT_CHART_AXE_X, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare invalid_xml_or_xsd.
		/// </summary>
		public virtual Model getInvalidXmlOrXsd()
		{
			return new DictionaryM(INVALID_XML_OR_XSD, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare no_changes_spacing.
		/// </summary>
		public virtual Model getNoChangesSpacing()
		{
			return new DictionaryM(NO_CHANGES_SPACING, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare config_save_on_exit_action_name.
		/// </summary>
		public virtual Model getConfigSaveOnExitActionName()
		{
			return new DictionaryM(CONFIG_SAVE_ON_EXIT_ACTION_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare chart_style_default.
		/// </summary>
		public virtual Model getChartStyleDefault()
		{
			return new DictionaryM(CHART_STYLE_DEFAULT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare user_query_id_field.
		/// </summary>
		public virtual Model getUserQueryIdField()
		{
			return new DictionaryM(USER_QUERY_ID_FIELD, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare xml_field.
		/// </summary>
		public virtual Model getXmlField()
		{
			return new DictionaryM(XML_FIELD, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare digts_label.
		/// </summary>
		public virtual Model getDigtsLabel()
		{
			return new DictionaryM(DIGTS_LABEL, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare parse_err_expect_lpar.
		/// </summary>
		public virtual Model getParseErrExpectLpar()
		{
			return new DictionaryM(PARSE_ERR_EXPECT_LPAR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare indentation_by_object.
		/// </summary>
		public virtual Model getIndentationByObject()
		{
			return new DictionaryM(INDENTATION_BY_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare grid_aggr_fields_avg.
		/// </summary>
		public virtual Model getGridAggrFieldsAvg(Model model1)
		{
			// This is a one-argument message, like getGridAggrFieldsSum. The two getters differ
			// only in the key they pass.
			return new DictionaryM(GRID_AGGR_FIELDS_AVG, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare rep_write_error.
		/// </summary>
		public virtual Model getRepWriteError()
		{
			return new DictionaryM(REP_WRITE_ERROR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare group_item_kind_expr_menu.
		/// </summary>
		public virtual Model getGroupItemKindExprMenu()
		{
			return new DictionaryM(GROUP_ITEM_KIND_EXPR_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare separate_other.
		/// </summary>
		public virtual Model getSeparateOther()
		{
			return new DictionaryM(SEPARATE_OTHER, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare parse_err_empty_var_ref.
		/// </summary>
		public virtual Model getParseErrEmptyVarRef()
		{
			return new DictionaryM(PARSE_ERR_EMPTY_VAR_REF, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare page_setup_action_name.
		/// </summary>
		public virtual Model getPageSetupActionName()
		{
			return new DictionaryM(PAGE_SETUP_ACTION_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare col_format_currency_field.
		/// </summary>
		public virtual Model getColFormatCurrencyField()
		{
			return new DictionaryM(COL_FORMAT_CURRENCY_FIELD, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare saving_ufn_file.
		/// </summary>
		public virtual Model getSavingUfnFile()
		{
			return new DictionaryM(SAVING_UFN_FILE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare spacing_after_subject.
		/// </summary>
		public virtual Model getSpacingAfterSubject()
		{
			return new DictionaryM(SPACING_AFTER_SUBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare entity_params.
		/// </summary>
		public virtual Model getEntityParams()
		{
			return new DictionaryM(ENTITY_PARAMS, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare del_chart_data_area_appmenu.
		/// </summary>
		public virtual Model getDelChartDataAreaAppmenu()
		{
			return new DictionaryM(DEL_CHART_DATA_AREA_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare ufscomp_userdef_rels.
		/// </summary>
		public virtual Model getUfscompUserdefRels()
		{
			return new DictionaryM(UFSCOMP_USERDEF_RELS, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare value_refkind_text.
		/// </summary>
		public virtual Model getValueRefkindText()
		{
			return new DictionaryM(VALUE_REFKIND_TEXT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_local_type.
		/// </summary>
		public virtual Model getFunctionLocalType()
		{
			return new DictionaryM(FUNCTION_LOCAL_TYPE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare margins_err_title.
		/// </summary>
		public virtual Model getMarginsErrTitle()
		{
			return new DictionaryM(MARGINS_ERR_TITLE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare grid_main_header.
		/// </summary>
		public virtual Model getGridMainHeader()
		{
			return new DictionaryM(GRID_MAIN_HEADER, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare accurate_spacing.
		/// </summary>
		public virtual Model getAccurateSpacing()
		{
			return new DictionaryM(ACCURATE_SPACING, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare tabulation_appmenu.
		/// </summary>
		public virtual Model getTabulationAppmenu()
		{
			return new DictionaryM(TABULATION_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare retrieve_oddl_success.
		/// </summary>
		public virtual Model getRetrieveOddlSuccess()
		{
			return new DictionaryM(RETRIEVE_ODDL_SUCCESS, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare group_by_entity_action_name.
		/// </summary>
		public virtual Model getGroupByEntityActionName()
		{
			return new DictionaryM(GROUP_BY_ENTITY_ACTION_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare registration_code.
		/// </summary>
		public virtual Model getRegistrationCode()
		{
			return new DictionaryM(REGISTRATION_CODE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare file_type_header.
		/// </summary>
		public virtual Model getFileTypeHeader()
		{
			return new DictionaryM(FILE_TYPE_HEADER, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare pdf_field.
		/// </summary>
		public virtual Model getPdfField()
		{
			return new DictionaryM(PDF_FIELD, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare paste_appmenu.
		/// </summary>
		public virtual Model getPasteAppmenu()
		{
			return new DictionaryM(PASTE_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare ask_delete_ufn_item.
		/// </summary>
		public virtual Model getAskDeleteUfnItem(Model model1)
		{
			// This is a one-argument message. The model passed in is the only value given to the
			// text for this key.
			return new DictionaryM(ASK_DELETE_UFN_ITEM, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare linespacing_at_object.
		/// </summary>
		public virtual Model getLinespacingAtObject()
		{
			return new DictionaryM(LINESPACING_AT_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare pd_value_arg_kind.
		/// </summary>
		public virtual Model getPdValueArgKind()
		{
			return new DictionaryM(PD_VALUE_ARG_KIND, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_date_part_month_option.
		/// </summary>
		public virtual Model getFunctionDatePartMonthOption()
		{
			return new DictionaryM(FUNCTION_DATE_PART_MONTH_OPTION, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_vgrid_context_menu.
		/// </summary>
		public virtual Model getEditChartVgridContextMenu()
		{
			return new DictionaryM(EDIT_CHART_VGRID_CONTEXT_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_date_get_current_date.
		/// </summary>
		public virtual Model getFunctionDateGetCurrentDate()
		{
			return new DictionaryM(FUNCTION_DATE_GET_CURRENT_DATE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare print_no_pages.
		/// </summary>
		public virtual Model getPrintNoPages()
		{
			return new DictionaryM(PRINT_NO_PAGES, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare cond_sel_expr_object.
		/// </summary>
		public virtual Model getCondSelExprObject()
		{
			return new DictionaryM(COND_SEL_EXPR_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_axe_x_appmenu.
		/// </summary>
		public virtual Model getEditChartAxeXAppmenu()
		{
			return new DictionaryM(EDIT_CHART_AXE_X_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_local_wordy_numb_option_for_int.
		/// </summary>
		public virtual Model getFunctionLocalWordyNumbOptionForInt()
		{
			return new DictionaryM(FUNCTION_LOCAL_WORDY_NUMB_OPTION_FOR_INT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare toolbox.
		/// </summary>
		public virtual Model getToolbox()
		{
			return new DictionaryM(TOOLBOX, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare great.
		/// </summary>
		public virtual Model getGreat()
		{
			return new DictionaryM(GREAT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare passwd_dialog_header_text.
		/// </summary>
		public virtual Model getPasswdDialogHeaderText()
		{
			return new DictionaryM(PASSWD_DIALOG_HEADER_TEXT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare open_image_err_msg.
		/// </summary>
		public virtual Model getOpenImageErrMsg()
		{
			return new DictionaryM(OPEN_IMAGE_ERR_MSG, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare pdf_appmenu.
		/// </summary>
		public virtual Model getPdfAppmenu()
		{
			return new DictionaryM(PDF_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare list_view_button_tool_tip.
		/// </summary>
		public virtual Model getListViewButtonToolTip()
		{
			return new DictionaryM(LIST_VIEW_BUTTON_TOOL_TIP, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare select_all_action_name.
		/// </summary>
		public virtual Model getSelectAllActionName()
		{
			return new DictionaryM(SELECT_ALL_ACTION_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare print_prepare.
		/// </summary>
		public virtual Model getPrintPrepare()
		{
			return new DictionaryM(PRINT_PREPARE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare oddl_param_num_type.
		/// </summary>
		public virtual Model getOddlParamNumType()
		{
			return new DictionaryM(ODDL_PARAM_NUM_TYPE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare param_properties_header.
		/// </summary>
		public virtual Model getParamPropertiesHeader(Model model1)
		{
			// This is a one-argument message. The header text is built from the caller's model
			// together with the current language.
			return new DictionaryM(PARAM_PROPERTIES_HEADER, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare xml_data_file_filter_descr.
		/// </summary>
		public virtual Model getXmlDataFileFilterDescr()
		{
			return new DictionaryM(XML_DATA_FILE_FILTER_DESCR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare offline_appmenu.
		/// </summary>
		public virtual Model getOfflineAppmenu()
		{
			return new DictionaryM(OFFLINE_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare par_dialog_name.
		/// </summary>
		public virtual Model getParDialogName()
		{
			return new DictionaryM(PAR_DIALOG_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare lesser_inc_err_femininum.
		/// </summary>
		public virtual Model getLesserIncErrFemininum(Model[] models)
		{
			// Unlike the single-model getters, this one forwards a whole array. The number and
			// order of elements must match what the text for this key expects. This getter does
			// not check the array's length, or whether it is null or empty.
			return new DictionaryM(LESSER_INC_ERR_FEMININUM, langModel, models);
		}

		/// <summary>
		/// Messaggio per visualizzare toolbars_appmenu.
		/// </summary>
		public virtual Model getToolbarsAppmenu()
		{
			return new DictionaryM(TOOLBARS_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare open_rep_action_name.
		/// </summary>
		public virtual Model getOpenRepActionName()
		{
			return new DictionaryM(OPEN_REP_ACTION_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare justify_align.
		/// </summary>
		public virtual Model getJustifyAlign()
		{
			return new DictionaryM(JUSTIFY_ALIGN, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare file_date_header.
		/// </summary>
		public virtual Model getFileDateHeader()
		{
			return new DictionaryM(FILE_DATE_HEADER, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare user_def_rel_from_name_object.
		/// </summary>
		public virtual Model getUserDefRelFromNameObject()
		{
			return new DictionaryM(USER_DEF_REL_FROM_NAME_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare user_query_name_object.
		/// </summary>
		public virtual Model getUserQueryNameObject()
		{
			return new DictionaryM(USER_QUERY_NAME_OBJECT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare import_wizard_work_offline.
		/// </summary>
		public virtual Model getImportWizardWorkOffline()
		{
			return new DictionaryM(IMPORT_WIZARD_WORK_OFFLINE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare ora_driver_name.
		/// </summary>
		public virtual Model getOraDriverName()
		{
			return new DictionaryM(ORA_DRIVER_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare open_report_tree_context_menu.
		/// </summary>
		public virtual Model getOpenReportTreeContextMenu()
		{
			return new DictionaryM(OPEN_REPORT_TREE_CONTEXT_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare opening_repository_file.
		/// </summary>
		public virtual Model getOpeningRepositoryFile()
		{
			return new DictionaryM(OPENING_REPOSITORY_FILE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare chart_fill_dialog_name.
		/// </summary>
		public virtual Model getChartFillDialogName()
		{
			return new DictionaryM(CHART_FILL_DIALOG_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare decrease_priority.
		/// </summary>
		public virtual Model getDecreasePriority()
		{
			return new DictionaryM(DECREASE_PRIORITY, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare varrefkind_text.
		/// </summary>
		public virtual Model getVarrefkindText()
		{
			return new DictionaryM(VARREFKIND_TEXT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare grid_aggr_fields_sum.
		/// </summary>
		public virtual Model getGridAggrFieldsSum(Model model1)
		{
			// This is a one-argument message, like getGridAggrFieldsAvg. Only the key differs.
			return new DictionaryM(GRID_AGGR_FIELDS_SUM, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare printer_settings_error.
		/// </summary>
		public virtual Model getPrinterSettingsError()
		{
			return new DictionaryM(PRINTER_SETTINGS_ERROR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare pass_field.
		/// </summary>
		public virtual Model getPassField()
		{
			return new DictionaryM(PASS_FIELD, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_local_pages.
		/// </summary>
		public virtual Model getFunctionLocalPages()
		{
			return new DictionaryM(FUNCTION_LOCAL_PAGES, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare cancel.
		/// </summary>
		public virtual Model getCancel()
		{
			return new DictionaryM(CANCEL, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare out_of_range_unit_err_neutrum.
		/// </summary>
		public virtual Model getOutOfRangeUnitErrNeutrum(Model[] models)
		{
			// The array is forwarded unchanged. The caller decides how many elements there are and
			// in what order, and that must match the text for this key.
			return new DictionaryM(OUT_OF_RANGE_UNIT_ERR_NEUTRUM, langModel, models);
		}

		/// <summary>
		/// Messaggio per visualizzare gray.
		/// </summary>
		public virtual Model getGray()
		{
			return new DictionaryM(GRAY, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare spacing_after_field.
		/// </summary>
		public virtual Model getSpacingAfterField()
		{
			return new DictionaryM(SPACING_AFTER_FIELD, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_formatting_context_menu.
		/// </summary>
		public virtual Model getEditChartFormattingContextMenu()
		{
			return new DictionaryM(EDIT_CHART_FORMATTING_CONTEXT_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare expression_creator_report_expressions.
		/// </summary>
		public virtual Model getExpressionCreatorReportExpressions()
		{
			return new DictionaryM(EXPRESSION_CREATOR_REPORT_EXPRESSIONS, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare oddl_param_null_value.
		/// </summary>
		public virtual Model getOddlParamNullValue()
		{
			return new DictionaryM(ODDL_PARAM_NULL_VALUE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare save_appmenu.
		/// </summary>
		public virtual Model getSaveAppmenu()
		{
			return new DictionaryM(SAVE_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare allowed_operations.
		/// </summary>
		public virtual Model getAllowedOperations()
		{
			return new DictionaryM(ALLOWED_OPERATIONS, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare bold_font.
		/// </summary>
		public virtual Model getBoldFont()
		{
			return new DictionaryM(BOLD_FONT, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare save_as_appmenu.
		/// </summary>
		public virtual Model getSaveAsAppmenu()
		{
			return new DictionaryM(SAVE_AS_APPMENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare function_compare_type.
		/// </summary>
		public virtual Model getFunctionCompareType()
		{
			return new DictionaryM(FUNCTION_COMPARE_TYPE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare insert_data_context_menu.
		/// </summary>
		public virtual Model getInsertDataContextMenu()
		{
			return new DictionaryM(INSERT_DATA_CONTEXT_MENU, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare primary_key_not_set_msg.
		/// </summary>
		public virtual Model getPrimaryKeyNotSetMsg(Model model1)
		{
			// This is a one-argument message. The caller's model is forwarded without any check.
			return new DictionaryM(PRIMARY_KEY_NOT_SET_MSG, langModel, model1);
		}

		/// <summary>
		/// Messaggio per visualizzare col_format_break_symbol_name.
		/// </summary>
		public virtual Model getColFormatBreakSymbolName()
		{
			return new DictionaryM(COL_FORMAT_BREAK_SYMBOL_NAME, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare schema_pos.
		/// </summary>
		public virtual Model getSchemaPos()
		{
			return new DictionaryM(SCHEMA_POS, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare chart_width.
		/// </summary>
		public virtual Model getChartWidth()
		{
			return new DictionaryM(CHART_WIDTH, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare cannot_paste_proc.
		/// </summary>
		public virtual Model getCannotPasteProc()
		{
			return new DictionaryM(CANNOT_PASTE_PROC, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare allowed_printing.
		/// </summary>
		public virtual Model getAllowedPrinting()
		{
			return new DictionaryM(ALLOWED_PRINTING, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare config_read_error.
		/// </summary>
		public virtual Model getConfigReadError()
		{
			return new DictionaryM(CONFIG_READ_ERROR, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare false.
		/// </summary>
		public virtual Model getFalse()
		{
			return new DictionaryM(FALSE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare greater_inc_err_neutrum.
		/// </summary>
		public virtual Model getGreaterIncErrNeutrum(Model[] models)
		{
			// The array is forwarded as is. Its element order must match the text for this key, as
			// in getLesserIncErrFemininum and getOutOfRangeUnitErrNeutrum.
			return new DictionaryM(GREATER_INC_ERR_NEUTRUM, langModel, models);
		}

		/// <summary>
		/// Messaggio per visualizzare set_value_title.
		/// </summary>
		public virtual Model getSetValueTitle()
		{
			return new DictionaryM(SET_VALUE_TITLE, langModel);
		}

		/// <summary>
		/// Messaggio per visualizzare bad_function_arg.
		/// </summary>
		public virtual Model getBadFunctionArg(Model model1)
		{
			// This is a one-argument message. As in the other getters, a new model is created on
			// every call, so the result can be kept or thrown away without affecting later calls.
			return new DictionaryM(BAD_FUNCTION_ARG, langModel, model1);
		}
	}
}
