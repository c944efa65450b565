/*
 * Builds the editor row for one basic filter condition over a SimpleModel holding a BasicFilterM.
 * The operation combo box and each argument text box see that one model through filters, and their
 * setters write a whole new BasicFilterM back. The operation, the argument texts and which boxes
 * are enabled therefore all come from the same value. createBasicFModel builds that model from an
 * existing condition, and createFilter builds the row over it. Operation names from
 * FilterOperationHelper are turned into typed editor kinds by the type of the filtered field.
 */
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.filter.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using ArgType = elmevio.ui.appLogic.filter.types.ArgType;
using Dictionary = elmevio.ui.lang.Dictionary;

namespace elmevio.ui.appLogic.filter
{
	/// <summary>
	/// One basic condition of a filter as a row: the operation, chosen from those the field's type
	/// offers, and a text field for each value the operation takes (fields beyond its count are
	/// disabled). The row edits a BasicFilterM held in its SimpleModel; FilterValidator reads and
	/// checks it when the dialog is confirmed.
	/// </summary>
	public class FilterExprComp
	{
		private const int ARG_COLUMNS = 12;
		private const int OPERATION_WIDTH = 150;

		/// <summary>
		/// The one model the whole row reads and writes; every setter replaces its BasicFilterM as
		/// a whole.
		/// </summary>
		private readonly SimpleModel filterSM;
		private readonly Dictionary dictionary;

		private FilterExprComp(SimpleModel filterSM, Dictionary dictionary)
		{
			this.filterSM = filterSM;
			this.dictionary = dictionary;
		}

		/// <summary>
		/// The editor model of an existing condition: its operation as an editor kind and each of
		/// its values printed back to text, read as a value, a parameter or an expression.
		/// </summary>
		public static SimpleModel createBasicFModel(BasicFilterField arg, FilterExprOp op, FilterMgr.EntityFunc entityFunc)
		{
			// For each argument the operation takes, the value is printed back to text through
			// entityFunc. It is then read again with the argument type the operation expects at
			// that place, adding one argument per step.
			FilterExprOpArgs args = FilterExprOpArgs.EMPTY;
			for (int i = 0, n = FilterOperationHelper.getNumArgs(op); i < n; i++)
			{
				string text = entityFunc.print(FilterOperationHelper.getArg(i, op));
				args = args.add(FilterArgHelper.convertToFilterExprOpArg(text, FilterArgHelper.getArgType(op, i)));
			}
			// convert gives the editor kind of the operation for this field.
			return new SimpleModel(BasicFilterM.create(arg, FilterOperationHelper.convert(op, arg), args));
		}

		/// <summary>
		/// The row for filterM, with labelOrNull in front of it when given.
		/// </summary>
		public static CompHandle createFilter(ParentComp pc, CompsFactory cFactory, SimpleModel filterM, Model labelOrNull, FilterMgr.EntityFunc entityFunc, Dictionary dictionary, ExpressionCreatorIntf ecIntf)
		{
			FilterExprComp comp = new FilterExprComp(filterM, dictionary);
			BasicFilterM init = (BasicFilterM) filterM.get();
			// Room for the label when given, the combo box and MAX_ARGS text boxes, all in one row
			// with 5 between them.
			int cols = FilterOperationHelper.MAX_ARGS + 1 + (labelOrNull != null ? 1 : 0);
			Panel panel = FrameworkCreator.createPanel(new UniLayout(cols, 1, 5, 0));
			if (labelOrNull != null)
			{
				CompsHelper.addToPanel(panel, cFactory.createTextLabel(labelOrNull));
			}

			// The list of operations is fixed when the row is built, from the field of the initial
			// condition.
			Model valuesM = new ConstModel(getOperations(init.getArg()));
			// The combo box shows the model's current operation, and a choice is written through
			// OperationSetter.
			Model selectedM = new FilterModel(filterM.getModel(), new OperationFilter());
			ListAction action = new ListAction(new OperationSetter(comp), new ConstModel(java.lang.Boolean.TRUE), selectedM, valuesM, new OperationNameFilter(dictionary));
			CompsHelper.addToPanel(panel, cFactory.createComboBox(action, CompsHelper.EMPTY_PROC, OPERATION_WIDTH));

			// A box is created for every possible argument. ArgEnabledFilter disables those past
			// the current operation's count, and their text reads as empty.
			for (int i = 0; i < FilterOperationHelper.MAX_ARGS; i++)
			{
				Model textM = new FilterModel(filterM.getModel(), new ArgTextFilter(i));
				Model enabledM = new FilterModel(filterM.getModel(), new ArgEnabledFilter(i));
				CompsHelper.addToPanel(panel, cFactory.createTextBox(1, ARG_COLUMNS, textM, new ArgTextSetter(comp, i), enabledM));
			}
			return panel.getHandle();
		}

