/*
 * Wraps a WinForms Form as a modal dialog that is driven through a DialogHandle. create builds the
 * Dialog and its handle through UIThread.postDlg, and each handle method forwards to a private
 * Dialog method through a delegate posted the same way. setComp or setCompWithDefaultButton
 * installs content: the component's native control is docked, and listeners held in a
 * MultiDisposer keep the client area at the component's preferred size. showModal applies the
 * default button, focus and Escape handling, then blocks in ShowDialog. The closed flag, set only
 * by close, turns later content and resize calls into no-ops.
 */
using System;
using System.Windows.Forms;
using ocean.common;
using ocean.delegates;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using elmevio.ui.framework.types;


namespace elmevio.ui.compLib.dotnet.comps
{
    public class Dialog
    {
        /// <summary>
        /// Set by close before Form.Close runs, so MyDialog.doClosing skips the close handler on
        /// that path, and setComp and doContentSizeChanged return early from then on.
        /// </summary>
        private bool closed = false;
        /// <summary>
        /// Stored by setCompWithDefaultButton; setDialogComps makes it the form's AcceptButton only
        /// when its native component is a WinForms Button.
        /// </summary>
        private Comp defaultButtonOrNull=null;
        /// <summary>
        /// Focused by dialog_Activated on the form's first activation; null means no control is
        /// focused explicitly.
        /// </summary>
        private Comp focusCompOrNull=null;
        /// <summary>
        /// Preferred-size model of the last component given to setComp; it stays null until then,
        /// and showModal registers a listener on it, so setComp must run before showModal.
        /// </summary>
        private ocean.models.Model contentSizeM;
        private Dialog.MyDialog dialog;
        /// <summary>
        /// Holds the size-listener registrations; it is disposed in setComp before a new listener
        /// is added, in close, and in MyDialog.doClosing.
        /// </summary>
        private readonly MultiDisposer disposer;
        private readonly ocean.models.Model titleM;
        private readonly bool resizable;
        /// <summary>
        /// Cleared after the first Activated event, so the focus step runs once even if the handler
        /// was attached more than once.
        /// </summary>
        private bool initiallyActivated = true;

        /// <summary>
        /// Both the Form and its handle are built inside the delegate given to UIThread.postDlg,
        /// and the value it returns is cast to the handle.
        /// </summary>
        public static DialogHandle create(ocean.models.Model titleM, bool resizable, System.Drawing.Icon icon) {
            Create dlg = new Create(invokeCreate);
            return (DialogHandle) UIThread.postDlg(dlg, new Object[] { titleM, resizable, icon });
        }
        private delegate DialogHandle Create(ocean.models.Model titleM, bool resizable, System.Drawing.Icon icon);

        private static DialogHandle invokeCreate(ocean.models.Model titleM, bool resizable, System.Drawing.Icon icon) {
            return new Dialog(titleM, resizable, icon).createHandle();
        }

        private Dialog(ocean.models.Model titleM, bool resizable, System.Drawing.Icon icon) {
            this.dialog = new MyDialog(this, resizable, icon);
            this.disposer = new MultiDisposer();
            this.titleM = titleM;
            this.resizable = resizable;
        }

        private DialogHandle createHandle() {
            return new MyDialogHandle(this);
        }

        /// <summary>
        /// closed must be set before dialog.Close, so that doClosing neither consults the close
        /// handler nor cancels; listeners are released last.
        /// </summary>
        private void close() {
            closed = true;
            dialog.Close();
            disposer.dispose();
        }

        private void setComp(Comp comp) {
            if (closed) { return; }

            contentSizeM = comp.getPreferredSizeModel();
            Control nativeComp = FrameworkGetter.getNativeComp(comp);
            nativeComp.Dock = DockStyle.Fill;
            dialog.Controls.Add(nativeComp);

            // Drops listeners from any earlier setComp or showModal before the new one is added,
            // then sizes the client area at once so the form matches the component before its
            // model next changes.
            disposer.dispose();
            doContentSizeChanged();

            // Each size change is queued through a WinFormsQueue bound to this form, and
            // doContentSizeChanged reads the model again rather than receiving the new value.
            ProcDispatcher dispatcher = new WinFormsQueue(dialog);
            Proc contentSizeProc = new ProcDelegate(doContentSizeChanged);
            disposer.add(comp.getPreferredSizeModel().addListener(dispatcher, contentSizeProc));
        }

