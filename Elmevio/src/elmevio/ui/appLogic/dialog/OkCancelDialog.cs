/*
 * Builds a modal dialog that places a DialogEngine's header and content panels above a row of OK
 * and optional Cancel buttons, and returns a DialogResult saying how it was closed. Each static
 * show method builds an instance and calls showModal. After the window's showModal returns, that
 * method disposes the main panel and the engine, then returns the stored result. The constructors
 * build the OK button before the main panel, because the buttons panel made inside getMainPanel
 * reads okButton, leftButtonsOrNull, dictionary and engine. OK goes through closeHandler and can
 * be refused, while Cancel always closes; each stores its result through doClose before the window
 * closes.
 */
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.types;
using elmevio.ui.lang;
using elmevio.ui.framework;
using ocean.common;
using ocean.models;
using com.ms.vjsharp.cor;



namespace elmevio.ui.appLogic.dialog
{
	
	
	public class OkCancelDialog
	{
		private readonly CompHandle mainPanel;
		private readonly DialogHandle dialog;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly CompHandle okButton;
		private readonly DialogEngine engine;
		private readonly CompHandle leftButtonsOrNull;
		/// <summary>
		/// Holds the value each constructor chooses until doClose overwrites it; showModal returns
		/// whatever it holds then, so closing the window without pressing either button reports
		/// that initial value.
		/// </summary>
		private DialogResult result;
		/// <summary>
		/// Only OkProc consults this before OK closes the dialog; CancelProc ignores it.
		/// </summary>
		private readonly CloseHandler closeHandler;


		private OkCancelDialog(CompsFactory cFactory, Model titleM,
		                       DialogEngine engine, Dictionary dictionary,
		                       CloseHandler closeHandlerOrNull,
							   bool hasCancel, bool resizable,
							   Comp focusCompOrNull,
							   CompHandle leftButtonsOrNull)
		{
 
			// A null handler falls back to a MyCloseHandler, which always agrees, so OK then
			// closes without any check.
			if (closeHandlerOrNull != null)
				closeHandler = closeHandlerOrNull;
			else
				closeHandler = new MyCloseHandler(this);
			
 
			this.engine = engine;
			this.cFactory = cFactory;
			this.dictionary = dictionary;

			this.dialog = !resizable ? cFactory.createDialog(titleM)
			                          : cFactory.createResizableDialog(titleM);
			// With a Cancel button, a plain window close counts as cancel; an OK-only dialog such
			// as showOkOnly's (hasCancel false) reports OK however it is closed.
			result = !hasCancel ? DialogResult.createOK() : DialogResult.createCANCEL();
			// Must run after engine and dictionary are assigned, since getOkButton reads both, and
			// before getMainPanel, whose buttons panel adds this button.
			okButton = this.getOkButton();
			// Also has to come before getMainPanel, which reads this field through
			// getButtonsPanel; assigned later, the field would still be null there and the left
			// buttons would be left out.
			this.leftButtonsOrNull = leftButtonsOrNull;
			mainPanel = this.getMainPanel(hasCancel);
			// The window's own close always goes through a fresh MyCloseHandler, so a caller's
			// closeHandler here affects only the OK button.
			dialog.setCloseHandler(new MyCloseHandler(this));
			// Makes OK the default button of the main panel and passes on the optional component
			// to focus.
			dialog.setCompWithDefaultButton(mainPanel.getComp(), okButton.getComp(),
			                                focusCompOrNull);
		}

		/// <summary>
		/// Unlike the private constructor, this one attaches the given closeHandler to the window
		/// as well as to OK. It starts from a cancel result even when hasCancel is false, and it
		/// has no left buttons or focus component.
		/// </summary>
		public OkCancelDialog(CompsFactory cFactory, Model titleM, DialogEngine engine,
							 Dictionary dictionary, CloseHandler closeHandler,
							 bool hasCancel) {
			this.closeHandler = closeHandler;
			this.engine = engine;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.dialog = cFactory.createDialog(titleM);
			result = DialogResult.createCANCEL();
			okButton = this.getOkButton();
			leftButtonsOrNull = null;
			mainPanel = this.getMainPanel(hasCancel);
			dialog.setCloseHandler(closeHandler);
			dialog.setCompWithDefaultButton(mainPanel.getComp(),
			                                okButton.getComp(),
			                                (Comp)null);
		}


		/// <summary>
		/// Lays out the engine's header at the top, its content in the center and the buttons row
		/// at the bottom of one grid panel; the buttons row gets an inset of 12 on all four sides.
		/// </summary>
		private CompHandle getMainPanel(bool hasCancel)
		{
			int textGap = 12;
			Panel panel = FrameworkCreator.createPanel(new GridLayout());
			panel.add(engine.getHeaderPanel(),
			          GridLayout.createLocation(GridLocation.createTop()));
			panel.add(engine.getContentPanel(),
			          GridLayout.createLocation(GridLocation.createCenter()));
			panel.add(this.getButtonsPanel(Insets.create(textGap, textGap, textGap,
			                                              textGap),
			                               hasCancel),
			                               GridLayout.createLocation(GridLocation.createBottom()));
			CompHandle getCompHandle = panel.getHandle();
            return getCompHandle;
		}


