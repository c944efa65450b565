/*
 * Application entry form. Main picks a language, builds the form and runs it. The constructor
 * loads the DataSet from a language-specific file, and closing the form writes it back to that
 * file. Three picture boxes open the invoice, client and product dialogs, each of which returns
 * either a result or null on cancel. Only a non-null result replaces or updates the shared DataSet
 * held in src. Each picture box swaps between image 0 on hover and image 1 otherwise, drawn from
 * the image lists for the current language.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrateTec {
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form{
		private System.Windows.Forms.PictureBox invoices;
		private System.Windows.Forms.PictureBox clients;
		private System.Windows.Forms.PictureBox products;
		private System.Windows.Forms.ImageList invImg;
		private System.Windows.Forms.ImageList prodImg;
		/// <summary>
		/// This DataSet is the one that every dialog starts from, and it is what gets saved when
		/// the form closes.
		/// </summary>
		private ds.DataSet src;
		private System.Windows.Forms.ImageList invImg_en;
		private System.Windows.Forms.ImageList cltImg_en;
		private System.Windows.Forms.ImageList prodImg_en;
		private System.Windows.Forms.ImageList cltImg;
		private string lang;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private MainForm(string lang){
			this.lang = lang;
			InitializeComponent();
            this.setUI();
			this.Text = getAppName(lang);
			// A failure while loading propagates out of the constructor and is handled in Main.
			src = this.loadData(this.getSrcFileName());
			
			this.invoices.MouseEnter += new System.EventHandler(this.invoices_MouseEnter);
			this.invoices.MouseLeave += new System.EventHandler(this.invoices_MouseLeave);
			this.clients.MouseEnter += new System.EventHandler(this.clients_MouseEnter);
			this.clients.MouseLeave += new System.EventHandler(this.clients_MouseLeave);
			this.products.MouseEnter += new System.EventHandler(this.products_MouseEnter);
			this.products.MouseLeave += new System.EventHandler(this.products_MouseLeave);
			
			this.Closed += new System.EventHandler(MainForm_Closed);
		}

		public string getSrcFileName()
        {
			if(lang.Equals("en"))
				return Config_en.SRC_FILE_NAME;
			else
				return Config.SRC_FILE_NAME;
        }

		public static string getAppName(string lang)
        {
			if (lang.Equals("en"))
				return Config_en.APP_NAME;
			else
				return Config.APP_NAME;
		}

		private void setUI()
        {
			if (lang.Equals("en"))
            {
				string resource = "calosc_centrum_en.png";
				// The bitmap is looked up as a resource relative to the InvoiceList type.
				System.Drawing.Bitmap bmp = new Bitmap(typeof(InvoiceList), resource);
				this.BackgroundImage = bmp;


				// Image 1 is the non-hover image. The English layout also moves and resizes each
				// box to fit its image list.
				this.invoices.Image = ((System.Drawing.Image)(this.invImg_en.Images[1]));
				this.invoices.Location = new System.Drawing.Point(264, 168);
				this.invoices.Name = "invoices";
				this.invoices.Size = new System.Drawing.Size(158, 40);

				this.clients.Image = ((System.Drawing.Image)(this.cltImg_en.Images[1]));
				this.clients.Location = new System.Drawing.Point(239, 232);
				this.clients.Name = "clients";
				this.clients.Size = new System.Drawing.Size(134, 41);

				this.products.Image = ((System.Drawing.Image)(this.prodImg_en.Images[1]));
				this.products.Location = new System.Drawing.Point(216, 297);
				this.products.Name = "products";
				this.products.Size = new System.Drawing.Size(211, 41);
			}
		}

		///<summary>
		/// Clean up any resources being used.
		///</summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThreadAttribute]
		static void Main(string[] args) {
			string lang = getLang(args);
			MainForm form;
			try {
				// The constructor already loads the data file, so a bad file surfaces here as an
				// exception.
				form = new MainForm(lang);
			}
			catch (Exception e) {
				// A data file that cannot be read is left as it is, and the program does not start.
				Dialogs.errorMsg(e.Message, lang);
				return;
			}
			Application.Run(form);
		}

		private static string getLang(string[] args)
        {
			// The default is "pl" only when the installed UI culture is "pl-PL" and "en"
			// otherwise. Only "-l" followed by a value as the first two arguments overrides it.
			string lang = "en";
            string current = System.Globalization.CultureInfo.InstalledUICulture.Name;

            if (current.Equals("pl-PL"))
                lang = "pl";
            else
                lang = "en";

			if (args.Length < 2) return lang;
			else if (args[0].Equals("-l"))
            {
				if (args[1].Equals("pl")) lang = "pl";
				else if (args[1].Equals("en")) lang = "en";
				else lang = "pl";
				return lang;
            }
            else
            {
				return lang;
			}
		}

		///<summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.invoices = new System.Windows.Forms.PictureBox();
			this.clients = new System.Windows.Forms.PictureBox();
			this.products = new System.Windows.Forms.PictureBox();
			this.invImg = new System.Windows.Forms.ImageList(this.components);
			this.cltImg = new System.Windows.Forms.ImageList(this.components);
			this.prodImg = new System.Windows.Forms.ImageList(this.components);
			this.invImg_en = new System.Windows.Forms.ImageList(this.components);
			this.cltImg_en = new System.Windows.Forms.ImageList(this.components);
			this.prodImg_en = new System.Windows.Forms.ImageList(this.components);

			this.SuspendLayout();
			// 
			// invoices
			// 
			this.invoices.Image = ((System.Drawing.Image)(resources.GetObject("invoices.Image")));
			this.invoices.Location = new System.Drawing.Point(270, 160);
			this.invoices.Name = "invoices";
			this.invoices.Size = new System.Drawing.Size(140, 50);
			this.invoices.TabIndex = 0;
			this.invoices.TabStop = false;
			this.invoices.Click += new System.EventHandler(this.invoices_Click);
			// 
			// clients
			// 
			this.clients.Image = ((System.Drawing.Image)(resources.GetObject("clients.Image")));
			this.clients.Location = new System.Drawing.Point(250, 220);
			this.clients.Name = "clients";
			this.clients.Size = new System.Drawing.Size(130, 60);
			this.clients.TabIndex = 1;
			this.clients.TabStop = false;
			this.clients.Click += new System.EventHandler(this.clients_Click);
			// 
			// products
			// 
			this.products.Image = ((System.Drawing.Image)(resources.GetObject("products.Image")));
			this.products.Location = new System.Drawing.Point(215, 290);
			this.products.Name = "products";
			this.products.Size = new System.Drawing.Size(139, 50);
			this.products.TabIndex = 2;
			this.products.TabStop = false;
			this.products.Click += new System.EventHandler(this.products_Click);
			// 
			// invImg
			// 
			this.invImg.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.invImg.ImageSize = new System.Drawing.Size(140, 50);
			this.invImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("invImg.ImageStream")));
			this.invImg.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cltImg
			// 
			this.cltImg.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.cltImg.ImageSize = new System.Drawing.Size(130, 60);
			this.cltImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cltImg.ImageStream")));
			this.cltImg.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// prodImg
			// 
			this.prodImg.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.prodImg.ImageSize = new System.Drawing.Size(140, 50);
			this.prodImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("prodImg.ImageStream")));
			this.prodImg.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// invImg_en
			// 
			this.invImg_en.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.invImg_en.ImageSize = new System.Drawing.Size(158, 40);
			this.invImg_en.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("invImg_en.ImageStream")));
			this.invImg_en.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cltImg_en
			// 
			this.cltImg_en.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.cltImg_en.ImageSize = new System.Drawing.Size(134, 41);
			this.cltImg_en.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cltImg_en.ImageStream")));
			this.cltImg_en.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// prodImg_en
			// 
			this.prodImg_en.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.prodImg_en.ImageSize = new System.Drawing.Size(211, 41);
			this.prodImg_en.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("prodImg_en.ImageStream")));
			this.prodImg_en.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(638, 447);
			this.Controls.Add(this.products);
			this.Controls.Add(this.clients);
			this.Controls.Add(this.invoices);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(644, 472);
			this.MinimumSize = new System.Drawing.Size(644, 472);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}

		private ds.DataSet loadData(string fileName){
			return ds.DataSet.createDataSet(fileName,lang);
		}

		private void MainForm_Closed(object sender, System.EventArgs e){
			// The DataSet is saved to the same language-specific file it was loaded from.
			src.writeXML(this.getSrcFileName());
			src.dispose();
		}

		private void invoices_Click(object sender, System.EventArgs e){
			// A null result means the list dialog was cancelled, so src is left unchanged.
			ds.DataSet src2 =  InvoiceList.tryShowModal(src,lang);
			if(src2 != null) src = src2;
		}
		private void clients_Click(object sender, System.EventArgs e){
            ClientList.ClientDialogResult cdRes = ClientList.tryShowModal(src,null,false,lang);
			// Only the client set from the dialog is merged into src, through setClients.
			if(cdRes != null) src = src.setClients(cdRes.clients);
		}

		private void products_Click(object sender, System.EventArgs e){
            ProductList.ProductDialogResult pdRes = ProductList.tryShowModal(src,null,false,lang);
			// Only the product set from the dialog is merged into src, through setProducts.
			if(pdRes != null) src = src.setProducts(pdRes.products);
		}

		private void invoices_MouseEnter(object sender, System.EventArgs e)
		{
			// Hovering shows image 0 of the language's list, and MouseLeave restores image 1.
			if(lang.Equals("en"))
				this.invoices.Image = invImg_en.Images[0];
			else
				this.invoices.Image = invImg.Images[0];
		}

		private void invoices_MouseLeave(object sender, System.EventArgs e)
		{
			if (lang.Equals("en"))
				this.invoices.Image = invImg_en.Images[1];
			else
				this.invoices.Image = invImg.Images[1];
		}

		private void clients_MouseEnter(object sender, System.EventArgs e)
		{
			if (lang.Equals("en"))
				this.clients.Image = cltImg_en.Images[0];
			else
				this.clients.Image = cltImg.Images[0];
		}

		private void clients_MouseLeave(object sender, System.EventArgs e)
		{
			if (lang.Equals("en"))
				this.clients.Image = cltImg_en.Images[1];
			else
				this.clients.Image = cltImg.Images[1];
		}

		private void products_MouseEnter(object sender, System.EventArgs e)
		{
			if (lang.Equals("en"))
				this.products.Image = prodImg_en.Images[0];
			else
				this.products.Image = prodImg.Images[0];            
		}

		private void products_MouseLeave(object sender, System.EventArgs e)
		{
			if (lang.Equals("en"))
				this.products.Image = prodImg_en.Images[1];
			else
				this.products.Image = prodImg.Images[1];
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{

		}
	}
}
