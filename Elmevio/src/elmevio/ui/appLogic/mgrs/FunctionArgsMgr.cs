/*
 * Supplies a FunctionArgsDialog that asks the user for a function's arguments. The constructor
 * derives oddlM from the document model, and each prompt reads the ER schema from it to look the
 * function up by name. For a known function, each parameter becomes an entry labelled with its
 * name, prefilled with a default literal for its type and carrying that type. FunctionParamsDialog
 * is then shown with these entries plus the user functions from logicM. An unknown name returns
 * null without showing a dialog.
 */
using ocean.models;
using ocean.common;
using java.lang;
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.framework;
using elmevio.ufn.intf.types;
using elmevio.ufn.helpers;
using elmevio.ui.lang;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.ui.appLogic.mgrs
{
    public class FunctionArgsMgr
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly ExprTextFunc exprTextFunc;
		private readonly Model oddlM;
		private readonly Model logicM;
		private readonly Dictionary dictionary;
        private readonly ExpressionCreatorFactory ecFact;

        public FunctionArgsMgr(
			ParentComp pc,
			CompsFactory cFactory,
			Model docM,
			Model logicM,
			intf.ExprTextFunc exprTextFunc,
            ExpressionCreatorFactory ecFact,
			Dictionary dictionary)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.logicM = logicM;
			this.exprTextFunc = exprTextFunc;
            this.ecFact = ecFact;
			oddlM = createOddlModel(docM);
			this.dictionary = dictionary;
		}

		public virtual FunctionArgsDialog getFunctionArgsDialog()
		{
			return new FunctionArgsMgr.PromptArgsDialog(this);
		}

		private static Model createOddlModel(Model docM)
		{
			// Each document option is mapped to its ODDL value before caching, so getERSchema
			// works on the ODDL value rather than on the raw document option.
			return new CachedModel(new FilterModel(docM, new FunctionArgsMgr.OddlValueFilter()), Comparators.getReferenceComparator());
		}

		private TypedValue getDefaultArg(FunctionParam param)
		{
			DataType t = param.getType();
			string argVal;
			// Each supported type gets a fixed literal in expression syntax: for example, an
			// integer parameter starts as 0 and a datetime as the %-prefixed quoted timestamp. Any
			// other type throws the exception that Err.errM returns.
			if (t.isInteger())
			{
				argVal = "0";
			}
			else if (t.isBoolean())
			{
				argVal = "true";
			}
			else if (t.isDecimal())
			{
				argVal = "0.0";
			}
			else if (t.isString())
			{
				argVal = "\"napis\"";
			}
			else if (t.isDatetime())
			{
				argVal = "%\"1900-01-01 00:00:00\"";
			}
			else if (t.isError())
			{
				argVal = "#ERROR#";
			}
			else
			{
				throw Err.errM(t);
			}
			return TypedValue.create(argVal, t);
		}

		private Function tryGetFunction(string functionName)
		{
			return this.getERSchema().getFunctions().tryGet(functionName);
		}

		private ERSchema getERSchema()
		{
			return ODDLHelper.getERSchema((ODDLValue)oddlM.@get());
		}

		private UFNames getUFNames()
		{
			return UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.@get()).getUfs());
		}

		private ValueExprs tryPromptForArgs(string functionName, ExtendedEnv dropEnv, bool constsOnly)
		{
			Function function = this.tryGetFunction(functionName);
			if (function != null)
			{
				FunctionParams parameters = function.getParams();
				int parametersCount = parameters.size();
				elmevio.ui.appLogic.mgrs.types.FunctionParameterArray functionParameters = elmevio.ui.appLogic.mgrs.types.FunctionParameterArray.EMPTY;
				// add returns an array that replaces functionParameters, starting from EMPTY; a
				// parameter named count is labelled count: in the dialog.
				for (int i = 0; i < parametersCount; i++)
				{
					FunctionParam param = parameters.get(i);
					functionParameters = functionParameters.add(FunctionParameter.create((new StringBuffer()).append(param.getName()).append(":").ToString(), this.getValue(this.getDefaultArg(param)), param.getType()));
				}
				// constsOnly and dropEnv are passed through unchanged from the caller.
				return FunctionParamsDialog.tryShow(pc, cFactory, exprTextFunc, dropEnv, this.getUFNames(), functionParameters, ecFact, dictionary, constsOnly);
			}
			return null;
		}

		private string getValue(TypedValue defaultArg)
		{
			string value = defaultArg.tryGetValue();
			Err.errN(value);
			return value;
		}

		public class PromptArgsDialog : FunctionArgsDialog
		{
			private readonly FunctionArgsMgr functionArgsMgr;

			public PromptArgsDialog(FunctionArgsMgr functionArgsMgr)
			{
				this.functionArgsMgr = functionArgsMgr;
			}

			public virtual ValueExprs tryGetArgs(string functionName, ExtendedEnv dropEnv, bool constsOnly)
			{
				return functionArgsMgr.tryPromptForArgs(functionName, dropEnv, constsOnly);
			}
		}

		public class OddlValueFilter : Filter
		{
			public OddlValueFilter()
			{
			}

			/// <summary>
			/// The input is cast to DocumentOption, so any other object makes the filter throw
			/// InvalidCastException.
			/// </summary>
			public virtual object filter(object o)
			{
				return ODDLHelper.getODDLValue((DocumentOption)o);
			}
		}
	}
}
