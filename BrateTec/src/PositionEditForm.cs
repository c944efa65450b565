/*
 * Modal editor for one invoice position. tryShowModal builds the form, either prefilled from an
 * existing Pozycja (keeping its id) or with a fresh id from the DataSet's position seed generator.
 * It shows the form and then returns the product list together with the built Pozycja, or null
 * when canClose never succeeded. canClose checks the product selection and the four numeric fields
 * before creating the result. The product button opens the product list dialog, and the product
 * list it returns replaces the form's copy, which is passed back to the caller for refreshing.
 */
namespace BrateTec {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using BrateTec.ds;
    
    /// <summary>
    /// Okno edycji pozycji.
    /// </summary>
    public class PositionEditForm : EditForm  {

        private TextBox numBox;
        private System.Windows.Forms.Label numLabel;
        private TextBox vatBox;
        private System.Windows.Forms.Label vatLabel;
        private TextBox bruttoBox;
        private System.Windows.Forms.Label bruttoLabel;
        private TextBox nettoBox;
        private System.Windows.Forms.Label nettoLabel;
        private System.Windows.Forms.Label nameLabel;
        private ComboBox prodBox;
        private System.Windows.Forms.Button prodChoser;
        
        private Pozycja result = null;
        private readonly DataSet dataSet;
        private Towary products;
        private readonly int posId, invoiceId;

        // Wczytywany język
        private string lang;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// InitializeComponent must run before setLabels, setButtonLabels and setTowar, which all
        /// touch the controls it creates.
        /// </summary>
        private PositionEditForm( Pozycja posOrNull, int invoiceId, DataSet dataSet, string lang ) : base( lang ) {
            this.lang = lang;
            SuspendLayout();
            InitializeComponent();            
            this.Text = MainForm.getAppName( lang );
            setHeaderBitmap();
            products = dataSet.getProducts();
            this.invoiceId = invoiceId;
            this.dataSet = dataSet;
            setLabels();
            setButtonLabels();
            int prodIdOrNeg;
            if( posOrNull != null ) {
                numBox.Text = EditHelper.toString( posOrNull.getIlosc() );
                vatBox.Text = EditHelper.toString( posOrNull.getStawkaVat() );
                bruttoBox.Text = EditHelper.toString( posOrNull.getCenaBrutto() );
                nettoBox.Text = EditHelper.toString( posOrNull.getCenaNetto() );
                this.posId = posOrNull.getId();
                prodIdOrNeg = posOrNull.getTowarId();    
            }
            else {
                // A new position draws its id here, when the form is built, even if the dialog is
                // later cancelled.
                this.posId = dataSet.getPositionsSeedGen().next();
                prodIdOrNeg = -1;
            }
            initComboBox( prodBox );
            // With -1, no product is selected unless some product actually has id -1.
            setTowar( prodIdOrNeg, products, prodBox );
        
            ResumeLayout( false );
        }

        private void setHeaderBitmap() {
            if( lang.Equals( "en" ) ) {
                string name = "dane_pozycji_header_en.png";
                Bitmap bmp = new Bitmap( typeof( PositionEditForm ), name );
                headerPicture.Image = bmp;
            }
        }

        /// <summary>
        /// Both the label text and the control Name are localized. The Name of prodBox is what
        /// tryGetIdWithError passes to the missing-field message.
        /// </summary>
        private void setLabels() {
            if( lang.Equals( "en" ) ) {
                this.nameLabel.Text = Config_en.PRODUCT_NAME + ":";
                this.prodBox.Name = Config_en.PRODUCT_NAME;
                this.numLabel.Text = Config_en.POSITIONS_NUM + ":";
                this.numBox.Name = Config_en.POSITIONS_NUM;
                this.vatLabel.Text = Config_en.POSITIONS_VAT + ":";
                this.vatBox.Name = Config_en.POSITIONS_VAT;
                this.bruttoLabel.Text = Config_en.POSITIONS_BRUTTO + ":";
                this.bruttoBox.Name = Config_en.POSITIONS_BRUTTO;
                this.nettoLabel.Text = Config_en.POSITIONS_NETTO + ":";
                this.nettoBox.Name = Config_en.POSITIONS_NETTO;
            }
            else {
                this.nameLabel.Text = Config.PRODUCT_NAME + ":";
                this.prodBox.Name = Config.PRODUCT_NAME;
                this.numLabel.Text = Config.POSITIONS_NUM + ":";
                this.numBox.Name = Config.POSITIONS_NUM;
                this.vatLabel.Text = Config.POSITIONS_VAT + ":";
                this.vatBox.Name = Config.POSITIONS_VAT;
                this.bruttoLabel.Text = Config.POSITIONS_BRUTTO + ":";
                this.bruttoBox.Name = Config.POSITIONS_BRUTTO;
                this.nettoLabel.Text = Config.POSITIONS_NETTO + ":";
                this.nettoBox.Name = Config.POSITIONS_NETTO;
            }
        }

