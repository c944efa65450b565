/*
 * Holds a window's context-menu state: either open at coordinates x and y with a menu, or closed,
 * which is marked by a null menu and coordinates of -1.
 */
using ocean.common;
using elmevio.ui.compLib.@base;

namespace elmevio.ui.compLib.@base {

/**
 * Auxiliary class for handling window's context menus.
 */
public class ContextMenu {


	private ContextMenu(int x, int y, Menu menuOrNull) {
		this.x = x; this.y = y; this.menuOrNull = menuOrNull;
	}

	public static ContextMenu createOpened(int x, int y, Menu menu) {
		ContextMenu cm = new ContextMenu(x, y, menu);
		return cm;
	}

	public static ContextMenu createClosed() {
		ContextMenu cm = new ContextMenu(-1, -1, null);
		return cm;
	}

	private readonly Menu menuOrNull;			
	private readonly int y, x;

	public virtual int getX() {
		int x0 = x;
		return x0;
	}

	public virtual int getY() {
		int y0 = y;
		return y0;
	}

	public virtual bool isOpened() {
		// Whether the menu is open depends only on the menu reference. The coordinates play no
		// part.
		return menuOrNull != null;
	}

	public virtual bool isClosed() {
		return menuOrNull == null;
	}

	public virtual Menu asOpened() {
		// On a closed context menu the ensure check fails before the menu is read.
		Err.ensure(isOpened());
		Menu m = menuOrNull; Err.errN(m);
		return m;
	}
}
}
