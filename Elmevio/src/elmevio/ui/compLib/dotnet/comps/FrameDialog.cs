/*
 * Implements a modal dialog window. The static create builds a FrameDialog through UIThread and
 * returns a MyDialogHandle. Most handle methods post to the dialog's private methods with
 * UIThread.postDlg, while showModal uses syncPostDlg. showModal copies the parent frame's window
 * state, sizes and bounds, then shows the dialog with that frame as owner. A user close is
 * cancelled: the title listener is released, the CloseHandler, if any, is told, and the form is
 * disposed. After that, the disposing flag makes later calls into no-ops.
 */
using elmevio.ui.framework;
using CloseHandler = elmevio.ui.compLib.@base.CloseHandler;
using DialogHandle = elmevio.ui.compLib.@base.DialogHandle;

/**
 * modal dialog window
 */
namespace elmevio.ui.compLib.dotnet.comps{
   public class FrameDialog {

      // static ///////////////////////////////////////////////////////////////////////////////////

      private delegate DialogHandle Create(ocean.models.Model titleM, ImageSet imageSet, int appMainIcon);

      public static DialogHandle create(ocean.models.Model titleM, ImageSet imageSet, int appMainIcon){
         // The cast relies on postDlg returning the handle that invokeCreate built.
         return (DialogHandle) UIThread.postDlg(new Create(invokeCreate), titleM, imageSet, appMainIcon);
      }

      private static DialogHandle invokeCreate(ocean.models.Model titleM, ImageSet imageSet, int appMainIcon){
         return new MyDialogHandle(new FrameDialog(titleM, imageSet, appMainIcon));
      }
      private Comp defaultButtonOrNull = null;
      private Comp focusCompOrNull = null;
      private bool disposing = false;

      // fields ///////////////////////////////////////////////////////////////////////////////////

      private readonly System.Windows.Forms.Form frame;
      private CloseHandler close;
      private System.Windows.Forms.Form parentFrame;
      private readonly ocean.models.Model titleM;
      private readonly ocean.common.Disposable titleDisposer;
      /// <summary>
      /// Stays true until the first Activated event has moved the focus.
      /// </summary>
      private bool initiallyActivated = true;

      // constructors /////////////////////////////////////////////////////////////////////////////

      private FrameDialog(ocean.models.Model titleM, ImageSet imageSet, int appMainIcon){
         frame = new System.Windows.Forms.Form();
         frame.Closing += new System.ComponentModel.CancelEventHandler(doClosing);         
         this.titleM = titleM;
         frame.Icon = imageSet.getIcon(appMainIcon);
         helpers.CompHelper.initControl(frame);

         ocean.common.Proc doSetTitleProc = new ocean.delegates.ProcDelegate(new ocean.delegates.ProcHandler(doSetTitle));
         doSetTitleProc.run();
         ocean.common.ProcDispatcher queue = new ocean.common.WinFormsQueue(frame);
         // Kept apart so doClosing can release the title listener.
         titleDisposer = titleM.addListener(queue, doSetTitleProc);
      }

      // methods //////////////////////////////////////////////////////////////////////////////////

      private void doFrame(System.Windows.Forms.Form dst, System.Windows.Forms.Form src){
       // Bounds is set last, so the dialog ends up with the parent's position and outer size.
       dst.WindowState = src.WindowState;
       dst.ClientSize = src.ClientSize;
       dst.MinimumSize = src.MinimumSize;
       dst.Bounds = src.Bounds;
   }

      private void doClosing(System.Object sender, System.ComponentModel.CancelEventArgs args){
         // The close is cancelled, then the handler is notified before doClose disposes the form.
         args.Cancel = true;
         titleDisposer.dispose();
         if (close != null){
            close.close();
         }
         doClose();
      }

