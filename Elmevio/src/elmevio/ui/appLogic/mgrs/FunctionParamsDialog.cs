/*
 * Shows a modal OK/Cancel dialog for editing a function call's arguments, with one text field per
 * parameter, and turns the texts into parsed value expressions. The static tryShow builds an
 * instance whose funcParams models are seeded from the parameter defaults. fillDialogContent binds
 * each model to an input field and an expression-creator button, and both write back through a
 * ParamSetter for the same index. On close, ParamsCloseHandler re-parses every text through
 * getValueExprOpts. After OK, getResult parses again and returns the expressions in parameter
 * order, while Cancel yields null.
 */
namespace elmevio.ui.appLogic.mgrs
{
	public class FunctionParamsDialog
	{
		private readonly elmevio.ui.framework.ParentComp pc;

		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;

		private readonly elmevio.ui.appLogic.intf.ExprTextFunc textFunc;

		private readonly elmevio.ufn.intf.types.UFNames names;

		private readonly ocean.models.SimpleModel[] funcParams;

		private readonly elmevio.ui.lang.Dictionary dictionary;

		/// <summary>
		/// Width handed to every parameter's input field.
		/// </summary>
		private const int FIELD_WIDTH = 25;

		private readonly elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory;

		private readonly elmevio.odl.intf.types.query.ExtendedEnv dropEnv;

		/// <summary>
		/// When true, each argument must parse to a constant value, and any other expression kind
		/// is reported as an error.
		/// </summary>
		private readonly bool constsOnly;

		private readonly elmevio.ui.appLogic.mgrs.types.FunctionParameterArray @params;

		private FunctionParamsDialog(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.appLogic.intf.ExprTextFunc textFunc, elmevio.ui.appLogic.mgrs.types.FunctionParameterArray @params, elmevio.odl.intf.types.query.ExtendedEnv dropEnv, elmevio.ufn.intf.types.UFNames names, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, elmevio.ui.lang.Dictionary dictionary, bool constsOnly)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.textFunc = textFunc;
			this.@params = @params;
			this.dropEnv = dropEnv;
			this.names = names;
			this.ecFactory = ecFactory;
			this.dictionary = dictionary;
			this.constsOnly = constsOnly;
			// The model array is sized from @params, so index i in funcParams, in the fields and
			// in error messages refers to @params.get(i).
			int count = @params.size();
			funcParams = new ocean.models.SimpleModel[count];
			for (int i = 0; i < funcParams.Length; i++)
			{
				elmevio.ui.appLogic.mgrs.types.FunctionParameter p = @params.@get(i);
				// Each field starts with the parameter's current value wrapped as a valid
				// StringInput.
				ocean.models.SimpleModel model = new ocean.models.SimpleModel(elmevio.ui.appLogic.dialog.types.StringInput.createValid(p.getValue()));
				funcParams[i] = model;
			}
		}

		/// <summary>
		/// Returns the parsed arguments on OK and null on Cancel. With no parameters it returns
		/// ValueExprs.EMPTY without building or showing a dialog.
		/// </summary>
		public static elmevio.odl.intf.types.query.ValueExprs tryShow(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.appLogic.intf.ExprTextFunc textFunc, elmevio.odl.intf.types.query.ExtendedEnv dropEnv, elmevio.ufn.intf.types.UFNames names, elmevio.ui.appLogic.mgrs.types.FunctionParameterArray defaultParams, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, elmevio.ui.lang.Dictionary dictionary, bool constsOnly)
		{
			elmevio.odl.intf.types.query.ValueExprs result;
			if (defaultParams.size() == 0)
			{
				result = elmevio.odl.intf.types.query.ValueExprs.EMPTY;
			}
			else
			{
				FunctionParamsDialog pd = new FunctionParamsDialog(pc, cFactory, textFunc, defaultParams, dropEnv, names, ecFactory, dictionary, constsOnly);
				return pd.tryShow(defaultParams);
			}
			return result;
		}

