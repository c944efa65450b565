/*
 * Binds a WinForms combo box two-way to a ListAction's values, selectedValue and enabled models.
 * The static create overloads pack their arguments for UIThread.postDlg, which builds the control
 * through a private constructor and hands back its CompHandle. The constructor wires events, sets
 * the width, subscribes to the models through a queue tied to the control and applies each model
 * once. Model changes rebuild the items or reselect through applyModelSelection, with
 * applyingModel holding back the control's SelectedIndexChanged. User choices go back through
 * lcs.selectValue, then focusTransfer runs; with a parser the box is editable and Enter parses the
 * typed text.
 */
using System;
using ocean.common;
using ocean.models;
using elmevio.ui.compLib.dotnet.helpers;
using win = System.Windows.Forms;
using drawing = System.Drawing;
using elmevio.ui.framework;
using elmevio.ui.compLib.@base;
using ocean.delegates;

namespace elmevio.ui.compLib.dotnet.comps
{
	public class ComboBox
	{
		private const int CONST_INFTY = 1000;
		/// <summary>
		/// Widths added to measured text widths when sizing the closed control and its dropdown
		/// list.
		/// </summary>
		private const int CONST_FRAMES_WIDTH = 4;
		private const int CONST_MARGIN_WIDTH = 4;
		private const int MIN_WIDTH = 40;
		private const int DROPDOWN_BUTTON_SIZE = 22;
		/// <summary>
		/// Also decides in DoDropDown whether a scroll bar width is added, via cb.MaxDropDownItems.
		/// </summary>
		private const int MaxVisibleItems = 12;

		private const win.Keys KEY_LEFT = win.Keys.Left;
		private const win.Keys KEY_RIGHT = win.Keys.Right;
		private const win.Keys KEY_UP = win.Keys.Up;
		private const win.Keys KEY_DOWN = win.Keys.Down;
		private const win.Keys KEY_ESCAPE = win.Keys.Escape;	
		private const win.Keys KEY_A = win.Keys.A;
		/// <summary>
		/// KeyPress delivers Enter as a char, so the key code is cast for direct comparison with
		/// KeyChar.
		/// </summary>
		private const char KEY_ENTER = (char)win.Keys.Enter;

		private readonly MyWinComboBox cb;
		private readonly ListAction lcs;
		private readonly ItemPainter painter;
		private readonly MultiDisposer disposer; // to dispose all models and listeners
		/// <summary>
		/// Runs after a committed selection, after Enter and after Escape, to move focus off the
		/// combo box.
		/// </summary>
		private readonly Proc focusTransfer;

		/// <summary>
		/// Last value applied from the model or parsed from text; Enter with unparseable text
		/// writes its text back into the box.
		/// </summary>
		private MyItem itemReminder;
		private readonly TextInputParser parserOrNull;

		public static CompHandle create(ListAction lcs, ItemPainter painter, Proc focusTransfer, Menu menu)
		{
			// Arguments are packed in the delegate's parameter order and the object returned by
			// postDlg is cast to the handle.
			return (CompHandle) UIThread.postDlg(new CreateWithPainter(invokeCreateWithPainter),new object[]{lcs,painter,focusTransfer,menu});
		}

		public static CompHandle create(ListAction lcs, Proc focusTransfer, Menu menu, int width, TextInputParser parser, bool autocompletion)
		{
			return (CompHandle) UIThread.postDlg(new CreateWithWidth(invokeCreateWithWidth),new object[]{lcs,focusTransfer,menu,width,parser,autocompletion});
		}
		
		
		public static CompHandle create(ListAction lcs, Proc focusTransfer, Menu menu)
		{
			return (CompHandle) UIThread.postDlg(new Create(invokeCreate),new object[]{lcs,focusTransfer,menu});
		}

		public static CompHandle create(ListAction lcs, ItemPainter painter, Proc focusTransfer)
		{
			return create(lcs,painter,focusTransfer,null);
		}		

		public static CompHandle create(ListAction lcs, Proc focusTransfer)
		{
			// Width 0 makes the constructor measure the converted values instead of using a fixed
			// width.
			return create(lcs,focusTransfer,null,0,null,false);
		}

		public static CompHandle create(ListAction lcs, Proc focusTransfer, TextInputParser parser, bool autocompletion)
		{
			return create(lcs,focusTransfer,null,0,parser,autocompletion);
		}

