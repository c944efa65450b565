/*
 * Shows a modal dialog for creating or editing one product's name, unit, net price and VAT rate,
 * and returns the resulting product. tryShowModal builds the form, shows it, then disposes it and
 * hands back the field result. The constructor fills the boxes from the given product or takes a
 * new id from the data set's product seed generator. canClose replaces result only when all four
 * fields read successfully. The report preview is built from a copy of the data set that holds the
 * form's unsaved values. A lang of "en" selects the English texts and report resources, and any
 * other value selects the Polish ones.
 */
using System;
using System.ComponentModel;

using BrateTec.types;
using BrateTec.ds;

namespace BrateTec {

public class ProductEditForm : EditForm
{
    /// <summary>
    /// Set by the constructor and replaced only by a successful canClose. dispose reads it once,
    /// after the dialog has closed.
    /// </summary>
    private Towar result = null;
    /// <summary>
    /// Returns whatever result holds after the dialog closes: a new product built by canClose,
    /// otherwise tOrNull.
    /// </summary>
    public static Towar tryShowModal(Towar tOrNull, DataSet dataSet, string lang)
    {
        ProductEditForm dialog = new ProductEditForm(tOrNull, dataSet, lang);
        // ShowDialog blocks until the dialog closes, so result already holds its final value when
        // dispose runs.
        dialog.ShowDialog();
        return dialog.dispose();
    }

    private ProductEditForm(Towar tOrNull, DataSet dataSet, string lang) : base(lang)
    {
        this.lang = lang;
        SuspendLayout();
        // Stored before InitializeComponent runs because the seed generator below and getDataSet
        // read it.
        this.dataSet = dataSet;
        // result starts as the product passed in, so closing without a successful canClose returns
        // that product unchanged, or null when creating one.
        this.result = tOrNull;
        InitializeComponent();
        Text = MainForm.getAppName(lang);
        setHeaderBitmap();
        setLabels();
        setButtonLabels();

        // An existing product keeps its own id. A new one gets its id here, so getProduct,
        // getParameters and canClose all use the same id for as long as the dialog is open.
        if (tOrNull != null)
        {
            nameBox.Text = tOrNull.getNazwa();
            jmBox.Text = tOrNull.getJm();
            nettoBox.Text = EditHelper.toString(tOrNull.getCenaNetto());
            vatBox.Text = EditHelper.toString(tOrNull.getStawkaVAT());
            this.prodId = tOrNull.getId();
        }
        else prodId = dataSet.getProductsSeedGen().next();
            
        ResumeLayout();
    }

    private void setHeaderBitmap() {
        // Only English replaces the header image. Polish keeps the one loaded by
        // InitializeComponent.
        if (lang.Equals("en")) {
            String resourceName = "dane_towaru_header_en.png";
            System.Drawing.Image icon = new System.Drawing.Bitmap(typeof(ProductEditForm), resourceName);
            headerPicture.Image = icon;
        }
    }

    /// <summary>
    /// Besides the caption, each text box's Name is set to the same text as its label, replacing
    /// the designer's "nameBox"-style names.
    /// </summary>
    private void setLabels() {
        if (lang.Equals("en")) {
            nameLabel.Text = Config_en.PRODUCT_NAME + ":";
            nameBox.Name = Config_en.PRODUCT_NAME;
            jmLabel.Text = Config_en.PRODUCT_JM + ":";
            jmBox.Name = Config_en.PRODUCT_JM;
            nettoLabel.Text = Config_en.PRODUCT_NETTO + ":";
            nettoBox.Name = Config_en.PRODUCT_NETTO;
            vatLabel.Text = Config_en.PRODUCT_VAT + ":";
            vatBox.Name = Config_en.PRODUCT_VAT;
        } else {
            nameLabel.Text = Config.PRODUCT_NAME + ":";
            nameBox.Name = Config.PRODUCT_NAME;
            jmLabel.Text = Config.PRODUCT_JM + ":";
            jmBox.Name = Config.PRODUCT_JM;
            nettoLabel.Text = Config.PRODUCT_NETTO + ":";
            nettoBox.Name = Config.PRODUCT_NETTO;
            vatLabel.Text = Config.PRODUCT_VAT + ":";
            vatBox.Name = Config.PRODUCT_VAT;
        }
    }

    /// <summary>
    /// Polish button texts are the designer defaults.
    /// </summary>
    private void setButtonLabels() {
        if (lang.Equals("en")) {
            exitButton.Text = "Cancel";
            okButton.Text = "OK";
            repButton.Text = "Report...";
        }
    }

