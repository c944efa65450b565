using ocean.common;
using ocean.models;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.ctrls.exprcreator.types;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.comps;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework.types;
using elmevio.ui.framework;
using elmevio.ui.lang;
using elmevio.ufn.intf.types;
using ValidationResult = elmevio.ui.appLogic.dialog.ValidationResult;
using Validator = elmevio.ui.appLogic.dialog.Validator;
namespace elmevio.ui.appLogic.mgrs
{

	///This utility class is used to show the modal dialog which allows
	///the creation of a new UF expression.  The New Expression Dialog
	///allows you to name this expression as well as set the expression
	///for it.  This class is not self contained.  It uses another
	///modal dialog, the ExpressionDialog, which allows you to create 
	///expressions. 
	public class UFExprDialog
	{


		/// <param name= "pc">              ParentComp object</param>
		///<param name= "cf">              CompsFactory object</param>
		///<param name= "ecFactory">       ExpressionCreator Factory object</param>
		///<param name= "attrsOrNull">     AttrsSQLMapping object</param>
		///<param name= "expressionFunc">  ExpressionFunc object</param>
		///<param name= "ufExprsOrNull">   UFExprs object</param>
		///<param name= "exprName">        String with the expession name</param>
		///<param name= "exprText">        String with the expession text</param>
		///<param name= "ent">             EntityRef object</param>
		///<param name= "dictionary">      Dictionary muster lang interface</param>
		private UFExprDialog(ParentComp pc,
			CompsFactory cf,
			ExpressionCreatorFactory ecFactory,
			AttrsSQLMapping attrsOrNull,
			ExpressionFunc expressionFunc,
			UFExprs ufExprsOrNull,
			System.String exprName,
			System.String exprText,
			EntityRef ent,
			elmevio.ui.lang.Dictionary dictionary)
		{

			this.pc = pc;
			this.cf = cf;
			this.entityRef = ent;
			this.ecFactory = ecFactory;
			this.attrsOrNull = attrsOrNull;
			this.dictionary = dictionary;

			// Both fields start as valid input even when the given strings are not, so no error is
			// shown before the user edits.
			exprNameSM = new SimpleModel(StringInput.createValid(exprName));
			exprTextSM = new SimpleModel(StringInput.createValid(exprText));

			this.expressionFunc = expressionFunc;
			this.ufExprsOrNull = ufExprsOrNull;

			// Kept as the starting name so NameValidator can exempt it from the duplicate check.
			oldName = exprName;
		}

		///This method builds the panel with the insets and layout of the
		///UF New Expression Dialog. The layout has
		///20 pixels horizontal gap and 10 pixels vertical gap.
		///@return          Container which is the new panel 
		private Panel createPanel()
		{
			Panel panel = FrameworkCreator.createPanelWithInsets
				(Insets.create(5, 5, 5, 5),
				 new UniLayout(1, 0, 20, 10));
			return panel;
		}

		///This method adds a widget to the panel passed to it.
		///<param name= "panel">      an existing panel</param>
		///<param name= "handle">     an existing widget</param>
		private void addPanel(Panel panel, CompHandle handle)
		{
			panel.add(handle, ImmOption.createNone());
		}

		///This method create a component label which displays a text constant.
		///<param name= "textM">     model object</param>
		///@return                 CompHandle
		private CompHandle createTextLabel(Model textM)
		{
			CompHandle newLabel = cf.createTextLabel(textM);

			return newLabel;
		}

		///This method create a textbox which the user can put text in.
		///This textbox can be set to any number of lines or characters, 
		///return a CompHandle of the created component
		///<param name= "rows">           number of rows</param>
		///<param name= "prefCols">       number of columns</param>
		///<param name= "text">           SimpleModel object</param>
		///@return                  CompHandle
		private CompHandle createTextBox(int rows, int prefCols, SimpleModel text)
		{
			CompHandle textBox = cf.createTextBox
				(rows, prefCols, text.getModel(), text.getSetter(), new ConstModel(java.lang.Boolean.TRUE));

			return textBox;
		}

