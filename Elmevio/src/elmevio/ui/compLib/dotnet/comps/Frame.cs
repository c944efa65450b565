/*
 * Builds and drives the main application window. The static create runs construction through
 * UIThread and returns a MyFrameHandle. The constructor sets up a maximized WinForms Form whose
 * title follows titleM. Every handle method runs on the form's thread via WinFormsHelper, passes
 * the shared sync monitor along, and forwards to a private setContent, setMenu, getParentComp or
 * dispose. A user close is cancelled and reported to FrameMM, so the form goes away only through
 * dispose. Once dispose has begun, the disposing flag turns later content, menu and title updates
 * into no-ops.
 */
using System;
using System.Windows.Forms;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using Menu = elmevio.ui.compLib.@base.Menu;
using MultiDisposer=ocean.common.MultiDisposer;

namespace elmevio.ui.compLib.dotnet.comps 
{
   public class Frame {

      // static /////////////////////////////////////////////////////////////////////////////////

      private delegate FrameHandle Create(FrameMM mm, ImageSet imageSet, ocean.models.Model titleM, int appMainIcon);

      private delegate void InvokeProcDlg(ocean.common.Proc proc);

      public static FrameHandle create(
         FrameMM mm, ImageSet imageSet, ocean.models.Model titleM, int appMainIcon
      ) {       
         // The cast relies on postDlg handing back the FrameHandle that invokeCreate returned.
         return (FrameHandle)UIThread.postDlg(new Create(invokeCreate), mm, imageSet, titleM, appMainIcon);
      }

      private static FrameHandle invokeCreate(
         FrameMM mm, ImageSet imageSet, ocean.models.Model titleM, int appMainIcon
      ) {       
         return new Frame(mm, imageSet, titleM, appMainIcon).createHandle();
      }

      
      // fields /////////////////////////////////////////////////////////////////////////////////

      private bool disposing;

      /// <summary>
      /// One monitor shared with MyFrameHandle, which passes it into every wrapped call; doSetTitle
      /// also locks on it.
      /// </summary>
      private readonly ocean.common.Monitor sync = new ocean.common.Monitor();
      private readonly System.Windows.Forms.Form comp;
      private readonly FrameMM mm;
      private readonly ImageSet imageSet;
      private readonly ocean.models.Model titleM;
      /// <summary>
      /// Holds the title listener, the native form disposer and, through the handle, every
      /// menu-model listener added by setMenuM.
      /// </summary>
      private MultiDisposer disposer;
      /// <summary>
      /// Filled by MenuHelper.createMainMenu for the current menu and disposed before each rebuild,
      /// both here and in LangChangedListener.
      /// </summary>
      private MultiDisposer menuDisposer = new MultiDisposer();
      /// <summary>
      /// Holds the LangChangedListener of the current menu, so a new setMenu drops the old
      /// listener.
      /// </summary>
      private MultiDisposer langDisposer = new MultiDisposer();

      
      // constructor ////////////////////////////////////////////////////////////////////////////

      private Frame(FrameMM mm, ImageSet imageSet, ocean.models.Model titleM, int appMainIcon) {
         this.mm = mm;
         this.imageSet = imageSet;
         this.titleM = titleM;
         this.disposer = new MultiDisposer();

         comp = new System.Windows.Forms.Form();
         comp.ClientSize = dotnet.resources.Config.FRAME_SIZE;
         comp.MinimumSize = dotnet.resources.Config.FRAME_MINIMUM_SIZE;
         comp.WindowState = FormWindowState.Maximized;
         // Routes every close request to doClosing, which cancels it.
         comp.Closing += new System.ComponentModel.CancelEventHandler(doClosing);
         comp.Icon = imageSet.getIcon(appMainIcon);
         helpers.CompHelper.initControl(comp);
         comp.Activate();

         ocean.common.Proc doSetTitleProc = new ocean.delegates.ProcDelegate(new ocean.delegates.ProcHandler(doSetTitle));
         // Run once now so the form carries the current title before any change of titleM arrives.
         doSetTitleProc.run();
         ocean.common.ProcDispatcher queue = new ocean.common.WinFormsQueue(comp);
         this.disposer.add(titleM.addListener(queue, doSetTitleProc));

         // Added last, so disposing disposer first drops the title listener and then disposes the
         // native form.
         disposer.add(getNativeCompDisposer());
      }
       

