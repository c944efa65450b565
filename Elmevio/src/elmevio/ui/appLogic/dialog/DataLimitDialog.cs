/*
 * Builds a modal OK/Cancel dialog in which the user picks a data limit, either fetching everything
 * or capping the row count. The constructor turns the incoming DataLimit into a DataLimitInputs
 * value held in dataLimitSM. fillMainPanel and createRowLimitPanel wire a radio button group and
 * an integer edit box to filtered views of that model. Their setters write back by reading the
 * current inputs, replacing one part and calling set. tryShow displays the dialog and, on OK,
 * getDataLimit converts the model back into a DataLimit; on Cancel it returns null.
 */
namespace elmevio.ui.appLogic.dialog
{
	using System;
	using com.ms.vjsharp.util;
	using elmevio.odl.intf.types.query;
	using elmevio.ui.appLogic.comps;
	using elmevio.ui.appLogic.comps.types;
	using elmevio.ui.appLogic.helpers;
	using elmevio.ui.appLogic.layouts;
	using elmevio.ui.appLogic.mgrs.types;
	using elmevio.ui.compLib.@base;
	using elmevio.ui.framework;
	using elmevio.ui.framework.types;
	using elmevio.ui.lang;
	using ocean.common;
	using ocean.models;

	public class DataLimitDialog
	{
		/// <summary>
		/// Single source of truth for the dialog's state; both the kind selection and the row count
		/// are read from it and written back to it.
		/// </summary>
		private readonly SimpleModel dataLimitSM;

		private readonly CompsFactory cf;
		private readonly DialogContent content;

		private readonly Dictionary dictionary;

		private DataLimitDialog(CompsFactory cf, DataLimit limit, Dictionary dictionary)
		{
			this.cf = cf;
			this.dictionary = dictionary;

			// A fetch-all limit still seeds the row field, with 5000, so switching to the
			// row-limit option shows a number; for example, RowLimit(200) gives kind RowLimit and
			// field 200.
			dataLimitSM = new SimpleModel(DataLimitInputs.create(getKind(limit), InputHelper.createValid(getRowLimit(limit))));

			elmevio.ui.framework.Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0));

			// content must be assigned before fillMainPanel runs, because createRowLimitPanel
			// passes it to the input field; swapping these lines would hand it null.
			this.content = new DialogContent(dictionary.getLimitHeader(), panel.getHandle());