		/// The Expression Creator Button.  When pressed, this button opens up
		///the Expression Creator popup dialog.  The expressionCreator object
		///is given the model of the current expression and the
		///environment of the entity.
		///@return          the ExpressionCreator button 
		private CompHandle mkExprCreatorButton()
		{
			ExpressionCreatorMM mgrAdapter = new ExprCreatedHandler(this);

			// The creator reads the expression through the filtered model and writes back through
			// ExprCreatedHandler. Its environment holds only this dialog's entity, so expressions
			// can refer to that entity's attributes.
			ExpressionCreatorMgr expressionCreator = new ExpressionCreatorMgr(this.getExprTextModel(), mgrAdapter, pc, cf, CompsHelper.MODEL_TRUE, dictionary, ecFactory.create(new ConstModel(this.createEnv())), ExpressionCreatorReturnType.createExpr());

			Action newGUIAct = expressionCreator.creatorAction;
			CompHandle button = cf.createToolbarButton(newGUIAct, CompsHelper.EMPTY_PROC);
			CompHandle retVal = button;
			return retVal;
		}

		private ExtendedEnv createEnv()
		{
			// A single-entry environment stack for entityRef, identified by its entity name, with
			// no previous element, no group environment and empty query parameters and expression
			// dictionary.
			return ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY.add(EnvStackItem.create(EnvItem.createEntity(EntityType.create(EntityRefOption.createEntity(entityRef), false)), EnvItems.EMPTY, EnvIdent.createIdent(entityRef.getEntityName()), PrevElem.createNone(), (elmevio.odl.intf.types.query.GroupEnv)null)), RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);
		}

		/// This is the static factory method for the ufExprDialog.  It also
		///builds the whole UF New Expression Dialog.
		///
		///To create a UF Expression Dialog we need to pass all the following
		///values to it.  The returned result is null if the dialog is cancelled.
		///<param name= "pc">              ParentComp object</param>
		///<param name= "cf">              CompsFactory object</param>
		///<param name= "ecFactory">       ExpressionCreator Factory object</param>
		///<param name= "attrsOrNull">     AttrsSQLMapping object</param>
		///<param name= "expressionFunc">  Is the expression Function</param>
		///<param name= "ufExprsOrNull">   UFExpressions Object</param>
		///<param name= "exprName">        The expression Name</param>
		///<param name= "exprText">        The expression Text</param>
		///<param name= "ent">             EntityRef object</param>
		///<param name= "dictionary">      The dictionary object</param>
		///<param name= "isEdit">          Edit</param>
		///@return                  UFExprDialogResult
		public static UFExprDialogResult tryShowDialog(ParentComp pc,
													   CompsFactory cf,
													   ExpressionCreatorFactory ecFactory,
													   AttrsSQLMapping attrsOrNull,
													   ExpressionFunc expressionFunc,
													   UFExprs ufExprsOrNull,
													   System.String exprName,
													   System.String exprText,
													   EntityRef ent,
													   elmevio.ui.lang.Dictionary dictionary,
													   bool isEdit)
		{

			// A fresh dialog instance is made per call, so oldName and the models never carry over
			// between shows.
			UFExprDialog ufExprDialog = new UFExprDialog(pc, cf, ecFactory, attrsOrNull, expressionFunc, ufExprsOrNull, exprName, exprText, ent, dictionary);
			UFExprDialogResult result = ufExprDialog.tryShow(pc, isEdit);

			return result;
		}