      // methods ////////////////////////////////////////////////////////////////////////////////
      
      private void dispose() {
         // The flag is set first so that queued title, content or menu calls reaching the form
         // during or after teardown return early.
         disposing = true;
         disposer.dispose();
         menuDisposer.dispose();
         langDisposer.dispose();
      }

      private FrameHandle createHandle() {
         // The handle shares this Frame's sync and disposer, so listeners the handle adds are
         // released by dispose.
         return new MyFrameHandle(this, sync, disposer);
      }

      private framework.ParentComp getParentComp() {
         return framework.FrameworkCreator.createParentCompFromFrame(comp);
      }

      private void setContent(Comp c) {
         // Each call replaces the previous child. A new Form starts hidden, so the window appears
         // only once the first content is set.
         if (disposing) { return; }

         System.Windows.Forms.Control compc = framework.FrameworkGetter.getNativeComp(c);
         comp.Controls.Clear();
         compc.Dock = DockStyle.Fill;
         comp.Controls.Add(compc);
         if (!comp.Visible) {
            comp.Visible = true;
         }
      }

      private delegate void SetTitleDlgInner(string title);

      private void doSetTitle() {         
         if (disposing) { return; }

         // titleM must hold a string; any other value makes the cast throw.
         string title = (string)titleM.get();

         lock(sync) {          
            comp.Text = title;
         }
      }

      private ocean.common.Disposable getNativeCompDisposer() {  
         return new MyNativeCompDisposer(this);
      }

      private void setMenu(Menu menu) {
         if (disposing) { return; }

         ocean.common.Err.errN(menu);

         // Layout is suspended while the whole main menu is swapped and resumed afterwards.
         comp.SuspendLayout();

         // Releases the previous menu's resources and its language listener before the new menu is
         // built into menuDisposer.
         menuDisposer.dispose();
         langDisposer.dispose();
         MenuItem[] items = helpers.MenuHelper.createMainMenu(menu, imageSet, menuDisposer, comp);
         MainMenu mm = new MainMenu();         
         mm.MenuItems.AddRange(items);
         // The old MainMenu is disposed only after the new one is installed; on the first call it
         // is null.
         MainMenu old = comp.Menu;
         comp.Menu = mm;
         if (old != null) {
            old.Dispose();
         }
         
         comp.ResumeLayout();

         // The listener keeps the same menu, imageSet and menuDisposer, so it can rebuild the menu
         // later.
         langDisposer.add(new LangChangedListener(menu, imageSet, comp, menuDisposer));
      }

      private void doClosing(System.Object sender, System.ComponentModel.CancelEventArgs args) {
         // The window never closes itself here; FrameMM decides what happens, and the form ends
         // only through dispose.
         args.Cancel = true;
         mm.closing();
      }

      
      // MyNativeCompDisposer ////////////////////////////////////////////////////////////////////

      private class MyNativeCompDisposer : ocean.common.Disposable {
         private Frame parent;
        
         public MyNativeCompDisposer(Frame parent) {
            this.parent = parent;
         }
         
         public void dispose() {
            // Reaches the native Form through the ParentComp wrapper that getParentComp builds
            // around comp, and disposes it.
            parent.getParentComp().getParent().Dispose();
         }
      }
      
      // LangChangedListener /////////////////////////////////////////////////////////////////////
      
      private class LangChangedListener : ocean.common.Disposable {
         private readonly MultiDisposer menuDisposer;
         private readonly ocean.common.Disposable disposer;
         private bool disposing = false;
         private System.Windows.Forms.Form comp;
         private Menu menu;
         private ImageSet imageSet;

