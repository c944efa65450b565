using static ocean.dictionary.DictionaryInterface;
using ocean.models;

namespace elmevio.ui.lang
{
    public partial class Dictionary
    {
        /// <summary>
        /// Hands model1 to DictionaryM together with the key, so the caller's model is the
        /// parameter filled into the save prompt. Every call builds a new DictionaryM, so two
        /// callers never share one returned model, and none is cached here.
        /// </summary>
        public virtual Model getSaveFileMessage (Model model1)
        {
            // Passing langModel rather than a fixed string keeps the returned text tied to the
            // dictionary's language model.
            Model model = new DictionaryM (SAVE_FILE_MESSAGE, langModel, model1);

            return model;
        }

        /// <summary>
        /// No parameter is passed, so nothing about the refused function is filled into this
        /// message. The same holds for the entity variant below.
        /// </summary>
        public virtual Model getQueryFixerPriviNoFuncAccess ()
        {
            Model model = new DictionaryM (QUERY_FIXER_PRIVI_NO_FUNC_ACCESS, langModel);

            return model;
        }

        /// <summary>
        /// The margin error getters take no value, so the text cannot show the rejected bottom or
        /// left margin.
        /// </summary>
        public virtual Model getMarginsBottomErrMsg ()
        {
            Model model = new DictionaryM (MARGINS_BOTTOM_ERR_MSG, langModel);

            return model;
        }

        public virtual Model getSumRangeInfo ()
        {
            Model model = new DictionaryM (SUM_RANGE_INFO, langModel);

            return model;
        }

        public virtual Model getDelChartVGridWallAppmenu ()
        {
            Model model = new DictionaryM (DEL_CHART_V_GRID_WALL_APPMENU, langModel);

            return model;
        }

        public virtual Model getServerXml ()
        {
            Model model = new DictionaryM (SERVER_XML, langModel);

            return model;
        }

        public virtual Model getUseOwnerPasswd ()
        {
            Model model = new DictionaryM (USE_OWNER_PASSWD, langModel);

            return model;
        }

        /// <summary>
        /// The whole models array is passed on as is, so its order is the order in which the
        /// parameters reach the height message. This and getSaveFileMessage are the only getters
        /// here that pass caller values.
        /// </summary>
        public virtual Model getImageSizeWrongHeight (Model[] models)
        {
            Model model = new DictionaryM (IMAGE_SIZE_WRONG_HEIGHT, langModel, models);

            return model;
        }

        public virtual Model getSetPrimaryKeyHeader ()
        {
            Model model = new DictionaryM (SET_PRIMARY_KEY_HEADER, langModel);

            return model;
        }

        public virtual Model getMarginsLeftErrMsg ()
        {
            Model model = new DictionaryM (MARGINS_LEFT_ERR_MSG, langModel);

            return model;
        }

        public virtual Model getGenerateHtmlDirCreateError ()
        {
            Model model = new DictionaryM (GENERATE_HTML_DIR_CREATE_ERROR, langModel);

            return model;
        }

        public virtual Model getRemapperLinkToGroupItem ()
        {
            Model model = new DictionaryM (REMAPPER_LINK_TO_GROUP_ITEM, langModel);

            return model;
        }

        public virtual Model getChartElemDialogName ()
        {
            Model model = new DictionaryM (CHART_ELEM_DIALOG_NAME, langModel);

            return model;
        }

        public virtual Model getFunctionDateExtractTimeDesc ()
        {
            Model model = new DictionaryM (FUNCTION_DATE_EXTRACT_TIME_DESC, langModel);

            return model;
        }

        public virtual Model getQueryFixerPriviNoEntityAccess ()
        {
            Model model = new DictionaryM (QUERY_FIXER_PRIVI_NO_ENTITY_ACCESS, langModel);

            return model;
        }

        public virtual Model getImageSizeDialogTitle ()
        {
            Model model = new DictionaryM (IMAGE_SIZE_DIALOG_TITLE, langModel);

            return model;
        }

        /// <summary>
        /// The expected parameter count is part of the key itself, as in the 2 and 1-or-2 getters
        /// below, so these parse errors take no arguments and cannot say which function was parsed.
        /// </summary>
        public virtual Model getParseErrExpectExact1Par ()
        {
            Model model = new DictionaryM (PARSE_ERR_EXPECT_EXACT_1_PAR, langModel);

            return model;
        }

