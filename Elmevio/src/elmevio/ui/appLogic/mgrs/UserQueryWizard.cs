/*
 * Runs a two-step wizard dialog that adds or edits a user-defined SQL query. The first step
 * collects a query identifier and SQL text and, when needed, checks the text through the
 * QueryInfoGetter callback. The second step embeds an SPProcResultDefDialog where the user marks
 * the primary key columns of the query's result. The steps share state through the wizard: querySM
 * holds the identifier and text, columnsSM holds the result columns, and
 * oldQueryOrNull/oldQueryValid remember the last accepted text so unchanged text can skip
 * re-checking. On OK, createResult turns the inputs and the key dialog's columns into a QueryInfo.
 */
using System;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using ocean.models;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.lang;
using elmevio.ui.appLogic.comps;
using elmevio.ui.framework.types;
using elmevio.ui.appLogic.layouts;
using elmevio.odl.intf.types.misc;
using elmevio.ui.appLogic.mgrs.types;
using Entity = elmevio.odl.intf.types.erschema.Entity;
using ocean.common;
using elmevio.ui.appLogic.mgrs.helpers;
using Dim = elmevio.ui.framework.types.Dim;
using ValidationResult = elmevio.ui.appLogic.dialog.ValidationResult;
using Validator = elmevio.ui.appLogic.dialog.Validator;