		///
		///<param name= "pc">      ParentComp object</param>
		///<param name= "isEdit">  Edit flag</param>
		private UFExprDialogResult tryShow(ParentComp pc, bool isEdit)
		{

			Model title;
			if (isEdit)
			{
				// Editing an existing column shows the column-properties title; creating one shows
				// the wizard title.
				title = dictionary.getColumnProperties();
			}
			else
			{
				title = dictionary.getUfexprWizardDialogTitle();
			}
			Panel panel = this.createPanel();

			DialogContent content = new DialogContent(title, panel.getHandle());

			StringValidator v = this.getInputValidator();
			Model t = new ConstModel(java.lang.Boolean.TRUE);
			// The name field is checked by NameValidator for duplicates; 30 is the preferred width
			// passed to the field.
			InputField nameIF = InputField.createStr(exprNameSM.getModel(), exprNameSM.getSetter(), dictionary.getNameField(), v, 30, t, ToStringFilterHelper.getFromAny(), content);

			Validator ve = new ExprValidator(this);

			Model diagObj = dictionary.getUfexprDialogExprObject();
			StringValidator vs = ValidatorHelper.getStringValidator(ve, diagObj, dictionary);

			// The expression field carries the Expression Creator button as its neighbour and is
			// checked by ExprValidator.
			InputField exprIF = InputField.createStrWithNeighbour(exprTextSM.getModel(), exprTextSM.getSetter(), dictionary.getExprField(), vs, 30, t, ToStringFilterHelper.getFromAny(), content, this.mkExprCreatorButton());

			InputField.Array ifs = InputField.Array.EMPTY;
			ifs = ifs.add(nameIF);
			ifs = ifs.add(exprIF);

			CompHandle fields = EditBox.createGroup(cf, ifs, Insets.create(0, 0, 0, 0));

			this.addPanel(panel, fields);

			DialogResult r = OkCancelDialog.show(pc, cf, title, content, dictionary);

			UFExprDialogResult result;
			// OK returns the current name and text. Cancel returns null, which tryShowDialog
			// passes on to signal a cancelled dialog. Any other dialog result is an internal
			// error.
			if (r.isOK())
			{
				result = UFExprDialogResult.create(this.getExprName(), this.getExprText());
			}
			else if (r.isCANCEL())
			{
				result = null;
			}
			else
			{
				throw Err.errM(r);
			}

			return result;
		}

		private StringValidator getInputValidator()
		{
			Validator expr = new NameValidator(this);

			Model name = dictionary.getUfnameObject();
			StringValidator validator = ValidatorHelper.getStringValidator(expr, name, dictionary);
			return validator;
		}

		///Method to get the new expression name
		private string getExprName()
		{
			string retVal = InputHelper.getString(((StringInput)exprNameSM.getModel().get()));
			return retVal;
		}

		private Model getExprTextModel()
		{
			Filter expr = new ExprTextFilter(this);

			Model retVal = new FilterModel(exprTextSM.getModel(), expr);
			return retVal;
		}

		///Method to get the new expression
		///
		///<return>          String of the expression</return>
		private string getExprText()
		{
			string retVal = InputHelper.getString(((StringInput)exprTextSM.getModel().get()));
			return retVal;
		}

		///Method to get whether the expression is correct or not
		///
		///<return>                    boolean is true or not</return>
		///<param name= "exprText">    a string that has the value String passed</param>
		private bool isExprCorrect(string exprText)
		{
			ExprCorrectOption ok = expressionFunc.checkExprCorrect(exprText);
			bool retVal;
			// Any outcome of checkExprCorrect other than ok or error is thrown as an internal
			// error rather than treated as invalid.
			if (ok.isOk())
			{
				retVal = true;
			}
			else if (ok.isError())
			{
				retVal = false;
			}
			else
			{
				throw Err.errM(ok);
			}
			return retVal;
		}

		private readonly elmevio.ui.compLib.@base.CompsFactory cf;
		private readonly SimpleModel exprNameSM;
		private readonly SimpleModel exprTextSM;
		private readonly elmevio.ui.lang.Dictionary dictionary;
		private readonly ExpressionCreatorFactory ecFactory;
		private readonly ExpressionFunc expressionFunc;
		private readonly ParentComp pc;
		private readonly EntityRef entityRef;
		private readonly UFExprs ufExprsOrNull;
		private readonly string oldName;
		private readonly AttrsSQLMapping attrsOrNull;

		public class ExprCreatedHandler:elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM
		{
			public ExprCreatedHandler(UFExprDialog a)
			{
				owner=a;

			}
			/// <summary>
			/// Called by the Expression Creator with the built expression. The expression replaces
			/// the text field content and is marked valid without re-running ExprValidator.
			/// </summary>
			public virtual void created(string expression)
			{
				owner.exprTextSM.set(StringInput.createValid(expression));
			}
			private UFExprDialog owner;
		}