		/// <summary>
		/// Delegates to the overload that also takes a focus component, passing none.
		/// </summary>
		public static DialogResult show(ParentComp parentComp, 
		                                CompsFactory cFactory, Model titleM,
		                                DialogContent content,
		                                CloseHandler closeHandler,
		                                Dictionary dictionary)
		{
			
			return show(parentComp, cFactory, titleM, content, closeHandler,
			            dictionary, null);

		}

		/// <summary>
		/// The only show method that uses the public constructor. The caller's engine is used as
		/// given and is disposed when the dialog closes, and the caller's closeHandler also governs
		/// the window's own close.
		/// </summary>
		public static DialogResult show(ParentComp parentComp,
		                                CompsFactory cFactory, Model titleM,
		                                DialogEngine engine,
		                                CloseHandler closeHandler,
		                                Dictionary dictionary)
		{
			OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, 
			                                           engine,
			                                           dictionary, closeHandler, true);
			return dialog.showModal(parentComp);
		}


		/// <summary>
		/// Resolves to the overload with the focus component after the dictionary, passing none; a
		/// MyCloseHandler is used, so OK closes without a check.
		/// </summary>
		public static DialogResult show(ParentComp parentComp, 
		                                CompsFactory cFactory, Model titleM,
		                                DialogContent content, Dictionary dictionary)
		{
			return show(parentComp, cFactory, titleM, content, dictionary, null);
		}