namespace elmevio.ui.appLogic.mgrs {
public class UserQueryWizard {
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly ParentComp pc;
		private readonly SimpleModel querySM;
		private readonly SimpleModel columnsSM;
		private readonly Model sqlM;
		private readonly string idErr;
		private readonly string queryErr;
		/// <summary>
		/// Callback that returns metadata for a query text and tells whether a new query name is
		/// unique.
		/// </summary>
		private readonly UserQueryWizard.QueryInfoGetter metadataGetter;
		/// <summary>
		/// Text of the query that was loaded or last checked successfully; null while adding a
		/// query that has not yet been checked.
		/// </summary>
		private string oldQueryOrNull;
		/// <summary>
		/// Whether oldQueryOrNull is known to be a valid query; set to true after a successful
		/// metadata check.
		/// </summary>
		private bool oldQueryValid;
		private readonly ErrorDialog errDialog;
		private readonly ODDLSchema oddlSchema;
		/// <summary>
		/// Created each time SecondStep builds its content; createResult reads the chosen columns
		/// from it, so a result can only be built once the second step exists.
		/// </summary>
		private SPProcResultDefDialog keysDialogOrNull;
		/// <summary>
		/// True when an existing query was passed in, because tryGetQueryText returns non-null text
		/// (or throws) for any non-null QueryInfo.
		/// </summary>
		private readonly bool edit;
		/// <summary>
		/// Wizard size; the second step sizes its embedded key dialog to WIDTH-40 by HEIGHT-70,
		/// that is 620 by 180.
		/// </summary>
		private const int WIDTH=660;
		private const int HEIGHT=250;
//------------
			public static QueryInfoResult show(ParentComp parentComp,CompsFactory cFactory,QueryInfo queryInfoOrNull,Dictionary dictionary,
						UserQueryWizard.QueryInfoGetter getter,ErrorDialog errDialog,ODDLSchema oddlSchema,Model sqlM) {
				// Builds the wizard and shows it right away; the returned result is either OK with
				// a new QueryInfo or a cancel.
				UserQueryWizard wizard=new UserQueryWizard(parentComp,cFactory,queryInfoOrNull,dictionary,getter,errDialog,
																	 oddlSchema,sqlM);
				return wizard.doShow();
			}
//------------
		private static bool isValidStatus(SQLEntityStatus status) {
			// Only an OK status counts as valid; wrong and not-checked statuses both give false,
			// and any other status throws.
			if(status.isOk()) return true;
			else if(status.isWrong()) return false;
			else if(status.isNotChecked()) return false;
			else throw Err.errM(status);
		}
		private static bool getValidStatus(QueryInfo queryInfoOrNull) {
			if(queryInfoOrNull!=null) return isValidStatus(queryInfoOrNull.getEntSQLMapping().getStatus());
			else return false;
		}
		/// <summary>
		/// Returns the SQL text of an existing user query; such a query must map to query text, so
		/// a table name or any other kind of table definition throws.
		/// </summary>
		private static string tryGetQueryText(QueryInfo queryInfoOrNull) {
			if(queryInfoOrNull!=null) {
				SQLTableDef sqlTable=queryInfoOrNull.getEntSQLMapping().getSqlTable();
				if(sqlTable.isSqlTableName()) throw Err.err();	// must never happen
				else if(sqlTable.isSqlQuery()) return sqlTable.asSqlQuery();
				else throw Err.errM(sqlTable);
			} else return null;
		}
		private UserQueryInputs getInputs(QueryInfo queryInfoOrNull,string oldQueryOrNull) {
			// Missing text becomes an empty string so the query input always holds a string.
			string query=(oldQueryOrNull==null)?"":oldQueryOrNull;
			// When editing, both inputs start valid. When adding, both start syntactically invalid
			// with empty text, each carrying its dictionary error message.
			if(queryInfoOrNull!=null) return UserQueryInputs.create(StringInput.createValid(queryInfoOrNull.getQueryName()),
																						   StringInput.createValid(query));
			else return UserQueryInputs.create(StringInput.createSynInvalid(Invalid.create(idErr,"")),
																	  StringInput.createSynInvalid(Invalid.create(queryErr,"")));
		}
		private SPResultColArray getInitColumns(QueryInfo queryInfoOrNull) {
			if(queryInfoOrNull!=null) {
				// Looks up the stored result definition for the query name in the schema. When
				// adding, or when no definition is found, the column list starts empty.
				SPResultDef retOrNull=StoredProcHelper.tryGetCurRet(false,queryInfoOrNull.getQueryName(),oddlSchema);
				if(retOrNull!=null)return retOrNull.getCols();
			}
			return SPResultColArray.EMPTY;
		}
		private UserQueryWizard(ParentComp parentComp,CompsFactory cFactory,QueryInfo queryInfoOrNull,Dictionary dictionary,
						UserQueryWizard.QueryInfoGetter getter,ErrorDialog errDialog,ODDLSchema oddlSchema,Model sqlM) {
			this.pc=parentComp;
			this.cFactory=cFactory;
			this.dictionary=dictionary;
			this.oddlSchema=oddlSchema;
			this.metadataGetter=getter;
			// Both error messages are read from the dictionary once and reused by the validators
			// and the step headers.
			this.idErr=(string)dictionary.getInvalidUserQueryName().get();
			this.queryErr=(string)dictionary.getInvalidUserQueryQuery().get();
			// The text and its validity come from the same QueryInfo and are later compared by
			// needValidation to decide whether Next must re-check the query.
			this.oldQueryOrNull=tryGetQueryText(queryInfoOrNull);
			this.oldQueryValid=getValidStatus(queryInfoOrNull);
			this.edit=oldQueryOrNull!=null;
			querySM=new SimpleModel(getInputs(queryInfoOrNull,oldQueryOrNull));
			this.sqlM=sqlM;
			columnsSM=new SimpleModel(getInitColumns(queryInfoOrNull));
			this.errDialog=errDialog;
			keysDialogOrNull=null;
		}
//----------
		private bool isEdit() {
			return edit;
		}
		private QueryInfoResult doShow() {
			Model title=dictionary.getAddUserQueryTitle();
			// The edit title replaces the add title whenever an existing query was given.
			if(isEdit()) title=dictionary.getEditUserQueryTitle();
			DialogResult result=Wizard.show(pc,cFactory,title,Dim.create(WIDTH,HEIGHT),
										new UserQueryWizard.FirstStep(this),dictionary);
			// Only OK builds a result; any dialog result other than OK or cancel throws.
			if(result.isOK()) return QueryInfoResult.createOk(createResult());
			else if(result.isCANCEL()) return QueryInfoResult.createCancel();
			else throw Err.errM(result);
		}
		/// <summary>
		/// A query result counts as complete only if at least one primary key column was chosen.
		/// </summary>
		private bool checkResult(QueryInfo qi) {
			return qi.getEntSQLMapping().getPkCols().size()>0;
		}
//---------------
		private QueryInfo createResult() {
			UserQueryInputs inputs=(UserQueryInputs)querySM.get();
			string id=InputHelper.getString(inputs.getId());
			string query=InputHelper.getString(inputs.getQuery());
			// The key dialog must already have been created by SecondStep before a result can be
			// built.
			Err.errN(keysDialogOrNull);
			SPResultColArray cols=keysDialogOrNull.getResult().getCols();
			RecAttrType recAttrType=StoredProcHelper.getRecAttrType(cols);
			Entity entity=Entity.create(recAttrType,/*property*/false);
			// The mapping is created with an OK status, so the saved query counts as valid and
			// needValidation can skip it when the same text is edited later.
			EntitySQLMapping sqlMap=EntitySQLMapping.create(SQLTableDef.createSqlQuery(query),
				StoredProcHelper.getAttrsSQLMapping(cols),StoredProcHelper.getPKColumns(cols),true,
				SQLEntityStatus.createOk());
			QueryInfo qi=QueryInfo.create(id,entity,sqlMap,cols);
			return qi;
		}
//---------------
		// classes
	private class FirstStep:WizardStep {
		private readonly DialogEngine engine;
		private readonly Model queryM;
		private readonly Model queryGetter;
		private UserQueryWizard wizard;

