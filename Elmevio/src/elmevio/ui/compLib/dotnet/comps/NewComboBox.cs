/*
 * Binds a BaseListAction to a WinForms combo box. The action's values fill the list as MyItem
 * entries shown through convertValue, its selectedValue (an ObjectOption) chooses the selected
 * entry or the shown text, and its enabled flag switches the control. A user choice is sent back
 * through lcs.selectValue, and focusTransfer runs afterwards. With a text parser the box is
 * editable, Enter parses the typed text and each key runs a prefix search; without a parser it is
 * a fixed drop-down list. itemReminder holds the last applied or accepted entry so that Escape and
 * leaving the box restore its text, and applyingModel stops index changes made from the model from
 * surfacing as SelectedIndexChanged.
 */
using System;
using System.Diagnostics;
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
using BaseTextInputParser = elmevio.ui.compLib.@base.TextInputParser;
using ObjectOption = elmevio.ui.compLib.@base.ObjectOption;

namespace elmevio.ui.compLib.dotnet.comps {
    public class NewComboBox {
        /// <summary>
        /// Paints one owner-drawn item; DoDrawItem calls it only with a real item index.
        /// </summary>
        public delegate void ItemPainter(DrawItemEventArgs e);

	private delegate CompHandle Create(BaseListAction lcs,
					   Proc focusTransfer,
					   BaseMenu menu);
	private delegate CompHandle CreateWithPainter(BaseListAction lcs,
						      ItemPainter painter,
					       	      Proc focusTransfer,
						      BaseMenu menu);
	private delegate CompHandle CreateWithWidth(BaseListAction lcs,
						    Proc focusTransfer,
						    BaseMenu menu,
                                                    int width,
                                                    BaseTextInputParser parser,
						    bool autocompletion);

	/// <summary>
	/// Every create overload ends in one of three delegates passed to UIThread.postDlg, whose
	/// result is returned as the CompHandle; this one makes an owner-drawn box that is not
	/// editable.
	/// </summary>
	public static CompHandle create(BaseListAction lcs, 
					ItemPainter painter,
					Proc focusTransfer,
					BaseMenu menu) {
	    return (CompHandle)UIThread.postDlg(new CreateWithPainter(invokeCreateWithPainter),
						lcs, painter, 
						focusTransfer, menu);
	}

	public static CompHandle create(BaseListAction lcs, 
					Proc focusTransfer,
					BaseMenu menu,
                                        int width,
                                        BaseTextInputParser parser,
					bool autocompletion) {
	  return (CompHandle)UIThread.postDlg(new CreateWithWidth(invokeCreateWithWidth),
					      lcs, focusTransfer, menu, width,
                                              parser, autocompletion);
	}
	public static CompHandle create(BaseListAction lcs, 
					Proc focusTransfer,
					BaseMenu menu) {
	    return (CompHandle)UIThread.postDlg(new Create(invokeCreate),lcs, focusTransfer,menu);
	}
	/// <summary>
	/// Overloads without a menu pass null. Those without width, parser or autocompletion pass 0,
	/// null and false, so the box sizes itself to its widest value and stays a drop-down list.
	/// </summary>
	public static CompHandle create(BaseListAction lcs, 
					Proc focusTransfer,
					int width,
                                        BaseTextInputParser parserOrNull,
					bool autocompletion) {
	    return create(lcs, focusTransfer, null, width, parserOrNull, autocompletion);
	}

	public static CompHandle create(BaseListAction lcs, 
					ItemPainter painter,
					Proc focusTransfer) {
	    return create(lcs, painter, focusTransfer, null);
	}

	public static CompHandle create(BaseListAction lcs, 
					Proc focusTransfer) {
	    return create(lcs, focusTransfer, null, 0, null, false);
	}
	public static CompHandle create(BaseListAction lcs, 
					Proc focusTransfer,
					int width) {
	    return create(lcs, focusTransfer, null, width, null, false);
	}

