/*
 * Lays out child components inside a WinForms panel using a Layout object, keeps their bounds and
 * tab order current, and publishes the panel's own preferred size as a model. Construction, adding
 * children and fetching the handle all run on the control's thread, through UIThread.postDlg or
 * invokeNowInsideWinForms. Each child is kept as a LayoutComp in layoutComps, in the same order
 * the layouter receives data and returns rectangles. A child's preferred-size change, or a change
 * of the container's bounds or parent, leads to invalidate, which recomputes the preferred size
 * and lays out again until disposing is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using ocean.common;
using ocean.models;
using zalvoza.ocean.util;

using elmevio.ui.framework.types;

namespace elmevio.ui.framework
{
	public class Panel
	{
		// static fields
		//--------------
		private static readonly bool DEBUG = false;

		// public static methods
		//----------------------
		public static Panel createPanel(Insets insets, Layout layouter, PanelBorder border, bool isHeader)
		{
			// The constructor creates a WinForms control and forces its handle, so it is reached
			// only through UIThread.postDlg. The argument array must match CreatePanelDlg's
			// parameter order because the delegate is invoked dynamically. Every other createPanel
			// overload ends here.
			System.Delegate createPanelDelegate = new CreatePanelDlg(invokeCreatePanel);
			return (Panel) UIThread.postDlg(createPanelDelegate, new Object[] { insets, layouter, border, isHeader });
		}

		private static Panel invokeCreatePanel(Insets insets, Layout layouter, PanelBorder border, bool isHeader)
		{
			return new Panel(insets, layouter, border, isHeader);
		}

		public static Panel createPanel(Insets insets, Layout layouter)
		{
			return createPanel(insets, layouter, PanelBorder.createNone(), false);
		}

		public static Panel createPanel(PanelBorder border, Layout layouter, bool isHeader)
		{
			// The panel's insets are the border's inner plus outer margins, so children are placed
			// inside both the border line and its padding.
			return createPanel(PanelBorderHelper.countTotalInsets(border), layouter, border, isHeader);
		}

		public static Panel createPanel(Layout layouter)
		{
			return createPanel(Insets.create(0, 0, 0, 0), layouter);
		}

		// private fields
		//---------------
		private readonly Insets insets;
		private readonly Layout layouter;
		private readonly PanelBorder border;
		/// <summary>
		/// Children in insertion order; entry i matches the i-th LayoutData passed to the layouter
		/// and the i-th Rect it returns.
		/// </summary>
		private readonly ArrayList layoutComps;
		private readonly ContainerHandle containerH;
		private readonly Proc invalidateProc;
		private readonly Proc invalidateLaterProc;
		/// <summary>
		/// Runs preferred-size change notifications of the children through a CachedProcQueue over
		/// a WinFormsQueue bound to the container control.
		/// </summary>
		private readonly ProcDispatcher queue;
		/// <summary>
		/// Set by gotoClose during disposal; from then on invalidate, layout and bounds updates do
		/// nothing, so late notifications leave the disposed control alone.
		/// </summary>
		private bool disposing;
		/// <summary>
		/// Held only by calls that arrive from outside the control's thread, in add and getHandle.
		/// </summary>
		private readonly Monitor sync = new Monitor();

		// constructor
		//------------
		private Panel(Insets insets, Layout layouter, PanelBorder border, bool isHeader) {
			disposing = false;
			this.insets = insets;
			this.layouter = layouter;
			this.border = border;
			layoutComps = new ArrayList();
			containerH = new ContainerHandle(this, isHeader);
			// Created after containerH because the WinFormsQueue needs the container's native
			// control.
			queue = new ocean.common.CachedProcQueue(new WinFormsQueue(containerH.getContianer().getNativeComp()));
			// Both procs are built once, so the same Proc objects are posted and registered as
			// listeners each time.
			invalidateProc = new ocean.delegates.ProcDelegate(new ocean.delegates.ProcHandler(this.invalidate));
			invalidateLaterProc = new ocean.delegates.ProcDelegate(new ocean.delegates.ProcHandler(this.invalidateLater));
		}

		// public methods
		//---------------
		private void gotoClose()
		{
			disposing = true;
		}

		/// <summary>
		/// Returns a Disposable that removes the child again. Both branches run addLayoutComp
		/// through invokeNowInsideWinForms; only callers that need Invoke take sync first.
		/// </summary>
		public Disposable add(CompHandle handle, ImmOption constrain)
		{
			if (!containerH.getContianer().getNativeComp().InvokeRequired) {
				return (Disposable) invokeNowInsideWinForms(new AddCompDlg(addLayoutComp), new Object[] { handle, constrain });
			}
			lock (sync)
			{
				System.Delegate addCompDel = new AddCompDlg(addLayoutComp);
				return (Disposable) invokeNowInsideWinForms(addCompDel, new Object[] { handle, constrain });
			}
		}

		/// <summary>
		/// The returned ContainerHandle lets this panel be added to another Panel, and disposing it
		/// disposes this whole panel.
		/// </summary>
		public CompHandle getHandle()
		{
			if (!containerH.getContianer().getNativeComp().InvokeRequired) {
				return (CompHandle) invokeNowInsideWinForms(new GetHandleDlg(getContainerHandle));
			}
			lock (sync)
			{
				System.Delegate getHandleDel = new GetHandleDlg(getContainerHandle);
				return (CompHandle) invokeNowInsideWinForms(getHandleDel);
			}
		}

		// delegates
		//----------
		private delegate Disposable AddCompDlg(CompHandle handle, ImmOption constrain);

		private delegate Panel CreatePanelDlg(Insets insets, Layout layouter, PanelBorder border, bool isHeader);

		private delegate CompHandle GetHandleDlg();

		// inner classes
		//--------------
		private class DlgProc : Proc {
			private readonly System.Delegate dlg;
			private readonly Object[] objs;
			private WaitableResult result;
			private volatile System.Exception error;

			public DlgProc(Delegate dlg, Object[] objs)
			{
				this.dlg = dlg;
				this.objs = objs;
				// WaitableResult is given the delegate's return type, converted to a
				// java.lang.Class by getClass.
				result = (dlg.Method.ReturnType == typeof (void)) ? null : new WaitableResult(getClass(dlg.Method.ReturnType));
			}

			public void run()
			{
				if (dlg.Method.ReturnType == typeof (void)) {
					dlg.DynamicInvoke(objs);
					return;
				}
				Object value = null;
				try {
					value = dlg.DynamicInvoke(objs);
				}
				catch (System.Exception exc) {
					// The failure is stored and setResult still runs with null, so getResult
					// receives a value and then rethrows.
					error = exc;
				}
				result.setResult(value);
			}

			public Object getResult()
			{
				if (result == null) {
					return null;
				}
				Object value = result.getResult();
				// error is volatile and read after the result arrives, so an exception recorded on
				// the control's thread is seen here and rethrown through Err.err.
				if (error != null) {
					throw Err.err(error);
				}
				return value;
			}
		}
	
		private delegate void DisposeDlg();
	
		/// <summary>
		/// Orders controls top to bottom, then left to right, by their current Bounds. For example,
		/// (x 50, y 10) comes before (x 0, y 20), and at equal y an x of 5 comes before 40.
		/// </summary>
		public class LayoutOrderComparer : IComparer {
			public int Compare(Object o1, Object o2) {
				Rectangle r1 = ((LayoutComp) o1).getNativeComp().Bounds;
				Rectangle r2 = ((LayoutComp) o2).getNativeComp().Bounds;
				int cp = r1.Y - r2.Y;
				if (cp == 0) {
					cp = r1.X - r2.X;
				}
				return cp;
			}
		}
	
		/// <summary>
		/// Pairs a child Comp with its layout constraint and a MultiDisposer of everything to
		/// release along with it: the child's handle and its preferred-size listener.
		/// </summary>
		private class LayoutComp {
			private readonly Comp comp;
			private readonly ImmOption constrain;
			private readonly MultiDisposer disposer;
	
			public LayoutComp(Comp comp, ImmOption constrain) {
				this.comp = comp;
				this.constrain = constrain;
				disposer = new MultiDisposer();
			}
	
			public void setBounds(Rect rect) {
				comp.setBounds(rect);
			}
	
			public LayoutData getLayoutData() {
				// Built anew on each call from the child's current preferred size, so every layout
				// pass sees fresh sizes.
				return LayoutData.create(getPrefSize(), constrain);
			}
	
			public void addDisposable(Disposable disp) {
				disposer.add(disp);
			}
	
			public void dispose() {
				disposer.dispose();
			}
	
			public Control getNativeComp() {
				return FrameworkGetter.getNativeComp(comp);
			}
	
			private Dim getPrefSize() {
				// The preferred-size model must hold a Dim, or the cast throws.
				return (Dim) comp.getPreferredSizeModel().get();
			}
		}
	
		// inner classes
		//--------------
		private class LayoutCompHandle : Disposable {
			// private fields
			//---------------
			private readonly Panel parent;
			private readonly LayoutComp layoutComp;
	
			// constructor
			//------------
			public LayoutCompHandle(Panel parent, CompHandle handle, ImmOption constrain) {
				this.parent = parent;
				layoutComp = new LayoutComp(handle.getComp(), constrain);
				layoutComp.addDisposable(FrameworkGetter.getCompHandleDisp(handle));
			}
	
			// methods
			//--------
			public LayoutComp getLayoutComp() {
				return layoutComp;
			}
	
			public void dispose() {
				System.Delegate del = new DisposeDlg(invokeDispose);
				// The removal runs on the control's thread: the child's disposables are released,
				// its control leaves the container, and a relayout is queued.
				parent.invokeNowInsideWinForms(del);
			}
	
			private void invokeDispose() {
				layoutComp.dispose();
				parent.removeLayoutComp(layoutComp);
			}
		}
	
		/// <summary>
		/// The actual WinForms panel. As a CompIntf it can be wrapped in a CompHandle and placed
		/// inside another Panel.
		/// </summary>
		private class Container : System.Windows.Forms.Panel, CompIntf {
			// private fields
			//---------------
			private readonly Panel parent;
			private readonly Control comp;
			private readonly ocean.models.SimpleModel prefSizeSM;

			// constructor
			//------------
			public Container(Panel parent, bool isHeader) {
				this.parent = parent;	
				// Starts at 1x1 until the first invalidate publishes a real preferred size.
				prefSizeSM = new ocean.models.SimpleModel(Dim.create(1, 1));
				comp = this;
				comp.ParentChanged += new EventHandler(doParentChanged);
				comp.Layout += new LayoutEventHandler(doLayout);
				comp.ControlRemoved += new ControlEventHandler(doControlRemoved);
				// CreateControl and reading Handle make the window handle exist now;
				// InvokeRequired and the WinFormsQueue in the Panel constructor rely on it.
				comp.CreateControl();
				IntPtr da = comp.Handle;
				if (isHeader) {
					comp.BackColor = System.Drawing.Color.White;
				}
				if (Panel.DEBUG) {
					comp.BackColor = getRandomColor();
				}
			}
	
			// overriden methods
			//------------------
			protected override void OnPaint(PaintEventArgs e) {
				base.OnPaint(e);
				PanelBorder border = parent.border;
				Border3DStyle style;
				Border3DSide side = Border3DSide.All;
				if (border.isNone()) {
						style = Border3DStyle.Adjust;
				}
				else if(border.isValue()) {
						BorderValue value = border.asValue();
						if (value.getType().isLoweredEtched()) {
							style = Border3DStyle.Etched;
						}
						else if (value.getType().isRaisedEtched()) {
							style = Border3DStyle.Bump;
						}
						else if (value.getType().isLoweredBevel()) {
							style = Border3DStyle.Sunken;
						}
						else if(value.getType().isRaisedBevel()) {
							style = Border3DStyle.Raised;
						}
						else if (value.getType().isSingle()) {
							style = Border3DStyle.Flat;
						}
						else if(value.getType().isDivider()) {
							style = Border3DStyle.Etched;
							side = Border3DSide.Bottom;
						}
						else if(value.getType().isTitledDivider()) {
							String text = value.getType().asTitledDivider();
							SizeF textSize = e.Graphics.MeasureString(text, Font);
							// Half the text height puts the line level with the middle of the
							// text. For example, height 14 and top offset 3 give a line at y 10,
							// with the text drawn from y 3.
							int stringTopOffset = (int) textSize.Height / 2;
							
							int xStartPos = PanelBorderHelper.getLeftOffset(border);
							int yLevelPos = PanelBorderHelper.getTopOffset(border) + stringTopOffset;
							int xLinePos = Width - PanelBorderHelper.getRightOffset(border) - xStartPos;					
							
							using (Brush brush = new SolidBrush(Color.Black)) {
								e.Graphics.DrawString(text, Font, brush, xStartPos, yLevelPos - stringTopOffset);
							}							
							using (Pen pen = new Pen(ControlPaint.Dark(BackColor))) {
								e.Graphics.DrawLine(pen, xStartPos + (int) textSize.Width, yLevelPos, xLinePos, yLevelPos);
							}
							return;							
						}
						else {
							throw Err.errM(value.getType());
						}
				}
				else {
					throw Err.errM(border);
				}
				// The rectangle starts at the outer left and top margins and shrinks by both outer
				// margins: 200x100 with outer margins of 2 gives (2, 2, 196, 96).
				ControlPaint.DrawBorder3D(System.Drawing.Graphics.FromHwnd(Handle),
					PanelBorderHelper.getLeftOffset(border),
					PanelBorderHelper.getTopOffset(border),
					Width - PanelBorderHelper.getRightOffset(border) - PanelBorderHelper.getLeftOffset(border),
					Height - PanelBorderHelper.getBottomOffset(border) - PanelBorderHelper.getTopOffset(border), style, side);
			}
	
			// public methods
			//---------------
			public Dim getSize() {
				System.Drawing.Size size = comp.ClientSize;
				return Dim.create(size.Width, size.Height); 
			}
	
			public void setBounds(Rect rect) {
				comp.SetBounds(rect.getX(), rect.getY(), rect.getW(), rect.getH());
			}
	
			/// <summary>
			/// Setting only on a real change keeps listeners, such as an enclosing Panel's
			/// invalidate, from running again for an equal size.
			/// </summary>
			public void setPrefSize(Dim size) {
				Dim curPrefSize = (Dim) prefSizeSM.get();
				if (!size.eq(curPrefSize)) {
					prefSizeSM.set(size);
				}
			}
	
			public Model getPreferredSizeModel() {
				return prefSizeSM.getModel();
			}
	
			public Control getNativeComp() {
				return comp;
			}
	
			public bool hasParent()
			{
				return (comp.Parent != null);
			}
	
			public void addControl(Control ctr) {
				comp.Controls.Add(ctr);
			}
	
			public void removeControl(Control ctr) {
				comp.Controls.Remove(ctr);
			}
	
			public void dispose() {
				comp.ControlRemoved -= new ControlEventHandler(doControlRemoved);
				comp.Controls.Clear();
				comp.Dispose();
			}
	
			// private methods
			//----------------
			private void doParentChanged(Object sender, EventArgs e) {
				parent.invalidate();
			}
	
			private void doControlRemoved(Object sender, ControlEventArgs e) {
			}
	
			private void doLayout(Object sender, LayoutEventArgs e) {
				// Only layouts of this control's own Bounds, while it has a parent, trigger
				// invalidate; layouts caused by children or by other properties are ignored.
				if (e.AffectedComponent == comp && hasParent() && e.AffectedProperty != null && e.AffectedProperty.ToString() == "Bounds") {
					parent.invalidate();
				}
			}
	
			private Color getRandomColor() {
				Random rnd = new Random();
				int red = rnd.Next(255);
				int green = rnd.Next(255);
				int blue = rnd.Next(255);
				return Color.FromArgb(red, green, blue);
			}
		}
	
		private class ContainerHandle : CompHandle {
			// private fields
			//---------------
			private readonly Panel parent;
			private readonly Container container;
			private readonly CompHandle baseHandle;
	
			// constructor
			//------------
			public ContainerHandle(Panel parent, bool isHeader) {
				this.parent = parent;
				container = new Container(parent, isHeader);
				baseHandle = FrameworkCreator.createComp(container);
			}
	
			// methods
			//--------
			public Container getContianer() {
				return container;
			}
	
			/// <summary>
			/// baseHandle is disposed on the calling thread. The rest runs on the control's thread:
			/// gotoClose comes first so that events raised while disposing the control start no
			/// relayout, then the control, then each child's disposables.
			/// </summary>
			public void dispose() {
				baseHandle.dispose();
				System.Delegate del = new DisposeDlg(invokeDispose);
				parent.invokeNowInsideWinForms(del);
			}
	
			public Comp getComp() {
				return baseHandle.getComp();
			}
	
			private void invokeDispose() {
				parent.gotoClose();
				container.dispose();
				parent.removeContainer();
			}
		}
	
		/// <summary>
		/// Runs on the control's thread. The child's control joins the container and a relayout is
		/// queued. A listener runs invalidate through queue whenever the child's preferred size
		/// changes; that subscription is stored in the LayoutComp, so removing the child cancels
		/// it.
		/// </summary>
		private Disposable addLayoutComp(CompHandle handle, ImmOption constrain) {
			LayoutCompHandle lh = new LayoutCompHandle(this, handle, constrain);
			LayoutComp lp = lh.getLayoutComp();
			layoutComps.Add(lp);
			if (!lp.getNativeComp().IsHandleCreated) {
				// A child without a window handle is only logged, not rejected.
				Err.info("control " + lp.getNativeComp() + " doesn't have control created");
			}
			containerH.getContianer().addControl(lp.getNativeComp());
			invalidateLater();
			Disposable disp = handle.getComp().getPreferredSizeModel().addListener(queue, invalidateProc);
			lp.addDisposable(disp);
			return lh;
		}
	
		private CompHandle getContainerHandle() {
			return containerH;
		}
	
		/// <summary>
		/// The control is removed and the list entry dropped before relayout, so the next pass no
		/// longer sees the child.
		/// </summary>
		private void removeLayoutComp(LayoutComp layoutComp) {
			containerH.getContianer().removeControl(layoutComp.getNativeComp());
			layoutComps.Remove(layoutComp);
			invalidateLater();
		}
	
		private void removeContainer() {
			for (int i = 0; i < layoutComps.Count; i++) {
				LayoutComp layoutComp = (LayoutComp) layoutComps[i];
				layoutComp.dispose();
			}
			// The controls are not removed one by one here, since the container itself was already
			// disposed.
			layoutComps.Clear();
		}
	
		/// <summary>
		/// Without a parent nothing is posted; the ParentChanged handler calls invalidate once the
		/// container is attached.
		/// </summary>
		private void invalidateLater() {
			if (!disposing && containerH.getContianer().hasParent()) {
				queue.postProc(invalidateProc);
			}
		}
	
		/// <summary>
		/// The preferred size is computed first, then the children are positioned. For example,
		/// client 200x100 with left and right insets of 5 and top and bottom insets of 2 gives an
		/// inner 190x96; a layouter preferred size of 150x80 is published as 160x84.
		/// </summary>
		private void invalidate() {
			if (!disposing && containerH.getContianer().hasParent()) {
				Dim size = containerH.getContianer().getSize();
				size = minusInsets(size);
				Dim prefSize = layouter.getPrefSize(getLayoutDataArray(), size);
				prefSize = plusInsets(prefSize);
				containerH.getContianer().setPrefSize(prefSize);
				layout();
			}
		}
	
		private void layout() {
			if (disposing) {
				return;
			}
			Dim size = containerH.getContianer().getSize();
			size = minusInsets(size);
			RectArray rects = layouter.layout(getLayoutDataArray(), size);
			updateCompsBounds(rects);
			// Tab order is set after the bounds because the comparer reads the new Bounds.
			updateCompsFocusOrder();
		}
	
		private void updateCompsFocusOrder() {
			IComparer comparer = new LayoutOrderComparer();
			Array array = layoutComps.ToArray();
			Array.Sort(array, comparer);
			for (int i = 0; i < array.Length ; i++) {
				LayoutComp comp = (LayoutComp) array.GetValue(i);
				comp.getNativeComp().TabIndex = i;
			}
		}
	
		private void updateCompsBounds(RectArray rects) {
			if (disposing) {
				return;
			}
			// Rect i belongs to child i, so rects.size() must not exceed layoutComps.Count.
			for (int i = 0, size = rects.size(); i < size; i++) {
				Rect rect = rects.get(i);
				// Layout rectangles are relative to the inner area; with left 5 and top 2, (0, 0)
				// becomes (5, 2).
				rect = offsetInsets(rect);
				LayoutComp comp = (LayoutComp) layoutComps[i];
				comp.setBounds(rect);
			}
		}
	
		private LayoutDataArray getLayoutDataArray() {
			LayoutDataArray arr = new LayoutDataArray();
			for (int i = 0; i < layoutComps.Count; i++) {
				LayoutComp comp = (LayoutComp) layoutComps[i];
				LayoutData data = comp.getLayoutData();
				// add returns the extended array, so the result is reassigned.
				arr = arr.add(data);
			}
			return arr;
		}
	
		private Rect offsetInsets(Rect rect) {
			rect = rect.setX(rect.getX() + insets.getLeft());
			rect = rect.setY(rect.getY() + insets.getTop());
			return rect;
		}
	
		private Dim plusInsets(Dim dim) {
			dim = dim.setW(dim.getW() + insets.getLeft() + insets.getRight());
			dim = dim.setH(dim.getH() + insets.getTop() + insets.getBottom());
			return dim;
		}
	
		private Dim minusInsets(Dim dim) {
			// A container narrower than its insets gives a negative width: width 8 with left and
			// right insets of 5 yields -2.
			dim = dim.setW(dim.getW() - insets.getLeft() - insets.getRight());
			dim = dim.setH(dim.getH() - insets.getTop() - insets.getBottom());
			return dim;
		}

		/// <summary>
		/// Converts a CLR Type into the java.lang.Class that WaitableResult takes.
		/// </summary>
		private static java.lang.Class getClass(Type type)
		{
			return java.lang.Class.FromType(type);
		}

		/// <summary>
		/// Runs dlg with objs on the container control's thread and returns its result. From
		/// another thread with a live handle, it posts a DlgProc through a new WinFormsQueue and
		/// collects the result; otherwise it invokes directly. Any exception leaves wrapped by
		/// Err.err, and DynamicInvoke has already wrapped the delegate's own exception in
		/// TargetInvocationException.
		/// </summary>
		private Object invokeNowInsideWinForms(System.Delegate dlg, params Object[] objs)
		{
			try {
				Control control = containerH.getContianer().getNativeComp();
				// Mono answers InvokeRequired for a control whose handle is gone (its dialog closed)
				// as well; .NET then answers false and the delegate runs here.
				if (control.InvokeRequired && control.IsHandleCreated) {
					DlgProc proc = new DlgProc(dlg, objs);
					WinFormsQueue queue = new WinFormsQueue(control);
					queue.postProc(proc);
					return proc.getResult();
				}
				return dlg.DynamicInvoke(objs);
			}
			catch (System.Exception exc) {
				throw Err.err(exc);
			}
		}
	}
}