			this.fillMainPanel(panel);
		}

		/// <summary>
		/// Maps a fetch-all limit to 5000 and a row limit to its own count; any other variant
		/// throws through Err.errM.
		/// </summary>
		static int getRowLimit(DataLimit limit)
		{
			int result;
			if (limit.isFetchAll())
			{
				result = 5000;
			}
			else if (limit.isRowLimit())
			{
				result = limit.asRowLimit();
			}
			else
			{
				throw Err.errM(limit);
			}
			return result;
		}

		/// <summary>
		/// Mirrors getRowLimit, yielding only the kind; unknown variants throw in the same way.
		/// </summary>
		static DataLimitKind getKind(DataLimit limit)
		{
			DataLimitKind result;
			if (limit.isFetchAll())
			{
				result = DataLimitKind.createFetchAll();
			}
			else if (limit.isRowLimit())
			{
				result = DataLimitKind.createRowLimit();
			}
			else
			{
				throw Err.errM(limit);
			}
			return result;
		}

		void fillMainPanel(elmevio.ui.framework.Panel panel)
		{
			// The wrapper compares DataLimitInputs values with eq, and both the radio group and
			// the row-limit panel read through it rather than through dataLimitSM directly.
			Model cachedDataLimitM = new CachedModelBeta(dataLimitSM.getModel(), (EqualsComparator) new FillMainPanelComparator(this));

			// Starts true; its setter goes to the row-limit button's SubComponent, while the edit
			// box reads its model as the enabled flag.
			SimpleModel rowLimitEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);

			elmevio.ui.framework.Panel subComponent = createRowLimitPanel(cachedDataLimitM, rowLimitEnabledSM.getModel());

			Model trueModel = new ConstModel(java.lang.Boolean.TRUE);

			SubComponent enabledSubComp = new SubComponent(subComponent.getHandle(), rowLimitEnabledSM.getSetter(), Align.createLEFT());

			// The fetch-all button carries no sub component; the row-limit button carries the
			// panel holding the row count field.
			NewRadioButtonGroup.RadioButton[] radioButtons = new NewRadioButtonGroup.RadioButton[2];
			radioButtons[0] = new NewRadioButtonGroup.RadioButton(DataLimitKind.createFetchAll(), dictionary.getLimitNoLimit(), trueModel, null);
			radioButtons[1] = new NewRadioButtonGroup.RadioButton(DataLimitKind.createRowLimit(), dictionary.getLimitLimit(), trueModel, enabledSubComp);

			// kindM exposes only the kind, and kindSetter writes a new selection back while
			// keeping the typed row count.
			Model kindM = new FilterModel(cachedDataLimitM, (Filter) new FillMainPanelKindMFilter(this));
			ArgProc kindSetter = new FillMainPanelKindSetter(this);

			CompHandle rbgHandle = NewRadioButtonGroup.create(cf, dictionary.getLimitLabel(), kindM, kindSetter, radioButtons);

			addToPanel(panel, rbgHandle);
		}

		public class FillMainPanelComparator : EqualsComparator
		{
			public virtual bool compare(object o1, object o2)
			{
				bool result = ((DataLimitInputs) o1).eq((DataLimitInputs) o2);
				return result;
			}

			public FillMainPanelComparator(DataLimitDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			DataLimitDialog enclosing;
		}

		public class FillMainPanelKindMFilter : Filter
		{
			public virtual object filter(object o)
			{
				DataLimitInputs limits = (DataLimitInputs) o;
				object result = limits.getKind();
				return result;
			}

			public FillMainPanelKindMFilter(DataLimitDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			DataLimitDialog enclosing;
		}

		public class FillMainPanelKindSetter : ArgProc
		{
			public virtual void run(object o)
			{
				// Read, modify, write: the current limit input is preserved and only the kind is
				// replaced before set is called.
				DataLimitInputs limits = (DataLimitInputs) enclosing.dataLimitSM.get();
				limits = limits.setKind((DataLimitKind) o);
				enclosing.dataLimitSM.set(limits);
			}

			public FillMainPanelKindSetter(DataLimitDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			DataLimitDialog enclosing;
		}

		elmevio.ui.framework.Panel createRowLimitPanel(Model dataLimitM, Model enabled)
		{
			CompHandle rowLimitLabel = CompsHelper.createTextLabel(cf, dictionary.getLimitNeighbour());

			// The edit box's validator uses a minimum of 0.
			StringValidator minValidator = ValidatorHelper.getMinValidator(0, dictionary.getDataLimitSubject(), dictionary.getDataLimitObject(), elmevio.ui.appLogic.dialog.types.Gender.createMasculinum(), dictionary);

			// The field shows only the limit part of the inputs; limitSetter writes it back while
			// keeping the selected kind.
			Model limitM = new FilterModel(dataLimitM, (Filter) new CreateRowLimitPanelLimitMFilter(this));

			ArgProc limitSetter = new CreateRowLimitPanelLimitSetter(this);

			elmevio.ui.framework.Panel p = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new TableLayout(1));
			InputField inputF = InputField.createIntWithNeighbour(limitM, limitSetter, null, minValidator, 7, enabled, ToStringFilterHelper.getFromAny(), content, rowLimitLabel);
			CompHandle rowLimitField = EditBox.createWithoutLabel(cf, inputF);

			addToPanel(p, rowLimitField);

			return p;
		}

		public class CreateRowLimitPanelLimitMFilter : Filter
		{
			public virtual object filter(object o)
			{
				DataLimitInputs limits = (DataLimitInputs) o;
				object result = limits.getLimit();
				return result;
			}

			public CreateRowLimitPanelLimitMFilter(DataLimitDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			DataLimitDialog enclosing;
		}

		public class CreateRowLimitPanelLimitSetter : ArgProc
		{
			public virtual void run(object o)
			{
				DataLimitInputs limits = (DataLimitInputs) enclosing.dataLimitSM.get();
				// Same read, modify, write as the kind setter, replacing only the IntInput and
				// keeping the kind.
				limits = limits.setLimit((elmevio.ui.appLogic.dialog.types.IntInput) o);
				enclosing.dataLimitSM.set(limits);
			}

			public CreateRowLimitPanelLimitSetter(DataLimitDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			DataLimitDialog enclosing;
		}

		static void addToPanel(elmevio.ui.framework.Panel panel, CompHandle handle)
		{
			panel.add(handle, ImmOption.createNone());
		}

		static Model getLabelForKind(DataLimitKind kind, Dictionary dictionary)
		{
			Model result;
			if (kind.isFetchAll())
			{
				result = dictionary.getLimitNoLimit();
			}
			else if (kind.isRowLimit())
			{
				result = dictionary.getLimitLimit();
			}
			else
			{
				throw Err.errM(kind);
			}
			return result;
		}

		elmevio.ui.framework.Panel createPanel()
		{
			elmevio.ui.framework.Panel result = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 20, 10));
			return result;
		}

		/// <summary>
		/// Converts the model back: with kind RowLimit and an input of 200 it returns
		/// DataLimit.createRowLimit(200); with FetchAll any typed count is dropped.
		/// </summary>
		DataLimit getDataLimit()
		{
			DataLimitInputs inputs = (DataLimitInputs) dataLimitSM.get();
			DataLimitKind kind = inputs.getKind();
			DataLimit result;
			if (kind.isFetchAll())
			{
				result = DataLimit.createFetchAll();
			}
			else if (kind.isRowLimit())
			{
				result = DataLimit.createRowLimit(InputHelper.getInt(inputs.getLimit()));
			}
			else
			{
				throw Err.errM(kind);
			}
			return result;
		}

		/// <summary>
		/// OK yields the edited limit, Cancel yields null, and any other dialog result throws.
		/// </summary>
		DataLimit tryShow(ParentComp pc)
		{
			Model title = dictionary.getLimitTitle();
			elmevio.ui.appLogic.dialog.types.DialogResult result = OkCancelDialog.show(pc, cf, title, content, dictionary);
			DataLimit limit;
			if (result.isOK())
			{
				limit = this.getDataLimit();
			}
			else if (result.isCANCEL())
			{
				limit = null;
			}
			else
			{
				throw Err.errM(result);
			}
			return limit;
		}

		/// <summary>
		/// Creates a fresh dialog on each call, so no state is kept between showings; null means
		/// the user cancelled.
		/// </summary>
		public static DataLimit tryShow(ParentComp pc, CompsFactory cf, DataLimit limit, Dictionary dictionary)
		{
			DataLimitDialog dialog = new DataLimitDialog(cf, limit, dictionary);
			DataLimit result = dialog.tryShow(pc);
			return result;
		}
	}
}