		public static CompHandle create(ListAction lcs, Proc focusTransfer, int width)
		{
			return create(lcs,focusTransfer,null,width,null,false);
		}

		private delegate CompHandle Create(ListAction lcs, Proc focusTransfer, Menu menu);
		private delegate CompHandle CreateWithPainter(ListAction lcs, ItemPainter painter, Proc focusTransfer, Menu menu);
		private delegate CompHandle CreateWithWidth(ListAction lcs, Proc focusTransfer, Menu menu, int width, TextInputParser parser, bool autocompletion);

		private static CompHandle invokeCreateWithPainter(ListAction lcs, ItemPainter painter, Proc focusTransfer, Menu menu)
		{
			return new ComboBox(lcs,painter,focusTransfer,menu).getHandle();
		}

		private static CompHandle invokeCreate(ListAction lcs, Proc focusTransfer, Menu menu)
		{
			return new ComboBox(lcs,focusTransfer,menu, 0, null,false).getHandle();
		}

		private static CompHandle invokeCreateWithWidth(ListAction lcs, Proc focusTransfer, Menu menu, int width, TextInputParser parserOrNull, bool autocompletion)
		{
			return new ComboBox(lcs,focusTransfer,menu, width, parserOrNull,autocompletion).getHandle();
		}

		private ComboBox(ListAction lcs, ItemPainter painter, Proc focusTransfer, Menu menu) : this(lcs, focusTransfer, menu,0, null,false)
		{
			// required drawmode = ownerdrawfixed
			this.painter = painter;
			this.cb.DrawMode = win.DrawMode.OwnerDrawFixed;
			// DoDrawItem passes every real item to the painter and skips index -1, the empty edit
			// area.
			this.cb.DrawItem += new win.DrawItemEventHandler(DoDrawItem);
		}

		public delegate void ItemPainter(win.DrawItemEventArgs e);
		
		private ComboBox(ListAction lcs, ItemPainter painter, Proc focusTransfer, Menu menu, int width) : this(lcs, focusTransfer, menu, width, null,false)
		{
			this.painter = painter;
			this.cb.DrawMode = win.DrawMode.OwnerDrawFixed;
			this.cb.DrawItem += new win.DrawItemEventHandler(DoDrawItem);
		}

		/// <summary>
		/// Set through gotoClose; the model handlers and applyModelSelection return at once when it
		/// is set.
		/// </summary>
		private bool disposing = false;
		private bool autocompletion = false;

		private ComboBox(ListAction lcs, Proc focusTransfer, Menu menu, int width, TextInputParser parserOrNull,bool autocompletion)
		{
			Err.errN(lcs,focusTransfer);
			this.lcs = lcs;
			this.focusTransfer = focusTransfer;
			cb = new MyWinComboBox(this);
			cb.MaxDropDownItems = MaxVisibleItems;
			// A parser makes the box editable and adds KeyPress matching of typed text; without
			// one the style stays DropDownList, so only listed items can be chosen.
			if(parserOrNull!=null)
			{
				this.parserOrNull = parserOrNull;
				this.cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
				this.cb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoTextChanged);
				this.cb.KeyDown +=new win.KeyEventHandler(this.DoHandleKeyEvents);
				this.cb.Leave += new EventHandler(LostFocus);
				this.autocompletion = autocompletion;
			}
			else
			{
				this.cb.KeyDown +=new win.KeyEventHandler(this.DoHandleKeyEvents);
				this.cb.Leave += new EventHandler(LostFocus);
				this.cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			}
			this.cb.SelectionChangeCommitted += new EventHandler(this.DoCompSelectionChanged);
			this.cb.DropDown += new EventHandler(this.DoDropDown);
			// A given width is raised to at least MIN_WIDTH, so 25 becomes 40; zero or a negative
			// width is measured from the values.
			if(width>0) 
			{
				if(width<MIN_WIDTH) 
				{ 
					width = MIN_WIDTH;
				}
				cb.Width = width;
			}
			else
			{
				cb.Width = countCompWidth((object[])lcs.values.get(),lcs.convertValue);
			}
			
			disposer = new MultiDisposer();

			// Model listeners are called through this queue bound to cb rather than directly.
			WinFormsQueue listenerQueue = new WinFormsQueue(cb);

