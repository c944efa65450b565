/*
 * A modal dialog that lists the invoices of a DataSet and lets the user add, edit and remove them.
 * All state lives in a SimpleModel holding an immutable MyModel, which pairs a DataSet with the
 * selected invoice id. Each action builds a new MyModel and sets it. A FilterModel turns the
 * current MyModel into ContentData rows through getListData, and the list control's selection
 * reports come back through SelSetter. When the dialog closes, tryShowModal returns the final
 * DataSet only if it ended with OK.
 */
using System;
using System.Windows.Forms;
using ocean.models;
using ocean.delegates;
using ocean.common;
using BrateTec.ds;
using BrateTec.types;
using System.Drawing;

namespace BrateTec{
	/// <summary>
	/// Summary description for InvoiceList.
	/// </summary>
	public class InvoiceList : ListForm{
		/// <summary>
		/// Each of the four widths is a quarter of WIDTH, with integer division, plus 1 or 2. If
		/// WIDTH were 600, the columns would be 152, 151, 151 and 152.
		/// </summary>
		private static Headers HEADER =
			Headers.EMPTY.add(Header.create(Config.WIDTH/4+2, Config.INVOICE_FULL_NUMBER)).
			add(Header.create(Config.WIDTH/4+1, Config.INVOICE_PUT_DATE)).
			add(Header.create(Config.WIDTH/4+1, Config.INVOICE_PAY_DATE)).
			add(Header.create(Config.WIDTH/4+2, Config.INVOICE_SALESMEN));

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		SimpleModel model;
		private string lang;

		/// <summary>
		/// An immutable snapshot held by the SimpleModel. Every change replaces it rather than
		/// mutating it, so the FilterModel sees each change through set.
		/// </summary>
		private class MyModel{
            public readonly DataSet ds;
			/// <summary>
			/// This is -1 when no invoice is selected.
			/// </summary>
			public readonly int selInvId;
            public MyModel(DataSet ds,int selInvId){
                this.ds = ds;
				this.selInvId = selInvId;
			}
		}

		/// <summary>
		/// Receives the selected row id from the list control and stores it in a new MyModel that
		/// keeps the current DataSet.
		/// </summary>
		private class SelSetter{
			private readonly SimpleModel model;
			public SelSetter(SimpleModel m){model = m;}
			public void doSetSelection(int id){
				MyModel mm = (MyModel)model.get();
				// An id that matches no invoice, including the -1 reported when the selection is
				// empty, is stored as -1.
				if(TypeHelper.tryFindByKey(mm.ds.getInvoices(),id) == null) id = -1;
				model.set(new MyModel(mm.ds,id));
			}
		}

        /// <summary>
        /// The content model passed to the base is derived from sm, so any later sm.set redraws the
        /// rows. The model field is assigned only after the base and designer setup have run.
        /// </summary>
        private InvoiceList(SimpleModel sm,ListControl.SetSelectedId selSetter,string lang):
            base(getHeader(lang),createContentDataM(sm.getModel()),selSetter, getInvoiceTitle(lang),false,lang){
			this.lang = lang;
			InitializeComponent();
			this.Text = MainForm.getAppName(lang);
			this.setHeaderBitmap();
			this.setButtonLabels(lang);            
			model = sm;
		}

		private void setHeaderBitmap()
        {
			if (lang.Equals("en"))
            {
                string resource = "faktury_header_en.png";
                Bitmap bmp =  new Bitmap(typeof(InvoiceList), resource);
                this.headerPicture.BackgroundImage = bmp;
            }
		}


		private string getInvListPath(string lang)
        {
			if (lang.Equals("en"))
				return Config_en.INV_LIST_PATH;
            else
				return Config.INV_LIST_PATH;
		}

		private static string getInvoiceTitle(string lang)
        {
			if (lang.Equals("en"))
				return Config_en.INVOICE_TITLE;
			else
				return Config.INVOICE_TITLE;
		}