	private static CompHandle invokeCreateWithPainter(BaseListAction lcs, 
							  ItemPainter painter,
							  Proc focusTransfer,
							  BaseMenu menu) {
	    return new NewComboBox(lcs, painter, focusTransfer,menu).getHandle();
	}
        private static CompHandle invokeCreate(BaseListAction lcs, 
						  Proc focusTransfer,
						  BaseMenu menu) {
	    return new NewComboBox(lcs, focusTransfer,menu, 0, null, false).getHandle();
	}

	private static CompHandle invokeCreateWithWidth(BaseListAction lcs, 
							Proc focusTransfer,
							BaseMenu menu,
                                                        int width,
                                                        BaseTextInputParser parserOrNull,
						        bool autocompletion) {
	    return new NewComboBox(lcs, focusTransfer,menu, width, parserOrNull, autocompletion).getHandle();
	}

	private const int CONST_INFTY = 1000;
	private const int CONST_FRAMES_WIDTH = 4;
	/// <summary>
	/// An explicit width below 40 is raised to 40, and a computed width never falls below it.
	/// </summary>
	private const int MIN_WIDTH = 40;
	/// <summary>
	/// Allowance for the drop-down button, added to each item's text width in countCompWidth.
	/// </summary>
	private const int DROPDOWN_BUTTON_SIZE = 22;
	private const int MaxVisibleItems = 12; 
	private const Keys KEY_LEFT = Keys.Left;
	private const Keys KEY_RIGHT = Keys.Right;
	private const Keys KEY_UP = Keys.Up;
	private const Keys KEY_DOWN = Keys.Down;
	private const Keys KEY_ESCAPE = Keys.Escape;
	private const Keys KEY_A = Keys.A;
	private const char KEY_ENTER = '\r';

	/// <summary>
	/// Owner-drawn variant: the main constructor builds everything, then fixed-height owner drawing
	/// is switched on so DoDrawItem hands each item to the painter.
	/// </summary>
	private NewComboBox(BaseListAction lcs, 
			 ItemPainter painter, 
			 Proc focusTransfer,
			 BaseMenu menu) : this(lcs,focusTransfer,menu,0, null, false) {
	    this.painter = painter;
	    cb.DrawMode = DrawMode.OwnerDrawFixed;
	    cb.DrawItem += new DrawItemEventHandler(DoDrawItem);
	}

	private NewComboBox(BaseListAction lcs, 
			 ItemPainter painter, 
			 Proc focusTransfer,
			 BaseMenu menu,int width) : this(lcs, focusTransfer,menu,width,null, false) {
	    this.painter = painter;
	    cb.DrawMode = DrawMode.OwnerDrawFixed;
	    cb.DrawItem += new DrawItemEventHandler(DoDrawItem);
	}
	
	private readonly MyWinComboBox cb;
	private readonly BaseListAction lcs;
        private readonly ItemPainter painter;
	private readonly MultiDisposer disposer;
	private readonly Proc focusTransfer;
	private bool disposing = false;
      	private bool autocompletion = false;
	private bool applyingModel = false;
	
        
        private readonly BaseTextInputParser parserOrNull;
        /// <summary>
        /// The last entry applied from the model or accepted by Enter; its text is restored on
        /// Escape and when focus leaves. It stays null until one of those happens.
        /// </summary>
        private MyItem itemReminder;
        
