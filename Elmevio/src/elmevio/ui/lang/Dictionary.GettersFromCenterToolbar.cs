/*
 * Builds the localized text models that the Dictionary partial class hands out, one accessor per
 * key. Every method follows one path: it reads the langModel field, pairs it with a fixed key and,
 * where it takes arguments, passes them on unchanged to the DictionaryM constructor, then returns
 * the result as the base Model type. No method here keeps state of its own or caches a result, so
 * langModel, read afresh on each call, is the only state they share. The methods need no call
 * order among themselves. The using static directive brings the static members of
 * DictionaryInterface into scope, so key names written bare, such as CENTER_TOOLBAR, can resolve
 * there without a type prefix.
 */
using static ocean.dictionary.DictionaryInterface;
namespace elmevio{namespace ui{namespace lang{
public partial class  Dictionary
{
	/// <summary>
	/// Each call allocates a new DictionaryM and reuses none, so
	/// object.ReferenceEquals(getCenterToolbar(), getCenterToolbar()) is false even though both
	/// results hold the same key.
	/// </summary>
	public virtual ocean.models.Model  getCenterToolbar ()
	{
		// The result is typed as the base Model rather than DictionaryM, so callers depend only on
		// the Model contract.
		// langModel is read at call time, not captured when the class is built. Whatever it holds
		// when the accessor runs is what the new model is tied to.
		return new DictionaryM ( CENTER_TOOLBAR, langModel );
	}
	/// <summary>
	/// Like every accessor here this one is virtual, so a subclass can override it to return a
	/// different Model for the same request. Callers holding a Dictionary reference then get the
	/// override, and a subclass override that calls base still receives a fresh DictionaryM.
	/// </summary>
	public virtual ocean.models.Model  getAddMultipleGroupItemsActionName ()
	{
		return new DictionaryM ( ADD_MULTIPLE_GROUP_ITEMS_ACTION_NAME, langModel );
	}
	/// <summary>
	/// langModel is read exactly once per call and that single value goes into the constructor, so
	/// one result never mixes two values of the field.
	/// </summary>
	public virtual ocean.models.Model  getParseErrExpectConst1Par ()
	{
		return new DictionaryM ( PARSE_ERR_EXPECT_CONST_1_PAR, langModel );
	}
	public virtual ocean.models.Model  getDefaultUfname ()
	{
		return new DictionaryM ( DEFAULT_UFNAME, langModel );
	}
	/// <summary>
	/// Nothing here catches exceptions, so if the DictionaryM constructor throws, the exception
	/// goes straight to the caller of the accessor.
	/// </summary>
	public virtual ocean.models.Model  getEditChartYLabelContextMenu ()
	{
		return new DictionaryM ( EDIT_CHART_Y_LABEL_CONTEXT_MENU, langModel );
	}
	public virtual ocean.models.Model  getGroupByDialogTitle ()
	{
		return new DictionaryM ( GROUP_BY_DIALOG_TITLE, langModel );
	}
	/// <summary>
	/// Every accessor in this part passes the key first, langModel second and any extra Model
	/// arguments third. A new accessor should keep that order to match the existing calls.
	/// </summary>
	public virtual ocean.models.Model  getSntxErrBadVarRef ()
	{
		return new DictionaryM ( SNTX_ERR_BAD_VAR_REF, langModel );
	}
	public virtual ocean.models.Model  getMoveDownCondSelMenu ()
	{
		return new DictionaryM ( MOVE_DOWN_COND_SEL_MENU, langModel );
	}
	/// <summary>
	/// Calling an accessor inside a loop builds one model per iteration. A caller can hold the
	/// returned model instead to avoid the repeated allocation, at the cost of keeping the
	/// langModel value read at that first call.
	/// </summary>
	public virtual ocean.models.Model  getSqlErrorUntyped ()
	{
		return new DictionaryM ( SQL_ERROR_UNTYPED, langModel );
	}
	public virtual ocean.models.Model  getPrintLayoutstep2 ()
	{
		return new DictionaryM ( PRINT_LAYOUTSTEP2, langModel );
	}
	public virtual ocean.models.Model  getSavingRepositoryFile ()
	{
		return new DictionaryM ( SAVING_REPOSITORY_FILE, langModel );
	}
	public virtual ocean.models.Model  getPrimaryKeyNotSetWarning ()
	{
		return new DictionaryM ( PRIMARY_KEY_NOT_SET_WARNING, langModel );
	}
	/// <summary>
	/// Worked case: while langModel holds L1, getWhite() returns a model built from WHITE and L1.
	/// If the field later holds L2, a second call returns a separate model built from WHITE and L2,
	/// and the first result still holds whatever it was given.
	/// </summary>
	public virtual ocean.models.Model  getWhite ()
	{
		return new DictionaryM ( WHITE, langModel );
	}
	public virtual ocean.models.Model  getXmlDriverName ()
	{
		return new DictionaryM ( XML_DRIVER_NAME, langModel );
	}
	public virtual ocean.models.Model  getParamNameSubject ()
	{
		return new DictionaryM ( PARAM_NAME_SUBJECT, langModel );
	}
	public virtual ocean.models.Model  getEditChart ()
	{
		return new DictionaryM ( EDIT_CHART, langModel );
	}
	/// <summary>
	/// This is the first accessor that takes one extra Model. It hands model1 to the constructor as
	/// the third argument without inspecting it, so a null model1 reaches DictionaryM as null
	/// because nothing here checks it.
	/// </summary>
	public virtual ocean.models.Model  getXsdNotSupportedElemError ( ocean.models.Model  model1 )
	{
		return new DictionaryM ( XSD_NOT_SUPPORTED_ELEM_ERROR, langModel, model1 );
	}
	/// <summary>
	/// Passes the caller's array reference itself and makes no copy, so an empty array arrives
	/// empty and a null array arrives as null. For example, passing new Model[] { a, b } gives
	/// DictionaryM that same two-element array object.
	/// </summary>
	public virtual ocean.models.Model  getLesserIncErrNeutrum ( ocean.models.Model  [ ]models )
	{
		return new DictionaryM ( LESSER_INC_ERR_NEUTRUM, langModel, models );
	}
	public virtual ocean.models.Model  getAboutElmevioAppmenu ()
	{
		return new DictionaryM ( ABOUT_ELMEVIO_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getDbObject ()
	{
		return new DictionaryM ( DB_OBJECT, langModel );
	}
	public virtual ocean.models.Model  getInsertAnchorTitle ()
	{
		return new DictionaryM ( INSERT_ANCHOR_TITLE, langModel );
	}
	public virtual ocean.models.Model  getGenerateHtmlFileSaveError ()
	{
		return new DictionaryM ( GENERATE_HTML_FILE_SAVE_ERROR, langModel );
	}
	public virtual ocean.models.Model  getFilterEnable ()
	{
		return new DictionaryM ( FILTER_ENABLE, langModel );
	}
	public virtual ocean.models.Model  getFunctionLocalWordy ()
	{
		return new DictionaryM ( FUNCTION_LOCAL_WORDY, langModel );
	}
	public virtual ocean.models.Model  getParseErrOperLostArgs ()
	{
		return new DictionaryM ( PARSE_ERR_OPER_LOST_ARGS, langModel );
	}
	public virtual ocean.models.Model  getEffectsLabel ()
	{
		return new DictionaryM ( EFFECTS_LABEL, langModel );
	}
	public virtual ocean.models.Model  getFontAppmenu ()
	{
		return new DictionaryM ( FONT_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getChartUnitValueObject ()
	{
		return new DictionaryM ( CHART_UNIT_VALUE_OBJECT, langModel );
	}
	public virtual ocean.models.Model  getXmlErrorIncorrectInteger ()
	{
		return new DictionaryM ( XML_ERROR_INCORRECT_INTEGER, langModel );
	}
	public virtual ocean.models.Model  getSaveInOtherFile ()
	{
		return new DictionaryM ( SAVE_IN_OTHER_FILE, langModel );
	}
	public virtual ocean.models.Model  getUngroupActionName ()
	{
		return new DictionaryM ( UNGROUP_ACTION_NAME, langModel );
	}
	public virtual ocean.models.Model  getUserdefrelDialogQtyOne ()
	{
		return new DictionaryM ( USERDEFREL_DIALOG_QTY_ONE, langModel );
	}
	public virtual ocean.models.Model  getRangeErrMsg ()
	{
		return new DictionaryM ( RANGE_ERR_MSG, langModel );
	}
	public virtual ocean.models.Model  getSubName ()
	{
		return new DictionaryM ( SUB_NAME, langModel );
	}
	/// <summary>
	/// Only the identifier inside the call decides which key DictionaryM receives, never the method
	/// name. This key shares its leading words with FUNCTION_LOCAL_WORDY but is a separate
	/// identifier, so the two accessors pass different keys and share nothing else.
	/// </summary>
	public virtual ocean.models.Model  getFunctionLocalWordyNumbOptionForDec ()
	{
		return new DictionaryM ( FUNCTION_LOCAL_WORDY_NUMB_OPTION_FOR_DEC, langModel );
	}
	public virtual ocean.models.Model  getNotShowOther ()
	{
		return new DictionaryM ( NOT_SHOW_OTHER, langModel );
	}
	/// <summary>
	/// The declared return type is Model, so a caller that needs members of DictionaryM must cast.
	/// The cast holds for results built here but can fail if an override returns some other Model.
	/// </summary>
	public virtual ocean.models.Model  getFunctionArgConst ( ocean.models.Model  model1 )
	{
		return new DictionaryM ( FUNCTION_ARG_CONST, langModel, model1 );
	}
	public virtual ocean.models.Model  getQueryFixerExpressionsCyclicReference ()
	{
		return new DictionaryM ( QUERY_FIXER_EXPRESSIONS_CYCLIC_REFERENCE, langModel );
	}
	/// <summary>
	/// The parameter is a plain Model array, not params, so a call such as
	/// getOutOfRangeErrMasculinum(m) with a single Model does not compile. Callers must wrap even
	/// one argument in an array.
	/// </summary>
	public virtual ocean.models.Model  getOutOfRangeErrMasculinum ( ocean.models.Model  [ ]models )
	{
		return new DictionaryM ( OUT_OF_RANGE_ERR_MASCULINUM, langModel, models );
	}
	public virtual ocean.models.Model  getFunctionOtherDetails ()
	{
		return new DictionaryM ( FUNCTION_OTHER_DETAILS, langModel );
	}
	public virtual ocean.models.Model  getInsertLink ()
	{
		return new DictionaryM ( INSERT_LINK, langModel );
	}
	public virtual ocean.models.Model  getParseErrExpectVarRef ()
	{
		return new DictionaryM ( PARSE_ERR_EXPECT_VAR_REF, langModel );
	}
	public virtual ocean.models.Model  getCondSelTitle ()
	{
		return new DictionaryM ( COND_SEL_TITLE, langModel );
	}
	public virtual ocean.models.Model  getSetValueButton ()
	{
		return new DictionaryM ( SET_VALUE_BUTTON, langModel );
	}
	public virtual ocean.models.Model  getPrintActionName ()
	{
		return new DictionaryM ( PRINT_ACTION_NAME, langModel );
	}
	public virtual ocean.models.Model  getUserQueryHeader ()
	{
		return new DictionaryM ( USER_QUERY_HEADER, langModel );
	}
	public virtual ocean.models.Model  getFunctionParamsTitle ()
	{
		return new DictionaryM ( FUNCTION_PARAMS_TITLE, langModel );
	}
	public virtual ocean.models.Model  getHeaderfooterMenuName ()
	{
		return new DictionaryM ( HEADERFOOTER_MENU_NAME, langModel );
	}
	public virtual ocean.models.Model  getImageSizeWrongTitle ()
	{
		return new DictionaryM ( IMAGE_SIZE_WRONG_TITLE, langModel );
	}
	public virtual ocean.models.Model  getValueField ()
	{
		return new DictionaryM ( VALUE_FIELD, langModel );
	}
	public virtual ocean.models.Model  getCanEditUfnames ()
	{
		return new DictionaryM ( CAN_EDIT_UFNAMES, langModel );
	}
	public virtual ocean.models.Model  getPrintPreview ()
	{
		return new DictionaryM ( PRINT_PREVIEW, langModel );
	}
	public virtual ocean.models.Model  getCustomUfname ()
	{
		return new DictionaryM ( CUSTOM_UFNAME, langModel );
	}
	public virtual ocean.models.Model  getFunctionTextInfixStrcatDesc ()
	{
		return new DictionaryM ( FUNCTION_TEXT_INFIX_STRCAT_DESC, langModel );
	}
	public virtual ocean.models.Model  getUserDefRelToName ()
	{
		return new DictionaryM ( USER_DEF_REL_TO_NAME, langModel );
	}
	public virtual ocean.models.Model  getFormatAppmenu ()
	{
		return new DictionaryM ( FORMAT_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getEditChartTypeContextMenu ()
	{
		return new DictionaryM ( EDIT_CHART_TYPE_CONTEXT_MENU, langModel );
	}
	public virtual ocean.models.Model  getSqlDriverName ()
	{
		return new DictionaryM ( SQL_DRIVER_NAME, langModel );
	}
	public virtual ocean.models.Model  getReposedReportName ()
	{
		return new DictionaryM ( REPOSED_REPORT_NAME, langModel );
	}
	public virtual ocean.models.Model  getIndentationLeftField ()
	{
		return new DictionaryM ( INDENTATION_LEFT_FIELD, langModel );
	}
	public virtual ocean.models.Model  getColFormatDigitsField ()
	{
		return new DictionaryM ( COL_FORMAT_DIGITS_FIELD, langModel );
	}
	public virtual ocean.models.Model  getEnumDefaultLabel ()
	{
		return new DictionaryM ( ENUM_DEFAULT_LABEL, langModel );
	}
	public virtual ocean.models.Model  getRowCountObject ()
	{
		return new DictionaryM ( ROW_COUNT_OBJECT, langModel );
	}
	public virtual ocean.models.Model  getInsertPageNumberAlignRight ()
	{
		return new DictionaryM ( INSERT_PAGE_NUMBER_ALIGN_RIGHT, langModel );
	}
	public virtual ocean.models.Model  getParameter ()
	{
		return new DictionaryM ( PARAMETER, langModel );
	}
	public virtual ocean.models.Model  getEmailSendDialogSubject ()
	{
		return new DictionaryM ( EMAIL_SEND_DIALOG_SUBJECT, langModel );
	}
	public virtual ocean.models.Model  getParamHasQuotes ()
	{
		return new DictionaryM ( PARAM_HAS_QUOTES, langModel );
	}
	public virtual ocean.models.Model  getQueryFixerExpressionsIllegalReference ()
	{
		return new DictionaryM ( QUERY_FIXER_EXPRESSIONS_ILLEGAL_REFERENCE, langModel );
	}
	public virtual ocean.models.Model  getMoveDownCondSelAppmenu ()
	{
		return new DictionaryM ( MOVE_DOWN_COND_SEL_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getAnd ()
	{
		return new DictionaryM ( AND, langModel );
	}
	public virtual ocean.models.Model  getEditLabelTreeContextMenu ()
	{
		return new DictionaryM ( EDIT_LABEL_TREE_CONTEXT_MENU, langModel );
	}
	public virtual ocean.models.Model  getPdfErrorFileExistCannotRead ()
	{
		return new DictionaryM ( PDF_ERROR_FILE_EXIST_CANNOT_READ, langModel );
	}
	public virtual ocean.models.Model  getSaveUfnFileMessageSimple ()
	{
		return new DictionaryM ( SAVE_UFN_FILE_MESSAGE_SIMPLE, langModel );
	}
	public virtual ocean.models.Model  getDateTime ()
	{
		return new DictionaryM ( DATE_TIME, langModel );
	}
	public virtual ocean.models.Model  getUserQueriesAddQueryAction ()
	{
		return new DictionaryM ( USER_QUERIES_ADD_QUERY_ACTION, langModel );
	}
	public virtual ocean.models.Model  getFunctionOtherWhere ()
	{
		return new DictionaryM ( FUNCTION_OTHER_WHERE, langModel );
	}
	public virtual ocean.models.Model  getAddUserdefRel ()
	{
		return new DictionaryM ( ADD_USERDEF_REL, langModel );
	}
	public virtual ocean.models.Model  getPrintAppmenu ()
	{
		return new DictionaryM ( PRINT_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getEditChartTitleAppmenu ()
	{
		return new DictionaryM ( EDIT_CHART_TITLE_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getDetailsExpanded ()
	{
		return new DictionaryM ( DETAILS_EXPANDED, langModel );
	}
	public virtual ocean.models.Model  getUserDefRelDefaultName ()
	{
		return new DictionaryM ( USER_DEF_REL_DEFAULT_NAME, langModel );
	}
	public virtual ocean.models.Model  getShowSpecialSignsInReport ()
	{
		return new DictionaryM ( SHOW_SPECIAL_SIGNS_IN_REPORT, langModel );
	}
	public virtual ocean.models.Model  getIndentationLeftObject ()
	{
		return new DictionaryM ( INDENTATION_LEFT_OBJECT, langModel );
	}
	public virtual ocean.models.Model  getRightPageMarginSubject ()
	{
		return new DictionaryM ( RIGHT_PAGE_MARGIN_SUBJECT, langModel );
	}
	public virtual ocean.models.Model  getColFormatTitle ()
	{
		return new DictionaryM ( COL_FORMAT_TITLE, langModel );
	}
	public virtual ocean.models.Model  getImportWizardChooseSource ()
	{
		return new DictionaryM ( IMPORT_WIZARD_CHOOSE_SOURCE, langModel );
	}
	public virtual ocean.models.Model  getPageHeightObject ()
	{
		return new DictionaryM ( PAGE_HEIGHT_OBJECT, langModel );
	}
	public virtual ocean.models.Model  getExpression ()
	{
		// This key is written Expression, in mixed case, unlike the upper-case keys around it. C#
		// identifiers are case-sensitive, so it binds to a member named exactly Expression and not
		// to any upper-case EXPRESSION.
		return new DictionaryM ( Expression, langModel );
	}
	public virtual ocean.models.Model  getUfexprEmptyExpr ()
	{
		return new DictionaryM ( UFEXPR_EMPTY_EXPR, langModel );
	}
	public virtual ocean.models.Model  getCloseAppmenu ()
	{
		return new DictionaryM ( CLOSE_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getIn ()
	{
		return new DictionaryM ( IN, langModel );
	}
	public virtual ocean.models.Model  getFilterExprErrorTitle ()
	{
		return new DictionaryM ( FILTER_EXPR_ERROR_TITLE, langModel );
	}
	public virtual ocean.models.Model  getCut ()
	{
		return new DictionaryM ( CUT, langModel );
	}
	public virtual ocean.models.Model  getChartDataDialogTitle ()
	{
		return new DictionaryM ( CHART_DATA_DIALOG_TITLE, langModel );
	}
	public virtual ocean.models.Model  getHelpButtonToolTip ()
	{
		return new DictionaryM ( HELP_BUTTON_TOOL_TIP, langModel );
	}
	public virtual ocean.models.Model  getRetrieveProcRet ()
	{
		return new DictionaryM ( RETRIEVE_PROC_RET, langModel );
	}
	public virtual ocean.models.Model  getExpr ()
	{
		return new DictionaryM ( EXPR, langModel );
	}
	public virtual ocean.models.Model  getIncoherentVerticalMargins ()
	{
		return new DictionaryM ( INCOHERENT_VERTICAL_MARGINS, langModel );
	}
	public virtual ocean.models.Model  getBoldItalicName ()
	{
		return new DictionaryM ( BOLD_ITALIC_NAME, langModel );
	}
	public virtual ocean.models.Model  getXsdObject ()
	{
		return new DictionaryM ( XSD_OBJECT, langModel );
	}
	public virtual ocean.models.Model  getUnderlineName ()
	{
		return new DictionaryM ( UNDERLINE_NAME, langModel );
	}
	public virtual ocean.models.Model  getOpenFileTitle ()
	{
		return new DictionaryM ( OPEN_FILE_TITLE, langModel );
	}
	public virtual ocean.models.Model  getSaveFileOptionDialogHeaderText ()
	{
		return new DictionaryM ( SAVE_FILE_OPTION_DIALOG_HEADER_TEXT, langModel );
	}
	/// <summary>
	/// The array's length and elements are not checked here. An array with null entries, or with
	/// any number of entries, is forwarded as given, and only the constructor sees its contents.
	/// </summary>
	public virtual ocean.models.Model  getQueryFixerStackNoPkEntityItemAtPos ( ocean.models.Model  [ ]models )
	{
		return new DictionaryM ( QUERY_FIXER_STACK_NO_PK_ENTITY_ITEM_AT_POS, langModel, models );
	}
	public virtual ocean.models.Model  getXmlErrorNoDataForRelationshipToEntity ()
	{
		return new DictionaryM ( XML_ERROR_NO_DATA_FOR_RELATIONSHIP_TO_ENTITY, langModel );
	}
	public virtual ocean.models.Model  getShowUfexpr ()
	{
		return new DictionaryM ( SHOW_UFEXPR, langModel );
	}
	public virtual ocean.models.Model  getHighlightExprAppmenu ()
	{
		return new DictionaryM ( HIGHLIGHT_EXPR_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getUfsProperties ()
	{
		return new DictionaryM ( UFS_PROPERTIES, langModel );
	}
	public virtual ocean.models.Model  getAllowedModifyAnnotations ()
	{
		return new DictionaryM ( ALLOWED_MODIFY_ANNOTATIONS, langModel );
	}
	/// <summary>
	/// The same Model object can be passed to several accessors. Each resulting DictionaryM then
	/// receives that one reference, because a reference argument is passed on as the reference
	/// itself.
	/// </summary>
	public virtual ocean.models.Model  getXsdElemNotHereError ( ocean.models.Model  model1 )
	{
		return new DictionaryM ( XSD_ELEM_NOT_HERE_ERROR, langModel, model1 );
	}
	public virtual ocean.models.Model  getEditChartElemBackgroundContextMenu ()
	{
		return new DictionaryM ( EDIT_CHART_ELEM_BACKGROUND_CONTEXT_MENU, langModel );
	}
	public virtual ocean.models.Model  getGreatEqual ()
	{
		return new DictionaryM ( GREAT_EQUAL, langModel );
	}
	public virtual ocean.models.Model  getPasswordUsage ()
	{
		return new DictionaryM ( PASSWORD_USAGE, langModel );
	}
	public virtual ocean.models.Model  getFunctionDateDiffSecondOption ()
	{
		return new DictionaryM ( FUNCTION_DATE_DIFF_SECOND_OPTION, langModel );
	}
	public virtual ocean.models.Model  getParseErrExpectParams ()
	{
		return new DictionaryM ( PARSE_ERR_EXPECT_PARAMS, langModel );
	}
	public virtual ocean.models.Model  getSntxErrUnexpectEnd ()
	{
		return new DictionaryM ( SNTX_ERR_UNEXPECT_END, langModel );
	}
	/// <summary>
	/// Same single-argument shape as the other one-Model accessors: model1 goes straight through as
	/// the constructor's third argument, after the key and langModel.
	/// </summary>
	public virtual ocean.models.Model  getImageVerticalScale ( ocean.models.Model  model1 )
	{
		return new DictionaryM ( IMAGE_VERTICAL_SCALE, langModel, model1 );
	}
	public virtual ocean.models.Model  getDbField ()
	{
		return new DictionaryM ( DB_FIELD, langModel );
	}
	public virtual ocean.models.Model  getSaveButton ()
	{
		return new DictionaryM ( SAVE_BUTTON, langModel );
	}
	public virtual ocean.models.Model  getFunctionConversionType ()
	{
		return new DictionaryM ( FUNCTION_CONVERSION_TYPE, langModel );
	}
	public virtual ocean.models.Model  getImageSizeWrongMessage ()
	{
		return new DictionaryM ( IMAGE_SIZE_WRONG_MESSAGE, langModel );
	}
	public virtual ocean.models.Model  getUfscompOnlyUfnMode ()
	{
		return new DictionaryM ( UFSCOMP_ONLY_UFN_MODE, langModel );
	}
	public virtual ocean.models.Model  getDatalimitDialogFetchAll ()
	{
		return new DictionaryM ( DATALIMIT_DIALOG_FETCH_ALL, langModel );
	}
	public virtual ocean.models.Model  getSortAscendToolbar ()
	{
		return new DictionaryM ( SORT_ASCEND_TOOLBAR, langModel );
	}
	public virtual ocean.models.Model  getFunctionCompareEqDesc ()
	{
		return new DictionaryM ( FUNCTION_COMPARE_EQ_DESC, langModel );
	}
	public virtual ocean.models.Model  getFunctionOtherGroup ()
	{
		return new DictionaryM ( FUNCTION_OTHER_GROUP, langModel );
	}
	public virtual ocean.models.Model  getInsertAnchorHeader ()
	{
		return new DictionaryM ( INSERT_ANCHOR_HEADER, langModel );
	}
	public virtual ocean.models.Model  getErrorType ()
	{
		return new DictionaryM ( ERROR_TYPE, langModel );
	}
	public virtual ocean.models.Model  getChangeOddlArgs ()
	{
		return new DictionaryM ( CHANGE_ODDL_ARGS, langModel );
	}
	public virtual ocean.models.Model  getExportToPdf ()
	{
		return new DictionaryM ( EXPORT_TO_PDF, langModel );
	}
	public virtual ocean.models.Model  getCutAppmenu ()
	{
		return new DictionaryM ( CUT_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getIndentationBySubject ()
	{
		return new DictionaryM ( INDENTATION_BY_SUBJECT, langModel );
	}
	public virtual ocean.models.Model  getMoveAllRight ()
	{
		return new DictionaryM ( MOVE_ALL_RIGHT, langModel );
	}
	public virtual ocean.models.Model  getUfnameDialogTitle ()
	{
		return new DictionaryM ( UFNAME_DIALOG_TITLE, langModel );
	}
	public virtual ocean.models.Model  getEnAppmenu ()
	{
		return new DictionaryM ( EN_APPMENU, langModel );
	}
	/// <summary>
	/// Another array accessor. Any changes the caller makes to the array after this call affect the
	/// same array object that was handed on, because this method stores no copy of its own.
	/// </summary>
	public virtual ocean.models.Model  getOutOfRangeUnitErrMasculinum ( ocean.models.Model  [ ]models )
	{
		return new DictionaryM ( OUT_OF_RANGE_UNIT_ERR_MASCULINUM, langModel, models );
	}
	public virtual ocean.models.Model  getRegistrationCodeObject ()
	{
		return new DictionaryM ( REGISTRATION_CODE_OBJECT, langModel );
	}
	/// <summary>
	/// The one-Model form here is a separate method from any array form. The compiler picks the
	/// DictionaryM constructor that matches a single Model third argument, not the array overloads
	/// used elsewhere.
	/// </summary>
	public virtual ocean.models.Model  getParamkindText ( ocean.models.Model  model1 )
	{
		return new DictionaryM ( PARAMKIND_TEXT, langModel, model1 );
	}
	public virtual ocean.models.Model  getUnknownMale ()
	{
		return new DictionaryM ( UNKNOWN_MALE, langModel );
	}
	public virtual ocean.models.Model  getFunctionDateAddWeekOption ()
	{
		return new DictionaryM ( FUNCTION_DATE_ADD_WEEK_OPTION, langModel );
	}
	public virtual ocean.models.Model  getEquals ()
	{
		return new DictionaryM ( EQUALS, langModel );
	}
	public virtual ocean.models.Model  getRepToolbox ()
	{
		return new DictionaryM ( REP_TOOLBOX, langModel );
	}
	public virtual ocean.models.Model  getFileAttrHeader ()
	{
		return new DictionaryM ( FILE_ATTR_HEADER, langModel );
	}
	public virtual ocean.models.Model  getUfnamePromptMid ()
	{
		return new DictionaryM ( UFNAME_PROMPT_MID, langModel );
	}
	public virtual ocean.models.Model  getValidationNumberNotPositive ()
	{
		return new DictionaryM ( VALIDATION_NUMBER_NOT_POSITIVE, langModel );
	}
	public virtual ocean.models.Model  getRegistrationDataReadError ()
	{
		return new DictionaryM ( REGISTRATION_DATA_READ_ERROR, langModel );
	}
	public virtual ocean.models.Model  getQueryFixerFunctionsNoFunction ()
	{
		return new DictionaryM ( QUERY_FIXER_FUNCTIONS_NO_FUNCTION, langModel );
	}
	/// <summary>
	/// Like every accessor in this part, it returns the new model directly with no local variable
	/// and no side effect other than the allocation.
	/// </summary>
	public virtual ocean.models.Model  getFilterForExprHeaderLabel ( ocean.models.Model  model1 )
	{
		return new DictionaryM ( FILTER_FOR_EXPR_HEADER_LABEL, langModel, model1 );
	}
	public virtual ocean.models.Model  getXsdField ()
	{
		return new DictionaryM ( XSD_FIELD, langModel );
	}
	public virtual ocean.models.Model  getImportWizardDataLimitAll ()
	{
		return new DictionaryM ( IMPORT_WIZARD_DATA_LIMIT_ALL, langModel );
	}
	public virtual ocean.models.Model  getSelectRemapper ()
	{
		return new DictionaryM ( SELECT_REMAPPER, langModel );
	}
	public virtual ocean.models.Model  getEditChartHgridWall ()
	{
		return new DictionaryM ( EDIT_CHART_HGRID_WALL, langModel );
	}
	public virtual ocean.models.Model  getColFormatDateSubject ()
	{
		return new DictionaryM ( COL_FORMAT_DATE_SUBJECT, langModel );
	}
	public virtual ocean.models.Model  getParseErrExprBadNumberOfElems ()
	{
		return new DictionaryM ( PARSE_ERR_EXPR_BAD_NUMBER_OF_ELEMS, langModel );
	}
	public virtual ocean.models.Model  getEditUfname ()
	{
		return new DictionaryM ( EDIT_UFNAME, langModel );
	}
	public virtual ocean.models.Model  getFileMenuName ()
	{
		return new DictionaryM ( FILE_MENU_NAME, langModel );
	}
	/// <summary>
	/// A zero-length array is a valid argument here and is passed along as is. Deciding what an
	/// empty list means is left to DictionaryM.
	/// </summary>
	public virtual ocean.models.Model  getXsdRootError ( ocean.models.Model  [ ]models )
	{
		return new DictionaryM ( XSD_ROOT_ERROR, langModel, models );
	}
	public virtual ocean.models.Model  getFirstPageHeaders ()
	{
		return new DictionaryM ( FIRST_PAGE_HEADERS, langModel );
	}
	public virtual ocean.models.Model  getIncreasePriority ()
	{
		return new DictionaryM ( INCREASE_PRIORITY, langModel );
	}
	public virtual ocean.models.Model  getChartAxeRange ()
	{
		return new DictionaryM ( CHART_AXE_RANGE, langModel );
	}
	public virtual ocean.models.Model  getShowConditions ()
	{
		return new DictionaryM ( SHOW_CONDITIONS, langModel );
	}
	public virtual ocean.models.Model  getQueryFixerExpressionsNoHierarchyEnv ()
	{
		return new DictionaryM ( QUERY_FIXER_EXPRESSIONS_NO_HIERARCHY_ENV, langModel );
	}
	public virtual ocean.models.Model  getNavigMenuName ()
	{
		return new DictionaryM ( NAVIG_MENU_NAME, langModel );
	}
	public virtual ocean.models.Model  getEditChartYValueLabelsContextMenu ()
	{
		return new DictionaryM ( EDIT_CHART_Y_VALUE_LABELS_CONTEXT_MENU, langModel );
	}
	public virtual ocean.models.Model  getNewAppmenu ()
	{
		return new DictionaryM ( NEW_APPMENU, langModel );
	}
	public virtual ocean.models.Model  getFunctionConversionStrDesc ()
	{
		return new DictionaryM ( FUNCTION_CONVERSION_STR_DESC, langModel );
	}
	public virtual ocean.models.Model  getFileSizeHeader ()
	{
		return new DictionaryM ( FILE_SIZE_HEADER, langModel );
	}
	public virtual ocean.models.Model  getDelChartAxeYAppmenu ()
	{
		return new DictionaryM ( DEL_CHART_AXE_Y_APPMENU, langModel );
	}
	/// <summary>
	/// Takes no arguments, so it passes only the key and langModel, like the other parameterless
	/// accessors.
	/// </summary>
	public virtual ocean.models.Model  getParseErrExpectConst4Par ()
	{
		return new DictionaryM ( PARSE_ERR_EXPECT_CONST_4_PAR, langModel );
	}
	public virtual ocean.models.Model  getEditFormatContextMenu ()
	{
		return new DictionaryM ( EDIT_FORMAT_CONTEXT_MENU, langModel );
	}
	public virtual ocean.models.Model  getEditAppmenu ()
	{
		return new DictionaryM ( EDIT_APPMENU, langModel );
	}
	/// <summary>
	/// This is the last accessor of this part of the partial class. New accessors go in the same
	/// shape: build the DictionaryM and return it.
	/// </summary>
	public virtual ocean.models.Model  getEditUserDefRelHeader ()
	{
		return new DictionaryM ( EDIT_USER_DEF_REL_HEADER, langModel );
	}
	
}
// The semicolon after the class's closing brace is an optional terminator that C# accepts and
// ignores.
;
}
// The C# grammar also allows a semicolon after a namespace body; it changes nothing about the
// declarations.
;
}
}
// The nested namespace blocks close here, so every member above belongs to elmevio.ui.lang. Each
// part of the partial Dictionary class must be declared in that same namespace for the parts to
// merge into one type.
; //~namespace
