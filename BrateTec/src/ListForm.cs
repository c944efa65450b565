/*
 * Provides the common list dialog: a ListControl bound to a model of ContentData, add, edit,
 * remove, OK and report buttons, and template methods that subclasses override to carry out the
 * commands. The constructor builds the list, subscribes listModelChanged to the model and calls it
 * once, so the buttons match the initial selection. OK records the selection and marks the dialog
 * accepted; subclasses read this through isOkResult after ShowDialog returns. Dispose removes the
 * model listener.
 */
using ocean.common;
using ocean.delegates;
using ocean.models;
using ocean;

using ctss = BrateTec.types;

namespace BrateTec {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class ListForm : TemplateForm {

	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Set only by okButton_Click; closing the form any other way leaves it false.
	/// </summary>
	private bool isOk                     = false;
	private int selectionResult           = -1;

// Constructors

	private ListForm() {
		InitializeComponent();
	}

	private void setButtonLabels(string lang) {
		if (lang.Equals("en")) {
			this.remButton.Text = "Remove";
			this.editButton.Text = "Edit...";
		}
	}

	/// <summary>
	/// Passes one null comparer per header column, since a new StringComparer array holds only
	/// nulls.
	/// </summary>
	public ListForm(ctss.Headers headers,
					Model listModel,
					ListControl.SetSelectedId selSetter,
					string title,
					bool selection,
					string lang)
		: this(headers, listModel, selSetter, title, new StringComparer[headers.size()], selection, lang) {}

	public ListForm(ctss.Headers headers,
					Model listModel,
					ListControl.SetSelectedId selSetter,
					string title,
					StringComparer[] comaprators,
					bool selection,
					string lang) {
		this.lang = lang;
		SuspendLayout();
		InitializeComponent();
		setButtonLabels(lang);
		this.selection = selection;
		this.listModel = listModel;
		list = new ListControl(headers, listModel, selSetter, comaprators);
		list.Location = new Point(Config.MARGIN, Config.MARGIN);
		list.Size = new Size(
							contentPanel.Width - 2*Config.MARGIN,
							contentPanel.Size.Height - 2*Config.MARGIN);
		contentPanel.Controls.Add(list);
		// A double-click confirms the choice in selection mode and opens editing otherwise.
		list.DoubleClick += selection ? new EventHandler(okButton_Click)
			: new EventHandler(editButton_Click);
		// The returned disposer removes this listener; Dispose calls it so the model stops
		// notifying a closed form.
		disposer = listModel.addListener(
			new WinFormsQueue(this),
			new ProcDelegate(new ProcHandler(listModelChanged)));
		// Called once directly so the button states match the initial model before any change
		// arrives.
		listModelChanged();
		ResumeLayout(false);
	}

// Accessors

	protected bool isOkResult() {
		return isOk;
	}

// Cleanup

	protected override void Dispose( bool disposing ) {
		if (disposing && (components != null)) components.Dispose();
		// disposer is set to null after use, so a second Dispose does not release the listener
		// twice.
		if (disposer != null) {
			disposer.dispose();
			disposer = null;
		}
		base.Dispose(disposing);
	}

// GUI

