namespace BrateTec {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Base of every BrateTec dialog: a header picture on top, the content panel under it and a
/// button panel at the bottom with the report, OK and exit buttons. Subclasses place their
/// controls in contentPanel, move or hide the buttons and set the header picture in their own
/// InitializeComponent.
/// </summary>
public class TemplateForm : System.Windows.Forms.Form {

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	protected System.Windows.Forms.PictureBox headerPicture;
	protected System.Windows.Forms.Panel contentPanel;
	protected System.Windows.Forms.Panel buttonPanel;
	protected System.Windows.Forms.Button repButton;
	protected System.Windows.Forms.Button okButton;
	protected System.Windows.Forms.Button exitButton;

	public TemplateForm() {
		InitializeComponent();
	}

	protected override void Dispose( bool disposing ) {
		if (disposing && (components != null)) components.Dispose();
		base.Dispose(disposing);
	}

// GUI

	private void InitializeComponent() {
		this.headerPicture = new System.Windows.Forms.PictureBox();
		this.contentPanel = new System.Windows.Forms.Panel();
		this.buttonPanel = new System.Windows.Forms.Panel();
		this.repButton = new System.Windows.Forms.Button();
		this.okButton = new System.Windows.Forms.Button();
		this.exitButton = new System.Windows.Forms.Button();
		this.buttonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// headerPicture
		// 
		this.headerPicture.Location = new System.Drawing.Point(0, 0);
		this.headerPicture.Name = "headerPicture";
		this.headerPicture.Size = new System.Drawing.Size(640, 56);
		this.headerPicture.TabIndex = 0;
		this.headerPicture.TabStop = false;
		// 
		// contentPanel
		// 
		this.contentPanel.Location = new System.Drawing.Point(0, 57);
		this.contentPanel.Name = "contentPanel";
		this.contentPanel.Size = new System.Drawing.Size(636, 335);
		this.contentPanel.TabIndex = 1;
		// 
		// repButton
		// 
		this.repButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.repButton.Location = new System.Drawing.Point(16, 16);
		this.repButton.Name = "repButton";
		this.repButton.Size = new System.Drawing.Size(96, 24);
		this.repButton.TabIndex = 2;
		this.repButton.Text = "Raport...";
		this.repButton.Click += new System.EventHandler(this.repButton_Click);
		// 
		// okButton
		// 
		this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.okButton.Location = new System.Drawing.Point(432, 16);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(88, 24);
		this.okButton.TabIndex = 0;
		this.okButton.Text = "OK";
		this.okButton.Click += new System.EventHandler(this.okButton_Click);
		// 
		// exitButton
		// 
		this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.exitButton.Location = new System.Drawing.Point(536, 16);
		this.exitButton.Name = "exitButton";
		this.exitButton.Size = new System.Drawing.Size(88, 24);
		this.exitButton.TabIndex = 1;
		this.exitButton.Text = "Anuluj";
		this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
		// 
		// buttonPanel
		// 
		this.buttonPanel.Controls.Add(this.repButton);
		this.buttonPanel.Controls.Add(this.okButton);
		this.buttonPanel.Controls.Add(this.exitButton);
		this.buttonPanel.Location = new System.Drawing.Point(0, 396);
		this.buttonPanel.Name = "buttonPanel";
		this.buttonPanel.Size = new System.Drawing.Size(640, 56);
		this.buttonPanel.TabIndex = 2;
		// 
		// TemplateForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(636, 452);
		this.Controls.Add(this.headerPicture);
		this.Controls.Add(this.contentPanel);
		this.Controls.Add(this.buttonPanel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "TemplateForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.buttonPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}

// Listeners

	/// <summary>
	/// Closes the dialog; subclasses check their input or keep the selection first.
	/// </summary>
	protected virtual void okButton_Click(object sender, System.EventArgs e) {
		Close();
	}

	/// <summary>
	/// Nothing to print here; the lists and edit forms open their printouts.
	/// </summary>
	protected virtual void repButton_Click(object sender, System.EventArgs e) {
	}

	private void exitButton_Click(object sender, System.EventArgs e) {
		Close();
	}
}

} // namespace BrateTec
