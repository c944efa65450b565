/*
 * Puts a text above a toggle button and shows both in a CustomMsgBox with only OK. Each press of
 * the button either adds a rich text label showing detailsM to detailsPanel or disposes it again.
 * expandedSM records which of the two happened, and the button's label is filtered from it, so the
 * caption switches between the expanded and collapsed texts with each toggle.
 */
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.compLib.@base
{
	/// <summary>
	/// An OK message box whose details (such as the text of a server error) stay hidden under a
	/// "Details" button until the user opens them.
	/// </summary>
	public class DetailedMsgBox
	{
		private readonly CompsFactory cFactory;
		private readonly Model detailsM;
		private readonly Panel detailsPanel;
		private readonly SimpleModel expandedSM;
		/// <summary>
		/// The handle of the added details label; null while collapsed, and toggle uses that null
		/// as its state.
		/// </summary>
		private Disposable detailsOrNull;

		private DetailedMsgBox(CompsFactory cFactory, Model detailsM)
		{
			this.cFactory = cFactory;
			this.detailsM = detailsM;
			this.detailsPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
			this.expandedSM = new SimpleModel(java.lang.Boolean.FALSE);
			this.detailsOrNull = null;
		}

		public static void show(ParentComp pc, CompsFactory cFactory, Model captionM, Model textM, Model detailsM, Dictionary dictionary)
		{
			DetailedMsgBox box = new DetailedMsgBox(cFactory, detailsM);
			CompsHelper.addToPanel(box.detailsPanel, box.createDetailsButton(dictionary));
			Panel main = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(main, cFactory.createTextLabel(textM));
			CompsHelper.addToPanel(main, box.detailsPanel.getHandle());
			// Returns when the box closes; the OK result is not used.
			CustomMsgBox.show(pc, cFactory, captionM, main.getHandle(), ButtonsConsts.OK, dictionary);
		}

		private CompHandle createDetailsButton(Dictionary dictionary)
		{
			Model labelM = new FilterModel(expandedSM.getModel(), new LabelFilter(dictionary));
			Action action = new Action(new ToggleProc(this), labelM, ImageOption.createNone());
			CompHandle rval = CompsHelper.createButton(cFactory, action);
			return rval;
		}

		private void toggle()
		{
			// The label is created anew at each opening and disposed at each closing, so
			// expandedSM and detailsOrNull change together.
			if (detailsOrNull == null)
			{
				Model black = new ConstModel(Color.createColor(RGB.create(0, 0, 0)));
				Model transparent = new ConstModel(Color.createTransparent());
				CompHandle text = cFactory.createRichTextLabel(-1, black, transparent, false, detailsM, 400, true);
				detailsOrNull = detailsPanel.add(text, ImmOption.createNone());
				expandedSM.set(java.lang.Boolean.TRUE);
			}
			else
			{
				detailsOrNull.dispose();
				detailsOrNull = null;
				expandedSM.set(java.lang.Boolean.FALSE);
			}
		}

		private class ToggleProc : Proc
		{
			private readonly DetailedMsgBox box;

			public ToggleProc(DetailedMsgBox box)
			{
				this.box = box;
			}

			public virtual void run()
			{
				box.toggle();
			}
		}

		private class LabelFilter : Filter
		{
			private readonly Dictionary dictionary;

			public LabelFilter(Dictionary dictionary)
			{
				this.dictionary = dictionary;
			}

			public virtual object filter(object o)
			{
				// expandedSM only ever holds a java Boolean, so the cast holds.
				bool expanded = ((java.lang.Boolean) o).booleanValue();
				// The label text is read from the dictionary each time expandedSM changes.
				object rval = expanded ? dictionary.getDetailsExpanded().get() : dictionary.getDetailsCollapsed().get();
				return rval;
			}
		}
	}
}
