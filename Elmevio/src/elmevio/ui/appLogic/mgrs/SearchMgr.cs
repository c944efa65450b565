/*
 * Wires a Ctrl+F search command to a search dialog and runs the search that dialog hands back. The
 * constructor builds showSearchDialogAction, whose handler opens SearchDialog and passes it a
 * FindProc as its callback. FindProc first asks func whether the text exists at all. It shows an
 * error box when the answer is null and an information box when it is false, and only on true
 * passes the parameters on to logicMM.find. The nested procs hold an owner reference to reach the
 * manager's private fields and dialogs.
 */
using ocean.common;
using ocean.models;
using static elmevio.logic.intf.appliers.LogicCmd;
using elmevio.logic.intf.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.resources;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.lang;

namespace elmevio.ui.appLogic.mgrs {
    public class SearchMgr {
        private readonly ParentComp pc;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly SearchFunc func;
        private readonly MMIntf logicMM;
        public readonly Action showSearchDialogAction;

		public SearchMgr(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, 
		Model /* of boolean */ enabled, SearchFunc func, MMIntf logicMM) {
			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.func = func;
			this.logicMM = logicMM;

			// The action shows image index 86 and the search menu label, has no selected model,
			// and takes its enabled state from the model passed in.
			showSearchDialogAction = createAction(
				doShowSearchDialogProc(), 86, dictionary.getSearchMenu(),
				null, enabled, Shortcut.createCtrlF()); 
        }

        /// <summary>
        /// SearchDialog receives this proc as the callback that gets the chosen SearchParams.
        /// </summary>
        private ArgProc /* of SearchParams */ doFindProc() {
            ArgProc /* of SearchParams */ result =  new FindProc(this);

            return result;
        }

        private Proc doShowSearchDialogProc() {
            Proc result =  new ShowSearchDialogProc(this);

            return result;
        }

        private void showInfoDialog(Model /* of string */ msgM) {
            appLogic.dialogs.MsgBox.show(pc, cFactory,
                appLogic.dialogs.MsgBoxIcon.createINFORMATION(), 
                dictionary.getMessageInformation(),
                msgM,
                appLogic.dialogs.ButtonsConsts.OK,
                dictionary);
        }

        private void showErrorDialog(Model /* of string */ msgM) {
            appLogic.dialogs.MsgBox.show(pc, cFactory,
                appLogic.dialogs.MsgBoxIcon.createERROR(),
                dictionary.getMessageError(),
                msgM,
                appLogic.dialogs.ButtonsConsts.OK,
                dictionary);
        }

		/// <summary>
		/// An image of -1 means no image, so ImageHelper.EMPTY is used; any other value is looked
		/// up through ImageHelper.getImage. selectedOrNull may be null, as the constructor passes.
		/// </summary>
		public static Action createAction(Proc handle, int image, 
			Model labelM, Model selectedOrNull, 
			Model /* of boolean */ enabled, Shortcut shortcut) {

			ImageOption io;
			if(image == -1)
				io = ImageHelper.EMPTY;
			else
				io = ImageHelper.getImage(image);

			return new Action(handle, io, shortcut, labelM, enabled, selectedOrNull);
		}

        public class FindProc : ArgProc {
            private SearchMgr owner;
                public virtual void run(object /* of SearchParams */ arg) {
                    SearchParams sp = (SearchParams)arg;
                    // tryIsFound returns a boxed Boolean that may be null, which gives three
                    // outcomes: null is reported as an internal error, false as not found, and
                    // true goes on to the find.
                    java.lang.Boolean found = owner.func.tryIsFound(sp.getText(),
                                sp.getDirFwd(), sp.getCaseSens(), sp.getSearchInData());
                    if(found == null) {
                        owner.showErrorDialog(owner.dictionary.getInternalError());
                        return;
                    }
                    if(!found.booleanValue()) {
                        owner.showInfoDialog(owner.dictionary.getSearchNotFound());
                        return;
                    }
                    // Only a confirmed hit reaches logicMM.find, so the logic side is asked to
                    // move only to text that func reported as present.
                    owner.logicMM.find(sp);
                }

                public FindProc(SearchMgr owner) {this.owner = owner;}
        }

        public class ShowSearchDialogProc : Proc {
            private SearchMgr owner;
                public virtual void run() {
                    SearchDialog.show(owner.pc, owner.cFactory,
                        owner.doFindProc(), owner.dictionary);
                }

                public ShowSearchDialogProc(SearchMgr owner) {this.owner = owner;}
        }
    }
}
