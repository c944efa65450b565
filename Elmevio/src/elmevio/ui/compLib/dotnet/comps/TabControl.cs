/*
 * Builds a Windows Forms tab control with one page per Tab entry and keeps its published preferred
 * size and page titles in step with each tab's models. The public create overloads hand a delegate
 * to UIThread.postDlg, which calls invokeCreate, and that call builds the control through the
 * private constructor. The constructor adds the pages and registers listeners on each tab's
 * preferred-size and name models through a WinFormsQueue. It also measures the frame around a page
 * once. The preferred size is the largest child width and height plus that frame, and it is
 * recomputed on every size or name change until gotoClose sets the disposing flag.
 */
using System;
using System.Windows.Forms;
using elmevio.ui.compLib;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using ocean.common;
using ocean.models;
using TabAlignment = elmevio.ui.compLib.types.TabAlignment;
namespace elmevio.ui.compLib.dotnet.comps {
  public class TabControl {
    private delegate CompHandle Create(ImageSet images, Tab[] tabs, ArgProc selectedTab,
                                       TabAlignment alignment);
    public static CompHandle create(ImageSet images, Tab[] tabs, ArgProc selectedTab,
                                       TabAlignment alignment) { 
      // The object returned by UIThread.postDlg is cast back to CompHandle.
      return (CompHandle) UIThread.postDlg(
        new Create(invokeCreate), images, tabs, selectedTab, alignment);
    }
    private static CompHandle invokeCreate(ImageSet images, Tab[] tabs, ArgProc selectedTab,
                                       TabAlignment alignment) 
      { return new TabControl(images, tabs, selectedTab, alignment).getHandle(); }

    private delegate CompHandle CreateWithSelectedIndex(ImageSet images, Tab[] tabs,
                                   ArgProc selectedTab, TabAlignment alignment, int selectedIndex);
    public static CompHandle create(ImageSet images, Tab[] tabs, ArgProc selectedTab,
                                   TabAlignment alignment, int selectedIndex) { 
      return (CompHandle) UIThread.postDlg(
        new CreateWithSelectedIndex(invokeCreate), images, tabs, selectedTab, alignment, 
          selectedIndex);
    }
    private static CompHandle invokeCreate(ImageSet images, Tab[] tabs, 
        ArgProc selectedTab, TabAlignment alignment, int selectedIndex) {
      TabControl result = new TabControl(images, tabs, selectedTab, alignment);
      // The index is applied only after the constructor has added every page, because
      // SelectedIndex is a position in TabPages.
      result.setSelectedIndex(selectedIndex);        
      return result.getHandle();
    }
            
    private readonly System.Windows.Forms.TabControl comp;
    private readonly ArgProc selectedTab;
    private readonly MultiDisposer disposer;
    private readonly Tab[] tabs;
    /// <summary>
    /// The size published through the handle; it starts at 1x1 and is replaced by
    /// doContentSizeChanged.
    /// </summary>
    private readonly SimpleModel prefSizeSM;
    /// <summary>
    /// The space taken by the tab strip and frame around a page, measured once in the constructor.
    /// </summary>
    private readonly Dim border;
    /// <summary>
    /// Set by gotoClose; once it is true, size and text callbacks return without touching the
    /// control.
    /// </summary>
    private bool disposing = false;

    private TabControl(ImageSet images, Tab[] tabs, ArgProc selectedTab,
                       TabAlignment alignment) {
      this.tabs = tabs;
      this.selectedTab = selectedTab;
      prefSizeSM = new SimpleModel(Dim.create(1, 1));
      disposer = new MultiDisposer();
      comp = new MyTabControl(tabs);
      // Multiline wraps tabs onto extra rows, and FillToRight stretches the tabs so that each row
      // fills the control's width.
      comp.Multiline = true;
      comp.Alignment = getWinAlignemnt(alignment);            
      comp.SizeMode = TabSizeMode.FillToRight;      
      comp.SelectedIndexChanged += doSelectedTabChanged;
      addTabs(images, tabs, comp);
      // This runs after addTabs, so the tab strip is already present. For example, a client size
      // of 200x100 with a display rectangle of 196x74 gives a border of 4x26.
      int width = comp.ClientSize.Width - comp.DisplayRectangle.Width;
      int height = comp.ClientSize.Height - comp.DisplayRectangle.Height;
      border = Dim.create(width, height);
      doContentSizeChanged();
    }

    private void setSelectedIndex(int index) { comp.SelectedIndex = index; }    
      
    private CompHandle getHandle() {
      return CompHelper.createHandleWithDisposer(comp, prefSizeSM.getModel(),
        disposer, gotoClose);
    }
    
    private void gotoClose() { disposing = true; }
    
