/*
 * Shows the product list as a modal form, either to browse and edit products or to pick one.
 * tryShowModal wraps the products and the chosen id in a ProductListModel held by a SimpleModel.
 * The base list reads that model through a FilterModel that turns each product into a row. Add,
 * edit and remove each replace the model value with a new product list and selection id. Whenever
 * a data set is needed (edit form, removal check, preview), getDataSet merges the current list
 * into the stored data set. After the dialog closes, dispose returns the edited list and the
 * selected product, or null if the dialog was cancelled.
 */
using ocean.common;
using ocean.models;

using BrateTec.types;
using BrateTec.ds;

namespace BrateTec {

public class ProductList : ListForm
{
    /// <summary>
    /// products is the whole edited list, even when the dialog was opened only to pick a product.
    /// </summary>
    public class ProductDialogResult
    {
        public readonly Towary products;
        public readonly Towar selectedOrNull;
        public ProductDialogResult(Towary products, Towar selectedOrNull)
        {
            this.products = products;
            this.selectedOrNull = selectedOrNull;
        }
    }
    
    public static ProductDialogResult tryShowModal(ds.DataSet dataSet, Towar selOrNull, bool selection, string lang) {
        
        Towary towars = dataSet.getProducts();
        int selId = -1;
        // A preselected product keeps its id only if find locates it in the list; otherwise -1
        // marks no selection.
        if (selOrNull != null) selId = (towars.find(selOrNull)==-1) ? -1 : selOrNull.getId();

        ocean.models.SimpleModel sm = new ocean.models.SimpleModel(ProductListModel.create(towars, selId));
        ProductList dialog = new ProductList(dataSet, sm, new SelSetter(sm).doSetSelection, selection, lang);
        dialog.ShowDialog();
        // ShowDialog blocks until the form closes, so dispose reads the final model state.
        return dialog.dispose();
    }
    
    private static readonly Headers HEADER = Headers.EMPTY.add(Header.create(Config.WIDTH*2/5+2, Config.PRODUCT_NAME))
                                                          .add(Header.create(Config.WIDTH/5+1, Config.PRODUCT_JM))
                                                          .add(Header.create(Config.WIDTH/5+1, Config.PRODUCT_NETTO))
                                                          .add(Header.create(Config.WIDTH/5+1, Config.PRODUCT_VAT));
    
    /// <summary>
    /// There is one comparer per column: name and unit use null, while net price and VAT use
    /// NumberStringComparer. The title depends on selection.
    /// </summary>
    private ProductList(ds.DataSet dataSet, SimpleModel sm, ListControl.SetSelectedId selSetter, bool selection, string lang) : base(getHeader(lang), createContentDataM(sm.getModel()), selSetter
         , selection ? Config.PRODUCT_SELECT_TITLE : Config.PRODUCT_TITLE
         , new StringComparer[]
         {   null,
             null,
             NumberStringComparer.INSTANCE,
             NumberStringComparer.INSTANCE,
         }
         , selection, lang)
    {
        this.lang = lang;
        this.selection = selection;
        InitializeComponent();
        
        Text = getAppName();
        
        // Runs after InitializeComponent so the English header images replace the ones it loads
        // from resources.
        setHeaderBitmap();
        setButtonLabels(lang);
        // In browse mode only the background image remains; the English browse header was set as a
        // background just above.
        if (!selection) headerPicture.Image = null;
        this.dataSet = dataSet;
        this.model = sm;
    }

    private static string getCantRemoveProduct(string lang) {
        if (lang.Equals("en")) {
            return Config_en.CANT_REMOVE_PRODUCT;
        } else {
            return Config.CANT_REMOVE_PRODUCT;
        }
    }

    private void setHeaderBitmap() {
        if (lang.Equals("en")) {
            if(selection) {
                string resourceName = "wybor_towaru_header_en.png";
                System.Drawing.Image icon = new System.Drawing.Bitmap(typeof(ProductList), resourceName);
                headerPicture.Image = icon;
            } else {
                string resourceName = "towary_header_en.png";
                System.Drawing.Image icon = new System.Drawing.Bitmap(typeof(ProductList), resourceName);
                headerPicture.BackgroundImage = icon;
            }
        }
    }

    private string getAppName() {
        if (lang.Equals("en")) {
            return Config_en.APP_NAME;
        } else {
            return Config.APP_NAME;
        }
    }

    /// <summary>
    /// The name column gets 2/5 of WIDTH plus 2 and each other column 1/5 plus 1, using integer
    /// division. For example, a WIDTH of 100 gives 42, 21, 21 and 21.
    /// </summary>
    private static Headers getHeader(string lang) {
        Headers hs;
        if (lang.Equals("en")) {
            hs = Headers.EMPTY.add(Header.create(Config_en.WIDTH*2/5+2, Config_en.PRODUCT_NAME))
                                      .add(Header.create(Config_en.WIDTH/5+1, Config_en.PRODUCT_JM))
                                      .add(Header.create(Config_en.WIDTH/5+1, Config_en.PRODUCT_NETTO))
                                      .add(Header.create(Config_en.WIDTH/5+1, Config_en.PRODUCT_VAT));
        } else {
            hs = Headers.EMPTY.add(Header.create(Config.WIDTH*2/5+2, Config.PRODUCT_NAME))
                                      .add(Header.create(Config.WIDTH/5+1, Config.PRODUCT_JM))
                                      .add(Header.create(Config.WIDTH/5+1, Config.PRODUCT_NETTO))
                                      .add(Header.create(Config.WIDTH/5+1, Config.PRODUCT_VAT));
        }
        return hs;
    }
    
    private void setButtonLabels(string lang) {
        if (lang.Equals("en")) {
            addButton.Text = "New...";
            exitButton.Text = "Cancel";
            okButton.Text = "OK";
            repButton.Text = "Report...";
        }
    }

