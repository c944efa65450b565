/*
 * A horizontal split container for WinForms with three slots side by side: a left component (slot
 * 0), a draggable bar (slot 1) and a right component (slot 2), all hosted in one Container
 * control. Construction runs on the UI thread through UIThread.postDlg. Public calls are routed
 * through invokeNowInsideWinForms, which either runs directly or posts to the control's thread and
 * waits. Adding or removing a slot, or a change in a child's preferred size, posts invalidate
 * through a cached queue. Invalidate recomputes the preferred size and the bounds, but only while
 * not disposing and while the container has a parent. Bar drags feed dragOff, which is clamped
 * into splitPos, and layout turns that into the left width.
 */
using ocean.common; using ocean.delegates; using ocean.models; using zalvoza.ocean.util; using elmevio.ui.compLib.dotnet.helpers; using elmevio.ui.framework; using elmevio.ui.framework.types; using java.lang;  using System; using System.Windows.Forms; using System.Drawing;
using Panel = System.Windows.Forms.Panel;
namespace elmevio.ui.compLib.dotnet.comps
{
  public class SplitPanel :@base.SplitHandle
  {
    /// <summary>
    /// Slot 0; null until addLeft runs and again after its handle is disposed. Each layout step
    /// checks it.
    /// </summary>
    private LayoutComp left;
    private LayoutComp rigth;
    /// <summary>
    /// Slot 1, created by the constructor; layout(ldata, area) requires it to be non-null and fails
    /// otherwise.
    /// </summary>
    private LayoutComp split;
    /// <summary>
    /// Pixels added to the left component's preferred width; setCorrectSplitPos keeps it at or
    /// above the negative of that width.
    /// </summary>
    private int splitPos;
    /// <summary>
    /// Unclamped running drag position: reset to splitPos when a drag begins, then each bar delta
    /// is added to it.
    /// </summary>
    private int dragOff;
    private readonly ContainerHandle containerH;
    private readonly Proc invalidateProc;
    private readonly Proc invalidateLaterProc;
    /// <summary>
    /// Carries invalidateProc both for invalidateLater and for the preferred-size listeners, so
    /// those invalidations run on the container control's thread.
    /// </summary>
    private readonly ProcDispatcher queue;
    /// <summary>
    /// Set by removeContainer and never cleared; once true, invalidate and invalidateLater do
    /// nothing.
    /// </summary>
    private bool disposing;
    private delegate SplitPanel CreatePanelDlg();
    /// <summary>
    /// Builds the panel on the UI thread and returns the object the posted delegate produced.
    /// </summary>
    public static @base.SplitHandle create() 
    {
      CreatePanelDlg dlg = new CreatePanelDlg(invokeCreatePanel);
      return (SplitPanel)UIThread.postDlg(dlg);
    }
    private static SplitPanel invokeCreatePanel() 
    {
      return new SplitPanel();
    }    
    /// <summary>
    /// Lock for the public entry points; the work itself still runs on the WinForms thread.
    /// </summary>
    private readonly Monitor sync = new Monitor();
    private static readonly bool DEBUG = false;
    /// <summary>
    /// Order matters: the queue wraps containerH's native control, and createSplit both posts
    /// invalidations and registers invalidateProc, so it must come last.
    /// </summary>
    private SplitPanel() 
    {
      disposing = false;
      containerH = new ContainerHandle(this);
      queue = new CachedProcQueue(new WinFormsQueue(containerH.getContianer().getNativeComp()));
      invalidateProc = new ProcDelegate(new ProcHandler(invalidate));
      invalidateLaterProc = new ProcDelegate(new ProcHandler(invalidateLater));
      splitPos = 0;
      dragOff = 0;
      createSplit();
    }
    /// <summary>
    /// Clamps a drag position into splitPos. Example: width 300, bar pref width 5, left pref width
    /// 100 gives an upper bound of 300+5-100=205 and a lower bound of -100. A drag position of 250
    /// therefore becomes 205, and -150 becomes -100.
    /// </summary>
    private void setCorrectSplitPos(int dragOff)
    {
      // The local splitPos declared below shadows the field until the assignment through this.
      int leftPrefW = left == null ? 0 : left.getLayoutData().getPrefSize().getW();
      int splitPos = System.Math.Min(dragOff,
        (containerH.getContianer().getSize().getW() +
        split.getLayoutData().getPrefSize().getW() - 
        leftPrefW));
     this.splitPos = System.Math.Max(splitPos, 
        0 - leftPrefW);
      invalidateLater();
    }

