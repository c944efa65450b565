using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using ocean.common;
using ocean.models;
using zalvoza.ocean.datatypes;

namespace elmevio.ui.appLogic.dialog
{
	/// <summary>
	/// One input of a dialog as EditBox lays it out: a text field (one line, an area or a
	/// password), a drop-down or a custom component, with its label and an optional neighbour
	/// beside or below it. A text field shows the text of its input (StringInput or IntInput),
	/// checks what is typed with its validator, hands the resulting input state to the caller's
	/// setter, and registers the input with the dialog content, so that OK stays disabled and the
	/// header shows the error while the input is not valid.
	/// </summary>
	public class InputField
	{
		private const int TEXT = 0;
		private const int PASSWORD = 1;
		private const int DROP_DOWN = 2;
		private const int CUSTOM = 3;

		private readonly int kind;
		private readonly Model labelOrNull;
		private readonly Model textModel;
		private readonly ArgProc textSetter;
		private readonly Model enabled;
		private readonly int rows;
		private readonly int cols;
		private readonly ListAction actionOrNull;
		private readonly CompHandle customOrNull;
		private readonly CompHandle neighbourOrNull;
		private readonly NeighbourOrient orient;
		private Proc focusTransferOrNull;

		private InputField(int kind, Model labelOrNull, Model textModel, ArgProc textSetter, Model enabled, int rows, int cols, ListAction actionOrNull, CompHandle customOrNull, CompHandle neighbourOrNull, NeighbourOrient orient)
		{
			this.kind = kind;
			this.labelOrNull = labelOrNull;
			this.textModel = textModel;
			this.textSetter = textSetter;
			this.enabled = enabled;
			this.rows = rows;
			this.cols = cols;
			this.actionOrNull = actionOrNull;
			this.customOrNull = customOrNull;
			this.neighbourOrNull = neighbourOrNull;
			this.orient = orient;
			this.focusTransferOrNull = null;
		}

		/// <summary>
		/// A text field over a StringInput model; setter receives the StringInput that the typed
		/// text gives.
		/// </summary>
		private static InputField createText(int kind, Model model, ArgProc setter, Model labelOrNull, StringValidator validator, int rows, int cols, Model enabled, ToStringFilter filter, DialogContent content, CompHandle neighbourOrNull, NeighbourOrient orient)
		{
			content.addInput(model, enabled, InputFiledType.createString());
			Model text = new FilterModel(model, new StringTextFilter(filter));
			ArgProc textSetter = new StringTextSetter(validator, setter);
			return new InputField(kind, labelOrNull, text, textSetter, enabled, rows, cols, null, null, neighbourOrNull, orient);
		}

		public static InputField createStr(Model model, ArgProc setter, Model labelOrNull, StringValidator validator, int cols, Model enabled, ToStringFilter filter, DialogContent content)
		{
			return createText(TEXT, model, setter, labelOrNull, validator, 1, cols, enabled, filter, content, null, NeighbourOrient.createRight());
		}

		public static InputField createStrWithNeighbour(Model model, ArgProc setter, Model labelOrNull, StringValidator validator, int cols, Model enabled, ToStringFilter filter, DialogContent content, CompHandle neighbour)
		{
			return createText(TEXT, model, setter, labelOrNull, validator, 1, cols, enabled, filter, content, neighbour, NeighbourOrient.createRight());
		}

		public static InputField createStrWithBottomNeighbour(Model model, ArgProc setter, Model labelOrNull, StringValidator validator, int cols, Model enabled, ToStringFilter filter, DialogContent content, CompHandle neighbour)
		{
			return createText(TEXT, model, setter, labelOrNull, validator, 1, cols, enabled, filter, content, neighbour, NeighbourOrient.createBottom());
		}