		private elmevio.odl.intf.types.query.ValueExprs tryShow(elmevio.ui.appLogic.mgrs.types.FunctionParameterArray defaultParams)
		{
			// Builds a one-column panel inside a 700 by 450 scroll panel, fills it with the
			// parameter fields, and runs the OK/Cancel dialog with ParamsCloseHandler as its close
			// check.
			elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.TableLayout(1));
			elmevio.ui.framework.CompHandle handle = cFactory.createScrollPanel(panel.getHandle(), 700, 450);
			elmevio.ui.appLogic.dialog.DialogContent content = new elmevio.ui.appLogic.dialog.DialogContent(dictionary.getFunctionParamsTitle(), handle);
			fillDialogContent(content, panel, defaultParams);
			elmevio.ui.appLogic.dialog.DialogEngine engine = new elmevio.ui.appLogic.dialog.DialogEngine(cFactory, content);
			elmevio.ui.appLogic.dialog.types.DialogResult dialogResult = elmevio.ui.appLogic.dialog.OkCancelDialog.show(pc, cFactory, dictionary.getFunctionParamsTitle(), engine, getCloseHandler(engine), dictionary);
			elmevio.odl.intf.types.query.ValueExprs result;
			if (dialogResult.isOK())
			{
				result = getResult();
			}
			else
			{
				if (dialogResult.isCANCEL())
				{
					result = null;
				}
				else
				{
					// Any dialog result other than OK or CANCEL is treated as an internal error.
					throw ocean.common.Err.errM(dialogResult);
				}
			}
			return result;
		}

		private elmevio.ui.compLib.@base.CloseHandler getCloseHandler(elmevio.ui.appLogic.dialog.DialogEngine engine)
		{
			elmevio.ui.compLib.@base.CloseHandler h = new FunctionParamsDialog.ParamsCloseHandler(this, engine);
			return h;
		}

		/// <summary>
		/// Re-reads and re-parses the current text of every field on each call, giving one option
		/// per parameter in order. For example, with constsOnly set and two texts that parse as a
		/// constant and as a binary expression, the result holds a value expression followed by the
		/// const-only error naming the second parameter.
		/// </summary>
		private elmevio.ui.appLogic.mgrs.types.ValueExprOpts getValueExprOpts()
		{
			elmevio.ui.appLogic.mgrs.types.ValueExprOpts res = elmevio.ui.appLogic.mgrs.types.ValueExprOpts.EMPTY;
			for (int i = 0; i < funcParams.Length; i++)
			{
				ocean.models.SimpleModel mParam = funcParams[i];
				ocean.common.Err.errN(mParam);
				elmevio.ui.appLogic.dialog.types.StringInput input = ((elmevio.ui.appLogic.dialog.types.StringInput)mParam.getModel().@get());
				string str = elmevio.ui.appLogic.dialog.InputHelper.getString(input);
				elmevio.odl.intf.types.query.ValueExpr ve = this.textFunc.tryParseValueExpr(str, dropEnv, names);
				if (ve == null)
				{
					// A null parse means the text is not a valid expression, and the message names
					// the parameter by its name.
					res = res.add(elmevio.ui.appLogic.mgrs.types.ValueExprOpt.createError(((string)dictionary.getBadFunctionArg(new ocean.models.ConstModel(@params.@get(i).getName())).@get())));
				}
				else
				{
					if (constsOnly && !isConst(ve))
					{
						res = res.add(elmevio.ui.appLogic.mgrs.types.ValueExprOpt.createError(((string)dictionary.getFunctionArgConst(new ocean.models.ConstModel(@params.@get(i).getName())).@get())));
					}
					else
					{
						res = res.add(elmevio.ui.appLogic.mgrs.types.ValueExprOpt.createValueExpr(ve));
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Returns the message of the first failing parameter, or null when all pass. Later errors
		/// only surface once the earlier ones are fixed.
		/// </summary>
		private string tryGetError()
		{
			elmevio.ui.appLogic.mgrs.types.ValueExprOpts opts = getValueExprOpts();
			for (int length = opts.size(), i = 0; i < length; i++)
			{
				elmevio.ui.appLogic.mgrs.types.ValueExprOpt opt = opts.@get(i);
				if (opt.isValueExpr())
				{
					continue;
				}
				if (opt.isError())
				{
					return opt.asError();
				}
				throw ocean.common.Err.errM(opt);
			}
			return null;
		}

		/// <summary>
		/// Expects every option to be a value expression and throws on an error option instead of
		/// returning a partial list.
		/// </summary>
		private elmevio.odl.intf.types.query.ValueExprs getResult()
		{
			elmevio.odl.intf.types.query.ValueExprs res = elmevio.odl.intf.types.query.ValueExprs.EMPTY;
			elmevio.ui.appLogic.mgrs.types.ValueExprOpts opts = getValueExprOpts();
			for (int length = opts.size(), i = 0; i < length; i++)
			{
				elmevio.ui.appLogic.mgrs.types.ValueExprOpt opt = opts.@get(i);
				if (opt.isValueExpr())
				{
					res = res.add(opt.asValueExpr());
					continue;
				}
				if (opt.isError())
				{
					throw ocean.common.Err.err();
				}
				throw ocean.common.Err.errM(opt);
			}
			return res;
		}

		private void fillDialogContent(elmevio.ui.appLogic.dialog.DialogContent content, elmevio.ui.framework.Panel panel, elmevio.ui.appLogic.mgrs.types.FunctionParameterArray @params)
		{
			ocean.models.ConstModel mBool = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			elmevio.ui.appLogic.dialog.InputField.Array fields = elmevio.ui.appLogic.dialog.InputField.Array.EMPTY;
			for (int i = 0; i < funcParams.Length; i++)
			{
				elmevio.ui.appLogic.mgrs.types.FunctionParameter param = @params.@get(i);
				ocean.models.SimpleModel paramM = funcParams[i];
				ocean.common.Err.errN(paramM);
				// The input field and the expression-creator button share this setter, so both
				// update funcParams[i].
				ocean.common.ArgProc paramSetter = getParamSetter(i);
				// Each field is labelled with the parameter name, uses the empty-string validator,
				// and carries the expression-creator button as its neighbour.
				elmevio.ui.appLogic.dialog.InputField inputField = elmevio.ui.appLogic.dialog.InputField.createStrWithNeighbour(paramM.getModel(), paramSetter, new ocean.models.ConstModel(param.getName()), elmevio.ui.appLogic.dialog.ValidatorHelper.getEmptyStringValidator(), FIELD_WIDTH, mBool, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content, mkExprCreatorButton(param.getType(), paramM.getModel(), paramSetter));
				fields = fields.add(inputField);
			}
			elmevio.ui.framework.CompHandle group = elmevio.ui.appLogic.comps.EditBox.createGroup(cFactory, fields, elmevio.ui.framework.types.Insets.create(0, 0, 0, 0));
			panel.add(group, elmevio.ui.framework.types.ImmOption.createNone());
		}

		private ocean.common.ArgProc getParamSetter(int i)
		{
			ocean.common.ArgProc ap = new FunctionParamsDialog.ParamSetter(this, i);
			return ap;
		}

		/// <summary>
		/// The creator reads the field through a filter that unwraps its StringInput and is typed
		/// through convertType. It hands a finished expression to ExprCreatedHandler, which stores
		/// it through exprSetter.
		/// </summary>
		private elmevio.ui.framework.CompHandle mkExprCreatorButton(elmevio.odl.intf.types.datatypes.DataType paramType, ocean.models.Model exprModel, ocean.common.ArgProc exprSetter)
		{
			elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM exprCreatorMM = new FunctionParamsDialog.ExprCreatedHandler(this, exprSetter);
			ocean.models.Model exprOptM = new ocean.models.FilterModel(exprModel, new FunctionParamsDialog.StringInputFilter(this));
			elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf p = ecFactory.create(new ocean.models.ConstModel(dropEnv));
			elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr mgr = new elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr(exprOptM, exprCreatorMM, pc, cFactory, elmevio.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, dictionary, p, convertType(paramType));
			elmevio.ui.compLib.@base.Action action = mgr.creatorAction;
			// The creator's action is copied field by field into a new Action, which is then
			// placed on a toolbar button.
			elmevio.ui.compLib.@base.Action newAction = new elmevio.ui.compLib.@base.Action(action.handler, action.image, action.shortcut, action.label, action.enabled, action.selectedOrNull);
			elmevio.ui.framework.CompHandle h = cFactory.createToolbarButton(newAction, elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
			return h;
		}

		/// <summary>
		/// Only a constant value counts as constant. Each listed compound or reference kind returns
		/// false, including parentheses around a constant, and an unlisted kind throws.
		/// </summary>
		private bool isConst(elmevio.odl.intf.types.query.ValueExpr expr)
		{
			if (expr.isConstVal())
			{
				return true;
			}
			if (expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isAttribute() || expr.isValueRef() || expr.isValueRef() || expr.isAggregation() || expr.isCmpMany() || expr.isExists() || expr.isCount() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isForExpr() || expr.isAggregationWithRef() || expr.isCmpManyWithRef() || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isHierarchyExpr())
			{
				return false;
			}
			throw ocean.common.Err.errM(expr);
		}

		/// <summary>
		/// Maps the five supported parameter types to the matching creator return type. An error
		/// type throws Err.err(), and any other type throws with the type attached.
		/// </summary>
		public static elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType convertType(elmevio.odl.intf.types.datatypes.DataType paramType)
		{
			if (paramType.isInteger())
			{
				return elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createInteger();
			}
			if (paramType.isBoolean())
			{
				return elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createBoolean();
			}
			if (paramType.isDecimal())
			{
				return elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createDecimal();
			}
			if (paramType.isString())
			{
				return elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createString();
			}
			if (paramType.isDatetime())
			{
				return elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createDatetime();
			}
			if (paramType.isError())
			{
				throw ocean.common.Err.err();
			}
			throw ocean.common.Err.errM(paramType);
		}

		/// <summary>
		/// Close check for the dialog. It returns true when every parameter parses (and is constant
		/// if required), and otherwise puts the first error in the dialog header and returns false.
		/// </summary>
		public class ParamsCloseHandler : elmevio.ui.compLib.@base.CloseHandler
		{
			private FunctionParamsDialog dialog;

			public readonly elmevio.ui.appLogic.dialog.DialogEngine engine;

			public virtual bool close()
			{
				string msg = dialog.tryGetError();
				bool res;
				if (msg == null)
				{
					res = true;
				}
				else
				{
					engine.setHeaderError(msg);
					res = false;
				}
				return res;
			}

			public ParamsCloseHandler(FunctionParamsDialog dialog, elmevio.ui.appLogic.dialog.DialogEngine engine)
			{
				this.dialog = dialog;
				this.engine = engine;
			}
		}

		/// <summary>
		/// Writes a value into the parameter model at index. It is used by the input field and,
		/// through ExprCreatedHandler, by the expression creator.
		/// </summary>
		public class ParamSetter : ocean.common.ArgProc
		{
			private FunctionParamsDialog dialog;

			public readonly int index;

			public virtual void run(object param)
			{
				ocean.models.SimpleModel model = dialog.funcParams[index];
				ocean.common.Err.errN(model);
				model.set(param);
			}

			public ParamSetter(FunctionParamsDialog dialog, int index)
			{
				this.dialog = dialog;
				this.index = index;
			}
		}

		public class ExprCreatedHandler : elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM
		{
			private FunctionParamsDialog dialog;

			public readonly ocean.common.ArgProc exprSetter;

			/// <summary>
			/// Wraps the created expression text as a valid StringInput, the same form the
			/// constructor seeds, before it is stored.
			/// </summary>
			public virtual void created(string expression)
			{
				exprSetter.run(elmevio.ui.appLogic.dialog.types.StringInput.createValid(expression));
			}

			public ExprCreatedHandler(FunctionParamsDialog dialog, ocean.common.ArgProc exprSetter)
			{
				this.dialog = dialog;
				this.exprSetter = exprSetter;
			}
		}

		public class StringInputFilter : ocean.models.Filter
		{
			private FunctionParamsDialog dialog;

			/// <summary>
			/// Read-side filter for the creator that unwraps the field's StringInput into its raw
			/// content. It casts, so the model must hold a StringInput.
			/// </summary>
			public virtual object filter(object o)
			{
				object res = elmevio.ui.appLogic.dialog.InputHelper.getAnything(((elmevio.ui.appLogic.dialog.types.StringInput)o));
				return res;
			}

			public StringInputFilter(FunctionParamsDialog dialog)
			{
				this.dialog = dialog;
			}
		}
	}
}
