/*
 * Builds a native check box bound to an Action: the label model drives the caption and the
 * optional selected model drives the check mark. A click runs the action and then the
 * focus-transfer callback but does not toggle the box itself. The displayed state therefore
 * changes only when the selected model reports a new value. Construction goes through
 * UIThread.postDlg, and each listener subscription is added to a MultiDisposer owned by the
 * handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using ocean.models;
using ocean.common;
using ocean.delegates;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.compLib.dotnet.comps
{
	public class CheckBox
	{
        private delegate CompHandle Create(Action action, Proc focusTransfer);

		private ocean.common.MultiDisposer disposer;
		private Action action;
		private System.Windows.Forms.CheckBox comp;
		private bool disposing;
		private Proc focusTransfer;

        public static CompHandle create(Action action, Proc focusTransfer)
        {
            Create cr = new Create(invokeCreate);
            return (CompHandle)UIThread.postDlg(cr, new Object[] { action, focusTransfer });
        }

        private static CompHandle invokeCreate(Action action, Proc focusTransfer)
        {
            return new CheckBox(action, focusTransfer).getHandle();
        }

        private CheckBox(Action action, Proc focusTransfer)
        {
            Err.errN(action, focusTransfer);
            this.action = action;
            this.focusTransfer = focusTransfer;
            this.disposer = new MultiDisposer();
            this.comp = new System.Windows.Forms.CheckBox();
            this.disposing = false;
            
            comp.FlatStyle = FlatStyle.System;
            comp.AutoCheck = false; // commands manage selected value
            comp.Click += new EventHandler(doClick);

            ProcDispatcher disp = new WinFormsQueue(comp);

            Proc labelChanged = new ProcDelegate(new ProcHandler(doLabelChanged));
            // Runs once right away so the caption exists before the width is measured below.
            labelChanged.run();
            this.disposer.add(this.action.label.addListener(disp, labelChanged));

            // An action without a selected model gets no check-state listener, and the box keeps
            // its initial unchecked state.
            if (action.selectedOrNull != null) {
                Proc selectedChanged = new ProcDelegate(new ProcHandler(doSelectedChanged));
                selectedChanged.run();
                this.disposer.add(this.action.selectedOrNull.addListener(disp, selectedChanged));
            }

            this.disposer.add(CompHelper.addEnableListener(comp, this.action.enabled));

            // Calculate control width
            Graphics g = comp.CreateGraphics();
            // The width is set once, from the initial caption plus 20 pixels. Later label changes
            // update the text but do not resize the control.
            SizeF strSize = g.MeasureString(comp.Text, comp.Font);
            float tempWidth = strSize.Width;
            comp.Width = (int) tempWidth + 20;

            CompHelper.initControl(this.comp);
        }

        private CompHandle getHandle()
        {
            ocean.models.Model prefSizeM = CompHelper.getConstPreferredSizeModel(this.comp);
            return CompHelper.createHandleWithDisposer(this.comp, prefSizeM, this.disposer, new CompHelper.GotoClose(gotoClose));
        }

        private void gotoClose()
        {
            // After this is set, both listener callbacks return without touching the control.
            this.disposing = true;
        }

        private void doClick(object sender, System.EventArgs e)
        {
            this.action.run();
            this.focusTransfer.run();
        }

        private void doLabelChanged()
        {
            if (this.disposing)
                return;

            String text = (String)(this.action.label.get());
            this.comp.Text = text;
        }

        private void doSelectedChanged()
        {
            if (this.disposing)
                return;

            if (action.selectedOrNull == null)
                return;

            BoolOption selected = (BoolOption)action.selectedOrNull.get();
            // Three-way mapping: false unchecks, true checks, and any other option value shows the
            // indeterminate state.
            if (selected.isFalse())
            {
                comp.CheckState = CheckState.Unchecked;
            }
            else if (selected.isTrue())
            {
                comp.CheckState = CheckState.Checked;
            }
            else
            {
                comp.CheckState = CheckState.Indeterminate;
            }
        }
	}
}