    private void setDragOff(int val) 
    {
      this.dragOff = val;
    }
    private int getDragOff() 
    {
      return dragOff;
    }
    /// <summary>
    /// The bar's preferred-size listener is stored in split, so disposing split also removes that
    /// listener.
    /// </summary>
    private void createSplit() 
    {
      CompHandle splitHandle = SplitBar.create(new PosChanged(this), new InitDrag(this));
      LayoutCompHandle layoutCom = new LayoutCompHandle(this, splitHandle, 1);
      split = layoutCom.getLayoutComp();
      containerH.getContianer().addControl(split.getNativeComp());
      invalidateLater();
      Disposable disp = splitHandle.getComp().getPreferredSizeModel().
        addListener(queue, invalidateProc);
      split.addDisposable(disp);
    }

    /// <summary>
    /// Returns the LayoutCompHandle; disposing it takes the component out of slot 0 and relays out.
    /// </summary>
    public Disposable addLeft(CompHandle handle) 
    {
      lock(sync) 
      {
        AddCompDlg dlg = new AddCompDlg(addLayoutComp);
        return (Disposable)invokeNowInsideWinForms(dlg, handle, true);
      }
    }
    public Disposable addRigth(CompHandle handle) 
    {
      lock(sync) 
      {
        AddCompDlg dlg = new AddCompDlg(addLayoutComp);
        return (Disposable)invokeNowInsideWinForms(dlg, handle, false);
      }
    }
    public CompHandle getHandle() 
    {
      lock(sync) 
      {
        GetHandleDlg dlg = new GetHandleDlg(getContainerHandle);
        return (CompHandle)invokeNowInsideWinForms(dlg);
      }
    }
    //must be run inside win forms
    private delegate Disposable AddCompDlg(CompHandle handle, bool isLeft);
    /// <summary>
    /// Must run on the control's thread. The position passed to LayoutCompHandle (0 or 2) is later
    /// used by removeLayoutComp to clear the matching field.
    /// </summary>
    private Disposable addLayoutComp(CompHandle handle, bool isLeft) 
    {
      LayoutCompHandle layoutCom;
      LayoutComp layoutComp;
      if(isLeft) 
      {
        layoutCom = new LayoutCompHandle(this, handle, 0);
        layoutComp = layoutCom.getLayoutComp();
        left = layoutComp;
      }
      else 
      {
        layoutCom = new LayoutCompHandle(this, handle, 2);
        layoutComp = layoutCom.getLayoutComp();
        rigth = layoutComp;
      }
      // A missing native handle is only logged; the control is added anyway.
      if(!layoutComp.getNativeComp().IsHandleCreated) 
      {
        Err.info("control "+layoutComp.getNativeComp()+" doesn't have control created");
      }
      containerH.getContianer().addControl(layoutComp.getNativeComp());
      invalidateLater();
      // Any later preferred-size change of the child reposts invalidateProc; the returned
      // Disposable is owned by layoutComp.
      Disposable disp = handle.getComp().getPreferredSizeModel().addListener(queue, invalidateProc);
      layoutComp.addDisposable(disp);
      return layoutCom;
    }
    private delegate CompHandle GetHandleDlg();
    private CompHandle getContainerHandle() 
    {
      return containerH;
    }
    /// <summary>
    /// pos uses the same slot numbers as the fields: 0 left, 1 split, 2 right.
    /// </summary>
    private void removeLayoutComp(LayoutComp layoutComp, int pos) 
    {
      containerH.getContianer().removeControl(layoutComp.getNativeComp());
      if(pos == 0)
        this.left = null;
      else if(pos == 1)
        this.split = null;
      else if(pos == 2)
        this.rigth = null;
      invalidateLater();
    }
    private void removeContainer() 
    {
      // Set before the slots are disposed, so any invalidation queued or triggered from here on is
      // skipped.
      disposing = true;
      if(left != null) 
      {
        left.dispose();
        left = null;
      }
      if(split != null) 
      {
        split.dispose();
        split = null;
      }
      if(rigth != null) 
      {
        rigth.dispose();
        rigth = null;
      }
    }
    /// <summary>
    /// Defers the work to the queue instead of laying out inside the current call.
    /// </summary>
    private void invalidateLater() 
    {
      if(!disposing && containerH.getContianer().hasParent())
        queue.postProc(invalidateProc);
    }
    /// <summary>
    /// Computes the preferred size from current slot data, stores it on the container, lays out the
    /// children, then calls Update so invalidated areas are redrawn immediately.
    /// </summary>
    private void invalidate() 
    {
      if(!disposing && containerH.getContianer().hasParent()) 
      {
        Dim size = containerH.getContianer().getSize();
        Dim prefSize = getPrefSize(getLayoutDataArray(), size);
        containerH.getContianer().setPrefSize(prefSize);
        layout();
        containerH.getContianer().getNativeComp().Update();
      }
    }
    /// <summary>
    /// The slots stand side by side, so the preferred size sums their widths and takes the largest
    /// height; absent slots count as zero.
    /// </summary>
    private Dim getPrefSize(LayoutDataArray ldata, Dim area) 
    {
      int w = 0, h = 0;
      for(int i = 0, j = ldata.size(); i < j; i++) 
      {
        w += ldata.get(i).getPrefSize().getW();
        h = System.Math.Max(h, ldata.get(i).getPrefSize().getH());
      }
      return Dim.create(w, h);
    }
    /// <summary>
    /// Lays out against the client size of the container.
    /// </summary>
    private void layout() 
    {
      Dim size = containerH.getContianer().getSize();
      RectArray cround = layout(getLayoutDataArray(), size);
      updateCompsBounds(cround);
    }