			disposer.add(lcs.values.addListener(listenerQueue, new ProcDelegate(DoValuesModelChanged)));
			disposer.add(lcs.selectedValue.addListener(listenerQueue,new ProcDelegate(DoSelectedValueModelChanged)));
			disposer.add(lcs.enabled.addListener(listenerQueue,new ProcDelegate(DoEnabledModelChanged)));
			
			// Items are loaded first so the selection pass can find its index among them; the
			// enabled pass then applies the selection again or clears it.
			DoValuesModelChanged();
			DoSelectedValueModelChanged();
			DoEnabledModelChanged();

			if(menu!=null)
			{
				win.ContextMenu contextMenu = ContextMenuHelper.createContextMenu(menu,null,disposer,cb);
				cb.ContextMenu = contextMenu;
			}

			CompHelper.initControl(cb);
		}

		private void LostFocus(object sender, EventArgs e)
		{
			// Text typed but not committed with Enter is replaced by the model's current selection
			// when focus leaves.
			applyModelSelection();
		}

		private void DoHandleKeyEvents(object sender, win.KeyEventArgs e)
		
		{
			if(parserOrNull!=null)
			{
				// In editable mode Up/Down step through the items by hand and select the whole
				// text, so the next keystroke replaces it. At either end the new index is out of
				// range, as in index 0 with Up giving -1, and the key is left unhandled.
				if(e.KeyCode.Equals(KEY_UP) ||e.KeyCode.Equals(KEY_DOWN))
				{
					if(cb.SelectedIndex > -1)
					{
						int index = cb.SelectedIndex;

						if(e.KeyCode.Equals(KEY_UP))
							index--;
						else
							index++;
						if((index>-1 ) && (index < (cb.Items.Count)))
						{
							cb.SelectedIndex = index;
							cb.SelectionStart = 0;
							cb.SelectionLength = cb.SelectedItem.ToString().Length;
							e.Handled = true;
						}
					}
					else if(cb.Items.Count>0)
					{
						// With nothing selected, either arrow selects the first item.
						cb.SelectedIndex = 0;
						cb.SelectionStart = 0;
						cb.SelectionLength = cb.SelectedItem.ToString().Length;
						e.Handled = true;
					}
				}
				else if(e.KeyCode.Equals(KEY_ESCAPE))
				{
					applyModelSelection();
					focusTransfer.run();
				}
				else if((e.Control)&&  e.KeyCode.Equals(KEY_A))
				{
					if(cb.Text.Length>-1)
					{
						cb.SelectionStart = 0;
					}
					cb.SelectionLength = cb.Text.Length;
				}
			}
			else
			{
				// In list mode Up/Down only open the dropdown.
				if(e.KeyCode.Equals(KEY_UP) ||e.KeyCode.Equals(KEY_DOWN))
				{
					cb.DroppedDown = true;
				}
				else if(e.KeyCode.Equals(KEY_ESCAPE))
				{
					applyModelSelection();
					focusTransfer.run();
				}
				else if(e.KeyCode.Equals(KEY_LEFT)) 
				{
					// Left moves focus to the previous tab stop and Right to the next, wrapping at
					// the ends; Handled keeps the box from changing its selection.
					cb.Parent.SelectNextControl(cb,false,true,true,true);
					e.Handled = true;
				}
				else if(e.KeyCode.Equals(KEY_RIGHT))
				{
					cb.Parent.SelectNextControl(cb,true,true,true,true);
					e.Handled = true;	
				}
			}
		}