         public LangChangedListener(
            Menu menu, ImageSet imageSet, System.Windows.Forms.Form comp, MultiDisposer menuDisposer
         ) {
            this.menu = menu;
            this.imageSet = imageSet;
            this.comp = comp;
            this.menuDisposer = menuDisposer;
            // Listens only to the title model of the first submenu item found and stops there; a
            // change of that title triggers a full rebuild. With no submenu, disposer stays null.
            Menu.ItemArray items = menu.getItems();
            for (int i=0, pend=items.size(); i<pend; i = checked(i+1)) {
               Menu.Item item = items.get(i);
               if (item.isSubMenu()) {
                  ocean.models.Model titleM = item.asSubMenu().getTitleM();
                  ocean.common.ProcDispatcher queue = new ocean.common.WinFormsQueue(comp);
                  disposer = titleM.addListener(queue, new ocean.delegates.ProcDelegate(
                     new ocean.delegates.ProcHandler(langChanged)));
                  return;
               }
            }
         }

         /// <summary>
         /// Rebuilds the main menu from the same Menu without touching langDisposer, so this
         /// listener stays registered across rebuilds.
         /// </summary>
         public void langChanged() {
            if (disposing) { return; }

            comp.SuspendLayout();
            menuDisposer.dispose();
            System.Windows.Forms.MenuItem[] items = helpers.MenuHelper.createMainMenu(
               menu, imageSet, menuDisposer, comp);
            MainMenu mm = new MainMenu();
            mm.MenuItems.AddRange(items);
            MainMenu old = comp.Menu;
            comp.Menu = mm;
            old.Dispose();
            comp.ResumeLayout();
         }

         public void dispose() {
            disposing = true;
            // Null when the menu had no submenu, so there is nothing to unregister.
            if(disposer != null) {
               disposer.dispose();
            }
         }
      }

      // MyFrameHandle ///////////////////////////////////////////////////////////////////////////

      private class MyFrameHandle : FrameHandle {
         private readonly Frame parent;
         private readonly ocean.common.Monitor sync;
         private readonly ocean.common.MultiDisposer disposer;

         public MyFrameHandle(
            Frame parent, ocean.common.Monitor sync, ocean.common.MultiDisposer disposer
         ) {
            this.parent = parent;
            this.sync = sync;
            this.disposer = disposer;
         }
         
         private delegate framework.ParentComp GetParentCompDlg();
         /// <summary>
         /// invokeInsideWinFormsR runs Frame.getParentComp on the form's thread and returns its
         /// result to the caller.
         /// </summary>
         public framework.ParentComp getParentComp() {
            return (framework.ParentComp)helpers.WinFormsHelper.invokeInsideWinFormsR(
               parent.comp, new helpers.ResultDelegateWithArgs(
                  new GetParentCompDlg(parent.getParentComp), sync));
         }

         private delegate void SetContentDlg(Comp comp);
         public void setContent(framework.Comp comp) {
            // DelegateWithArgs binds the shared monitor and the content component to
            // Frame.setContent.
            ocean.common.Proc doInvokeInFramework = new helpers.DelegateWithArgs(
               new SetContentDlg(parent.setContent), sync, comp);
            helpers.WinFormsHelper.invokeInsideWinForms(parent.comp, doInvokeInFramework);
         }

         private delegate void SetTitleDlg(string title);

         private delegate void SetCloseDlg();

         /// <summary>
         /// Reads the menu from the model on each run, so every change of menuM rebuilds the menu
         /// from its newest value.
         /// </summary>
         private void setMenuProc(ocean.models.Model menuM) {
            Menu menu = (Menu)menuM.get();
            parent.setMenu(menu);
         }
         private delegate void SetMenuDlg(ocean.models.Model menuM);
         public void setMenuM(ocean.models.Model menuM) {
            ocean.common.Proc doInvokeInFramework = new helpers.DelegateWithArgs(
               new SetMenuDlg(setMenuProc), sync, menuM);
            // Run once now on the UI thread so the current menu is shown immediately, then again
            // on every change of menuM.
            helpers.WinFormsHelper.invokeInsideWinForms(parent.comp, doInvokeInFramework);
            ocean.common.ProcDispatcher queue = new ocean.common.WinFormsQueue(parent.comp);
            this.disposer.add(menuM.addListener(queue, doInvokeInFramework));
         }

         private delegate void DisposeDlg();
         /// <summary>
         /// Frame.dispose runs on the form's thread with the shared monitor.
         /// </summary>
         public void dispose() {
            helpers.WinFormsHelper.invokeInsideWinForms(parent.comp, new helpers.DelegateWithArgs(
               new DisposeDlg(parent.dispose), sync));
         }
      }
   }
}
