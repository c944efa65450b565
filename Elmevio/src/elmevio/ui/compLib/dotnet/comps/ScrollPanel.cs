/*
 * Puts a component into an auto-scrolling WinForms panel built on the UI thread and keeps the
 * component at its own preferred size inside it. Three events lead to invalidate: a change of the
 * component's preferred size, the panel getting a parent, and a change of the panel's own bounds.
 * invalidate resizes the component at its current location. When resizable, the panel's preferred
 * size follows the component's plus room for scroll bars, capped at maxW and maxH; otherwise it
 * stays fixed at maxW by maxH.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.dotnet.helpers;
using ocean.delegates;
using ocean.common;
using ocean.models;

namespace elmevio.ui.compLib.dotnet.comps {
/// <summary>
/// Scroll panel.
/// </summary>
public class ScrollPanel {
    /// <summary>
    /// Scroll bar thickness used whenever the system metric comes back as 0 or less.
    /// </summary>
    private const int DEFAULT_SB_WIDTH = 20;
    private const int SB_WIDTH_PROPERTY = 2;

    [DllImport("user32.dll")]
    private static extern int GetSystemMetrics(int index);
        
    //
    // public methods
    //
    
    private delegate CompHandle CreateScrollPanelDlg(
                  CompHandle view, int maxW, int maxH,
                  bool resizable);
        
    //
    // private fields
    //

    private readonly Comp view;
    // same units as drawing
    private readonly int maxW;
    private readonly int maxH;
    private readonly bool resizable;
        
    private System.Windows.Forms.Panel scrollPanel; // init in constructor
        
        
    /// <summary>
    /// Backs the handle's preferred-size model; only updatePrefSize changes it, and only when the
    /// value differs.
    /// </summary>
    private SimpleModel prefSizeSM;

    bool disposing = false;
    
    private readonly Proc invalidateProc;
    private readonly ProcDispatcher queue;

    /// <summary>
    /// Releases both the wrapped component's handle and the preferred-size listener when the
    /// panel's handle is disposed.
    /// </summary>
    private MultiDisposer disposer;

    //
    // private constructors 
    //
    
    private ScrollPanel(CompHandle view, int maxW, int maxH, bool resizable) {
        this.view = view.getComp();
        this.maxW = maxW;
        this.maxH = maxH;
        this.resizable = resizable;
        scrollPanel = mkContainer(this.view);
        prefSizeSM = new SimpleModel(
          resizable ? (object) Dim.create(0, 0) : Dim.create(maxW, maxH)
        );
        // Preferred-size changes of the component run invalidate through this queue on the panel's
        // UI thread.
        queue = new CachedProcQueue(new WinFormsQueue(scrollPanel));
        invalidateProc = new ProcDelegate(new ProcHandler(invalidate));

        disposer = new MultiDisposer();
        disposer.add(FrameworkGetter.getCompHandleDisp(view));
        disposer.add(this.view.getPreferredSizeModel().addListener(
            queue, invalidateProc));
        // Posts only when the panel already has a parent; the panel made just above has none yet,
        // so the first sizing comes from doParentChanged.
        invalidateLater();
    }

    public static CompHandle create(CompHandle view,
                                    int maxW, int maxH, bool resizable) {
        return (CompHandle) UIThread.postDlg(
            new CreateScrollPanelDlg(invokeCreateScrollPanel),
            new Object[] {
                view, maxW, maxH, resizable
            }
        );
    }

    private static CompHandle invokeCreateScrollPanel(
                  CompHandle view, int maxW, int maxH,
                  bool resizable) {
        return new ScrollPanel(view, maxW, maxH, resizable).getHandle();
    }

    private CompHandle getHandle() {
        Model scrollPrefSize = prefSizeSM.getModel();
        return CompHelper.createHandleWithDisposer(
            scrollPanel,
            scrollPrefSize, 
            disposer,
            new CompHelper.GotoClose(gotoClose)
        );
    }
    
    private void gotoClose() {
        disposing = true;
    }

    //
    // private methods
    //
    private System.Windows.Forms.Panel mkContainer(Comp view) {
        System.Windows.Forms.Panel scrollPanel
            = new System.Windows.Forms.Panel();
        scrollPanel.AutoScroll = true;
        scrollPanel.ParentChanged
            += new EventHandler(doParentChanged);
        scrollPanel.Controls.Add(FrameworkGetter.getNativeComp(view));
        // Listened to only now: the Add above lays out before the field scrollPanel is set.
        scrollPanel.Layout += new LayoutEventHandler(doLayout);
        CompHelper.initControl(scrollPanel);
        return scrollPanel;
    }

    private void invalidate() {
        if (disposing) {
            return;
        }
        // Nothing is done until the panel has a parent; doParentChanged calls back here once it
        // gets one.
        if (scrollPanel.Parent != null) {
            Dim compSize = (Dim) view.getPreferredSizeModel().get();
            // Only the size changes; the component keeps the X and Y the panel has given it.
            Rectangle oldBoundsOrNull = view.icomp.getNativeComp().Bounds;
            Rect newBounds = calculateNewBounds(oldBoundsOrNull, compSize);
            view.setBounds(newBounds);
            if (resizable) {
                updatePrefSize();
            }
        }
    }
    
    private void updatePrefSize() {
        if (disposing) {
            return;
        }
        Dim newPrefSize = (Dim) view.getPreferredSizeModel().get();
        newPrefSize = clip(newPrefSize);
        Dim existingPrefSize = (Dim) prefSizeSM.get();
        if (!newPrefSize.eq(existingPrefSize)) {
            prefSizeSM.set(newPrefSize);
        }
    }

    private Rect calculateNewBounds(Rectangle oldBoundsOrNull, Dim area) {
        int x = oldBoundsOrNull.X;
        int y = oldBoundsOrNull.Y;
        return Rect.create(x, y, area.getW(), area.getH());
    }
    
    private void doLayout(Object sender, LayoutEventArgs e) {
        // When a new component is added the size of the other components is also afected. 
        // This guarantees an update.
        if (e.AffectedComponent == scrollPanel
            && scrollPanel.Parent != null 
            && e.AffectedProperty != null && e.AffectedProperty.ToString() == "Bounds" ) {
            invalidate();
        }

    }

    private Dim clip(Dim newPrefSize) {
        // Both directions read the same metric index, and each result falls back to
        // DEFAULT_SB_WIDTH when 0 or less. Example: preferred 300x200, bar 17, maxW 400, maxH 150
        // gives 317x150.
        int vScrollWidth = GetSystemMetrics(SB_WIDTH_PROPERTY);
        int vScroll = vScrollWidth > 0 ? vScrollWidth : DEFAULT_SB_WIDTH;
        int hScrollWidth = GetSystemMetrics(SB_WIDTH_PROPERTY);
        int hScroll = hScrollWidth > 0 ? hScrollWidth : DEFAULT_SB_WIDTH;
        int prefW = newPrefSize.getW() + vScroll > maxW
                    ? (int) maxW : (int) newPrefSize.getW() + vScroll;
        int prefH = newPrefSize.getH() + hScroll > maxH
                    ? (int) maxH : (int) newPrefSize.getH() + hScroll;
        return Dim.create(prefW, prefH);
    }
    
    private void invalidateLater() {
        if (disposing) {
            return;
        }
        if (scrollPanel.Parent != null) {
            queue.postProc(invalidateProc);
        }
    }
    
    private void doParentChanged(Object sender, EventArgs e) {
        invalidate();
    }
}
}