        /// <summary>
        /// Only English overrides the button texts; other languages keep the texts from the base
        /// form.
        /// </summary>
        private void setButtonLabels() {
            if( lang.Equals( "en" ) ) {
                this.exitButton.Text = "Cancel";
                this.okButton.Text = "OK";
                this.repButton.Text = "Report...";
            }
        }
        
        /// <summary>
        /// Sorted orders entries by ToString, that is by product name. DropDownList blocks free
        /// text, so SelectedItem is always a ProductEntry or null.
        /// </summary>
        private static void initComboBox( ComboBox box ) {
            box.Sorted = true;
            box.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        
        /// <summary>
        /// Clears and refills the list, selecting the entry whose id matches. If two products share
        /// the id, the later one is selected; with no match, the selection is cleared.
        /// </summary>
        private static void setTowar( int id, Towary prods, ComboBox box ) {
            box.Items.Clear();
            object sel = null;
            for( int i = 0; i < prods.size(); i++ ) {
                var prod = prods.get( i );
                var pe = new ProductEntry( prod );
                box.Items.Add( pe );
                if( id == prod.getId() ) sel = pe;
            }
            box.SelectedItem = sel;
        }
        
        private Towar tryGetProduct() {
            ProductEntry e = ( prodBox.SelectedItem as ProductEntry );
            if( e == null ) return null;
            return e.prod;
        }
            
        /// <summary>
        /// Lets the combo display the product name while keeping the whole Towar for tryGetProduct.
        /// </summary>
        private sealed class ProductEntry {
            public readonly Towar prod;
            public ProductEntry( Towar prod ) {
                this.prod = prod;
            }
            public override string ToString() {
                return prod.getNazwa();
            }
        }

        /// <summary>
        /// Rezultat. Towary są zwracane dla odświeżenia.
        /// </summary>
        public class PositionEditResult {
            public readonly Towary products;
            public readonly Pozycja position;
            public PositionEditResult( Towary products, Pozycja position ) {
                this.position = position;
                this.products = products;
            }
        }
        
        public static PositionEditResult tryShowModal( Pozycja posOrNull, int invoiceId, DataSet dataSet, string lang ) {
            var f = new PositionEditForm( posOrNull, invoiceId, dataSet, lang );
            f.ShowDialog();
            return f.dispose();
        }    
        
        /// <summary>
        /// result is null when the dialog closed without a successful canClose, and the caller then
        /// gets null. The product list is returned as well because prodChoser_Click may have
        /// replaced it.
        /// </summary>
        private PositionEditResult dispose() {
            Dispose();
            return ( result == null ? null : new PositionEditResult( products, result ) );
        }   

        /// <summary>
        /// Returns -1 only after showing the missing-field message and moving focus to the box.
        /// </summary>
        private int tryGetIdWithError( ComboBox box, string lang) {
            var t = tryGetProduct();
            if( t == null ) {
                EditHelper.noFieldMsg( box.Name, lang );
                box.Focus();
                return -1;
            }
            else return t.getId();
        }
        
        /// <summary>
        /// Checks run in field order and stop at the first failure. Double.Equals treats NaN as
        /// equal to NaN (== does not), so this detects the NaN that tryGetDouble returns on
        /// failure.
        /// </summary>
        protected override bool canClose() {
            int prodId = tryGetIdWithError( prodBox, lang );
            if( prodId == -1 )  return false;
            double ilosc = EditHelper.tryGetDouble( numBox, true, lang ); 
            if( ilosc.Equals( Double.NaN ) ) return false;
            double vat = EditHelper.tryGetDouble( vatBox, true, lang ); 
            if( vat.Equals( Double.NaN ) ) return false;
            double brutto = EditHelper.tryGetDouble( bruttoBox, true, lang );
            if( brutto.Equals( Double.NaN ) ) return false;
            double netto = EditHelper.tryGetDouble( nettoBox, true, lang );
            if( netto.Equals( Double.NaN ) ) return false;

            // result is set only when every field is valid, which is what dispose uses to tell
            // success from cancel.
            result = Pozycja.create( posId, invoiceId, prodId, ilosc, vat, brutto, netto );
            return true;
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(typeof(PositionEditForm));
            this.numBox = new System.Windows.Forms.TextBox();
            this.numLabel = new System.Windows.Forms.Label();
            this.vatBox = new System.Windows.Forms.TextBox();
            this.vatLabel = new System.Windows.Forms.Label();
            this.bruttoBox = new System.Windows.Forms.TextBox();
            this.bruttoLabel = new System.Windows.Forms.Label();
            this.nettoBox = new System.Windows.Forms.TextBox();
            this.nettoLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.prodChoser = new System.Windows.Forms.Button();
            this.prodBox = new System.Windows.Forms.ComboBox();
            this.contentPanel.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.prodBox);
            this.contentPanel.Controls.Add(this.prodChoser);
            this.contentPanel.Controls.Add(this.numBox);
            this.contentPanel.Controls.Add(this.vatBox);
            this.contentPanel.Controls.Add(this.bruttoBox);
            this.contentPanel.Controls.Add(this.nettoBox);
            this.contentPanel.Controls.Add(this.numLabel);
            this.contentPanel.Controls.Add(this.vatLabel);
            this.contentPanel.Controls.Add(this.bruttoLabel);
            this.contentPanel.Controls.Add(this.nettoLabel);
            this.contentPanel.Controls.Add(this.nameLabel);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(376, 215);
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(264, 16);
            this.exitButton.Name = "exitButton";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 272);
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
            this.repButton.Visible = false;
            // 
            // headerPicture
            // 
            this.headerPicture.Image = (System.Drawing.Image)(resources.GetObject("headerPicture.Image"));
            this.headerPicture.Name = "headerPicture";
            // 
            // numBox
            // 
            this.numBox.Location = new System.Drawing.Point(120, 55);
            this.numBox.Name = "numBox";
            this.numBox.Size = new System.Drawing.Size(200, 20);
            this.numBox.TabIndex = 3;
            this.numBox.Text = "";
            // 
            // numLabel
            // 
            this.numLabel.Location = new System.Drawing.Point(40, 56);
            this.numLabel.Name = "numLabel";
            this.numLabel.Size = new System.Drawing.Size(80, 16);
            this.numLabel.TabIndex = 5;
            this.numLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vatBox
            // 
            this.vatBox.Location = new System.Drawing.Point(120, 95);
            this.vatBox.Name = "vatBox";
            this.vatBox.Size = new System.Drawing.Size(200, 20);
            this.vatBox.TabIndex = 4;
            this.vatBox.Text = "";
            // 
            // vatLabel
            // 
            this.vatLabel.Location = new System.Drawing.Point(40, 96);
            this.vatLabel.Name = "vatLabel";
            this.vatLabel.Size = new System.Drawing.Size(80, 16);
            this.vatLabel.TabIndex = 5;
            this.vatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bruttoBox
            // 
            this.bruttoBox.Location = new System.Drawing.Point(120, 135);
            this.bruttoBox.Name = "bruttoBox";
            this.bruttoBox.Size = new System.Drawing.Size(200, 20);
            this.bruttoBox.TabIndex = 5;
            this.bruttoBox.Text = "";
            // 
            // bruttoLabel
            // 
            this.bruttoLabel.Location = new System.Drawing.Point(40, 136);
            this.bruttoLabel.Name = "bruttoLabel";
            this.bruttoLabel.Size = new System.Drawing.Size(80, 16);
            this.bruttoLabel.TabIndex = 5;
            this.bruttoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nettoBox
            // 
            this.nettoBox.Location = new System.Drawing.Point(120, 175);
            this.nettoBox.Name = "nettoBox";
            this.nettoBox.Size = new System.Drawing.Size(200, 20);
            this.nettoBox.TabIndex = 6;
            this.nettoBox.Text = "";
            // 
            // nettoLabel
            // 
            this.nettoLabel.Location = new System.Drawing.Point(40, 176);
            this.nettoLabel.Name = "nettoLabel";
            this.nettoLabel.Size = new System.Drawing.Size(80, 16);
            this.nettoLabel.TabIndex = 5;
            this.nettoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(40, 16);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(80, 16);
            this.nameLabel.TabIndex = 5;
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prodChoser
            // 
            this.prodChoser.Image = (System.Drawing.Image)(resources.GetObject("prodChoser.Image"));
            this.prodChoser.Location = new System.Drawing.Point(328, 12);
            this.prodChoser.Name = "prodChoser";
            this.prodChoser.Size = new System.Drawing.Size(24, 24);
            this.prodChoser.TabIndex = 2;
            this.prodChoser.Click += new System.EventHandler(this.prodChoser_Click);
            // 
            // prodBox
            // 
            this.prodBox.Location = new System.Drawing.Point(120, 14);
            this.prodBox.Name = "prodBox";
            this.prodBox.Size = new System.Drawing.Size(200, 21);
            this.prodBox.TabIndex = 1;
            // 
            // PositionEditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(368, 327);
            this.MaximumSize = new System.Drawing.Size(376, 361);
            this.MinimumSize = new System.Drawing.Size(376, 361);
            this.Name = "PositionEditForm";
            this.contentPanel.ResumeLayout(false);
        }
        
        /// <summary>
        /// Opens the product list with the current products and the current selection. A null
        /// result leaves everything as it was. Otherwise the local products are replaced, but the
        /// combo is rebuilt only when a product was chosen.
        /// </summary>
        private void prodChoser_Click(object sender, System.EventArgs e) {
            ProductList.ProductDialogResult res
                = ProductList.tryShowModal( getDataSet(), tryGetProduct(), true, lang );
            if( res == null ) return;

            products = res.products;
            if( res.selectedOrNull != null ) {
                setTowar( res.selectedOrNull.getId(), products, prodBox );
            }
        }
        
        /// <summary>
        /// Hands the product dialog a DataSet carrying the possibly updated local product list; the
        /// readonly dataSet field is not reassigned.
        /// </summary>
        private DataSet getDataSet() {
            return dataSet.setProducts( products );
        }
    }
}