		public FirstStep(UserQueryWizard wizard) {this.wizard=wizard;
			// Wraps the inputs model with a comparator that uses UserQueryInputs.eq, so inputs are
			// compared by value.
			queryM=new CachedModelBeta(wizard.querySM.getModel(),new UserQueryWizard.FirstStep.InputsComparator(this));
			// Exposes only the query StringInput; the query text area and getNext both read
			// through it.
			queryGetter=new FilterModel(queryM,new UserQueryWizard.FirstStep.QueryFilter(this));
			DialogContent content=createContent();
			engine=new DialogEngine(wizard.cFactory,content);
		}
//--------------------
		public virtual void dispose() {
			engine.dispose();
		}

		/// <summary>
		/// Decides whether Next must re-check the query. New text, or the first text entered while
		/// adding, is always checked. Unchanged text is checked again only if it was not known to
		/// be valid and the SQL flag is true; for example, an edited query left unchanged with a
		/// wrong status and the flag false goes straight to the key step.
		/// </summary>
		private bool needValidation(string newOne) {
			string oldOne=wizard.oldQueryOrNull;
			if(oldOne!=null) {
				if(!oldOne.Equals(newOne)) return true;
				else {
					bool sqlActive=((java.lang.Boolean)wizard.sqlM.get()).booleanValue();
					return !wizard.oldQueryValid && sqlActive;
				}
			} else return true;
		}
		/// <summary>
		/// Trims the text and strips trailing semicolons with the spaces between them. For example
		/// "select 1 ; ; " gives "select 1 ; ;", then "select 1 ;", then "select 1". If the result
		/// differs from the input, even by whitespace only, it is written back to the model.
		/// </summary>
		private string prepareValidQueryText(string query) {
			string q=query.Trim();
			while(q.Length>0 && q[q.Length-1]==';') {
				q=q.Substring(0,q.Length-1);
				q=q.Trim();
			}
			if(!query.Equals(q)) setQueryInput(q);
			return q;
		}
		private void setQueryInput(string newQuery) {
			UserQueryInputs inputs=(UserQueryInputs)wizard.querySM.get();
			inputs=inputs.setQuery(StringInput.createValid(newQuery));
			wizard.querySM.set(inputs);
		}
		/// <summary>
		/// Moving forward normalises the text and checks it if needed. A successful check opens the
		/// key step. Any failure shows an error in the step header and stays on this step.
		/// </summary>
		public virtual WizardStep getNext() {
			string newQuery=InputHelper.getString((StringInput)queryGetter.get());
			newQuery=prepareValidQueryText(newQuery);
			if(needValidation(newQuery)) {
				QueryMetaRes queryMetaRes=wizard.metadataGetter.tryGetQueryMetadata(newQuery);
				// A null metadata result means no answer was available, so the generic
				// invalid-query message is shown instead.
				if(queryMetaRes!=null) {
					string header="";
					// An SQL error opens a detailed error dialog and also sets a short header
					// message.
					if(queryMetaRes.isSqlError()) {
						header=(string)wizard.dictionary.getUserQuerySqlErr().get();
						Model title=wizard.dictionary.getMessageError();
						Model msg=new ConstModel(ExprErrorHelper.getSqlDescr(queryMetaRes.asSqlError(),wizard.dictionary));
						Model description=wizard.dictionary.getUserQuerySqlErrFullMsg(msg);
						wizard.errDialog.show(title,description);
					} else if(queryMetaRes.isConnError()) {
						header=(string)wizard.dictionary.getUserQueryNoConn().get();
					} else if(queryMetaRes.isResult()) {
						// Records the text as checked and valid, and replaces the columns with the
						// freshly fetched ones, so earlier key choices for other text are dropped.
						wizard.oldQueryOrNull=newQuery;
						wizard.oldQueryValid=true;
						wizard.columnsSM.set(queryMetaRes.asResult());
						return new UserQueryWizard.SecondStep(wizard);
					} else if(queryMetaRes.isQueryErr()) {
						QuerySpecErr qerr=queryMetaRes.asQueryErr();
						if(qerr.isNamesNotUnique()) {
							// Column names that are not unique, or identifiers with wrong
							// characters, are reported in the header together with the offending
							// value.
							header=(string)wizard.dictionary.getUserQueryColsNotUnique(new ConstModel(qerr.asNamesNotUnique())).get();
						} else if(qerr.isWrongCharsInIdent()) {
							header=(string)wizard.dictionary.getUserQueryWrongIdent(new ConstModel(qerr.asWrongCharsInIdent())).get();
						} else throw Err.errM(qerr);
					} else throw Err.errM(queryMetaRes);
					engine.setHeaderError(header);
					return this;
				} else {
					engine.setHeaderError(wizard.queryErr);
					return this;
				}
			} else return new UserQueryWizard.SecondStep(wizard);
		}
		private bool isSQLConnActive() {
			return ((java.lang.Boolean)wizard.sqlM.get()).booleanValue();
		}
		public virtual WizardStep getPrev() {	// throw error, because this step have no prev step
			throw Err.err();
		}
		/// <summary>
		/// Next is enabled only while the dialog engine reports all inputs as valid; OK and
		/// Previous are never enabled on this first step.
		/// </summary>
		public virtual Model getNextEnabled() {
			return engine.getValidGetter();
		}
		public virtual Model getPrevEnabled() {
			return new ConstModel(java.lang.Boolean.FALSE);
		}
		public virtual Model getOkEnabled() {
			return new ConstModel(java.lang.Boolean.FALSE);
		}
		public virtual CompHandle getHeader() {
			return engine.getHeaderPanel();
		}
		public virtual CompHandle getContent() {
			return engine.getContentPanel();
		}