        private void setCompWithDefaultButton(Comp comp, Comp buttonOrNull, Comp focusOrNull) {
            // Both fields must be stored before setDialogComps, which reads them; showModal later
            // calls setDialogComps again with the same values.
            defaultButtonOrNull = buttonOrNull;
            focusCompOrNull = focusOrNull;

            setComp(comp);
            setDialogComps(dialog);
            dialog.Focus();
        }

        private void setDialogComps(MyDialog dlgOrNull) {
            if (dlgOrNull != null) {
                // A default button that is not a WinForms Button is ignored. When it is one, it
                // also becomes the active control, so it holds focus unless a focus component
                // takes it on first activation.
                System.ComponentModel.Component defButtonOrNull = tryGetNativeComp(defaultButtonOrNull);
                if (defButtonOrNull != null && defButtonOrNull is System.Windows.Forms.Button) {
                    System.Windows.Forms.Button button = (System.Windows.Forms.Button) defButtonOrNull;
                    dialog.AcceptButton = button;
                    dialog.ActiveControl = button;
                }
                setFocusComp();
            }
        }

        private static System.ComponentModel.Component tryGetNativeComp(Comp compOrNull) {
            if (compOrNull == null) { return null; }
            CompIntf comp = compOrNull.icomp;
            return comp.getNativeComp();
        }

        private void setCloseHandler(CloseHandler handler) {
            dialog.setClosing(handler);
        }

        /// <summary>
        /// Blocks in ShowDialog until the form closes through close, Escape or the user; the title
        /// is read from titleM only here, so later changes to the model are not shown.
        /// </summary>
        private void showModal(ParentComp parentComp, bool escapable) {
            setDialogComps(dialog);
            
            if (escapable) {
                // KeyPreview lets the form's KeyDown see Escape before the focused control handles
                // it.
                dialog.KeyPreview = true;
                dialog.KeyDown += new KeyEventHandler(DoKeyDown);
            }
	
            dialog.Text = (string) titleM.get();

            Control parent = CompHelper.tryGetParentControl(parentComp);
            ProcDispatcher dispatcher = new WinFormsQueue(dialog);
            Proc contentSizeProc = new ProcDelegate(doContentSizeChanged);
            // The listener is added before ShowDialog because ShowDialog does not return until the
            // form has closed.
            disposer.add(contentSizeM.addListener(dispatcher, contentSizeProc));
            if (parent == null) {
                dialog.ShowDialog();
            } else {
                setDialogLocation(dialog, parent);
                dialog.ShowDialog(parent);
            }
        }

        private void setFocusComp() {
            // Attached on each setDialogComps call, but dialog_Activated acts only once because of
            // initiallyActivated.
            dialog.Activated += new EventHandler(dialog_Activated);
		}

		private void dialog_Activated(object sender, EventArgs e) {
			if (initiallyActivated) {
				Comp focusCompOrNull = this.focusCompOrNull;
				if (focusCompOrNull != null) {
					focusCompOrNull.icomp.getNativeComp().Focus();
				}
				initiallyActivated = false;
			}
		}

