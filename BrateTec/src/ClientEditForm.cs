/*
 * Runs a modal dialog that creates or edits one client record. The constructor either copies an
 * existing client into the text boxes or draws a new id from the data set's client seed generator,
 * then localizes the header, labels and buttons for "en" or for the default Config set. canClose
 * checks each required box through EditHelper, and only when all of them pass does it store a new
 * Klient in result. tryShowModal shows the form, disposes it and returns result. If canClose never
 * succeeded, result is still the client that was passed in, or null. getPreviewContext builds a
 * report preview from the data set with the current, unchecked entries merged in, keyed by
 * clientId.
 */
using BrateTec.ds;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrateTec
{
public class ClientEditForm : EditForm
{
    private System.Windows.Forms.TextBox fNameBox;
    private System.Windows.Forms.TextBox sNameBox;
    private System.Windows.Forms.TextBox nameBox;
    private System.Windows.Forms.TextBox streetBox;
    private System.Windows.Forms.TextBox num2Box;
    private System.Windows.Forms.TextBox num1Box;
    private System.Windows.Forms.Label fNameLabel;
    private System.Windows.Forms.Label sNameLabel;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label streetLabel;
    private System.Windows.Forms.Label num1Label;
    private System.Windows.Forms.TextBox zipCodeBox;
    private System.Windows.Forms.Label num2Label;
    private System.Windows.Forms.Label zipCodeLabel;
    private System.Windows.Forms.TextBox cityBox;
    private System.Windows.Forms.TextBox nipBox;
    private System.Windows.Forms.Label cityLabel;
    private System.Windows.Forms.Label nipLabel;

    /// <summary>
    /// Source of the existing clients and of the id seed; getDataSet previews use the value
    /// returned by setClients, not this field.
    /// </summary>
    private readonly DataSet dataSet;
    /// <summary>
    /// Fixed for the form's lifetime: the edited client's id, or a freshly drawn id, which is
    /// consumed even if the dialog is cancelled.
    /// </summary>
    private readonly int clientId;

    private string lang;
    /// <summary>
    /// These three are assigned only in setLabels, so getParameters and getPreviewContext depend on
    /// the constructor having called it.
    /// </summary>
    private string cClientEditPath;
    private string cCltParamName;
    private string cClientEntity;    
    
    /// <summary>
    /// Starts as the passed-in client (or null) and is replaced only by a successful canClose;
    /// tryShowModal returns it.
    /// </summary>
    private Klient result = null;

    private ClientEditForm(Klient clientOrNull, DataSet dataSet, string lang)
        : base(lang)
    {
        this.lang = lang;

        this.dataSet = dataSet;
        result = clientOrNull;

        // Must precede the setters below, because they write to controls that this call creates.
        InitializeComponent();

        Text = MainForm.getAppName(lang);
        setHeaderBitmap();
        setLabels();
        setButtonLabels();

        if (clientOrNull != null)
        {
            fNameBox.Text = clientOrNull.getImie();
            sNameBox.Text = clientOrNull.getNazwisko();
            nameBox.Text = clientOrNull.tryGetNazwa();
            streetBox.Text = clientOrNull.getUlica();
            num1Box.Text = clientOrNull.getNrDomu();
            num2Box.Text = clientOrNull.getNrLokalu();
            cityBox.Text = clientOrNull.getMiasto();
            zipCodeBox.Text = clientOrNull.getKodPocztowy();
            nipBox.Text = clientOrNull.getNip();

            clientId = clientOrNull.getId();
        }
        else
            clientId = dataSet.getClientsSeedGen().next();
    }

    private void setHeaderBitmap()
    {
        // Only "en" swaps the image; any other lang keeps the header loaded from resources in
        // InitializeComponent.
        if (lang.Equals("en"))
        {
            string res = "dane_klienta_header_en.png";
            Bitmap bmp = new Bitmap(typeof(ClientEditForm), res);
            headerPicture.Image = bmp;
        }
    }

    private void setLabels()
    {
        if (lang.Equals("en"))
        {
            fNameLabel.Text = Config_en.CLIENT_F_NAME + ":";
            // Each box's Name is overwritten with the bare caption (no colon), replacing the
            // designer name; that box is then passed to EditHelper with lang.
            fNameBox.Name = Config_en.CLIENT_F_NAME;
            sNameLabel.Text = Config_en.CLIENT_S_NAME + ":";
            sNameBox.Name = Config_en.CLIENT_S_NAME;
            nameLabel.Text = Config_en.CLIENT_NAME + ":";
            nameBox.Name = Config_en.CLIENT_NAME;
            streetLabel.Text = Config_en.CLIENT_STREET + ":";
            streetBox.Name = Config_en.CLIENT_STREET;
            num1Label.Text = Config_en.CLIENT_NUMBER1 + ":";
            num1Box.Name = Config_en.CLIENT_NUMBER1;
            num2Label.Text = Config_en.CLIENT_NUMBER2 + ":";
            num2Box.Name = Config_en.CLIENT_NUMBER2;
            cityLabel.Text = Config_en.CLIENT_CITY + ":";
            cityBox.Name = Config_en.CLIENT_CITY;
            zipCodeLabel.Text = Config_en.CLIENT_ZIP_CODE + ":";
            zipCodeBox.Name = Config_en.CLIENT_ZIP_CODE;
            nipLabel.Text = Config_en.CLIENT_NIP + ":";
            nipBox.Name = Config_en.CLIENT_NIP;
            cClientEditPath = Config_en.CLIENT_EDIT_PATH;
            cCltParamName = Config_en.CLT_PARAM_NAME;
            cClientEntity = Config_en.CLIENT_ENTITY;            
        }
        else//pl
        {
            fNameLabel.Text = Config.CLIENT_F_NAME + ":";
            fNameBox.Name = Config.CLIENT_F_NAME;
            sNameLabel.Text = Config.CLIENT_S_NAME + ":";
            sNameBox.Name = Config.CLIENT_S_NAME;
            nameLabel.Text = Config.CLIENT_NAME + ":";
            nameBox.Name = Config.CLIENT_NAME;
            streetLabel.Text = Config.CLIENT_STREET + ":";
            streetBox.Name = Config.CLIENT_STREET;
            num1Label.Text = Config.CLIENT_NUMBER1 + ":";
            num1Box.Name = Config.CLIENT_NUMBER1;
            num2Label.Text = Config.CLIENT_NUMBER2 + ":";
            num2Box.Name = Config.CLIENT_NUMBER2;
            cityLabel.Text = Config.CLIENT_CITY + ":";
            cityBox.Name = Config.CLIENT_CITY;
            zipCodeLabel.Text = Config.CLIENT_ZIP_CODE + ":";
            zipCodeBox.Name = Config.CLIENT_ZIP_CODE;
            nipLabel.Text = Config.CLIENT_NIP + ":";
            nipBox.Name = Config.CLIENT_NIP;
            cClientEditPath = Config.CLIENT_EDIT_PATH;
            cCltParamName = Config.CLT_PARAM_NAME;
            cClientEntity = Config.CLIENT_ENTITY;
        }
    }

    private void setButtonLabels()
    {
        // For other languages the buttons keep the captions set by the base form.
        if (lang.Equals("en"))
        {
            exitButton.Text = "Cancel";
            okButton.Text = "OK";
            repButton.Text = "Report...";
        }
    }
    
    /// <summary>
    /// Passes the merged data set, the report resources and the parameters chosen for the current
    /// lang, along with the edit path.
    /// </summary>
    protected override PreviewContext getPreviewContext()
      {
      return new PreviewContext(getDataSet(), getCtsEditGrs(), getCtsEditGrsNames(),
          getCtsEditInitGRS(), getParameters(), cClientEditPath, lang);
      }
    

    /// <summary>
    /// getCtsEditInitGRS, getCtsEditGrsNames and getCtsEditGrs all switch on the same lang test, so
    /// the preview gets one consistent language set.
    /// </summary>
    private byte[] getCtsEditInitGRS()
    {
      if (lang.Equals("en"))
        return BuildInRep.CTS_EDIT_INIT_GRS_EN;
        else
        return BuildInRep.CTS_EDIT_INIT_GRS;
    }
    
    private string[] getCtsEditGrsNames()
    {
      if (lang.Equals("en"))
        return BuildInRep.CTS_EDIT_GRS_EN_NAMES;
        else      
        return BuildInRep.CTS_EDIT_GRS_NAMES;      
    }

    private byte[][] getCtsEditGrs()
    {
      if (lang.Equals("en"))
        return BuildInRep.CTS_EDIT_GRS_EN;
        else
        return BuildInRep.CTS_EDIT_GRS;
    }


    private RepParams getParameters()
    {
        // A single parameter whose value is the id as text, e.g. clientId 42 gives "42", typed as
        // an entity of cClientEntity.
        RepParams params_ = RepParams.EMPTY.add(RepParam.create(cCltParamName, "" + clientId, RepParamType.createEntity(cClientEntity)));
        return params_;
    }

    private DataSet getDataSet()
    {
        Klienci clients = dataSet.getClients();
        // Adds the client as it currently stands in the boxes to the clients from dataSet, so a
        // report can show unsaved edits.
        clients = TypeHelper.addClient(clients, getClient());
        return dataSet.setClients(clients);
    }

    private Klient getClient()
    {
        // Passes false where canClose passes true and wraps the value in notNull, so a preview can
        // be built from incomplete input.
        string fName = EditHelper.notNull(EditHelper.tryGetText(fNameBox, false, lang));
        string sName = EditHelper.notNull(EditHelper.tryGetText(sNameBox, false, lang));
        // The name box is read raw and is never checked, here or in canClose.
        string name = nameBox.Text;
        string street = EditHelper.notNull(EditHelper.tryGetText(streetBox, false, lang));
        string num1 = EditHelper.notNull(EditHelper.tryGetText(num1Box, false, lang));
        string num2 = EditHelper.notNull(EditHelper.tryGetText(num2Box, false, lang));
        string city = EditHelper.notNull(EditHelper.tryGetText(cityBox, false, lang));
        string zipCode = EditHelper.notNull(EditHelper.tryGetText(zipCodeBox, false, lang));
        string nip = EditHelper.notNull(EditHelper.tryGetText(nipBox, false, lang));

        return Klient.create(clientId, fName, sName, name, street, num1, num2, city, zipCode, nip);
    }
    
	/// <summary>
	/// Returns false on the first box that tryGetText rejects, leaving result unchanged; later
	/// boxes are not checked.
	/// </summary>
	protected override bool canClose()
	{
		string  clientFName;
		string  clientSName;
		string clientName;
		string clientStreet;
		string clientNum1;
		string clientNum2;
		string clientCity;
		string clientZipCode;
        string clientNip;

		if (null == (clientFName = EditHelper.tryGetText(fNameBox, true, lang))) return false;
		if (null == (clientSName = EditHelper.tryGetText(sNameBox, true, lang))) return false;
		clientName = (nameBox).Text;
		if (null == (clientStreet = EditHelper.tryGetText(streetBox, true, lang))) return false;
		if (null == (clientNum1 = EditHelper.tryGetText(num1Box, true, lang))) return false;
		if (null == (clientNum2 = EditHelper.tryGetText(num2Box, true, lang))) return false;
		if (null == (clientCity = EditHelper.tryGetText(cityBox, true, lang))) return false;
		if (null == (clientZipCode = EditHelper.tryGetText(zipCodeBox, true, lang))) return false;
        if (null == (clientNip = EditHelper.tryGetText(nipBox, true, lang))) return false;


        // Reached only when all eight checked boxes returned text; this is the only place the
        // result takes the edited values.
        result = Klient.create(clientId, clientFName, clientSName, clientName, clientStreet,
			clientNum1, clientNum2, clientCity, clientZipCode, clientNip);

		return true;
	}
    
	public static Klient tryShowModal(Klient clientOrNull, DataSet dataSet, string lang)
	{
        ClientEditForm form = new ClientEditForm(clientOrNull, dataSet, lang);
		form.ShowDialog();
        // Disposes before returning; the result field is still readable because it is an ordinary
        // reference on the disposed form.
        return form.dispose();
	}

	/// <summary>
	/// Combines disposal with returning the outcome, so tryShowModal needs a single expression.
	/// </summary>
	private Klient dispose()
	{
		Dispose();
		return result;
	}

	protected override void Dispose(bool disposing)
	{
		// Releases the designer container only on explicit disposal, then lets the base form
		// dispose its controls.
		if( disposing && (components != null) )
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
    {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClientEditForm));
        this.fNameBox = new System.Windows.Forms.TextBox();
        this.sNameBox = new System.Windows.Forms.TextBox();
        this.nameBox = new System.Windows.Forms.TextBox();
        this.streetBox = new System.Windows.Forms.TextBox();
        this.num2Box = new System.Windows.Forms.TextBox();
        this.num1Box = new System.Windows.Forms.TextBox();
        this.zipCodeBox = new System.Windows.Forms.TextBox();
        this.cityBox = new System.Windows.Forms.TextBox();
        this.nipBox = new System.Windows.Forms.TextBox();
        this.fNameLabel = new System.Windows.Forms.Label();
        this.sNameLabel = new System.Windows.Forms.Label();
        this.nameLabel = new System.Windows.Forms.Label();
        this.streetLabel = new System.Windows.Forms.Label();
        this.num1Label = new System.Windows.Forms.Label();
        this.num2Label = new System.Windows.Forms.Label();
        this.zipCodeLabel = new System.Windows.Forms.Label();
        this.cityLabel = new System.Windows.Forms.Label();
        this.nipLabel = new System.Windows.Forms.Label();
        this.contentPanel.SuspendLayout();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.fNameLabel);
        this.contentPanel.Controls.Add(this.fNameBox);
        this.contentPanel.Controls.Add(this.sNameBox);
        this.contentPanel.Controls.Add(this.nameBox);
        this.contentPanel.Controls.Add(this.streetBox);
        this.contentPanel.Controls.Add(this.num1Box);
        this.contentPanel.Controls.Add(this.num2Box);
        this.contentPanel.Controls.Add(this.zipCodeBox);
        this.contentPanel.Controls.Add(this.cityBox);
        this.contentPanel.Controls.Add(this.nipBox);
        this.contentPanel.Controls.Add(this.sNameLabel);
        this.contentPanel.Controls.Add(this.nameLabel);
        this.contentPanel.Controls.Add(this.streetLabel);
        this.contentPanel.Controls.Add(this.num1Label);
        this.contentPanel.Controls.Add(this.num2Label);
        this.contentPanel.Controls.Add(this.zipCodeLabel);
        this.contentPanel.Controls.Add(this.cityLabel);
        this.contentPanel.Controls.Add(this.nipLabel);
        this.contentPanel.Name = "contentPanel";
        this.contentPanel.Size = new System.Drawing.Size(656, 207);
        // 
        // exitButton
        // 
        this.exitButton.Location = new System.Drawing.Point(496, 16);
        this.exitButton.Name = "exitButton";
        // 
        // buttonPanel
        // 
        this.buttonPanel.Location = new System.Drawing.Point(0, 264);
        this.buttonPanel.Name = "buttonPanel";
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(392, 16);
        this.okButton.Name = "okButton";
        // 
        // repButton
        // 
        this.repButton.Name = "repButton";
        // 
        // headerPicture
        // 
        this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
        this.headerPicture.Name = "headerPicture";
        // 
        // fNameBox
        // 
        this.fNameBox.Location = new System.Drawing.Point(88, 30);
        this.fNameBox.Name = "fNameBox";
        this.fNameBox.Size = new System.Drawing.Size(184, 20);
        this.fNameBox.TabIndex = 0;
        this.fNameBox.Text = "";
        // 
        // sNameBox
        // 
        this.sNameBox.Location = new System.Drawing.Point(352, 30);
        this.sNameBox.Name = "sNameBox";
        this.sNameBox.Size = new System.Drawing.Size(224, 20);
        this.sNameBox.TabIndex = 0;
        this.sNameBox.Text = "";
        // 
        // nameBox
        // 
        this.nameBox.Location = new System.Drawing.Point(88, 64);
        this.nameBox.Name = "nameBox";
        this.nameBox.Size = new System.Drawing.Size(488, 20);
        this.nameBox.TabIndex = 0;
        this.nameBox.Text = "";
        // 
        // streetBox
        // 
        this.streetBox.Location = new System.Drawing.Point(88, 98);
        this.streetBox.Name = "streetBox";
        this.streetBox.Size = new System.Drawing.Size(184, 20);
        this.streetBox.TabIndex = 0;
        this.streetBox.Text = "";
        // 
        // num2Box
        // 
        this.num2Box.Location = new System.Drawing.Point(504, 98);
        this.num2Box.Name = "num2Box";
        this.num2Box.Size = new System.Drawing.Size(72, 20);
        this.num2Box.TabIndex = 0;
        this.num2Box.Text = "";
        // 
        // num1Box
        // 
        this.num1Box.Location = new System.Drawing.Point(352, 98);
        this.num1Box.Name = "num1Box";
        this.num1Box.Size = new System.Drawing.Size(72, 20);
        this.num1Box.TabIndex = 0;
        this.num1Box.Text = "";
        // 
        // zipCodeBox
        // 
        this.zipCodeBox.Location = new System.Drawing.Point(88, 132);
        this.zipCodeBox.Name = "zipCodeBox";
        this.zipCodeBox.Size = new System.Drawing.Size(80, 20);
        this.zipCodeBox.TabIndex = 0;
        this.zipCodeBox.Text = "";
        // 
        // cityBox
        // 
        this.cityBox.Location = new System.Drawing.Point(272, 132);
        this.cityBox.Name = "cityBox";
        this.cityBox.Size = new System.Drawing.Size(304, 20);
        this.cityBox.TabIndex = 0;
        this.cityBox.Text = "";
        // 
        // nipBox
        // 
        this.nipBox.Location = new System.Drawing.Point(88, 166);
        this.nipBox.Name = "nipBox";
        this.nipBox.Size = new System.Drawing.Size(160, 20);
        this.nipBox.TabIndex = 0;
        this.nipBox.Text = "";
        // 
        // fNameLabel
        // 
        this.fNameLabel.Location = new System.Drawing.Point(24, 28);
        this.fNameLabel.Name = "fNameLabel";
        this.fNameLabel.Size = new System.Drawing.Size(64, 24);
        this.fNameLabel.TabIndex = 1;
        this.fNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // sNameLabel
        // 
        this.sNameLabel.Location = new System.Drawing.Point(288, 32);
        this.sNameLabel.Name = "sNameLabel";
        this.sNameLabel.Size = new System.Drawing.Size(64, 16);
        this.sNameLabel.TabIndex = 1;
        this.sNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // nameLabel
        // 
        this.nameLabel.Location = new System.Drawing.Point(24, 56);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Size = new System.Drawing.Size(64, 30);
        this.nameLabel.TabIndex = 1;
        this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // streetLabel
        // 
        this.streetLabel.Location = new System.Drawing.Point(24, 96);
        this.streetLabel.Name = "streetLabel";
        this.streetLabel.Size = new System.Drawing.Size(64, 24);
        this.streetLabel.TabIndex = 1;
        this.streetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // num1Label
        // 
        this.num1Label.Location = new System.Drawing.Point(272, 100);
        this.num1Label.Name = "num1Label";
        this.num1Label.Size = new System.Drawing.Size(80, 16);
        this.num1Label.TabIndex = 1;
        this.num1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // num2Label
        // 
        this.num2Label.Location = new System.Drawing.Point(424, 100);
        this.num2Label.Name = "num2Label";
        this.num2Label.Size = new System.Drawing.Size(80, 16);
        this.num2Label.TabIndex = 1;
        this.num2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // zipCodeLabel
        // 
        this.zipCodeLabel.Location = new System.Drawing.Point(24, 127);
        this.zipCodeLabel.Name = "zipCodeLabel";
        this.zipCodeLabel.Size = new System.Drawing.Size(64, 30);
        this.zipCodeLabel.TabIndex = 1;
        this.zipCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cityLabel
        // 
        this.cityLabel.Location = new System.Drawing.Point(200, 134);
        this.cityLabel.Name = "cityLabel";
        this.cityLabel.Size = new System.Drawing.Size(72, 16);
        this.cityLabel.TabIndex = 1;
        this.cityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // nipLabel
        // 
        this.nipLabel.Location = new System.Drawing.Point(24, 161);
        this.nipLabel.Name = "nipLabel";
        this.nipLabel.Size = new System.Drawing.Size(64, 30);
        this.nipLabel.TabIndex = 1;
        this.nipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // ClientEditForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(597, 320);
        this.MaximumSize = new System.Drawing.Size(605, 354);
        this.MinimumSize = new System.Drawing.Size(605, 354);
        this.Name = "ClientEditForm";
        this.contentPanel.ResumeLayout(false);
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
		#endregion

	private IContainer components = null;
    
    }
}
