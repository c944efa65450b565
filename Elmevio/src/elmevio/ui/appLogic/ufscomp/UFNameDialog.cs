/*
 * Asks the user for a name for an entity or attribute schema element and turns the pressed button
 * into a dialog result. `showDialog` accepts only normal names and builds the dialog, whose
 * constructor builds its component tree once. `doShow` then opens a yes/no/cancel message box with
 * a `NameValidator` that calls back into `tryGetResult`. `tryGetResult` trims the typed text and
 * checks it with `UFNameChecker`. A valid name on YES becomes content, NO becomes "none", and
 * every other outcome, including a rejected name, becomes abort.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using ocean.models;
using elmevio.ui.compLib.@base;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ui.framework;
using elmevio.ui.lang;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.framework.types;
namespace elmevio.ui.appLogic.ufscomp
{
	public class UFNameDialog
	{
		private CompsFactory cf = null;
		private SimpleModel nameSM = null;
		private ERSchema erSchema = null;
		private UFNames ufNames = null;
		private ErrorDialog errorDialog = null;
		private UFSchemaElem elem = null;
		private CompHandle main = null;
		private Dictionary dictionary = null;
		private UFNameDialog(CompsFactory cf, UFSchemaElem elem, string name, ERSchema erSchema, UFNames ufNames, ErrorDialog errorDialog, Dictionary dictionary)
		{
			this.dictionary = dictionary;
			this.elem = elem;
			this.erSchema = erSchema;
			// The name check in `tryGetResult` runs against this derived set from `removeUFName`
			// for this element, not against the caller's `ufNames`.
			this.ufNames = elmevio.ufn.UFNFactory.create().removeUFName(ufNames, elem);
			this.errorDialog = errorDialog;
			this.cf = cf;
			// The text box reads and writes this model, and `getNameFwd` reads the typed text back
			// from it.
			this.nameSM = new SimpleModel(name);
			// This must come last, because `createMain` uses `cf`, `dictionary`, `elem` and
			// `nameSM`; called earlier, it would see null fields.
			this.main = createMain();
		}

		public static UFNameDialogResult showDialog(ParentComp pc, CompsFactory cf, UFSchemaElem elem, elmevio.ufn.intf.types.UFName name, ERSchema erSchema, UFNames ufSchema, ErrorDialog errorDialog, Dictionary dictionary)
		{
			UFNameDialogResult res;
			// Only normal names open the dialog; relation names and any other kind throw.
			if (name.isNormal())
			{
				UFNameDialog fromsDialog = new UFNameDialog(cf, elem, name.asNormal(), erSchema, ufSchema, errorDialog, dictionary);
				res = fromsDialog.doShow(pc);
			}
			else if (name.isRel())
			{
				throw Err.err();
			}
			else
			{
				throw Err.err();
			}
			return res;
		}

		private CompHandle createTextBox()
		{
			Panel p = FrameworkCreator.createPanel(new UniLayout(3, 0, 5, 0));
			// The row is prompt-middle label, editable text box, prompt-end label.
			CompsHelper.addToPanel(p, cf.createTextLabel(dictionary.getUfnamePromptMid()));
			CompsHelper.addToPanel(p, cf.createTextBox(1, 20, nameSM.getModel(), nameSM.getSetter(), CompsHelper.MODEL_TRUE));
			CompsHelper.addToPanel(p, cf.createTextLabel(dictionary.getUfnamePromptEnd()));
			CompHandle h = p.getHandle();
			return h;
		}

		private Panel createPanel()
		{
			Panel p = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 20, 10));
			return p;
		}

		private CompHandle createMain()
		{
			Panel p = this.createPanel();
			CompsHelper.addToPanel(p, cf.createTextLabel(this.getPromptBegin()));
			CompsHelper.addToPanel(p, this.createTextBox());
			CompHandle h = p.getHandle();
			return h;
		}

		private string getNameFwd()
		{
			// Surrounding whitespace is dropped, so "  abc " is checked and stored as "abc".
			string name = StringImpl.trim((string)nameSM.getModel().get());
			return name;
		}

		private string cutName(string name)
		{
			// Names longer than 15 characters are shortened to 15: a 20-character name becomes its
			// first 12 characters plus "...", while 15 characters or fewer pass unchanged.
			if (name.Length > 15)
			{
				name = name.Substring(0, 12) + "...";
			}
			return name;
		}

		private Model getPromptBegin()
		{
			UFSchemaElem elem = this.elem;
			string mid;
			// Only entity and attribute elements get a prompt; every other element kind throws
			// here, during construction.
			if (elem.isEntity())
			{
				mid = (string)dictionary.getUfnamePromptEntity().get() + this.cutName(elem.asEntity().getEntityName());
			}
			else if (elem.isAttr())
			{
				mid = (string)dictionary.getUfnamePromptAttr().get() + this.cutName(elem.asAttr().getAttr().getKey());
			}
			else if (elem.isUfExpr())
			{
				throw Err.err();
			}
			else if (elem.isLink())
			{
				throw Err.err();
			}
			else if (elem.isUserdefRel())
			{
				throw Err.err();
			}
			else if (elem.isFun())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(elem);
			}
			// The shortened element text is wrapped as a constant model and inserted into the
			// opening prompt.
			Model m = dictionary.getUfnamePromptBegin(new ConstModel(mid));
			return m;
		}

		private UFNameDialogResult tryGetResult()
		{
			UFNameDialogResult r;
			if (UFNameChecker.nameOK(elem, erSchema, ufNames, this.getNameFwd()))
			{
				r = UFNameDialogResult.createContent(elmevio.ufn.intf.types.UFName.createNormal(this.getNameFwd()));
			}
			else
			{
				// A rejected name shows an error message and yields null, which both `doShow` and
				// `NameValidator` read as failure.
				errorDialog.show(dictionary.getMessageError(), dictionary.getUfnameAmbigousUfNames());
				r = null;
			}
			return r;
		}

		private UFNameDialogResult doShow(ParentComp pc)
		{
			MsgBoxResult mbRes = CustomMsgBox.show(pc, cf, dictionary.getUfnameDialogTitle(), this.main, ButtonsConsts.YES_NO_CANCEL, new NameValidator(this), dictionary);
			UFNameDialogResult ufRes;
			// `APPLY` and `OK` are handled like cancel, so they never produce a name.
			if (mbRes.isCANCEL() || mbRes.isAPPLY() || mbRes.isOK() || mbRes.isDialogCancel())
			{
				ufRes = UFNameDialogResult.createAbort();
			}
			else if (mbRes.isYES())
			{
				// The name is checked again here, after the box has closed; if it fails, the
				// result falls back to abort.
				UFNameDialogResult x = this.tryGetResult();
				if (x != null)
				{
					ufRes = x;
				}
				else
				{
					ufRes = UFNameDialogResult.createAbort();
				}
			}
			else if (mbRes.isNO())
			{
				ufRes = UFNameDialogResult.createNone();
			}
			else
			{
				// Any button result outside the known set is an error, not a silent abort.
				throw Err.errM(mbRes);
			}
			return ufRes;
		}

		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// Keeps a reference to its dialog so it can call the private `tryGetResult` while the box
		/// is open.
		/// </summary>
		public class NameValidator : MsgBoxValidator
		{
			public virtual bool isValid(MsgBoxResult msgBoxRes)
			{
				bool res = false;
				// All results except YES are accepted without checking the name.
				if (msgBoxRes.isCANCEL() || msgBoxRes.isAPPLY() || msgBoxRes.isOK() || msgBoxRes.isNO() || msgBoxRes.isDialogCancel())
				{
					res = true;
				}
				else if (msgBoxRes.isYES())
				{
					// Each YES check can show the error dialog through `tryGetResult`.
					res = uf.tryGetResult() != null;
				}
				else
				{
					throw Err.errM(msgBoxRes);
				}
				return res;
			}

			public NameValidator(UFNameDialog paramUFNameDialog)
			{
				this.uf = paramUFNameDialog;
			}

			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			private UFNameDialog uf;
		}
	}
}
