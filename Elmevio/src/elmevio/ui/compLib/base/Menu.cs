/*
 * Describes menus as trees. A Menu holds an ItemArray of items, each an action, a nested SubMenu
 * or a separator, plus an optional focus-transfer procedure. ItemArray.add and concat return new
 * ItemArray objects, and SimpleCreator reassigns its list after each addition. A SubMenu's enabled
 * model combines the enabled models of its direct action items.
 */
using System;
using zalvoza.ocean.datatypes;
using ocean.common;
using ocean.models;
using elmevio.ui.framework.types;

namespace elmevio.ui.compLib.@base {

/**
 * Menu and submenu descriptors.
 * - model-viewer version
 */
public class Menu {

	public Menu(ItemArray items) {
		this.items = items;
		// With no focus transfer, tryGetFocusTransfer returns null.
		focusTransferOrNull = null;
	}

	public Menu(ItemArray items, Proc ftOrNull) {
		this.items = items;
		focusTransferOrNull = ftOrNull;
	}

	private readonly ItemArray items;
	
	public virtual ItemArray getItems() {
		ItemArray ai = items;
		return ai;
	}	
	
	private readonly Proc focusTransferOrNull;
	
	public virtual Proc tryGetFocusTransfer() {
		Proc p = focusTransferOrNull;
		return p;
	}
	
	// ------- inner classes ----------
	public class ItemArray {
		// ------- constructors -------
		private ItemArray(ObjectArray array) { this.array = array; }
		private ItemArray() { array = ObjectArray.ZERO; }
		/// <summary>
		/// Empty starting list for building item arrays, used as such by SimpleCreator.
		/// </summary>
		public static readonly ItemArray ZERO = new ItemArray();
		
		// ------- methods -------
		public virtual int size() {
			int r = array.size();
			return r;
		}

		public virtual ItemArray add(Item item) {
			// Returns a new ItemArray around array.add's result, so callers must keep the return
			// value.
			ItemArray ropt = new ItemArray(array.add(item));
			return ropt; 
		}

		public virtual Item get(int ix) {
			// An index at or beyond size() fails the ensure check.
			Err.ensure(ix < size());
			Item i = (Item)(object)array.get(ix);
			return i;
		}

		public virtual ItemArray concat(ItemArray items) {
			ObjectArray a = array;
			// Appends the other list's items one at a time, after this list's items and in their
			// own order.
			for(int i = 0; i < items.size(); i++) {
				a = a.add(items.get(i));
			}
			ItemArray ix = new ItemArray(a);
			return ix;
		}
		
		// ---------- fields ---------
		private readonly ObjectArray array;
	}
	// -------------------------------------------

	public class SubMenu {
		public SubMenu(Model titleM, ItemArray items) {
			// The title model must hold a non-null value when the submenu is built.
			Err.errN(titleM.get(), items);
			this.titleM = titleM;
			this.items = items;
		}

		// ------- fields -------
		private readonly Model titleM;
		private readonly ItemArray items;
		
		// ------- methods --------
		public virtual Model getTitleM() {
			Model m = titleM;
			return m;
		}

		public virtual ItemArray getItems() {
			ItemArray ix = items;
			return ix;
		}

		public virtual Model getEnabledM() {
			// Only direct Action items count. Nested submenus and separators add nothing to the
			// enabled state.
			int n = this.countActions();
			Model[] ms = new Model[n];
			int j = 0;
			for(int i = 0; i < items.size(); i++) {
				Action a = items.get(i).actionOrNull;
				if(a != null) {
					// j advances only for action items, so the array fills exactly the n slots
					// that countActions found.
					ms[j++] = a.enabled;
				}
			}			
			// The submenu is enabled when any of its actions is: enabled values false, true, false
			// give TRUE.
			Model r = new MultiFilterModel(ms,
				new AnyTrueFilter());
			return r;
		}
		
		private int countActions() {
		  int n = 0;
			for(int i = 0; i < items.size(); i++) {
				Action a = items.get(i).actionOrNull;
				if(a != null) {
					n++;
				}
			}
			int m = n;
			return m;
		}

		private class AnyTrueFilter : MultiFilter {
			public virtual object filter(object[] os) {
				// Starting at FALSE means a submenu with no actions, and so an empty input array,
				// reports disabled. Each input must be a non-null java.lang.Boolean.
				object r = java.lang.Boolean.FALSE;
				for(int i = 0; i < os.Length; i++) {
					object o = os[i];
					Err.errN(o);
					if(((java.lang.Boolean)o).booleanValue()) {
						r = java.lang.Boolean.TRUE;
						break;
					}
				}
				return r;
			}
		}
	};
	// ---------------------------------------------
	

	/**
	 * Item types for popup or drop-down menus.
	 */
	public class Item {
		
		// ------- methods ------
		public Item(Action action) : this(action, null, false) { }
		public Item(SubMenu subMenu) : this(null, subMenu, false) { }
		public static Item createSeparator() {
			// A separator has neither an action nor a submenu. Only its flag is set.
			Item menuItem = new Item(null, null, true);
			return menuItem;
		}
		private Item(Action action, SubMenu subMenu, bool separator) {
			this.actionOrNull = action;
			this.subMenuOrNull = subMenu;
			this.separator = separator;
		}
		
		public virtual bool isAction() { return actionOrNull != null; }
		public virtual bool isSubMenu() { return subMenuOrNull != null; }
		public virtual bool isSeparator() { return separator; }
		public virtual Action asAction() {
			Action a = actionOrNull;
			// Fails for items that are not actions, so check isAction first.
			Err.errN(a);
			return a;
		}

		public virtual SubMenu asSubMenu() {
			SubMenu a = subMenuOrNull;
			Err.errN(a);
			return a;
		}
		
		/** Types of menu items: can contain Action items, other menus or be separator. 
		 * Don't use both actions and subMenus.
		 */
		public readonly Action actionOrNull;
		private readonly SubMenu subMenuOrNull;
		private readonly bool separator;

	};

	/** Helper class for incrementally constructing a simple, one-level menu with actions only. 
	 */
	public class SimpleCreator {
		public SimpleCreator() { items = ItemArray.ZERO; }
		

		/// <summary>
		/// Reassigns items because add returns a new array.
		/// </summary>
		public virtual void add(Action a) { items = items.add(new Menu.Item(a)); } 
		

public virtual void addSimple(Model textM, Proc handler) {
			// Uses the short Action constructor, so the entry has no image or shortcut and is
			// always enabled.
			Action a = new Action(handler, textM, ImageOption.createNone());
			add(a);
		}
		

	 public virtual void addSeparator() { items = items.add(Menu.Item.createSeparator()); }
		

	 public virtual Menu getMenu() {
			// Each call builds a new Menu from the items collected so far.
			Menu m = new Menu(items, focusTransferOrNull);
			return m;
		}

		private ItemArray items;
		private Proc focusTransferOrNull;
	};
}
}
