/*
 * Offers a menu action that turns the currently selected global expression into a new user-defined
 * expression on its entity. Running the action reads the logic and document models, extracts a
 * candidate expression, and inlines local references through the current environment. It then asks
 * for a name in a modal OK/Cancel dialog, which is seeded with the first free prefix-plus-number
 * name. On OK the named candidate gets an unused attribute, chosen against the schema extended
 * with the existing user-defined expressions, and is handed to the logic command interface.
 * Missing logic, a missing or unusable expression, or Cancel ends the run with no change.
 */
using System;

using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.ufn;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.ufscomp
{
	public class UFExprWizard
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cf;
		private readonly Dictionary dictionary;
		private readonly Model enabled;
		private readonly Model docM;
		private readonly Model logicM;
		/// <summary>
		/// Receives the finished expressions; the wizard only reads logicM, through get().
		/// </summary>
		private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		private readonly Model optionsM;
		private readonly elmevio.ui.appLogic.intf.ExprTextFunc exprTextFunc;
		private readonly elmevio.ui.appLogic.intf.ExpressionFunc exprFunc;
		/// <summary>
		/// Built once in the constructor, so its label and enabled models stay fixed for the
		/// wizard's lifetime.
		/// </summary>
		public readonly elmevio.ui.compLib.@base.Action addUFExprAction;

		private readonly RSQueryExtractorIntf queryExtractor;

		public UFExprWizard(
			Model docM,
			Model logicM, elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM,
			ParentComp pc, CompsFactory cf,
			Model optionsM, Model enabled,
			elmevio.ui.appLogic.intf.ExprTextFunc exprTextFunc,
			elmevio.ui.appLogic.intf.ExpressionFunc exprFunc,
			Dictionary dictionary)
		{
			this.docM = docM;
			this.logicM = logicM;
			this.logicMM = logicMM;
			this.pc = pc;
			this.cf = cf;
			this.enabled = enabled;
			this.optionsM = optionsM;
			this.exprTextFunc = exprTextFunc;
			this.exprFunc = exprFunc;
			this.dictionary = dictionary;
			this.queryExtractor =
				LogicFactory.createQueryExtractor(
				);
			// Must come after every field assignment: building the action builds the enabled
			// model, which captures the enabled and optionsM fields.
			this.addUFExprAction = getAddUFExprAction();
		}

		private elmevio.ui.compLib.@base.Action getAddUFExprAction()
		{
			// Index -1 makes createAction use no icon.
			return createAction(getAddUFExprProc(),
				dictionary.getUfexprWizardSimpleMenu(), -1);
		}

		private Proc getAddUFExprProc()
		{
			return new AddUFExprProc(this);
		}
		

		private elmevio.ui.compLib.@base.Action createAction(Proc proc, Model labelM, int i)
		{
			ImageOption img = ImageOption.createNone();
			// Negative indexes mean no image; only zero or above loads a framework image.
			if (i >= 0)
			{
				img = ImageOption.createImage(FrameworkCreator.createImage(i));
			}
			return new elmevio.ui.compLib.@base.Action(proc, img, Shortcut.createNone() , labelM,
				getAddUFEXprEnabledModel(), null /*settings*/
			);
		}

		private Model getAddUFEXprEnabledModel()
		{
			// The filter receives the current values of both models in this order, the enabled
			// flag first and the options second.
			return new MultiFilterModel(new Model[] { enabled, optionsM },new AddUFExprEnabledFilter(this) );
		}

		private void doSimpleWizard()
		{
			ExtLogic logEx =
				(ExtLogic) logicM.
					get();
			// With no logic loaded there is nothing to attach the expression to, so the action
			// returns without doing anything.
			Logic lo = tryGetLogic(logEx.getLogicOption());
			if (lo == null) return;
			elmevio.odl.intf.types.erschema.ERSchema er = getERSchema();
			ExprWithEnvs ee = exprFunc.tryGetExprWithEnvs();
			if (ee == null) return;
			UFNames ufn = UFNHelpers.getEnhancedUFNames(logEx.getUfs());
			UFPotExprs exprs = UFPotExprs.EMPTY;
			// A null candidate ends the wizard before any dialog appears.
			UFPotExpr potExpr = tryGetUFPotExpr(er, ee);
			if (potExpr == null) return;
			// this is importnat:
			potExpr = expand(potExpr, er);
			// Runs the reduced dialog (fullDialog false); Cancel returns null and ends the wizard.
			potExpr = tryShowDialog(potExpr, ufn
				, logEx.getUfs().getExprs() // ufExprs
				, false //fullDialog
				);
			if (potExpr == null) return;

			exprs = exprs.add(potExpr);
			er = UFNFactory.createUFExprs().addUFExprs(er, logEx.getUfs().getExprs()); 
			 // This is to use already created ufexprs during name generation
			exprs = setUniqueAttrs(exprs, er);
			// Only the single dialog result is passed, because exprs started empty and received
			// just that one candidate.
			logicMM.addUFExprs(exprs);
		}

		private UFPotExpr expand(UFPotExpr ufPotExpr, elmevio.odl.intf.types.erschema.ERSchema er)
		{
			// This is to replace locals with ids
			elmevio.odl.intf.types.query.ExtendedEnv env = exprTextFunc.tryGetCurrentExprEnv();
			UFPotExpr ret;
			// Without a current environment there is nothing to inline against, so the candidate
			// is kept unchanged.
			if (env == null)
			{
				ret = ufPotExpr;
			}
			else
			{
				ValueExpr ve = exprFunc.inline(ufPotExpr.getExpr(), env, er);
				ret = ufPotExpr.setExpr(ve);
			}
			return ret;
		}

		private UFPotExpr tryGetUFPotExpr(
			elmevio.odl.intf.types.erschema.ERSchema schema, ExprWithEnvs exprWithEnvs)
		{
			ValueExpr expr = tryGetExpr(exprWithEnvs.getExpr());
			if (expr == null) return null;
			ExtLogic logEx =
				(ExtLogic) logicM.
					get();
			Logic lo = tryGetLogic(logEx.getLogicOption());
			if (lo == null) return null;
			// Extraction uses the logic's entity stack; a null result ends the wizard.
			return UFNFactory.create().tryExtract(schema, expr, exprWithEnvs.getEnv(),
				lo.getEntityStack()
				);
		}

		/// <summary>
		/// Accepts only a global kind wrapped with an id and returns its value expression. A local
		/// or error kind with an id, or a base reference, gives null. A bare global, local or error
		/// expression without an id throws, as does any other variant.
		/// </summary>
		private ValueExpr tryGetExpr(elmevio.reportschema.ExprHolder holder)
		{
			if (holder.isExpr())
			{
				elmevio.reportschema.document.Expr expr = holder.asExpr().getExpr();
				if (expr.isExprWithId())
				{
					elmevio.reportschema.document.ExprKind kind = expr.asExprWithId().getExpr();
					if (kind.isGlobal())
					{
						return kind.asGlobal().getExpr().getExpr();
					}
					else if (kind.isLocal() || kind.isError())
					{
						return null;
					}
					else
					{
						throw Err.errM(kind);
					}
				}
				else if (expr.isGlobal() || expr.isLocal() || expr.isError())
				{
					throw Err.err();
				}
				else
				{
					throw Err.errM(expr);
				}
			}
			else if (holder.isBaseRef())
			{
				return null;
			}
			else
			{
				throw Err.errM(holder);
			}
		}

		private UFPotExprs setUniqueAttrs(
			UFPotExprs exprs, elmevio.odl.intf.types.erschema.ERSchema er)
		{
			int i;
			// Each candidate gets an attribute not yet used on its entity, searched with its
			// dialog name. put returns the updated collection, so exprs is reassigned on each
			// pass.
			for (i = 0; i < exprs.size(); i++)
			{
				UFPotExpr e = exprs.get(i);
				elmevio.odl.intf.types.erschema.AttrRef ar =
					UFNFactory.createUFExprs().tryFindUnusedAttr(
					er, e.getEntity(), e.tryGetName());
				e = e.setAttr(ar);
				exprs = exprs.put(i, e);
			}
			return exprs;
		}

		private UFPotExpr tryShowDialog(
			UFPotExpr expr, UFNames ufn, UFExprs ufExprs, bool fullDialog)
		{
			return UFExprWizardDialog.tryShowDialog(pc, cf, expr, exprTextFunc,
				ufn, ufExprs, fullDialog, dictionary);
		}

		private elmevio.odl.intf.types.erschema.ERSchema getERSchema()
		{
			DocumentOption dclOpt =
				(DocumentOption) docM.
					get();
			// The ER schema is taken from the document option currently held in docM.
			return ui.appLogic.helpers.ODDLHelper.getERSchema(dclOpt);
		}

		private Logic tryGetLogic(elmevio.logic.intf.appliers.LogicOption logOpt)
		{
			// None gives null, Logic gives the logic itself, and any other variant throws.
			if (logOpt.isNone())
			{
				return null;
			}
			else if (logOpt.isLogic())
			{
				return logOpt.asLogic();
			}
			else
			{
				throw Err.errM(logOpt);
			}
		}

		private elmevio.ui.appLogic.ufscomp.ufstree.OptionsHelper getOHelper(
			elmevio.ui.appLogic.ufscomp.types.UFSCompOptions options)
		{
			return new elmevio.ui.appLogic.ufscomp.ufstree.OptionsHelper(options);
		}

		private class AddUFExprProc : Proc {

			private UFExprWizard wizard;

			public AddUFExprProc(UFExprWizard wizard) {
				this.wizard = wizard;
			}

			/// <summary>
			/// Runs the whole wizard synchronously, including the modal dialog.
			/// </summary>
			public void run() {
				wizard.doSimpleWizard();
			}
		}
		
		private class AddUFExprEnabledFilter : MultiFilter {

			private UFExprWizard wizard;

			public AddUFExprEnabledFilter(UFExprWizard wizard) {
				this.wizard = wizard;
			}

			/// <summary>
			/// Returns TRUE only when the enabled flag is true and the options helper reports the
			/// schema as not read-only. For example, enabled true with a read-only schema gives
			/// FALSE.
			/// </summary>
			public Object filter(Object[] os) {
				java.lang.Boolean enabled = (java.lang.Boolean) os[0];
				elmevio.ui.appLogic.ufscomp.types.UFSCompOptions options = 
					(elmevio.ui.appLogic.ufscomp.types.UFSCompOptions) os[1];
				Err.errN(enabled);
				Err.errN(options);
				if (enabled.booleanValue() 
					&& !wizard.getOHelper(options).isSchemaReadOnly()) {
					return java.lang.Boolean.TRUE;
				}
				return java.lang.Boolean.FALSE;
			}
			
		}
	}

	/// <summary>
	/// Each call builds a new Dialog, so every invocation starts from a freshly computed default
	/// name.
	/// </summary>
	public class UFExprWizardDialog
	{
		/// <summary>
		/// Unknown environment identifier used to build the entity-only environment for
		/// pretty-printing.
		/// </summary>
		private static readonly elmevio.odl.intf.types.query.EnvIdent UNKNOWN = elmevio.odl.intf.types.query.EnvIdent.createUnknown();

		public static UFPotExpr tryShowDialog(elmevio.ui.framework.ParentComp pc,
			elmevio.ui.compLib.@base.CompsFactory cf, UFPotExpr expr,
			elmevio.ui.appLogic.intf.ExprTextFunc exprFunc, UFNames ufn,
			UFExprs ufExprs, bool fullDialog, Dictionary dictionary)
		{
			return new Dialog(cf, expr, exprFunc, ufn, ufExprs, fullDialog,					dictionary).tryDoShow(pc);
		}

		private sealed class Dialog
		{
			private const int CONTENT_HEIGHT = 30;
			private const int PANEL_WIDTH = 300;
			private readonly CompsFactory cf;
			private readonly elmevio.ui.appLogic.intf.ExprTextFunc exprFunc;
			private readonly UFNames ufn;
			private readonly Dictionary dictionary;
			private readonly UFPotExpr expr;
			/// <summary>
			/// The default name is computed once; the editable value lives in nameSM.
			/// </summary>
			private readonly String name;
			private readonly SimpleModel nameSM;

			private readonly bool fullDialog;

			public Dialog(CompsFactory cf, UFPotExpr expr,
				elmevio.ui.appLogic.intf.ExprTextFunc exprFunc, UFNames ufn,
				UFExprs ufExprs, bool fullDialog, Dictionary dictionary)
			{
				this.cf = cf;
				this.exprFunc = exprFunc;
				this.ufn = ufn;
				this.expr = expr;
				this.fullDialog = fullDialog;
				this.dictionary = dictionary;
				// The name must be computed before nameSM, which starts out holding it as valid
				// input.
				this.name = getDefaultName(expr, ufExprs);
				this.nameSM = new SimpleModel(ui.appLogic.dialog.types.StringInput.createValid(name));
			}

			private String getTextLabel(UFPotExpr expr)
			{
				elmevio.odl.intf.types.erschema.EntityRef ent = expr.getEntity();
				String s = prettyPrint(expr.getExpr(), ent);
				return ent.getEntityName() + " : " + s;
			}

			/// <summary>
			/// Wraps the expression as a global kind with empty text and prints it in an
			/// environment holding only the given entity, passed as both environments. A failed
			/// print yields !ERROR!.
			/// </summary>
			private String prettyPrint(
				elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef ent)
			{
				elmevio.odl.intf.types.query.QueryEnv env =
					elmevio.odl.ODLFactory.createEnvHelpers().
					mkEntityEnv(UNKNOWN, ent);
				String str = exprFunc.tryPrettyPrintExpr(
					elmevio.reportschema.document.ExprKind.createGlobal(elmevio.odl.intf.types.query.RSQueryVarRef.create(elmevio.odl.intf.types.query.ValueExprWithText.create("", expr))),
					elmevio.odl.intf.types.query.ExtendedEnv.create(env, elmevio.odl.intf.types.query.ExprDict.EMPTY),
					elmevio.odl.intf.types.query.ExtendedEnv.create(env, elmevio.odl.intf.types.query.ExprDict.EMPTY), ufn);
				return str == null ? "!ERROR!" : str;
			}

			private String getDefaultName(UFPotExpr expr, UFExprs ufExprs)
			{
				elmevio.odl.intf.types.erschema.EntityRef entRef = expr.getEntity();
				String n = getName(entRef, ufExprs);
				String ret = n;
				return ret;
			}

			/// <summary>
			/// Counts upward from 1 after the dictionary prefix until no existing user-defined
			/// expression on the same entity uses the key. With prefix P, and P1 and P2 taken on
			/// that entity, the result is P3; a P1 on another entity does not count.
			/// </summary>
			private String getName(elmevio.odl.intf.types.erschema.EntityRef entRef, UFExprs ufExprs)
			{
				String prefix =
					(String)
						dictionary.getAddedColumnPrefix().get();
				int count = 1;
				String name = prefix + count;
				while (existsUFExprName(ufExprs, entRef, name))
				{
					count += 1;
					name = prefix + count;
				}
				return name;
			}

			private bool existsUFExprName(
				UFExprs ufExprs, elmevio.odl.intf.types.erschema.EntityRef entRef, String name)
			{
				int size = ufExprs.size();
				for (int i = 0; i < size; i++)
				{
					UFExpr e = ufExprs.get(i);
					// A name clashes only when both the attribute key and the entity match.
					if (e.getAttr().getKey().Equals(name) && e.getEntity().eq(entRef))
					{
						return true;
					}
				}
				return false;
			}
			
			private void fillMainPanel(Panel panel, ui.appLogic.dialog.DialogContent content)
			{
				ui.appLogic.dialog.StringValidator validator =
					ui.appLogic.dialog.ValidatorHelper.getStringValidator(dictionary.getUfexprWizardDialogLabelObject(), dictionary);
				Model enabled = new ConstModel(java.lang.Boolean.TRUE);
				// Edits go through nameSM's setter, so the value read after OK is whatever the
				// field last held.
				ui.appLogic.dialog.InputField input = ui.appLogic.dialog.InputField.createStr(nameSM.getModel(), nameSM.getSetter(),
					dictionary.getUfexprWizardDialogLabel(), validator, 20, enabled,
					ui.appLogic.dialog.ToStringFilterHelper.getFromAny(),

					content);
				ui.appLogic.helpers.CompsHelper.addToPanel(
					panel, ui.appLogic.comps.EditBox.create(cf, input));
			}

			public UFPotExpr tryDoShow(elmevio.ui.framework.ParentComp pc)
			{
				Model prompt =
					dictionary.getUfexprWizardDialogPrompt();
				Panel panel = FrameworkCreator.createPanel(
					new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
				ui.appLogic.dialog.DialogContent content =
					new ui.appLogic.dialog.DialogContent(prompt, panel.getHandle());
				fillMainPanel(panel, content
				   );
				// Returns only after the user closes the dialog.
				ui.appLogic.dialog.types.DialogResult dr =
 ui.appLogic.dialog.
					OkCancelDialog.show(
				   pc, cf,
				   dictionary.getUfexprWizardDialogTitle(), content, 
				   dictionary);
				// OK returns the candidate renamed to the entered name, Cancel returns null, and
				// any other result throws.
				if (dr.isOK())
				{
					return getNamedExprs();
				}
				else if (dr.isCANCEL())
				{
					return null;
				}
				else
				{
					throw Err.errM(dr);
				}
			}

			private UFPotExpr getNamedExprs()
			{
				UFPotExpr ue = expr.setName(getName());
				UFPotExpr ret = ue;
				return ret;
			}

			private String getName()
			{
				// Reads the input currently held in nameSM, not the initial default name.
				String s =
ui.appLogic.dialog.
					InputHelper.
						getString((ui.appLogic.dialog.types.StringInput)
							nameSM.getModel().get());
				return s;
			}
		}
	}
}
