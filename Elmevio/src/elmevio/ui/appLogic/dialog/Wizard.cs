/*
 * Runs a modal multi-step dialog that shows one WizardStep at a time, with previous, next, finish
 * and cancel buttons, and returns how the dialog was closed. show builds the wizard and then
 * blocks in showModal. Each button fires a nested Proc that either closes the dialog through
 * doClose, or disposes the current step, swaps in another one and calls rebuildMainPanel. Only
 * doClose changes the result, so a close from the window frame reports CANCEL.
 */
using System;
using ocean.common;
using ocean.models;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.lang;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.dialog {
    public class Wizard {
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly DialogHandle dialog;
        private readonly Panel mainPanel;
        private readonly Dim dim;
        /// <summary>
        /// Starts as CANCEL in the constructor; doClose overwrites it just before closing the
        /// dialog, and showModal returns it.
        /// </summary>
        private DialogResult result;
        private WizardStep step;
        /// <summary>
        /// Handle returned when the current content was added to mainPanel; the next rebuild
        /// disposes it before adding new content. It is null until the first rebuild.
        /// </summary>
        private Disposable contentOrNull;

        public static DialogResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, Dim dim, WizardStep firstStep, Dictionary dictionary) {
            Wizard wizard = new Wizard(cFactory, titleM, dim, firstStep, dictionary);
            DialogResult result = wizard.showModal(parentComp);
            return result;
        }

        private Wizard(CompsFactory cFactory, Model titleM, Dim dim, WizardStep firstStep, Dictionary dictionary) {
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.dialog = cFactory.createDialog(titleM);
            // This default is what a frame close returns, since MyCloseHandler allows the close
            // without setting a result.
            result = DialogResult.createCANCEL();
            step = firstStep;
            this.dim = dim;
            mainPanel = FrameworkCreator.createPanel(new UniLayout(0, 0));
            dialog.setCloseHandler(new MyCloseHandler(this, this));
            rebuildMainPanel();
        }

        private void rebuildMainPanel() {

            // The buttons are created before the panel so the same handles can be placed in it and
            // then picked as the default button below.
            CompHandle okButton = createOkButton();
            CompHandle nextButton = createNextButton();

            updatePanel(mainPanel, okButton, nextButton);

            // The step's enabled models hold boxed java.lang.Boolean values, read once here for
            // the current state.
            bool ok = ((java.lang.Boolean)step.getOkEnabled().get()).booleanValue();
            bool next = ((java.lang.Boolean)step.getNextEnabled().get()).booleanValue();

            // Finish is the default when enabled, else Next when enabled, else Finish anyway; for
            // example, a step with Finish off and Next on makes Next the default.
            Comp defaultComp = ok ? okButton.getComp() : next ? nextButton.getComp() : okButton.getComp();
            dialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), defaultComp, null);

        }

        private void dispose(Disposable disposableOrNull) {
            if (disposableOrNull!=null) disposableOrNull.dispose();
        }

        private void updatePanel(Panel panel, CompHandle okButton, CompHandle nextButton) {

            // Releases the previous layout; on the first call contentOrNull is null and nothing
            // happens.
            dispose(contentOrNull);

            Panel topPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
            CompsHelper.addToPanel(topPanel, step.getHeader());

            // The content area is built from dim's width and height, which stay the same for every
            // step.
            Panel contentPanel = FrameworkCreator.createPanel(new PlainLayout(dim.getW(), dim.getH()));
            CompsHelper.addToPanel(contentPanel, step.getContent());
            CompsHelper.addToPanel(topPanel, contentPanel.getHandle ());

            CompsHelper.addToPanel(topPanel, createButtonsPanel(okButton, nextButton));

            // contentOrNull is not cleared after dispose, so this is true on every rebuild after
            // the first, when the dialog already shows earlier content.
            if (contentOrNull!=null) dialog.focus();

            contentOrNull = panel.add(topPanel.getHandle(), ImmOption.createNone());

        }

        private CompHandle createButtonsPanel(CompHandle okButton, CompHandle nextButton) {
            // Padding of 12 on all four sides of the button row.
            int p = 12;
            Insets insets = Insets.create(p, p, p,p);
            Panel panel = FrameworkCreator.createPanelWithInsets(insets, ButtonsLayout.createWizardLayout());

            // Buttons are added in the order previous, next, finish, cancel for the wizard buttons
            // layout.
            CompsHelper.addToPanel(panel, createPrevButton());
            CompsHelper.addToPanel(panel, nextButton);
            CompsHelper.addToPanel(panel, okButton);
            CompsHelper.addToPanel(panel, createCancelButton());

            CompHandle result = panel.getHandle();
            return result;
        }

        /// <summary>
        /// After the modal loop returns, the panel and the current step are disposed here, whichever
        /// way the dialog was closed (Finish, Cancel, Escape or the window frame), once.
        /// </summary>
        private DialogResult showModal(ParentComp pc) {
            dialog.showModal(pc, true);
            mainPanel.getHandle().dispose();
            step.dispose();
            // Holds OK or CANCEL from doClose, or the constructor's CANCEL if the frame closed the
            // window.
            DialogResult result = this.result;
            return result;
        }

        private void doClose(DialogResult result) {
            // Stored before close so the value is already in place when showModal resumes and
            // reads it.
            this.result = result;
            dialog.close();
        }

        private CompHandle createOkButton() {
            Proc fire = new OkProc(this);
            CompHandle result = createButton(fire, step.getOkEnabled(), dictionary.getWizardButtonFinish());
            return result;
        }

        private CompHandle createCancelButton() {
            Proc fire = new CancelProc(this);
            // A constant TRUE model keeps Cancel enabled on every step.
            CompHandle result = createButton(fire, new ConstModel(java.lang.Boolean.TRUE), dictionary.getCancel());
            return result;
        }

        private CompHandle createPrevButton() {
            Proc fire = new PrevProc(this);
            CompHandle result = createButton(fire, step.getPrevEnabled(), dictionary.getWizardButtonPrev());
            return result;
        }

        private CompHandle createNextButton() {
            Proc fire = new NextProc(this);
            CompHandle result = createButton(fire, step.getNextEnabled(), dictionary.getWizardButtonNext());
            return result;
        }

        private CompHandle createButton(Proc fire, Model enabled, Model label) {
            Action action = new Action(fire, ImageOption.createNone(), Shortcut.createNone(), label, enabled, null);
            CompHandle result = CompsHelper.createButton(cFactory, action);
            return result;
        }


        /// <summary>
        /// Runs when the window is closed from the frame; it always allows the close, leaving the
        /// result as CANCEL.
        /// </summary>
        private class MyCloseHandler : CloseHandler {
            private Wizard parent;
            private Wizard wizard;

            public MyCloseHandler(Wizard wizard, Wizard parent) {
                this.wizard = wizard;
                this.parent = parent;
            }

            public virtual bool close() {
                return true;
            }

        }

        public class OkProc : Proc {
            private Wizard wizard;

            public OkProc(Wizard wizard) {
                this.wizard = wizard;
            }

            public virtual void run() {

                // A null return finishes the wizard, the current step means stay, and any other
                // step replaces it.
                WizardStep newStep = wizard.step.tryGetAfterOk();

                if (newStep==null) {
                    wizard.doClose(DialogResult.createOK());
                } else if (wizard.step!=newStep) {
                    // The outgoing step is disposed here because showModal disposes only the step
                    // that is current when the loop ends.
                    wizard.step.dispose();
                    wizard.step = newStep;
                    wizard.rebuildMainPanel();
                }
            }
        }

        public class CancelProc : Proc {
            private Wizard wizard;

            public CancelProc(Wizard wizard) {
                this.wizard = wizard;
            }

            public virtual void run() {
                // No step callback runs; showModal still disposes the panel and the current step.
                wizard.doClose(DialogResult.createCANCEL());
            }
        }

        public class PrevProc : Proc {
            private Wizard wizard;

            public PrevProc(Wizard wizard) {
                this.wizard = wizard;
            }

            public virtual void run() {
                WizardStep prevOrNull = wizard.step.getPrev();
                // When getPrev returns the current step, the button does nothing.
                if (wizard.step != prevOrNull) {
                    wizard.step.dispose();
                    wizard.step = prevOrNull;
                    wizard.rebuildMainPanel();
                }
            }
        }

        public class NextProc : Proc {
            private Wizard wizard;

            public NextProc(Wizard wizard) {
                this.wizard = wizard;
            }

            public virtual void run() {
                WizardStep nextOrNull = wizard.step.getNext();
                // As in PrevProc, the same step means stay; otherwise the old step is disposed
                // before the panel is rebuilt for the new one.
                if (wizard.step != nextOrNull) {
                    wizard.step.dispose();
                    wizard.step = nextOrNull;
                    wizard.rebuildMainPanel();
                }
            }
        }
    }
}