		/// <summary>
		/// Wraps the content in a new DialogEngine; a null close handler makes OK close without a
		/// check.
		/// </summary>
		public static DialogResult show(ParentComp parentComp,
		                                CompsFactory cFactory, Model titleM,
		                                DialogContent content,
		                                Dictionary dictionary, Comp compFocus)
		{
			OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM,
			                                           new DialogEngine(cFactory,
			                                                           content),
			                                           dictionary,
			                                           (CloseHandler)null, true, false,
			                                           compFocus,
			                                           (CompHandle)null);
			return dialog.showModal(parentComp);
		}

		/// <summary>
		/// Same as the overload above, except that the caller's close handler is consulted when OK
		/// is pressed, but not when the window itself is closed.
		/// </summary>
		public static DialogResult show(ParentComp parentComp,
		                                CompsFactory cFactory, Model titleM,
		                                DialogContent content,
		                                CloseHandler closeHandler,
		                                Dictionary dictionary, Comp compFocus)
		{
			OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM,
			                                           new DialogEngine(cFactory,
			                                                           content),
			                                           dictionary, closeHandler,
			                                           true, false,
			                                           compFocus, (CompHandle)null);
			return dialog.showModal(parentComp);
		}


		/// <summary>
		/// Same layout in a resizable window, with no close handler and no focus component.
		/// </summary>
		public static DialogResult showResizable(ParentComp parentComp,
		                                         CompsFactory cFactory,
		                                         Model titleM,
		                                         DialogContent content,
		                                         Dictionary dictionary) {
			OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM,
			                                           new DialogEngine(cFactory,
			                                                           content),
			                                           dictionary, (CloseHandler)null,
			                                           true, true, (Comp)null,
			                                           (CompHandle)null);
			return dialog.showModal(parentComp);
		}

		/// <summary>
		/// Without a Cancel button the initial result is OK, and the result is discarded, so the
		/// caller learns nothing about how the dialog closed.
		/// </summary>
		public static  void showOkOnly(ParentComp parentComp, 
		                                CompsFactory cFactory, Model titleM,
		                                DialogContent content,
		                                Dictionary dictionary) {
			OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM,
			                                           new DialogEngine(cFactory,
			                                                           content),
			                                           dictionary, (CloseHandler)null,
			                                           false, false, (Comp)null,
			                                           (CompHandle)null);
			dialog.showModal(parentComp);
		}

		/// <summary>
		/// leftButtons goes to the left of the OK and Cancel group in the bottom row.
		/// </summary>
		public static  DialogResult showWithLeftButtons(ParentComp parentComp, 
		                                                 CompsFactory cFactory, Model titleM,
		                                                 DialogContent content,
		                                                 Dictionary dictionary,
		                                                 CompHandle leftButtons) {
			OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM,
			                                           new DialogEngine(cFactory,
			                                                           content),
			                                           dictionary, (CloseHandler)null,
			                                           true, false,
			                                           (Comp)null, leftButtons);
			return dialog.showModal(parentComp);
		}

		/// <summary>
		/// Takes a ready engine like the show overload with an engine, but goes through the private
		/// constructor, so closeHandler guards only OK and not the window's close.
		/// </summary>
		public static DialogResult showWithLeftButtons(ParentComp parentComp,
		                                               CompsFactory cFactory,
		                                               Model titleM,
		                                               DialogEngine engine,
		                                               Dictionary dictionary,
		                                               CloseHandler closeHandler,
		                                               CompHandle leftButtons) {
			OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, engine,
			                                           dictionary,
			                                           closeHandler, true, false,
			                                           (Comp)null, leftButtons);
			return dialog.showModal(parentComp);
		}

		/// <summary>
		/// Disposes the main panel and the engine after the window's showModal returns, so an
		/// engine passed to a show method can't be reused afterwards. result is read last, so it
		/// reflects any doClose that ran while the window was open.
		/// </summary>
		private DialogResult showModal(ParentComp pc) {
			dialog.showModal(pc, true);
			mainPanel.dispose();
			engine.dispose();
			return result;
		}

		/// <summary>
		/// Stores the result before closing, so showModal, which reads the field after the window
		/// returns, sees it.
		/// </summary>
		private void doClose(DialogResult result) {
			this.result = result;
			dialog.close();
		}

		/// <summary>
		/// MyCloseHandler asks this, and every request is allowed.
		/// </summary>
		private bool shouldClose() {
			return true;
		}

		/// <summary>
		/// The local leftButtonsOrNull copies the field of the same name. The outer grid puts the
		/// caller's buttons, if any, on the left and an inset ButtonsLayout group on the right,
		/// holding OK first and Cancel after it when hasCancel is set.
		/// </summary>
		private CompHandle getButtonsPanel(Insets insets, bool hasCancel)
		{
			Panel panel = FrameworkCreator.createPanel(new GridLayout());
			Panel buttonsPanel =
				FrameworkCreator.createPanelWithInsets(insets, new ButtonsLayout(false));
			CompHandle leftButtonsOrNull = this.leftButtonsOrNull;
			if (leftButtonsOrNull != null)
				panel.add(leftButtonsOrNull,
				          GridLayout.createLocation(GridLocation.createLeft()));
			CompsHelper.addToPanel(buttonsPanel, okButton);
			if (hasCancel) 
				CompsHelper.addToPanel(buttonsPanel, this.getCancelButton());
			panel.add(buttonsPanel.getHandle(),
			          GridLayout.createLocation(GridLocation.createRight()));
			CompHandle getCompHandle = panel.getHandle();
            return getCompHandle;
		}

		/// <summary>
		/// Takes the label from the dictionary. The engine's valid getter fills the model slot that
		/// the Cancel button fills with a constant TRUE, so OK's state there follows the engine
		/// while Cancel's stays fixed.
		/// </summary>
		private CompHandle getOkButton() {
			Proc proc = new OkProc(this);
			Action  act = new Action(proc, ImageOption.createNone(),
			                         Shortcut.createNone(),
			                         dictionary.getOk(),
			                         engine.getValidGetter(),
			                         (Model)null);
			CompHandle getCompHandle = CompsHelper.createButton(cFactory, act);
            return getCompHandle;
        }


        private CompHandle getCancelButton() {
            Proc proc = new CancelProc(this);
            Model constModel = (Model)new ConstModel(java.lang.Boolean.TRUE);
            Action action = new Action(proc, ImageOption.createNone(),
                                         Shortcut.createNone(), dictionary.getCancel(),
                                         constModel, (Model)null);
            CompHandle getCompHandle = CompsHelper.createButton(cFactory, action);
            return getCompHandle;
		}

		/// <summary>
		/// The window close handler used by the private constructor, and the fallback when no
		/// handler is given; it always answers true through shouldClose.
		/// </summary>
		private sealed class MyCloseHandler : CloseHandler
		{
			private OkCancelDialog parent;

			public MyCloseHandler(OkCancelDialog parent)
			{
				this.parent = parent;
			}

			public bool close()
			{
				bool shouldClose = parent.shouldClose();
				return shouldClose;
			}
		}


		/// <summary>
		/// Run by the OK button: asks the dialog's closeHandler first, and if that returns false,
		/// the dialog stays open and the result is left as it was.
		/// </summary>
		public class OkProc : Proc
		{
			private OkCancelDialog parent;

			public OkProc(OkCancelDialog parent)
			{
				this.parent = parent;
			}

			public virtual void run()
			{
				if (parent.closeHandler.close())
					parent.doClose(DialogResult.createOK());
			}
		}


		/// <summary>
		/// Run by the Cancel button: stores a cancel result and closes without consulting any close
		/// handler.
		/// </summary>
		public class CancelProc : Proc
		{
			private OkCancelDialog parent;

			public CancelProc(OkCancelDialog parent)
			{
				this.parent = parent;
			}

			public virtual void run()
			{
				parent.doClose(DialogResult.createCANCEL());
			}
		}

	}
}
