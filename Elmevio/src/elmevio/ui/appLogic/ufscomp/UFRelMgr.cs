/*
 * Adds, edits and removes the user-defined relations of the schema held in the logic model. Add
 * and edit open UFRelDialog with names and privileges read fresh from the current ExtLogic on each
 * call, then send a non-null dialog result to the logic model manager. A null result ends the call
 * with no change.
 */
using System;
using elmevio.logic.intf.appliers;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.lang;
using ocean.models;
using elmevio.ui.appLogic.resources;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.ufn.helpers;

namespace elmevio.ui.appLogic.ufscomp {

	public class UFRelMgr {
		private readonly ParentComp	pc;
		private readonly CompsFactory cf;
		private readonly ErrorDialog errDialog;
		private readonly Dictionary dictionary;
		private readonly Model docM;
		private readonly Model	logicM;
		private readonly LogicCmd.MMIntf logicMM;


		public UFRelMgr(Model docM, Model logicM, LogicCmd.MMIntf	logicMM,
				ParentComp pc, CompsFactory cf, ErrorDialog errDialog,
				Dictionary dictionary) {
			this.docM		= docM;
			this.logicM		= logicM;
			this.logicMM	= logicMM;
			this.pc			= pc;
			this.cf			= cf;
			this.errDialog	= errDialog;
			this.dictionary	= dictionary;
		}

		public virtual void 	addUserDefRel(		EntityRef 			elem) {
			UFUserDefRel	userDefRel		= UFRelDialog.tryShowDialog(pc, 
					cf, errDialog, docM, this.getUfn(), elem, this.tryGetPrivileges(), dictionary);
			// A null result means the dialog gave back no relation, so nothing is added.
			if(userDefRel == null)
				return;
			
			logicMM.addUserDefRel(userDefRel);
		}

		private UFNames getUfn() {
			ExtLogic logic = (ExtLogic) logicM.get();
			UFSchema ufs = logic.getUfs();
			UFNames ufn = UFNHelpers.getEnhancedUFNames(ufs);
			return ufn;
		}

		public virtual void 	removeUserDefRel(	string 				ident) {
			logicMM.removeUserDefRel(ident);
		}

		public virtual void 	editUserDefRel(		string 				ident) {
			ExtLogic		x				= (ExtLogic) logicM.get();
			// The lookup runs against the schema's current list; an unknown ident returns without
			// opening the dialog.
			UFUserDefRel	userDefRel		= tryFindUserDefRel(ident, x.getUfs().getUserDefRels());
			if (userDefRel == null)
				return;
			
			userDefRel	= UFRelDialog.tryShowDialog(pc, cf,
					errDialog, docM, this.getUfn(), userDefRel, this.tryGetPrivileges(), dictionary);
			if(userDefRel == null)
				return;
			
			// The opened relation's ident is put back on the dialog result, and the returned value
			// is kept, so setUserDefRel targets the relation that was opened.
			userDefRel	= userDefRel.setIdent(ident);			
			logicMM.setUserDefRel(userDefRel);
		}

		private static UFUserDefRel tryFindUserDefRel(string ident, UFUserDefRelArray userDefRels) {
			// Linear scan returning the first match, so with duplicate idents only the earliest is
			// edited.
			for (int i = 0; i < userDefRels.size(); i++) {
				UFUserDefRel	u	= userDefRels.get(i);
				if (eqStr(u.getIdent(), ident))
					return u;
			}
			return null;
		}

		private SchemaPrivileges tryGetPrivileges() {
			SchemaPrivileges	privileges	= ((ExtLogic) logicM.get()).getUfs().tryGetPrivileges();
			return privileges;
		}


		private static bool eqStr(string s1, string s2) {
			// Case-sensitive ordinal comparison; a null s1 throws NullReferenceException.
			return s1.Equals(s2);
		}

	} //class
} //package
