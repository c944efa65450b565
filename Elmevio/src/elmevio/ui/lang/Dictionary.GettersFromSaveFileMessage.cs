/*
 * Builds localized text handles on demand: each getter in this part of the Dictionary class
 * creates a new DictionaryM from one key constant, imported statically from DictionaryInterface,
 * plus the class's langModel field. Most getters take no arguments and pass only those two values.
 * getSaveFileMessage and getImageSizeWrongHeight also forward caller-supplied models as a third
 * argument. No getter caches its result or keeps state, so the getters can be called in any order
 * and any number of times.
 */
using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang
{
    public partial class Dictionary
    {
        /// <summary>
        /// The single model1 argument is forwarded unchanged as the third constructor argument,
        /// after the key and langModel. This method does no null check, so whatever the caller
        /// passes, including null, reaches DictionaryM as is.
        /// </summary>
        public virtual Model getSaveFileMessage (Model model1)
        {
            // A fresh DictionaryM is built on every call, so two calls for the same message return
            // distinct objects. langModel is read from the field at the moment the getter runs.
            return new DictionaryM (SAVE_FILE_MESSAGE, langModel, model1);
        }

        /// <summary>
        /// Like the other parameterless getters, this one passes only its key and langModel.
        /// Because it is virtual, a subclass can override it to return a different Model for this
        /// key without touching the other getters.
        /// </summary>
        public virtual Model getQueryFixerPriviNoFuncAccess ()
        {
            return new DictionaryM (QUERY_FIXER_PRIVI_NO_FUNC_ACCESS, langModel);
        }

        public virtual Model getMarginsBottomErrMsg ()
        {
            return new DictionaryM (MARGINS_BOTTOM_ERR_MSG, langModel);
        }

        public virtual Model getSumRangeInfo ()
        {
            return new DictionaryM (SUM_RANGE_INFO, langModel);
        }

        public virtual Model getDelChartVGridWallAppmenu ()
        {
            return new DictionaryM (DEL_CHART_V_GRID_WALL_APPMENU, langModel);
        }

        public virtual Model getServerXml ()
        {
            return new DictionaryM (SERVER_XML, langModel);
        }

        public virtual Model getUseOwnerPasswd ()
        {
            return new DictionaryM (USE_OWNER_PASSWD, langModel);
        }

        /// <summary>
        /// Unlike getSaveFileMessage, this takes a Model array and hands over the array reference
        /// itself rather than individual elements. No length or null check happens here, so an
        /// empty or null array reaches DictionaryM as is.
        /// </summary>
        public virtual Model getImageSizeWrongHeight (Model[] models)
        {
            return new DictionaryM (IMAGE_SIZE_WRONG_HEIGHT, langModel, models);
        }

        public virtual Model getSetPrimaryKeyHeader ()
        {
            return new DictionaryM (SET_PRIMARY_KEY_HEADER, langModel);
        }

        public virtual Model getMarginsLeftErrMsg ()
        {
            return new DictionaryM (MARGINS_LEFT_ERR_MSG, langModel);
        }

        public virtual Model getGenerateHtmlDirCreateError ()
        {
            return new DictionaryM (GENERATE_HTML_DIR_CREATE_ERROR, langModel);
        }

        public virtual Model getRemapperLinkToGroupItem ()
        {
            return new DictionaryM (REMAPPER_LINK_TO_GROUP_ITEM, langModel);
        }

        public virtual Model getChartElemDialogName ()
        {
            return new DictionaryM (CHART_ELEM_DIALOG_NAME, langModel);
        }

        public virtual Model getFunctionDateExtractTimeDesc ()
        {
            return new DictionaryM (FUNCTION_DATE_EXTRACT_TIME_DESC, langModel);
        }

        public virtual Model getQueryFixerPriviNoEntityAccess ()
        {
            return new DictionaryM (QUERY_FIXER_PRIVI_NO_ENTITY_ACCESS, langModel);
        }

        public virtual Model getImageSizeDialogTitle ()
        {
            return new DictionaryM (IMAGE_SIZE_DIALOG_TITLE, langModel);
        }

        /// <summary>
        /// This is one of three related keys. PARSE_ERR_EXPECT_EXACT_1_PAR,
        /// PARSE_ERR_EXPECT_EXACT_2_PARS (getParseErrExpectExact2Pars) and
        /// PARSE_ERR_EXPECT_EXACT_1_OR_2_PARS (getParseErrExpectExact1Or2Pars) are distinct
        /// constants, so callers must choose the getter whose name matches the expected parameter
        /// count.
        /// </summary>
        public virtual Model getParseErrExpectExact1Par ()
        {
            return new DictionaryM (PARSE_ERR_EXPECT_EXACT_1_PAR, langModel);
        }

        public virtual Model getDataSourceHistBrowserHeader ()
        {
            return new DictionaryM (DATA_SOURCE_HIST_BROWSER_HEADER, langModel);
        }

        public virtual Model getNeverAdd ()
        {
            return new DictionaryM (NEVER_ADD, langModel);
        }

        public virtual Model getEditDefaultsFieldsContextMenu ()
        {
            return new DictionaryM (EDIT_DEFAULTS_FIELDS_CONTEXT_MENU, langModel);
        }

        public virtual Model getSpacingBeforeSubject ()
        {
            return new DictionaryM (SPACING_BEFORE_SUBJECT, langModel);
        }

        public virtual Model getAddSumMenu ()
        {
            return new DictionaryM (ADD_SUM_MENU, langModel);
        }

        public virtual Model getSumFilterLabel ()
        {
            return new DictionaryM (SUM_FILTER_LABEL, langModel);
        }

        public virtual Model getDetails ()
        {
            return new DictionaryM (DETAILS, langModel);
        }

        public virtual Model getIncorrectChar ()
        {
            return new DictionaryM (INCORRECT_CHAR, langModel);
        }

        /// <summary>
        /// The getter name and the key constant are paired by hand in each method. Nothing here
        /// checks that the key matches the method name.
        /// </summary>
        public virtual Model getCurrentUfnameDefaultName ()
        {
            return new DictionaryM (CURRENT_UFNAME_DEFAULT_NAME, langModel);
        }

        public virtual Model getRemapperName ()
        {
            return new DictionaryM (REMAPPER_NAME, langModel);
        }

        public virtual Model getNormalName ()
        {
            return new DictionaryM (NORMAL_NAME, langModel);
        }

        public virtual Model getDatetimeDateLabel ()
        {
            return new DictionaryM (DATETIME_DATE_LABEL, langModel);
        }

        public virtual Model getMoveSelRight ()
        {
            return new DictionaryM (MOVE_SEL_RIGHT, langModel);
        }

        public virtual Model getFunctionLogicOrDesc ()
        {
            return new DictionaryM (FUNCTION_LOGIC_OR_DESC, langModel);
        }

        public virtual Model getGenerateHtmlChartSaveError ()
        {
            return new DictionaryM (GENERATE_HTML_CHART_SAVE_ERROR, langModel);
        }

        public virtual Model getFunctionDateType ()
        {
            return new DictionaryM (FUNCTION_DATE_TYPE, langModel);
        }

        public virtual Model getFunctionConversionDecDesc ()
        {
            return new DictionaryM (FUNCTION_CONVERSION_DEC_DESC, langModel);
        }

        public virtual Model getEditChartElem ()
        {
            return new DictionaryM (EDIT_CHART_ELEM, langModel);
        }

        public virtual Model getParseErrExpectExact2Pars ()
        {
            return new DictionaryM (PARSE_ERR_EXPECT_EXACT_2_PARS, langModel);
        }

        public virtual Model getDataSourceHistBrowserTitle ()
        {
            return new DictionaryM (DATA_SOURCE_HIST_BROWSER_TITLE, langModel);
        }

        /// <summary>
        /// Each constant is resolved at compile time through the using static import. Renaming or
        /// removing a constant in DictionaryInterface breaks the build rather than failing at run
        /// time.
        /// </summary>
        public virtual Model getParameterError ()
        {
            return new DictionaryM (PARAMETER_ERROR, langModel);
        }

        public virtual Model getPositivePrivileges ()
        {
            return new DictionaryM (POSITIVE_PRIVILEGES, langModel);
        }

        public virtual Model getCutMenu ()
        {
            return new DictionaryM (CUT_MENU, langModel);
        }

        public virtual Model getShowContentActionName ()
        {
            return new DictionaryM (SHOW_CONTENT_ACTION_NAME, langModel);
        }

        public virtual Model getParseErrExpectExact1Or2Pars ()
        {
            return new DictionaryM (PARSE_ERR_EXPECT_EXACT_1_OR_2_PARS, langModel);
        }

        /// <summary>
        /// getDown follows the same parameterless pattern; only the key constant changes from one
        /// method to the next.
        /// </summary>
        public virtual Model getDown ()
        {
            return new DictionaryM (DOWN, langModel);
        }
    }
}
