using static ocean.dictionary.DictionaryInterface;
namespace elmevio{namespace ui{namespace lang{
public partial class  Dictionary
{
	/// <summary>
	/// Every accessor in this class follows one pattern. It pairs one key constant with langModel
	/// in a new DictionaryM and returns it typed as the base ocean.models.Model. Each call builds a
	/// fresh object, so two calls never share a result, and holding one result does not tie a
	/// caller to a later one. The methods are virtual, so a subclass can override any single text
	/// without touching the rest.
	/// </summary>
	public virtual ocean.models.Model  getCenterToolbar ()
	{
		// The local is typed as the base Model rather than DictionaryM, so callers depend only on
		// the Model contract.
		ocean.models.Model  return1;
		// langModel is read at call time, not captured when the class is built. Whatever it holds
		// when the accessor runs is what the new model is tied to.
		return1 = new DictionaryM ( CENTER_TOOLBAR, langModel ) ;
		return return1;
	}
	/// <summary>
	/// Same pattern with a different key. Keys are separate constants, so two accessors share a
	/// text only if their constants hold equal values.
	/// </summary>
	public virtual ocean.models.Model  getAddMultipleGroupItemsActionName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( ADD_MULTIPLE_GROUP_ITEMS_ACTION_NAME, langModel ) ;
		return return1;
	}
	/// <summary>
	/// The key names one message. The digit in the name is part of the constant as it stands, and
	/// no argument is passed here.
	/// </summary>
	public virtual ocean.models.Model  getParseErrExpectConst1Par ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARSE_ERR_EXPECT_CONST_1_PAR, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getDefaultUfname ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( DEFAULT_UFNAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditChartYLabelContextMenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_CHART_Y_LABEL_CONTEXT_MENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getGroupByDialogTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( GROUP_BY_DIALOG_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSntxErrBadVarRef ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SNTX_ERR_BAD_VAR_REF, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getMoveDownCondSelMenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( MOVE_DOWN_COND_SEL_MENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSqlErrorUntyped ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SQL_ERROR_UNTYPED, langModel ) ;
		return return1;
	}
	/// <summary>
	/// The key is used exactly as spelled, including the run-together part of its name. Renaming
	/// the accessor does not rename the key.
	/// </summary>
	public virtual ocean.models.Model  getPrintLayoutstep2 ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PRINT_LAYOUTSTEP2, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSavingRepositoryFile ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SAVING_REPOSITORY_FILE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getPrimaryKeyNotSetWarning ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PRIMARY_KEY_NOT_SET_WARNING, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getWhite ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( WHITE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getXmlDriverName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( XML_DRIVER_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getParamNameSubject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARAM_NAME_SUBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditChart ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_CHART, langModel ) ;
		return return1;
	}
	/// <summary>
	/// This is one of the accessors that takes an argument. model1 goes to DictionaryM as a third
	/// constructor argument, after the key and langModel. The call site decides what it holds. This
	/// method neither checks nor copies it, so a null reaches the constructor unchanged.
	/// </summary>
	public virtual ocean.models.Model  getXsdNotSupportedElemError ( ocean.models.Model  model1 )
	{
		ocean.models.Model  return1;
		// The argument follows langModel. Keeping this order matters if the constructor overloads
		// are ever changed.
		return1 = new DictionaryM ( XSD_NOT_SUPPORTED_ELEM_ERROR, langModel, model1 ) ;
		return return1;
	}
	/// <summary>
	/// This accessor takes a whole array of argument models. It goes to the array-taking
	/// DictionaryM overload as one reference. An empty array, a null array or null elements all
	/// pass through without a check here. The count and order the text expects are up to the
	/// caller.
	/// </summary>
	public virtual ocean.models.Model  getLesserIncErrNeutrum ( ocean.models.Model  [ ]models )
	{
		ocean.models.Model  return1;
		// The array reference is handed over as is. Changing its elements after this call is
		// visible to anything the constructor kept a reference to.
		return1 = new DictionaryM ( LESSER_INC_ERR_NEUTRUM, langModel, models ) ;
		return return1;
	}
	public virtual ocean.models.Model  getAboutElmevioAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( ABOUT_ELMEVIO_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getDbObject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( DB_OBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getInsertAnchorTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INSERT_ANCHOR_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getGenerateHtmlFileSaveError ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( GENERATE_HTML_FILE_SAVE_ERROR, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFilterEnable ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FILTER_ENABLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionLocalWordy ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_LOCAL_WORDY, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getParseErrOperLostArgs ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARSE_ERR_OPER_LOST_ARGS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEffectsLabel ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EFFECTS_LABEL, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFontAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FONT_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getChartUnitValueObject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CHART_UNIT_VALUE_OBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getXmlErrorIncorrectInteger ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( XML_ERROR_INCORRECT_INTEGER, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSaveInOtherFile ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SAVE_IN_OTHER_FILE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUngroupActionName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( UNGROUP_ACTION_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUserdefrelDialogQtyOne ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( USERDEFREL_DIALOG_QTY_ONE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getRangeErrMsg ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( RANGE_ERR_MSG, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSubName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SUB_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionLocalWordyNumbOptionForDec ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_LOCAL_WORDY_NUMB_OPTION_FOR_DEC, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getNotShowOther ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( NOT_SHOW_OTHER, langModel ) ;
		return return1;
	}
	/// <summary>
	/// A single-argument form like the other model1 accessors. The argument is forwarded unchecked,
	/// after the key and langModel.
	/// </summary>
	public virtual ocean.models.Model  getFunctionArgConst ( ocean.models.Model  model1 )
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_ARG_CONST, langModel, model1 ) ;
		return return1;
	}
	public virtual ocean.models.Model  getQueryFixerExpressionsCyclicReference ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( QUERY_FIXER_EXPRESSIONS_CYCLIC_REFERENCE, langModel ) ;
		return return1;
	}
	/// <summary>
	/// This array form is used the same way as the other Model[] accessors. The element order is
	/// the order the caller builds.
	/// </summary>
	public virtual ocean.models.Model  getOutOfRangeErrMasculinum ( ocean.models.Model  [ ]models )
	{
		ocean.models.Model  return1;
		// Nothing here counts the elements. A count mismatch is not caught at this point.
		return1 = new DictionaryM ( OUT_OF_RANGE_ERR_MASCULINUM, langModel, models ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionOtherDetails ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_OTHER_DETAILS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getInsertLink ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INSERT_LINK, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getParseErrExpectVarRef ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARSE_ERR_EXPECT_VAR_REF, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getCondSelTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( COND_SEL_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSetValueButton ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SET_VALUE_BUTTON, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getPrintActionName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PRINT_ACTION_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUserQueryHeader ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( USER_QUERY_HEADER, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionParamsTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_PARAMS_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getHeaderfooterMenuName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( HEADERFOOTER_MENU_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getImageSizeWrongTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( IMAGE_SIZE_WRONG_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getValueField ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( VALUE_FIELD, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getCanEditUfnames ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CAN_EDIT_UFNAMES, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getPrintPreview ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PRINT_PREVIEW, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getCustomUfname ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CUSTOM_UFNAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionTextInfixStrcatDesc ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_TEXT_INFIX_STRCAT_DESC, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUserDefRelToName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( USER_DEF_REL_TO_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFormatAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FORMAT_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditChartTypeContextMenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_CHART_TYPE_CONTEXT_MENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSqlDriverName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SQL_DRIVER_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getReposedReportName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( REPOSED_REPORT_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getIndentationLeftField ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INDENTATION_LEFT_FIELD, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getColFormatDigitsField ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( COL_FORMAT_DIGITS_FIELD, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEnumDefaultLabel ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( ENUM_DEFAULT_LABEL, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getRowCountObject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( ROW_COUNT_OBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getInsertPageNumberAlignRight ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INSERT_PAGE_NUMBER_ALIGN_RIGHT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getParameter ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARAMETER, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEmailSendDialogSubject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EMAIL_SEND_DIALOG_SUBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getParamHasQuotes ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARAM_HAS_QUOTES, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getQueryFixerExpressionsIllegalReference ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( QUERY_FIXER_EXPRESSIONS_ILLEGAL_REFERENCE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getMoveDownCondSelAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( MOVE_DOWN_COND_SEL_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getAnd ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( AND, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditLabelTreeContextMenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_LABEL_TREE_CONTEXT_MENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getPdfErrorFileExistCannotRead ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PDF_ERROR_FILE_EXIST_CANNOT_READ, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSaveUfnFileMessageSimple ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SAVE_UFN_FILE_MESSAGE_SIMPLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getDateTime ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( DATE_TIME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUserQueriesAddQueryAction ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( USER_QUERIES_ADD_QUERY_ACTION, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionOtherWhere ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_OTHER_WHERE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getAddUserdefRel ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( ADD_USERDEF_REL, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getPrintAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PRINT_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditChartTitleAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_CHART_TITLE_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getDetailsExpanded ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( DETAILS_EXPANDED, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUserDefRelDefaultName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( USER_DEF_REL_DEFAULT_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getShowSpecialSignsInReport ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SHOW_SPECIAL_SIGNS_IN_REPORT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getIndentationLeftObject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INDENTATION_LEFT_OBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getRightPageMarginSubject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( RIGHT_PAGE_MARGIN_SUBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getColFormatTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( COL_FORMAT_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getImportWizardChooseSource ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( IMPORT_WIZARD_CHOOSE_SOURCE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getPageHeightObject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PAGE_HEIGHT_OBJECT, langModel ) ;
		return return1;
	}
	/// <summary>
	/// Unlike its neighbours, this key is not written in upper case. The identifier is passed
	/// exactly as it stands.
	/// </summary>
	public virtual ocean.models.Model  getExpression ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( Expression, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUfexprEmptyExpr ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( UFEXPR_EMPTY_EXPR, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getCloseAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CLOSE_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getIn ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( IN, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFilterExprErrorTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FILTER_EXPR_ERROR_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getCut ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CUT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getChartDataDialogTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CHART_DATA_DIALOG_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getHelpButtonToolTip ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( HELP_BUTTON_TOOL_TIP, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getRetrieveProcRet ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( RETRIEVE_PROC_RET, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getExpr ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EXPR, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getIncoherentVerticalMargins ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INCOHERENT_VERTICAL_MARGINS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getBoldItalicName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( BOLD_ITALIC_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getXsdObject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( XSD_OBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUnderlineName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( UNDERLINE_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getOpenFileTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( OPEN_FILE_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSaveFileOptionDialogHeaderText ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SAVE_FILE_OPTION_DIALOG_HEADER_TEXT, langModel ) ;
		return return1;
	}
	/// <summary>
	/// This message is built from several argument models. They are passed in one array, in caller
	/// order, with no check on their number.
	/// </summary>
	public virtual ocean.models.Model  getQueryFixerStackNoPkEntityItemAtPos ( ocean.models.Model  [ ]models )
	{
		ocean.models.Model  return1;
		// The same array overload as the other multi-argument accessors. The array goes in after
		// langModel.
		return1 = new DictionaryM ( QUERY_FIXER_STACK_NO_PK_ENTITY_ITEM_AT_POS, langModel, models ) ;
		return return1;
	}
	public virtual ocean.models.Model  getXmlErrorNoDataForRelationshipToEntity ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( XML_ERROR_NO_DATA_FOR_RELATIONSHIP_TO_ENTITY, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getShowUfexpr ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SHOW_UFEXPR, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getHighlightExprAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( HIGHLIGHT_EXPR_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUfsProperties ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( UFS_PROPERTIES, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getAllowedModifyAnnotations ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( ALLOWED_MODIFY_ANNOTATIONS, langModel ) ;
		return return1;
	}
	/// <summary>
	/// The single argument is forwarded as the third constructor argument. A null is not replaced
	/// here.
	/// </summary>
	public virtual ocean.models.Model  getXsdElemNotHereError ( ocean.models.Model  model1 )
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( XSD_ELEM_NOT_HERE_ERROR, langModel, model1 ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditChartElemBackgroundContextMenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_CHART_ELEM_BACKGROUND_CONTEXT_MENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getGreatEqual ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( GREAT_EQUAL, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getPasswordUsage ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PASSWORD_USAGE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionDateDiffSecondOption ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_DATE_DIFF_SECOND_OPTION, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getParseErrExpectParams ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARSE_ERR_EXPECT_PARAMS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSntxErrUnexpectEnd ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SNTX_ERR_UNEXPECT_END, langModel ) ;
		return return1;
	}
	/// <summary>
	/// This label takes one argument model, forwarded unchanged after langModel.
	/// </summary>
	public virtual ocean.models.Model  getImageVerticalScale ( ocean.models.Model  model1 )
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( IMAGE_VERTICAL_SCALE, langModel, model1 ) ;
		return return1;
	}
	public virtual ocean.models.Model  getDbField ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( DB_FIELD, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSaveButton ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SAVE_BUTTON, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionConversionType ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_CONVERSION_TYPE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getImageSizeWrongMessage ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( IMAGE_SIZE_WRONG_MESSAGE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUfscompOnlyUfnMode ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( UFSCOMP_ONLY_UFN_MODE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getDatalimitDialogFetchAll ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( DATALIMIT_DIALOG_FETCH_ALL, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSortAscendToolbar ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SORT_ASCEND_TOOLBAR, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionCompareEqDesc ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_COMPARE_EQ_DESC, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionOtherGroup ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_OTHER_GROUP, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getInsertAnchorHeader ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INSERT_ANCHOR_HEADER, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getErrorType ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( ERROR_TYPE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getChangeOddlArgs ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CHANGE_ODDL_ARGS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getExportToPdf ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EXPORT_TO_PDF, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getCutAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CUT_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getIndentationBySubject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INDENTATION_BY_SUBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getMoveAllRight ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( MOVE_ALL_RIGHT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUfnameDialogTitle ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( UFNAME_DIALOG_TITLE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEnAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EN_APPMENU, langModel ) ;
		return return1;
	}
	/// <summary>
	/// An array form that pairs with the other range messages taking Model[]. Each one needs its
	/// own argument array from the caller.
	/// </summary>
	public virtual ocean.models.Model  getOutOfRangeUnitErrMasculinum ( ocean.models.Model  [ ]models )
	{
		ocean.models.Model  return1;
		// The array reference is passed without copying or length checks.
		return1 = new DictionaryM ( OUT_OF_RANGE_UNIT_ERR_MASCULINUM, langModel, models ) ;
		return return1;
	}
	public virtual ocean.models.Model  getRegistrationCodeObject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( REGISTRATION_CODE_OBJECT, langModel ) ;
		return return1;
	}
	/// <summary>
	/// A single-argument accessor. model1 goes to DictionaryM untouched.
	/// </summary>
	public virtual ocean.models.Model  getParamkindText ( ocean.models.Model  model1 )
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARAMKIND_TEXT, langModel, model1 ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUnknownMale ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( UNKNOWN_MALE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionDateAddWeekOption ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_DATE_ADD_WEEK_OPTION, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEquals ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EQUALS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getRepToolbox ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( REP_TOOLBOX, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFileAttrHeader ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FILE_ATTR_HEADER, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getUfnamePromptMid ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( UFNAME_PROMPT_MID, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getValidationNumberNotPositive ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( VALIDATION_NUMBER_NOT_POSITIVE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getRegistrationDataReadError ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( REGISTRATION_DATA_READ_ERROR, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getQueryFixerFunctionsNoFunction ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( QUERY_FIXER_FUNCTIONS_NO_FUNCTION, langModel ) ;
		return return1;
	}
	/// <summary>
	/// This header label takes one argument model, passed straight after langModel.
	/// </summary>
	public virtual ocean.models.Model  getFilterForExprHeaderLabel ( ocean.models.Model  model1 )
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FILTER_FOR_EXPR_HEADER_LABEL, langModel, model1 ) ;
		return return1;
	}
	public virtual ocean.models.Model  getXsdField ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( XSD_FIELD, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getImportWizardDataLimitAll ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( IMPORT_WIZARD_DATA_LIMIT_ALL, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getSelectRemapper ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SELECT_REMAPPER, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditChartHgridWall ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_CHART_HGRID_WALL, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getColFormatDateSubject ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( COL_FORMAT_DATE_SUBJECT, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getParseErrExprBadNumberOfElems ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARSE_ERR_EXPR_BAD_NUMBER_OF_ELEMS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditUfname ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_UFNAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFileMenuName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FILE_MENU_NAME, langModel ) ;
		return return1;
	}
	/// <summary>
	/// The root error message takes an array of argument models. It is forwarded unchanged, so an
	/// empty or null array reaches the constructor as it is.
	/// </summary>
	public virtual ocean.models.Model  getXsdRootError ( ocean.models.Model  [ ]models )
	{
		ocean.models.Model  return1;
		// The argument order here is key, langModel, then models, like every other parameterized
		// accessor in this class.
		return1 = new DictionaryM ( XSD_ROOT_ERROR, langModel, models ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFirstPageHeaders ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FIRST_PAGE_HEADERS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getIncreasePriority ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( INCREASE_PRIORITY, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getChartAxeRange ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( CHART_AXE_RANGE, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getShowConditions ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( SHOW_CONDITIONS, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getQueryFixerExpressionsNoHierarchyEnv ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( QUERY_FIXER_EXPRESSIONS_NO_HIERARCHY_ENV, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getNavigMenuName ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( NAVIG_MENU_NAME, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditChartYValueLabelsContextMenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_CHART_Y_VALUE_LABELS_CONTEXT_MENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getNewAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( NEW_APPMENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFunctionConversionStrDesc ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FUNCTION_CONVERSION_STR_DESC, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getFileSizeHeader ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( FILE_SIZE_HEADER, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getDelChartAxeYAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( DEL_CHART_AXE_Y_APPMENU, langModel ) ;
		return return1;
	}
	/// <summary>
	/// A sibling of the other expected-constant parse error. It has its own key and no arguments.
	/// </summary>
	public virtual ocean.models.Model  getParseErrExpectConst4Par ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( PARSE_ERR_EXPECT_CONST_4_PAR, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditFormatContextMenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_FORMAT_CONTEXT_MENU, langModel ) ;
		return return1;
	}
	public virtual ocean.models.Model  getEditAppmenu ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_APPMENU, langModel ) ;
		return return1;
	}
	/// <summary>
	/// This is the last accessor of this part of the partial class. New accessors go in the same
	/// shape: build, assign to the local, return.
	/// </summary>
	public virtual ocean.models.Model  getEditUserDefRelHeader ()
	{
		ocean.models.Model  return1;
		return1 = new DictionaryM ( EDIT_USER_DEF_REL_HEADER, langModel ) ;
		return return1;
	}
	
}
// This semicolon after the class brace is an empty declaration the compiler accepts. Removing it
// changes nothing.
;
}
;
}
}
// These trailing semicolons close the three nested namespace blocks. Like the one after the class,
// they carry no meaning.
; //~namespace
