/*
 * Describes a UI command as a handler plus an image, a shortcut and models for the label, the
 * enabled state and an optional selected state, so viewers can follow changes through the models.
 * The fields are readonly, so disableImage and rename make variants by building a new Action from
 * an existing one's fields. getShortcutStr turns the shortcut into display text.
 */
using System;
using ocean.models;
using ocean.common;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base {

/**
 * Model-Viewer adaptation of ActionWithEnabler. 
 */
public class Action {

	// ----------------------constructor--------------
	public Action(Proc handler, ImageOption image, 
				Shortcut shortcut,
				Model label, Model enabled, Model selectedOrNull) {
		// The handler, image, shortcut, label and enabled arguments must be non-null. Only
		// selectedOrNull may be null, which means the action has no selected state.
		Err.errN(handler, image, shortcut); Err.errN(label, enabled);
		this.handler = handler; 
		this.image = image; this.shortcut = shortcut;
		this.label = label; this.enabled = enabled;
		this.selectedOrNull = selectedOrNull;
	}

	public Action(Proc handler, Model labelM, ImageOption image) {
		// The cast and the check require the label model to hold a non-null string when the action
		// is built, not just to be a non-null model.
		Err.errN(handler, (string)labelM.get(), image);
		this.handler = handler; this.image = image;
		this.label = labelM;
		// The enabled state is a constant model holding true, so actions built with this
		// constructor cannot be disabled through their model.
		this.enabled = new ConstModel(new java.lang.Boolean(true));
		this.selectedOrNull = null;
		// The shortcut gets an explicit none value rather than null, so getShortcutStr returns an
		// empty string for these actions.
		shortcut = Shortcut.createNone();
	}
	// ------------------------------------------------

	// ----------------------------------
	public readonly Proc handler;
	public readonly ImageOption image;
	// N.B. SDK component should give default values for image and shortcut
	public readonly Shortcut shortcut;
	public readonly Model label;
	public readonly Model enabled;
	/// <summary>
	/// Null when the action has no selected state, so callers must check it before reading it.
	/// </summary>
	public readonly Model selectedOrNull;
	// ----------------------------------

	
	// ------- methods -------
	public virtual void run() { 
		handler.run();
	}

	public static Action disableImage(Action act) {
		Err.errN(act);
		Action a;
		// When there is no image to drop, the same instance is returned rather than a copy.
		if(act.image.isNone()) {
			a = act;
		} else {
			a = new Action(act.handler, ImageOption.createNone(), act.shortcut, act.label, 
							act.enabled, act.selectedOrNull);
		}			
		return a;
	}

	public static Action rename(Action a, Model labelM) {
		// Copies every field except the label. The full constructor's checks still reject a null
		// labelM.
		Action b = new Action(a.handler, a.image, a.shortcut, labelM, a.enabled,
						 		a.selectedOrNull);
		return b;
	}

	// just for testing action button shortcut and tooltip correctness
	public static string getShortcutStr(Action act) {
		Shortcut sc = act.shortcut;
		string str;
		// Tests each shortcut variant in turn. None maps to "", Ctrl+S to "Ctrl+S" and F5 to "F5".
		if(sc.isDel()) { str = "Del";
		} else if(sc.isIns()) { str = "Ins";
		} else if(sc.isNone()) { str = "";
		} else if(sc.isCtrlA()) { str = "Ctrl+A";
		} else if(sc.isCtrlB()) { str = "Ctrl+B";
		} else if(sc.isCtrlC()) { str = "Ctrl+C";
		} else if(sc.isCtrlD()) { str = "Ctrl+D";
		} else if(sc.isCtrlE()) { str = "Ctrl+E";
		} else if(sc.isCtrlF()) { str = "Ctrl+F";
		} else if(sc.isCtrlG()) { str = "Ctrl+G";
		} else if(sc.isCtrlH()) { str = "Ctrl+H";
		} else if(sc.isCtrlI()) { str = "Ctrl+I";
		} else if(sc.isCtrlJ()) { str = "Ctrl+J";
		} else if(sc.isCtrlK()) { str = "Ctrl+K";
		} else if(sc.isCtrlL()) { str = "Ctrl+L";
		} else if(sc.isCtrlM()) { str = "Ctrl+M";
		} else if(sc.isCtrlN()) { str = "Ctrl+N";
		} else if(sc.isCtrlO()) { str = "Ctrl+O";
		} else if(sc.isCtrlP()) { str = "Ctrl+P";
		} else if(sc.isCtrlQ()) { str = "Ctrl+Q";
		} else if(sc.isCtrlR()) { str = "Ctrl+R";
		} else if(sc.isCtrlS()) { str = "Ctrl+S";
		} else if(sc.isCtrlT()) { str = "Ctrl+T";
		} else if(sc.isCtrlU()) { str = "Ctrl+U";
		} else if(sc.isCtrlV()) { str = "Ctrl+V";
		} else if(sc.isCtrlW()) { str = "Ctrl+W";
		} else if(sc.isCtrlX()) { str = "Ctrl+X";
		} else if(sc.isCtrlY()) { str = "Ctrl+Y";
		} else if(sc.isCtrlZ()) { str = "Ctrl+Z";
		} else if(sc.isF1()) { str = "F1";
		} else if(sc.isF2()) { str = "F2";
		} else if(sc.isF3()) { str = "F3";
		} else if(sc.isF4()) { str = "F4";
		} else if(sc.isF5()) { str = "F5";
		} else if(sc.isF6()) { str = "F6";
		} else if(sc.isF7()) { str = "F7";
		} else if(sc.isF8()) { str = "F8";
		} else if(sc.isF9()) { str = "F9";
		} else if(sc.isF10()) { str = "F10";
		} else if(sc.isF11()) { str = "F11";
		} else if(sc.isF12()) { str = "F12";
		} else if(sc.isCtrlF1()) { str = "Ctrl+F1";
		} else if(sc.isCtrlF2()) { str = "Ctrl+F2";
		} else if(sc.isCtrlF3()) { str = "Ctrl+F3";
		} else if(sc.isCtrlF4()) { str = "Ctrl+F4";
		} else if(sc.isCtrlF5()) { str = "Ctrl+F5";
		} else if(sc.isCtrlF6()) { str = "Ctrl+F6";
		} else if(sc.isCtrlF7()) { str = "Ctrl+F7";
		} else if(sc.isCtrlF8()) { str = "Ctrl+F8";
		} else if(sc.isCtrlF9()) { str = "Ctrl+F9";
		} else if(sc.isCtrlF10()) { str = "Ctrl+F10";
		} else if(sc.isCtrlF11()) { str = "Ctrl+F11";
		} else if(sc.isCtrlF12()) { str = "Ctrl+F12";
		} else {
			// A variant that none of the tests above match raises an error instead of yielding
			// text.
			throw Err.errM(sc);
		}
		return str;
	}
	// ------------------------

}
}