		/// <summary>
		/// Escape closes the dialog through close, so the close handler is not asked. When the
		/// active control is a ComboBox with its list dropped down, Escape is left to close the
		/// list instead.
		/// </summary>
		private void DoKeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode.Equals(Keys.Escape)) {
                Control control = dialog.ActiveControl;
				
				if (control is System.Windows.Forms.ComboBox) {
					System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)control;
					if (!comboBox.DroppedDown) {
						close();
					}
				} else {
					close();            		
				}
            }
        }

        /// <summary>
        /// Sets the client area, which excludes the title bar and borders, to the preferred size: a
        /// Dim of 300 by 200 gives an inner area of 300 by 200 pixels.
        /// </summary>
        private void doContentSizeChanged() {
            if (closed) { return; }

            Dim preferredDim = (Dim) contentSizeM.get();
            dialog.ClientSize = new System.Drawing.Size(preferredDim.getW(), preferredDim.getH());
        }

        /// <summary>
        /// Centres the dialog on the parent's bounds and clamps the corner at 0. A parent at (100,
        /// 50) sized 800 by 600 with a 400 by 300 dialog gives 100 + 400 - 200 = 300 and 50 + 300 -
        /// 150 = 200. The same dialog over a 200 by 100 parent at (0, 0) gives -100, which is
        /// clamped to 0 on both axes.
        /// </summary>
        private void setDialogLocation(Control dialog, Control parent) {
            System.Drawing.Point dialogLoc = parent.Location;
            System.Drawing.Size dialogSize = parent.Size;
            System.Drawing.Size windowSize = dialog.Size;

            int locX = dialogLoc.X + dialogSize.Width / 2;
            int locY = dialogLoc.Y + dialogSize.Height / 2;

            locX -= windowSize.Width / 2;
            locY -= windowSize.Height / 2;

            if (locX < 0) { locX = 0; }
            if (locY < 0) { locY = 0; }

            dialog.Location = new System.Drawing.Point(locX, locY);
        }

        /// <summary>
        /// Default handler installed by MyDialog; it returns true, so every user-initiated close
        /// goes ahead.
        /// </summary>
        private class DefaultCloseHandler : CloseHandler {

            public bool close() {
                return true;
            }
        }

        /// <summary>
        /// The Form itself: a fixed or sizable dialog with no minimize or maximize box and no
        /// taskbar entry, which asks its CloseHandler before user-initiated closes.
        /// </summary>
        private class MyDialog : Form {
            private CloseHandler closeHandler;
            private Dialog parent;

            public MyDialog(Dialog parent, bool resizable, System.Drawing.Icon icon) {
                this.parent = parent;

                this.Icon = icon;
                this.MinimizeBox = false;
                this.MaximizeBox = false;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;
                this.FormBorderStyle = resizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
                this.Closing += new System.ComponentModel.CancelEventHandler(doClosing);
                CompHelper.initControl(this);

                this.closeHandler = new DefaultCloseHandler();
            }

            /// <summary>
            /// Enter with an accept button of type Button.MyButton runs that button's own action
            /// and returns true, so the base class does not process the key as well. Any other key
            /// or accept button falls through to normal WinForms handling.
            /// </summary>
            protected override bool ProcessDialogKey(Keys keyData) {
                if (keyData == Keys.Enter) {
                    Button.MyButton button = parent.dialog.AcceptButton as Button.MyButton;
                    if (button != null) {
                        button.PerformAction();
                        return true;
                    }
                }
                return base.ProcessDialogKey(keyData);
            }

            public void setClosing(CloseHandler handler) {
                closeHandler = handler;
            }

            /// <summary>
            /// Acts only on closes not started by Dialog.close, such as the title-bar close box; a
            /// false result from the handler cancels the close. The size listeners are disposed
            /// here either way.
            /// </summary>
            private void doClosing(object sender, System.ComponentModel.CancelEventArgs args) {
                if (!parent.closed) {
                    args.Cancel = !closeHandler.close();
                    parent.disposer.dispose();
                }
            }
        }

        /// <summary>
        /// Handle given to callers. Each method wraps the matching private Dialog method in a
        /// delegate and posts it with UIThread.postDlg, except showModal, which uses syncPostDlg.
        /// </summary>
        private class MyDialogHandle : DialogHandle {
            private readonly Dialog parent;
            private readonly ocean.common.Monitor sync = new ocean.common.Monitor();

            public MyDialogHandle(Dialog parent) {
                this.parent = parent;
            }

            public void close() {
                invoke(new CloseDlg(parent.close));
            }

            public void setComp(Comp comp) {
                SetCompDlg dlg = new SetCompDlg(parent.setComp);
                invoke(dlg, comp);
            }

            public void setCompWithDefaultButton(Comp comp, Comp buttonOrNull, Comp focusOrNull) {
                SetCompWithDefaultButtonDlg dlg = new SetCompWithDefaultButtonDlg(parent.setCompWithDefaultButton);
                UIThread.postDlg(dlg, new Object[] { comp, buttonOrNull, focusOrNull });
            }

            private delegate void SetCompWithDefaultButtonDlg(Comp comp, Comp buttonOrNull, Comp focusOrNull);

            /// <summary>
            /// Does nothing; focus in this class is set only in setCompWithDefaultButton and
            /// dialog_Activated.
            /// </summary>
            public void focus() {}

            public void setCloseHandler(CloseHandler handler) {
                SetCloseHandlerDlg dlg = new SetCloseHandlerDlg(parent.setCloseHandler);
                invoke(dlg, handler);
            }

            private delegate void SetCloseHandlerDlg(CloseHandler handler);

            public void showModal(ParentComp pc, bool escapable) {
                ShowModalDlg dlg = new ShowModalDlg(parent.showModal);
                UIThread.syncPostDlg(dlg, new Object[] { pc, escapable }); // show dialog must be synchronous
            }
            private delegate void ShowModalDlg(ParentComp pc, bool escapable);

            private delegate void CloseDlg();
            private delegate void SetCompDlg(Comp comp);

            private void invoke(Delegate dlg, params Object[] args) {
                UIThread.postDlg(dlg, args);
            }
        }
    }
}