		public static InputField createArea(Model model, ArgProc setter, Model labelOrNull, StringValidator validator, int rows, int cols, Model enabled, ToStringFilter filter, DialogContent content)
		{
			return createText(TEXT, model, setter, labelOrNull, validator, rows, cols, enabled, filter, content, null, NeighbourOrient.createRight());
		}

		public static InputField createPassword(Model model, ArgProc setter, Model labelOrNull, StringValidator validator, int cols, Model enabled, ToStringFilter filter, DialogContent content)
		{
			return createText(PASSWORD, model, setter, labelOrNull, validator, 1, cols, enabled, filter, content, null, NeighbourOrient.createRight());
		}

		/// <summary>
		/// A text field over an IntInput model; setter receives the IntInput that the typed text
		/// gives.
		/// </summary>
		public static InputField createIntWithNeighbour(Model model, ArgProc setter, Model labelOrNull, StringValidator validator, int cols, Model enabled, ToStringFilter filter, DialogContent content, CompHandle neighbour)
		{
			content.addInput(model, enabled, InputFiledType.createInt());
			Model text = new FilterModel(model, new IntTextFilter());
			ArgProc textSetter = new IntTextSetter(validator, setter);
			return new InputField(TEXT, labelOrNull, text, textSetter, enabled, 1, cols, null, null, neighbour, NeighbourOrient.createRight());
		}

		/// <summary>
		/// A drop-down of the values valuesM holds, shown through filter; choosing one runs setter.
		/// </summary>
		public static InputField createDropDown(Model selectedM, ArgProc setter, Model labelOrNull, int width, Model enabled, Filter filter, Model valuesM)
		{
			ListAction action = new ListAction(setter, enabled, selectedM, valuesM, filter);
			return new InputField(DROP_DOWN, labelOrNull, selectedM, setter, enabled, 1, width, action, null, null, NeighbourOrient.createRight());
		}

		public static InputField createCustom(CompHandle comp, Model labelOrNull)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			return new InputField(CUSTOM, labelOrNull, null, null, enabled, 1, 0, null, comp, null, NeighbourOrient.createRight());
		}

		public virtual Model tryGetLabel()
		{
			return labelOrNull;
		}

		/// <summary>
		/// The text the field shows.
		/// </summary>
		public virtual Model getModel()
		{
			return textModel;
		}

		/// <summary>
		/// Takes the text typed into the field.
		/// </summary>
		public virtual ArgProc getSetter()
		{
			return textSetter;
		}

		public virtual Model getEnabled()
		{
			return enabled;
		}

		public virtual int getRows()
		{
			return rows;
		}

		public virtual int getCols()
		{
			return cols;
		}

		public virtual bool isPassword()
		{
			return kind == PASSWORD;
		}

		public virtual bool isDropDown()
		{
			return kind == DROP_DOWN;
		}

		public virtual ListAction getAction()
		{
			Err.errN(actionOrNull);
			return actionOrNull;
		}

		public virtual CompHandle tryGetCustomComp()
		{
			return customOrNull;
		}

		public virtual CompHandle tryGetNeighbour()
		{
			return neighbourOrNull;
		}

		public virtual NeighbourOrient getNeighbourOrient()
		{
			return orient;
		}

		public virtual void setFocusTransfer(Proc focusTransfer)
		{
			this.focusTransferOrNull = focusTransfer;
		}

		/// <summary>
		/// Moves the focus into the field; null until EditBox has built it.
		/// </summary>
		public virtual Proc tryGetFocusTransfer()
		{
			return focusTransferOrNull;
		}

		/// <summary>
		/// A valid input shows its value through the filter, an invalid one the text typed.
		/// </summary>
		private class StringTextFilter : Filter
		{
			private readonly ToStringFilter toString;

			public StringTextFilter(ToStringFilter toString)
			{
				this.toString = toString;
			}

			public virtual object filter(object o)
			{
				StringInput input = (StringInput) o;
				return input.isValid() ? toString.makeString(input.asValid()) : InputHelper.getAnything(input);
			}
		}