		private DialogContent createContent() {
			Model inputs=new FilterModel(queryM,new UserQueryWizard.FirstStep.IdFilter(this));
			ArgProc idR=new UserQueryWizard.FirstStep.IdSetter(this);
			ArgProc queryR=new UserQueryWizard.FirstStep.QuerySetter(this);
			// The header text follows the SQL flag: the normal query header when the flag is true,
			// otherwise the non-editable message.
			Model sqlM=new FilterModel(wizard.sqlM,new UserQueryWizard.FirstStep.HeaderFilter(this));
			Panel panel=FrameworkCreator.createPanel(new UniLayout(0,0));
			DialogContent dc=new DialogContent(sqlM,panel.getHandle());
			// The identifier can be typed only while adding, because editing keeps the existing
			// name.
			Model editable=new ConstModel(new java.lang.Boolean(!wizard.isEdit()));
			InputField.Array array=InputField.Array.EMPTY;
			InputField input=InputField.createStr(inputs,idR,wizard.dictionary.getUserQueryIdField(),
							getIdValidator(),20,editable,ToStringFilterHelper.getFromAny(),dc);
			array=array.add(input);
			StringValidator queryValidator=ValidatorHelper.getStringValidator(
							wizard.dictionary.getUserQueryQueryObject(),wizard.dictionary);
			// The query text area takes the SQL flag as its editable model, so it can be changed
			// only while that flag is true.
			input=InputField.createArea(queryGetter,queryR,wizard.dictionary.getUserQueryQueryField(),
							queryValidator,11,66,wizard.sqlM,ToStringFilterHelper.getFromAny(),dc);
			array=array.add(input);
			CompsHelper.addToPanel(panel,EditBox.createGroup(wizard.cFactory,array,Insets.create(0,0,0,0)));
			return dc;
		}
		private StringValidator getIdValidator() {
			StringValidator v=ValidatorHelper.getStringValidator(new UserQueryWizard.FirstStep.IdValidator(this),
							wizard.dictionary.getUserQueryNameObject(),wizard.dictionary);
			return v;
		}

