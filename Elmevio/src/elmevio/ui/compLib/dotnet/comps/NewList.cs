/*
 * Shows a WinForms ListBox that mirrors a ListAction. The values model fills the items, the
 * selectedValue model drives the selection, the enabled model drives Enabled, and user picks go
 * back through action.selectValue. The control is built on the UI thread through UIThread.postDlg.
 * Each model handler runs once at construction and is then registered on a WinFormsQueue tied to
 * the list. applyingModel is raised while model state is pushed into the control, so MyListBox
 * holds back SelectedValueChanged and nothing echoes into selectValue. disposing is set by the
 * handle's close callback and turns the model handlers into no-ops.
 */
using System;
using ocean.common;
using ocean.delegates;
using ocean.models;
using elmevio.ui;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.compLib.@base;
using System.Windows.Forms;
using System.Drawing;
using ContextMenu = System.Windows.Forms.ContextMenu;

namespace elmevio.ui.compLib.dotnet.comps
{
	public class NewList
	{
		private readonly MyListBox comp;
		private readonly ListAction action;
		private readonly MultiDisposer disposer;
		private readonly ComboBox.ItemPainter painter;

		/// <summary>
		/// Builds an owner-drawn list on the UI thread and returns the handle that was built there.
		/// </summary>
		public static CompHandle create(int prefRows, int prefWidth, ListAction lcs, ComboBox.ItemPainter painter)
		{
			Create c = new Create(invokeCreate);
			return (CompHandle)UIThread.postDlg(c, new object[] { prefRows, prefWidth, lcs, painter });
		}

		private static CompHandle invokeCreate(int prefRows, int prefWidth, ListAction lcs, ComboBox.ItemPainter painter)
		{
			return new NewList(prefRows, prefWidth, lcs, painter).getHandle();
		}

		public static CompHandle create(int prefRows, int prefWidth, ListAction lcs, elmevio.ui.compLib.@base.Menu menu)
		{
			CreateWithMenu c = new CreateWithMenu(invokeCreateWithMenu);
			return (CompHandle)UIThread.postDlg(c, new object[] { prefRows, prefWidth, lcs, menu });
		}

		private delegate CompHandle Create(int prefRows, int prefWidth,
			ListAction lcs, ComboBox.ItemPainter painter);

		private static CompHandle invokeCreateWithMenu(int prefRows, int prefWidth,
			ListAction lcs, elmevio.ui.compLib.@base.Menu menu)
		{
			return new NewList(prefRows, prefWidth, lcs, menu).getHandle();
		}

		private delegate CompHandle CreateWithMenu(int prefRows, int prefWidth, ListAction action, elmevio.ui.compLib.@base.Menu menu);

		private bool disposing = false;

		/// <summary>
		/// Chains to the menu constructor with no menu, then switches to OwnerDrawFixed so
		/// doDrawItem hands every row to painter.
		/// </summary>
		private NewList(int prefRows, int prefWidth, ListAction lcs, ComboBox.ItemPainter painter)
			: this(prefRows, prefWidth, lcs, (elmevio.ui.compLib.@base.Menu)null)
		{
			this.painter = painter;
			comp.DrawMode = DrawMode.OwnerDrawFixed;
			comp.DrawItem += new DrawItemEventHandler(doDrawItem);
		}

		private bool applyingModel = false;
		private bool mouseEnter = false;

		private NewList(int prefRows, int prefWidth, ListAction action, elmevio.ui.compLib.@base.Menu menu)
		{
			comp = new MyListBox(this);
			this.action = action;
			disposer = new MultiDisposer();

			//	prefWidth, prefHeight has dependency on the selected font
			//	width cannot set to a constant value("-1")
			//	so not use width constraints
			//	but set height constraints
			comp.Width = prefWidth;
			// Adds one spare row of height; with ItemHeight 13 and 4 rows the list is 65 px high.
			comp.Height = comp.ItemHeight * (prefRows + 1);

			// add event
			comp.SelectedValueChanged += new EventHandler(doSelectionChanged);
			// Click reports the selection even when it did not change, so clicking the row that is
			// already selected still calls selectValue.
			comp.Click += new EventHandler(doMouseClicked);
			comp.GotFocus += new EventHandler(doFocus);
			// A resize reapplies the model selection, which scrolls the selected row back to the
			// top.
			comp.Resize += new EventHandler(doScrollToSelection);
			comp.MouseEnter += new EventHandler(doMouseEnter);
			comp.MouseLeave += new EventHandler(doMouseLeave);

			// Each handler runs once to load the current state before it is registered. The
			// disposer collects every registration so all of them are released on close.
			ProcDispatcher dispatcher = new WinFormsQueue(comp);
			Proc p;

			// register listeners
			p = new ProcDelegate(doValuesChanged);
			// Values must load first, because doValueChanged can only select an item that is
			// already in the list.
			p.run();
			disposer.add(action.values.addListener(dispatcher, p));

			p = new ProcDelegate(doValueChanged);
			p.run();
			disposer.add(action.selectedValue.addListener(dispatcher, p));

			p = new ProcDelegate(doEnabledChanged);
			p.run();
			disposer.add(action.enabled.addListener(dispatcher, p));

			// set context menu
			if (menu != null)
			{
				ContextMenu cms = ContextMenuHelper.createContextMenu(menu, null, disposer, comp);
				comp.ContextMenu = cms;
			}

			// init comp
			CompHelper.initControl(comp);
		}

		private class MyListBox : ListBox
		{
			private NewList parent;