	private NewComboBox(BaseListAction lcs, 
			 Proc focusTransfer,
			 BaseMenu menu,
                        int width,
                        BaseTextInputParser parserOrNull,
		        bool autocompletion) {
	    Err.errN(lcs, focusTransfer);

	    this.lcs = lcs;
	    this.focusTransfer = focusTransfer;
	    this.cb = new MyWinComboBox(this);
	    cb.MaxDropDownItems = MaxVisibleItems;
            // With a parser the box is an editable DropDown and also gets KeyPress handling for
            // Enter and incremental search; without one it is a DropDownList. Both styles get the
            // arrow and Escape key handling and the restore on Leave.
            if(parserOrNull != null) {
                this.parserOrNull = parserOrNull;
                cb.DropDownStyle = ComboBoxStyle.DropDown;
                cb.KeyDown += new KeyEventHandler(DoHandleKeyEvents);
	        cb.KeyPress += new KeyPressEventHandler(DoTextChanged);
		cb.Leave += new EventHandler(LostFocus);
            } else {
              cb.KeyDown += new KeyEventHandler(DoHandleKeyEvents);
              cb.DropDownStyle = ComboBoxStyle.DropDownList;
              cb.Leave += new EventHandler(LostFocus);
            }
	    // SelectionChangeCommitted is used because WinForms raises it only for selection changes
	    // the user makes, not for SelectedIndex values set in code.
	    cb.SelectionChangeCommitted += new EventHandler(DoCompSelectionChanged);
	    cb.DropDown += new EventHandler(DoDropDown);
            // A positive width is used as given but never below MIN_WIDTH (30 becomes 40). Zero or
            // less sizes the box to its widest converted value.
            if(width > 0) {
                if(width < MIN_WIDTH) width = MIN_WIDTH;
	        cb.Width = width;
	    } else {
	        cb.Width = countCompWidth((Object[]) lcs.values.get(), lcs.convertValue);
	    }

	    disposer = new MultiDisposer();
	   
	    // регистрируемся на смену модели
	    ProcDispatcher dispatcher = new WinFormsQueue(cb);
	    disposer.add(lcs.values.addListener(dispatcher, new ProcDelegate(new ProcHandler(this.DoValuesModelChanged))));
	    disposer.add(lcs.selectedValue.addListener(dispatcher, new ProcDelegate(new ProcHandler(this.DoSelectedValueModelChanged))));
	    disposer.add(lcs.enabled.addListener(dispatcher, new ProcDelegate(new ProcHandler(this.DoEnabledModelChanged))));

	    // первоначальное состояние компонента
	    DoValuesModelChanged();
	    DoSelectedValueModelChanged();
	    DoEnabledModelChanged();

	    if(menu != null) {
		ContextMenu cm = 
		    ContextMenuHelper.createContextMenu(menu, null, disposer, cb);
		cb.ContextMenu = cm;
	    }

	    CompHelper.initControl(cb);
	}