		private class StringTextSetter : ArgProc
		{
			private readonly StringValidator validator;
			private readonly ArgProc setter;

			public StringTextSetter(StringValidator validator, ArgProc setter)
			{
				this.validator = validator;
				this.setter = setter;
			}

			public virtual void run(object o)
			{
				string text = (string) o;
				ValidationResult result = validator.validateStr(text);
				StringInput input;
				if (result.isValid() || result.isIgnored())
				{
					input = StringInput.createValid(text);
				}
				else if (result.isSemInvalid())
				{
					object invalid = result.asSemInvalid();
					input = invalid is InvalidString ? StringInput.createSemInvalid((InvalidString) invalid) : StringInput.mkSemInvalid(errorOf(invalid), text);
				}
				else if (result.isSynInvalid())
				{
					input = StringInput.createSynInvalid(result.asSynInvalid());
				}
				else
				{
					throw Err.errM(result);
				}
				setter.run(input);
			}
		}

		private class IntTextFilter : Filter
		{
			public virtual object filter(object o)
			{
				IntInput input = (IntInput) o;
				string rval;
				if (input.isValid())
				{
					rval = input.asValid().getStrValue();
				}
				else if (input.isSemInvalid())
				{
					rval = input.asSemInvalid().getStrValue();
				}
				else if (input.isSynInvalid())
				{
					rval = input.asSynInvalid().getValue();
				}
				else
				{
					throw Err.errM(input);
				}
				return rval;
			}
		}

		private class IntTextSetter : ArgProc
		{
			private readonly StringValidator validator;
			private readonly ArgProc setter;

			public IntTextSetter(StringValidator validator, ArgProc setter)
			{
				this.validator = validator;
				this.setter = setter;
			}

			public virtual void run(object o)
			{
				string text = (string) o;
				ValidationResult result = validator.validateStr(text);
				java.lang.Integer number = ValidatorHelper.tryParseInt(text);
				IntInput input;
				if (result.isValid() || result.isIgnored())
				{
					object valid = result.isValid() ? result.asValid() : null;
					if (valid is ValidInt)
						input = IntInput.createValid((ValidInt) valid);
					else if (number != null)
						input = IntInput.mkValid(number.intValue(), text);
					else
						input = IntInput.mkSynInvalid("", text);
				}
				else if (result.isSemInvalid())
				{
					object invalid = result.asSemInvalid();
					if (invalid is InvalidInt)
						input = IntInput.createSemInvalid((InvalidInt) invalid);
					else if (number != null)
						input = IntInput.mkSemInvalid(errorOf(invalid), number.intValue(), text);
					else
						input = IntInput.mkSynInvalid(errorOf(invalid), text);
				}
				else if (result.isSynInvalid())
				{
					input = IntInput.createSynInvalid(result.asSynInvalid());
				}
				else
				{
					throw Err.errM(result);
				}
				setter.run(input);
			}
		}

		/// <summary>
		/// The message of an invalid result that is not of the input's own kind.
		/// </summary>
		private static string errorOf(object invalid)
		{
			if (invalid is InvalidString)
				return ((InvalidString) invalid).getError();
			if (invalid is InvalidInt)
				return ((InvalidInt) invalid).getError();
			if (invalid is Invalid)
				return ((Invalid) invalid).getError();
			return invalid.ToString();
		}

		/// <summary>
		/// The inputs of one EditBox group, in order.
		/// </summary>
		public class Array
		{
			public static readonly Array EMPTY = new Array(ObjectArray.ZERO);

			private readonly ObjectArray arr;

			private Array(ObjectArray arr)
			{
				this.arr = arr;
			}

			public virtual int size()
			{
				return arr.size();
			}

			public virtual InputField get(int ix)
			{
				return (InputField) arr.get(ix);
			}

			public virtual Array add(InputField field)
			{
				Err.errN(field);
				return new Array(arr.add(field));
			}
		}
	}
}