    /// <summary>
    /// Bundles what the preview needs: the augmented data set, the language's template bytes, their
    /// names, the initial template, the product parameter, the report path and the language.
    /// </summary>
    protected override PreviewContext getPreviewContext()
    {
        return new PreviewContext(getDataSet(), getProdEditGrs(), getProdEditGrsNames(), getProdEditInitGRS(), getParameters(), getProdEditPath(), lang);
    }

    private string getProdEditPath() {
        if (lang.Equals("en")) {
            return Config_en.PROD_EDIT_PATH;
        } else {
            return Config.PROD_EDIT_PATH;
        }
    }

    private byte[] getProdEditInitGRS() {
        if (lang.Equals("en")) {
            return BuildInRep.PROD_EDIT_INIT_GRS_EN;
        } else {
            return BuildInRep.PROD_EDIT_INIT_GRS;
        }
    }

    private string[] getProdEditGrsNames() {
        if (lang.Equals("en")) {
            return BuildInRep.PROD_EDIT_GRS_EN_NAMES;
        } else {
            return BuildInRep.PROD_EDIT_GRS_NAMES;
        }
    }

    private byte[][] getProdEditGrs() {
        if (lang.Equals("en")) {
            return BuildInRep.PROD_EDIT_GRS_EN;
        } else {
            return BuildInRep.PROD_EDIT_GRS;
        }
    }

    /// <summary>
    /// The product id is passed as a decimal string. The parameter name and entity come from the
    /// language's Config.
    /// </summary>
    private RepParams getParameters()  {
        bool en = lang.Equals("en");
        // The id becomes text by concatenation, so prodId 42 is passed as "42", typed as the
        // language's product entity.
        return ds.RepParams.EMPTY.add(ds.RepParam.create(en ? Config_en.PROD_PARAM_NAME : Config.PROD_PARAM_NAME
                                                        , "" + prodId, RepParamType.createEntity(en ? Config_en.PROD_ENTITY : Config.PROD_ENTITY)));
    }

    /// <summary>
    /// The preview sees the stored products plus the form's current, unsaved values. The field
    /// dataSet is not reassigned here.
    /// </summary>
    private DataSet getDataSet()
    {
        Towary towars = dataSet.getProducts();
        // Adds the product built from the current box contents to the stored list.
        // TypeHelper.addProduct decides how a matching id is handled.
        towars = TypeHelper.addProduct(towars, getProduct());
        return dataSet.setProducts(towars);
    }
    
    private ds.Towar getProduct()
    {
        // Each field is read with the flag false, while canClose passes true. notNull supplies the
        // value passed to Towar.create.
        String nazwa = EditHelper.notNull(EditHelper.tryGetText(nameBox, false, lang));
        String jm = EditHelper.notNull(EditHelper.tryGetText(jmBox, false, lang));
        double cenaNetto = EditHelper.notNull(EditHelper.tryGetDouble(nettoBox, false, lang));
        double stawkaVAT = EditHelper.notNull(EditHelper.tryGetDouble(vatBox, false, lang));
        return ds.Towar.create(prodId, nazwa, jm, cenaNetto, stawkaVAT);
    }

    protected override bool canClose()
    {
        // Fields are checked in on-screen order, and the first one that fails returns false, so
        // the later fields are not read. tryGetText signals failure with null, and tryGetDouble
        // signals it with NaN.
        String nazwa = EditHelper.tryGetText(nameBox, true, lang);
        if (nazwa == null) return false;

        String jm = EditHelper.tryGetText(jmBox, true, lang);
        if (jm == null) return false;

        double cenaNetto = EditHelper.tryGetDouble(nettoBox, true, lang);
        // Double.Equals treats NaN as equal to NaN, so this check matches a failed parse;
        // "cenaNetto == Double.NaN" is always false and would let every value through.
        if (cenaNetto.Equals(System.Double.NaN)) return false;

        double stawkaVAT = EditHelper.tryGetDouble(vatBox, true, lang);
        // Both prices must parse before a product is built, so a failed field leaves result as it
        // was and keeps the dialog open.
        if (stawkaVAT.Equals(System.Double.NaN)) return false;
        
        // Built from the validated values with the id fixed in the constructor. For an edit, the
        // new product therefore replaces the old one under the same id.
        result = ds.Towar.create(prodId, nazwa, jm, cenaNetto, stawkaVAT);
        
        return true;
    }