        private void LostFocus(Object sender, EventArgs e) {
            // Leaving the box discards any typing that was not accepted by restoring the
            // remembered entry's text. With no remembered entry, the typed text stays.
            if(itemReminder != null) cb.Text = itemReminder.ToString();
	}

       
        private void DoHandleKeyEvents(Object sender, KeyEventArgs e) {
            if(parserOrNull != null) {
                // In the editable box, Up and Down move the selection by one and select its whole
                // text so typing replaces it. At either end of the list the key is left unhandled.
                if(e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Down)) {  
                    if(cb.SelectedIndex > -1) {
                        int newIndex = cb.SelectedIndex;
                        if(e.KeyCode.Equals(Keys.Up)) {
                            newIndex -= 1;
                        } else {
                            newIndex += 1;
                        }
                        if(newIndex > -1 && newIndex < cb.Items.Count) {
                            cb.SelectedIndex = newIndex;
                            cb.SelectionStart = 0;
                            cb.SelectionLength = cb.SelectedItem.ToString().Length;
                            e.Handled = true;  
                        } else
                            return;
                    } else {
                        // With nothing selected, either arrow selects the first item if the list
                        // has any.
                        if(cb.Items.Count > 0) {
                            cb.SelectedIndex = 0;
                            cb.SelectionStart = 0;
                            cb.SelectionLength = cb.SelectedItem.ToString().Length;
                            e.Handled = true;
			    return;
                        } else
                            return;
                    } 
                } else if(e.KeyCode.Equals(Keys.Escape)) {
                    // Escape abandons the edit: the remembered text comes back and focus moves on,
                    // with nothing sent to the model.
                    if(itemReminder != null) cb.Text = itemReminder.ToString();
                    focusTransfer.run();
                    return;
                } else if(e.Control && e.KeyCode.Equals(Keys.A)) {
                    if(cb.Text.Length > -1) {
                        cb.SelectionStart = 0;
                    }
                    // Ctrl+A selects all of the edit text.
                    cb.SelectionLength = cb.Text.Length;
                    return;
                }
            } else {
                if(e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Down)) {
                    // In the non-editable list the arrow keys open the drop-down; the key is not
                    // marked handled.
                    cb.DroppedDown = true;
		    return;
                } else if(e.KeyCode.Equals(Keys.Escape)) {
                    // Escape puts back the remembered entry and its text before focus moves on.
                    cb.SelectedItem = itemReminder;
                    if(itemReminder != null) cb.Text = itemReminder.ToString();
                    focusTransfer.run();
                    return;
		} else if(e.KeyCode.Equals(Keys.Left)) {
		    Debug.Assert(cb.Parent != null);
		    // Left and Right move focus to the previous or next tab stop in the parent, wrapping
		    // at the ends and including nested controls. They are marked handled so they do not
		    // change the selection.
		    cb.Parent.SelectNextControl(cb, false, true, true, true);
		    e.Handled = true;
		} else if(e.KeyCode.Equals(Keys.Right)) {
		    Debug.Assert(cb.Parent != null);
		    cb.Parent.SelectNextControl(cb, true, true, true, true);
		    e.Handled = true;
		} 
            }
        }

       	
	private void DoTextChanged(Object sender, KeyPressEventArgs e) {
            // Enter commits the typed text. The text is parsed, and a non-null result is sent to
            // the model as an ObjectOption value, remembered, and followed by focusTransfer. A
            // null result restores the remembered text and moves focus on.
            if(e.KeyChar == '\r') {
                if(parserOrNull != null) {
                    Object result = (Object) parserOrNull.tryGetParserResult(cb.Text);
                    if(result != null) {
                        MyItem item = new MyItem(this, result);
                        // As in DoCompSelectionChanged, the value is wrapped in ObjectOption.
                        lcs.selectValue.run(ObjectOption.createValue(item.item));
                        itemReminder = item;
                        focusTransfer.run();
                    } else {
                        if(itemReminder != null) cb.Text = itemReminder.ToString();
                        focusTransfer.run();
                    }
                } else {
                    MyItem item = (MyItem) cb.SelectedItem;
                    lcs.selectValue.run(item.item);
                    focusTransfer.run();
                }
                Cursor.Show();
                return;
            }
            // Other control characters, such as Backspace, keep their default editing.
            if(Char.IsControl(e.KeyChar)) return;
            if(cb.SelectionStart > -1 && cb.SelectionLength > -1 &&
               cb.Text.Length > -1) {
                // Builds the text the key would produce by replacing the current selection with
                // the typed character. With Text "apple", SelectionStart 2 and SelectionLength 3,
                // the key 'r' gives "ap" + 'r' + "" = "apr". FindString then finds the first item
                // starting with that text, ignoring case; with no match the key is left to normal
                // editing.
                String typed = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar +
                            cb.Text.Substring(
                                    (cb.SelectionStart + cb.SelectionLength),
                                    (cb.Text.Length - cb.SelectionStart - cb.SelectionLength));
                int newIndex = cb.FindString(typed);
                if(newIndex == -1) return;
                cb.SelectedIndex = newIndex;
                // With autocompletion, the caret stays after the typed part and the rest of the
                // found item's text is selected, so the next key overwrites the suggestion.
                // Otherwise the text is cut back to what was typed, with the caret at its end.
                // Setting Handled stops the box from inserting the key a second time.
                if(autocompletion) {
                    cb.SelectionStart = typed.Length;    
                    cb.SelectionLength = (cb.Text.Length - cb.SelectionStart);
                } else {
                    cb.Text = typed;
                    cb.SelectionStart = typed.Length;
                }
                e.Handled = true;
            }
        }

      
    private bool isApplyingModel() {
	    return applyingModel;
    }

    /// Counts width for combobox, based on converter.
	private int countCompWidth(Object[] values, Filter converter)
	{
	    // The width is the widest converted value plus the button allowance, and never less than
	    // MIN_WIDTH. A value measuring 60 pixels gives 82, while values all under 18 pixels leave
	    // the width at 40.
	    int maxWidth = MIN_WIDTH;
	    Graphics g = cb.CreateGraphics();
	    for(int i = 0; i < values.Length; i++)
	    {
		int width = StringMeasure.measureDisplayStringWidth(g, converter.filter(values[i]).ToString(), cb.Font) + DROPDOWN_BUTTON_SIZE;
		if (width > maxWidth)
		    maxWidth = width;
	    }
	    return maxWidth;
	}

	private CompHandle getHandle() {
	    Model sizeModel = CompHelper.getConstPreferredSizeModel(cb);
	    return CompHelper.createHandleWithDisposer(cb, sizeModel, 
						       disposer,
						       new CompHelper.GotoClose(gotoClose));
	}

	private void gotoClose() {
	    disposing = true;
	}

        private void DoDrawItem(Object sender, DrawItemEventArgs e) {
            if(e.Index != -1) {
                painter((DrawItemEventArgs) e);
            }
        }

	/// <summary>
	/// Sends the user's pick to the model wrapped in ObjectOption, then runs focusTransfer.
	/// </summary>
	private void DoCompSelectionChanged(Object sender, EventArgs e) {
	    MyItem item = (MyItem) cb.SelectedItem;
	    lcs.selectValue.run(ObjectOption.createValue(item.item));
	    focusTransfer.run();
	}
	
	private void DoDropDown(Object sender, EventArgs e) {
	    // Before the list opens, it is widened to the widest item text plus 4 for the frame, plus
	    // a scroll bar width when there are more than MaxDropDownItems items, but never narrower
	    // than the box. For example, a widest text of 150 with 20 items and a 17-pixel scroll bar
	    // gives 171, which a 200-wide box raises to 200.
	    int maxWidth = 0;
	    using(Graphics g = cb.CreateGraphics()) {
	    foreach(Object o in cb.Items) {
		int width = StringMeasure.measureDisplayStringWidth(g, o.ToString(), cb.Font);
		if (width > maxWidth)
		    maxWidth = width;
	    }
	    }
	    maxWidth += CONST_FRAMES_WIDTH;

	    if (cb.Items.Count > cb.MaxDropDownItems)
		maxWidth += SystemInformation.VerticalScrollBarWidth;
            if (maxWidth < cb.Width)
		    maxWidth = cb.Width; 
	    
	    cb.DropDownWidth = maxWidth;
	}

	private void DoEnabledModelChanged() {
	    if(disposing) return;
	    // The whole update runs under applyingModel so SelectedIndexChanged stays quiet. Disabling
	    // also clears the selection, and enabling reapplies the model's selection.
	    applyingModel = true;
	    java.lang.Boolean newEnabled = (java.lang.Boolean) lcs.enabled.get();
	    if(newEnabled.booleanValue()) {
		cb.Enabled = true;
		applyModelSelection();
	    } else {
		cb.Enabled = false;
		cb.SelectedIndex = -1;
	    }
	    applyingModel = false;
	}

	/**
	 * Returns index of first item equal to 'v' or -1.
	 */
	private int findIndex(Object v) {
	    // A null v never matches; otherwise the first item whose Compare accepts v wins.
	    if(v != null) {
		System.Windows.Forms.ComboBox.ObjectCollection items = cb.Items;
		for(int i=0; i<items.Count; i++) {
		    MyItem item = (MyItem) items[i];    
		    if(item.Compare(v)) {
			return i;
		    }
		}
	    }
	    return -1;
	}

	private void applyModelSelection() {
	    if(disposing) return;
	    // Does nothing while the model is disabled, because the control then shows no selection;
	    // DoEnabledModelChanged applies it again on enabling.
	    java.lang.Boolean newEnabled = (java.lang.Boolean) lcs.enabled.get();
	    if(newEnabled.booleanValue()) {
		ObjectOption option = (ObjectOption) lcs.selectedValue.get();
		if(option.isValue()) { 
		    Object value = option.asValue();
		    int index = findIndex(value);
		    // A value found among the items is selected and remembered. For a null value, only an
		    // editable box remembers an empty entry.
		    if(index != -1) {
			cb.SelectedIndex = index;
			cb.Refresh();
			if(value != null) { 
			    itemReminder = new MyItem(this, value);
			} else {
                            if(parserOrNull != null) {
                                itemReminder = new MyItem(this, "");
                            }
			}
		    } else {
                        // A value not in the list is shown as its converted text and remembered as
                        // an entry wrapping that text. That entry's ToString runs the text through
                        // convertValue again.
                        cb.Text = lcs.convertValue.filter(value).ToString();
                        itemReminder = new MyItem(this, lcs.convertValue.filter(value).ToString());
		    }
		} else if(option.isNone()) {
		    // None clears the selection; any other option state is thrown through Err.errM.
		    cb.SelectedIndex = -1;
		    cb.Refresh();
		} else {
		    throw Err.errM(option);
		}
	    }
	}

	private void DoSelectedValueModelChanged() {
	    if(disposing) return;
	    // Selection from the model runs under applyingModel, so it is not reported back as a user
	    // change.
	    applyingModel = true;
	    applyModelSelection();
	    applyingModel = false;
	}

	private void DoValuesModelChanged() {
	    if(disposing) return;
	    applyingModel = true;
	    // All items are rebuilt, then the selection is reapplied because Clear dropped it.
	    cb.Items.Clear();
	    Object[] values = (Object[]) lcs.values.get();
	    Object[] newItems = new Object[values.Length];
	    for(int i=0; i<values.Length; i++) {
		newItems[i] = new MyItem(this, values[i]);
	    }
	    cb.Items.AddRange(newItems);
	
	    applyModelSelection();

	    applyingModel = false;	
	}

	private class MyItem {
	    private readonly NewComboBox parent;
	    internal readonly Object item;

	    public MyItem(NewComboBox parent, Object item) {
		Err.errN(item);
		this.parent = parent;
		this.item = item;
	    }
	    
	    public bool Compare(Object nitem) {
		// Matches by identity, by Equals, or by converted text ignoring case: if the item converts
		// to "Rome" and nitem to "ROME", they match.
		if(this.item == nitem) return true;
		if(this.item.Equals(nitem)) return true;
                return(String.Compare(ToString(), parent.lcs.convertValue.filter(nitem).ToString(), true) == 0);
	    }

	    public override String ToString() {
		// The text is computed with the parent's converter on every call, so it follows whatever
		// convertValue returns at that moment.
		return parent.lcs.convertValue.filter(item).ToString();
	    }
	}

	private class MyWinComboBox : System.Windows.Forms.ComboBox {
	    private NewComboBox parent;

	    public MyWinComboBox(NewComboBox parent) {
		this.parent = parent;
	    }

	    protected override void OnSelectedIndexChanged(EventArgs e) {
		// While the model is being applied the event is not raised. SelectionChangeCommitted,
		// which DoCompSelectionChanged listens to, does not pass through this override.
		if(parent.isApplyingModel()) return;
		base.OnSelectedIndexChanged(e);
	    }
	}
    }
}
