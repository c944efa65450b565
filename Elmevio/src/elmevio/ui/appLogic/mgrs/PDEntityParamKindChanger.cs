/*
 * Builds a toolbar combo for choosing an input kind (combo box or input field) and sends every
 * chosen kind through the supplied setter. The values model holds the supported kinds and the
 * selected model holds the current one. A filter turns the current kind into the action the combo
 * shows, and clicking that action moves to the next supported kind. The menu always lists combo
 * box first, then input field, and each entry switches to its kind only when that kind is
 * supported and differs from the current one.
 */
using ocean.common;
using ocean.models;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.lang;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.types;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// If the comp was designed to set a PromptArg KIND type, kind containing supported kinds values must be passed through values model
	/// Selected kind's label is not changeable.
	/// </summary>
	public class PDEntityParamKindChanger
	{
		private static readonly Proc EMPTY_PROC = ocean.@base.Util.EMPTY_PROC;
		private static readonly Model TRUE_M = ocean.@base.Util.TRUE_M;

		private readonly Model values;
		private readonly Model selected;
		private readonly ArgProc setter;
		private readonly CompHandle handle;
		private readonly Dictionary dictionary;

		private static readonly ImageOption VALUE_LIST_IMAGE = ImageOption.createImage(FrameworkCreator.createImage(elmevio.ui.appLogic.resources.Icons.LIST));
		private static readonly ImageOption VALUE_IMAGE = ImageOption.createImage(FrameworkCreator.createImage(elmevio.ui.appLogic.resources.Icons.VALUE));
		private readonly Proc nextKindProc;

		public PDEntityParamKindChanger(Model values, Model selectedKind, ArgProc setter, elmevio.ui.compLib.@base.CompsFactory factory, Dictionary dictionary)
		{
			this.values = values;
			this.selected = selectedKind;
			this.setter = setter;
			this.dictionary = dictionary;
			// Assigned before the filter model and the combo are built, because
			// SelectedActionFilter reads this field each time it builds the displayed action.
			nextKindProc = createNextKindProc();
			Model selectedAction = createSelectedAction();
			ArgProc selectedActionSetter = createSelectedActionSetter();
			Menu menu = createValuesMenu();

			// The combo's own setter is SelectedActionSetter, whose run does nothing, so kind
			// changes happen only through NextKindProc and ChangeKindProc.
			handle = factory.createToolbarCombo(selectedAction, selectedActionSetter, menu, EMPTY_PROC);
		}
		public static CompHandle createArgKindComp(Model values, Model selectedKind, ArgProc setter, elmevio.ui.compLib.@base.CompsFactory cFactory, Dictionary dictionary)
		{
			PDEntityParamKindChanger picker = new PDEntityParamKindChanger(values, selectedKind, setter, cFactory, dictionary);
			CompHandle cHandle = picker.getHandle();
			return cHandle;
		}

		/// <returns> combo box component </returns>
		private CompHandle getHandle()
		{
			return handle;
		}

		private Proc createNextKindProc()
		{
			return new NextKindProc(this);
		}
			
		/// <summary>
		/// Finds the current kind, steps one past it and wraps with modulo. For example, with
		/// [combo box, input field] and input field current, the match is at 1, i becomes 2, and 2
		/// % 2 gives combo box. When no match exists the loop ends with i equal to size, so the
		/// first kind is returned. The list must not be empty.
		/// </summary>
		private InputKind getNextKind(InputKindArray kinds, InputKind kind)
		{
			Err.ensure(kinds.size() > 0);
			int i = 0;
			for (; i < kinds.size(); i++)
			{
				if (equalKinds(kinds.get(i), kind))
				{
					i++;
					break;
				}
			}
			return kinds.get(i % kinds.size());
		}

		/* View Actions Model/Controller */
		private Model createSelectedAction()
		{
			Filter filter = new SelectedActionFilter(this);
			Model model = new FilterModel(selected, filter);
			return model;
		}

		private ArgProc createSelectedActionSetter()
		{
			return new SelectedActionSetter(this);
		}
			
		private Menu createValuesMenu()
		{
			Menu.ItemArray items = Menu.ItemArray.ZERO;
			items = items.add(new Menu.Item(createActionForKind(InputKind.createComboBox())));
			items = items.add(new Menu.Item(createActionForKind(InputKind.createInputField())));
			return new Menu(items);
		}

		private Action createActionForKind(InputKind kind)
		{
			Action action = new Action(createChangeKindProc(kind), getImage(kind), Shortcut.createNone(), getLabelForKind(kind), TRUE_M, new ConstModel(BoolOption.createNone()));
			return action;
		}

		private Proc createChangeKindProc(InputKind kind)
		{
			return new ChangeKindProc(this, kind);
		}

		/// <summary>
		/// Returns the list's own instance that matches by category, or null when the kind is not
		/// supported, in which case ChangeKindProc does nothing.
		/// </summary>
		private InputKind tryGetKind(InputKindArray kinds, InputKind kind)
		{
			for (int i = 0; i < kinds.size(); i++)
			{
				InputKind k = kinds.get(i);
				if (equalKinds(k, kind))
				{
					return k;
				}
			}
			return null;
		}

		/// <summary>
		/// Compares only the category of the two kinds. A first kind that is neither an input field
		/// nor a combo box throws.
		/// </summary>
		private static bool equalKinds(InputKind kind, InputKind kind2)
		{
			bool eqKinds;
			if (kind.isInputField())
			{
				eqKinds = kind2.isInputField();
			}
			else if (kind.isComboBox())
			{
				eqKinds = kind2.isComboBox();
			}
			else
			{
				throw Err.errM(kind);
			}
			return eqKinds;
		}

		/// <summary>
		/// Only the two known kinds have an image; any other kind throws.
		/// </summary>
		private ImageOption getImage(InputKind kind)
		{
			ImageOption img;
			if (kind.isComboBox())
			{
				img = VALUE_LIST_IMAGE;
			}
			else if (kind.isInputField())
			{
				img = VALUE_IMAGE;
			}
			else
			{
				throw Err.errM(kind);
			}
			return img;
		}

		/// <summary>
		/// Returns a label model from the dictionary rather than a fixed string. Other kinds throw.
		/// </summary>
		private Model getLabelForKind(InputKind kind)
		{
			Model label;
			if (kind.isInputField())
			{
				label = dictionary.getPdValueArgKind();
			}
			else if (kind.isComboBox())
			{
				label = dictionary.getPdValueListArgKind();
			}
			else
			{
				throw Err.errM(kind);
			}
			return label;
		}
        
		 //----------------------------------------------------------------------
		 // INNER CLASSES
		 //----------------------------------------------------------------------

		public class EmptyProc : Proc {

			public EmptyProc(){}

			public virtual void run()
			{
			}

		}

		public class NextKindProc : Proc {

			private PDEntityParamKindChanger changer;

			public NextKindProc(PDEntityParamKindChanger a){this.changer = a;}

			public virtual void run()
			{
				// The casts assume values holds an InputKindArray and selected holds an InputKind.
				InputKindArray kinds = (InputKindArray) changer.values.get();
				InputKind selectedKind = (InputKind) changer.selected.get();
				changer.setter.run(changer.getNextKind(kinds, selectedKind));
			}

		}

		public class SelectedActionFilter : Filter {

			private PDEntityParamKindChanger changer;

			public SelectedActionFilter(PDEntityParamKindChanger a){this.changer = a;}

			/// <summary>
			/// Maps the current kind to an action that shows that kind's label and image, while
			/// running it advances to the next kind.
			/// </summary>
			public virtual object filter(object o)
			{
				InputKind kind = (InputKind) o;
				Action action = new Action(changer.nextKindProc, changer.getLabelForKind(kind), changer.getImage(kind));
				return action;
			}
			
		}

		public class SelectedActionSetter : ArgProc {

			private PDEntityParamKindChanger changer;

			public SelectedActionSetter(PDEntityParamKindChanger a){this.changer = a;}

			public virtual void run(object param)
			{
				/* Never activated action */
			}
			
		}

		public class ChangeKindProc : Proc {

			private PDEntityParamKindChanger changer;

			public ChangeKindProc(PDEntityParamKindChanger a, InputKind param1)
			{
				this.changer = a;
				this.kind = param1;
			}

			public readonly InputKind kind;
			public virtual void run()
			{
				// The menu offers both kinds whether or not values lists them, so support is
				// checked here when the action runs.
				elmevio.ui.appLogic.mgrs.types.InputKindArray kinds = (elmevio.ui.appLogic.mgrs.types.InputKindArray) changer.values.get();
				InputKind newKind = changer.tryGetKind(kinds, kind);
				InputKind currentKind = (InputKind) changer.selected.get();
				// Checking equality with the current kind keeps a reselection from calling the
				// setter.
				if (newKind != null && !currentKind.eq(newKind))
				{
					changer.setter.run(newKind);
				}
			}
			
		}
	}
}
