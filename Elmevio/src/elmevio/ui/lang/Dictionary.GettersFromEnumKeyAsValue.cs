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
			Model model = new DictionaryM(ENUM_KEY_AS_VALUE, langModel);

			// The getter is virtual, so a subclass can override it to return a different model for
			// this key without changing the callers.
			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare clear_cond_sel_selection.
		/// </summary>
		public virtual Model getClearCondSelSelection()
		{
			Model model = new DictionaryM(CLEAR_COND_SEL_SELECTION, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare right.
		/// </summary>
		public virtual Model getRight()
		{
			Model model = new DictionaryM(RIGHT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare bad_identifier.
		/// </summary>
		public virtual Model getBadIdentifier(Model model1)
		{
			// The caller's model is passed as the only argument for this message. The key constant
			// and this getter's parameter list must stay in step, because the compiler cannot
			// check that the text expects one argument.
			Model model = new DictionaryM(BAD_IDENTIFIER, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare user_query_query_object.
		/// </summary>
		public virtual Model getUserQueryQueryObject()
		{
			Model model = new DictionaryM(USER_QUERY_QUERY_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare cond_sel_title_object.
		/// </summary>
		public virtual Model getCondSelTitleObject()
		{
			Model model = new DictionaryM(COND_SEL_TITLE_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare owner_passwd_object.
		/// </summary>
		public virtual Model getOwnerPasswdObject()
		{
			Model model = new DictionaryM(OWNER_PASSWD_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare pdf_file_filter_descr.
		/// </summary>
		public virtual Model getPdfFileFilterDescr()
		{
			Model model = new DictionaryM(PDF_FILE_FILTER_DESCR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_compare_lt_desc.
		/// </summary>
		public virtual Model getFunctionCompareLtDesc()
		{
			Model model = new DictionaryM(FUNCTION_COMPARE_LT_DESC, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare copy_menu.
		/// </summary>
		public virtual Model getCopyMenu()
		{
			Model model = new DictionaryM(COPY_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare allowed_modifying_content.
		/// </summary>
		public virtual Model getAllowedModifyingContent()
		{
			Model model = new DictionaryM(ALLOWED_MODIFYING_CONTENT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare save_file_message_simple.
		/// </summary>
		public virtual Model getSaveFileMessageSimple()
		{
			Model model = new DictionaryM(SAVE_FILE_MESSAGE_SIMPLE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_title.
		/// </summary>
		public virtual Model getEditChartTitle()
		{
			Model model = new DictionaryM(EDIT_CHART_TITLE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare group_item_kind_expr.
		/// </summary>
		public virtual Model getGroupItemKindExpr()
		{
			Model model = new DictionaryM(GROUP_ITEM_KIND_EXPR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_date_diff_quarter_option.
		/// </summary>
		public virtual Model getFunctionDateDiffQuarterOption()
		{
			Model model = new DictionaryM(FUNCTION_DATE_DIFF_QUARTER_OPTION, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare save_ufn_file_message.
		/// </summary>
		public virtual Model getSaveUfnFileMessage(Model model1)
		{
			// This is a one-argument message. The caller's model goes to DictionaryM after
			// langModel, in the same position as in the other one-argument getters.
			Model model = new DictionaryM(SAVE_UFN_FILE_MESSAGE, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare col_format_break_symbol_object.
		/// </summary>
		public virtual Model getColFormatBreakSymbolObject()
		{
			Model model = new DictionaryM(COL_FORMAT_BREAK_SYMBOL_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare paper_format.
		/// </summary>
		public virtual Model getPaperFormat()
		{
			Model model = new DictionaryM(PAPER_FORMAT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare html_file_filter_descr.
		/// </summary>
		public virtual Model getHtmlFileFilterDescr()
		{
			Model model = new DictionaryM(HTML_FILE_FILTER_DESCR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare registered_licence_type.
		/// </summary>
		public virtual Model getRegisteredLicenceType(Model model1)
		{
			// This is a one-argument message. Callers pass a single model here, not an array, so
			// the text gets exactly one argument.
			Model model = new DictionaryM(REGISTERED_LICENCE_TYPE, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare import_wizard_data_limit_records.
		/// </summary>
		public virtual Model getImportWizardDataLimitRecords()
		{
			Model model = new DictionaryM(IMPORT_WIZARD_DATA_LIMIT_RECORDS, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare param_value_object.
		/// </summary>
		public virtual Model getParamValueObject()
		{
			Model model = new DictionaryM(PARAM_VALUE_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare folio_sum_appmenu.
		/// </summary>
		public virtual Model getFolioSumAppmenu()
		{
			Model model = new DictionaryM(FOLIO_SUM_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare oledb_provider_name.
		/// </summary>
		public virtual Model getOledbProviderName()
		{
			Model model = new DictionaryM(OLEDB_PROVIDER_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare filter_expr_name.
		/// </summary>
		public virtual Model getFilterExprName()
		{
			Model model = new DictionaryM(FILTER_EXPR_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare chart_rotation.
		/// </summary>
		public virtual Model getChartRotation()
		{
			Model model = new DictionaryM(CHART_ROTATION, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare use_user_passwd.
		/// </summary>
		public virtual Model getUseUserPasswd()
		{
			Model model = new DictionaryM(USE_USER_PASSWD, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare image_file_filter_descr.
		/// </summary>
		public virtual Model getImageFileFilterDescr()
		{
			Model model = new DictionaryM(IMAGE_FILE_FILTER_DESCR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare xsd_bad_reference_error.
		/// </summary>
		public virtual Model getXsdBadReferenceError()
		{
			Model model = new DictionaryM(XSD_BAD_REFERENCE_ERROR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare sntx_err_incorr_escape.
		/// </summary>
		public virtual Model getSntxErrIncorrEscape()
		{
			Model model = new DictionaryM(SNTX_ERR_INCORR_ESCAPE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare error_retrieving_oddl.
		/// </summary>
		public virtual Model getErrorRetrievingOddl()
		{
			Model model = new DictionaryM(ERROR_RETRIEVING_ODDL, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare parameter_type.
		/// </summary>
		public virtual Model getParameterType()
		{
			Model model = new DictionaryM(PARAMETER_TYPE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare opening_xls_file.
		/// </summary>
		public virtual Model getOpeningXlsFile()
		{
			// The constant name is used exactly as declared, including its letter case. Renaming
			// it here without renaming the declaration would not compile.
			Model model = new DictionaryM(OPENING_XLS_FIlE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_local_folio.
		/// </summary>
		public virtual Model getFunctionLocalFolio()
		{
			Model model = new DictionaryM(FUNCTION_LOCAL_FOLIO, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare www_appmenu.
		/// </summary>
		public virtual Model getWwwAppmenu()
		{
			Model model = new DictionaryM(WWW_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare home_folder_tool_tip.
		/// </summary>
		public virtual Model getHomeFolderToolTip()
		{
			Model model = new DictionaryM(HOME_FOLDER_TOOL_TIP, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare copy_appmenu.
		/// </summary>
		public virtual Model getCopyAppmenu()
		{
			Model model = new DictionaryM(COPY_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare remove_submenu_name.
		/// </summary>
		public virtual Model getRemoveSubmenuName()
		{
			Model model = new DictionaryM(REMOVE_SUBMENU_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare xml_error_incorrect_decimal.
		/// </summary>
		public virtual Model getXmlErrorIncorrectDecimal()
		{
			Model model = new DictionaryM(XML_ERROR_INCORRECT_DECIMAL, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare rep_read_error.
		/// </summary>
		public virtual Model getRepReadError()
		{
			Model model = new DictionaryM(REP_READ_ERROR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare chart_background_button.
		/// </summary>
		public virtual Model getChartBackgroundButton()
		{
			Model model = new DictionaryM(CHART_BACKGROUND_BUTTON, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_elem_font_context_menu.
		/// </summary>
		public virtual Model getEditChartElemFontContextMenu()
		{
			Model model = new DictionaryM(EDIT_CHART_ELEM_FONT_CONTEXT_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare server_mssql_descr.
		/// </summary>
		public virtual Model getServerMssqlDescr()
		{
			Model model = new DictionaryM(SERVER_MSSQL_DESCR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare chart_add_serie.
		/// </summary>
		public virtual Model getChartAddSerie()
		{
			Model model = new DictionaryM(CHART_ADD_SERIE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare paste_special_menu.
		/// </summary>
		public virtual Model getPasteSpecialMenu()
		{
			Model model = new DictionaryM(PASTE_SPECIAL_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_properties.
		/// </summary>
		public virtual Model getFunctionProperties()
		{
			Model model = new DictionaryM(FUNCTION_PROPERTIES, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare current_ufname_my_name.
		/// </summary>
		public virtual Model getCurrentUfnameMyName()
		{
			Model model = new DictionaryM(CURRENT_UFNAME_MY_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare image_scale_appmenu.
		/// </summary>
		public virtual Model getImageScaleAppmenu()
		{
			Model model = new DictionaryM(IMAGE_SCALE_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare ufexpr_wizard_dialog_prompt.
		/// </summary>
		public virtual Model getUfexprWizardDialogPrompt()
		{
			Model model = new DictionaryM(UFEXPR_WIZARD_DIALOG_PROMPT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare userdefrel_dialog_cond.
		/// </summary>
		public virtual Model getUserdefrelDialogCond()
		{
			Model model = new DictionaryM(USERDEFREL_DIALOG_COND, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare import_wizard_xml_msg.
		/// </summary>
		public virtual Model getImportWizardXmlMsg()
		{
			Model model = new DictionaryM(IMPORT_WIZARD_XML_MSG, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_grid_wall_context_menu.
		/// </summary>
		public virtual Model getEditChartGridWallContextMenu()
		{
			Model model = new DictionaryM(EDIT_CHART_GRID_WALL_CONTEXT_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare save_rep_action_name.
		/// </summary>
		public virtual Model getSaveRepActionName()
		{
			Model model = new DictionaryM(SAVE_REP_ACTION_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare clip_context_label.
		/// </summary>
		public virtual Model getClipContextLabel()
		{
			Model model = new DictionaryM(CLIP_CONTEXT_LABEL, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare parse_err_expect_exact_0_pars.
		/// </summary>
		public virtual Model getParseErrExpectExact0Pars()
		{
			Model model = new DictionaryM(PARSE_ERR_EXPECT_EXACT_0_PARS, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare chart_new_serie_expr.
		/// </summary>
		public virtual Model getChartNewSerieExpr()
		{
			Model model = new DictionaryM(CHART_NEW_SERIE_EXPR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare page_setup_dialog_name.
		/// </summary>
		public virtual Model getPageSetupDialogName()
		{
			Model model = new DictionaryM(PAGE_SETUP_DIALOG_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare find_toolbar.
		/// </summary>
		public virtual Model getFindToolbar()
		{
			Model model = new DictionaryM(FIND_TOOLBAR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare query_fixer_stack_cannot_param_for_hierarchy.
		/// </summary>
		public virtual Model getQueryFixerStackCannotParamForHierarchy(Model model1)
		{
			// This is a one-argument message. The model is handed to DictionaryM as given, so a
			// null passed here goes straight through to DictionaryM.
			Model model = new DictionaryM(QUERY_FIXER_STACK_CANNOT_PARAM_FOR_HIERARCHY, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare del_chart_axe_x_appmenu.
		/// </summary>
		public virtual Model getDelChartAxeXAppmenu()
		{
			Model model = new DictionaryM(DEL_CHART_AXE_X_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare sql_forbidden.
		/// </summary>
		public virtual Model getSqlForbidden()
		{
			Model model = new DictionaryM(SQL_FORBIDDEN, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare ufname_ambigous_uf_names.
		/// </summary>
		public virtual Model getUfnameAmbigousUfNames()
		{
			Model model = new DictionaryM(UFNAME_AMBIGOUS_UF_NAMES, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare insert_entity.
		/// </summary>
		public virtual Model getInsertEntity()
		{
			Model model = new DictionaryM(INSERT_ENTITY, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare link_toolbox.
		/// </summary>
		public virtual Model getLinkToolbox()
		{
			Model model = new DictionaryM(LINK_TOOLBOX, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare move_down_cond_sel_action_name.
		/// </summary>
		public virtual Model getMoveDownCondSelActionName()
		{
			Model model = new DictionaryM(MOVE_DOWN_COND_SEL_ACTION_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare new_folder_tool_tip.
		/// </summary>
		public virtual Model getNewFolderToolTip()
		{
			Model model = new DictionaryM(NEW_FOLDER_TOOL_TIP, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare refresh_data_name.
		/// </summary>
		public virtual Model getRefreshDataName()
		{
			Model model = new DictionaryM(REFRESH_DATA_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_compare_gt_desc.
		/// </summary>
		public virtual Model getFunctionCompareGtDesc()
		{
			Model model = new DictionaryM(FUNCTION_COMPARE_GT_DESC, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare count_appmenu.
		/// </summary>
		public virtual Model getCountAppmenu()
		{
			Model model = new DictionaryM(COUNT_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare page_header_object.
		/// </summary>
		public virtual Model getPageHeaderObject()
		{
			Model model = new DictionaryM(PAGE_HEADER_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare import_wizard_source_xml.
		/// </summary>
		public virtual Model getImportWizardSourceXml()
		{
			Model model = new DictionaryM(IMPORT_WIZARD_SOURCE_XML, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare chart_type_appmenu.
		/// </summary>
		public virtual Model getChartTypeAppmenu()
		{
			Model model = new DictionaryM(CHART_TYPE_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare file_rep_action_name.
		/// </summary>
		public virtual Model getFileRepActionName()
		{
			Model model = new DictionaryM(FILE_REP_ACTION_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_data_area_bg_context_menu.
		/// </summary>
		public virtual Model getEditChartDataAreaBgContextMenu()
		{
			Model model = new DictionaryM(EDIT_CHART_DATA_AREA_BG_CONTEXT_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_axe_x.
		/// </summary>
		public virtual Model getEditChartAxeX()
		{
			Model model = new DictionaryM(EDIT_CHART_AXE_X, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare invalid_xml_or_xsd.
		/// </summary>
		public virtual Model getInvalidXmlOrXsd()
		{
			Model model = new DictionaryM(INVALID_XML_OR_XSD, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare no_changes_spacing.
		/// </summary>
		public virtual Model getNoChangesSpacing()
		{
			Model model = new DictionaryM(NO_CHANGES_SPACING, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare config_save_on_exit_action_name.
		/// </summary>
		public virtual Model getConfigSaveOnExitActionName()
		{
			Model model = new DictionaryM(CONFIG_SAVE_ON_EXIT_ACTION_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare chart_style_default.
		/// </summary>
		public virtual Model getChartStyleDefault()
		{
			Model model = new DictionaryM(CHART_STYLE_DEFAULT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare user_query_id_field.
		/// </summary>
		public virtual Model getUserQueryIdField()
		{
			Model model = new DictionaryM(USER_QUERY_ID_FIELD, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare xml_field.
		/// </summary>
		public virtual Model getXmlField()
		{
			Model model = new DictionaryM(XML_FIELD, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare digts_label.
		/// </summary>
		public virtual Model getDigtsLabel()
		{
			Model model = new DictionaryM(DIGTS_LABEL, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare parse_err_expect_lpar.
		/// </summary>
		public virtual Model getParseErrExpectLpar()
		{
			Model model = new DictionaryM(PARSE_ERR_EXPECT_LPAR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare indentation_by_object.
		/// </summary>
		public virtual Model getIndentationByObject()
		{
			Model model = new DictionaryM(INDENTATION_BY_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare grid_aggr_fields_avg.
		/// </summary>
		public virtual Model getGridAggrFieldsAvg(Model model1)
		{
			// This is a one-argument message, like getGridAggrFieldsSum. The two getters differ
			// only in the key they pass.
			Model model = new DictionaryM(GRID_AGGR_FIELDS_AVG, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare rep_write_error.
		/// </summary>
		public virtual Model getRepWriteError()
		{
			Model model = new DictionaryM(REP_WRITE_ERROR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare group_item_kind_expr_menu.
		/// </summary>
		public virtual Model getGroupItemKindExprMenu()
		{
			Model model = new DictionaryM(GROUP_ITEM_KIND_EXPR_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare separate_other.
		/// </summary>
		public virtual Model getSeparateOther()
		{
			Model model = new DictionaryM(SEPARATE_OTHER, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare parse_err_empty_var_ref.
		/// </summary>
		public virtual Model getParseErrEmptyVarRef()
		{
			Model model = new DictionaryM(PARSE_ERR_EMPTY_VAR_REF, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare page_setup_action_name.
		/// </summary>
		public virtual Model getPageSetupActionName()
		{
			Model model = new DictionaryM(PAGE_SETUP_ACTION_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare col_format_currency_field.
		/// </summary>
		public virtual Model getColFormatCurrencyField()
		{
			Model model = new DictionaryM(COL_FORMAT_CURRENCY_FIELD, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare saving_ufn_file.
		/// </summary>
		public virtual Model getSavingUfnFile()
		{
			Model model = new DictionaryM(SAVING_UFN_FILE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare spacing_after_subject.
		/// </summary>
		public virtual Model getSpacingAfterSubject()
		{
			Model model = new DictionaryM(SPACING_AFTER_SUBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare entity_params.
		/// </summary>
		public virtual Model getEntityParams()
		{
			Model model = new DictionaryM(ENTITY_PARAMS, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare del_chart_data_area_appmenu.
		/// </summary>
		public virtual Model getDelChartDataAreaAppmenu()
		{
			Model model = new DictionaryM(DEL_CHART_DATA_AREA_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare ufscomp_userdef_rels.
		/// </summary>
		public virtual Model getUfscompUserdefRels()
		{
			Model model = new DictionaryM(UFSCOMP_USERDEF_RELS, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare value_refkind_text.
		/// </summary>
		public virtual Model getValueRefkindText()
		{
			Model model = new DictionaryM(VALUE_REFKIND_TEXT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_local_type.
		/// </summary>
		public virtual Model getFunctionLocalType()
		{
			Model model = new DictionaryM(FUNCTION_LOCAL_TYPE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare margins_err_title.
		/// </summary>
		public virtual Model getMarginsErrTitle()
		{
			Model model = new DictionaryM(MARGINS_ERR_TITLE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare grid_main_header.
		/// </summary>
		public virtual Model getGridMainHeader()
		{
			Model model = new DictionaryM(GRID_MAIN_HEADER, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare accurate_spacing.
		/// </summary>
		public virtual Model getAccurateSpacing()
		{
			Model model = new DictionaryM(ACCURATE_SPACING, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare tabulation_appmenu.
		/// </summary>
		public virtual Model getTabulationAppmenu()
		{
			Model model = new DictionaryM(TABULATION_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare retrieve_oddl_success.
		/// </summary>
		public virtual Model getRetrieveOddlSuccess()
		{
			Model model = new DictionaryM(RETRIEVE_ODDL_SUCCESS, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare group_by_entity_action_name.
		/// </summary>
		public virtual Model getGroupByEntityActionName()
		{
			Model model = new DictionaryM(GROUP_BY_ENTITY_ACTION_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare registration_code.
		/// </summary>
		public virtual Model getRegistrationCode()
		{
			Model model = new DictionaryM(REGISTRATION_CODE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare file_type_header.
		/// </summary>
		public virtual Model getFileTypeHeader()
		{
			Model model = new DictionaryM(FILE_TYPE_HEADER, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare pdf_field.
		/// </summary>
		public virtual Model getPdfField()
		{
			Model model = new DictionaryM(PDF_FIELD, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare paste_appmenu.
		/// </summary>
		public virtual Model getPasteAppmenu()
		{
			Model model = new DictionaryM(PASTE_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare ask_delete_ufn_item.
		/// </summary>
		public virtual Model getAskDeleteUfnItem(Model model1)
		{
			// This is a one-argument message. The model passed in is the only value given to the
			// text for this key.
			Model model = new DictionaryM(ASK_DELETE_UFN_ITEM, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare linespacing_at_object.
		/// </summary>
		public virtual Model getLinespacingAtObject()
		{
			Model model = new DictionaryM(LINESPACING_AT_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare pd_value_arg_kind.
		/// </summary>
		public virtual Model getPdValueArgKind()
		{
			Model model = new DictionaryM(PD_VALUE_ARG_KIND, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_date_part_month_option.
		/// </summary>
		public virtual Model getFunctionDatePartMonthOption()
		{
			Model model = new DictionaryM(FUNCTION_DATE_PART_MONTH_OPTION, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_vgrid_context_menu.
		/// </summary>
		public virtual Model getEditChartVgridContextMenu()
		{
			Model model = new DictionaryM(EDIT_CHART_VGRID_CONTEXT_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_date_get_current_date.
		/// </summary>
		public virtual Model getFunctionDateGetCurrentDate()
		{
			Model model = new DictionaryM(FUNCTION_DATE_GET_CURRENT_DATE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare print_no_pages.
		/// </summary>
		public virtual Model getPrintNoPages()
		{
			Model model = new DictionaryM(PRINT_NO_PAGES, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare cond_sel_expr_object.
		/// </summary>
		public virtual Model getCondSelExprObject()
		{
			Model model = new DictionaryM(COND_SEL_EXPR_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_axe_x_appmenu.
		/// </summary>
		public virtual Model getEditChartAxeXAppmenu()
		{
			Model model = new DictionaryM(EDIT_CHART_AXE_X_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_local_wordy_numb_option_for_int.
		/// </summary>
		public virtual Model getFunctionLocalWordyNumbOptionForInt()
		{
			Model model = new DictionaryM(FUNCTION_LOCAL_WORDY_NUMB_OPTION_FOR_INT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare toolbox.
		/// </summary>
		public virtual Model getToolbox()
		{
			Model model = new DictionaryM(TOOLBOX, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare great.
		/// </summary>
		public virtual Model getGreat()
		{
			Model model = new DictionaryM(GREAT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare passwd_dialog_header_text.
		/// </summary>
		public virtual Model getPasswdDialogHeaderText()
		{
			Model model = new DictionaryM(PASSWD_DIALOG_HEADER_TEXT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare open_image_err_msg.
		/// </summary>
		public virtual Model getOpenImageErrMsg()
		{
			Model model = new DictionaryM(OPEN_IMAGE_ERR_MSG, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare pdf_appmenu.
		/// </summary>
		public virtual Model getPdfAppmenu()
		{
			Model model = new DictionaryM(PDF_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare list_view_button_tool_tip.
		/// </summary>
		public virtual Model getListViewButtonToolTip()
		{
			Model model = new DictionaryM(LIST_VIEW_BUTTON_TOOL_TIP, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare select_all_action_name.
		/// </summary>
		public virtual Model getSelectAllActionName()
		{
			Model model = new DictionaryM(SELECT_ALL_ACTION_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare print_prepare.
		/// </summary>
		public virtual Model getPrintPrepare()
		{
			Model model = new DictionaryM(PRINT_PREPARE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare oddl_param_num_type.
		/// </summary>
		public virtual Model getOddlParamNumType()
		{
			Model model = new DictionaryM(ODDL_PARAM_NUM_TYPE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare param_properties_header.
		/// </summary>
		public virtual Model getParamPropertiesHeader(Model model1)
		{
			// This is a one-argument message. The header text is built from the caller's model
			// together with the current language.
			Model model = new DictionaryM(PARAM_PROPERTIES_HEADER, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare xml_data_file_filter_descr.
		/// </summary>
		public virtual Model getXmlDataFileFilterDescr()
		{
			Model model = new DictionaryM(XML_DATA_FILE_FILTER_DESCR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare offline_appmenu.
		/// </summary>
		public virtual Model getOfflineAppmenu()
		{
			Model model = new DictionaryM(OFFLINE_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare par_dialog_name.
		/// </summary>
		public virtual Model getParDialogName()
		{
			Model model = new DictionaryM(PAR_DIALOG_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare lesser_inc_err_femininum.
		/// </summary>
		public virtual Model getLesserIncErrFemininum(Model[] models)
		{
			// Unlike the single-model getters, this one forwards a whole array. The number and
			// order of elements must match what the text for this key expects. This getter does
			// not check the array's length, or whether it is null or empty.
			Model model = new DictionaryM(LESSER_INC_ERR_FEMININUM, langModel, models);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare toolbars_appmenu.
		/// </summary>
		public virtual Model getToolbarsAppmenu()
		{
			Model model = new DictionaryM(TOOLBARS_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare open_rep_action_name.
		/// </summary>
		public virtual Model getOpenRepActionName()
		{
			Model model = new DictionaryM(OPEN_REP_ACTION_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare justify_align.
		/// </summary>
		public virtual Model getJustifyAlign()
		{
			Model model = new DictionaryM(JUSTIFY_ALIGN, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare file_date_header.
		/// </summary>
		public virtual Model getFileDateHeader()
		{
			Model model = new DictionaryM(FILE_DATE_HEADER, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare user_def_rel_from_name_object.
		/// </summary>
		public virtual Model getUserDefRelFromNameObject()
		{
			Model model = new DictionaryM(USER_DEF_REL_FROM_NAME_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare user_query_name_object.
		/// </summary>
		public virtual Model getUserQueryNameObject()
		{
			Model model = new DictionaryM(USER_QUERY_NAME_OBJECT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare import_wizard_work_offline.
		/// </summary>
		public virtual Model getImportWizardWorkOffline()
		{
			Model model = new DictionaryM(IMPORT_WIZARD_WORK_OFFLINE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare ora_driver_name.
		/// </summary>
		public virtual Model getOraDriverName()
		{
			Model model = new DictionaryM(ORA_DRIVER_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare open_report_tree_context_menu.
		/// </summary>
		public virtual Model getOpenReportTreeContextMenu()
		{
			Model model = new DictionaryM(OPEN_REPORT_TREE_CONTEXT_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare opening_repository_file.
		/// </summary>
		public virtual Model getOpeningRepositoryFile()
		{
			Model model = new DictionaryM(OPENING_REPOSITORY_FILE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare chart_fill_dialog_name.
		/// </summary>
		public virtual Model getChartFillDialogName()
		{
			Model model = new DictionaryM(CHART_FILL_DIALOG_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare decrease_priority.
		/// </summary>
		public virtual Model getDecreasePriority()
		{
			Model model = new DictionaryM(DECREASE_PRIORITY, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare varrefkind_text.
		/// </summary>
		public virtual Model getVarrefkindText()
		{
			Model model = new DictionaryM(VARREFKIND_TEXT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare grid_aggr_fields_sum.
		/// </summary>
		public virtual Model getGridAggrFieldsSum(Model model1)
		{
			// This is a one-argument message, like getGridAggrFieldsAvg. Only the key differs.
			Model model = new DictionaryM(GRID_AGGR_FIELDS_SUM, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare printer_settings_error.
		/// </summary>
		public virtual Model getPrinterSettingsError()
		{
			Model model = new DictionaryM(PRINTER_SETTINGS_ERROR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare pass_field.
		/// </summary>
		public virtual Model getPassField()
		{
			Model model = new DictionaryM(PASS_FIELD, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_local_pages.
		/// </summary>
		public virtual Model getFunctionLocalPages()
		{
			Model model = new DictionaryM(FUNCTION_LOCAL_PAGES, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare cancel.
		/// </summary>
		public virtual Model getCancel()
		{
			Model model = new DictionaryM(CANCEL, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare out_of_range_unit_err_neutrum.
		/// </summary>
		public virtual Model getOutOfRangeUnitErrNeutrum(Model[] models)
		{
			// The array is forwarded unchanged. The caller decides how many elements there are and
			// in what order, and that must match the text for this key.
			Model model = new DictionaryM(OUT_OF_RANGE_UNIT_ERR_NEUTRUM, langModel, models);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare gray.
		/// </summary>
		public virtual Model getGray()
		{
			Model model = new DictionaryM(GRAY, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare spacing_after_field.
		/// </summary>
		public virtual Model getSpacingAfterField()
		{
			Model model = new DictionaryM(SPACING_AFTER_FIELD, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare edit_chart_formatting_context_menu.
		/// </summary>
		public virtual Model getEditChartFormattingContextMenu()
		{
			Model model = new DictionaryM(EDIT_CHART_FORMATTING_CONTEXT_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare expression_creator_report_expressions.
		/// </summary>
		public virtual Model getExpressionCreatorReportExpressions()
		{
			Model model = new DictionaryM(EXPRESSION_CREATOR_REPORT_EXPRESSIONS, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare oddl_param_null_value.
		/// </summary>
		public virtual Model getOddlParamNullValue()
		{
			Model model = new DictionaryM(ODDL_PARAM_NULL_VALUE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare save_appmenu.
		/// </summary>
		public virtual Model getSaveAppmenu()
		{
			Model model = new DictionaryM(SAVE_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare allowed_operations.
		/// </summary>
		public virtual Model getAllowedOperations()
		{
			Model model = new DictionaryM(ALLOWED_OPERATIONS, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare bold_font.
		/// </summary>
		public virtual Model getBoldFont()
		{
			Model model = new DictionaryM(BOLD_FONT, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare save_as_appmenu.
		/// </summary>
		public virtual Model getSaveAsAppmenu()
		{
			Model model = new DictionaryM(SAVE_AS_APPMENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare function_compare_type.
		/// </summary>
		public virtual Model getFunctionCompareType()
		{
			Model model = new DictionaryM(FUNCTION_COMPARE_TYPE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare insert_data_context_menu.
		/// </summary>
		public virtual Model getInsertDataContextMenu()
		{
			Model model = new DictionaryM(INSERT_DATA_CONTEXT_MENU, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare primary_key_not_set_msg.
		/// </summary>
		public virtual Model getPrimaryKeyNotSetMsg(Model model1)
		{
			// This is a one-argument message. The caller's model is forwarded without any check.
			Model model = new DictionaryM(PRIMARY_KEY_NOT_SET_MSG, langModel, model1);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare col_format_break_symbol_name.
		/// </summary>
		public virtual Model getColFormatBreakSymbolName()
		{
			Model model = new DictionaryM(COL_FORMAT_BREAK_SYMBOL_NAME, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare schema_pos.
		/// </summary>
		public virtual Model getSchemaPos()
		{
			Model model = new DictionaryM(SCHEMA_POS, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare chart_width.
		/// </summary>
		public virtual Model getChartWidth()
		{
			Model model = new DictionaryM(CHART_WIDTH, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare cannot_paste_proc.
		/// </summary>
		public virtual Model getCannotPasteProc()
		{
			Model model = new DictionaryM(CANNOT_PASTE_PROC, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare allowed_printing.
		/// </summary>
		public virtual Model getAllowedPrinting()
		{
			Model model = new DictionaryM(ALLOWED_PRINTING, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare config_read_error.
		/// </summary>
		public virtual Model getConfigReadError()
		{
			Model model = new DictionaryM(CONFIG_READ_ERROR, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare false.
		/// </summary>
		public virtual Model getFalse()
		{
			Model model = new DictionaryM(FALSE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare greater_inc_err_neutrum.
		/// </summary>
		public virtual Model getGreaterIncErrNeutrum(Model[] models)
		{
			// The array is forwarded as is. Its element order must match the text for this key, as
			// in getLesserIncErrFemininum and getOutOfRangeUnitErrNeutrum.
			Model model = new DictionaryM(GREATER_INC_ERR_NEUTRUM, langModel, models);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare set_value_title.
		/// </summary>
		public virtual Model getSetValueTitle()
		{
			Model model = new DictionaryM(SET_VALUE_TITLE, langModel);

			return model;
		}

		/// <summary>
		/// Messaggio per visualizzare bad_function_arg.
		/// </summary>
		public virtual Model getBadFunctionArg(Model model1)
		{
			// This is a one-argument message. As in the other getters, a new model is created on
			// every call, so the result can be kept or thrown away without affecting later calls.
			Model model = new DictionaryM(BAD_FUNCTION_ARG, langModel, model1);

			return model;
		}
	}
}
