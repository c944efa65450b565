using System;
using ocean.common;
using ocean.delegates;
using ocean.models;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.compLib.@base;
using System.Drawing;
using System.Windows.Forms;

namespace elmevio.ui.compLib.dotnet.comps
{
	/// <summary>
	/// Radio button whose label, checked state and enabled state follow an Action; clicking runs
	/// the action instead of toggling itself.
	/// </summary>
	public class RadioButton
	{
		private readonly elmevio.ui.compLib.@base.Action action;
		private readonly System.Windows.Forms.RadioButton comp;
		private readonly Proc focusTransfer;
		private readonly MultiDisposer disposer;

		public static CompHandle create(elmevio.ui.compLib.@base.Action action, Proc focusTransfer)
		{
			Create c = new Create(invokeCreate);
			return (CompHandle)UIThread.postDlg(c, new Object[] { action, focusTransfer });
		}

		private delegate CompHandle Create(elmevio.ui.compLib.@base.Action action, Proc focusTransfer);

		private static CompHandle invokeCreate(elmevio.ui.compLib.@base.Action action, Proc focusTransfer)
		{
			return new RadioButton(action, focusTransfer).getHandle();
		}

		private bool disposing = false;

		private RadioButton(elmevio.ui.compLib.@base.Action action, Proc focusTransfer)
		{
			// Both action and focusTransfer are required.
			Err.errN(action, focusTransfer);

			this.action = action;
			this.focusTransfer = focusTransfer;
			disposer = new MultiDisposer();

			comp = new System.Windows.Forms.RadioButton();
			comp.FlatStyle = FlatStyle.System;

			// Checked status of native radio button will be set 
			// automatically if we set AutoCheck property value to true.  
			// Setting Checked status is up to the user model
			comp.AutoCheck = false;

			comp.Click += new EventHandler(doClick);

			ProcDispatcher dispatcher = new WinFormsQueue(comp);
			Proc p;
			p = new ProcDelegate(doLabelChanged);
			p.run();
			disposer.add(action.label.addListener(dispatcher, p));
			// The selected model is optional; without it the checked state is never set from the
			// model.
			if (this.action.selectedOrNull != null)
			{
				p = new ProcDelegate(doSelectedChanged);
				p.run();
				disposer.add(action.selectedOrNull.addListener(dispatcher, p));
			}
			disposer.add(CompHelper.addEnableListener(comp, action.enabled));

			// DESIGN GUIDE
			// We need to set the same width across all 
			// CheckBoxes in order to get a neat presentation.
			// Otherwise sizes of check box and text are out of proportion,
			// like this.
			//
			//		( ) Packet Length
			//		( ) Packet Class   
			//		( )  
			//		( )Campaign
			//		( ) Time Counter    

			Graphics gr = comp.CreateGraphics();
			// Width is measured after the label is applied, so it covers the first label only;
			// later label changes do not resize.
			float w1 = gr.MeasureString(comp.Text, comp.Font).Width;

			// 20 pixels on top of the text width leave room for the radio circle.
			comp.Width = (int)w1 + 20;

			CompHelper.initControl(comp);
		}

		private CompHandle getHandle()
		{
			Model constPreferredSizeModel = CompHelper.getConstPreferredSizeModel(comp);
			return CompHelper.createHandleWithDisposer(comp, constPreferredSizeModel, disposer, gotoClose);
		}

		private void gotoClose()
		{
			disposing = true;
		}

		private void doClick(object sender, EventArgs e)
		{
			action.run();
			// Focus is handed on after the action runs.
			focusTransfer.run();
		}

		private void doLabelChanged()
		{
			if (disposing)
			{
				return;
			}
			String s = (String)action.label.get();
			comp.Text = s;
		}

		private void doSelectedChanged()
		{
			if (disposing)
			{
				return;
			}
			if (action.selectedOrNull == null)
			{
				return;
			}
			BoolOption b = (BoolOption)action.selectedOrNull.get();
			// Only a true value checks the button; false and any other state both uncheck it and
			// drop it from the tab order.
			if (b.isFalse())
			{
				comp.Checked = false;
				//native win32 radio button need this code
				comp.TabStop = false;
			}
			else if (b.isTrue())
			{
				comp.Checked = true;
				//native win32 radio button need this code
				comp.TabStop = true;
			}
			else
			{
				comp.Checked = false;
				//native win32 radio button need this code
				comp.TabStop = false;
			}
		}
	}
}