	private void InitializeComponent() {
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(ListForm) );
		this.addButton = new System.Windows.Forms.Button();
		this.remButton = new System.Windows.Forms.Button();
		this.editButton = new System.Windows.Forms.Button();
		this.buttonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// contentPanel
		// 
		this.contentPanel.Name = "contentPanel";
		this.contentPanel.Size = new System.Drawing.Size(520, 335);
		// 
		// exitButton
		// 
		this.exitButton.Name = "exitButton";
		// 
		// buttonPanel
		// 
		this.buttonPanel.Name = "buttonPanel";
		// 
		// okButton
		// 
		this.okButton.Name = "okButton";
		// 
		// repButton
		// 
		this.repButton.Name = "repButton";
		// 
		// headerPicture
		// 
		this.headerPicture.Name = "headerPicture";
		// 
		// addButton
		// 
		this.addButton.BackColor = System.Drawing.Color.Transparent;
		this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.addButton.Location = new System.Drawing.Point(520, 72);
		this.addButton.Name = "addButton";
		this.addButton.Size = new System.Drawing.Size(96, 24);
		this.addButton.TabIndex = 1;
		this.addButton.Text = "Nowy...";
		this.addButton.Click += new System.EventHandler(this.addButton_Click);
		// 
		// remButton
		// 
		this.remButton.BackColor = System.Drawing.Color.Transparent;
		this.remButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.remButton.Image = ((System.Drawing.Image)(resources.GetObject("remButton.Image")));
		this.remButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.remButton.Location = new System.Drawing.Point(520, 136);
		this.remButton.Name = "remButton";
		this.remButton.Size = new System.Drawing.Size(96, 24);
		this.remButton.TabIndex = 2;
		this.remButton.Text = "Usuń";
		this.remButton.Click += new System.EventHandler(this.remButton_Click);
		// 
		// editButton
		// 
		this.editButton.BackColor = System.Drawing.Color.Transparent;
		this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
		this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.editButton.Location = new System.Drawing.Point(520, 104);
		this.editButton.Name = "editButton";
		this.editButton.Size = new System.Drawing.Size(96, 24);
		this.editButton.TabIndex = 3;
		this.editButton.Text = "Edytuj...";
		this.editButton.Click += new System.EventHandler(this.editButton_Click);
		// 
		// ListForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.BackColor = System.Drawing.SystemColors.Control;
		this.ClientSize = new System.Drawing.Size(636, 452);
		this.Controls.Add(this.addButton);
		this.Controls.Add(this.remButton);
		this.Controls.Add(this.editButton);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Name = "ListForm";
		this.Controls.SetChildIndex(this.editButton, 0);
		this.Controls.SetChildIndex(this.remButton, 0);
		this.Controls.SetChildIndex(this.addButton, 0);
		this.Controls.SetChildIndex(this.contentPanel, 0);
		this.Controls.SetChildIndex(this.buttonPanel, 0);
		this.buttonPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	// Template methods

	private string lang;
	private bool selection;
	private Model listModel;
	private ocean.common.Disposable disposer;
	protected System.Windows.Forms.Button addButton;

	protected virtual void doAdd() {
	}

	protected virtual void doEdit() {
	}

	protected virtual void doRemove() {
	}

	private ListControl list;

	/// <summary>
	/// Subclasses must override this; the base version throws, so the report button fails on a
	/// plain ListForm.
	/// </summary>
	protected virtual PreviewContext getPreviewContext() {
		throw Err.err();
	}

	private System.Windows.Forms.Button remButton;
	private System.Windows.Forms.Button editButton;

// Listeners

	private void editButton_Click(object sender, System.EventArgs e) {
		doEdit();
	}

	private void addButton_Click(object sender, System.EventArgs e) {
		doAdd();
	}

	private void remButton_Click(object sender, System.EventArgs e) {
		doRemove();
	}

	protected override void okButton_Click(object sender, System.EventArgs e) {
		selectionResult = ((ctss.ContentData)listModel.get()).getSelectedId();
		// In selection mode OK without a selected row does nothing; otherwise the form closes as
		// accepted, even with -1.
		if (selection && selectionResult == -1) return;
		isOk = true;
		Close();
	}

	private void listModelChanged() {
		// While the selected id is -1, remove, edit and, in selection mode, OK are disabled.
		if (((ctss.ContentData)listModel.get()).getSelectedId() == -1) {
			if (selection) okButton.Enabled = false;
			remButton.Enabled = false;
			editButton.Enabled = false;
		}
		else {
			if (selection)okButton.Enabled = true;
			remButton.Enabled = true;
			editButton.Enabled = true;
		}
	}

// listeners

	protected override void repButton_Click(object sender, System.EventArgs e) {
		RepForm.showDialog(getPreviewContext(), lang);
	}

// Auxiliary classes

	protected class Result {
		public ctss.Rows rows;
		public ctss.Row  selectedOrNull;
		public Result(ctss.Rows rows, ctss.Row selOrNull) {
			this.rows = rows;
			this.selectedOrNull = selOrNull;
		}
	}

}

} // namespace BrateTec
