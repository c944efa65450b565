using System.Windows.Forms;
using ocean.common;
using elmevio.logic.intf.types;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Table of every shortcut the editor recognises. Each entry is built by ShourtcutKey.create
	/// with the flags in the order alt, ctrl, shift, then the key, the same order KeyProcessor uses
	/// when it builds a key from an incoming event, so a keystroke matches an entry only when all
	/// three flags and the key agree.
	/// </summary>
	public class KeyDictionary
	{
		/// <summary>
		/// Ctrl+B. A combination with an extra modifier, such as Ctrl+Shift+B, is a different key
		/// and matches nothing here.
		/// </summary>
		public static readonly ShourtcutKey BOLD = ShourtcutKey.create(false, true, false, Keys.B);
		public static readonly ShourtcutKey ITALIC = ShourtcutKey.create(false, true, false, Keys.I);
		public static readonly ShourtcutKey NEW_DOCUMENT = ShourtcutKey.create(false, true, false, Keys.N);
		public static readonly ShourtcutKey OPEN_DOCUMENT = ShourtcutKey.create(false, true, false, Keys.O);
		public static readonly ShourtcutKey SAVE_DOCUMENT = ShourtcutKey.create(false, true, false, Keys.S);
		public static readonly ShourtcutKey CLOSE_DOCUMENT = ShourtcutKey.create(false, true, false, Keys.W);
		public static readonly ShourtcutKey SELECT_ALL = ShourtcutKey.create(false, true, false, Keys.A);
		public static readonly ShourtcutKey COPY = ShourtcutKey.create(false, true, false, Keys.C);
		public static readonly ShourtcutKey PASTE = ShourtcutKey.create(false, true, false, Keys.V);
		public static readonly ShourtcutKey CUT = ShourtcutKey.create(false, true, false, Keys.X);
		public static readonly ShourtcutKey REDO = ShourtcutKey.create(false, true, false, Keys.Y);
		public static readonly ShourtcutKey UNDO = ShourtcutKey.create(false, true, false, Keys.Z);
		public static readonly ShourtcutKey PRINT = ShourtcutKey.create(false, true, false, Keys.P);
		public static readonly ShourtcutKey SEARCH = ShourtcutKey.create(false, true, false, Keys.F);
		public static readonly ShourtcutKey GOTO = ShourtcutKey.create(false, true, false, Keys.G);
		/// <summary>
		/// FONT is the only entry with alt set (Alt+E); CENTER below is Ctrl+E, so the two share a
		/// letter and are told apart only by the modifier flags.
		/// </summary>
		public static readonly ShourtcutKey FONT = ShourtcutKey.create(true, false, false, Keys.E);
		public static readonly ShourtcutKey CENTER = ShourtcutKey.create(false, true, false, Keys.E);
		public static readonly ShourtcutKey LEFT_ALIGN = ShourtcutKey.create(false, true, false, Keys.L);
		public static readonly ShourtcutKey RIGHT_ALIGN = ShourtcutKey.create(false, true, false, Keys.R);
		public static readonly ShourtcutKey JUSTIFY = ShourtcutKey.create(false, true, false, Keys.J);
		public static readonly ShourtcutKey UNDERLINE = ShourtcutKey.create(false, true, false, Keys.U);
		/// <summary>
		/// The arrow, paging, Home and End entries come in up to four variants: plain moves the
		/// caret, shift extends the selection, ctrl moves further, and ctrl+shift selects further.
		/// KeyProcessor decides which of these differ in effect.
		/// </summary>
		public static readonly ShourtcutKey KEY_UP_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Up);
		public static readonly ShourtcutKey KEY_UP_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.Up);
		public static readonly ShourtcutKey KEY_UP_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.Up);
		public static readonly ShourtcutKey KEY_UP = ShourtcutKey.create(false, false, false, Keys.Up);
		/// <summary>
		/// Plain Tab with no modifiers; Shift+Tab and Ctrl+Tab have no entry and fall through
		/// unhandled.
		/// </summary>
		public static readonly ShourtcutKey TAB = ShourtcutKey.create(false, false, false, Keys.Tab);
		/// <summary>
		/// All three space variants insert the same single space, so each needs its own entry for
		/// Shift+Space or Ctrl+Shift+Space to type a space rather than be dropped.
		/// </summary>
		public static readonly ShourtcutKey SPACEBAR_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Space);
		public static readonly ShourtcutKey SPACEBAR_WITHOUT_SHIFT = ShourtcutKey.create(false, false, false, Keys.Space);
		public static readonly ShourtcutKey SPACEBAR_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.Space);
		public static readonly ShourtcutKey RIGHT_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Right);
		public static readonly ShourtcutKey RIGHT = ShourtcutKey.create(false, false, false, Keys.Right);
		public static readonly ShourtcutKey RIGHT_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.Right);
		public static readonly ShourtcutKey RIGHT_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.Right);
		public static readonly ShourtcutKey PAGE_UP = ShourtcutKey.create(false, false, false, Keys.PageUp);
		public static readonly ShourtcutKey PAGE_UP_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.PageUp);
		public static readonly ShourtcutKey PAGE_UP_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.PageUp);
		public static readonly ShourtcutKey PAGE_DOWN = ShourtcutKey.create(false, false, false, Keys.PageDown);
		public static readonly ShourtcutKey PAGE_DOWN_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.PageDown);
		public static readonly ShourtcutKey PAGE_DOWN_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.PageDown);
		public static readonly ShourtcutKey LEFT_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Left);
		public static readonly ShourtcutKey LEFT = ShourtcutKey.create(false, false, false, Keys.Left);
		public static readonly ShourtcutKey LEFT_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.Left);
		public static readonly ShourtcutKey LEFT_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.Left);
		/// <summary>
		/// Ctrl+Insert and Shift+Insert are alternate copy and paste keys, handled the same as
		/// Ctrl+C and Ctrl+V.
		/// </summary>
		public static readonly ShourtcutKey INSERT_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.Insert);
		public static readonly ShourtcutKey INSERT_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Insert);
		public static readonly ShourtcutKey HOME_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Home);
		public static readonly ShourtcutKey HOME = ShourtcutKey.create(false, false, false, Keys.Home);
		public static readonly ShourtcutKey HOME_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.Home);
		public static readonly ShourtcutKey HOME_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.Home);
		public static readonly ShourtcutKey ENTER = ShourtcutKey.create(false, false, false, Keys.Enter);
		public static readonly ShourtcutKey ENTER_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Enter);
		public static readonly ShourtcutKey ENTER_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.Enter);
		public static readonly ShourtcutKey END_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.End);
		public static readonly ShourtcutKey END = ShourtcutKey.create(false, false, false, Keys.End);
		public static readonly ShourtcutKey END_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.End);
		public static readonly ShourtcutKey END_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.End);
		public static readonly ShourtcutKey DOWN_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Down);
		public static readonly ShourtcutKey DOWN_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.Down);
		public static readonly ShourtcutKey DOWN_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, Keys.Down);
		public static readonly ShourtcutKey DOWN = ShourtcutKey.create(false, false, false, Keys.Down);
		public static readonly ShourtcutKey DELETE = ShourtcutKey.create(false, false, false, Keys.Delete);
		/// <summary>
		/// Shift+Delete is the alternate cut key.
		/// </summary>
		public static readonly ShourtcutKey DELETE_WITH_SHIFT = ShourtcutKey.create(false, false, true, Keys.Delete);
		public static readonly ShourtcutKey BACKSPACE = ShourtcutKey.create(false, false, false, Keys.Back);
		/// <summary>
		/// The shift flag is set here, not ctrl, despite the name, so this entry matches Shift+F4,
		/// and Ctrl+F4 matches nothing.
		/// </summary>
		public static readonly ShourtcutKey F4_WITH_CTRL = ShourtcutKey.create(false, false, true, Keys.F4);
		/// <summary>
		/// As with F4_WITH_CTRL, the flag set is shift, so this matches Shift+F2.
		/// </summary>
		public static readonly ShourtcutKey F2_WITH_CTRL = ShourtcutKey.create(false, false, true, Keys.F2);
		public static readonly ShourtcutKey F5 = ShourtcutKey.create(false, false, false, Keys.F5);
		public static readonly ShourtcutKey F1 = ShourtcutKey.create(false, false, false, Keys.F1);
		public static readonly ShourtcutKey F11 = ShourtcutKey.create(false, false, false, Keys.F11);
		public static readonly ShourtcutKey F12 = ShourtcutKey.create(false, false, false, Keys.F12);
		/// <summary>
		/// Ctrl+F12 opens a document, while plain F12 saves it under a new name.
		/// </summary>
		public static readonly ShourtcutKey F12_WITH_CTRL = ShourtcutKey.create(false, true, false, Keys.F12);


		/// <summary>
		/// Holds no state; every shortcut is a static field.
		/// </summary>
		public KeyDictionary()
		{
		}
	}
}
