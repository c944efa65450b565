/*
 * Lays out toolbar items left to right inside a plain Control that serves as the dock, and inserts
 * image separators between groups. Callers get a MyToolbarHandle from UIThread.postDlg. Its add,
 * addSeparator and getHandle methods wrap the private methods with a monitor and run them through
 * WinFormsHelper against the dock. The fields lastX and maxY hold the next x offset and the
 * tallest item so far. Each add or separator appends at lastX and then resizes the dock, so items
 * only ever accumulate, in call order. Every item's disposer is collected into the MultiDisposer
 * that getHandle hands on with the dock.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using elmevio.ui.compLib;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using ocean.common;
using ocean.delegates;
using ocean.models;
using Image = System.Drawing.Image;

namespace elmevio.ui.compLib.dotnet.comps {
  public class Toolbar {
    private delegate ToolbarHandle Create(Image spaceImage);
    public static ToolbarHandle create(Image spaceImage) { return
        (ToolbarHandle) UIThread.postDlg(new Create(invokeCreate), spaceImage); }
    private static ToolbarHandle invokeCreate(Image spaceImage) {
      return new Toolbar(spaceImage).createHandle(); }
    
    /// <summary>
    /// The horizontal advance added for each separator.
    /// </summary>
    private const int hspace = 5;
    // item vspace=2; item(20x20) height=24, buttonHeight=32
    private const int vspace = 2;
    /// <summary>
    /// The gap added before a non-square item, also used to offset a separator.
    /// </summary>
    private const int handleW = 3;
    private const int spaceW = 2;
    
    private readonly Control dock;
    private readonly Image spaceImage;
    private readonly MultiDisposer disposer;
    
    /// <summary>
    /// The x offset where the next item or separator starts.
    /// </summary>
    private int lastX = 0;
    /// <summary>
    /// The tallest item height so far; it stays 0 until the first item is added.
    /// </summary>
    private int maxY = 0;
        
    private Toolbar(Image spaceImage) {
      this.spaceImage = spaceImage;
      disposer = new MultiDisposer();
      dock = new Control();
      dock.TabStop = false;
      CompHelper.initControl(dock);
    }

    private ToolbarHandle createHandle() { return new MyToolbarHandle(this); }

    private class MyToolbarHandle : ToolbarHandle {
      private readonly Toolbar parent;
      private readonly Monitor sync = new Monitor();
      
      public MyToolbarHandle(Toolbar parent) { this.parent = parent; }
      
      private delegate CompHandle GetHandleDlg();
      public CompHandle getHandle() {
        GetHandleDlg dlg = parent.getHandle;
        ResultProc proc = new ResultDelegateWithArgs(dlg, sync);
        return (CompHandle) WinFormsHelper.invokeInsideWinFormsR(parent.dock, proc);
      }

      private delegate void AddDlg(CompHandle handle);
      public void add(CompHandle handle) {
        AddDlg dlg = new AddDlg(parent.add);
        Proc proc = new DelegateWithArgs(dlg, sync, handle);
        WinFormsHelper.invokeInsideWinForms(parent.dock, proc);      
      }

      private delegate void AddSpaceDlg();
      public void addSeparator() {
        AddSpaceDlg dlg = new AddSpaceDlg(parent.addSpace);
        Proc proc = new DelegateWithArgs(dlg, sync);
        WinFormsHelper.invokeInsideWinForms(parent.dock, proc);      
      }
    }
    
    /// <summary>
    /// For example, a first 24x24 item gets bounds (0,2,24,24), giving lastX 24 and a dock of
    /// 24x29. A following 60x24 item gets border 3, but since maxY is no longer 0, it is placed at
    /// x 24; lastX becomes 84 and the dock 87 wide.
    /// </summary>
    private void add(CompHandle handle) {
      disposer.add(FrameworkGetter.getCompHandleDisp(handle));
      Dim size = (Dim) handle.getComp().getPreferredSizeModel().get();
      int w = size.getW();
      int border=0;
      // Only non-square items get the handleW border; square items sit flush against the previous
      // item.
      if (w != size.getH()) {
        border=handleW; // 3 is a good size for bold vertical line
                        // 6 is a good size for gray wide handle
        if (maxY==0) lastX += border; // not use it if it comes after a new row
      }
      Rect bounds = Rect.create(lastX, vspace, w, size.getH());
      handle.getComp().setBounds(bounds);
      lastX += w;
      maxY = Math.Max(maxY, size.getH());
      Control control = FrameworkGetter.getNativeComp(handle.getComp());
      // The problem is only logged through Err.info; the control is still added.
      if (!control.IsHandleCreated) Err.info("control "+control+" doesn't have control created");
      
      dock.Controls.Add(control);
      // The height is the tallest item plus vspace above and below, plus 1; for example, 24
      // becomes 29.
      dock.Size = new Size(lastX+border, maxY+2*vspace+1);
    }

    /// <summary>
    /// For example, with lastX 84 the 2x20 separator sits at x 86, y 4; lastX then becomes 89, and
    /// so does the dock's width.
    /// </summary>
    private void addSpace() {
      PaintControl space = createSpaceControl();
      Control control = space.getNativeComp();
      control.Enabled = false;
      control.Location = new Point(lastX+handleW-1, 2*vspace);
      control.Size = new Size(spaceW, 20);
      dock.Controls.Add(control);
      lastX += hspace;
      dock.Size = new Size(lastX, maxY+2*vspace+1);
    }

    private PaintControl createSpaceControl() {
      return PaintControl.create(new PaintControl.PaintHandler(paintSpaceImage));
    }
    
    private void paintSpaceImage(Graphics g, Size s, Color bg) {
      // The background colour is filled first, and then the space image is drawn at its own size
      // from the top-left corner.
      g.Clear(bg);
      g.DrawImageUnscaled(spaceImage, 0, 0);
    }
    
    private CompHandle getHandle() {
      // ok, sort of constant size model
      Model prefSizeM = CompHelper.getConstPreferredSizeModel(dock);
      return CompHelper.createHandleWithDisposer(dock, prefSizeM, disposer, gotoClose);      
    }
    
    /// <summary>
    /// Nothing needs stopping here, since the toolbar registers no model listeners.
    /// </summary>
    private void gotoClose() {}
  }
}
