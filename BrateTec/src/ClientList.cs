/*
 * Shows the client list as a modal dialog, either for browsing and editing clients or for picking
 * one. tryShowModal wraps the dataset's clients and an initial selection in a SimpleModel, which
 * both the form and its SelSetter read and replace. The base list gets a filtered view of that
 * model, in which getListData turns each client into a row keyed by its id. Add, edit and remove
 * set a new client list and selection on the model. When the dialog closes, dispose returns the
 * edited list and the selected client, or null unless it was confirmed with OK.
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

public class ClientList : ListForm {

	private readonly static ctss.Headers HEADER = ctss.Headers.EMPTY.add(ctss.Header.create(Config.WIDTH/4 + 1, Config.CLIENT_F_NAME))
	                                                                 .add(ctss.Header.create(Config.WIDTH/4 + 2, Config.CLIENT_S_NAME))
	                                                                 .add(ctss.Header.create(Config.WIDTH/4 + 2, Config.CLIENT_NAME ))
	                                                                 .add(ctss.Header.create(Config.WIDTH/4 + 1, Config.CLIENT_CITY));
	/// <summary>
	/// Dataset given when the dialog opens; getDataSet pairs it with the model's current client
	/// list before it is used.
	/// </summary>
	private readonly ds.DataSet dataSet;
	/// <summary>
	/// Holds a ClientListModel, which is a client list plus a selected id (-1 for none); every
	/// change replaces it through model.set.
	/// </summary>
	private readonly ocean.models.SimpleModel model;
	private string lang;
	private string cCantRemoveClient;
	private string cClientListPath;

	/// <summary>
	/// True when the dialog is opened to pick a client; it chooses the title and header image, and
	/// in the base it decides OK and double-click behaviour.
	/// </summary>
	private bool selection;

//
	private ClientList(ds.DataSet dataSet,
                       SimpleModel    sm,
                       ListControl.SetSelectedId     selSetter,
                       bool           selection,
                       string         lang)
	             : base(getHeader(lang), createContentDataM(sm.getModel()),
                            selSetter,
                            selection ? getClientSelectTitle(lang) : getClientTitle(lang),
                                  selection, lang) {
        // setHeaderBitmap reads this.lang, so lang must be assigned first; a null lang would throw
        // at the first Equals check.
        this.lang = lang;
        this.selection = selection;
        // Runs after the base constructor has already created the list and buttons, so it only
        // adjusts the inherited controls.
        InitializeComponent();
        this.Text = MainForm.getAppName(lang);
        setHeaderBitmap();
        setButtonLabels(lang);
        setLabels(lang);
        // Outside selection mode the header keeps only a background image; the foreground image
        // from InitializeComponent is cleared.
        if(!selection)
            this.headerPicture.Image = null;    		
		// Assigned only after the base constructor has shown the list, so nothing the base calls
		// during construction may rely on these fields.
		this.dataSet = dataSet;
		this.model   = sm;
	}
    
    private void setHeaderBitmap() {
        // Only English swaps in its own images, loaded as resources beside this type; other
        // languages keep the designer images.
        if(lang.Equals("en")) {
            string headerPictureName;
            if(selection) {
                headerPictureName = "wybor_klienta_header_en.png";
                Bitmap headerPictureBO = new Bitmap(typeof(ClientList), headerPictureName);
                headerPicture.Image = headerPictureBO;
            } else {
                headerPictureName = "klienci_header_en.png";
                Bitmap headerPictureBO = new Bitmap(typeof(ClientList), headerPictureName);
                headerPicture.BackgroundImage = headerPictureBO;
            }	
        }
    }
    
    private void setLabels(string lang) {
        // Any language other than "en" falls back to the default Config texts.
        if(lang.Equals("en")) {
            this.cCantRemoveClient = Config_en.CANT_REMOVE_CLIENT;
            this.cClientListPath = Config_en.CLIENT_LIST_PATH;
        } else {
            this.cCantRemoveClient = Config.CANT_REMOVE_CLIENT;
            this.cClientListPath = Config.CLIENT_LIST_PATH;
        }
    }

    private static string getClientSelectTitle(string lang) {
        if(lang.Equals("en"))
            return Config_en.CLIENT_SELECT_TITLE;
        else
            return Config.CLIENT_SELECT_TITLE;
    }
    
    private static string getClientTitle(string lang) {
        if(lang.Equals("en"))
            return Config_en.CLIENT_TITLE;
        else
            return Config.CLIENT_TITLE;
    }
    
    /// <summary>
    /// Builds the four visible columns, titled by CLIENT_F_NAME, CLIENT_S_NAME, CLIENT_NAME and
    /// CLIENT_CITY, with widths WIDTH/4 plus 1, 2, 2 and 1; with a width of 400 that gives 101,
    /// 102, 102 and 101.
    /// </summary>
    private static ctss.Headers getHeader(string lang)
    {
        ctss.Headers result;
        if(lang.Equals("en")) {
            result = ctss.Headers.EMPTY.add(ctss.Header.create(Config_en.WIDTH/4 + 1, Config_en.CLIENT_F_NAME))
			            .add(ctss.Header.create(Config_en.WIDTH/4 + 2, Config_en.CLIENT_S_NAME))
			            .add(ctss.Header.create(Config_en.WIDTH/4 + 2, Config_en.CLIENT_NAME ))
			            .add(ctss.Header.create(Config_en.WIDTH/4 + 1, Config_en.CLIENT_CITY));
        } else {
            result = ctss.Headers.EMPTY.add(ctss.Header.create(Config.WIDTH/4 + 1, Config.CLIENT_F_NAME))
			            .add(ctss.Header.create(Config.WIDTH/4 + 2, Config.CLIENT_S_NAME))
			            .add(ctss.Header.create(Config.WIDTH/4 + 2, Config.CLIENT_NAME ))
			            .add(ctss.Header.create(Config.WIDTH/4 + 1, Config.CLIENT_CITY));
        }
        return result;
    }
    
	private void setButtonLabels(string lang) {
		// Only English overrides the captions; other languages keep the texts from the designer
		// code.
		if (lang.Equals("en")) {
			this.addButton.Text = "New...";
			this.exitButton.Text = "Cancel";
			this.okButton.Text = "OK";
			this.repButton.Text = "Report...";
		}
	}

	//

	protected override void doRemove() {
		ctss.ClientListModel m  = (ctss.ClientListModel)model.get();
		ds.Klienci          cls = m.getClients();
		ds.Klient	        lc     = TypeHelper.tryFindByKey(cls, m.getSelId());
		// When the selected id matches no client, the command does nothing.
		if (lc == null) return;
		// The check runs against the dataset as currently edited, so it also sees clients added in
		// this dialog. On success the client is dropped and the selection is cleared to -1.
		if (!getDataSet().canRemoveClient(lc.getId()))
			Dialogs.errorMsg(cCantRemoveClient, lang);
		else
			model.set(m.setClients(cls.remove(cls.find(lc))).setSelId(-1));
	}

	protected override void doAdd() {
		// Passes null as the client to edit. A null result leaves the model unchanged; otherwise
		// the new client is appended and selected.
		ds.Klient lc =  ClientEditForm.tryShowModal(null, getDataSet(), lang);
		if (lc == null) return;
		ctss.ClientListModel m = (ctss.ClientListModel)model.get();
		model.set(m.setClients(m.getClients().add(lc)).setSelId(lc.getId()));
	}

	protected override void doEdit() {
		ctss.ClientListModel m   = (ctss.ClientListModel)model.get();
		// With no selection lc is null, and it goes to the edit form just as in doAdd.
		ds.Klient           lc = TypeHelper.tryFindByKey(m.getClients(), m.getSelId());
		lc = ClientEditForm.tryShowModal(lc, getDataSet(), lang);
		if (lc == null) return;
		// The edited client is merged into the list through TypeHelper.addClient and becomes the
		// selection.
		model.set(m.setClients(TypeHelper.addClient(m.getClients(), lc)).setSelId(lc.getId()));
	}

	protected override PreviewContext getPreviewContext() {
		// Reports get the dataset with the edited clients, the built-in report tables for the
		// language, no report parameters and the language's list path.
		return new PreviewContext(getDataSet(), getCtsListGrs(), getCtsListGrsNames(), getCtsListInitGRS(), ds.RepParams.EMPTY, cClientListPath,
                                  lang);
	}

    private byte[] getCtsListInitGRS() {
        if(this.lang.Equals("en")) {
            return BuildInRep.CTS_LIST_INIT_GRS_EN;
        }
        else {
            return BuildInRep.CTS_LIST_INIT_GRS;
        }
    }

    
    private string[] getCtsListGrsNames() {
        if(this.lang.Equals("en")) {
            return BuildInRep.CTS_LIST_GRS_EN_NAMES;
        }
        else {
            return BuildInRep.CTS_LIST_GRS_NAMES;
        }
	}

    private byte[][] getCtsListGrs() {
        if(this.lang.Equals("en")) {
            return BuildInRep.CTS_LIST_GRS_EN;
        }
        else {
            return BuildInRep.CTS_LIST_GRS;
        }
    }

	private ds.DataSet getDataSet() {
		ctss.ClientListModel m = (ctss.ClientListModel)model.get();
		// Combines the stored dataset with the model's current clients, so edit forms, removal
		// checks and reports see changes not yet returned to the caller.
		return dataSet.setClients(m.getClients());
	}

	private static ctss.Row createRow(ds.Klient k) {
		return ctss.Row.create(getCells(k), k.getId());
	}

	private static ctss.Cells getCells(ds.Klient k) {
		string nazwa = k.tryGetNazwa();
		// A client without nazwa gets an empty cell instead of null.
		if (nazwa == null) nazwa = "";
		return ctss.Cells.EMPTY.add(ctss.Cell.create(k.getImie()))
					           .add(ctss.Cell.create(k.getNazwisko()))
					           .add(ctss.Cell.create(nazwa))
					           .add(ctss.Cell.create(k.getMiasto()))
					           .add(ctss.Cell.create(k.getUlica()))
					           .add(ctss.Cell.create(k.getNrDomu()))
					           .add(ctss.Cell.create(k.getNrLokalu()))
					           .add(ctss.Cell.create(k.getKodPocztowy()))
					           .add(ctss.Cell.create(k.getNip()));
	}

	private static Model createContentDataM(Model m) {
		// The list control sees a FilterModel that presents the ClientListModel as ContentData
		// through getListData.
		return new FilterModel(m, new FilterDelegate(new FilterHandler(getListData)));
	}

	/// <summary>
	/// Turns each client, in list order, into a row keyed by its id, and passes the selected id on
	/// unchanged; three clients with selId 7 give three rows and selected id 7.
	/// </summary>
	private static object getListData(object o) {
		ctss.ClientListModel m  = (ctss.ClientListModel)o;
		ds.Klienci lst = m.getClients();
		ctss.Rows      rows = ctss.Rows.EMPTY;
		for (int i=0;i<lst.size();i++)
			rows = rows.add(createRow(lst.get(i)));
		return ctss.ContentData.create(rows, m.getSelId());
	}

	public static ClientDialogResult tryShowModal(ds.DataSet ds, ds.Klient selOrNull, bool selection, string lang) {
		BrateTec.ds.Klienci lst    = ds.getClients();
		int    selId  = -1;
		// The initial selection is kept only if selOrNull is found in the dataset's clients; for
		// null or an unlisted client it starts at -1.
		if (selOrNull != null) selId = (lst.find(selOrNull) != -1) ?
				selOrNull.getId() : -1;
		SimpleModel model  = new SimpleModel(ctss.ClientListModel.create(lst,selId));
		// The form and its SelSetter share this one model, so list clicks and the add, edit and
		// remove commands all update the same state.
		ClientList f      = new ClientList(ds, model,
			new ListControl.SetSelectedId(new SelSetter(model).doSetSelection), selection, lang);
		f.ShowDialog();
		// ShowDialog blocks until the form closes; dispose then gathers the result.
		return f.dispose();
	}

	private ClientDialogResult dispose() {
		// isOk is read before Dispose releases the form; the result is then taken from the model.
		bool ok = isOkResult();
		Dispose();
		if (!ok) return null;
		ctss.ClientListModel m = (ctss.ClientListModel)model.get();
		return new ClientDialogResult(m.getClients(), TypeHelper.tryFindByKey(m.getClients(), m.getSelId()));
	}

	public class ClientDialogResult {
		public readonly ds.Klienci clients;
		/// <summary>
		/// Null when nothing is selected or when the selected id is not in clients.
		/// </summary>
		public readonly ds.Klient  selectedOrNull;
		public ClientDialogResult(ds.Klienci clients, ds.Klient selectedOrNull) {
			this.clients = clients;
			this.selectedOrNull = selectedOrNull;
		}
	}

	private class SelSetter {
		private readonly SimpleModel model;
		public SelSetter(SimpleModel m) {
			model = m;
		}
		/// <summary>
		/// Called by the list control with the chosen id. An id not in the client list is stored as
		/// -1, so a selection set here refers to a listed client or is -1.
		/// </summary>
		public void doSetSelection(int id) {
			ctss.ClientListModel m = (ctss.ClientListModel)model.get();
			if  (TypeHelper.tryFindByKey(m.getClients(), id) == null) id = -1;
			model.set(m.setSelId(id));
		}
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(ClientList) );
		this.buttonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// addButton
		// 
		this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
		this.addButton.Name = "addButton";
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
		this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
		this.headerPicture.Name = "headerPicture";
		// 
		// ClientList
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(636, 452);
		this.Name = "ClientList";
		this.buttonPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

}
} // namespace BrateTec
