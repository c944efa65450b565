/*
 * Offers a report parameter as a drop-down of fixed choices and hands back the parameter with the
 * chosen element's id as its value. The constructor fills the combo from the given elements and
 * preselects the first one added; getValue reads the current selection on each call.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using types = BrateTec.types;
using ds    = BrateTec.ds;

namespace BrateTec {
public class ComboBoxInputControl : InputControl {
	private System.Windows.Forms.ComboBox combo;

	private System.ComponentModel.IContainer components = null;

	public ComboBoxInputControl(BrateTec.ds.RepParam param,
                                types.ComboElems elems)
	                      : base(param) {
		InitializeComponent();
		combo.Left = X_CORD;
		combo.Width = INPUT_WIDTH;
		// DropDownList lets the user only pick from the list, not type a value.
		combo.DropDownStyle = ComboBoxStyle.DropDownList;
		for (int n = 0; n < elems.size(); n++) {
			MyItem itm = new MyItem(elems.get(n)); 
			combo.Items.Add(itm);
			// Sorted is already true from InitializeComponent, so items are ordered by
			// description, and the preselected first element need not be the one shown first.
			if (n == 0) combo.SelectedItem = itm;
		}
	}

	public override ds.RepParam getValue() {
		MyItem itm = combo.SelectedItem as MyItem;
		// With no elements nothing is selected and the inherited result comes back unchanged;
		// otherwise the id is stored as decimal text, so id 12 becomes "12".
		return itm == null ? result : result.setValue(""+itm.getId());
	}

	protected override void Dispose( bool disposing ) {
		if(disposing) if (components != null) components.Dispose();
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.combo = new System.Windows.Forms.ComboBox();
		this.SuspendLayout();
		// 
		// combo
		// 
		this.combo.Location = new System.Drawing.Point(264, 6);
		this.combo.Name = "combo";
		this.combo.Size = new System.Drawing.Size(216, 21);
		this.combo.Sorted = true;
		this.combo.TabIndex = 1;
		// 
		// ComboBoxInputControl
		// 
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(this.combo);
		this.Name = "ComboBoxInputControl";
		this.Controls.SetChildIndex(this.combo, 0);
		this.ResumeLayout(false);
	}

	// Auxiliary classes

	private class MyItem {
		private readonly types.ComboElem elem;
		public MyItem(types.ComboElem elem) {this.elem = elem;}
		public int getId() {return elem.getId();}
		public override string ToString() {return elem.getDescritpion();}
	}
}
} // namespace BrateTec