		public virtual WizardStep tryGetAfterOk() {
			return null;
		}
		//------ classes
		public class InputsComparator:EqualsComparator {
			private UserQueryWizard.FirstStep step;
			public InputsComparator(UserQueryWizard.FirstStep step) {this.step=step;}
			/// <summary>
			/// Casts both values to UserQueryInputs; any other type throws an invalid cast
			/// exception.
			/// </summary>
			public virtual bool compare(object o1,object o2) {
				bool result=((UserQueryInputs)o1).eq(((UserQueryInputs)o2));
				return result;
			}
		}
		public class QueryFilter:Filter {
			private UserQueryWizard.FirstStep step;
			public QueryFilter(UserQueryWizard.FirstStep step) {this.step=step;}
			public virtual object filter(object o) {
				object result=((UserQueryInputs)o).getQuery();
				return result;
			}
		}
		public class IdFilter:Filter {
			private UserQueryWizard.FirstStep step;
			public IdFilter(UserQueryWizard.FirstStep step) {this.step=step;}
			public virtual object filter(object o) {
				object result=((UserQueryInputs)o).getId();
				return result;
			}
		}
		public class IdSetter:ArgProc {
			private UserQueryWizard.FirstStep step;
			public IdSetter(UserQueryWizard.FirstStep step) {this.step=step;}
			/// <summary>
			/// Replaces only the identifier; setId returns the updated inputs, which are stored
			/// back so the query text is kept.
			/// </summary>
			public virtual void run(object o) {
				UserQueryInputs input=(UserQueryInputs)step.wizard.querySM.get();
				input=input.setId((StringInput)o);
				step.wizard.querySM.set(input);
			}

		}
		public class QuerySetter:ArgProc {
			private UserQueryWizard.FirstStep step;
			public QuerySetter(UserQueryWizard.FirstStep step) {this.step=step;}
			/// <summary>
			/// Replaces only the query text in the same way the identifier setter replaces the
			/// name.
			/// </summary>
			public virtual void run(object o) {
				UserQueryInputs input=(UserQueryInputs)step.wizard.querySM.get();
				input=input.setQuery((StringInput)o);
				step.wizard.querySM.set(input);
			}

		}
		public class HeaderFilter:Filter {
			private UserQueryWizard.FirstStep step;
			public HeaderFilter(UserQueryWizard.FirstStep step) {this.step=step;}

