/*
 * Shows a BaseListAction as a WinForms list box. The action's values become MyItem rows whose text
 * comes from action.convertValue, its selectedValue picks the highlighted row, and its enabled
 * flag sets the control's state. A user click or selection change goes back through
 * action.selectValue. Model listeners are registered through a WinFormsQueue on the control, and
 * their registrations go into one MultiDisposer that getHandle passes into the CompHandle. The
 * applyingModel flag, checked by MyListBox, keeps selection changes made from the model from being
 * reported as user choices, and the disposing flag set by gotoClose stops model updates once
 * closing begins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using java.util;

using ocean.common;
using ocean.delegates;
using ocean.models;

using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using BaseListAction = elmevio.ui.compLib.@base.ListAction;
using BaseMenu = elmevio.ui.compLib.@base.Menu;


namespace elmevio.ui.compLib.dotnet.comps {
    public class List {
        private delegate CompHandle CreateWithMenu(int prefRows,
						   int prefWidth,
						   BaseListAction action,
						   BaseMenu menu);
        private delegate CompHandle Create(int prefRows, 
					   int prefWidth, 
					   BaseListAction lcs,
					   ComboBox.ItemPainter painter);

	/// <summary>
	/// Each public create passes its arguments to UIThread.postDlg with a construction delegate and
	/// returns the resulting CompHandle; this overload makes an owner-drawn list painted by the
	/// given painter.
	/// </summary>
	public static CompHandle create(int prefRows, 
					int prefWidth, 
					BaseListAction lcs, 
					ComboBox.ItemPainter painter) {
	    return (CompHandle)
		UIThread.postDlg(new Create(invokeCreate), 
				 prefRows, prefWidth, lcs, painter);
	}

	public static CompHandle create(int prefRows, 
					int prefWidth, 
					BaseListAction lcs, 
					BaseMenu menu) {
	    return (CompHandle)
		UIThread.postDlg(new CreateWithMenu(invokeCreateWithMenu), 
				 prefRows, prefWidth, lcs, menu);
	}

        private static CompHandle invokeCreate(int prefRows,
					       int prefWidth,
					       BaseListAction lcs, 
					       ComboBox.ItemPainter painter) {
	    return new List(prefRows, prefWidth, lcs, painter).getHandle();
	}

        private static CompHandle invokeCreateWithMenu(int prefRows,
						       int prefWidth,
						       BaseListAction lcs, 
						       BaseMenu menu) {
	    return new List(prefRows, prefWidth, lcs, menu).getHandle();
	}

        /// <summary>
        /// Builds the plain list with no menu first, then switches to fixed-height owner drawing so
        /// every row goes through doDrawItem to the painter.
        /// </summary>
        private List(int prefRows, 
		     int prefWidth,
		     BaseListAction lcs,
		     ComboBox.ItemPainter painter) : this(prefRows, prefWidth, lcs, (BaseMenu) null) {
	    this.painter = painter;
	    comp.DrawMode = DrawMode.OwnerDrawFixed;
	    comp.DrawItem += new DrawItemEventHandler(doDrawItem);
	}

	private readonly ListBox comp; 
	private readonly BaseListAction action;
	private readonly MultiDisposer disposer;
	private readonly ComboBox.ItemPainter painter;
	private bool disposing = false;
	private bool applyingModel = false;
	private bool mouseEnter = false;

	private List(int prefRows,
		     int prefWidth, 
		     BaseListAction action,
		     BaseMenu menu) {
	    this.comp = new MyListBox(this);
	    this.action = action;
	    this.disposer = new MultiDisposer();

	    comp.Width = prefWidth;
	    // Sized for one row more than requested: with ItemHeight 13 and prefRows 5 the box is 13 *
	    // 6 = 78 pixels tall.
	    comp.Height = comp.ItemHeight * (prefRows + 1);
	    comp.SelectedValueChanged += new EventHandler(doSelectionChanged);
	    comp.Click += new EventHandler(doMouseClicked);
	    comp.GotFocus += new EventHandler(doFocus);
	    // A resize reapplies the model selection, which also scrolls the selected row to the top.
	    comp.Resize += new EventHandler(doScrollToSelection);
	    comp.MouseEnter += new EventHandler(doMouseEnter);
	    comp.MouseLeave += new EventHandler(doMouseLeave);
	    ProcDispatcher dispatcher = new WinFormsQueue(comp);

	    // changed values
	    doValuesChanged();
	    Proc modelProc1 = new ProcDelegate(new ProcHandler(this.doValuesChanged));
	    modelProc1.run();
	    // The registration returned by addListener goes into the disposer, so the listener is
	    // released together with the handle.
	    disposer.add(action.values.addListener(dispatcher, modelProc1));

	    // selected value
	    Proc modelProc2 = new ProcDelegate(new ProcHandler(this.doValueChanged));
	    modelProc2.run();
	    disposer.add(action.selectedValue.addListener(dispatcher, modelProc2));


	    // enabled
	    Proc modelProc3 = new ProcDelegate(new ProcHandler(this.doEnabledChanged));
	    modelProc3.run();
	    disposer.add(action.enabled.addListener(dispatcher, modelProc3));

	    if(menu != null) {
		ContextMenu cm = 
		    ContextMenuHelper.createContextMenu(menu, null, disposer, comp);
		comp.ContextMenu = cm;
	    }


	    CompHelper.initControl(comp);
	}

	
	private CompHandle getHandle() {
	    Model sizeModel = CompHelper.getConstPreferredSizeModel(comp);
	    return CompHelper.createHandleWithDisposer(comp, sizeModel, 
						       disposer,
						       new CompHelper.GotoClose(gotoClose));
	}

	private void gotoClose() {
	    disposing = true;
	}

	private void doDrawItem(Object sender, DrawItemEventArgs e) {
	    // Index -1 means there is no row to draw, so the painter only ever receives real rows.
	    if(e.Index != -1) {
		painter((DrawItemEventArgs) e);
	    }
	}

	private void doScrollToSelection(Object sender, EventArgs e) {
	    doValueChanged();
	}
									  
	private void doFocus(Object sender, EventArgs e) {
	    // Focus gained while the left button is down over the list comes from a click in progress,
	    // and reapplying the model then would overwrite the row the click is selecting, so only
	    // other focus changes resync the selection.
	    if(!((Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left &&
		 mouseEnter)) {
		doValueChanged();
	    }
	}	     

	private void doMouseEnter(Object o, EventArgs e) {
	    mouseEnter = true;
	}

	private void doMouseLeave(Object o, EventArgs e) {
	    mouseEnter = false;
	}


	private void doMouseClicked(Object o, EventArgs e) {
	    // Reports the current row even when SelectedValueChanged did not fire, as when the already
	    // selected row is clicked.
	    doSelectionChanged(o, e);
	    comp.Focus();
	}

	private void doSelectionChanged(Object sender, EventArgs e) {
	    MyItem item = (MyItem) comp.SelectedItem;
	    // With nothing selected, nothing is sent to the model.
	    if(item != null) {
		action.selectValue.run(item.value);
	    }
	}

	private void doEnabledChanged() {
	    if(disposing) return;
		       
	    java.lang.Boolean newEnabled = (java.lang.Boolean) action.enabled.get();
	    if(newEnabled.booleanValue()) {
		comp.Enabled = true;
		doValueChanged();
	    } else {
		comp.Enabled = false;
		// Clearing the selection runs under applyingModel, so disabling does not report a choice
		// to the model.
		applyingModel = true;
		comp.SelectedIndex = -1;
		applyingModel = false;
	    }
	}

	private void doValueChanged() {
	    if(disposing) return;
		       
	    applyingModel = true;
	    Object value = action.selectedValue.get();
	    MyItem newSelectedItem = null;
	    if(value != null) {
		// A new MyItem equals a row when their values are equal, and the SelectedItem assignment
		// below relies on this to find the row. FindString matches the start of a row's text,
		// ignoring case, and its first hit is scrolled to the top.
		newSelectedItem = new MyItem(value, action.convertValue);
		int index = comp.FindString(newSelectedItem.ToString());
		if(index != -1) {
		    comp.TopIndex = index;
		}
	    }
	    // A null value, or one that no row equals, leaves no row selected.
	    comp.SelectedItem = newSelectedItem;
	    comp.Refresh();
	    applyingModel = false;
	    
	}

	private void doValuesChanged() {
	    if(disposing) return;

	    applyingModel = true;
	    // All rows are rebuilt between BeginUpdate and EndUpdate, and the selection is then
	    // reapplied because Clear dropped it.
	    comp.BeginUpdate();
	    comp.Items.Clear();
	    Object[] values = (Object[]) action.values.get();
	    for(int i=0; i<values.Length; i++)
		comp.Items.Add(new MyItem(values[i], action.convertValue));
	    comp.EndUpdate();
	    applyingModel = false;
	    doValueChanged();

	    Graphics g = comp.CreateGraphics();
	    int maxWidth = 0;
	    for(int i=0; i<comp.Items.Count; i++)
		maxWidth = 
		    Math.Max(maxWidth,
			     (int) (g.MeasureString(comp.Items[i].ToString(), comp.Font).Width));
	    // The widest item text decides horizontal scrolling: an item 250 pixels wide in a 200-wide
	    // box turns the scroll bar on with extent 250. If every item fits, the scroll bar settings
	    // are left unchanged.
	    if(maxWidth > comp.Width) {
		comp.HorizontalScrollbar = true;
		comp.HorizontalExtent = maxWidth;
	    }
	}

        private bool isApplyingModel() {
	    return applyingModel;
	}

	private class MyItem {
	    public readonly Object value; 
	    private readonly Filter filter;

	    public MyItem(Object value, Filter filter) {
		Err.errN(value, filter);
		this.value = value;
		this.filter = filter;
	    }
	    
	    public override int GetHashCode() { 
		return value.GetHashCode();
	    }

	    /// <summary>
	    /// Two items are equal when they wrap the same object or equal values; the converter plays
	    /// no part. A non-MyItem argument is passed to Err.err.
	    /// </summary>
	    public override bool Equals(Object obj) {
		if(obj is MyItem) {
		    MyItem other = (MyItem) obj;
		    if(other.value == value ||
		       other.value.Equals(value)) {
			return true;
		    }
		} else {
		    Err.err("Can't equals with = " + (obj));
		}
		return false;
	    }

	    /// <summary>
	    /// The display text is the converter's output for the value, and it is what FindString and
	    /// the width measurement see.
	    /// </summary>
	    public override String ToString() {
		return (String) filter.filter(value);
	    }
	}

	private class MyListBox : ListBox {
	    private List parent;

	    public MyListBox(List parent) {
		this.parent = parent;
	    }

	    /// <summary>
	    /// While the model is being applied the event is not raised, so doSelectionChanged never
	    /// echoes a model change back into selectValue.
	    /// </summary>
	    protected override void OnSelectedValueChanged(EventArgs e) {
		if(parent.isApplyingModel()) return;
		base.OnSelectedValueChanged(e);
	    }
	}
    }
}
