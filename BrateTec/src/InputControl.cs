using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrateTec {
/// <summary>
/// One row of the parameters dialog: the parameter's name on the left and, from X_CORD on, the
/// input a subclass adds. getValue gives the parameter with the value the user entered.
/// </summary>
public class InputControl : System.Windows.Forms.UserControl {
	protected const int X_CORD      = 256;
	protected const int INPUT_WIDTH = 232;

	protected readonly BrateTec.ds.RepParam result;

	private System.Windows.Forms.Label nameLabel;

	private System.ComponentModel.IContainer components = null;

	public InputControl(BrateTec.ds.RepParam param) {
		this.result = param;
		InitializeComponent();
		nameLabel.Text = param.getName() + ":";
	}

	public virtual BrateTec.ds.RepParam getValue() {
		return result;
	}

	protected override void Dispose( bool disposing ) {
		if (disposing && (components != null)) components.Dispose();
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.nameLabel = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// nameLabel
		// 
		this.nameLabel.Location = new System.Drawing.Point(16, 8);
		this.nameLabel.Name = "nameLabel";
		this.nameLabel.Size = new System.Drawing.Size(232, 16);
		this.nameLabel.TabIndex = 0;
		this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// InputControl
		// 
		this.Controls.Add(this.nameLabel);
		this.Name = "InputControl";
		this.Size = new System.Drawing.Size(616, 32);
		this.ResumeLayout(false);
	}
}
} // namespace BrateTec