			public virtual object filter(object o) {
				java.lang.Boolean sqlM=(java.lang.Boolean)o;
				object result;
				if(sqlM.booleanValue()) result=step.wizard.dictionary.getUserQueryHeader().get();
				else result=step.wizard.dictionary.getUserQueryNonEditable().get();
				return result;
			}
		}
		public class IdValidator:Validator {
			private UserQueryWizard.FirstStep step;
			public IdValidator(UserQueryWizard.FirstStep step) {this.step=step;}

			/// <summary>
			/// While editing, any name passes because the name cannot change. While adding, a name
			/// the getter reports as taken becomes a semantic error that carries the identifier
			/// error message.
			/// </summary>
			public virtual elmevio.ui.appLogic.dialog.ValidationResult validate(object o) {
				string name=(string)o;
				if(step.wizard.isEdit() || step.wizard.metadataGetter.isUniqueQueryName(name)) 
					return ValidationResult.createValid(name);
				else return ValidationResult.createSemInvalid(InvalidString.create(step.wizard.idErr,name));
			}
		}
	}
	private class SecondStep:WizardStep {
		private readonly DialogEngine engine;
		private UserQueryWizard wizard;

		public SecondStep(UserQueryWizard wizard) {this.wizard=wizard;
			DialogContent content=createContent();
			engine=new DialogEngine(wizard.cFactory,content);
		}
		public virtual void dispose() {
			engine.dispose();
		}
		public virtual WizardStep getNext() {	// throw error, because this step is last step
			throw Err.err();
		}
		/// <summary>
		/// Going back first captures the current key choices into columnsSM. If the text is
		/// unchanged, needValidation skips the check and a new SecondStep rebuilds its key dialog
		/// from those saved columns.
		/// </summary>
		public virtual WizardStep getPrev() {
			QueryInfo info=wizard.createResult();
			wizard.columnsSM.set(info.getCols());
			WizardStep back=new UserQueryWizard.FirstStep(wizard);
			return back;
		}
		public virtual Model getNextEnabled() {
			return new ConstModel(java.lang.Boolean.FALSE);
		}
		public virtual Model getPrevEnabled() {
			return new ConstModel(java.lang.Boolean.TRUE);
		}
		public virtual Model getOkEnabled() {
			return new ConstModel(java.lang.Boolean.TRUE);
		}
		public virtual CompHandle getHeader() {
			return engine.getHeaderPanel();
		}
		public virtual CompHandle getContent() {
			return engine.getContentPanel();
		}

		private DialogContent createContent() {
			// Builds a new key dialog from the current identifier and columns each time this step
			// is created, replacing any earlier dialog held by the wizard.
			string id=InputHelper.getString(((UserQueryInputs)wizard.querySM.get()).getId());
			wizard.keysDialogOrNull=SPProcResultDefDialog.create(wizard.pc,wizard.cFactory,id,
							wizard.errDialog,wizard.oddlSchema,wizard.dictionary,(SPResultColArray)wizard.columnsSM.get(),
							WIDTH-40,HEIGHT-70);
			Err.errN(wizard.keysDialogOrNull);
			DialogContent dc=new DialogContent(wizard.dictionary.getSetPrimaryKeyHeader(),wizard.keysDialogOrNull.getHandle());
			return dc;
		}

		/// <summary>
		/// OK without any primary key column shows a warning naming the query and keeps the wizard
		/// on this step; otherwise null lets the wizard finish.
		/// </summary>
		public virtual WizardStep tryGetAfterOk() {
			QueryInfo qi=wizard.createResult();
			if(!wizard.checkResult(qi)) {
				Model id=new ConstModel(qi.getQueryName());
				Model title=wizard.dictionary.getMessageWarning();
				Model description=wizard.dictionary.getPrimaryKeyNotSetMsg(id);
				wizard.errDialog.show(title,description);
				return this;
			} else return null;
		}
	}
//----------------
		public interface QueryInfoGetter {
			QueryMetaRes tryGetQueryMetadata(string query);
			bool isUniqueQueryName(string name);
		}
	}	// end of class UserQueryWizard

}	// end of package