    /// <summary>
    /// Always returns three rects in slot order. With only left, left fills the area and the other
    /// two are 0x0. With only right, right fills the area. With neither, the bar keeps its
    /// preferred size at the origin. With both, the offset path is used.
    /// </summary>
    private RectArray layout(LayoutDataArray ldata, Dim area) 
    {
      RectArray rects = RectArray.EMPTY;
      Err.ensure(split != null);
      if(left != null) 
      {
        if(rigth == null) 
        {
          rects = rects.add(Rect.create(0, 0, area.getW(), area.getH()));
          rects = rects.add(Rect.create(0, 0, 0, 0));
          rects = rects.add(Rect.create(0, 0, 0, 0));
        } 
        else 
        {
          // The Dim arguments are the preferred sizes of slot 0 and slot 1, matching
          // getCorrectOffset's left and split parameters.
          int offset = getCorrectOffset(splitPos, ldata.get(0).
            getPrefSize(), ldata.get(1).getPrefSize(), area);
          return layoutWithOffset(ldata, area, offset);
        }
      } else if(rigth != null) 
      {
          rects = rects.add(Rect.create(0, 0, 0, 0));
          rects = rects.add(Rect.create(0, 0, 0, 0));
          rects = rects.add(Rect.create(0, 0, area.getW(), area.getH()));
      }
      else 
      {
        rects = rects.add(Rect.create(0, 0, 0, 0));
        rects = rects.add(Rect.create(0, 0, ldata.get(1).getPrefSize().getW(),
        ldata.get(1).getPrefSize().getH()));
        rects = rects.add(Rect.create(0, 0, 0, 0));
      }
      return rects;
    }
    /// <summary>
    /// Positive offsets that would push the bar past the right edge are replaced by the area width
    /// minus the bar width. Example: area 300, left 100, bar 5, offset 250: 355&gt;300, so offset
    /// becomes 295. Negative offsets stop at 1-left, so the left component keeps at least 1 pixel.
    /// </summary>
    private int getCorrectOffset(int offset, Dim left, Dim split, Dim area) 
    {
      if(offset > 0) 
      {
        if(area.getW() < left.getW() + split.getW() + offset) 
        {
          offset = System.Math.Max(0, area.getW() - split.getW());
        }
      }
      else 
      {
        offset = System.Math.Max(offset, 0 - left.getW() + 1);
      }
      return offset;
    }
    /// <summary>
    /// Example: area 300, bar pref 5, left pref 100, offset 20 gives splitW 5, leftW
    /// min(295,120)=120 and rightW 175. The rects are x 0 width 120, x 120 width 5, and x 125 width
    /// 175, all full height.
    /// </summary>
    private RectArray layoutWithOffset(LayoutDataArray ldata, Dim area, int offset) 
    {
      LayoutData left = ldata.get(0);
      LayoutData split = ldata.get(1);
      LayoutData rigth = ldata.get(2);
      RectArray rects = RectArray.EMPTY;
      // maxW here is the number of entries, not a width.
      int maxW = ldata.size();
      int splitW = getSplitW(area.getW(), split.getPrefSize().getW());
      int leftW = getLeftW(offset, area.getW(), splitW, left.getPrefSize().getW());
      // Because splitW is at most the area width and leftW is at most the area width minus splitW,
      // rightW is never negative.
      int rightW = getRightW(area.getW(), leftW, splitW);
      for(int i = 0; i < maxW; i++) 
      {
        LayoutData data = ldata.get(i);
        if(data == left) 
        {
          rects = rects.add(Rect.create(0, 0, leftW, area.getH()));
        } else if(data == split) 
        {
          rects = rects.add(Rect.create(leftW, 0, splitW, area.getH()));
        } else if(data == rigth) 
        {
          rects = rects.add(Rect.create(leftW + splitW, 0, rightW, area.getH()));
        }
      }
      return rects;
    }
    private int getRightW(int maxW, int leftW, int splitW) 
    {
      return maxW - leftW - splitW;
    }
    private int getSplitW(int maxW, int prefW) 
    {
      return System.Math.Min(prefW, maxW);
    }
    private int getLeftW(int offset, int maxW, int splitW, int prefW) 
    {
      return System.Math.Min(maxW - splitW, prefW + offset);
    }
    /// <summary>
    /// Each slot takes the rect at its fixed index, whether or not the other slots are present.
    /// </summary>
    private void updateCompsBounds(RectArray rects) 
    {
      int index = 0;
      if(left != null) 
      {
        left.setBounds(rects.get(0));
        index ++;
      }
      if(split != null) 
      {
        split.setBounds(rects.get(1));
        index ++;
      }
      if(rigth != null) 
      {
        rigth.setBounds(rects.get(2));
        index ++;
      }
    }
    /// <summary>
    /// Absent slots get a 0x0 entry, so indices 0 to 2 always exist for layout and getPrefSize.
    /// </summary>
    private LayoutDataArray getLayoutDataArray() 
    {
      LayoutDataArray ldata = new LayoutDataArray();
      if(left != null) 
      {
        ldata = ldata.add(left.getLayoutData());
      }else 
        ldata = ldata.add(LayoutData.create(Dim.create(0, 0), ImmOption.createNone()));
      if(split != null) 
      {
        ldata = ldata.add(split.getLayoutData());
      } else 
        ldata = ldata.add(LayoutData.create(Dim.create(0, 0), ImmOption.createNone()));
      if(rigth != null) 
      {
        ldata = ldata.add(rigth.getLayoutData());
      } else
        ldata = ldata.add(LayoutData.create(Dim.create(0, 0), ImmOption.createNone()));
      return ldata;
    }