		/// <summary>
		/// The operations the field's type offers, as editor kinds; "none" comes first, for a row
		/// with no operation chosen yet.
		/// </summary>
		private static object[] getOperations(BasicFilterField arg)
		{
			// A field used for existence gets its own set of operation names, which toKind maps to
			// existence operations.
			DataType type = FilterArgHelper.getType(arg);
			bool isExist = FilterArgHelper.isExist(arg);
			object[] names = FilterOperationHelper.getOperationsForType(type, isExist);
			object[] result = new object[names.Length + 1];
			// Slot 0 holds none, so a row with no operation chosen still matches an entry.
			result[0] = FilterExprOpKindOption.createNone();
			for (int i = 0; i < names.Length; i++)
			{
				result[i + 1] = FilterExprOpKindOption.createOp(toKind((string) names[i], type, isExist));
			}
			return result;
		}

		/// <summary>
		/// The editor kind of an operation name of getOperationsForType for the field's type.
		/// </summary>
		private static FilterExprOpKind toKind(string name, DataType type, bool isExist)
		{
			FilterExprOpKind result;
			// Integer and decimal fields share the number operations. The names are matched
			// exactly, so a name with no case for the type ends in an error.
			if (type.isInteger() || type.isDecimal())
			{
				result = FilterExprOpKind.createNumberOp(toNumberKind(name));
			}
			else if (type.isBoolean())
			{
				// Only "ISTRUE" and "ISNOTEMPTY" map to the true kind and every other name maps to
				// false; the same kinds serve existence fields.
				BooleanOpKind kind = name.Equals("ISTRUE") || name.Equals("ISNOTEMPTY") ? BooleanOpKind.createIsTrue() : BooleanOpKind.createIsFalse();
				result = isExist ? FilterExprOpKind.createExistOp(kind) : FilterExprOpKind.createBooleanOp(kind);
			}
			else if (type.isString())
			{
				result = FilterExprOpKind.createStringOp(toStringKind(name));
			}
			else if (type.isDatetime())
			{
				result = FilterExprOpKind.createDateOp(toDateKind(name));
			}
			else
			{
				// Types other than number, boolean, string and date have no operations here.
				throw Err.errM(type);
			}
			return result;
		}

		private static NumberOpKind toNumberKind(string name)
		{
			switch (name)
			{
				case "POSITIVE": return NumberOpKind.createPositive();
				case "NEGATIVE": return NumberOpKind.createNegative();
				case "ZERO": return NumberOpKind.createZero();
				case "BETWEEN": return NumberOpKind.createBetween();
				case "EQUAL": return NumberOpKind.createEqual();
				case "GT": return NumberOpKind.createGt();
				case "LT": return NumberOpKind.createLt();
				case "GTEQUAL": return NumberOpKind.createGtEqual();
				case "LTEQUAL": return NumberOpKind.createLtEqual();
				case "NOTEQUAL": return NumberOpKind.createNotEqual();
				default: throw Err.err(name);
			}
		}

		private static StringOpKind toStringKind(string name)
		{
			switch (name)
			{
				case "EQUAL": return StringOpKind.createEqual();
				case "STARTSWITH": return StringOpKind.createStartsWith();
				case "ENDSWITH": return StringOpKind.createEndsWith();
				case "CONTAINS": return StringOpKind.createContains();
				case "GT": return StringOpKind.createGt();
				case "GTEQUAL": return StringOpKind.createGtEqual();
				case "LT": return StringOpKind.createLt();
				case "LTEQUAL": return StringOpKind.createLtEqual();
				case "NOTEQUAL": return StringOpKind.createNotEqual();
				default: throw Err.err(name);
			}
		}