    /// <summary>
    /// Called back by the base list when the user selects a row. An id that matches no product is
    /// stored as -1.
    /// </summary>
    private class SelSetter
    {
        private readonly SimpleModel model;
        public SelSetter(SimpleModel m) { model = m; }
        public void doSetSelection(int id)
        {
            ProductListModel pm = (ProductListModel)model.get();
            if (TypeHelper.tryFindByKey(pm.getProducts(), id)==null) id = -1;
            model.set(pm.setSelId(id));
        }
    }
    
    protected override void doRemove()
    {
        ProductListModel plm = (ProductListModel) model.get();
        Towary towars = plm.getProducts();
        // If no row is selected, the lookup returns null and nothing is removed.
        Towar t = TypeHelper.tryFindByKey(towars, plm.getSelId());
        if (t==null) return;
        // The check runs against getDataSet, so products added or removed earlier in this session
        // are taken into account.
        if (!getDataSet().canRemoveProduct(t.getId())) Dialogs.errorMsg(getCantRemoveProduct(lang), lang);
        else model.set(plm.setProducts(towars.remove(towars.find(t))).setSelId(-1));
    }

    protected override void doAdd()
    {
        // A null product opens the form for a new product; a null result means the user cancelled.
        Towar t = ProductEditForm.tryShowModal(null, getDataSet(), lang);
        if (t==null) return;
        ProductListModel plm = (ProductListModel) model.get();
        model.set(plm.setProducts(plm.getProducts().add(t)).setSelId(t.getId()));
    }

    protected override void doEdit()
    {
        ProductListModel plm = (ProductListModel) model.get();
        // With no selection t is null, so the edit form is opened as in doAdd.
        Towar t = TypeHelper.tryFindByKey(plm.getProducts(), plm.getSelId());
        t = ProductEditForm.tryShowModal(t, getDataSet(), lang);
        if (t==null) return;

        // The edited product goes through TypeHelper.addProduct, and the selection moves to its
        // id.
        model.set(plm.setProducts(TypeHelper.addProduct(plm.getProducts(), t)).setSelId(t.getId()));
    }

    protected override PreviewContext getPreviewContext()
    {
        // RepParams.EMPTY is passed because PreviewContext adds the application name and date
        // parameters itself.
        return new PreviewContext(getDataSet(), getProdListGrs(), getProdListGrsNames(), getProdListInitGRS(), RepParams.EMPTY, getProdListPath(), lang);
    }

    private string getProdListPath() {
        if (lang.Equals("en")) {
            return Config_en.PROD_LIST_PATH;
        } else {
            return Config.PROD_LIST_PATH;
        }
    }

    private byte[] getProdListInitGRS() {
        if (lang.Equals("en")) {
            return BuildInRep.PROD_LIST_INIT_GRS_EN;
        } else {
            return BuildInRep.PROD_LIST_INIT_GRS;
        }
    }

    private string[] getProdListGrsNames() {
        if (lang.Equals("en")) {
            return BuildInRep.PROD_LIST_GRS_EN_NAMES;
        } else {
            return BuildInRep.PROD_LIST_GRS_NAMES;
        }
    }

    private byte[][] getProdListGrs() {
        if (lang.Equals("en")) {
            return BuildInRep.PROD_LIST_GRS_EN;
        } else {
            return BuildInRep.PROD_LIST_GRS;
        }
    }

    private DataSet getDataSet() 
    {        
        // The stored dataSet is never updated; each call builds a data set from it combined with
        // the current product list.
        return dataSet.setProducts(((ProductListModel)model.get()).getProducts());
    }

    private static Row createRow(ds.Towar t) {
        return Row.create(getCells(t), t.getId());
    }
    
    private static Cells getCells(ds.Towar t) {
        return Cells.EMPTY.add(Cell.create(t.getNazwa()))
                          .add(Cell.create(t.getJm()))
                          .add(Cell.create(EditHelper.toString(t.getCenaNetto())))
                          .add(Cell.create(EditHelper.toString(t.getStawkaVAT())));
    }
    
    private static ocean.models.Model createContentDataM(ocean.models.Model m) { return new ocean.models.FilterModel(m, new ocean.delegates.FilterDelegate(getListData)); }
    
    /// <summary>
    /// Each product becomes a row keyed by its id, with cells for name, unit, net price and VAT
    /// formatted by EditHelper.toString. The selected id is passed through so the list can
    /// highlight it.
    /// </summary>
    private static object getListData(object o)
    {
        ProductListModel pm = (ProductListModel)o;
        Towary products = pm.getProducts();
        Rows rows = Rows.EMPTY;
        for (int i = 0; i < products.size(); i++) rows = rows.add(createRow(products.get(i))); 
        return ContentData.create(rows, pm.getSelId());
    }
    
    private void InitializeComponent()
    {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProductList));
            // 
            // addButton
            // 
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
            // ProductList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(636, 452);
            this.Name = "ProductList";
    }
        
    private ProductDialogResult dispose()
    {
        // The OK state is read before Dispose. The model field can still be read afterwards
        // because it is held by this object.
        bool wasOk = isOkResult();
        Dispose(); 
        if (!wasOk) return null;

        ProductListModel plm = (ProductListModel)model.get();
        // selectedOrNull is null when no product is selected.
        return new ProductDialogResult(plm.getProducts(), TypeHelper.tryFindByKey(plm.getProducts(), plm.getSelId()));
    }

    private readonly ds.DataSet dataSet;
    private readonly ocean.models.SimpleModel model;
    private string lang;
    /// <summary>
    /// Chooses the title and header image, and controls whether the header's foreground image is
    /// kept.
    /// </summary>
    private bool selection;
}
}