    private static Class getClass(System.Type type)
    {
      return Class.FromType(type);
    }
    /// <summary>
    /// When called from another thread, the delegate is posted to the control's queue and this
    /// thread blocks in getResult. On the control's thread it is invoked directly. Any exception is
    /// rethrown through Err.err.
    /// </summary>
    private object invokeNowInsideWinForms(System.Delegate dlg, params object[] objs) 
    {
      try
      {
        Control ctr = containerH.getContianer().getNativeComp();
        if(ctr.InvokeRequired) 
        {
          DlgProc proc = new DlgProc(dlg, objs);
          new WinFormsQueue(ctr).postProc(proc);
          // For void delegates, getResult returns null at once, so the caller does not wait for
          // the posted work.
          return proc.getResult();
        }
        return dlg.DynamicInvoke(objs);
      } catch (System.Exception e)
      {
        throw Err.err(e);
      }
    }

    /// <summary>
    /// Carries a delegate to the UI thread and hands its return value or failure back to the thread
    /// waiting in getResult.
    /// </summary>
    private class DlgProc : Proc
    {
      private readonly System.Delegate dlg;
      private readonly object[] objs;
      private WaitableResult result;
      private volatile System.Exception error;
      public DlgProc(System.Delegate dlg, object[] objs) 
      {
        this.dlg = dlg;
        this.objs = objs;
        // The WaitableResult is typed with the delegate's return type; void delegates get none.
        result = dlg.Method.ReturnType == typeof(void) ? null : new WaitableResult(getClass(dlg.Method.ReturnType));
      }
      public void run() 
      {
        if(dlg.Method.ReturnType == typeof(void)) 
        {
          dlg.DynamicInvoke(objs);
          return;
        }
        // A failure is kept for the waiting caller, who would otherwise wait for a result that
        // never comes.
        object value = null;
        try
        {
          value = dlg.DynamicInvoke(objs);
        } catch (System.Exception e)
        {
          error = e;
        }
        // Called even after a failure so the waiter always wakes. error is volatile so the waiting
        // thread sees it after getResult returns.
        result.setResult(value);
      }
      public object getResult() 
      {
        if(result == null) return null;
        object value = result.getResult();
        // The stored exception is thrown on the caller's thread instead of the value.
        if(error != null) throw Err.err(error);
        return value;
      }
    }
    /// <summary>
    /// A 5-pixel-wide panel with a vertical split cursor. Pressing starts a drag and runs initDrag;
    /// each move while pressed reports a pixel delta through posChanged.
    /// </summary>
    public class SplitBar 
    {
      private delegate CompHandle Create (ArgProc posChanged, Proc initDrag);
      public static CompHandle create (ArgProc posChanged, Proc initDrag) 
      {
        Create cr = new Create(invokeCreate);
        return (CompHandle)UIThread.postDlg(cr, posChanged, initDrag);
      }
      private static CompHandle invokeCreate(ArgProc posChanged, Proc initDrag) 
      {
        SplitBar comp = new SplitBar(posChanged, initDrag);
        return comp.getHandle();
      }

