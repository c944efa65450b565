/*
 * Turns the raw arguments a user typed for one filter field into a filter expression, checking
 * each argument and reporting the first problem in an error message box. tryGetBasicExpWithError
 * asks the operation how many arguments it takes, turns each one into text and passes it to
 * tryGetValueExprWithError, which checks it against the entity callbacks. Any failure shows a
 * message and yields null, so a null result has already been reported to the user.
 */
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.query;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.filter.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.models;

namespace elmevio.ui.appLogic.filter
{
    public class FilterValidator
    {

        public FilterValidator(FilterMgr.EntityFunc entityFunc, FilterMgr.EntityLabelFunc labelFunc, ParentComp pc, CompsFactory cf, Dictionary dictionary)
        {
            this.pc = pc;
            cFactory = cf;
            this.entityFunc = entityFunc;
            this.labelFunc = labelFunc;
            this.dictionary = dictionary;
        }

        /// <summary>
        /// Arguments are checked in index order and the loop stops at the first bad one, so at most
        /// one message box is shown per call; an operation taking zero arguments goes straight to
        /// convert with the empty list.
        /// </summary>
        public virtual BasicFilterExpr tryGetBasicExpWithError(BasicFilterField arg, FilterExprOpKind op, FilterExprOpArgs args)
        {
            int numArgs = FilterOperationHelper.getNumArgs(op);
            ValueExprs exprs = ValueExprs.EMPTY;
            for (int i = 0; i < numArgs; i++)
            {
                string filterName = labelFunc.getFilterName(arg);
                FilterExprOpArg exprOpArg = args.get(i);
                string txtOrNull = FilterArgHelper.tryConvertToStringExpr(exprOpArg);
                if (txtOrNull == null)
                {
                    filterValidationError(filterName, (string)dictionary.getFilterNotValidValueErr().get() + " " + exprOpArg.getValue());
                    return null;
                }
                ValueExpr valueExpr = tryGetValueExprWithError(txtOrNull, filterName, exprOpArg.getArgType());
                if (valueExpr == null)
                    return null;
                exprs = exprs.add(valueExpr);
            }

            return FilterOperationHelper.convert(arg, op, exprs);
        }

        public virtual ValueExpr tryGetValueExprWithError(string txt, string filterName, ArgType type)
        {
            // The checks run from cheapest to most specific: empty text, then the entity's own
            // error description, then parsing, then the type match against the expected argument
            // type; each failure shows its own message.
            if (txt.Length == 0)
            {
                filterValidationError(filterName, (string)dictionary.getFilterEmptyArgError().get());
                return null;
            }
            string errDescrOrNull = entityFunc.tryGetErrorDescr(txt);
            if (errDescrOrNull != null)
            {
                filterValidationError(filterName, errDescrOrNull);
                return null;
            }
            ValueExpr valueExpr = entityFunc.tryParse(txt);
            if (valueExpr == null)
            {
                filterValidationError(filterName, (string)dictionary.getFilterNotValidExpr().get());
                return null;
            }
            if (!entityFunc.isCorrectType(valueExpr, type))
            {
                filterValidationError(filterName, (string)dictionary.getTypeMismatch().get());
                return null;
            }
            else
            {
                return valueExpr;
            }
        }

        private void filterValidationError(string filterName, string error)
        {
            // The field name and the error text are passed as two models to the dictionary's
            // template, so the shown message can name both the field and the reason.
            Model[] amodel = new Model[2];
            amodel[0] = new ConstModel(filterName);
            amodel[1] = new ConstModel(error);
            string s = (string)dictionary.getFilterContainsError(amodel).get();
            showError(s);
        }

        private void showError(string s)
        {
            MsgBox.show(pc, cFactory, MsgBoxIcon.createERROR(), dictionary.getInformation(), new ConstModel(s), ButtonsConsts.OK, dictionary);
        }

        private readonly ParentComp pc;
        private readonly CompsFactory cFactory;
        private readonly FilterMgr.EntityFunc entityFunc;
        private readonly FilterMgr.EntityLabelFunc labelFunc;
        private readonly Dictionary dictionary;
    }
}