		public class ExprValidator:elmevio.ui.appLogic.dialog.Validator
		{
			public ExprValidator(UFExprDialog a)
			{
				owner=a;

			}
			public virtual ValidationResult validate(object o)
			{
				// The validator assumes the field hands it a string; any other object fails the
				// cast.
				string exprText = (string)(o);

				ValidationResult result;
				if (owner.isExprCorrect(exprText))
				{
					result = ValidationResult.createValid(exprText);
				}
				else
				{
					// The rejected text is kept in the result together with the localized message,
					// so the user's input is not lost.
					result = ValidationResult.createSemInvalid(InvalidString.create
						((string)(owner.dictionary.getIncorrectExpr().get()), exprText));
				}

				return result;
			}
			private UFExprDialog owner;
		}

		public class NameValidator:elmevio.ui.appLogic.dialog.Validator
		{
			public NameValidator(UFExprDialog a)
			{
				owner=a;

			}
			public virtual ValidationResult validate(object o)
			{

				string name = (string)(o);
				ValidationResult result;
				// Keeping the current name is always valid, so editing a column without renaming
				// it does not flag a clash with itself. oldName is fixed at construction, so the
				// check is against the name the dialog opened with, not later edits.
				if (!string.Equals(name, owner.oldName) && this.columnNameExists(name))
				{
					result = ValidationResult.createSemInvalid(InvalidString.create((string)(owner.dictionary.getUfexprColumnExists().get()), name));
				}
				else
				{
					result = ValidationResult.createValid(o);
				}

				return result;
			}
			private bool columnNameExists(string name)
			{
				// Without a calculated-column list only the database columns are checked; with
				// neither list, every name is accepted.
				UFExprs ufExprsOrNull = owner.ufExprsOrNull;

				if (ufExprsOrNull == null)
				{
					return false;
				}
				int i;
				for (i = 0; i < ufExprsOrNull.size(); i++)
				  {
					UFExpr ufExpr = ufExprsOrNull.get(i);
					// A name clashes only with calculated columns on this same entity. Columns
					// with the same key on other entities do not block it.
					if (ufExpr.getEntity().eq(owner.entityRef) && string.Equals(ufExpr.getAttr().getKey(), name))
					{
						return true;
					}
				  }
				AttrsSQLMapping attrsOrNull = owner.attrsOrNull;
				if (attrsOrNull == null)
				{
					return false;
				}
				foreach (AttrsSQLMapping.Entry entry in attrsOrNull.getAll())
				{
					// Each mapping entry is passed to Err.errN before its value is used.
					Err.errN(entry);
					// Database column names are compared by exact, case-sensitive string equality
					// with the entered name.
					if (string.Equals(entry.value.getSqlColumn(), name))
					{
						return true;
					}
				  }
				return false;
			}
			private UFExprDialog owner;
		}

		public class ExprTextFilter:Filter
		{
			public ExprTextFilter(UFExprDialog a)
			{
				owner=a;

			}
			public virtual object filter(object o)
			{
				// The filter ignores its argument and always reads the current text model. This
				// lets the Expression Creator start from whatever the user typed, even text that
				// failed validation.
				StringInput exprText = (StringInput)(owner.exprTextSM.getModel().get());
				object retVal;
				if (exprText.isValid())
				{
					retVal = exprText.asValid();
				}
				else if (exprText.isSemInvalid())
				{
					retVal = exprText.asSemInvalid().getValue();
				}
				else if (exprText.isSynInvalid())
				{
					retVal = exprText.asSynInvalid().getValue();
				}
				else
				{
					// StringInput is expected to be valid, semantically invalid or syntactically
					// invalid. Any other state is treated as an internal error.
					throw Err.errM(exprText);
				}

				return retVal;
			}
			private UFExprDialog owner;
		}
	} //end of class UFExprDialog

} // end of namespace elmevio.ui.appLogic.mgrs
