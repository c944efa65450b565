/*
 * Wraps a WinForms horizontal or vertical scroll bar that is created on the UI thread and kept in
 * step with a Scroll model in both directions. doScrollChanged copies the model into the control,
 * once at construction and then on each model change through a WinForms queue. User scrolling goes
 * the other way, with the new value passed to valueSetter. While the model is being copied, the
 * applyingModel flag makes the subclasses drop Scroll events, so updates coming from the model are
 * not sent back to valueSetter.
 */
using System;
using System.Windows.Forms;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using ocean.common;
using ocean.delegates;
using ocean.models;
using Orientation = elmevio.ui.compLib.types.Orientation;

namespace elmevio.ui.compLib.dotnet.comps {
/// <summary>
/// Scroll bar.
/// </summary>
public class ScrollBar {
    //
    // private delegate
    //

    private delegate CompHandle Create(
        Orientation orientation, Model scrollModel, ArgProc valueSetter);
        
    //
    // public methods
    //

    public static CompHandle create(
        Orientation orientation, Model scrollModel, ArgProc valueSetter) {
        return (CompHandle) UIThread.postDlg(
            new Create(invokeCreate),
            new Object[] {
                orientation, scrollModel, valueSetter
            }
        );
    }

    private static CompHandle invokeCreate(
        Orientation orientation, Model scrollModel, ArgProc valueSetter) {
        return new ScrollBar(
                orientation, scrollModel, valueSetter).getHandle();
    }
    
    //
    // private fields
    //

    private readonly Model scrollModel;
    /// <summary>
    /// Called on each user scroll with the bar's new value boxed as a java.lang.Integer.
    /// </summary>
    private readonly ArgProc valueSetter;

    private readonly Disposable disposer;
    
    private readonly System.Windows.Forms.ScrollBar comp;
        
    //
    // private constructors
    //
    
    private ScrollBar(
        Orientation orientation, Model scrollModel, ArgProc valueSetter) {

        this.scrollModel = scrollModel;
        this.valueSetter = valueSetter;

        if (orientation.isHorizontal()) {
            comp = new MyHScroll(this);
        } else {
            comp = new MyVScroll(this);
        }
        comp.Scroll += new ScrollEventHandler(doValueChanged);

        Proc doScrollChanged = new ProcDelegate(
                new ProcHandler(this.doScrollChanged));
        // Run once directly so the control shows the model's values before the handle is given
        // out.
        doScrollChanged.run();
        ProcDispatcher scrollBarDisp = new WinFormsQueue(comp);
        disposer = scrollModel.addListener(scrollBarDisp, doScrollChanged);
        CompHelper.initControl(comp);
    }

    private class MyHScroll : HScrollBar {
        private ScrollBar parent;
        public MyHScroll(ScrollBar parent) {
            this.parent = parent;
        }
        /// <summary>
        /// Any Scroll raised while doScrollChanged is setting properties is dropped, so
        /// doValueChanged sees only user scrolling.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs e) {
            if (!parent.isApplyingModel()) {
                base.OnScroll(e);
            }
        }
    }

    private class MyVScroll : VScrollBar {
        private ScrollBar parent;
        public MyVScroll(ScrollBar parent) {
            this.parent = parent;
        }
        protected override void OnScroll(ScrollEventArgs e) {
            if (!parent.isApplyingModel()) {
                base.OnScroll(e);
            }
        }
    }
        
    private bool disposing = false;
    private bool applyingModel = false;
                        
    //
    // private methods
    //

    private bool isApplyingModel() {
        return applyingModel;
    }
    
    private CompHandle getHandle() {
        Model compPreferredSize =
            CompHelper.getConstPreferredSizeModel(comp);
        return CompHelper.createHandleWithDisposer(
            comp,
            compPreferredSize,
            disposer,
            new CompHelper.GotoClose(gotoClose)
        );
    }
    
    /// <summary>
    /// After close, model changes still in the queue are ignored.
    /// </summary>
    private void gotoClose() {
        disposing = true;
    }

    // component event

    private void doValueChanged(Object sender, ScrollEventArgs e) {
        valueSetter.run(new java.lang.Integer(e.NewValue));
    }

    // model event
     
    private void doScrollChanged() {
        if (disposing) {
            return;
        }
        applyingModel = true;
        Scroll prop = (Scroll) scrollModel.get();
        // Maximum is set before Value so an offset beyond the old maximum is accepted. LargeChange
        // is amount + 1 because WinForms caps the value at Maximum - LargeChange + 1: total 100
        // with amount 20 gives a largest value of 80, which is total minus amount.
        comp.Maximum = prop.getTotal();
        comp.Value = prop.getOffset();
        comp.LargeChange = prop.getAmount() + 1;
        comp.SmallChange = prop.getChange();
        applyingModel = false;
    }
}
}