		private void DoTextChanged(object sender, win.KeyPressEventArgs e)
		{
			// Enter commits: a non-null parse result is selected and remembered, while a null
			// result restores the text of itemReminder.
			if(e.KeyChar == KEY_ENTER)
			{
				if(parserOrNull!=null)
				{
					object result = parserOrNull.tryGetParserResult(cb.Text);
					if(result!=null)
					{
						MyItem item = new MyItem(this,result);
						lcs.selectValue.run(item.item);
						itemReminder = item;
						focusTransfer.run();
					}
					else
					{
						cb.Text = itemReminder.ToString();
						focusTransfer.run();
					}
				}
				else
				{
					MyItem item = (MyItem) cb.SelectedItem;
					lcs.selectValue.run(item.item);
					focusTransfer.run();
				}
				win.Cursor.Show();
				return;
			}
 
			// Other control characters such as Backspace keep their default handling.
			if (char.IsControl(e.KeyChar))
			{
				return;
			}

			// Builds the text as it would read after the key replaces the current selection:
			// "Apple" with start 3, length 2 and key 'x' gives "App" + "x" + "" = "Appx".
			if(cb.SelectionStart>-1 && cb.SelectionLength > -1 && cb.Text.Length>-1)
			{
			//Replace string from start to end
				string temp = cb.Text.Substring(0,cb.SelectionStart) + e.KeyChar;
				temp = temp+cb.Text.Substring(cb.SelectionStart+cb.SelectionLength,(cb.Text.Length-cb.SelectionStart - cb.SelectionLength));
 
			// Find it in the combobox
			int index = cb.FindString(temp);
 
			// With no item starting with the built text, the key goes through unchanged.
			if (index == -1)
			{
				return;
			}
 
			// Set the current index
			
			cb.SelectedIndex = index;
 
			// Reappend the text
			if(autocompletion)
			{
				cb.SelectionStart = temp.Length;
				cb.SelectionLength = cb.Text.Length-cb.SelectionStart;
			}
			else
			{
				cb.Text = temp;
				cb.SelectionStart = temp.Length;
			}
			// Marks the key handled, because the built text already contains the typed character.
			e.Handled = true;
			}
		}

		private bool isApplyingModel()
		{
			return applyingModel;
		}

		/// <summary>
		/// Returns the widest converted value plus the dropdown button width, never less than
		/// MIN_WIDTH, plus a margin. Values measuring 30 and 50 give 50+22=72, returning 76; an
		/// empty array returns 44.
		/// </summary>
		private int countCompWidth(object[] values, Filter converter)
		{
			int compWidth = MIN_WIDTH;
			drawing.Graphics graphics = cb.CreateGraphics();
			for(int i=0; i< values.Length; i++)
			{
				int width = StringMeasure.measureDisplayStringWidth(graphics,converter.filter(values[i]).ToString(),cb.Font)+DROPDOWN_BUTTON_SIZE;
				if(width > compWidth)
				{
					compWidth = width;
				}
			}
			return (compWidth + CONST_MARGIN_WIDTH);
		}

		private CompHandle getHandle()
		{
			// The preferred-size model is taken from the control as sized by the constructor; the
			// disposer and gotoClose go to the handle.
			Model preferedModel = CompHelper.getConstPreferredSizeModel(cb);
			return CompHelper.createHandleWithDisposer(cb,preferedModel,disposer,new CompHelper.GotoClose(gotoClose));
		}

		private void gotoClose()
		{
			disposing = true;
		}

