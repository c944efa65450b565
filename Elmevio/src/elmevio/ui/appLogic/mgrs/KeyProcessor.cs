/*
 * Turns keyboard events into editor commands by matching each special key combination against the
 * KeyDictionary constants and calling the matching operation. The full processKey reads from the
 * model, once per event, whether the logic option is logic or none. It passes ordinary characters
 * to logicMM only in the logic case and hands special keys to a long if-else chain where the first
 * matching branch runs and most branches also require the logic flag. A second, smaller processKey
 * ignores ordinary keys and reacts only to print and two close combinations. Document actions go
 * through run, which checks the action's enabled flag, whereas Proc callbacks are run directly.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.ui.appLogic.mgrs.operations;
using elmevio.ui.compLib.@base;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	public class KeyProcessor
	{
		/// <summary>
		/// Callers supply every collaborator and callback; the class keeps no state between calls,
		/// so each event is judged only on its own modifiers and the current logic option.
		/// </summary>
		public static void processKey(LogicCmd.MMIntf logicMM, Model logicM, ELKeyboardEvent evt, SimpleOperations simpleOperations,
			CutAndPasteOperations cutAndPasteOps, DocumentMgr docMgr, Proc searchProc, Proc printProc, Proc gotoProc,
			Proc printPreviewProc, Proc insertChartProc, Proc changeFontProc, Action refreshAction, Proc showHelpProc)
		{
			// Computed once before dispatch so the ordinary and special paths see the same answer;
			// it throws when the model holds an option that is neither logic nor none, even for
			// keys such as F1 that would not need it.
			bool isLogic = isLogicOptionIsLogic(logicM);

			if(evt.isOrdinary())
			{
				// With the option set to none, typed characters are dropped without any effect.
				if(isLogic)
					logicMM.processKey(evt.asOrdinary());
			}
			else if(evt.isSpecial())
			{
				// The flag order alt, ctrl, shift matches the one used to build the KeyDictionary
				// constants, so eq can compare them; for Ctrl+Shift+Right the event yields
				// create(false, true, true, Right), which equals RIGHT_WITH_CTRL_SHIFT and selects
				// to the next word.
				ShourtcutKey shortcutKey = ShourtcutKey.create(evt.asSpecial().getAlt(), evt.asSpecial().getCtrl(),	evt.asSpecial().getShift(), evt.asSpecial().getKey());
				procesSpecialKey(logicMM, simpleOperations, cutAndPasteOps, docMgr, searchProc, printProc, gotoProc, printPreviewProc, insertChartProc, changeFontProc, refreshAction, showHelpProc, shortcutKey, isLogic);
			}
			else
				throw Err.err();
		}

		/// <summary>
		/// Reduced handler: ordinary keys fall into an empty branch and are ignored, and only
		/// special keys reach the print and close checks.
		/// </summary>
		public static void processKey(ELKeyboardEvent evt, Proc printProc, Proc exitProc)
		{
			if(evt.isOrdinary())
			{
			}
			else if(evt.isSpecial())
			{
				ShourtcutKey shortcutKey = ShourtcutKey.create(evt.asSpecial().getAlt(), evt.asSpecial().getCtrl(), evt.asSpecial().getShift(), evt.asSpecial().getKey());
				procesSpecialKey(shortcutKey, printProc, exitProc);
			}
			else
				throw Err.errM(evt);
		}

		/// <summary>
		/// Checks print first, then CLOSE_DOCUMENT, then F4_WITH_CTRL; both close constants run
		/// exitProc, and nothing here consults a logic option.
		/// </summary>
		private static void procesSpecialKey(ShourtcutKey shortcutKey, Proc printProc, Proc exitProc)
		{
			if(shortcutKey.eq(KeyDictionary.PRINT))
			{
				printProc.run();
			}
			else
			if(shortcutKey.eq(KeyDictionary.CLOSE_DOCUMENT))
			{
				exitProc.run();
			}
			else
			if(shortcutKey.eq(KeyDictionary.F4_WITH_CTRL))
			{
				exitProc.run();
			}
		}

		private static void procesSpecialKey(LogicCmd.MMIntf logicMM, SimpleOperations operationsLogic, CutAndPasteOperations cutAndPasteOps,
			DocumentMgr docMgr, Proc searchProc, Proc printProc, Proc gotoProc, Proc printPreviewProc, Proc insertChartProc, Proc changeFontProc,
			Action refreshAction, Proc showHelpProc, ShourtcutKey shortcutKey, bool isLogic)
		{
			// Every test is chained with else, so the first match ends dispatch; a key whose
			// branch requires isLogic falls through when isLogic is false, matches nothing later,
			// and the event has no effect.
			if(shortcutKey.eq(KeyDictionary.SELECT_ALL) && isLogic)
			{
				logicMM.selectAll();
			}
			else
			if(shortcutKey.eq(KeyDictionary.COPY) && isLogic)
			{
				cutAndPasteOps.doCopy();
			}
			else
			if(shortcutKey.eq(KeyDictionary.PASTE) && isLogic)
			{
				cutAndPasteOps.doPaste(false);
			}
			else
			if(shortcutKey.eq(KeyDictionary.UNDO) && isLogic)
			{
				logicMM.undo();
			}
			else
			if(shortcutKey.eq(KeyDictionary.REDO) && isLogic)
			{
				logicMM.redo();
			}
			else
			if(shortcutKey.eq(KeyDictionary.NEW_DOCUMENT))
			{
				// New and open (open is also reached via F12_WITH_CTRL) are the document commands
				// without an isLogic guard, so they work while the logic option is none.
				run(docMgr.newGrsAction);
			}
			else
			if(shortcutKey.eq(KeyDictionary.PRINT) && isLogic)
			{
				printProc.run();
			}
			else
			if(shortcutKey.eq(KeyDictionary.OPEN_DOCUMENT))
			{
				run(docMgr.openGrsAction);
			}
			else
			if(shortcutKey.eq(KeyDictionary.F12_WITH_CTRL))
			{
				run(docMgr.openGrsAction);
			}
			else
			if(shortcutKey.eq(KeyDictionary.SAVE_DOCUMENT) && isLogic)
			{
				run(docMgr.saveGrsAction);
			}
			else
			if(shortcutKey.eq(KeyDictionary.F12) && isLogic)
			{
				// The save-as action may be absent; the null check skips it rather than passing
				// null to run.
				Action act = docMgr.saveAsGrsActionOrNull;

				if(act != null)
					run(act);
			}
			else
			if(shortcutKey.eq(KeyDictionary.F2_WITH_CTRL) && isLogic)
			{
				printPreviewProc.run();
			}
			else
			if(shortcutKey.eq(KeyDictionary.FONT) && isLogic)
			{
				changeFontProc.run();
			}
			else
			if(shortcutKey.eq(KeyDictionary.F11) && isLogic)
			{
				insertChartProc.run();
			}
			else
			if(shortcutKey.eq(KeyDictionary.F5) && isLogic)
			{
				// F5 goes through run, so a disabled refresh action is skipped; the Proc callbacks
				// in this chain run with no such check.
				run(refreshAction);
			}
			else
			if(shortcutKey.eq(KeyDictionary.F1))
			{
				// Help runs regardless of the logic option.
				showHelpProc.run();
			}
			else
			if(shortcutKey.eq(KeyDictionary.CLOSE_DOCUMENT) && isLogic)
			{
				// CLOSE_DOCUMENT and F4_WITH_CTRL both close the document through the same action.
				run(docMgr.closeGrsAction);
			}
			else
			if(shortcutKey.eq(KeyDictionary.F4_WITH_CTRL) && isLogic)
			{
				run(docMgr.closeGrsAction);
			}
			else
			if(shortcutKey.eq(KeyDictionary.CUT) && isLogic)
			{
				cutAndPasteOps.doCut();
			}
			else
			if(shortcutKey.eq(KeyDictionary.BOLD) && isLogic)
			{
				operationsLogic.changeBoldStyle();
			}
			else
			if(shortcutKey.eq(KeyDictionary.ITALIC) && isLogic)
			{
				operationsLogic.changeItalicStyle();
			}
			else
			if(shortcutKey.eq(KeyDictionary.UNDERLINE) && isLogic)
			{
				operationsLogic.changeUnderlineStyle();
			}
			else
			if(shortcutKey.eq(KeyDictionary.LEFT_ALIGN) && isLogic)
			{
				operationsLogic.alignLeft();
			}
			else
			if(shortcutKey.eq(KeyDictionary.RIGHT_ALIGN) && isLogic)
			{
				operationsLogic.alignRight();
			}
			else
			if(shortcutKey.eq(KeyDictionary.CENTER) && isLogic)
			{
				operationsLogic.alignCenter();
			}
			else
			if(shortcutKey.eq(KeyDictionary.JUSTIFY) && isLogic)
			{
				operationsLogic.justify();
			}
			else
			if(shortcutKey.eq(KeyDictionary.KEY_UP_WITH_SHIFT) && isLogic)
			{
				// KEY_UP_WITH_SHIFT and KEY_UP_WITH_CTRL_SHIFT both extend the selection upward,
				// and KEY_UP_WITH_CTRL moves like plain Up; unlike Left and Right, Up and Down
				// have no word-sized step.
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createUp()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.KEY_UP_WITH_CTRL_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createUp()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.KEY_UP) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createUp()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.KEY_UP_WITH_CTRL) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createUp()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.TAB) && isLogic)
			{
				// Tab inserts a horizontal-tab paragraph element through processParElem instead of
				// passing a character to processKey.
				logicMM.processParElem(ParElem.createHTab());
			}
			else
			if(shortcutKey.eq(KeyDictionary.SPACEBAR_WITH_SHIFT) && isLogic)
			{
				// All three spacebar variants insert the same single space through processKey.
				logicMM.processKey(" ");
			}
			else
			if(shortcutKey.eq(KeyDictionary.SPACEBAR_WITHOUT_SHIFT) && isLogic)
			{
				logicMM.processKey(" ");
			}
			else
			if(shortcutKey.eq(KeyDictionary.SPACEBAR_WITH_CTRL_SHIFT) && isLogic)
			{
				logicMM.processKey(" ");
			}
			else
			if(shortcutKey.eq(KeyDictionary.RIGHT_WITH_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createRight()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.RIGHT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createRight()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.RIGHT_WITH_CTRL_SHIFT) && isLogic)
			{
				// With Ctrl, Right and Left step by word; with Ctrl+Shift they step by word and
				// also extend the selection.
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createNextWord()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.RIGHT_WITH_CTRL) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createNextWord()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.PAGE_UP) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createPageUp()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.PAGE_UP_WITH_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPageUp()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.PAGE_UP_WITH_CTRL_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPageUp()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.PAGE_DOWN) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createPageDown()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.PAGE_DOWN_WITH_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPageDown()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.PAGE_DOWN_WITH_CTRL_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPageDown()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.LEFT_WITH_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createLeft()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.LEFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createLeft()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.LEFT_WITH_CTRL) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createPrevWord()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.LEFT_WITH_CTRL_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPrevWord()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.INSERT_WITH_CTRL) && isLogic)
			{
				// Ctrl+Insert and Shift+Insert repeat the copy and paste calls used for Ctrl+C and
				// Ctrl+V.
				cutAndPasteOps.doCopy();
			}
			else
			if(shortcutKey.eq(KeyDictionary.INSERT_WITH_SHIFT) && isLogic)
			{
				cutAndPasteOps.doPaste(false);
			}
			else
			if(shortcutKey.eq(KeyDictionary.HOME_WITH_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createHome()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.HOME_WITH_CTRL) && isLogic)
			{
				// Ctrl+Home and Ctrl+End move to the document's begin and end, while plain Home
				// and End use the Home and End moves.
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createDocBegin()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.HOME_WITH_CTRL_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createDocBegin()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.HOME) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createHome()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.ENTER) && isLogic)
			{
				// Enter, Shift+Enter and Ctrl+Enter create a new line, a Br element and a page
				// break element respectively.
				logicMM.processParElem(ParElem.createNewLine());
			}
			else
			if(shortcutKey.eq(KeyDictionary.ENTER_WITH_SHIFT) && isLogic)
			{
				logicMM.processParElem(ParElem.createBr());
			}
			else
			if(shortcutKey.eq(KeyDictionary.ENTER_WITH_CTRL) && isLogic)
			{
				logicMM.processParElem(ParElem.createPageBr());
			}
			else
			if(shortcutKey.eq(KeyDictionary.END) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createEnd()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.END_WITH_CTRL) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createDocEnd()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.END_WITH_CTRL_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createDocEnd()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.END_WITH_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createEnd()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.DOWN) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createDown()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.DOWN_WITH_CTRL) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createDown()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.DOWN_WITH_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createDown()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.DOWN_WITH_CTRL_SHIFT) && isLogic)
			{
				logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createDown()));
			}
			else
			if(shortcutKey.eq(KeyDictionary.DELETE) && isLogic)
			{
				logicMM.processDelete();
			}
			else
			if(shortcutKey.eq(KeyDictionary.DELETE_WITH_SHIFT) && isLogic)
			{
				// Shift+Delete cuts through the clipboard operations rather than calling
				// processDelete.
				cutAndPasteOps.doCut();
			}
			else
			if(shortcutKey.eq(KeyDictionary.BACKSPACE) && isLogic)
			{
				logicMM.processBackspace();
			}
			else
			if(shortcutKey.eq(KeyDictionary.SEARCH) && isLogic)
			{
				searchProc.run();
			}
			else
			if(shortcutKey.eq(KeyDictionary.GOTO))
			{
				// GOTO is matched without the isLogic condition but runs the callback only when
				// isLogic is true; as the last branch, the outcome without logic is the same as no
				// match.
				if(isLogic)
					gotoProc.run();
			}
		}

		private static void run(Action act)
		{
			// The handler runs only when the action's enabled value equals the Java Boolean TRUE;
			// a disabled action makes the shortcut do nothing.
			if(act.enabled.get().Equals(java.lang.Boolean.TRUE))
				act.handler.run();
		}

		private static bool isLogicOptionIsLogic(Model logicM)
		{
			// The model's value must be an ExtLogic, or the cast throws InvalidCastException.
			LogicOption lo = ((ExtLogic)logicM.get()).getLogicOption();
			bool ret;

			// Only the logic and none variants are recognized; any other option raises Err.err(),
			// so a new variant needs a case here.
			if(lo.isLogic())
				ret = true;
			else if(lo.isNone())
				ret = false;
			else
				throw Err.err();

			return ret;
		}
	}
}