        public virtual Model getDataSourceHistBrowserHeader ()
        {
            Model model = new DictionaryM (DATA_SOURCE_HIST_BROWSER_HEADER, langModel);

            return model;
        }

        public virtual Model getNeverAdd ()
        {
            Model model = new DictionaryM (NEVER_ADD, langModel);

            return model;
        }

        public virtual Model getEditDefaultsFieldsContextMenu ()
        {
            Model model = new DictionaryM (EDIT_DEFAULTS_FIELDS_CONTEXT_MENU, langModel);

            return model;
        }

        public virtual Model getSpacingBeforeSubject ()
        {
            Model model = new DictionaryM (SPACING_BEFORE_SUBJECT, langModel);

            return model;
        }

        public virtual Model getAddSumMenu ()
        {
            Model model = new DictionaryM (ADD_SUM_MENU, langModel);

            return model;
        }

        public virtual Model getSumFilterLabel ()
        {
            Model model = new DictionaryM (SUM_FILTER_LABEL, langModel);

            return model;
        }

        public virtual Model getDetails ()
        {
            Model model = new DictionaryM (DETAILS, langModel);

            return model;
        }

        public virtual Model getIncorrectChar ()
        {
            Model model = new DictionaryM (INCORRECT_CHAR, langModel);

            return model;
        }

        public virtual Model getCurrentUfnameDefaultName ()
        {
            Model model = new DictionaryM (CURRENT_UFNAME_DEFAULT_NAME, langModel);

            return model;
        }

        public virtual Model getRemapperName ()
        {
            Model model = new DictionaryM (REMAPPER_NAME, langModel);

            return model;
        }

        public virtual Model getNormalName ()
        {
            Model model = new DictionaryM (NORMAL_NAME, langModel);

            return model;
        }

        public virtual Model getDatetimeDateLabel ()
        {
            Model model = new DictionaryM (DATETIME_DATE_LABEL, langModel);

            return model;
        }

        public virtual Model getMoveSelRight ()
        {
            Model model = new DictionaryM (MOVE_SEL_RIGHT, langModel);

            return model;
        }

        public virtual Model getFunctionLogicOrDesc ()
        {
            Model model = new DictionaryM (FUNCTION_LOGIC_OR_DESC, langModel);

            return model;
        }

        /// <summary>
        /// Like the directory error above, this HTML export error takes no arguments, so the
        /// failing chart or path is not part of the message.
        /// </summary>
        public virtual Model getGenerateHtmlChartSaveError ()
        {
            Model model = new DictionaryM (GENERATE_HTML_CHART_SAVE_ERROR, langModel);

            return model;
        }

        public virtual Model getFunctionDateType ()
        {
            Model model = new DictionaryM (FUNCTION_DATE_TYPE, langModel);

            return model;
        }

        public virtual Model getFunctionConversionDecDesc ()
        {
            Model model = new DictionaryM (FUNCTION_CONVERSION_DEC_DESC, langModel);

            return model;
        }

        public virtual Model getEditChartElem ()
        {
            Model model = new DictionaryM (EDIT_CHART_ELEM, langModel);

            return model;
        }

        public virtual Model getParseErrExpectExact2Pars ()
        {
            Model model = new DictionaryM (PARSE_ERR_EXPECT_EXACT_2_PARS, langModel);

            return model;
        }

        public virtual Model getDataSourceHistBrowserTitle ()
        {
            Model model = new DictionaryM (DATA_SOURCE_HIST_BROWSER_TITLE, langModel);

            return model;
        }

        public virtual Model getParameterError ()
        {
            Model model = new DictionaryM (PARAMETER_ERROR, langModel);

            return model;
        }

        public virtual Model getPositivePrivileges ()
        {
            Model model = new DictionaryM (POSITIVE_PRIVILEGES, langModel);

            return model;
        }

        public virtual Model getCutMenu ()
        {
            Model model = new DictionaryM (CUT_MENU, langModel);

            return model;
        }

        public virtual Model getShowContentActionName ()
        {
            Model model = new DictionaryM (SHOW_CONTENT_ACTION_NAME, langModel);

            return model;
        }

        public virtual Model getParseErrExpectExact1Or2Pars ()
        {
            Model model = new DictionaryM (PARSE_ERR_EXPECT_EXACT_1_OR_2_PARS, langModel);

            return model;
        }

        public virtual Model getDown ()
        {
            Model model = new DictionaryM (DOWN, langModel);

            return model;
        }
    }
}