		private void DoDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if(e.Index != -1)
			{
				painter(e);
			}
		}

		/// <summary>
		/// While a model is being applied, SelectedIndexChanged is not raised, so programmatic
		/// selection does not reach its subscribers.
		/// </summary>
		private class MyWinComboBox : win.ComboBox
		{
			private ComboBox parent; 
			public MyWinComboBox(ComboBox parent) 
			{
				this.parent = parent;
			}
			protected override void OnSelectedIndexChanged(EventArgs e)
			{
				if(!parent.isApplyingModel())
					base.OnSelectedIndexChanged(e);
			}
		}

		/// <summary>
		/// modelChanging blocks nested runs of DoCompSelectionChanged while the selection is being
		/// pushed to the model.
		/// </summary>
		private bool modelChanging = false;
		private bool applyingModel = false;

		/// <summary>
		/// Wraps each value so the list shows its converted text. Compare matches by reference,
		/// then Equals, then case-insensitive equality of the converted texts.
		/// </summary>
		private class MyItem
		{
			private readonly ComboBox parent;
			internal readonly object item;

			public MyItem(ComboBox parent, object item)
			{
				Err.errN(item);
				this.parent = parent;
				this.item = item;
			}

			public bool Compare(object nitem)
			{
				if(item==nitem) 
				{
					return true;
				}
				if(item.Equals(nitem))
				{
					return true;
				}
				return string.Compare(ToString(),parent.lcs.convertValue.filter(nitem).ToString(),true) == 0;
			}

			public override String ToString()
			{
				string retVal = parent.lcs.convertValue.filter(item).ToString();
				// The platform check means other platforms keep the fraction characters as they
				// are.
				if(System.Environment.OSVersion.Platform == System.PlatformID.Win32Windows)
				{
					// Ersetze ¼ durch 1/4; ¾ durch 3/4; ½ durch 1/2
					retVal = retVal.Replace("¼","1/4");
					retVal = retVal.Replace("½","1/2");
					retVal = retVal.Replace("¾","3/4");
				}
				return retVal;
			}
		}

		private void DoCompSelectionChanged(object sender, EventArgs e)
		{
			if(!modelChanging)
			{
				modelChanging = true;
				// Sends the chosen item's wrapped value to the model, then moves focus away.
				MyItem item = (MyItem) cb.SelectedItem;
				lcs.selectValue.run(item.item);
				focusTransfer.run();
				modelChanging = false;
			}
		}

		private void DoDropDown(object sender, EventArgs e)
		{
			// Sizes the open list to the longest item text plus margin and frame, never narrower
			// than the control. A longest item of 150 gives 158, and more items than
			// MaxDropDownItems also add the scroll bar width.
			int requiredWidth = 0;
			using(drawing.Graphics graphics = cb.CreateGraphics())
			{
				foreach(object item in cb.Items)
				{
					int itemWidth = StringMeasure.measureDisplayStringWidth(graphics,item.ToString(),cb.Font);
					if(itemWidth > requiredWidth)
					{
						requiredWidth = itemWidth;
					}
				}
			}
			requiredWidth += CONST_MARGIN_WIDTH;
			requiredWidth += CONST_FRAMES_WIDTH;
			if(cb.Items.Count > cb.MaxDropDownItems)
			{
				requiredWidth += win.SystemInformation.VerticalScrollBarWidth;
			}
			if(requiredWidth<cb.Width)
			{
				requiredWidth = cb.Width;
			}
			cb.DropDownWidth = requiredWidth;
		}
		
		private void DoEnabledModelChanged()
		{
			if(disposing)
				return;
			applyingModel = true;
			// The enabled model must hold a java.lang.Boolean for this cast.
			java.lang.Boolean enabled = (java.lang.Boolean) lcs.enabled.get();
			if(enabled.booleanValue())
			{
				cb.Enabled = true;
				applyModelSelection();
			}
			else
			{
				cb.Enabled = false;
				// Disabling also clears the shown selection; enabling applies the model selection
				// again.
				cb.SelectedIndex = -1;
			}
			applyingModel = false;
		}

		/// <summary>
		/// Returns the index of the first item whose Compare accepts v, or -1 for null or no match.
		/// </summary>
		private int findIndex(object v)
		{
			if(v != null)
			{
				win.ComboBox.ObjectCollection items = cb.Items;
				for(int i=0;i<items.Count;i++)
				{
					MyItem item = (MyItem) items[i];
					if(item.Compare(v))
					{
						return (i);
					}
				}
			}
			return (-1);
		}
		
		private void applyModelSelection()
		{
			if(disposing)
				return;
			// Does nothing while the model says disabled.
			java.lang.Boolean enabled = (java.lang.Boolean) lcs.enabled.get();
			if(enabled.booleanValue())
			{
				object v = lcs.selectedValue.get();
				int index = findIndex(v);
				// A found value, or null, is selected by index; -1 clears the selection. A null
				// value records an empty reminder only in editable mode.
				if(index!=-1 || v==null)
				{
					cb.SelectedIndex = index;
					cb.Refresh();
					if(v!=null)
					{
						itemReminder = new MyItem(this,v);
					}
					else if(parserOrNull!=null)
					{
						itemReminder = new MyItem(this,"");
					}
				}
				else
				{
					// try to apply
					cb.Text = lcs.convertValue.filter(v).ToString();
					itemReminder = new MyItem(this,lcs.convertValue.filter(v).ToString());
				}
			}
		}
		
		private void DoSelectedValueModelChanged()
		{
			if(disposing)
				return;
			applyingModel = true;
			applyModelSelection();
			applyingModel = false;
		}
		
		private void DoValuesModelChanged()
		{
			if(disposing)
				return;
			applyingModel = true;
			// Clearing the items drops the selection, so applyModelSelection runs after the
			// rebuild while applyingModel is still set.
			cb.Items.Clear();
			// The values model must hold an object array; every value is wrapped in a MyItem
			// before being added.
			object[] vals = (Object[]) lcs.values.get();
			object[] mvals = new object[vals.Length];
			// wrap values into MyItem
			for(int i=0;i<vals.Length;i++)
			{
				mvals[i] = new MyItem(this,vals[i]);
			}
			cb.Items.AddRange(mvals);
			applyModelSelection();
			applyingModel = false;
		}
	}
}