    /// <summary>
    /// result is read after Dispose because it is a plain field that outlives the disposed
    /// controls.
    /// </summary>
    private ds.Towar dispose() {
        Dispose();
        return result;
    }
        
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // components is never assigned in the shown code, so only the base disposal runs.
        if(disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }
    private IContainer components = null;

    private void InitializeComponent()
    {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProductEditForm));
            this.nameLabel = new System.Windows.Forms.Label();
            this.jmLabel = new System.Windows.Forms.Label();
            this.nettoLabel = new System.Windows.Forms.Label();
            this.vatLabel = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.jmBox = new System.Windows.Forms.TextBox();
            this.nettoBox = new System.Windows.Forms.TextBox();
            this.vatBox = new System.Windows.Forms.TextBox();
            
            this.contentPanel.SuspendLayout();
            
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.nameBox);
            this.contentPanel.Controls.Add(this.jmBox);
            this.contentPanel.Controls.Add(this.nettoBox);
            this.contentPanel.Controls.Add(this.vatBox);
            this.contentPanel.Controls.Add(this.nameLabel);
            this.contentPanel.Controls.Add(this.jmLabel);
            this.contentPanel.Controls.Add(this.nettoLabel);
            this.contentPanel.Controls.Add(this.vatLabel);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(368, 151);
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(264, 16);
            this.exitButton.Name = "exitButton";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 208);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(640, 56);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(160, 16);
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
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(48, 18);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(96, 16);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jmLabel
            // 
            this.jmLabel.Location = new System.Drawing.Point(48, 50);
            this.jmLabel.Name = "jmLabel";
            this.jmLabel.Size = new System.Drawing.Size(96, 16);
            this.jmLabel.TabIndex = 0;
            this.jmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nettoLabel
            // 
            this.nettoLabel.Location = new System.Drawing.Point(48, 82);
            this.nettoLabel.Name = "nettoLabel";
            this.nettoLabel.Size = new System.Drawing.Size(96, 16);
            this.nettoLabel.TabIndex = 0;
            this.nettoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vatLabel
            // 
            this.vatLabel.Location = new System.Drawing.Point(48, 114);
            this.vatLabel.Name = "vatLabel";
            this.vatLabel.Size = new System.Drawing.Size(96, 16);
            this.vatLabel.TabIndex = 0;
            this.vatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(140, 16);
            this.nameBox.Name = "nameBox";
            this.nameBox.Size = new System.Drawing.Size(180, 20);
            this.nameBox.TabIndex = 1;
            this.nameBox.Text = "";
            // 
            // jmBox
            // 
            this.jmBox.Location = new System.Drawing.Point(140, 48);
            this.jmBox.Name = "jmBox";
            this.jmBox.Size = new System.Drawing.Size(180, 20);
            this.jmBox.TabIndex = 1;
            this.jmBox.Text = "";
            // 
            // nettoBox
            // 
            this.nettoBox.Location = new System.Drawing.Point(140, 80);
            this.nettoBox.Name = "nettoBox";
            this.nettoBox.Size = new System.Drawing.Size(180, 20);
            this.nettoBox.TabIndex = 1;
            this.nettoBox.Text = "";
            // 
            // vatBox
            // 
            this.vatBox.Location = new System.Drawing.Point(140, 112);
            this.vatBox.Name = "vatBox";
            this.vatBox.Size = new System.Drawing.Size(180, 20);
            this.vatBox.TabIndex = 1;
            this.vatBox.Text = "";
            // 
            // ProductEditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(368, 264);
            this.MaximumSize = new System.Drawing.Size(376, 298);
            this.MinimumSize = new System.Drawing.Size(376, 298);
            this.Name = "ProductEditForm";
            this.contentPanel.ResumeLayout(false);

    }
        
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label jmLabel;
    private System.Windows.Forms.Label nettoLabel;
    private System.Windows.Forms.Label vatLabel;
    private System.Windows.Forms.TextBox nameBox;
    private System.Windows.Forms.TextBox jmBox;
    private System.Windows.Forms.TextBox nettoBox;
    private System.Windows.Forms.TextBox vatBox;

    /// <summary>
    /// Stays the data set passed in. Preview copies come from setProducts and are not stored here.
    /// </summary>
    private readonly ds.DataSet dataSet;
    private readonly int prodId;
    /// <summary>
    /// Compared with "en" by each language switch. Any other value, including a different case,
    /// falls back to Polish.
    /// </summary>
    private string lang;
}
}