      /// <summary>
      /// Wraps the panel with a constant preferred-size model and a close callback that does
      /// nothing.
      /// </summary>
      private CompHandle getHandle() 
      {
        Model prefSizeModel = CompHelper.getConstPreferredSizeModel(comp);
        return CompHelper.createHandle(comp, prefSizeModel, new CompHelper.GotoClose(gotoClose));
      }   
      
      private void gotoClose() 
      {
      }
      private readonly ArgProc posChanged;
      private readonly Proc initDrag;
      private readonly Panel comp;
      private SplitBar(ArgProc posChanged,Proc initDrag) 
      {
        this.posChanged = posChanged;
        this.initDrag = initDrag;
        comp = new Panel();
        // The original background is kept so mouseReleased can restore it after the drag
        // highlight.
        bc = comp.BackColor;
        comp.Cursor = Cursors.VSplit;
        comp.MouseDown += new MouseEventHandler(mousePressed);
        comp.MouseUp += new MouseEventHandler(mouseReleased);
        comp.MouseMove += new MouseEventHandler(mouseDragged);
        comp.Width = 5;
        comp.Height = 10;
        CompHelper.initControl(comp);          
        oldLoc = Point.Empty;
        srcX = 0;
        splitMove = false;
      }
      private Color bc;
      private Point oldLoc;
      private int srcX;
      private bool splitMove = false;
      private void mousePressed(object sender, MouseEventArgs e)
      {
        splitMove = true;
        comp.BackColor = Color.DarkGray;
        srcX = e.X;
        oldLoc = Point.Empty;
        initDrag.run();
      }
      private void mouseReleased(object sender, MouseEventArgs e)
      {
        splitMove = false;
        comp.BackColor = bc;
      }
      /// <summary>
      /// e.X is relative to the bar, which moves when the panel relays out, so the bar's own
      /// movement (diff) is added to the pointer change (dragOff). Example: with the bar at x 100
      /// and pressed at e.X 2, the pointer moves 10 and e.X reads 12, giving 10+0. After relayout
      /// the bar sits at 110, and a further 3-pixel move reads e.X 5, giving -7+10=3.
      /// </summary>
      private void mouseDragged(object sender, MouseEventArgs e)
      {
        if(!splitMove) return;
        if(oldLoc == Point.Empty)
          oldLoc = comp.Location;
        Point nl = comp.Location;
        int diff = nl.X - oldLoc.X;
        oldLoc = nl;
        int dragOff = e.X - srcX;
        srcX = e.X;
        int newPos = dragOff + diff;
        posChanged.run(new Integer(newPos));
      }
    }
    /// <summary>
    /// Adapts a Comp to the panel's layout; it owns the disposables added for it and reads its
    /// preferred size fresh on each call.
    /// </summary>
    private class LayoutComp
    {
      private readonly Comp comp;
      private readonly MultiDisposer disposer;
      public LayoutComp(Comp comp) 
      {
        this.comp = comp;
        disposer = new MultiDisposer();
      }
      public void setBounds(Rect rect) 
      {
        comp.setBounds(rect);
      }
      public LayoutData getLayoutData() 
      {
        return LayoutData.create(getPrefSize(), ImmOption.createNone());
      }
      public void addDisposable(Disposable disp) 
      {
        disposer.add(disp);
      }
      public void dispose() 
      {
        disposer.dispose();
      }
      public Control getNativeComp() 
      {
        return FrameworkGetter.getNativeComp(comp);
      }
      private Dim getPrefSize() 
      {
        return (Dim)comp.getPreferredSizeModel().get();
      }
    }
    /// <summary>
    /// The Disposable given to callers of addLeft and addRigth; disposing it releases the component
    /// and clears its slot on the control's thread.
    /// </summary>
    private class LayoutCompHandle : Disposable
    {
      private readonly SplitPanel parent;
      private readonly LayoutComp layoutComp;
      private readonly int pos;
      public LayoutCompHandle(SplitPanel parent, CompHandle handle, int pos) 
      {
        this.parent = parent;
        layoutComp = new LayoutComp(handle.getComp());
        this.pos = pos;
        // The component's own handle is disposed together with this slot.
        layoutComp.addDisposable(FrameworkGetter.getCompHandleDisp(handle));
      }
      public LayoutComp getLayoutComp() 
      {
        return layoutComp;
      }