			public MyListBox(NewList parent)
			{
				this.parent = parent;
			}

			protected override void OnSelectedValueChanged(EventArgs e)
			{
				// Skipping the base call stops SelectedValueChanged from firing for changes made
				// by the model.
				if (parent.isApplyingModel())
				{
					return;
				}
				base.OnSelectedValueChanged(e);
			}
		}

		/// <summary>
		/// A list entry that wraps a model value. Equality goes by value, so assigning a fresh
		/// MyItem to SelectedItem matches the entry already in the list. The shown text comes from
		/// the filter.
		/// </summary>
		private class MyItem
		{
			public readonly Object value;
			private readonly Filter filter;

			public MyItem(Object value, Filter filter)
			{
				Err.errN(value, filter);
				this.value = value;
				this.filter = filter;
			}

			public override int GetHashCode()
			{
				return value.GetHashCode();
			}

			public override bool Equals(Object obj)
			{
				if (obj is MyItem)
				{
					MyItem mi = (MyItem)obj;
					// Checks reference equality first, then Equals. Any argument that is not a
					// MyItem goes to Err.err.
					if (mi.value == value || mi.value.Equals(value))
					{
						return true;
					}
				}
				else
				{
					Err.err("Cann't equals with = " + obj);
				}
				return false;
			}

			public override string ToString()
			{
				return (String)filter.filter(value);
			}
		}

		private CompHandle getHandle()
		{
			Model constPreferredSizeModel = CompHelper.getConstPreferredSizeModel(comp);
			// gotoClose is passed as the close callback so the model handlers stop once the handle
			// closes.
			return CompHelper.createHandleWithDisposer(comp, constPreferredSizeModel, disposer, gotoClose);
		}

		private void gotoClose()
		{
			disposing = true;
		}

		private void doDrawItem(Object sender, DrawItemEventArgs e)
		{
			// An index of -1 means there is no item to draw, so painter is not called.
			if (e.Index != -1)
			{
				painter.Invoke(e);
			}
		}

		private void doScrollToSelection(Object sender, EventArgs e)
		{
			doValueChanged();
		}

		private void doFocus(Object sender, EventArgs e)
		{
			// If the left button is down over the list, focus came from a click, and the click
			// handler reports the new selection instead.
			if (((int)(Control.MouseButtons & MouseButtons.Left) == (int)MouseButtons.Left)
				&& mouseEnter)
			{
				return;
			}
			doValueChanged();
		}

		private void doMouseEnter(Object o, EventArgs e)
		{
			mouseEnter = true;
		}

		private void doMouseLeave(Object o, EventArgs e)
		{
			mouseEnter = false;
		}

		private void doMouseClicked(Object o, EventArgs e)
		{
			doSelectionChanged(o, e);
			comp.Focus();
		}

		private void doSelectionChanged(Object sender, EventArgs e)
		{
			MyItem mi = (MyItem)comp.SelectedItem;
			if (mi != null)
			{
				action.selectValue.run(ObjectOption.createValue(mi.value));
			}
		}

		private void doEnabledChanged()
		{
			if (disposing)
			{
				return;
			}
			// The enabled model holds a java.lang.Boolean.
			java.lang.Boolean b = (java.lang.Boolean)action.enabled.get();
			if (b.booleanValue())
			{
				comp.Enabled = true;
				doValueChanged();
			}
			else
			{
				comp.Enabled = false;
				// Clears the selection without reporting it; the model's selected value is left
				// unchanged.
				applyingModel = true;
				comp.SelectedIndex = -1;
				applyingModel = false;
			}
		}

		private void doValueChanged()
		{
			if (disposing)
			{
				return;
			}
			applyingModel = true;
			ObjectOption o = (ObjectOption)action.selectedValue.get();
			if (o.isValue())
			{
				Object value = o.asValue();
				MyItem mi = new MyItem(value, action.convertValue);

				// FindString finds the first item whose text starts with the value's text, and
				// that row is scrolled to the top.
				int index = comp.FindString(mi.ToString());
				if (index != -1)
				{
					comp.TopIndex = index;
				}
				// This matches an existing entry through MyItem.Equals.
				comp.SelectedItem = mi;
			}
			else if (o.isNone())
			{
				comp.SelectedIndex = -1;
			}
			else
			{
				// An option that is neither a value nor none is reported through Err.errM.
				throw Err.errM(o);
			}
			comp.Refresh();
			applyingModel = false;
		}

		private void doValuesChanged()
		{
			if (disposing)
			{
				return;
			}
			applyingModel = true;
			// BeginUpdate suppresses repainting while every item is replaced.
			comp.BeginUpdate();
			comp.Items.Clear();
			Object[] arr = (Object[])action.values.get();
			for (int j = 0; j < arr.Length; j++)
			{
				comp.Items.Add(new MyItem(arr[j], action.convertValue));
			}
			comp.EndUpdate();
			applyingModel = false;

			// Measures the widest item text. If it is wider than the list, the scrollbar extent is
			// set to it; a 180 px item in a 100 px list gives an extent of 180.
			Graphics gr = comp.CreateGraphics();
			int max = 0;
			for (int i = 0; i < comp.Items.Count; i++)
			{
				max = System.Math.Max(max, (int)gr.MeasureString(comp.Items[i].ToString(), comp.Font).Width);

			}
			if (max > comp.Width)
			{
				comp.HorizontalScrollbar = true;
				comp.HorizontalExtent = max;
			}
		}

		private bool isApplyingModel()
		{
			return applyingModel;
		}
	}
}