      private void showModal(framework.ParentComp parentComp){
         if (disposing) {return;}

         // Only a Frame parent is accepted; any other parent is reported through Err.err and no
         // dialog is shown.
         if (parentComp.isFrame()){
            this.parentFrame = (System.Windows.Forms.Form) parentComp.getParent();
            doFrame(frame, parentFrame);
            // Attached before ShowDialog so the dialog's first activation can apply the stored
            // focus component.
            frame.Activated += new System.EventHandler(this.frame_Activated);
            frame.ShowDialog(parentFrame);
            // The form is disposed while it closes (doClosing); Mono then leaves the owner disabled,
            // where .NET enables it again.
            parentFrame.Enabled = true;
         } else {
            ocean.common.Err.err("parentComp should be Frame");
         }
      }

      private void doSetTitle(){
         if (disposing) {return;}

         // titleM must hold a string, or the cast throws.
         string title = (string) titleM.get();
         frame.Text = title;
      }

      private void setCloseHandler(CloseHandler handler){
         this.close = handler;
      }

      /// <summary>
      /// Replaces any previous child and docks the new one to fill the dialog.
      /// </summary>
      private void setComp(framework.Comp c){
         if (disposing) {return;}

         System.Windows.Forms.Control compc = framework.FrameworkGetter.getNativeComp(c);
   	  frame.Controls.Clear();
         compc.Dock = System.Windows.Forms.DockStyle.Fill;
   	  frame.Controls.Add(compc);
      }

      private void setCompWithDefaultButton(Comp comp, Comp buttonOrNull, Comp focusOrNull){
         if (disposing) {return;}

         // Both are stored before the content is set, so frame_Activated sees the focus component
         // on first activation.
         defaultButtonOrNull = buttonOrNull;
         focusCompOrNull = focusOrNull;
         setComp(comp);
      }

      private void doClose(){
         // The flag is set before Dispose so that queued title or content calls return early.
         disposing = true;
         frame.Dispose();
      }

      private void frame_Activated(object sender, System.EventArgs e){
        // Only the first activation moves the focus; later activations leave it where the user put
        // it.
        if (initiallyActivated){

            Comp focusComp = this.focusCompOrNull;
            if (focusComp != null){
               focusComp.icomp.getNativeComp().Focus();
            }            
            initiallyActivated = false;
        }
      }

      // MyDialogHandle ///////////////////////////////////////////////////////////////////////////

      private class MyDialogHandle : DialogHandle {
         private readonly FrameDialog parent;

         public MyDialogHandle(FrameDialog parent){
            this.parent = parent;
         }

         private delegate void CloseDlg();
         public void close(){
            invoke(new CloseDlg(parent.doClose));
         }

         private delegate void SetCompDlg(Comp comp);
         public void setComp(elmevio.ui.framework.Comp comp){
            invoke(new SetCompDlg(parent.setComp), comp);
         }

         private delegate void SetCompWithDefaultButtonDlg(Comp comp, Comp buttonOrNull, Comp focusOrNull);
         public void setCompWithDefaultButton(Comp comp, Comp buttonOrNull, Comp focusOrNull){
            // Goes to UIThread.postDlg directly instead of through invoke, with the same effect.
            UIThread.postDlg(new SetCompWithDefaultButtonDlg(parent.setCompWithDefaultButton), comp, buttonOrNull, focusOrNull);
         }

         private delegate void SetTitleDlg(string title);

         /// <summary>
         /// Does nothing; initial focus comes from frame_Activated.
         /// </summary>
         public void focus(){}

         private delegate void SetCloseHandlerDlg(CloseHandler handler);
         public void setCloseHandler(CloseHandler handler){
            invoke(new SetCloseHandlerDlg(parent.setCloseHandler), handler);
         }

         private delegate void ShowModalDlg(elmevio.ui.framework.ParentComp pc);
         public void showModal(framework.ParentComp pc, bool escapable){
            // The escapable argument is not passed to FrameDialog.showModal.
            UIThread.syncPostDlg(new ShowModalDlg(parent.showModal), pc);
         }

         private void invoke(System.Delegate dlg, params object[] args){
            UIThread.postDlg(dlg, args);
         }
      }
   }
}