      public void dispose()
      {
        DisposeDlg dlg = new DisposeDlg(invokeDispose);
        parent.invokeNowInsideWinForms(dlg);
      }
      private delegate void DisposeDlg();
      private void invokeDispose() 
      {
        layoutComp.dispose();
        parent.removeLayoutComp(layoutComp, pos);
      }
    }
    /// <summary>
    /// The native control hosting all three slots; its preferred-size model starts at 1x1 until the
    /// first invalidate.
    /// </summary>
    private class Container :Control, CompIntf
    { 
      private readonly SplitPanel parent;
      private readonly Control comp;
      private readonly SimpleModel prefSizeSM;

      public Container(SplitPanel parent) 
      {
        this.parent = parent;
        prefSizeSM = new SimpleModel(Dim.create(1, 1));
        comp = this;
        comp.ParentChanged += new EventHandler(doParentChanged);
        comp.Layout += new LayoutEventHandler(doLayout);
        comp.ControlRemoved += new ControlEventHandler(doControlRemoved);
        CompHelper.initControl(comp);
        if(DEBUG)
          comp.BackColor = getRandomColor();
      }
      public Dim getSize() 
      {
        Size comSize = comp.ClientSize;
        return Dim.create(comSize.Width, comSize.Height);
      }
      public void setBounds(Rect rect) 
      {
        comp.SetBounds(rect.getX(), rect.getY(), rect.getW(), rect.getH());
      }
      /// <summary>
      /// Skips the model update when the new size equals the stored one.
      /// </summary>
      public void setPrefSize(Dim size) 
      {
        Dim oldSize = (Dim)prefSizeSM.get();
        if(!size.eq(oldSize)) 
          prefSizeSM.set(size);
      }
      public Model getPreferredSizeModel() 
      {
        return prefSizeSM.getModel();
      }
      public Control getNativeComp() 
      {
        return comp;
      }

