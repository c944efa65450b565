/*
 * Shows a modal dialog that lists built-in report templates and user .grs files from the context
 * folder in a two-group tree, and drives an ElmeVioEngineImpl to preview, print, export to PDF or
 * edit them. showDialog builds the form, then init writes the context's data set to a temporary
 * XML file that every engine reads through getDataSource; if that write fails the dialog is not
 * shown. Selecting a report replaces reportFile, a MyFileHandler pointing at the user's file or at
 * a temporary copy of built-in or initial content. Copy, New, Edit, Remove and rename change files
 * in the context folder and then rebuild the user group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;

using ocean.common;
using elmevio.engine;
using BrateTec.types;

namespace BrateTec
{
        /// <summary>
        /// The constructor is private, so instances come only from showDialog, which also runs init
        /// before the form is shown.
        /// </summary>
        public class RepForm : TemplateForm
        {
                private System.Windows.Forms.Button addButton;
                private System.Windows.Forms.Button remButton;
                private System.Windows.Forms.Button editButton;
                private System.Windows.Forms.Button coptAndEditButton;
                private System.Windows.Forms.Button previewButton;
                private System.Windows.Forms.Button printButton;
                private System.Windows.Forms.Button pdfButton;
                private System.Windows.Forms.TreeView tree;
        
                /// <summary>
                /// Supplies the data set, the built-in and initial report contents, the engine
                /// parameters and the folder where user .grs files live.
                /// </summary>
                private readonly PreviewContext ctx;
                /// <summary>
                /// Created empty in the constructor, filled by init, named in every engine data
                /// source and deleted in Dispose.
                /// </summary>
                private readonly String conUri; // tymczasowy plik do ktorego zostanie wypisana baza danych

                /// <summary>
                /// The two group nodes; handlers compare nodes against these references to tell
                /// groups from report entries, whose Tag holds a ReportFile.
                /// </summary>
                private readonly TreeNode buildInNode;
                private readonly TreeNode userNode;
                private System.Windows.Forms.ImageList imageList;

                // lang "pl" or "en"
                private string lang;

                /// <summary>
                /// Texts picked by setLabels from Config_en or Config: the first two caption the
                /// group nodes, the rest are shown through Dialogs.errorMsg when an engine call
                /// throws.
                /// </summary>
                private String cReportBuildIn;
                private String cReportUser;
                private String cCantPrint;
                private String cCantRunView;
                private String cCantGeneratePDF;
                private String cCantRunDesigner;

                private System.ComponentModel.IContainer components = null;
        
                //raport w którym używa wewnętrzego w kodzie grs'a
                private MyFileHandler reportFile = null;

                #region creating and destroy
                /// <summary>
                /// Creating Form
                /// </summary>
                /// <param name="ctx"></param>
                private RepForm(PreviewContext ctx, string lang)
                {
                        // Set first because setHeaderBitmap, setLabels and setButtonLabels all
                        // call lang.Equals, so a null lang throws there; any value other than "en"
                        // keeps the default texts and header image.
                        this.lang = lang;
                        
                        // Creates the controls that the following calls relabel, so it must run
                        // before them.
                        InitializeComponent();
                        
                        this.Text = MainForm.getAppName(lang);
                        setHeaderBitmap();
                        // Must run before createBuildInNode and createUserNode, which read
                        // cReportBuildIn and cReportUser as group captions.
                        setLabels();
                        setButtonLabels();

                        SuspendLayout();

                        this.ctx = ctx;
                        this.buildInNode = createBuildInNode();
                        this.userNode = createUserNode();

                        tree.ImageList = imageList;
                        tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
                        // Collapse is cancelled unconditionally, so together with ExpandAll below
                        // both groups stay open.
                        tree.BeforeCollapse += new TreeViewCancelEventHandler(tree_BeforeCollapse);

                        tree.Nodes.Add(buildInNode);
                        tree.Nodes.Add(userNode);
                        tree.ExpandAll();
                        tree.FullRowSelect = true;
                        // Label editing is turned on for the whole tree; tree_BeforeLabelEdit then
                        // cancels it for anything that is not a user report.
                        tree.LabelEdit = true;

                        tree.BeforeLabelEdit += new NodeLabelEditEventHandler(tree_BeforeLabelEdit);
                        tree.AfterLabelEdit += new NodeLabelEditEventHandler(tree_AfterLabelEdit);

                        // The built-in list from ctx must be non-empty, because the first built-in
                        // report is selected next.
                        ocean.common.Err.ensure(buildInNode.Nodes.Count > 0);
                        tree.SelectedNode = buildInNode.Nodes[0];

                        ResumeLayout(true);

                        // GetTempFileName creates an empty, uniquely named file and returns its
                        // path; init later overwrites it with the data set XML.
                        conUri = System.IO.Path.GetTempFileName();
                        // When the engine reports editing disabled, the four buttons that create,
                        // change or delete report files are hidden, while preview, print and PDF
                        // stay available.
                        bool editEnabled = new ElmeVioEngineImpl().EditEnabled;
                        coptAndEditButton.Visible = editEnabled;
                        editButton.Visible = editEnabled;
                        addButton.Visible = editEnabled;
                        remButton.Visible = editEnabled;
                }

                // pick header bitmap
                void setHeaderBitmap()
                {
                        // Only "en" swaps in an embedded English header; any other language keeps
                        // the image set in InitializeComponent.
                        if (lang.Equals("en"))
                        {
                                string headerbmpName = "raporty_header_en.png";
                                // The Bitmap(Type, string) constructor loads the image as an
                                // embedded resource scoped to InvoiceList's namespace.
                                Bitmap headerBmp = new Bitmap(typeof(InvoiceList), headerbmpName);
                                headerPicture.Image = headerBmp;
                        }
                }
                
                // choose label according lang
                void setLabels()
                {
                        if (lang.Equals("en"))
                        {
                                cReportBuildIn = Config_en.BUILD_IN_REP;
                                cReportUser = Config_en.USER_IN_REP;
                                
                                cCantPrint = Config_en.CANT_PRINT;
                                cCantRunView = Config_en.CANT_RUN_VIEW;
                                cCantGeneratePDF = Config_en.CANT_GENERATE_PDF;
                                cCantRunDesigner = Config_en.CANT_RUN_DESIGNER;
                        }
                        else
                        {
                                cReportBuildIn = Config.BUILD_IN_REP;
                                cReportUser = Config.USER_IN_REP;

                                cCantPrint = Config.CANT_PRINT;
                                cCantRunView = Config.CANT_RUN_VIEW;
                                cCantGeneratePDF = Config.CANT_GENERATE_PDF;
                                cCantRunDesigner = Config.CANT_RUN_DESIGNER;

                        }
                }

                // create button labels
                void setButtonLabels()
                {
                        // Other languages keep the Polish texts assigned in InitializeComponent.
                        if (lang.Equals("en"))
                        {
                                this.addButton.Text = "New...";
                                this.remButton.Text = "Remove";
                                this.editButton.Text = "Edit...";
                                this.coptAndEditButton.Text = "Copy...";
                                this.previewButton.Text = "Preview...";
                                this.printButton.Text = "Print...";
                                this.pdfButton.Text = "PDF...";
                        }
                }
                
                /// <summary>
                /// Exports the data set to conUri; a failure is logged and reported as false, and
                /// showDialog then skips ShowDialog.
                /// </summary>
                private bool init()
                {
                        try
                        {
                                ctx.getDataSet().writeXML(conUri);
                        }
                        catch (Exception e)
                        {
                                Err.info(e);
                                return false;
                        }
                        return true;
                }

                private String getDataSource()
                {
                        // Connection string handed to every engine, in the form
                        // xml::uri=<conUri>;xsd=<data set schema>; so reports read the XML written
                        // by init.
                        return "xml::uri=" + conUri + ";xsd=" + ctx.getDataSet().getXSD() + ";";
                }

                public static void showDialog(PreviewContext ctx, string lang)
                {
                        // The form is disposed whether or not init succeeded, so the temporary
                        // data file is deleted in both cases.
                        RepForm f = new RepForm(ctx, lang);
                        if (f.init())
                        {
                                f.ShowDialog();
                        }
                        f.Dispose();
                }

                /// <summary>
                /// Besides the designer's components, removes the current temporary report copy and
                /// the data XML file; these two steps run whatever the value of disposing.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        if (disposing && components != null)
                        {
                                components.Dispose();
                        }
                        if (reportFile != null)
                                reportFile.dispose();
                       
                        doDelete(conUri);
                
                        base.Dispose(disposing);
                }
                #endregion

                #region small helpers
                private static java.io.File tryGetOutFile()
                {
                        // A null path from the save dialog yields null, and pdfButton_Click then
                        // skips the export.
                        String fullPathName = Dialogs.tryGetSavePdfAs();
                        return fullPathName == null ? null : new java.io.File(fullPathName);
                }

                /// <summary>
                /// Copies a report into the user folder and opens it in the designer: content comes
                /// from ctx or disk, the file is named after the source report and made unique by
                /// asUniqueName, e.g. copying Faktura while Faktura.grs exists gives Faktura0.grs.
                /// Returns the bare name for updateTree, or null if no content could be obtained.
                /// </summary>
                private String tryDoCopyAndEdit(ReportFile rep)
                {
                        byte[] content = tryGetGRSContent(rep);
                        if (content == null)
                                return null;
                
                        String fileName = getFullFileName(getReportName(rep));
                        fileName = asUniqueName(fileName);
                
                        doSave(fileName, content);
                        runDesigner(fileName);

                        return trimToReportName(fileName);
                }
                #endregion
        
                #region button actions
                /// <summary>
                /// Returns null when nothing or a group node is selected; otherwise a handle on a
                /// file the engine can open, see getJFile.
                /// </summary>
                private MyFileHandler tryCreateReportHandle()
                {
                        ReportFile grs = tryGetSelectedReport();
                        return grs == null ? null : getJFile(grs);
                }

                /// <summary>
                /// Does nothing without a current handle, as when a group node is selected; engine
                /// errors are logged and shown as a message instead of being thrown.
                /// </summary>
                private void print()
                {
                        if (reportFile != null)
                        {
                                try
                                {
                                        ElmeVioEngine engine = prepareEngine(reportFile);
                                        engine.Print();

                                }
                                catch (Exception e)
                                {
                                        Err.info(e);
                                        Dialogs.errorMsg(cCantPrint, lang);
                                }
                        }
                }

                private void view()
                {
                        if (reportFile != null)
                        {
                                try
                                {
                                        // The form stays disabled while the viewer runs;
                                        // designerQuit, subscribed to Quit, re-enables it, and the
                                        // catch re-enables it if starting the viewer fails.
                                        Enabled = false;
                                        ElmeVioEngine engine = prepareEngine(reportFile);
                                        engine.Language = lang;
                                        engine.Quit += new QuitHandler(designerQuit);
                                        engine.View();
                                }
                                catch (Exception e)
                                {
                                        Err.info(e);
                                        Dialogs.errorMsg(cCantRunView, lang);
                                        Enabled = true;
                                }
                        }
                }

                private void generatePdf(java.io.File outFile)
                {
                        if (reportFile != null)
                        {
                                try
                                {
                                        ElmeVioEngine engine = prepareEngine(reportFile);
                                        // The PDF goes to the path chosen in the save dialog.
                                        engine.ExportOutFilePath = outFile.getAbsolutePath();
                                        engine.Language = lang;
                                        engine.ExportToPDF();
                                }
                                catch (Exception e)
                                {
                                        Err.info(e);
                                        Dialogs.errorMsg(cCantGeneratePDF, lang);
                                }
                        }
                }

                /// <summary>
                /// Opens the designer on a report path directly, unlike print, view and
                /// generatePdf, which go through reportFile; the form stays disabled until Quit
                /// fires or starting fails.
                /// </summary>
                private void runDesigner(String report)
                {
                        try
                        {
                                Enabled = false;
                                ElmeVioEngine engine = prepareEngine(report);
                                engine.Quit += new QuitHandler(designerQuit);
                                engine.Language = lang;
                                engine.Edit();
                        }
                        catch (Exception e)
                        {
                                Err.info(e);
                                Dialogs.errorMsg(cCantRunDesigner, lang);
                                Enabled = true;
                        }
                }

                private ElmeVioEngine prepareEngine(MyFileHandler reportFile)
                {
                        // The engine receives the absolute path of the handle's file, whether a
                        // temporary copy or a user file.
                        String report = reportFile.getJFile().getAbsolutePath();
                        return prepareEngine(report);
                }

                /// <summary>
                /// Each action builds a fresh engine and sets the report path, the XML data source
                /// from getDataSource, the UFN path from the data set and the report parameters for
                /// the current language.
                /// </summary>
                private ElmeVioEngine prepareEngine(String report)
                {
                        String dataSource = getDataSource();
                                
                        ElmeVioEngine engine = new ElmeVioEngineImpl();
                        engine.ReportFilePath = report;
                        engine.DataSource = dataSource;
                        engine.UFNFilePath = ctx.getDataSet().getUFNPath();

                        ParametersHelper.setEngineParameters(engine, ctx.getGrsParameters(), ctx.getDataSet(), lang);

                        return engine;
                }
                #endregion

                #region gui related & gui events
                private void InitializeComponent()
                {
                        this.components = new System.ComponentModel.Container();
                        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RepForm));
                        this.addButton = new System.Windows.Forms.Button();
                        this.remButton = new System.Windows.Forms.Button();
                        this.editButton = new System.Windows.Forms.Button();
                        this.coptAndEditButton = new System.Windows.Forms.Button();
                        this.previewButton = new System.Windows.Forms.Button();
                        this.printButton = new System.Windows.Forms.Button();
                        this.pdfButton = new System.Windows.Forms.Button();
                        this.tree = new System.Windows.Forms.TreeView();
                        this.imageList = new System.Windows.Forms.ImageList(this.components);
                        this.contentPanel.SuspendLayout();
                        this.buttonPanel.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // contentPanel
                        // 
                        this.contentPanel.Controls.Add(this.tree);
                        this.contentPanel.Controls.Add(this.addButton);
                        this.contentPanel.Controls.Add(this.coptAndEditButton);
                        this.contentPanel.Controls.Add(this.remButton);
                        this.contentPanel.Controls.Add(this.editButton);
                        this.contentPanel.Controls.Add(this.previewButton);
                        this.contentPanel.Controls.Add(this.printButton);
                        this.contentPanel.Controls.Add(this.pdfButton);
                        this.contentPanel.Name = "contentPanel";
                        // 
                        // exitButton
                        // 
                        this.exitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                        this.exitButton.Name = "exitButton";
                        this.exitButton.Visible = false;
                        // 
                        // buttonPanel
                        // 
                        this.buttonPanel.Name = "buttonPanel";
                        // 
                        // okButton
                        // 
                        this.okButton.Location = new System.Drawing.Point(536, 16);
                        this.okButton.Name = "okButton";
                        // 
                        // repButton
                        // 
                        this.repButton.Name = "repButton";
                        this.repButton.Visible = false;
                        // 
                        // headerPicture
                        // 
                        this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
                        this.headerPicture.Name = "headerPicture";
                        // 
                        // addButton
                        // 
                        this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
                        this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        this.addButton.Location = new System.Drawing.Point(528, 8);
                        this.addButton.Name = "addButton";
                        this.addButton.Size = new System.Drawing.Size(96, 24);
                        this.addButton.TabIndex = 1;
                        this.addButton.Text = "Nowy...";
                        this.addButton.Click += new System.EventHandler(addButton_Click);
                        // 
                        // remButton
                        // 
                        this.remButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.remButton.Image = ((System.Drawing.Image)(resources.GetObject("remButton.Image")));
                        this.remButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        this.remButton.Location = new System.Drawing.Point(528, 104);
                        this.remButton.Name = "remButton";
                        this.remButton.Size = new System.Drawing.Size(96, 24);
                        this.remButton.TabIndex = 3;
                        this.remButton.Text = "Usuń";
                        this.remButton.Click += new System.EventHandler(remButton_Click);
                        // 
                        // editButton
                        // 
                        this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
                        this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        this.editButton.Location = new System.Drawing.Point(528, 72);
                        this.editButton.Name = "editButton";
                        this.editButton.Size = new System.Drawing.Size(96, 24);
                        this.editButton.TabIndex = 4;
                        this.editButton.Text = "Edytuj...";
                        this.editButton.Click += new System.EventHandler(editButton_Click);
                        // 
                        // coptAndEditButton
                        // 
                        this.coptAndEditButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.coptAndEditButton.Image = ((System.Drawing.Image)(resources.GetObject("coptAndEditButton.Image")));
                        this.coptAndEditButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
                        this.coptAndEditButton.Location = new System.Drawing.Point(528, 40);
                        this.coptAndEditButton.Name = "coptAndEditButton";
                        this.coptAndEditButton.Size = new System.Drawing.Size(96, 24);
                        this.coptAndEditButton.TabIndex = 2;
                        this.coptAndEditButton.Text = "Kopia...";
                        this.coptAndEditButton.Click += new System.EventHandler(this.copyAndEditButton_Click);
                        // 
                        // previewButton
                        // 
                        this.previewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.previewButton.Image = ((System.Drawing.Image)(resources.GetObject("previewButton.Image")));
                        this.previewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        this.previewButton.Location = new System.Drawing.Point(528, 272);
                        this.previewButton.Name = "previewButton";
                        this.previewButton.Size = new System.Drawing.Size(96, 24);
                        this.previewButton.TabIndex = 27;
                        this.previewButton.Text = "Podgląd...";
                        this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
                        // 
                        // printButton
                        // 
                        this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
                        this.printButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        this.printButton.Location = new System.Drawing.Point(528, 304);
                        this.printButton.Name = "printButton";
                        this.printButton.Size = new System.Drawing.Size(96, 24);
                        this.printButton.TabIndex = 28;
                        this.printButton.Text = "Drukuj...";
                        this.printButton.Click += new System.EventHandler(this.printButton_Click);
                        // 
                        // pdfButton
                        // 
                        this.pdfButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.pdfButton.Image = ((System.Drawing.Image)(resources.GetObject("pdfButton.Image")));
                        this.pdfButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        this.pdfButton.Location = new System.Drawing.Point(528, 240);
                        this.pdfButton.Name = "pdfButton";
                        this.pdfButton.Size = new System.Drawing.Size(96, 24);
                        this.pdfButton.TabIndex = 29;
                        this.pdfButton.Text = "PDF...";
                        this.pdfButton.Click += new System.EventHandler(this.pdfButton_Click);
                        // 
                        // tree
                        // 
                        this.tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                    | System.Windows.Forms.AnchorStyles.Left)
                                                                                   | System.Windows.Forms.AnchorStyles.Right)));
                        this.tree.FullRowSelect = true;
                        this.tree.HideSelection = false;
                        this.tree.ImageIndex = -1;
                        this.tree.Location = new System.Drawing.Point(24, 8);
                        this.tree.Name = "tree";
                        this.tree.SelectedImageIndex = -1;
                        this.tree.ShowPlusMinus = false;
                        this.tree.ShowRootLines = false;
                        this.tree.Size = new System.Drawing.Size(480, 320);
                        this.tree.TabIndex = 3;
                        // 
                        // imageList
                        // 
                        this.imageList.ImageSize = new System.Drawing.Size(16, 16);
                        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
                        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
                        // 
                        // RepForm
                        // 
                        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                        this.ClientSize = new System.Drawing.Size(636, 452);
                        this.Name = "RepForm";
                        this.contentPanel.ResumeLayout(false);
                        this.buttonPanel.ResumeLayout(false);
                        this.ResumeLayout(false);

                }

                private void tree_AfterSelect(object sender, TreeViewEventArgs e)
                {
                        // Group nodes disable every report action. Built-in and initial reports
                        // can be copied, previewed, printed and exported but not edited or
                        // removed, since they are not files in the user folder; user reports
                        // enable everything.
                        if (e.Node == buildInNode || e.Node == userNode)
                        {
                                editButton.Enabled = false;
                                remButton.Enabled = false;
                                coptAndEditButton.Enabled = false;
                                previewButton.Enabled = false;
                                printButton.Enabled = false;
                                pdfButton.Enabled = false;
                        }
                        else
                        {
                                ReportFile grs = e.Node.Tag as ReportFile;

                                if (grs.isBuildIn() || grs.isInitial())
                                {
                                        editButton.Enabled = false;
                                        remButton.Enabled = false;
                                }
                                else if (grs.isUser())
                                {
                                        editButton.Enabled = true;
                                        remButton.Enabled = true;
                                }
                                else
                                        Err.errM(grs);

                                coptAndEditButton.Enabled = true;
                                previewButton.Enabled = true;
                                printButton.Enabled = true;
                                pdfButton.Enabled = true;
                        }
                        // skopiuj grs'a i ustaw jako nowy
                        if (reportFile != null)
                                reportFile.dispose();

                        // Replaces the handle disposed just above, whose temporary copy, if any,
                        // is deleted by that disposal; a group node yields null, which print, view
                        // and generatePdf treat as nothing to do.
                        reportFile = tryCreateReportHandle();
        
                }
                private void previewButton_Click(object sender, EventArgs e)
                {
                        view();
                }

                private void pdfButton_Click(object sender, EventArgs e)
                {
                        java.io.File outFile = tryGetOutFile();
                        if (outFile != null)
                                generatePdf(outFile);
                }

                private void printButton_Click(object sender, EventArgs e)
                {
                        print();
                }

                private void editButton_Click(object sender, EventArgs e)
                {
                        // trySelectedAsUser returns null for built-in, initial or no selection, so
                        // Edit acts only on user files; after the designer starts, updateTree
                        // rereads the folder and reselects the report.
                        String userName = trySelectedAsUser();
                        if (userName == null)
                                return;
                
                        runDesigner(getFullFileName(userName));
                        updateTree(userName);
                }

                private void addButton_Click(object sender, EventArgs e)
                {
                        // New starts from the initial template in ctx, so the new file is named
                        // after ctx.getInitialGRSName and then made unique.
                        String name = tryDoCopyAndEdit(ReportFile.createInitial());
                        if (name != null)
                                updateTree(name);
                }
        
                private void copyAndEditButton_Click(object sender, EventArgs e)
                {
                        // Copy works for every report kind; null means a group node or nothing is
                        // selected.
                        ReportFile grs = tryGetSelectedReport();
                        if (grs == null)
                                return;
                
                        String user = tryDoCopyAndEdit(grs);
                        
                        if (user != null)
                                updateTree(user);
                }

                private void remButton_Click(object sender, EventArgs e)
                {
                        String userName = trySelectedAsUser();
                        // Remove is enabled only for user reports by tree_AfterSelect; declining
                        // the confirmation leaves the file and the tree unchanged.
                        if (!Dialogs.confirmDelete(userName, lang))
                                return;

                        doDelete(getFullFileName(userName));
                        // The user group is rebuilt from the folder and nothing is reselected.
                        updateTree(null);
                }

                private String trySelectedAsUser()
                {
                        ReportFile grs = tryGetSelectedReport();
                        // Built-in and initial reports have no user file name, so they map to null
                        // like a missing selection.
                        if (grs == null || grs.isBuildIn() || grs.isInitial())
                                return null;
                
                        Err.ensure(grs.isUser());
                        return grs.asUser();
                }

                private void tree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
                {
                        e.Cancel = true;
                }

                private string tryAsUser(TreeNode node)
                {
                        // Same rule as trySelectedAsUser but for any given node, used by label
                        // editing; an unknown report kind throws Err.err().
                        if (node == buildInNode || node == userNode || node == null)
                                return null;
                
                        ReportFile grs = node.Tag as ReportFile;
                        if (grs == null || grs.isBuildIn() || grs.isInitial())
                                return null;
                        else if (grs.isUser())
                                return grs.asUser();
                
                        throw Err.err();
                }

                private void tree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
                {
                        TreeNode node = e.Node;
                        // Only user reports can be renamed; the edit box is refused for groups,
                        // built-in and initial entries.
                        if (tryAsUser(node) == null)
                                e.CancelEdit = true;
                }

                private void tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
                {
                        string oldName = tryAsUser(e.Node);
                        if (oldName == null)
                        {
                                e.CancelEdit = true;
                                return;
                        }

                        // Label can be null; treating it as empty makes the check below cancel the
                        // edit.
                        string newName = e.Label;
                        if (newName == null)
                                newName = "";
                        string newNameFull = getFullFileName(newName);

                        // sprawdzenie czy plik o testowej nazwie istnieje
                        if (File.Exists(newNameFull) || newName.Length == 0)
                        {
                                // An empty name, or one whose .grs file already exists, is refused
                                // and the node keeps its old text.
                                e.CancelEdit = true;
                        }
                        else
                        {
                                try
                                {
                                        // The file is moved before the Tag is replaced, so if Move
                                        // throws, for example on a name with invalid characters,
                                        // the node keeps its old Tag and the edit is cancelled.
                                        File.Move(getFullFileName(oldName), newNameFull);                                
                                        e.Node.Tag = ReportFile.createUser(newName);                                
                                        // The selected node's handle still points at the old path,
                                        // so it is rebuilt from the new Tag.
                                        if (e.Node == tree.SelectedNode)
                                        {
                                                if (reportFile != null)
                                                        reportFile.dispose();
                                                reportFile = tryCreateReportHandle();
                                        }
                                }
                                catch (Exception)
                                {
                                        e.CancelEdit = true;
                                }
                        }
                }

                /// <summary>
                /// Quit handler for both the viewer and the designer; re-enables the form disabled
                /// in view and runDesigner and brings it to the front.
                /// </summary>
                private void designerQuit()
                {
                        Enabled = true;
                        this.Activate();
                }
                #endregion

                #region low level helpers
                private TreeNode[] createChild(String[] names, bool buildIn)
                {
                        TreeNode[] ret = new TreeNode[names.Length];

                        for (int i = 0; i < names.Length; i++)
                        {
                                // Each report entry uses image 1 of imageList, selected or not.
                                ret[i] = new TreeNode(names[i]);
                                ret[i].ImageIndex = 1;
                                ret[i].SelectedImageIndex = 1;
                                ret[i].ForeColor = Color.Black;
                                // Built-in entries store their index in the ctx name list, so
                                // their order must match ctx's built-in reports; user entries
                                // store the file name without extension.
                                ret[i].Tag = buildIn ? ReportFile.createBuildIn(i) : ReportFile.createUser(names[i]);
                        }

                        return ret;
                }

                private TreeNode createBuildInNode()
                {
                        TreeNode[] report = createChild(ctx.getBuildInGRSNames(), true);
                        TreeNode g = new TreeNode(cReportBuildIn, report);
                        return g;
                }

                private TreeNode createUserNode()
                {
                        TreeNode[] report = createChild(getUserRepNames(), false);
                        TreeNode g = new TreeNode(cReportUser, report);
                        return g;
                }

                // przekonwertuje nazwe GRS'a na nazwe raportu
                private static String trimToReportName(String fullPath)
                {
                        // Assumes a four-character extension, e.g. "C:\ctx\Faktura.grs" gives
                        // "C:\ctx\Faktura", then "Faktura" (the system's separator: '/' on Linux).
                        fullPath = fullPath.Substring(0, fullPath.Length - 4);

                        // Adding 1 turns a missing separator (-1) into 0, in which case the string
                        // is kept whole.
                        int begin = fullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                        if (begin > 0) fullPath = fullPath.Substring(begin);

                        return fullPath;
                }

                private String getFullFileName(String name)
                {
                        // Maps a bare name into the context folder, e.g. Faktura becomes <ctx
                        // path><separator>Faktura.grs; trimToReportName turns it back.
                        return ctx.getCtxPath() + Path.DirectorySeparatorChar + name + ".grs";
                }

                private String[] getUserRepNames()
                {
                        String path = ctx.getCtxPath();

                        try
                        {
                                // GetFiles returns paths prefixed with the folder, which are cut
                                // down to bare names; if listing fails, for example because the
                                // folder is missing, the error is logged and the user group stays
                                // empty.
                                String[] rep = Directory.GetFiles(path, "*.grs");
                                for (int i=0,e=rep.Length; i<e; i++)
                                        rep[i] = trimToReportName(rep[i]);
                                return rep;
                        }
                        catch (Exception e)
                        {
                                Err.info(e);
                                return new String[] { };
                        }
                }

                private void updateTree(String selectNodeOrNull)
                {
                        // User entries are rebuilt from disk rather than patched, so the tree
                        // matches the folder after each file change.
                        userNode.Nodes.Clear();
                        userNode.Nodes.AddRange(createChild(getUserRepNames(), false));
                        userNode.Expand();

                        if (selectNodeOrNull == null) return;

                        // Setting SelectedNode raises AfterSelect, which refreshes the buttons and
                        // reportFile; if no entry has that name the selection is left as it is.
                        TreeNode n = tryFindNodeByName(userNode.Nodes, selectNodeOrNull);
                        if (n != null)
                                tree.SelectedNode = n;
                }

                private static TreeNode tryFindNodeByName(TreeNodeCollection nodes, String name)
                {
                        foreach (TreeNode node in nodes)
                        {
                                String text = node.Text;
                                // The match is exact and case-sensitive on the node's text.
                                if (text != null && text.Equals(name))
                                        return node;
                        }

                        return null;
                }

                private String getReportName(ReportFile grs)
                {
                        // Supplies the base name for copies: built-in names come from ctx by
                        // index, the initial template has its own name from ctx, and user reports
                        // keep theirs.
                        if (grs.isBuildIn()) return ctx.getBuildInGRSName(grs.asBuildIn());
                        else if (grs.isInitial()) return ctx.getInitialGRSName();
                        else if (grs.isUser()) return grs.asUser();
                        else throw Err.err();
                }

                private ReportFile tryGetSelectedReport()
                {
                        TreeNode n = tree.SelectedNode;
                        if (n == null)
                                return null;
                        else if (n == userNode || n == buildInNode)
                                return null;
                        else
                                return n.Tag as ReportFile;
                }

                // zwraca zawrtość wybranego GRS'a
                private byte[] tryGetSelectedGRS()
                {
                        ReportFile repType = tryGetSelectedReport();
                        if (repType == null)
                                return null;
                        else
                                return tryGetGRSContent(repType);
                }

                private byte[] tryGetGRSContent(ReportFile grsFile)
                {
                        // Built-in and initial content comes from ctx; user content is read from
                        // disk and is null if reading fails.
                        if (grsFile.isBuildIn())
                                return ctx.getBuildInGRS(grsFile.asBuildIn());
                        else if (grsFile.isInitial())
                                return ctx.getInitialGRS();
                        else if (grsFile.isUser())
                                return tryLoadFile(getFullFileName(grsFile.asUser()));
                        else 
                                throw Err.errM(grsFile);
                }

                // Zwraca zawrtość pliku
                private byte[] tryLoadFile(String fileName)
                {
                        try
                        {
                                FileStream f = File.OpenRead(fileName);
                                // Longer files cannot fit one byte array indexed by int, so they
                                // are refused with a log entry and null.
                                if (f.Length > Int32.MaxValue)
                                {
                                        f.Close();
                                        Err.info("File to long");
                                        return null;
                                }
                                int len = (int) f.Length;
                                byte[] ret = new byte[len];
                        
                                // Read may return fewer bytes than requested, so the loop advances
                                // n by each count until len bytes are in.
                                int n = 0;
                                while (n < len) n += f.Read(ret, n, len - n);

                                f.Close();
                                return ret;
                        }
                        catch (Exception e)
                        {
                                Err.info(e);
                                return null;
                        }
                }
                
                /// <summary>
                /// Holds one report file for the engine; temp records whether dispose must delete
                /// it, which holds only for copies written from content.
                /// </summary>
                private class MyFileHandler
                {
                        private readonly java.io.File file;
                        private readonly bool  temp;
                
                        /// <summary>
                        /// Wraps an existing user file, which dispose leaves in place.
                        /// </summary>
                        public MyFileHandler(String name)
                        {
                                java.io.File f = new java.io.File(name);
                                this.file = f;
                                this.temp = false;
                        }

                        /// <summary>
                        /// Writes the content to a new temporary file, which dispose deletes;
                        /// doSave logs save errors instead of throwing them.
                        /// </summary>
                        public MyFileHandler(byte[] content)
                        {
                                String filepath = Path.GetTempFileName();
                                RepForm.doSave(filepath, content);

                                java.io.File f = new java.io.File(filepath);

                                this.file = f;
                                this.temp = true;
                        }

                        public java.io.File getJFile()
                        {
                                return file;
                        }

                        public void dispose()
                        {
                                // Deletion errors are logged rather than thrown, so the event
                                // handlers and Dispose that call this carry on.
                                try
                                {
                                        if (temp)
                                                file.delete();
                                }
                                catch (Exception e)
                                {
                                        Err.info(e);
                                }
                        }
                }

                // tworzy jeden plik do wykorzystania przez designera lub engine do podgladu lub drukowania
                private MyFileHandler getJFile(ReportFile rep)
                {
                        // User reports are opened in place; built-in and initial reports exist
                        // only as content from ctx, so they get a temporary copy.
                        if (rep.isUser())
                                return new MyFileHandler(getFullFileName(rep.asUser()));
                        else if (rep.isBuildIn())
                                return new MyFileHandler(ctx.getBuildInGRS(rep.asBuildIn()));
                        else if (rep.isInitial())
                                return new MyFileHandler(ctx.getInitialGRS());
                        else throw Err.errM(rep);
                }

                private void doDelete(String fileName)
                {
                        try {
                                // File.Delete does not throw for a missing file; other failures,
                                // such as a locked file, are logged with the path.
                                File.Delete(fileName);
                        }
                        catch (Exception e) {
                                Err.info(e, "Can't delete file: " + fileName);
                        }
                }

                /** plik nie może istnieć. zakłada że plik konczy się na .grs */
                private static String asUniqueName(String fileName)
                {
                        // Requires the .grs suffix because each pass strips exactly four
                        // characters before looking for a trailing number.
                        Err.ensure(fileName.EndsWith(".grs"));

                        while (File.Exists(fileName))
                        {
                                String nameOnly = fileName.Substring(0, fileName.Length - 4);
                                int end = nameOnly.Length - 1;
                                // Walks back over trailing digits; end stops at the last
                                // non-digit, or at -1 if the whole name is digits.
                                for (; end >= 0 && nameOnly[end] >= '0' && nameOnly[end] <= '9'; end--);
                        
                                // No trailing digits gives "-1", so the first candidate gets 0:
                                // Faktura.grs becomes Faktura0.grs, then Faktura1.grs, and
                                // Faktura9.grs becomes Faktura10.grs.
                                String digitStr = (end == nameOnly.Length - 1) ? "-1" : nameOnly.Substring(end + 1, (nameOnly.Length - end - 1));
                                nameOnly = (end == -1) ? "" : nameOnly.Substring(0, end + 1);
                        
                                int digit = Int32.Parse(digitStr);
                                fileName = nameOnly + (++digit) + ".grs";
                        }
                
                        return fileName;
                }

                private static void doSave(String fileName, byte[] content)
                {
                        FileStream toDisposeOnError = null;
                        
                        try
                        {  
                                // The target folder is created if it does not exist.
                                String dir = Path.GetDirectoryName(fileName); 
                                if (!Directory.Exists(dir))
                                        Directory.CreateDirectory(dir);

                                // FileMode.Create replaces an existing file, and FileShare.None
                                // blocks other opens while writing.
                                FileStream output = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                                toDisposeOnError = output;
                                output.Write(content, 0, content.Length);
                                // wszystko ok więc nie będziemu zabijać
                                toDisposeOnError = null;
                                output.Close();
                        }
                        catch (Exception e)
                        {
                                // Errors are logged rather than rethrown; the stream is closed
                                // here only if it was opened and the write did not finish.
                                if (toDisposeOnError != null)
                                        toDisposeOnError.Close();
                                Err.info(e, "Save error");
                        }
                }
                
                #endregion
        }
}
