/*
 * Shows a boolean report parameter as a check box in the input column of an InputControl row; the
 * constructor ticks it from the parameter's current text, and getValue hands back result carrying
 * the box's state.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrateTec {
/// <summary>
/// Input of a boolean parameter; its value is written as the engine reads booleans, "true" or
/// "false".
/// </summary>
public class CheckBoxInputControl : InputControl {
	private System.Windows.Forms.CheckBox check;

	private System.ComponentModel.IContainer components = null;

	public CheckBoxInputControl(BrateTec.ds.RepParam param) : base(param) {
		InitializeComponent();
		check.Left = X_CORD;
		check.Width = INPUT_WIDTH;
		// Only the exact texts "true" and "TRUE" tick the box; "True" or an empty value leave it
		// clear.
		check.Checked = param.getValue().Equals("true") || param.getValue().Equals("TRUE");
	}

	public override BrateTec.ds.RepParam getValue() {
		return result.setValue(check.Checked ? "true" : "false");
	}

	protected override void Dispose( bool disposing ) {
		if (disposing && (components != null)) components.Dispose();
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.check = new System.Windows.Forms.CheckBox();
		this.SuspendLayout();
		// 
		// check
		// 
		this.check.Location = new System.Drawing.Point(256, 6);
		this.check.Name = "check";
		this.check.Size = new System.Drawing.Size(232, 20);
		this.check.TabIndex = 1;
		// 
		// CheckBoxInputControl
		// 
		this.Controls.Add(this.check);
		this.Name = "CheckBoxInputControl";
		this.Controls.SetChildIndex(this.check, 0);
		this.ResumeLayout(false);
	}
}
} // namespace BrateTec
