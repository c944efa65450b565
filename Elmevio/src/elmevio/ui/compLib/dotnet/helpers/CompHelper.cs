/*
 * Wraps a WinForms Control as a framework component and provides small control helpers.
 * createHandle pairs the control with a preferred-size model in MyCompIntf and passes it to
 * FrameworkCreator.createComp. It then wraps the resulting handle in ControlDisposer, whose
 * dispose runs the close callback, disposes the framework handle and the control, and then any
 * extra disposer. Both setBounds and dispose hand their work to WinFormsHelper along with the
 * control, under a Monitor owned by each object. Further helpers find a parent control, keep
 * Enabled in step with a model, build a fixed preferred-size model and force a control's handle to
 * be created.
 */
using elmevio.ui.framework;
using ocean.common;
using ocean.models;
using System;
using System.Windows.Forms;

namespace elmevio.ui.compLib.dotnet.helpers {

    public class CompHelper {
        #region Handle Creation

        //------------------------------------

        public delegate void GotoClose();
        //------------------------------------

        public static CompHandle createHandle(Control control, Model prefSizeM, GotoClose gotoClose) {
            CompIntf compIntf = new MyCompIntf(control, prefSizeM);
            CompHandle res = FrameworkCreator.createComp(compIntf);
            // Callers get the wrapper, not res. Disposing it also disposes the native control,
            // which disposing res alone would not do.
            return new ControlDisposer(control, res, gotoClose);
        }
        //------------------------------------

        public static CompHandle createHandleWithDisposer(Control control, Model prefSizeM, Disposable disposer, GotoClose gotoClose) {
            CompIntf compIntf = new MyCompIntf(control, prefSizeM);
            CompHandle res = FrameworkCreator.createComp(compIntf);
            // Same as createHandle, except the given disposer is disposed last, after the control.
            return new ControlDisposer(control, res, disposer, gotoClose);
        }
        //------------------------------------

        private class ControlDisposer : CompHandle {
            private readonly Control control;
            private readonly CompHandle baseHandle;
            private readonly Disposable disposer;
            private readonly GotoClose gotoClose;
            /// <summary>
            /// The same monitor is locked by getComp and handed to the dispose delegate, so both
            /// use one lock.
            /// </summary>
            private readonly Monitor sync = new Monitor();
            //-------- Construct

            public ControlDisposer(Control control, CompHandle baseHandle, GotoClose gotoClose) {
                this.control = control;
                this.baseHandle = baseHandle;
                this.gotoClose = gotoClose;
            }
            //------------------------------------

            public ControlDisposer(Control control, CompHandle baseHandle, Disposable disposer, GotoClose gotoClose)
            : this(control, baseHandle, gotoClose) {
                this.disposer = disposer;
            }
            //-------- CompHandle Impl

            public Comp getComp() {
                lock (sync) {
                    return baseHandle.getComp();
                }
            }
            //------------------------------------

            private delegate Object DisposeDlg();
            public void dispose() {
                DisposeDlg lDlg = invokeDispose;
                ResultProc res = new ResultDelegateWithArgs(lDlg, sync);

                // The result-returning variant is used with the control, so the dispose steps are
                // dispatched through WinFormsHelper for that control.
                WinFormsHelper.invokeInsideWinFormsR(control, res);
            }
            //------------------------------------

            private Object invokeDispose() {
                // Steps run outward: the close callback first, then the framework handle, then the
                // native control. disposer is null when the three-argument constructor was used,
                // so it is skipped then.
                gotoClose();
                baseHandle.dispose();

                control.Dispose();
                if (null != disposer)
                    disposer.dispose();

                // A fresh non-null object is the result required by the result-returning dispatch
                // path; its value is not used.
                return new Object();
            }
            //------------------------------------
        } // class ControlDisposer

        #endregion
        //========================================

        #region Comp Implementation

        private class MyCompIntf : CompIntf {
            private readonly Control control;
            private readonly Model prefSizeM;
            private readonly Monitor sync = new Monitor();