      public bool hasParent() 
      {
        return comp.Parent != null;
      }
      public void addControl(Control ctr)
      {
        comp.Controls.Add(ctr);
      }
      public void removeControl(Control ctr)
      {
        comp.Controls.Remove(ctr);
      }
      public void dispose()
      {
        // Delegates compare equal by target and method, so this new delegate removes the handler
        // added in the constructor before Clear removes each child.
        comp.ControlRemoved -= new ControlEventHandler(doControlRemoved);
        comp.Controls.Clear();
        comp.Dispose();
      }
      /// <summary>
      /// Becoming parented opens the hasParent gate, so a full layout runs at once.
      /// </summary>
      private void doParentChanged(object sender, EventArgs e)
      {
        parent.invalidate();
      }
      private void doControlRemoved(object sender, ControlEventArgs e)
      {
      }
      /// <summary>
      /// Relays out only when this control's own Bounds changed and it has a parent.
      /// </summary>
      private void doLayout(object sender, LayoutEventArgs e) 
      {
        if(
          e.AffectedComponent == comp
          && comp.Parent != null 
          && e.AffectedProperty != null 
          && "Bounds".Equals(e.AffectedProperty.ToString()))
          parent.invalidate();
      }
      /// <summary>
      /// Used only when DEBUG is set; Next(255) yields 0 to 254 for each channel.
      /// </summary>
      private Color getRandomColor() 
      {
       Random rand = new Random();
       int choice1  = rand.Next(255);
       int choice2 =  rand.Next(255);
       int choice3 =  rand.Next(255);
       return Color.FromArgb(choice1, choice2, choice3);
      }
   }
    /// <summary>
    /// Receives bar deltas as Integer, adds them to dragOff and clamps the total into splitPos.
    /// </summary>
    private class PosChanged :ArgProc
    {   
      private readonly SplitPanel parent;
      public PosChanged(SplitPanel parent) 
      {
        this.parent = parent;
      }
      public void run(object param) 
      {
        Integer ioffset = (Integer)param;
        int offset = parent.getDragOff();
        offset += ioffset.intValue(); 
        parent.setDragOff(offset);
        parent.setCorrectSplitPos(offset);
        return;
      }
    }
    /// <summary>
    /// Starts each drag from the shown position, so any overshoot of an earlier clamped drag is
    /// discarded.
    /// </summary>
    private class InitDrag : Proc
    {
      private readonly SplitPanel parent;
      public InitDrag(SplitPanel parent) 
      {
        this.parent = parent;
      }
      public void run() 
      {
        parent.setDragOff(parent.splitPos);
      }
    }
    /// <summary>
    /// The handle returned by getHandle. Disposing it disposes the framework handle first, then on
    /// the control's thread disposes the Container and every slot.
    /// </summary>
    private class ContainerHandle :CompHandle
    {
      private readonly SplitPanel parent;
      private readonly Container container;
      private readonly CompHandle baseHandle;
      public ContainerHandle(SplitPanel parent) 
      {
        this.parent = parent;
        container = new Container(parent);
        baseHandle = FrameworkCreator.createComp(container);
      }
      public Container getContianer() 
      {
        return container;
      }
      private delegate void DisposeDlg();
      public void dispose()
      {
        baseHandle.dispose();
        DisposeDlg dlg = new DisposeDlg(invokeDispose);
        parent.invokeNowInsideWinForms(dlg);
      }
      public Comp getComp()
      {
        return baseHandle.getComp();
      }
      private void invokeDispose() 
      {
        container.dispose();
        parent.removeContainer();
      }
    }
  }
}