		/// <summary>
		/// Builds the same four columns as HEADER, using the English config when lang is "en" and
		/// the default config otherwise.
		/// </summary>
		private static Headers getHeader(string lang)
        {
			Headers hd;

			if (lang.Equals("en"))
            {
				hd = Headers.EMPTY.add(Header.create(Config_en.WIDTH / 4 + 2, Config_en.INVOICE_FULL_NUMBER)).
					add(Header.create(Config_en.WIDTH / 4 + 1, Config_en.INVOICE_PUT_DATE)).
					add(Header.create(Config_en.WIDTH / 4 + 1, Config_en.INVOICE_PAY_DATE)).
					add(Header.create(Config_en.WIDTH / 4 + 2, Config_en.INVOICE_SALESMEN));
            }
            else
            {
				hd = Headers.EMPTY.add(Header.create(Config.WIDTH / 4 + 2, Config.INVOICE_FULL_NUMBER)).
					add(Header.create(Config.WIDTH / 4 + 1, Config.INVOICE_PUT_DATE)).
					add(Header.create(Config.WIDTH / 4 + 1, Config.INVOICE_PAY_DATE)).
					add(Header.create(Config.WIDTH / 4 + 2, Config.INVOICE_SALESMEN));
            }
			return hd;
		}


		/// <summary>
		/// For any language other than "en", the labels set in InitializeComponent stay in place.
		/// </summary>
		private void setButtonLabels(string lang)
        {
			if (lang.Equals("en"))
            {
				this.addButton.Text = "New...";
				this.exitButton.Text = "Cancel";
				this.okButton.Text = "OK";
				this.repButton.Text = "Report...";                
            }
        }

        /// <summary>
        /// Wraps the raw model so that its listeners receive ContentData built by getListData
        /// instead of MyModel.
        /// </summary>
        private static Model createContentDataM(Model m){
            return new FilterModel(m,new FilterDelegate(new FilterHandler(getListData)));
		}

		/// <summary>
		/// Produces one row per invoice, in the DataSet's order, and passes the selected id along
		/// so that the matching row is shown selected.
		/// </summary>
		private static object getListData(object o){
			MyModel mm = (MyModel)o;
			Klienci clients = mm.ds.getClients();
			Faktury invs = mm.ds.getInvoices();
			Rows rows = Rows.EMPTY;
			for(int i = 0;i<invs.size();i++) rows = rows.add(createRow(invs.get(i),clients));
			return ContentData.create(rows,mm.selInvId);
		}

		/// <summary>
		/// Does nothing when the selected id matches no invoice. Otherwise it drops that invoice
		/// and clears the selection, because the removed id no longer exists.
		/// </summary>
		protected override void doRemove(){
			MyModel mm = (MyModel)model.get();
			Faktury invs = mm.ds.getInvoices();
			Faktura ff = TypeHelper.tryFindByKey(invs,mm.selInvId);
			if(ff == null) return;
			invs = invs.remove(invs.find(ff));
			model.set(new MyModel(mm.ds.setInvoices(invs),-1));
		}

		/// <summary>
		/// A null result means the edit dialog was cancelled, and the model is left unchanged.
		/// </summary>
		protected override void doAdd(){
			MyModel mm = (MyModel)model.get();
			DataSet ds = mm.ds;
			InvoiceEditForm.EditResult res = InvoiceEditForm.tryShowModal(null,ds,lang);
			if(res == null) return;
			// The edit form may return a changed DataSet, but its invoice list must equal the one
			// it was given. The new invoice is merged only afterwards, through
			// TypeHelper.addInvoice.
			Err.ensure(ds.getInvoices().eq(res.dataSet.getInvoices()));
			ds = res.dataSet;
			ds = ds.setInvoices(TypeHelper.addInvoice(ds.getInvoices(),res.invoice));
			// Selecting the saved invoice's id keeps it selected after the rows are rebuilt.
			model.set(new MyModel(ds,res.invoice.getId()));
		}