            //-------- Construct

            public MyCompIntf(Control control, Model prefSizeM) {
                // The control must not be docked, because its position and size come only from
                // setBounds. Any other DockStyle fails this check at construction.
                Err.ensure(DockStyle.None == control.Dock);

                this.control = control;
                this.prefSizeM = prefSizeM;
            }
            //------------------------------------


            #region CompIntf Members

            public Model getPreferredSizeModel() {
                return prefSizeM;
            }

            //------------------------------------

            public Control getNativeComp() {
                return control;
            }

            //------------------------------------

            private delegate void SetBoundsDlg(elmevio.ui.framework.types.Rect rect);
            public void setBounds(elmevio.ui.framework.types.Rect rect) {

                SetBoundsDlg lDlg = invokeSetBounds;
                // DelegateWithArgs locks sync around the call, so setBounds calls on one component
                // run one at a time.
                Proc proc = new DelegateWithArgs(lDlg, sync, rect);

                WinFormsHelper.invokeInsideWinForms(control, proc);
            }
            //------------------------------------

            private void invokeSetBounds(elmevio.ui.framework.types.Rect rect) {
                // The framework Rect maps directly to x, y, width and height. For example,
                // Rect(10, 20, 300, 40) places the control at (10, 20) with size 300×40.
                control.SetBounds(rect.getX(), rect.getY(), rect.getW(), rect.getH());
            }
            #endregion
            
        } // class MyCompIntf

        #endregion
        //========================================

        //========================================

        /** Tries to get the parent control of c.
	    Returns null if c has no parent control (this happens for Frames or
	    unknown windowing systems).
	    @throws any RTE if c has some unknown type.
            */
        public static Control tryGetParentControl(ParentComp pc) {
            // A frame returns whatever getParent gives, the same as a control; only the unknown
            // kind yields null here.
            if (pc.isFrame())
                return pc.getParent();
            if (pc.isControl())
                return pc.getParent();
            if (pc.isUnknown())
                return null;

            // Any ParentComp that is not a frame, a control or unknown ends here.
            throw Err.err();
        }
        //------------------------------------

        /**
         * Adds a listener to the enabledM, that sets the control
         * to enabled/disabled when the model changes.
         * To remove the listener, the returned Disposable has to get disposed.
         */
        public static Disposable addEnableListener(Control control, Model enabledM) {
            Proc proc = new ControlEnabler(control, enabledM);
            ProcDispatcher invoker = new WinFormsQueue(control);

            // Posting once sets the control from the model's current value without waiting for a
            // change. The listener then uses the same queue for later updates.
            invoker.postProc(proc);
            return enabledM.addListener(invoker, proc);
        }
        //------------------------------------

        private class ControlEnabler : Proc {
            private readonly Control control;
            private readonly Model enabledM;
            //-------- Construct

            public ControlEnabler(Control control, Model enabled) {
                this.control = control;
                this.enabledM = enabled;
            }
            //------------------------------------

            public void run() {
                // Queued runs can arrive after the control is disposed; those are skipped. The
                // model value must be a java.lang.Boolean, or the cast throws.
                if (control.IsDisposed == false)
                    control.Enabled = ((java.lang.Boolean)enabledM.get()).booleanValue();
            }
        } // class ControlEnabler
        //------------------------------------

        public static Model getConstPreferredSizeModel(Control control) {
            // The size is read once, so a control that is 120×30 now yields Dim(120, 30) for good,
            // even if it is resized later.
            System.Drawing.Rectangle r = control.Bounds;
            object d = elmevio.ui.framework.types.Dim.create(r.Width, r.Height);
            return new ConstModel(d);
        }
        //------------------------------------

        public static void initControl(Control ctrl) {
            ctrl.CreateControl();
            // Reading Handle creates the native window handle if CreateControl did not, for
            // example for a control that is not yet visible. The value itself is discarded.
            IntPtr h = ctrl.Handle;
        }
    } // class CompHelper

} // namespace
