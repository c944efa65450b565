/*
 * Defines a fixed table of keyboard shortcuts as shared static ShourtcutKey values, each built
 * from three modifier flags plus one key. KeyProcessor builds a ShourtcutKey from each incoming
 * special keyboard event in the same flag order and compares it with these fields through eq, so
 * the fields act as the patterns its dispatch chain matches against. The class holds no mutable
 * state: the fields are readonly, created once when the class is initialized, and instances carry
 * nothing. Letter shortcuts use SpecialKey.createOrdinary with a one-character lowercase string,
 * while navigation, editing and function keys use dedicated SpecialKey factories.
 */
using System.Windows.Forms;
using ocean.common;
using elmevio.logic.intf.types;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Holder of constants only; every useful member is static, so code refers to
	/// KeyDictionary.NAME rather than to an instance.
	/// </summary>
	public class KeyDictionary
	{
		/// <summary>
		/// ShourtcutKey.create takes its flags in the order alt, ctrl, shift, then the key, which
		/// is the order KeyProcessor reads getAlt, getCtrl and getShift from an event, so (false,
		/// true, false, "b") here is Ctrl+B. Swapping two flags changes which key combination the
		/// constant matches.
		/// </summary>
		public static readonly ShourtcutKey BOLD = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("b"));
		public static readonly ShourtcutKey ITALIC = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("i"));
		/// <summary>
		/// The new, open, save and close document commands and the clipboard, undo, redo, print,
		/// search and goto shortcuts down to GOTO all use the Ctrl-only pattern with a letter key.
		/// </summary>
		public static readonly ShourtcutKey NEW_DOCUMENT = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("n"));
		public static readonly ShourtcutKey OPEN_DOCUMENT = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("o"));
		public static readonly ShourtcutKey SAVE_DOCUMENT = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("s"));
		public static readonly ShourtcutKey CLOSE_DOCUMENT = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("w"));
		public static readonly ShourtcutKey SELECT_ALL = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("a"));
		public static readonly ShourtcutKey COPY = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("c"));
		public static readonly ShourtcutKey PASTE = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("v"));
		public static readonly ShourtcutKey CUT = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("x"));
		public static readonly ShourtcutKey REDO = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("y"));
		public static readonly ShourtcutKey UNDO = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("z"));
		public static readonly ShourtcutKey PRINT = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("p"));
		public static readonly ShourtcutKey SEARCH = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("f"));
		public static readonly ShourtcutKey GOTO = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("g"));
		/// <summary>
		/// FONT and CENTER share the letter "e" and differ only in the modifier: FONT sets the
		/// first flag (Alt) and CENTER the second (Ctrl), so Alt+E and Ctrl+E compare unequal under
		/// eq and reach different branches in KeyProcessor.
		/// </summary>
		public static readonly ShourtcutKey FONT = ShourtcutKey.create(true, false, false, SpecialKey.createOrdinary("e"));
		public static readonly ShourtcutKey CENTER = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("e"));
		public static readonly ShourtcutKey LEFT_ALIGN = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("l"));
		public static readonly ShourtcutKey RIGHT_ALIGN = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("r"));
		public static readonly ShourtcutKey JUSTIFY = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("j"));
		public static readonly ShourtcutKey UNDERLINE = ShourtcutKey.create(false, true, false, SpecialKey.createOrdinary("u"));
		/// <summary>
		/// Navigation keys come in families of up to four variants (plain, Shift, Ctrl,
		/// Ctrl+Shift); KeyProcessor maps the Shift forms to selecting caret moves and the plain
		/// forms to simple moves, and a combination not declared here, such as Alt+Up, matches no
		/// branch.
		/// </summary>
		public static readonly ShourtcutKey KEY_UP_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createUp());
		public static readonly ShourtcutKey KEY_UP_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createUp());
		public static readonly ShourtcutKey KEY_UP_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createUp());
		public static readonly ShourtcutKey KEY_UP = ShourtcutKey.create(false, false, false, SpecialKey.createUp());
		/// <summary>
		/// Tab is declared only without modifiers, so Shift+Tab or Ctrl+Tab match none of these
		/// constants.
		/// </summary>
		public static readonly ShourtcutKey TAB = ShourtcutKey.create(false, false, false, SpecialKey.createTab());
		/// <summary>
		/// Three spacebar variants are declared, and KeyProcessor handles each of them as a special
		/// key that inserts one space; Ctrl+Space alone has no constant.
		/// </summary>
		public static readonly ShourtcutKey SPACEBAR_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createSpacebar());
		public static readonly ShourtcutKey SPACEBAR_WITHOUT_SHIFT = ShourtcutKey.create(false, false, false, SpecialKey.createSpacebar());
		public static readonly ShourtcutKey SPACEBAR_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createSpacebar());
		public static readonly ShourtcutKey RIGHT_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createRight());
		public static readonly ShourtcutKey RIGHT = ShourtcutKey.create(false, false, false, SpecialKey.createRight());
		public static readonly ShourtcutKey RIGHT_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createRight());
		public static readonly ShourtcutKey RIGHT_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createRight());
		public static readonly ShourtcutKey PAGE_UP = ShourtcutKey.create(false, false, false, SpecialKey.createPageUp());
		public static readonly ShourtcutKey PAGE_UP_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createPageUp());
		public static readonly ShourtcutKey PAGE_UP_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createPageUp());
		public static readonly ShourtcutKey PAGE_DOWN = ShourtcutKey.create(false, false, false, SpecialKey.createPageDown());
		public static readonly ShourtcutKey PAGE_DOWN_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createPageDown());
		public static readonly ShourtcutKey PAGE_DOWN_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createPageDown());
		public static readonly ShourtcutKey LEFT_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createLeft());
		public static readonly ShourtcutKey LEFT = ShourtcutKey.create(false, false, false, SpecialKey.createLeft());
		public static readonly ShourtcutKey LEFT_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createLeft());
		public static readonly ShourtcutKey LEFT_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createLeft());
		/// <summary>
		/// Ctrl+Insert and Shift+Insert sit alongside Ctrl+C and Ctrl+V; KeyProcessor sends each
		/// pair to the same copy and paste calls.
		/// </summary>
		public static readonly ShourtcutKey INSERT_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createInsert());
		public static readonly ShourtcutKey INSERT_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createInsert());
		public static readonly ShourtcutKey HOME_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createHome());
		public static readonly ShourtcutKey HOME = ShourtcutKey.create(false, false, false, SpecialKey.createHome());
		public static readonly ShourtcutKey HOME_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createHome());
		public static readonly ShourtcutKey HOME_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createHome());
		/// <summary>
		/// Enter has three variants, which KeyProcessor turns into three different paragraph
		/// elements.
		/// </summary>
		public static readonly ShourtcutKey ENTER = ShourtcutKey.create(false, false, false, SpecialKey.createEnter());
		public static readonly ShourtcutKey ENTER_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createEnter());
		public static readonly ShourtcutKey ENTER_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createEnter());
		public static readonly ShourtcutKey END_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createEnd());
		public static readonly ShourtcutKey END = ShourtcutKey.create(false, false, false, SpecialKey.createEnd());
		public static readonly ShourtcutKey END_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createEnd());
		public static readonly ShourtcutKey END_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createEnd());
		public static readonly ShourtcutKey DOWN_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createDown());
		public static readonly ShourtcutKey DOWN_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createDown());
		public static readonly ShourtcutKey DOWN_WITH_CTRL_SHIFT = ShourtcutKey.create(false, true, true, SpecialKey.createDown());
		public static readonly ShourtcutKey DOWN = ShourtcutKey.create(false, false, false, SpecialKey.createDown());
		/// <summary>
		/// Delete and Shift+Delete are separate constants because KeyProcessor treats the shifted
		/// form as a cut rather than a delete.
		/// </summary>
		public static readonly ShourtcutKey DELETE = ShourtcutKey.create(false, false, false, SpecialKey.createDelete());
		public static readonly ShourtcutKey DELETE_WITH_SHIFT = ShourtcutKey.create(false, false, true, SpecialKey.createDelete());
		public static readonly ShourtcutKey BACKSPACE = ShourtcutKey.create(false, false, false, SpecialKey.createBackspace());
		public static readonly ShourtcutKey F4_WITH_CTRL = ShourtcutKey.create(false, false, true, SpecialKey.createF4());
		public static readonly ShourtcutKey F2_WITH_CTRL = ShourtcutKey.create(false, false, true, SpecialKey.createF2());
		/// <summary>
		/// Function keys without a modifier match only when the event carries no alt, ctrl or shift
		/// flag; F12 and F12_WITH_CTRL differ only in the Ctrl flag and lead to save-as and open
		/// respectively.
		/// </summary>
		public static readonly ShourtcutKey F5 = ShourtcutKey.create(false, false, false, SpecialKey.createF5());
		public static readonly ShourtcutKey F1 = ShourtcutKey.create(false, false, false, SpecialKey.createF1());
		public static readonly ShourtcutKey F11 = ShourtcutKey.create(false, false, false, SpecialKey.createF11());
		public static readonly ShourtcutKey F12 = ShourtcutKey.create(false, false, false, SpecialKey.createF12());
		public static readonly ShourtcutKey F12_WITH_CTRL = ShourtcutKey.create(false, true, false, SpecialKey.createF12());


		/// <summary>
		/// The constructor does nothing; since the class has no instance fields, no instance is
		/// needed to reach the shortcuts.
		/// </summary>
		public KeyDictionary()
		{
		}
	}
}
