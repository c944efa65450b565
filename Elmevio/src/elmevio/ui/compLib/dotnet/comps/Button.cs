/*
 * Builds a native push button bound to an Action. Clicking it, or pressing Enter while it has
 * focus, runs the action and then the focus-transfer callback, and the caption follows the
 * action's label model. Construction happens on the UI thread through UIThread.postDlg. Listener
 * subscriptions are collected in a MultiDisposer that is handed to the component handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using ocean.models;
using ocean.common;
using ocean.delegates;
using elmevio.ui.compLib.@base;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.compLib.dotnet.comps {
	public class Button {
		public class MyButton: System.Windows.Forms.Button
		{
			public MyButton(): base()
			{
				KeyDown += new KeyEventHandler(MyButton_KeyDown);
			}
			private void MyButton_KeyDown(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
					PerformAction();
					// Marked handled so the key is not processed further once the click has been
					// raised.
					e.Handled = true;
				}
			}
			
			public void PerformAction()
			{
				this.OnClick(new System.EventArgs());
			}
			
			/// <summary>
			/// Enter is reported as an input key so that KeyDown sees it and can turn it into a
			/// click.
			/// </summary>
			protected override bool IsInputKey(Keys keyData)
			{
				if (keyData == Keys.Enter) return true;
				return base.IsInputKey(keyData);
			}
		}

        private delegate CompHandle Create(Action action, Proc focusTransfer);

		private ocean.common.MultiDisposer disposer;
		private Action action;
		private System.Windows.Forms.Button comp;
		private bool disposing;
		private Proc focusTransfer;

        public static CompHandle create(Action action, Proc focusTransfer) {
            Create cr = new Create(invokeCreate);
            return (CompHandle) UIThread.postDlg(cr, new Object[] { action, focusTransfer });
        }

		private static CompHandle invokeCreate(Action action, Proc focusTransfer) {
			return new Button(action, focusTransfer).getHandle();
		}

		private Button(Action action, Proc focusTransfer) {
			Err.errN(action, focusTransfer);
			this.action = action;
			this.focusTransfer = focusTransfer;
			this.disposer = new MultiDisposer();
			this.comp = new MyButton();
			this.disposing = false;
			comp.FlatStyle = FlatStyle.System;
			comp.Click += new EventHandler(doClick);
			Proc labelChanged = new ProcDelegate(new ProcHandler(doLabelChanged));
			// Runs once right away so the caption is set before any label change arrives.
			labelChanged.run();

			// Label changes are dispatched through a WinFormsQueue bound to this control.
			ProcDispatcher disp = new WinFormsQueue(comp);
			this.disposer.add(this.action.label.addListener(disp, labelChanged));
			this.disposer.add(CompHelper.addEnableListener(comp, this.action.enabled));
			CompHelper.initControl(this.comp);
		}

		private CompHandle getHandle() {
			ocean.models.Model prefSizeM = CompHelper.getConstPreferredSizeModel(this.comp);
			return CompHelper.createHandleWithDisposer(this.comp, prefSizeM, this.disposer, new CompHelper.GotoClose(gotoClose));
		}

		private void gotoClose() {
			// Set when the handle starts closing, so label callbacks that arrive afterwards do
			// nothing.
			this.disposing = true;
		}

		private void doClick(object sender, System.EventArgs e) {
			this.action.run();
            this.focusTransfer.run();
		}

		private  void doLabelChanged() {
			if (this.disposing) return;

			String text = (String) (this.action.label.get());
			this.comp.Text = text;
			// The width only grows. The caption plus three leading spaces is measured, and if that
			// measures 90 pixels on a 75-pixel button, the width becomes 90; a shorter label never
			// shrinks it.
			SizeF strSize = comp.CreateGraphics().MeasureString("   " + text, comp.Font);
			if(strSize.Width > comp.Width)
				comp.Width = (int)strSize.Width;
		}

	}
}
