/*
 * A details-view ListView that renders ContentData from a model, with one column per header. It
 * reports user selection changes through a SetSelectedId callback. doUpdate rebuilds all items
 * whenever the model notifies its listener, and lastSel keeps those rebuilds from echoing a
 * selection back to the callback. Clicking a column sorts by it with ListViewItemComparer, and
 * repeated clicks on the same column flip the direction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ocean.delegates;
using ocean.models;
using ocean.common;
using BrateTec.types;

namespace BrateTec{
	/// <summary>
	/// Summary description for ListControl.
	/// </summary>
	public class ListControl : System.Windows.Forms.ListView {
		public delegate void SetSelectedId(int id);
		/// <summary>
		/// There is one comparer per header, in header order. Screen column c uses comparators[c-1]
		/// because column 0 is an extra empty column.
		/// </summary>
		private StringComparer[] comparators;
        private readonly Model model;
		private readonly SetSelectedId setter;
		/// <summary>
		/// This is the handle returned by model.addListener, and it is used in Dispose to detach
		/// from the model.
		/// </summary>
		private Disposable disposer;

		private System.ComponentModel.Container components = null;
		private bool asc = true;
		private int sortCol = -1;
		/// <summary>
		/// Holds the id of the last selection coming from the model, or -1. A change is passed to
		/// setter only when it differs from this value.
		/// </summary>
		private int lastSel = -1;

		public ListControl(Headers headers,Model m,SetSelectedId selSetter,params StringComparer[] comparators) {
			InitializeComponent();
			this.SuspendLayout();
			this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.FullRowSelect = true;
            this.View = View.Details;
			this.GridLines = true;
			this.AllowColumnReorder = true;
			this.MultiSelect = false; //jednokrotny wybor
			this.Left = 0;
			this.HideSelection = false;
			this.Sorting = SortOrder.None;

			this.model = m;
			this.setter = selSetter;
			this.createColumnsHeader(headers,comparators);
			// Every model change triggers doUpdate through a WinFormsQueue tied to this control.
			// The handle is kept so that the listener can be removed in Dispose.
			disposer = m.addListener(new WinFormsQueue(this),new ProcDelegate(new ProcHandler(doUpdate)));
			this.ColumnClick += new ColumnClickEventHandler(columnClikHandler);
			this.GotFocus += new EventHandler(this.ListControl_GotFocus);
			this.SelectedIndexChanged += new System.EventHandler(this.selIxChanged);
			// The first fill happens here, so the list is populated before any model change
			// arrives.
			doUpdate();
			this.ResumeLayout(true);
		}

		private void doUpdate(){
			ContentData data = (ContentData)model.get();
			// Setting -1 before clearing means the deselection raised by Clear gives sel ==
			// lastSel == -1 in selIxChanged. As a result, setter is not called.
			this.lastSel = -1;
			this.Items.Clear();
			// Setting the model's id before the items are added makes the selection of the
			// matching row compare equal in selIxChanged, so it is not sent back to setter.
			this.lastSel = data.getSelectedId();
			this.addItems(data.getRows(),data.getSelectedId());
		}

		private void addItems(Rows data,int selectedId){
			for(int i = 0; i < data.size();i++) {
				Row row = data.get(i);
				this.addItem(row,row.getContentId() == selectedId);
            }
		}

		private void addItem(Row row,bool select){
			ListViewItem item = createListViewItem(row);
			this.Items.Add(item);
			if(select) {
				item.Focused = true;
				item.Selected = true;
				item.EnsureVisible();
			}
		}

		private ListViewItem createListViewItem(Row row){
			ListViewItem item = new ListViewItem();
			updateItem(item,row);
			return item;
		}

		private void updateItem(ListViewItem item,Row row){
			item.Tag = row;
			item.SubItems.Clear();
			Cells cells = row.getCells();
			for(int i = 0,len=cells.size();i<len;i++){
				Cell cell = cells.get(i);
				item.SubItems.Add(cell.getText());
			}
		}

		private ListViewItem tryGetSelectedItem(){
			int nn = this.SelectedItems.Count;
			// MultiSelect is off, so more than one selected item counts as an error.
			Err.ensure((nn < 2));
			if(nn == 0) return null;
			return this.SelectedItems[0];
		}

		private void createColumnsHeader(Headers hdrs,StringComparer[] comparators){
			Err.ensure(comparators.Length == hdrs.size());
			this.comparators = comparators;
			Columns.Clear();
			// A zero-width, untitled first column comes before the header columns.
			Columns.Add("",0,HorizontalAlignment.Left);
			for(int i = 0; i<hdrs.size();i++) Columns.Add(asColumnHeader(hdrs.get(i)));
		}

		private ColumnHeader asColumnHeader(Header hdr){
			ColumnHeader ch = new ColumnHeader();
			ch.Width = hdr.getWidth();
			ch.Text = hdr.getText();
			ch.TextAlign = HorizontalAlignment.Left;
			return ch;
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)
					components.Dispose();				
			}
			// This runs whether or not disposing is true. Nulling the handle keeps a second
			// Dispose from removing the listener twice.
			if(this.disposer != null){
				this.disposer.dispose();
				this.disposer = null;
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.Name = "ListControl";
		}
		private void columnClikHandler(object sender,ColumnClickEventArgs e){
			int col = e.Column;
			// A click on the current sort column reverses the direction, while a new column keeps
			// the current direction.
			if(sortCol == col) asc = !asc;
			sortCol = col;
			// Column 0, or any index past the comparers, falls back to string.Compare.
			StringComparer comp = (col<=0 || col>comparators.Length)?null:comparators[col-1];
			this.ListViewItemSorter = new ListViewItemComparer(sortCol,asc,comp);
			Sort();
		}

		private void ListControl_GotFocus(object sender, System.EventArgs e) {
			ListViewItem item = this.tryGetSelectedItem();
			if(item == null){
				// With nothing selected, the focused item is reselected. That raises selIxChanged,
				// which reports its id to setter.
				if(this.FocusedItem != null) this.FocusedItem.Selected = true;
				return;
			}
			item.Focused = true;
		}

		private void selIxChanged(object sender, System.EventArgs e) {
			ListViewItem item = this.tryGetSelectedItem();
			int sel = -1;
			if(item != null){
				Row row = (item.Tag as Row);
				if(row != null) sel = row.getContentId();
			}
			// An empty selection, or an item whose Tag is not a Row, is reported as -1.
			if(sel != lastSel) setter(sel);
		}
	}

	internal class ListViewItemComparer : IComparer	{
		private readonly int col;
		private readonly bool asc;
		private readonly StringComparer compOrNull;

		public ListViewItemComparer(int column,bool asc,StringComparer compOrNull) {
			col=column;
			this.asc = asc;
			this.compOrNull = compOrNull;
		}
		public int Compare(Object x, Object y) {
			String s1 = ((ListViewItem)x).SubItems[col].Text;
			String s2 = ((ListViewItem)y).SubItems[col].Text;
			int res = (compOrNull==null)?string.Compare(s1,s2):compOrNull.compare(s1,s2);
			// A descending sort negates the result. For example, string.Compare("a","b") is
			// negative, so "b" sorts first.
			return asc?res:(-res);
		}			
	}
}
