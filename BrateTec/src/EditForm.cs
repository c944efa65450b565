using ocean.common;

namespace BrateTec {
using System;
using System.Windows.Forms;

/// <summary>
/// Base of the forms that edit one record. OK closes the form only when canClose accepts the
/// input (a subclass keeps its result there); the report button opens the printouts of the record
/// as it stands in the form.
/// </summary>
public class EditForm : TemplateForm {

	private string lang;

	public EditForm(string lang) {
		this.lang = lang;
	}

// Template methods

	/// <summary>
	/// Checks the input and takes it as the result; false keeps the form open.
	/// </summary>
	protected virtual bool canClose() {
		return true;
	}

	protected virtual PreviewContext getPreviewContext() {
		throw Err.err();
	}

// Listeners

	protected override void okButton_Click(object sender, System.EventArgs e) {
		if (canClose()) Close();
	}

	protected override void repButton_Click(object sender, System.EventArgs e) {
		RepForm.showDialog(getPreviewContext(), lang);
	}
}

} // namespace BrateTec