		private static DateOpKind toDateKind(string name)
		{
			switch (name)
			{
				case "BETWEEN": return DateOpKind.createBetween();
				case "AFTER": return DateOpKind.createAfter();
				case "BEFORE": return DateOpKind.createBefore();
				case "YEAR": return DateOpKind.createYear();
				case "MONTH": return DateOpKind.createMonth();
				case "EQUAL": return DateOpKind.createEqual();
				case "NOTEQUAL": return DateOpKind.createNotEqual();
				default: throw Err.err(name);
			}
		}

		private static int getNumArgs(FilterExprOpKindOption op)
		{
			// With no operation chosen there are no arguments, so every argument box is disabled.
			return op.isOp() ? FilterOperationHelper.getNumArgs(op.asOp()) : 0;
		}

		private BasicFilterM get()
		{
			return (BasicFilterM) filterSM.get();
		}

		private class OperationFilter : Filter
		{
			public virtual object filter(object o)
			{
				// The combo selection is the condition's operation option.
				return ((BasicFilterM) o).getOp();
			}
		}

		private class OperationNameFilter : Filter
		{
			private readonly Dictionary dictionary;

			public OperationNameFilter(Dictionary dictionary)
			{
				this.dictionary = dictionary;
			}

			public virtual object filter(object o)
			{
				// The text shown for each combo entry, including none, comes from the dictionary.
				return FilterOperationHelper.getOperationName((FilterExprOpKindOption) o, dictionary);
			}
		}

		/// <summary>
		/// A new operation keeps the values typed so far where their type still fits and starts
		/// the others empty; values beyond its count are dropped.
		/// </summary>
		private class OperationSetter : ArgProc
		{
			private readonly FilterExprComp comp;

			public OperationSetter(FilterExprComp comp)
			{
				this.comp = comp;
			}

			public virtual void run(object o)
			{
				// Example: the old condition has two arguments and the new operation takes one.
				// Argument 0 is kept if its type equals the new one, otherwise it starts empty,
				// and old argument 1 is dropped. Choosing none leaves no arguments.
				FilterExprOpKindOption op = (FilterExprOpKindOption) o;
				BasicFilterM old = comp.get();
				FilterExprOpArgs args = FilterExprOpArgs.EMPTY;
				for (int i = 0, n = getNumArgs(op); i < n; i++)
				{
					ArgType type = FilterArgHelper.getArgType(op.asOp(), i);
					// Default for a new or mismatched argument: empty text taken as a plain value.
					FilterExprOpArg arg = FilterExprOpArg.create(type, "", ArgumentKind.createValue());
					if (i < old.getArgs().size() && old.getArgs().get(i).getArgType().eq(type))
					{
						arg = old.getArgs().get(i);
					}
					args = args.add(arg);
				}
				// The operation and the arguments change in one set, so the boxes never show the
				// old operation's arguments with the new one.
				comp.filterSM.set(old.setOp(op).setArgs(args));
			}
		}

		private class ArgTextFilter : Filter
		{
			private readonly int i;

			public ArgTextFilter(int i)
			{
				this.i = i;
			}

			public virtual object filter(object o)
			{
				FilterExprOpArgs args = ((BasicFilterM) o).getArgs();
				// Boxes past the argument count show empty text.
				return i < args.size() ? args.get(i).getValue() : "";
			}
		}

		private class ArgEnabledFilter : Filter
		{
			private readonly int i;

			public ArgEnabledFilter(int i)
			{
				this.i = i;
			}

			public virtual object filter(object o)
			{
				// Enabled exactly while the condition has an argument at this place.
				return i < ((BasicFilterM) o).getArgs().size() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			}
		}

		private class ArgTextSetter : ArgProc
		{
			private readonly FilterExprComp comp;
			private readonly int i;

			public ArgTextSetter(FilterExprComp comp, int i)
			{
				this.comp = comp;
				this.i = i;
			}

			public virtual void run(object o)
			{
				BasicFilterM old = comp.get();
				FilterExprOpArgs args = old.getArgs();
				// Text typed into a box past the argument count is ignored; otherwise only the
				// argument at this place gets the new text.
				if (i < args.size())
				{
					comp.filterSM.set(old.setArgs(args.put(i, args.get(i).setValue((string) o))));
				}
			}
		}
	}
}
