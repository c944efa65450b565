/*
 * Runs a modal dialog for editing one invoice: its number, issue and payment dates, three client
 * roles and a list of positions. The editable state lives in an InvoiceEditModel held by a
 * SimpleModel. Each handler reads the current value, builds a changed copy and sets it back. The
 * listener registered in the constructor then runs doUpdate, which refills the combo boxes and the
 * button states. The position list reads the same model through a FilterModel that turns it into
 * rows. tryShowModal shows the form and afterwards returns the invoice built by canClose together
 * with the model's clients and products, or null if canClose never succeeded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using BrateTec.ds;
using BrateTec.types;

using ocean.common;
using ocean.delegates;
using ocean.models;

namespace BrateTec {
	public class InvoiceEditForm : EditForm {

		private static readonly Headers HEADER =
			Headers.EMPTY
			.add (Header.create (Config.WIDTH / 5, Config.PRODUCT_NAME ))
			.add (Header.create (Config.WIDTH / 5, Config.POSITIONS_NUM  ))
			.add (Header.create (Config.WIDTH / 5, Config.POSITIONS_VAT  ))
			.add (Header.create (Config.WIDTH / 5, Config.POSITIONS_BRUTTO ))
			.add (Header.create (Config.WIDTH / 5, Config.POSITIONS_NETTO ));

		/// <summary>
		/// Returned by tryShowModal: the data set carrying the edited clients and products, and the
		/// invoice that canClose accepted.
		/// </summary>
		public class EditResult {
			public readonly DataSet dataSet;
			public readonly Faktura invoice;
			public EditResult (DataSet ds, Faktura inv) {
				dataSet = ds; invoice = inv;
			}
		}

		private Button addButton;
		private Button remButton;
		private Button editButton;

		private Label putDateLabel;
		private TextBox putDateBox;
		private Label fullNameLabel;
		private TextBox fullNameBox;
		private Label payDateLabel;
		private TextBox payDateBox;

		private Label salesmenLabel;
		private Button salesmenChoice;
		private Button buyerChoice;
		private Label buyerLabel;
		private Button customerChoice;
		private Label customerLabel;
		private Panel positionCapiton;
		private Label positionsLabel;

		private ComboBox salesmenBox;
		private ComboBox buyerBox;
		private ComboBox customerBox;

		/// <summary>
		/// Assigned once in the constructor and placed directly below positionCapiton.
		/// </summary>
		private readonly ListControl posList;

		/// <summary>
		/// Handlers never mutate the InvoiceEditModel; they replace it through set, and each
		/// replacement triggers doUpdate.
		/// </summary>
		private SimpleModel model;
		/// <summary>
		/// Handle for the model listener; Dispose releases it so doUpdate is no longer scheduled
		/// for a disposed form.
		/// </summary>
		private Disposable disposer;

		private DataSet dataSet;

		/// <summary>
		/// Set only by canClose after every field passes; dispose returns null while this is still
		/// null.
		/// </summary>
		private Faktura result = null;
		
		private ToolTip toolTip;
		
		/// <summary>
		/// Holds the edited invoice's own id, or a fresh id from the data set's invoice seed
		/// generator for a new invoice. It is also used for position editing, the report parameter
		/// and the invoice replace-or-append in updateInvoices.
		/// </summary>
		private readonly int invoiceId;

		private string lang;

		private System.ComponentModel.IContainer components = null;

		private InvoiceEditForm (Faktura fOrNull, DataSet dataSet, string lang) : base (lang) {

			Err.errN( dataSet );

			this.dataSet = dataSet;

			// Layout stays suspended until the matching ResumeLayout at the end, so adding posList
			// and filling the boxes does not relayout the form step by step.
			SuspendLayout ();
			
			this.lang = lang;

			// Must run before the label, bitmap and button setup below, because those write to
			// controls that InitializeComponent creates.
			InitializeComponent ();
			
			this.Text = MainForm.getAppName(lang);
			
			setHeaderBitmap();
			
			setLabels();
			
			setButtonLabels();

			Pozycje pos;

			// -1 means no client; a new invoice starts with all three at -1, which canClose
			// rejects through tryGetId.
			int salesmenId = -1;
			int buyerId = -1;
			int customerId = -1;

			if (fOrNull != null) {
				this.invoiceId = fOrNull.getId();
				fullNameBox.Text = fOrNull.getNumerPelny ();
				putDateBox.Text = EditHelper.toDateString (fOrNull.getDataWystawienia());
				payDateBox.Text = EditHelper.toDateString (fOrNull.getTerminPlatnosci() );
				pos = fOrNull.getPozycje ();
				salesmenId = fOrNull.getSprzedawcaId ();
				buyerId = fOrNull.getNabywcaId();
				customerId = fOrNull.getOdbiorcaId ();
			} else {
				pos = Pozycje.EMPTY;
				this.invoiceId = dataSet.getInvoicesSeedGen().next();
			}

			Klienci clients = dataSet.getClients ();
			// The final -1 is the selected position id, so Edit and Remove start disabled.
			model = new SimpleModel(
					InvoiceEditModel.create(salesmenId, buyerId, customerId, clients, dataSet.getProducts (), pos, -1));

			// doUpdate is delivered through a WinFormsQueue bound to this form after each
			// model.set.
			this.disposer = model.getModel ().addListener (
					new WinFormsQueue (this), new ProcDelegate (new ProcHandler (doUpdate)));

			Headers header = getHeader(lang);

			Model contentDataModel = createContentDataModel(model.getModel ());

			ListControl.SetSelectedId selSetter = createSelSetter();
			this.posList = new ListControl (
					header, contentDataModel,
					selSetter,
					null, NumberStringComparer.INSTANCE, NumberStringComparer.INSTANCE, 
									NumberStringComparer.INSTANCE,
									NumberStringComparer.INSTANCE);

			// Example: with positionCapiton at Y 144 and height 24, the list starts at (16, 168)
			// and fills contentPanel's remaining height minus Config.MARGIN.
			Rectangle pos_bounds = positionCapiton.Bounds;

			posList.Location = new Point (
					pos_bounds.X,
					pos_bounds.Y + pos_bounds.Height);
			posList.Size = new Size (
					Config.WIDTH + 4,
					contentPanel.Height - pos_bounds.Y - pos_bounds.Height - Config.MARGIN);
			contentPanel.Controls.Add (posList);

			// Double-clicking a row does the same as the Edit button.
			posList.DoubleClick += new EventHandler (editButton_Click);

			initComboBox (salesmenBox, new EventHandler (salesmenBox_SelectedIndexChanged));
			initComboBox (buyerBox, new EventHandler (buyerBox_SelectedIndexChanged));
			initComboBox (customerBox, new EventHandler (customerBox_SelectedIndexChanged));

			// Fills the combo boxes and button states once from the initial model.
			doUpdate ();

			ResumeLayout (false);
		}
		
		/// <summary>
		/// Only "en" swaps the header image; other languages keep the image loaded from resources
		/// in InitializeComponent.
		/// </summary>
		private void setHeaderBitmap() {
			if(lang.Equals("en")) {
				string imageFileName = "dane_faktury_header_en.png";
				Bitmap image = new Bitmap(typeof(InvoiceEditForm), imageFileName);
				headerPicture.Image = image;
			}
		}
		
		/// <summary>
		/// Each input's Name is overwritten with its caption, because tryGetId passes box.Name to
		/// EditHelper.noFieldMsg. Any lang other than "en" uses Config. The three report fields set
		/// at the end are read later by getPreviewContext and getParameters.
		/// </summary>
		private void setLabels() {
			if(lang.Equals("en")) {
				fullNameLabel.Text = Config_en.INVOICE_FULL_NUMBER + ":";
				fullNameBox.Name = Config_en.INVOICE_FULL_NUMBER;
				putDateLabel.Text = Config_en.INVOICE_PUT_DATE + ":";
				putDateBox.Name = Config_en.INVOICE_PUT_DATE;
				payDateLabel.Text = Config_en.INVOICE_PAY_DATE + ":";
				payDateBox.Name = Config_en.INVOICE_PAY_DATE;
				salesmenLabel.Text = Config_en.INVOICE_SALESMEN + ":";
				salesmenBox.Name = Config_en.INVOICE_SALESMEN;
				buyerLabel.Text = Config_en.INVOICE_BUYER + ":";
				buyerBox.Name = Config_en.INVOICE_BUYER;
				customerLabel.Text = Config_en.INVOICE_CUSTOMER + ":";
				customerBox.Name = Config_en.INVOICE_CUSTOMER;
				positionsLabel.Text = Config_en.POSITIONS_TITLE + ":";
				toolTip.SetToolTip(salesmenChoice, Config_en.SALESMEN_CHOICE);
				toolTip.SetToolTip(buyerChoice, Config_en.BUYER_CHOICE);
				toolTip.SetToolTip(customerChoice, Config_en.CUSTOMER_CHOICE);
				cInvEditPath = Config_en.INV_EDIT_PATH;
				cInvParamName = Config_en.INV_PARAM_NAME;
				cInvEntity = Config_en.INV_ENTITY;
			} else {
				fullNameLabel.Text = Config.INVOICE_FULL_NUMBER + ":";
				fullNameBox.Name = Config.INVOICE_FULL_NUMBER;
				putDateLabel.Text = Config.INVOICE_PUT_DATE + ":";
				putDateBox.Name = Config.INVOICE_PUT_DATE;
				payDateLabel.Text = Config.INVOICE_PAY_DATE + ":";
				payDateBox.Name = Config.INVOICE_PAY_DATE;
				salesmenLabel.Text = Config.INVOICE_SALESMEN + ":";
				salesmenBox.Name = Config.INVOICE_SALESMEN;
				buyerLabel.Text = Config.INVOICE_BUYER + ":";
				buyerBox.Name = Config.INVOICE_BUYER;
				customerLabel.Text = Config.INVOICE_CUSTOMER + ":";
				customerBox.Name = Config.INVOICE_CUSTOMER;
				positionsLabel.Text = Config.POSITIONS_TITLE + ":";
				toolTip.SetToolTip(salesmenChoice, Config.SALESMEN_CHOICE);
				toolTip.SetToolTip(buyerChoice, Config.BUYER_CHOICE);
				toolTip.SetToolTip(customerChoice, Config.CUSTOMER_CHOICE);
				cInvEditPath = Config.INV_EDIT_PATH;
				cInvParamName = Config.INV_PARAM_NAME;
				cInvEntity = Config.INV_ENTITY;
			}
		}
		
		/// <summary>
		/// For languages other than "en", the button texts set in InitializeComponent stay in
		/// place.
		/// </summary>
		private void setButtonLabels () {
			if (lang.Equals ("en")) {
				addButton.Text = "New...";
				exitButton.Text = "Cancel";
				okButton.Text = "OK";
				repButton.Text = "Report...";
				editButton.Text = "Edit...";
				remButton.Text = "Remove";
			}
		}

		/// <summary>
		/// Splits the width into five equal columns by integer division; for example, a width of
		/// 512 gives 102 per column, and 2 pixels are left unallotted.
		/// </summary>
		private static Headers getHeader(string lang) {
			Headers header;
			if(lang.Equals("en"))
				header = Headers.EMPTY
					.add (Header.create (Config_en.WIDTH / 5, Config_en.PRODUCT_NAME ))
					.add (Header.create (Config_en.WIDTH / 5, Config_en.POSITIONS_NUM ))
					.add (Header.create (Config_en.WIDTH / 5, Config_en.POSITIONS_VAT ))
					.add (Header.create (Config_en.WIDTH / 5, Config_en.POSITIONS_BRUTTO ))
					.add (Header.create (Config_en.WIDTH / 5, Config_en.POSITIONS_NETTO ));
			else
				header = Headers.EMPTY
					.add (Header.create (Config.WIDTH / 5, Config.PRODUCT_NAME ))
					.add (Header.create (Config.WIDTH / 5, Config.POSITIONS_NUM ))
					.add (Header.create (Config.WIDTH / 5, Config.POSITIONS_VAT ))
					.add (Header.create (Config.WIDTH / 5, Config.POSITIONS_BRUTTO ))
					.add (Header.create (Config.WIDTH / 5, Config.POSITIONS_NETTO ));
			return header;
		}

		private ListControl.SetSelectedId createSelSetter() {
			return new ListControl.SetSelectedId( this.setSelected );
		}

		/// <summary>
		/// Called by the list when a row is selected; storing the id in the model makes doUpdate
		/// re-evaluate the Edit and Remove buttons.
		/// </summary>
		private void setSelected(int id) {

			InvoiceEditModel m = (InvoiceEditModel) this.model.get();
			this.model.set( m.setSelPosId(id) );

		}

		/// <summary>
		/// Sorted orders the entries by ClientEntry.ToString, so item indices do not follow the
		/// client order; handlers therefore read SelectedItem. DropDownList rules out typed text.
		/// </summary>
		private static void initComboBox(ComboBox box, EventHandler handler) {

			box.Sorted = true;
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.SelectedIndexChanged += handler;

		}

		/// <summary>
		/// Edit and Remove are enabled only when the selected id still exists among the positions,
		/// so an id left over from a removal does not enable them.
		/// </summary>
		private void doUpdate() {

			InvoiceEditModel m = (InvoiceEditModel) model.get();

			Klienci clients = m.getClients ();
			setClientAtBox (m.getSalesmen(), clients, salesmenBox);
			setClientAtBox (m.getBuyer(), clients, buyerBox);
			setClientAtBox (m.getCustomer(), clients, customerBox);

			if (m.getSelPosId() != -1 && TypeHelper.tryFindByKey (m.getPositions(), m.getSelPosId()) != null){
				editButton.Enabled = true;
				remButton.Enabled = true;
			} else {
				editButton.Enabled = false;
				remButton.Enabled = false;
			}

		}

		/// <summary>
		/// Rebuilds the items on every update. Clearing the items and assigning SelectedItem can
		/// raise SelectedIndexChanged; the handlers ignore null items and ids equal to the model's,
		/// so this does not loop. An id that is -1 or absent from clients leaves the box without a
		/// selection.
		/// </summary>
		private static void setClientAtBox(int id, Klienci clients, ComboBox box) {
			object selected = null;
			box.Items.Clear ();
			for (int i=0; i < clients.size(); ++i) {
				Klient client = clients.get (i);
				Object elt = new ClientEntry (client);
				box.Items.Add( elt );
				if (id == client.getId())
					selected = elt;
			}
			box.SelectedItem = selected;
		}

		/// <summary>
		/// The list sees the result of filtrInvModel applied to each model value, not the
		/// InvoiceEditModel itself.
		/// </summary>
		private static Model createContentDataModel(Model invModel) {
			return new FilterModel (
						invModel,
						new FilterDelegate (new FilterHandler (filtrInvModel)));
		}

		private static Rows createRows(Pozycje data, Towary prods) {
			Rows ret = Rows.EMPTY;
			for (int i = 0; i < data.size (); ++i) {
				Pozycja pos = data.get (i);
				ret = ret.add (createRow (pos, prods));
			}
			return ret;
		}

		/// <summary>
		/// Rows keep position order and carry the position id as key, so a selection in the list
		/// comes back to setSelected as that id.
		/// </summary>
		private static object filtrInvModel(object o) {
			InvoiceEditModel m = (InvoiceEditModel) o;
			return ContentData.create(createRows(m.getPositions(),m.getProducts() ),
					        m.getSelPosId ());
		}

		/// <summary>
		/// The cell order must match the five header columns built in getHeader.
		/// </summary>
		private static Cells getCells (Pozycja pos, Towary prods) {
			return Cells.EMPTY
					.add (Cell.create (TypeHelper.getName (prods, pos.getTowarId ())))
					.add (Cell.create (EditHelper.toString (pos.getIlosc ())))
					.add (Cell.create (EditHelper.toString (pos.getStawkaVat ())))
					.add (Cell.create (EditHelper.toString (pos.getCenaBrutto ())))
					.add (Cell.create (EditHelper.toString (pos.getCenaNetto ())))
					;
		}

		private static Row createRow (Pozycja pos, Towary prods) {
			return Row.create (getCells (pos, prods), pos.getId());
		}

		/// <summary>
		/// Wraps a client so the combo box shows its name while handlers can read the client back
		/// from SelectedItem.
		/// </summary>
		private class ClientEntry {
			public readonly Klient client;
			public ClientEntry ( Klient c ) { client = c; }
			public override string ToString () {
				return TypeHelper.getName (client);
			}
		}

		/// <summary>
		/// The preview uses getDataSet, so it includes the current, unvalidated state of this
		/// invoice.
		/// </summary>
		protected override PreviewContext getPreviewContext () {
			return new PreviewContext (
					getDataSet (),
					getInvEditGrs(), getInvEditGrsNames(), getInvEditInitGRS(),
					getParameters(),
					cInvEditPath, lang);
		}

		/// <summary>
		/// These three getters choose the report data for "en" and fall back to the default set for
		/// any other lang.
		/// </summary>
		private byte[] getInvEditInitGRS() {
			if(lang.Equals("en"))
				return BuildInRep.INV_EDIT_INIT_GRS_EN;
			else
				return BuildInRep.INV_EDIT_INIT_GRS;
		}
		
		private string[] getInvEditGrsNames() {
			if(lang.Equals("en"))
				return BuildInRep.INV_EDIT_GRS_EN_NAMES;
			else
				return BuildInRep.INV_EDIT_GRS_NAMES;
		}

		private byte[][] getInvEditGrs() {
			if(lang.Equals("en"))
				return BuildInRep.INV_EDIT_GRS_EN;
			else
				return BuildInRep.INV_EDIT_GRS;
		}

		/// <summary>
		/// The invoice id is sent as a string and typed as the entity named by cInvEntity.
		/// </summary>
		private RepParams getParameters() {
			return RepParams.EMPTY
				.add (RepParam.create (cInvParamName, "" + invoiceId,
							RepParamType.createEntity (cInvEntity)));
		}

		private string cInvEditPath;
		private string cInvParamName;
		private string cInvEntity;

		/// <summary>
		/// Checks the fields in this order and stops at the first failure; with showError true,
		/// tryGetId reports the missing field and focuses its box. The result is stored only when
		/// all six values pass.
		/// </summary>
		protected override bool canClose ()	{

			InvoiceEditModel m = (InvoiceEditModel) model.get ();

			string fullNum = EditHelper.tryGetText (fullNameBox, true, lang);
			if (fullNum == null)
				return false;

			string putDate = EditHelper.tryGetXMLDate (putDateBox, true, lang);
			if (putDate == null)
				return false;

			string payDate = EditHelper.tryGetXMLDate (payDateBox, true, lang);
			if (payDate == null)
				return false;

			int salId = tryGetId (salesmenBox, m.getSalesmen(), true);
			if (salId == -1)
				return false;

			int buyerId = tryGetId (buyerBox, m.getBuyer(), true);
			if (buyerId == -1)
				return false;

			int cusId = tryGetId (customerBox, m.getCustomer(), true);
			if (cusId == -1)
				return false;

			Pozycje pos = m.getPositions ();

			this.result = Faktura.create (this.invoiceId,
										  fullNum, putDate, payDate,
										  salId, buyerId, cusId, pos);
			return true;
		}

		/// <summary>
		/// Lenient counterpart of canClose, used for preview and position editing: unreadable dates
		/// become the current time, and client ids may stay -1.
		/// </summary>
		private Faktura getInvoice () {

			InvoiceEditModel m = (InvoiceEditModel) model.get ();

			string nowStr = EditHelper.toXMLString (DateTime.Now);

			string fullNum = EditHelper.notNull (EditHelper.tryGetText (fullNameBox, false, lang));

			string putDate = EditHelper.notNull (EditHelper.tryGetXMLDate (putDateBox, false, lang),
					nowStr);
			string payDate = EditHelper.notNull (EditHelper.tryGetXMLDate (payDateBox, false, lang),
					nowStr);

			int salId = tryGetId (salesmenBox, m.getSalesmen(), false);
			int buyerId = tryGetId (buyerBox, m.getBuyer(), false);
			int cusId = tryGetId (customerBox, m.getCustomer(), false);

			Pozycje pos = m.getPositions ();
			return Faktura.create (this.invoiceId,
								   fullNum, putDate, payDate,
						salId, buyerId, cusId, pos);
		}

		/// <summary>
		/// Takes the model's clients and products, then inserts or replaces the current invoice in
		/// the invoice list.
		/// </summary>
		private DataSet getDataSet () {
			DataSet ds = getDataSetFromModel();
			return ds.setInvoices( updateInvoices(ds.getInvoices(), getInvoice()) );
		}

		private DataSet getDataSetFromModel () {
			DataSet ds = dataSet;
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			return ds.setClients( m.getClients () ).setProducts( m.getProducts () );
		}

		/// <summary>
		/// Replaces the entry with the same id, otherwise appends. Example: ids [3, 7] with an
		/// invoice of id 7 puts it at index 1; id 9 appends a third entry.
		/// </summary>
		private Faktury updateInvoices(Faktury invs, Faktura inv) {
			for (int i=0; i < invs.size(); ++i) {
					Faktura f = invs.get (i);
					if (f.getId () == inv.getId ())
						return invs.put( i, inv );
			}
			return invs.add( inv );
		}

		/// <summary>
		/// ShowDialog blocks until the form closes, and the result is collected afterwards.
		/// </summary>
		public static EditResult tryShowModal(Faktura fOrNull, DataSet dataSet, string lang) {
			InvoiceEditForm form = new InvoiceEditForm (fOrNull, dataSet, lang);
			form.ShowDialog ();
			return form.dispose ( );
		}

		/// <summary>
		/// Runs after Dispose, but getDataSetFromModel still works because it reads only the model
		/// and dataSet fields, not controls.
		/// </summary>
		private EditResult dispose () {
			this.Dispose ( );
			if (this.result == null)
				return null;
			else
				return new EditResult (getDataSetFromModel(),
									   result);
		}

		/// <summary>
		/// Returns the id unchanged; -1 is the failure signal, and only with showError is the user
		/// told and the box focused.
		/// </summary>
		private int tryGetId (ComboBox box, int id, bool showError) {
			if (id == -1) {
				if(showError) {
					EditHelper.noFieldMsg(box.Name, lang);
					box.Focus();
				}
			}
			return id;
		}

		/// <summary>
		/// Passes getDataSet so the position editor sees the current clients, products and this
		/// invoice.
		/// </summary>
		private PositionEditForm.PositionEditResult tryEdit(Pozycja posOrNull) {
			return PositionEditForm.tryShowModal (posOrNull, invoiceId, getDataSet (), lang);
		}

		/// <summary>
		/// The listener is released whatever the value of disposing; nulling it makes a second call
		/// do nothing.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			if (disposer != null) {
				this.disposer.dispose ();
				this.disposer = null;
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InvoiceEditForm));
			this.fullNameLabel = new System.Windows.Forms.Label();
			this.fullNameBox = new System.Windows.Forms.TextBox();
			this.putDateLabel = new System.Windows.Forms.Label();
			this.putDateBox = new System.Windows.Forms.TextBox();
			this.addButton = new System.Windows.Forms.Button();
			this.remButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.payDateLabel = new System.Windows.Forms.Label();
			this.payDateBox = new System.Windows.Forms.TextBox();
			this.salesmenLabel = new System.Windows.Forms.Label();
			this.salesmenChoice = new System.Windows.Forms.Button();
			this.buyerChoice = new System.Windows.Forms.Button();
			this.buyerLabel = new System.Windows.Forms.Label();
			this.customerChoice = new System.Windows.Forms.Button();
			this.customerLabel = new System.Windows.Forms.Label();
			this.positionCapiton = new System.Windows.Forms.Panel();
			this.positionsLabel = new System.Windows.Forms.Label();
			this.salesmenBox = new System.Windows.Forms.ComboBox();
			this.buyerBox = new System.Windows.Forms.ComboBox();
			this.customerBox = new System.Windows.Forms.ComboBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);

			
			this.contentPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.positionCapiton.SuspendLayout();
			
			this.SuspendLayout();
			// 
			// contentPanel
			// 
			this.contentPanel.Controls.Add(this.customerBox);
			this.contentPanel.Controls.Add(this.buyerBox);
			this.contentPanel.Controls.Add(this.salesmenBox);
			this.contentPanel.Controls.Add(this.positionCapiton);
			this.contentPanel.Controls.Add(this.salesmenChoice);
			this.contentPanel.Controls.Add(this.putDateLabel);
			this.contentPanel.Controls.Add(this.putDateBox);
			this.contentPanel.Controls.Add(this.fullNameBox);
			this.contentPanel.Controls.Add(this.payDateBox);
			this.contentPanel.Controls.Add(this.fullNameLabel);
			this.contentPanel.Controls.Add(this.payDateLabel);
			this.contentPanel.Controls.Add(this.salesmenLabel);
			this.contentPanel.Controls.Add(this.buyerChoice);
			this.contentPanel.Controls.Add(this.buyerLabel);
			this.contentPanel.Controls.Add(this.customerChoice);
			this.contentPanel.Controls.Add(this.customerLabel);
			this.contentPanel.Controls.Add(this.addButton);
			this.contentPanel.Controls.Add(this.editButton);
			this.contentPanel.Controls.Add(this.remButton);
		
			this.contentPanel.Name = "contentPanel";
			
			this.exitButton.Name = "exitButton";
			this.buttonPanel.Name = "buttonPanel";
			this.okButton.Name = "okButton";
			this.repButton.Name = "repButton";
			this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
			this.headerPicture.Name = "headerPicture";
			// 
			// fullNameLabel
			// 
			this.fullNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.fullNameLabel.Location = new System.Drawing.Point(16, 18);
			this.fullNameLabel.Name = "fullNameLabel";
			this.fullNameLabel.Size = new System.Drawing.Size(96, 16);
			this.fullNameLabel.TabIndex = 3;
			this.fullNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fullNameBox
			// 
			this.fullNameBox.Location = new System.Drawing.Point(112, 16);
			this.fullNameBox.Name = "fullNameBox";
			this.fullNameBox.Size = new System.Drawing.Size(184, 20);
			this.fullNameBox.TabIndex = 1;
			this.fullNameBox.Text = "";
			// 
			// putDateLabel
			// 
			this.putDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.putDateLabel.Location = new System.Drawing.Point(16, 58);
			this.putDateLabel.Name = "putDateLabel";
			this.putDateLabel.Size = new System.Drawing.Size(96, 16);
			this.putDateLabel.TabIndex = 3;
			this.putDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// putDateBox
			// 
			this.putDateBox.Location = new System.Drawing.Point(112, 56);
			this.putDateBox.Name = "putDateBox";
			this.putDateBox.Size = new System.Drawing.Size(184, 20);
			this.putDateBox.TabIndex = 2;
			this.putDateBox.Text = "";
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.addButton.Location = new System.Drawing.Point(520, 176);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(96, 24);
			this.addButton.TabIndex = 12;
			this.addButton.Text = "Nowa...";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// remButton
			// 
			this.remButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.remButton.Image = ((System.Drawing.Image)(resources.GetObject("remButton.Image")));
			this.remButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.remButton.Location = new System.Drawing.Point(520, 240);
			this.remButton.Name = "remButton";
			this.remButton.Size = new System.Drawing.Size(96, 24);
			this.remButton.TabIndex = 13;
			this.remButton.Text = "Usuń";
			this.remButton.Click += new System.EventHandler(this.remButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
			this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.editButton.Location = new System.Drawing.Point(520, 208);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(96, 24);
			this.editButton.TabIndex = 14;
			this.editButton.Text = "Edytuj...";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// payDateLabel
			// 
			this.payDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.payDateLabel.Location = new System.Drawing.Point(16, 98);
			this.payDateLabel.Name = "payDateLabel";
			this.payDateLabel.Size = new System.Drawing.Size(96, 16);
			this.payDateLabel.TabIndex = 3;
			this.payDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// payDateBox
			// 
			this.payDateBox.Location = new System.Drawing.Point(112, 96);
			this.payDateBox.Name = "payDateBox";
			this.payDateBox.Size = new System.Drawing.Size(184, 20);
			this.payDateBox.TabIndex = 3;
			this.payDateBox.Text = "";
			// 
			// salesmenLabel
			// 
			this.salesmenLabel.BackColor = System.Drawing.Color.Transparent;
			this.salesmenLabel.Location = new System.Drawing.Point(304, 18);
			this.salesmenLabel.Name = "salesmenLabel";
			this.salesmenLabel.Size = new System.Drawing.Size(72, 16);
			this.salesmenLabel.TabIndex = 3;
			this.salesmenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// salesmenChoice
			// 
			this.salesmenChoice.Image = ((System.Drawing.Image)(resources.GetObject("salesmenChoice.Image")));
			this.salesmenChoice.Location = new System.Drawing.Point(592, 14);
			this.salesmenChoice.Name = "salesmenChoice";
			this.salesmenChoice.Size = new System.Drawing.Size(24, 24);
			this.salesmenChoice.TabIndex = 5;
			this.salesmenChoice.Click += new System.EventHandler(this.salesmenChoice_Click);
			// 
			// buyerChoice
			// 
			this.buyerChoice.Image = ((System.Drawing.Image)(resources.GetObject("buyerChoice.Image")));
			this.buyerChoice.Location = new System.Drawing.Point(592, 54);
			this.buyerChoice.Name = "buyerChoice";
			this.buyerChoice.Size = new System.Drawing.Size(24, 24);
			this.buyerChoice.TabIndex = 7;
			this.buyerChoice.Click += new System.EventHandler(this.buyerChoice_Click);
			// 
			// buyerLabel
			// 
			this.buyerLabel.BackColor = System.Drawing.Color.Transparent;
			this.buyerLabel.Location = new System.Drawing.Point(304, 58);
			this.buyerLabel.Name = "buyerLabel";
			this.buyerLabel.Size = new System.Drawing.Size(72, 16);
			this.buyerLabel.TabIndex = 3;
			this.buyerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customerChoice
			// 
			this.customerChoice.Image = ((System.Drawing.Image)(resources.GetObject("customerChoice.Image")));
			this.customerChoice.Location = new System.Drawing.Point(592, 94);
			this.customerChoice.Name = "customerChoice";
			this.customerChoice.Size = new System.Drawing.Size(24, 24);
			this.customerChoice.TabIndex = 9;
			this.customerChoice.Click += new System.EventHandler(this.customerChoice_Click);
			// 
			// customerLabel
			// 
			this.customerLabel.BackColor = System.Drawing.Color.Transparent;
			this.customerLabel.Location = new System.Drawing.Point(304, 98);
			this.customerLabel.Name = "customerLabel";
			this.customerLabel.Size = new System.Drawing.Size(72, 16);
			this.customerLabel.TabIndex = 5;
			this.customerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// positionCapiton
			// 
			this.positionCapiton.BackColor = System.Drawing.Color.Transparent;
			this.positionCapiton.Controls.Add(this.positionsLabel);
			this.positionCapiton.Location = new System.Drawing.Point(16, 144);
			this.positionCapiton.Name = "positionCapiton";
			this.positionCapiton.Size = new System.Drawing.Size(512, 24);
			this.positionCapiton.TabIndex = 6;
			// 
			// positionsLabel
			// 
			this.positionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.positionsLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.positionsLabel.Location = new System.Drawing.Point(8, 2);
			this.positionsLabel.Name = "positionsLabel";
			this.positionsLabel.Size = new System.Drawing.Size(160, 20);
			this.positionsLabel.TabIndex = 0;
			this.positionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// salesmenBox
			// 
			this.salesmenBox.Location = new System.Drawing.Point(376, 16);
			this.salesmenBox.Name = "salesmenBox";
			this.salesmenBox.Size = new System.Drawing.Size(208, 21);
			this.salesmenBox.TabIndex = 4;
			// 
			// buyerBox
			// 
			this.buyerBox.Location = new System.Drawing.Point(376, 56);
			this.buyerBox.Name = "buyerBox";
			this.buyerBox.Size = new System.Drawing.Size(208, 21);
			this.buyerBox.TabIndex = 6;
			// 
			// customerBox
			// 
			this.customerBox.Location = new System.Drawing.Point(376, 96);
			this.customerBox.Name = "customerBox";
			this.customerBox.Size = new System.Drawing.Size(208, 21);
			this.customerBox.TabIndex = 8;
			// 
			// InvoiceEditForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(636, 452);
			this.Name = "InvoiceEditForm";
			this.contentPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.positionCapiton.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Opens the client list with the current salesman preselected; a null result means the
		/// dialog produced nothing. Clients are replaced even without a selection, since the dialog
		/// returns its client list. One model.set causes one refresh.
		/// </summary>
		private void salesmenChoice_Click (object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			ClientList.ClientDialogResult result = ClientList.tryShowModal (
					getDataSet(),
					TypeHelper.tryFindByKey( m.getClients(), m.getSalesmen() ),
					true, lang );

			if (result == null)
				return ;
			else {
				m = m.setClients( result.clients );
				if (result.selectedOrNull != null)
					m = m.setSalesmen( result.selectedOrNull.getId() );
				model.set( m );
			}
		}

		/// <summary>
		/// Same flow as salesmenChoice_Click, for the buyer.
		/// </summary>
		private void buyerChoice_Click (object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			ClientList.ClientDialogResult result = ClientList.tryShowModal (
					getDataSet(),
					TypeHelper.tryFindByKey( m.getClients(), m.getBuyer() ),
					true, lang );

			if (result == null)
				return ;
			else {
					m = m.setClients( result.clients );
					if (result.selectedOrNull != null)
						m = m.setBuyer( result.selectedOrNull.getId() );
					model.set( m );
			}
		}

		/// <summary>
		/// Same flow as salesmenChoice_Click, for the customer.
		/// </summary>
		private void customerChoice_Click (object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			ClientList.ClientDialogResult result = ClientList.tryShowModal (
					getDataSet(),
					TypeHelper.tryFindByKey( m.getClients(), m.getCustomer() ),
					true, lang );

			if (result == null)
				return ;
			else {
				m = m.setClients( result.clients );
				if (result.selectedOrNull != null)
					m = m.setCustomer( result.selectedOrNull.getId() );
				model.set( m );
			}
		}

		/// <summary>
		/// The editor's product list replaces the model's, together with the position list extended
		/// by TypeHelper.addPosition.
		/// </summary>
		private void addButton_Click (object sender, EventArgs e) {
			PositionEditForm.PositionEditResult result = tryEdit (null);
			if (result == null)
				return ;
			else {
				InvoiceEditModel m = (InvoiceEditModel) model.get ();
				model.set( m.setPositions( TypeHelper.addPosition( m.getPositions(), result.position ) ).
						setProducts( result.products ));
			}
		}

		/// <summary>
		/// Looks up the selected position's index, removes it and resets the selection to -1, so
		/// doUpdate disables Edit and Remove.
		/// </summary>
		private void remButton_Click (object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			Pozycja selPos = tryGetPosition (m);
			if (selPos == null)
				return ;
			int index = m.getPositions().find( selPos );
			if (index == -1)
				return ;
			model.set ( m.setPositions( m.getPositions().remove( index ) )
					     .setSelPosId( -1 ) );
		}

		private Pozycja tryGetPosition (InvoiceEditModel m) {
			int selPosId = m.getSelPosId ();
			if (selPosId == -1)
				return null;
			else
				return TypeHelper.tryFindByKey( m.getPositions(), selPosId );
		}

		/// <summary>
		/// Edits the selected position and applies the result with the same addPosition call as
		/// Add; a null result leaves the model unchanged.
		/// </summary>
		private void editButton_Click (object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			Pozycja selPos = tryGetPosition (m);
			if (selPos == null)
				return;
			PositionEditForm.PositionEditResult result = tryEdit( selPos );
			if (result == null)
				return ;
			model.set ( m.setPositions( TypeHelper.addPosition( m.getPositions(), result.position ) )
					     .setProducts(result.products) );
		}

		/// <summary>
		/// Sets the model only when the chosen id differs, so the reselection done in
		/// setClientAtBox adds no extra update.
		/// </summary>
		private void customerBox_SelectedIndexChanged (object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			ClientEntry item = (ClientEntry) customerBox.SelectedItem;
			if (item != null && item.client.getId() != m.getCustomer())
				model.set( m.setCustomer( item.client.getId() ) );
		}

		private void buyerBox_SelectedIndexChanged (object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			ClientEntry item = (ClientEntry) buyerBox.SelectedItem;
			if (item != null && item.client.getId() != m.getBuyer())
				model.set( m.setBuyer( item.client.getId() ) );
		}

		private void salesmenBox_SelectedIndexChanged (object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel) model.get ();
			ClientEntry item = (ClientEntry) salesmenBox.SelectedItem;
			if (item != null && item.client.getId() != m.getSalesmen())
				model.set( m.setSalesmen( item.client.getId() ) );
		}
		
	}
}