    private void doSelectedTabChanged(object sender, EventArgs e) {
      int index = comp.SelectedIndex;
      // The index is boxed as a java.lang.Integer because ArgProc takes an object.
      selectedTab.run(new java.lang.Integer(index));
    }
    
    /// <summary>
    /// Takes the maximum width and height separately over all tabs. For example, children of 120x80
    /// and 90x140 with a 4x26 border give 124x166. With no tabs, the result is just the border.
    /// </summary>
    private void doContentSizeChanged() {
      if (disposing) return;
      int maxW = 0;
      int maxH = 0;
      for (int i = 0; i < tabs.Length; i++) {
        Tab tab = tabs[i];
        Model sizeM = tab.handle.getComp().getPreferredSizeModel();
        Dim size = (Dim) sizeM.get();
        maxW = Math.Max(maxW, size.getW());
        maxH = Math.Max(maxH, size.getH());
      }
      prefSizeSM.set(Dim.create(maxW + border.getW(), maxH + border.getH()));
    }

    /// <summary>
    /// All titles are rewritten from their name models, not only the one that changed; index i
    /// matches TabPages because addTabs adds pages in tabs order.
    /// </summary>
    private void doTextChanged() {
      if (disposing) return;
      for (int i = 0; i < tabs.Length; i++) {
        Tab tab = tabs[i];
        string text = (string) tab.nameM.get();
        comp.TabPages[i].Text = text;
      }
      doContentSizeChanged();
    }
    
    private class MyTabControl : System.Windows.Forms.TabControl {
      private readonly Tab[] tabs;
      
      public MyTabControl(Tab[] tabs) {
        this.tabs = tabs;
        CompHelper.initControl(this);
      }
      
      /// <summary>
      /// The pages are removed before base disposal, so the child controls are not disposed as
      /// descendants of the control. Each child is instead released through its own tab handle
      /// afterwards.
      /// </summary>
      protected override void Dispose(bool disposing) {
        TabPages.Clear();
        base.Dispose(disposing);
        for (int i = 0; i < tabs.Length; i++) tabs[i].handle.dispose();
      }
    }
    
    /// <summary>
    /// A single ImageList serves all pages, and every listener registration is kept in disposer,
    /// which getHandle passes on with the control.
    /// </summary>
    private void addTabs(ImageSet images, Tab[] tabs, System.Windows.Forms.TabControl comp) {
      ImageList list = new ImageList();
      ProcDispatcher queue = new WinFormsQueue(comp);
      Proc sizeChanged = new ocean.delegates.ProcDelegate(doContentSizeChanged);
      Proc textChanged = new ocean.delegates.ProcDelegate(doTextChanged);
      for (int i = 0; i < tabs.Length; i++) {
        Tab tab = tabs[i];
        addTab(list, images, tab, comp);
        Model sizeM = tab.handle.getComp().getPreferredSizeModel();
        disposer.add(sizeM.addListener(queue, sizeChanged));
        disposer.add(tab.nameM.addListener(queue, textChanged));
      }
      // The list is assigned after all images are added; each page's ImageIndex points into it.
      comp.ImageList = list;
    }
    
    private static void addTab(ImageList list, ImageSet images, Tab tab,
        System.Windows.Forms.TabControl comp) {
      TabPage page = new TabPage();
      CompHelper.initControl(page);
      page.Text = (string) tab.nameM.get();
      Control control = FrameworkGetter.getNativeComp(tab.handle.getComp());
      if (!control.IsHandleCreated) Err.info("control " + control +
        " doesn't have control created");      
      control.Dock = DockStyle.Fill;
      page.Controls.Add(control);              
      comp.TabPages.Add(page);
      if (tab.image.isNone()) return;
      if (tab.image.isImage()) {
        // The index is taken before Add, so it points at the image about to be appended; for
        // example, the third tab with an image gets index 2.
        page.ImageIndex = list.Images.Count;        
        list.Images.Add(FrameworkGetter.getNativeImage(images,
          tab.image.asImage()));
        return;
      }
      Err.err();
    }
    
    /// <summary>
    /// Maps the four alignment cases to WinForms values; any other value throws Err.err().
    /// </summary>
    private static System.Windows.Forms.TabAlignment getWinAlignemnt(TabAlignment alignment) {
      if (alignment.isBottom()) return System.Windows.Forms.TabAlignment.Bottom;
      if (alignment.isLeft()) return System.Windows.Forms.TabAlignment.Left;
      if (alignment.isRight()) return System.Windows.Forms.TabAlignment.Right;
      if (alignment.isTop()) return System.Windows.Forms.TabAlignment.Top;
      throw Err.err();
    }
  }
}