		protected override void doEdit(){
			MyModel mm = (MyModel)model.get();
			DataSet ds = mm.ds;
			// This follows the same steps as doAdd, except that the currently selected invoice is
			// passed in. That invoice is null when nothing is selected.
			InvoiceEditForm.EditResult res = InvoiceEditForm.tryShowModal(TypeHelper.tryFindByKey(ds.getInvoices(),mm.selInvId),ds,lang);
			if(res == null) return;
			Err.ensure(ds.getInvoices().eq(res.dataSet.getInvoices()));
			ds = res.dataSet;
			ds = ds.setInvoices(TypeHelper.addInvoice(ds.getInvoices(),res.invoice));
			model.set(new MyModel(ds,res.invoice.getId()));
		}

		/// <summary>
		/// The report preview gets the current DataSet together with the language-specific built-in
		/// report data and list path.
		/// </summary>
		protected override PreviewContext getPreviewContext() {
			MyModel mm = (MyModel)model.get();
			return new PreviewContext(mm.ds,getInvListGrs(),getInvListGrsNames(),getInvListInitGRS(),RepParams.EMPTY,getInvListPath(lang),lang);
		}

		private byte[] getInvListInitGRS() {
			if (lang.Equals("en"))
				return BuildInRep.INV_LIST_INIT_GRS_EN;
			else
				return BuildInRep.INV_LIST_INIT_GRS;
        }

		private string[] getInvListGrsNames()
        {
			if (lang.Equals("en"))
				return BuildInRep.INV_LIST_GRS_EN_NAMES;
			else
				return BuildInRep.INV_LIST_GRS_NAMES;			
		}

		private byte[][] getInvListGrs()
        {
			if (lang.Equals("en"))
				return BuildInRep.INV_LIST_GRS_EN;
			else
				return BuildInRep.INV_LIST_GRS;
		}

		/// <summary>
		/// The invoice id serves as the row's content id, which links list selections back to
		/// invoices.
		/// </summary>
		private static Row createRow(Faktura inv,Klienci clients){return Row.create(getCells(inv,clients),inv.getId());}

		/// <summary>
		/// The cell order must match the header order: full number, two dates, then the name looked
		/// up in clients by getSprzedawcaId.
		/// </summary>
		private static Cells getCells(Faktura inv,Klienci clients){
			return Cells.EMPTY.add(Cell.create(inv.getNumerPelny())).
				add(Cell.create(EditHelper.toDateString(inv.getDataWystawienia()))).
				add(Cell.create(EditHelper.toDateString(inv.getTerminPlatnosci()))).
				add(Cell.create(TypeHelper.getName(clients,inv.getSprzedawcaId())));
		}

		/// <summary>
		/// The dialog opens with no invoice selected. It returns null on cancel, otherwise the
		/// DataSet as last set in the model.
		/// </summary>
		public static DataSet tryShowModal(DataSet ds,string lang) {
            SimpleModel sm = new SimpleModel(new MyModel(ds,-1));
			InvoiceList ll = new InvoiceList(sm,new ListControl.SetSelectedId(new SelSetter(sm).doSetSelection),lang);
			ll.ShowDialog();
			return ll.dispose();
		}

		private DataSet dispose(){
			// The OK result is read before Dispose, and the model field is still readable after
			// disposal.
			bool res = this.isOkResult();
			this.Dispose();
			if(!res) return null;
			return ((MyModel)model.get()).ds;
		}

		///<summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InvoiceList));
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// addButton
			// 
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.Name = "addButton";
			this.addButton.Text = "Nowa...";
			// 
			// contentPanel
			// 
			this.contentPanel.Name = "contentPanel";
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
			this.headerPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("headerPicture.BackgroundImage")));
			this.headerPicture.Name = "headerPicture";
			// 
			// InvoiceList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(636, 452);
			this.Name = "InvoiceList";
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
