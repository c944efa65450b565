/*
 * Runs a dialog that creates or edits one report query parameter and returns the updated parameter
 * dictionaries and query arguments. A parameter is either a value parameter (text, number, date or
 * bool, optionally a list) or an entity parameter. The static show builds an instance, and its
 * constructor seeds paramSM from the edited key, a passed entity or defaults. doShow then runs a
 * two-step Wizard for a new parameter, where FirstStep picks the type and SecondStep edits name
 * and values, or only SecondStep in an OK/Cancel dialog when editing. Every control reads paramM,
 * a cached view of paramSM, and writes new OddlParamData back into paramSM. After OK, createResult
 * folds that data into result, a copy of the passed dictionaries and arguments, handling renames
 * through oldNameOrNull.
 */
using ocean.common;
using ocean.models;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.comps.types;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.ctrls.exprcreator.types;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using Dim = elmevio.ui.framework.types.Dim;
using StringArray = elmevio.logic.intf.types.StringArray;
using ValidationResult = elmevio.ui.appLogic.dialog.ValidationResult;
using Validator = elmevio.ui.appLogic.dialog.Validator;

namespace elmevio.ui.appLogic.mgrs
{
	public class OddlParamsWizard
	{
		#region Fields
		
		/// <summary>
		/// Shared constant enable models. TRUE_M keeps inputs and radio buttons enabled, and
		/// FALSE_M switches off the wizard Next, Previous or OK button where a step does not offer
		/// it.
		/// </summary>
		private static readonly Model TRUE_M = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
		private static readonly Model FALSE_M = new ocean.models.ConstModel(java.lang.Boolean.FALSE);
		/// <summary>
		/// Serves both as the cut-off for long names in headers and type labels, and as the width
		/// handed to the name and value input fields.
		/// </summary>
		private const int length = 20;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly ParentComp pc;
		/// <summary>
		/// The single editable state of the parameter being built: name, type and value. Every
		/// setter in the steps reads it, makes a changed copy and sets it back, so the latest user
		/// input always lives here.
		/// </summary>
		private readonly SimpleModel paramSM;
		/// <summary>
		/// Holds a java.lang.Boolean that is true while the parameter is meant to have no value. It
		/// gates the value field and list actions, and createResult writes None when it is set.
		/// </summary>
		private readonly SimpleModel paramNullValueSM;
		/// <summary>
		/// Read-only view of paramSM that the filters, drop-downs and check boxes listen to; writes
		/// never go through it.
		/// </summary>
		private readonly Model paramM;
		/// <summary>
		/// The entity references the user may pick, recomputed from oddlM through EntitiesFilter.
		/// getInitEntity takes its first element as the default entity.
		/// </summary>
		private readonly Model entitiesM;
		private readonly Model logicDocM;
		private readonly Model oddlM;
		private readonly Model oddlStateM;
		private readonly UFNIntf ufnIntf;
		private readonly UFNames ufn;
		/// <summary>
		/// The privilege group looked up for the schema privileges; passed as is to every
		/// ufnIntf.checkEntity call.
		/// </summary>
		private readonly PrivilegeGroup privilegeGroupOrNull;
		/// <summary>
		/// Non-null means edit mode. It holds the parameter's name as it was when the dialog opened
		/// and drives renames, header text and duplicate-name checks.
		/// </summary>
		private readonly string oldNameOrNull;
		private readonly ODLValidatorIntf odlValidator;
		/// <summary>
		/// The first character of the localized decimal-point text. Number input is typed with it
		/// and converted to unifiedDecimal on save.
		/// </summary>
		private readonly char nationalDecimal;
		private readonly char unifiedDecimal;
		/// <summary>
		/// The working copy of the caller's dictionaries and arguments. Each set* helper replaces
		/// it with a new value, so it must be reassigned after every change; it is returned by
		/// createResult.
		/// </summary>
		private ParamsWithArgs result;
		private readonly ExpressionCreatorFactory ecFactory;
		private readonly ExprTextFunc efunc;
		/// <summary>
		/// Passed to ParamsPromptDialog when an entity argument value is chosen in the second step.
		/// </summary>
		private readonly ODDLDataSource dataSource;
		private static readonly OddlParamType DEFAULT_TYPE = OddlParamType.create(OddlParamSimpleType.createText(), false); // the first of the type buttons
		/// <summary>
		/// The type used for every entity parameter; an entity parameter is never a list.
		/// </summary>
		private static readonly OddlParamType ENTITY_TYPE = OddlParamType.create(OddlParamSimpleType.createEntity(), false);
		
		/// <summary>
		/// Turns the AppODDLSchema in oddlM into the array of EntityRef the user may pick. The ufn
		/// names and the user mode are fixed at construction.
		/// </summary>
		public class EntitiesFilter : Filter
		{
			private OddlParamsWizard outerInstance;
			public readonly UFNames ufn;
			public readonly bool userMode;

			public virtual object filter(object o)
			{
				AppODDLSchema oddl;
				EntityDefs ents;
				object eRefs;
				
				// oddlM must hold an AppODDLSchema; any other content fails this cast.
				oddl = (AppODDLSchema) o;
				ents = oddl.getSchema().getEr().getEntities();
				// Only in user mode is the entity list first reduced by the names in ufn. The
				// no-primary-key filter and the privilege check always apply.
				if (userMode)
				{
					ents = outerInstance.cropEnts(ents, ufn);
				}
				ents = outerInstance.cropEntsWitoutPK(ents);
				// asEntityRefsArray runs the privilege check and keeps the order of the remaining
				// entries.
				eRefs = outerInstance.asEntityRefsArray(ents.getAll());
				return eRefs;
			}
			
			public EntitiesFilter(OddlParamsWizard outerInstance, bool userMode, UFNames ufn)
			{
				this.outerInstance = outerInstance;
				this.userMode = userMode;
				this.ufn = ufn;
			}
		}
		
		/// <summary>
		/// Equality for CachedModelBeta: two parameter data objects count as equal when
		/// OddlParamData.eq says so, whatever their object identity.
		/// </summary>
		public class ParamDataComparator : EqualsComparator
		{
			private OddlParamsWizard outerInstance;

			public virtual bool compare(object o1, object o2)
			{
				bool equal;
				equal = ((OddlParamData) o1).eq((OddlParamData) o2);
				return equal;
			}
			
			public ParamDataComparator(OddlParamsWizard outerInstance)
			{
				this.outerInstance = outerInstance;
			}
		}
		#endregion
		#region Methods

		/// <summary>
		/// Edit mode depends only on oldNameOrNull, which the constructor sets only when a
		/// parameter key is given.
		/// </summary>
		private bool isEdit()
		{
			bool edit = oldNameOrNull != null;
			return edit;
		}
		
		/// <summary>
		/// Entry point. keyOrNull selects an existing value or entity parameter to edit; otherwise
		/// entOrNull, when given, preselects the entity type for a new parameter. The result is
		/// None on cancel, or the updated dictionaries and arguments on OK.
		/// </summary>
		public static ParamsWithArgsOption show(ParentComp pc, CompsFactory cFactory, ExpressionCreatorFactory ecFactory, ExprTextFunc efunc, Model oddlM, Model oddlStateM, RSQueryArgs args, EntityParamChangesDict qparams, ValueParamChangesDict vparams, Model logicDocM, Dictionary dictionary, EntityRef entOrNull, ODDLParamKey keyOrNull, UFNames ufn, bool userMode, ODDLDataSource dataSource)
		{
			OddlParamsWizard pw;
			ParamsWithArgsOption res;
			
			pw = new OddlParamsWizard(pc, cFactory, ecFactory, efunc, oddlM, oddlStateM, args, qparams, vparams, logicDocM, dictionary, entOrNull, keyOrNull, ufn, userMode, dataSource);
			res = pw.doShow();
			return res;
		}
		
		/// <summary>
		/// Writes a value argument into result.getArgs. The strings are turned into a
		/// DataValueArray in order, and then the argument named paramName is replaced or appended.
		/// </summary>
		private void setValueParamValue(string paramName, StringArray value, ParamDataType type)
		{
			RSQueryArgValue argValue;
			RSQueryArgs args;
			
			// An empty value list becomes a None argument value, not an empty data array.
			if (value.size() == 0)
			{
				argValue = RSQueryArgValue.createNone();
			}
			else
			{
				DataValueArray dataValAr;
				
				// Starting from DataValueArray.EMPTY and adding each string keeps the input order;
				// each add returns a new array, which is why the variable is reassigned.
				dataValAr = DataValueArray.EMPTY;
				for (int i = 0; i < value.size(); i++)
				{
					dataValAr = dataValAr.add(value.get(i));
				}
				argValue = RSQueryArgValue.createValue(dataValAr);
			}
			
			// The args are read from result at this moment, so any removals done earlier in
			// createResult, such as removeOldValueParam, are already reflected.
			args = result.getArgs();
			// This replaces the argument in place when the name exists, so its position in the
			// args list is kept. Otherwise it appends one.
			for (int i = 0, n = args.size(); i < n; i++)
			{
				string argName;
				
				argName = RSQueryArgHelper.getArgName(args.get(i));
				if (argName.Equals(paramName))
				{
					args = args.put(i, RSQueryArgHelper.createValueArg(paramName, argValue, type));
					result = result.setArgs(args);
					return;
				}
			}
			
			args = args.add(RSQueryArgHelper.createValueArg(paramName, argValue, type));
			result = result.setArgs(args);
		}
		
		/// <summary>
		/// Same replace-or-append rule as setValueParamValue, but for an entity argument. Its type
		/// list comes from the entity's key types, which extractEntityArgType derives from the
		/// schema for entityName.
		/// </summary>
		private void setEntityParamValue(string paramName, string entityName, RSQueryArgValue value, ODDLSchema oddl)
		{
			RSQueryArgs args;
			
			args = result.getArgs();
			for (int i = 0, n = args.size(); i < n; i++)
			{
				string argName;
				
				argName = RSQueryArgHelper.getArgName(args.get(i));
				if (argName.Equals(paramName))
				{
					args = args.put(i, RSQueryArgHelper.createEntityArg(paramName, value, RSQueryArgHelper.extractEntityArgType(oddl, entityName)));
					result = result.setArgs(args);
					return;
				}
			}
			
			args = args.add(RSQueryArgHelper.createEntityArg(paramName, value, RSQueryArgHelper.extractEntityArgType(oddl, entityName)));
			result = result.setArgs(args);
		}
		
		/// <summary>
		/// Records a value parameter in result's vparams together with the name it had originally.
		/// For a new parameter the original name is the name itself, so old and new are equal.
		/// </summary>
		private void setParamNameAndType(string name, DataType type, string oldOrNull, bool isList)
		{
			ValueParamChangesDict vparams;
			string actualOld;
			
			vparams = result.getVparams();
			actualOld = name;
			if (!(oldOrNull == null))
			{
				ValueParamChanges vch;
				
				vch = vparams.tryGet(oldOrNull);
				// In edit mode the old name must already be in the dictionary. The entry is
				// removed and put back under the new name.
				Err.errN(vch);
				vparams = vparams.remove(vch.getName());
				// The entry's own old name is kept, not the name shown in this dialog. After
				// renaming a to b and then b to c, the entry still records a, so the change can be
				// traced back to the first name.
				actualOld = vch.getOldName();
			}
			// isList and the DataType are stored with the entry, so the dictionary and the
			// argument written next in createResult describe the same type.
			vparams = vparams.put(ValueParamChanges.create(name, type, isList, actualOld));
			result = result.setVparams(vparams);
		}
		
		/// <summary>
		/// Builds the final result after OK from paramSM alone. The value branch removes a renamed
		/// argument, collects the strings and writes dictionary entry and argument for the chosen
		/// type. The entity branch renames the change entry and carries over or empties the
		/// argument.
		/// </summary>
		private ParamsWithArgs createResult()
		{
			OddlParamData data;
			string name;
			OddlParam value;
			
			// Data is read from paramSM once; everything below works on this snapshot.
			data = (OddlParamData) paramSM.get();
			name = InputHelper.getString(data.getName());
			value = data.getValue();
			
			if (value.isValue())
			{
				OddlValueParam vPar;
				StringArray valArr;
				ValueArrayOption vao;
				OddlParamSimpleType type;
				
				// After a rename, the argument under the previous name is removed first. The set
				// calls below then add or replace the argument under the new name instead of
				// leaving both.
				removeOldValueParam(name);
				vPar = value.asValue();
				valArr = StringArray.EMPTY;
				// vao is None when the user left the parameter without values, for example through
				// BoolValueSetter's unknown choice.
				vao = vPar.getValues();
				// When the null check box is ticked, any values still in the model are dropped and
				// the argument is written as None.
				if (!((java.lang.Boolean) paramNullValueSM.get()).booleanValue())
				{
					if (vao.isValue())
					{
						ValueArray vArr;
						
						vArr = vao.asValue();
						for (int i = 0; i < vArr.size(); i++)
						{
							// Every item goes through InputHelper.getString, so the stored text is
							// whatever each StringInput holds.
							valArr = valArr.add(InputHelper.getString(vArr.get(i)));
						}
					}
					else if (vao.isNone())
					{
						valArr = StringArray.EMPTY;
					}
					else
					{
						throw Err.errM(vao);
					}
				}
				else
				{
					valArr = StringArray.EMPTY;
				}
				
				// The list flag of the chosen type is passed to both the dictionary entry and the
				// argument type, so they always agree.
				type = data.getType().getType();
				if (type.isText())
				{
					setParamNameAndType(name, DataType.createString(), oldNameOrNull, data.getType().getIsList());
					setValueParamValue(name, valArr, ParamDataType.create(DataType.createString(), data.getType().getIsList()));
				}
				else if (type.isNumber())
				{
					// Number values are stored with the unified '.' separator whatever the display
					// separator is. For example, with ',' as the national decimal, "3,14" is
					// stored as "3.14". NumValueValidator checks the same converted text.
					for (int i = 0; i < valArr.size(); i++)
					{
						string s;
						
						s = valArr.get(i);
						s = s.Replace(nationalDecimal, unifiedDecimal);
						valArr = valArr.put(i, s);
					}
					setParamNameAndType(name, DataType.createDecimal(), oldNameOrNull, data.getType().getIsList());
					setValueParamValue(name, valArr, ParamDataType.create(DataType.createDecimal(), data.getType().getIsList()));
				}
				else if (type.isDate())
				{
					setParamNameAndType(name, DataType.createDatetime(), oldNameOrNull, data.getType().getIsList());
					setValueParamValue(name, valArr, ParamDataType.create(DataType.createDatetime(), data.getType().getIsList()));
				}
				else if (type.isBool())
				{
					setParamNameAndType(name, DataType.createBoolean(), oldNameOrNull, data.getType().getIsList());
					setValueParamValue(name, valArr, ParamDataType.create(DataType.createBoolean(), data.getType().getIsList()));
				}
				else if (type.isEntity())
				{
					// A value-shaped parameter marked with the entity type is rejected here.
					throw Err.err();
				}
				else
				{
					throw Err.errM(type);
				}
			}
			else if (value.isEntity())
			{
				EntityRefOption ero;
				ValueExpr displExpr;
				
				// The display expression is read once as displExpr, and again below when the
				// RSEntityParam is built.
				ero = value.asEntity().getEro();
				displExpr = value.asEntity().tryGetDisplExpr();
				if (ero.isEntity())
				{
					EntityRef entRef;
					EntityParamChangesDict qparams;
					string actualOld;
					ODDLSchema oddl;
					RSQueryArgValue arg;
					
					entRef = ero.asEntity();
					qparams = result.getQparams();
					// Edit mode takes the recorded original name from the entity change entry.
					// That entry must exist for the key this wizard was opened with.
					actualOld = oldNameOrNull;
					if (!(actualOld == null))
					{
						EntityParamChanges par;
						
						par = qparams.tryGet(actualOld);
						Err.errN(par);
						qparams = qparams.remove(par.getName());
						actualOld = par.getOldName();
						// Once renamed, the argument under the original name is dropped.
						// tryFindEntityArgValue below looks it up by the new name, so a value set
						// for that name in this dialog is kept.
						if (!actualOld.Equals(name))
						{
							removeOldArg(actualOld);
						}
					}
					else
					{
						actualOld = name;
					}
					
					// The entity change entry carries the new name, an RSEntityParam for the
					// chosen entity and display expression, and the original name recorded above.
					qparams = qparams.put(EntityParamChanges.create(name, RSEntityParam.create(name, entRef, value.asEntity().tryGetDisplExpr()), displExpr, actualOld));
					// The schema is taken from oddlM now, so the argument types below match the
					// current schema.
					oddl = ((AppODDLSchema) oddlM.get()).getSchema();
					// When an existing argument is found, its value is carried over and listed as
					// not needing an update. Otherwise an empty value is written and the name is
					// listed for an update.
					arg = tryFindEntityArgValue(name, entRef.getEntityName(), oddl);
					if (arg != null)
					{
						setEntityParamValue(name, entRef.getEntityName(), arg, oddl);
						setArgsNotToUpdate(name);
					}
					else
					{
						setEntityParamValue(name, entRef.getEntityName(), RSQueryArgHelper.getEmptyEntityArgValue(entRef.getEntityName(), oddl), oddl);
						setArgsToUpdate(name);
					}
					// qparams is written back last; the set and update-list calls above only touch
					// args and the two ArgNamesDict sets.
					result = result.setQparams(qparams);
				}
				else if (ero.isUnknown())
				{
					// Saving requires a chosen entity; an unknown entity stops the save.
					throw Err.err();
				}
				else
				{
					throw Err.errM(ero);
				}
			}
			else
			{
				throw Err.errM(value);
			}
			return result;
		}
		
		/// <summary>
		/// Adds the name to result's ArgNamesDict of arguments to update; the set starts empty in
		/// the constructor.
		/// </summary>
		private void setArgsToUpdate(string name)
		{
			result = result.setArgsToUpdate(result.getArgsToUpdate().put(ArgName.create(name)));
		}
		
		/// <summary>
		/// Adds the name to result's ArgNamesDict of arguments kept as they are; the set also
		/// starts empty.
		/// </summary>
		private void setArgsNotToUpdate(string name)
		{
			result = result.setArgsNotToUpdate(result.getArgsNotToUpdate().put(ArgName.create(name)));
		}
		
		/// <summary>
		/// Acts only in edit mode and only when the name changed. For example, editing "Parameter1"
		/// and saving it as "Limit" drops the argument under "Parameter1".
		/// </summary>
		private void removeOldValueParam(string name)
		{
			string old;
			
			old = oldNameOrNull;
			if (!(old == null) && !old.Equals(name))
			{
				removeOldArg(old);
			}
		}
		
		/// <summary>
		/// Rebuilds the argument list without every argument named oldName, not just the first, and
		/// keeps the order of the rest.
		/// </summary>
		private void removeOldArg(string oldName)
		{
			RSQueryArgs args;
			RSQueryArgs toReturn;
			
			args = result.getArgs();
			toReturn = RSQueryArgs.EMPTY;
			for (int i = 0, n = args.size(); i < n; i++)
			{
				RSQueryArg arg;
				string name;
				
				arg = args.get(i);
				name = RSQueryArgHelper.getArgName(arg);
				if (!name.Equals(oldName))
				{
					toReturn = toReturn.add(arg);
				}
			}
			result = result.setArgs(toReturn);
		}
		
		/// <summary>
		/// Runs the dialog that fits the mode, then turns its outcome into the returned option. Any
		/// outcome other than OK or Cancel stops with an error.
		/// </summary>
		private ParamsWithArgsOption doShow()
		{
			DialogResult res;
			ParamsWithArgsOption showResult;
			
			if (isEdit())
			{
				SecondStep secondStep;
				
				secondStep = new SecondStep(this);
				// Editing skips type selection and opens only the second step in an OK/Cancel
				// dialog. Its engine is disposed here because no wizard owns the step.
				res = OkCancelDialog.show(pc, cFactory, dictionary.getParamProperties(), secondStep.content, dictionary);
				secondStep.engine.dispose();
			}
			else
			{
				// A new parameter starts at the type step; the Wizard moves to SecondStep via
				// getNext.
				res = Wizard.show(pc, cFactory, dictionary.getNewOddlParamTitle(), Dim.create(180, 230), new FirstStep(this), dictionary);
			}
			
			// Only OK builds a result. Cancel returns None and leaves the passed-in collections
			// unchanged in what the caller receives.
			if (res.isOK())
			{
				// createResult runs only here, after the dialog is closed, so it reads the final
				// paramSM and paramNullValueSM.
				showResult = ParamsWithArgsOption.createValue(createResult());
			}
			else if (res.isCANCEL())
			{
				showResult = ParamsWithArgsOption.createNone();
			}
			else
			{
				throw Err.errM(res);
			}
			return showResult;
		}
		
		/// <summary>
		/// Returns the value of the first argument named arg, decoded with the given type, or null
		/// when no argument has that name.
		/// </summary>
		private RSQueryArgValue tryFindValueArgValue(string arg, ParamDataType type)
		{
			RSQueryArgs args;
			
			args = result.getArgs();
			for (int i = 0, n = args.size(); i < n; i++)
			{
				string name;
				
				name = RSQueryArgHelper.getArgName(args.get(i));
				if (name.Equals(arg))
				{
					RSQueryArgValue argValue;
					
					argValue = RSQueryArgHelper.getValueArgValue(args.get(i), type);
					return argValue;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Like tryFindValueArgValue, but decodes with the entity's key types taken from oddl; null
		/// when the name is absent.
		/// </summary>
		private RSQueryArgValue tryFindEntityArgValue(string arg, string entityName, ODDLSchema oddl)
		{
			RSQueryArgs args;
			
			args = result.getArgs();
			for (int i = 0, n = args.size(); i < n; i++)
			{
				string name;
				
				name = RSQueryArgHelper.getArgName(args.get(i));
				if (name.Equals(arg))
				{
					DataTypeArray entTypes;
					RSQueryArgValue argValue;
					
					entTypes = RSQueryArgHelper.extractEntityArgType(oddl, entityName);
					argValue = RSQueryArgHelper.getEntityArgValue(args.get(i), entTypes);
					return argValue;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Builds the initial value inputs of a value parameter. For an edited one they come from
		/// its stored argument; for a new one the single default text valOrNull is used.
		/// </summary>
		private ValueArrayOption getInputs(ValueParamChanges vparamOrNull, string valOrNull)
		{
			ValueArrayOption vao;
			
			if (!(vparamOrNull == null))
			{
				string name;
				DataType type1;
				RSQueryArgValue arg;
				ValueArray ar;
				
				name = vparamOrNull.getName();
				type1 = vparamOrNull.getType();
				// In edit mode the stored argument must exist under the parameter's name and is
				// decoded with its stored type and list flag.
				arg = tryFindValueArgValue(name, ParamDataType.create(type1, vparamOrNull.getList()));
				Err.errN(arg);
				ar = ValueArray.EMPTY;
				if (arg.isNone())
				{
					// A None argument stays None here; SecondStep then starts with the null check
					// box ticked.
					vao = ValueArrayOption.createNone();
				}
				else if (arg.isValue())
				{
					DataValueArray dataVal;
					
					dataVal = arg.asValue();
					for (int i = 0; i < dataVal.size(); i++)
					{
						// Stored values are wrapped as valid inputs, so they are not checked again
						// until the user edits them.
						ar = ar.add(StringInput.createValid(dataVal.get(i)));
					}
					
					// An argument holding zero values still gets one empty input. This lets the
					// value field and CurrentValueFilter read index 0.
					if (dataVal.size() == 0)
					{
						ar = ar.add(StringInput.createValid(""));
					}
					vao = ValueArrayOption.createValue(ar);
				}
				else
				{
					throw Err.errM(arg);
				}
			}
			else
			{
				ValueArray ar;
				
				// With no existing parameter, the default text is required and becomes the single
				// initial value.
				Err.errN(valOrNull);
				ar = ValueArray.EMPTY;
				ar = ar.add(StringInput.createValid(valOrNull));
				vao = ValueArrayOption.createValue(ar);
			}
			return vao;
		}
		
		/// <summary>
		/// Produces the initial name. Editing returns the current name whatever base is given; a
		/// new parameter gets the base followed by the first number that paramExists does not
		/// report.
		/// </summary>
		private StringInput getInitName(string name)
		{
			string oldOrNull;
			StringInput si;
			
			oldOrNull = oldNameOrNull;
			// When editing, the current name is kept rather than generating a new one.
			if (!(oldOrNull == null))
			{
				si = StringInput.createValid(oldOrNull);
			}
			else
			{
				int n;
				
				n = 1;
				while (true)
				{
					// This tries base+1, base+2 and so on until the name is free. For example,
					// "Parameter1" is taken, so "Parameter2" is used. The loop ends because the
					// dictionaries are finite.
					oldOrNull = name + n;
					if (!paramExists(oldOrNull))
					{
						si = StringInput.createValid(oldOrNull);
						break;
					}
					n++;
				}
			}
			return si;
		}
		
		/// <summary>
		/// Entity parameters are named after their entity, e.g. entity "Order" gives "Order1" or
		/// the next free number. With no entity chosen the name starts empty.
		/// </summary>
		private StringInput getInitName(EntityRefOption ero)
		{
			StringInput si;
			
			if (ero.isEntity())
			{
				si = getInitName(ero.asEntity().getEntityName());
			}
			else if (ero.isUnknown())
			{
				si = StringInput.createValid("");
			}
			else
			{
				throw Err.errM(ero);
			}
			return si;
		}
		
		/// <summary>
		/// Returns the given entity, or else the first entry of entitiesM, or unknown when no
		/// entity is allowed at all.
		/// </summary>
		private EntityRefOption getInitEntity(EntityRef entOrNull)
		{
			EntityRefOption ero;
			
			if (!(entOrNull == null))
			{
				ero = EntityRefOption.createEntity(entOrNull);
			}
			else
			{
				EntityRef[] ents;
				
				// With no entity passed in, the first allowed entity is preselected. If none are
				// allowed, the entity stays unknown.
				ents = (EntityRef[]) entitiesM.get();
				if (ents.Length != 0)
				{
					EntityRef ent;
					
					ent = ents[0];
					Err.errN(ent);
					ero = EntityRefOption.createEntity(ent);
				}
				else
				{
					ero = EntityRefOption.createUnknown();
				}
			}
			return ero;
		}
		
		/// <summary>
		/// Keeps only the entries that ufnIntf.checkEntity allows for privilegeGroupOrNull and
		/// returns their references in the input order.
		/// </summary>
		private EntityRef[] asEntityRefsArray(EntityDefs.Entry[] all)
		{
			bool[] flags;
			int cnt;
			EntityRef[] refs;
			int refIndex;
			
			// The first pass counts the entities the privilege group allows, so the result array
			// can be sized exactly. The second pass fills it in the same order.
			flags = new bool[all.Length];
			cnt = 0;
			for (int i = 0; i < all.Length; i++)
			{
				EntityDefs.Entry e;
				EntityRef er;
				
				e = all[i];
				Err.errN(e);
				er = EntityRef.create(e.key);
				// privilegeGroupOrNull is passed as is, whether or not a group was found.
				flags[i] = ufnIntf.checkEntity(privilegeGroupOrNull, er);
				if (flags[i])
				{
					cnt++;
				}
			}
			refs = new EntityRef[cnt];
			refIndex = 0;
			for (int i = 0; i < all.Length; i++)
			{
				if (!flags[i])
				{
					continue;
				}
				{
					EntityDefs.Entry e;
					string id;
					
					e = all[i];
					// Entries were already checked in the first pass, but the second pass still
					// checks each one again before use.
					if (e == null)
					{
						throw Err.err();
					}
					id = e.key;
					refs[refIndex] = EntityRef.create(id);
					refIndex++;
				}
			}
			return refs;
		}

		/// <summary>
		/// Gives the default for date parameters: today's date in the local time zone, formatted as
		/// year-month-day with two-digit month and day.
		/// </summary>
		private string getTodayDate()
		{
			java.util.Date today;
			string year;
			string month;
			string day;
			string date;
			
			today = new java.util.Date();
			// java.util.Date counts years from 1900 and months from zero. For example, getYear 124
			// and getMonth 2 on day 5 give "2024-03-05".
			year = (today.getYear() + 1900).ToString();
			month = (today.getMonth() + 1).ToString();
			// Month index 8 or lower is month 9 or lower, which is one digit, so a leading zero is
			// added. The result is always YYYY-MM-DD.
			if (today.getMonth() < 9)
			{
				month = "0" + month;
			}
			// getDate is the day of the month, 1 to 31, so days below 10 get a leading zero.
			day = today.getDate().ToString();
			if (today.getDate() < 10)
			{
				day = "0" + day;
			}
			date = year + "-" + month + "-" + day;
			return date;
		}
		
		/// <summary>
		/// Sets up every shared model in dependency order and seeds paramSM from an edited value
		/// parameter, an edited entity parameter, a passed entity or the text default. An
		/// unexpected key kind stops construction with an error.
		/// </summary>
		private OddlParamsWizard(ParentComp pc, CompsFactory cFactory, ExpressionCreatorFactory ecFactory, ExprTextFunc efunc, Model oddlM, Model oddlStateM, RSQueryArgs args, EntityParamChangesDict qparams, ValueParamChangesDict vparams, Model logicDocM, Dictionary dictionary, EntityRef entOrNull, ODDLParamKey keyOrNull, UFNames ufn, bool userMode, ODDLDataSource dataSource)
		{
			// The ODL validator that StringValueValidator, DateValueValidator and
			// NumValueValidator use for their type checks.
			this.odlValidator = elmevio.odl.ODLFactory.createValidator();
			// Stored numbers always use '.' as the decimal separator, whatever the locale shows.
			this.unifiedDecimal = '.';
			this.dataSource = dataSource;
			this.pc = pc;
			this.cFactory = cFactory;
			this.ecFactory = ecFactory;
			this.efunc = efunc;
			this.dictionary = dictionary;
			// The result must exist before any getInitName call, because paramExists reads its
			// dictionaries. Both override sets start empty.
			this.result = ParamsWithArgs.create(qparams, args, vparams, ArgNamesDict.EMPTY, ArgNamesDict.EMPTY);
			this.ufnIntf = elmevio.ufn.UFNFactory.create();
			this.ufn = ufn;
			this.logicDocM = logicDocM;
			this.oddlM = oddlM;
			this.oddlStateM = oddlStateM;
			// ufnIntf must be set before this line, and before entitiesM, which is built next and
			// filters through the privilege group.
			this.privilegeGroupOrNull = ufnIntf.tryGetGroup(tryGetSchemaPrivileges());
			// Only the first character of the localized decimal-point text is used.
			this.nationalDecimal = ((string) dictionary.getDecimalPoint().get())[0];
			// entitiesM must be created before the branches below. getInitEntity reads it for a
			// new entity parameter.
			this.entitiesM = new FilterModel(oddlM, new EntitiesFilter(this, userMode, ufn));
			
			if (keyOrNull != null)
			{
				if (keyOrNull.isValue())
				{
					ValueParamChanges vparam;
					StringInput nameSI;
					OddlParamType type;
					string defValue;
					OddlParam odlPar;
					
					// The key must name an existing value parameter in the passed vparams.
					vparam = vparams.tryGet(keyOrNull.asValue());
					Err.errN(vparam);
					nameSI = StringInput.createValid(vparam.getName());
					// getType throws for integer and error types; only the four simple types can
					// be edited.
					type = getType(vparam);
					defValue = getDefaultValue(type.getType());
					// The stored values become the inputs, with index 0 as the current value.
					odlPar = OddlParam.mkValue(getInputs(vparam, defValue), 0);
					this.oldNameOrNull = vparam.getName();
					paramSM = new SimpleModel(OddlParamData.create(nameSI, type, odlPar));
				}
				else if (keyOrNull.isEntity())
				{
					OddlParamType type;
					EntityParamChanges entParam;
					StringInput nameSI;
					EntityRefOption ero;
					OddlParam odlPar;
					
					type = ENTITY_TYPE;
					// The key must name an existing entity parameter in the passed qparams.
					entParam = qparams.tryGet(keyOrNull.asEntity());
					Err.errN(entParam);
					nameSI = StringInput.createValid(entParam.getName());
					ero = getInitEntity(entParam.getValue().getRef());
					// The stored display expression is kept, so SecondStep shows it pretty-printed
					// and with its check box on.
					odlPar = OddlParam.mkEntity(ero, entParam.tryGetDisplExpr());
					this.oldNameOrNull = entParam.getName();
					paramSM = new SimpleModel(OddlParamData.create(nameSI, type, odlPar));
				}
				else
				{
					throw Err.errM(keyOrNull);
				}
			}
			else
			{
				OddlParamType type;
				StringInput nameSI;
				OddlParam odlPar;
				EntityRefOption ero;
				
				// oldNameOrNull is cleared before getInitName runs, so generated names are checked
				// against every existing parameter.
				this.oldNameOrNull = null;
				// A passed entity makes a new parameter start as an entity parameter named after
				// that entity.
				if (!(entOrNull == null))
				{
					type = ENTITY_TYPE;
					ero = getInitEntity(entOrNull);
					nameSI = getInitName(ero);
					odlPar = OddlParam.mkEntity(ero, (ValueExpr) null);
					paramSM = new SimpleModel(OddlParamData.create(nameSI, type, odlPar));
				}
				else
				{
					string defValue;
					
					type = DEFAULT_TYPE;
					defValue = getDefaultValue(type.getType());
					// The localized parameter label is the base of the generated name, for example
					// base plus 1 when that name is free.
					nameSI = getInitName((string) dictionary.getParameter().get());
					odlPar = OddlParam.mkValue(getInputs((ValueParamChanges) null, defValue), 0);
					paramSM = new SimpleModel(OddlParamData.create(nameSI, type, odlPar));
				}
			}
			// The null flag starts off. SecondStep turns it on when the stored values are None.
			this.paramNullValueSM = new SimpleModel(java.lang.Boolean.FALSE);
			// paramM is a cached view of paramSM compared with OddlParamData.eq. Listeners on
			// paramM react only when the data really differs.
			this.paramM = new CachedModelBeta(paramSM.getModel(), new ParamDataComparator(this));
		}

		/// <summary>
		/// Maps a stored DataType to the dialog's type. Bool, decimal, text and datetime are
		/// accepted; integer and error types, or anything else, stop with an error.
		/// </summary>
		private OddlParamType getType(ValueParamChanges vparam)
		{
			DataType type;
			OddlParamType odlType;
			
			type = vparam.getType();
			if (type.isInteger())
			{
				throw Err.err("Integer is decimal");
			}
			// Bool parameters are always single-valued, whatever the stored list flag says.
			if (type.isBoolean())
			{
				odlType = OddlParamType.create(OddlParamSimpleType.createBool(), false);
			}
			else if (type.isDecimal())
			{
				odlType = OddlParamType.create(OddlParamSimpleType.createNumber(), vparam.getList());
			}
			else if (type.isString())
			{
				odlType = OddlParamType.create(OddlParamSimpleType.createText(), vparam.getList());
			}
			else if (type.isDatetime())
			{
				odlType = OddlParamType.create(OddlParamSimpleType.createDate(), vparam.getList());
			}
			else if (type.isError())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(type);
			}
			return odlType;
		}
		
		/// <summary>
		/// Gives the starting text of a new value for the given type; it is also used when a value
		/// is added or null is switched off.
		/// </summary>
		private string getDefaultValue(OddlParamSimpleType type)
		{
			string def;
			
			if (type.isNumber())
			{
				// This builds the default in the user's own format. With ',' as the decimal point
				// it yields "3,14"; createResult later turns that into "3.14".
				def = "3" + nationalDecimal + "14";
			}
			else if (type.isBool())
			{
				def = "true";
			}
			else if (type.isText())
			{
				// Text parameters start with the localized default text from the dictionary.
				def = ((string) dictionary.getDefaultTextParamVal().get());
			}
			else if (type.isDate())
			{
				def = getTodayDate();
			}
			else if (type.isEntity())
			{
				// Entity parameters have no text value, so their default is empty.
				def = "";
			}
			else
			{
				throw Err.errM(type);
			}
			return def;
		}
		
		/// <summary>
		/// Reads the privileges from the current logic document each time, so each caller sees what
		/// logicDocM holds at that moment.
		/// </summary>
		private SchemaPrivileges tryGetSchemaPrivileges()
		{
			LogicDoc logicDoc;
			SchemaPrivileges privs;
			
			logicDoc = (LogicDoc) logicDocM.get();
			privs = logicDoc.getUfs().tryGetPrivileges();
			return privs;
		}
		
		/// <summary>
		/// Appends the edited name to a header text, e.g. " VeryLongParameterNameX" is 23
		/// characters and becomes " VeryLongParameterN..." ; with no edited name the header is
		/// unchanged.
		/// </summary>
		private Model getHeaderM(Model header)
		{
			string msg;
			
			// The name gets a leading space so it can be appended straight to the header. Names
			// over 20 characters, counting that space, are cut to 19 characters plus "...".
			msg = oldNameOrNull == null ? "" : " " + oldNameOrNull;
			if (msg.Length > length)
			{
				msg = msg.Substring(0, length - 1) + "...";
			}
			return new ConstModel(((string) header.get()) + msg);
		}
		
		/// <summary>
		/// Tells whether a name is already used by any value or entity parameter in the current
		/// result, leaving out the name being edited.
		/// </summary>
		private bool paramExists(string label)
		{
			ValueParamChangesDict vdics;
			EntityParamChangesDict edics;
			
			vdics = result.getVparams();
			edics = result.getQparams();
			// The name being edited is ignored, so keeping an unchanged name does not count as a
			// clash with itself.
			if (!(oldNameOrNull == null))
			{
				vdics = vdics.remove(oldNameOrNull);
				edics = edics.remove(oldNameOrNull);
			}
			// Names are shared between value and entity parameters; a clash in either dictionary
			// counts.
			return vdics.hasKey(label) || edics.hasKey(label);
		}
		
		/// <summary>
		/// Returns the display expression of the current entity parameter, possibly null; for a
		/// value parameter it stops with an error.
		/// </summary>
		private ValueExpr tryGetDisplExpr()
		{
			OddlParamData data;
			OddlParam odlPar;
			ValueExpr expr;
			
			data = (OddlParamData) paramSM.get();
			odlPar = data.getValue();
			if (odlPar.isValue())
			{
				throw Err.err();
			}
			if (odlPar.isEntity())
			{
				expr = odlPar.asEntity().tryGetDisplExpr();
			}
			else
			{
				throw Err.errM(odlPar);
			}
			return expr;
		}
		
		/// <summary>
		/// Restricts the entities, and their attributes, to those listed in the given user-facing
		/// names, through EntityHelper.cropEnts.
		/// </summary>
		private EntityDefs cropEnts(EntityDefs ents, UFNames ufn)
		{
			UFEntityDict enDict;
			UFAttrDictDict attrDictDict;
			EntityDefs resultEnts;
			
			enDict = ufn.getEnt().getByEnt();
			attrDictDict = ufn.getAttr().getByEntAttr();
			resultEnts = EntityHelper.cropEnts(ents, enDict, attrDictDict);
			return resultEnts;
		}
		
		/// <summary>
		/// Removes entities listed without a primary key and any entity whose key is also a
		/// function key, using the schema currently in oddlM.
		/// </summary>
		private EntityDefs cropEntsWitoutPK(EntityDefs ents)
		{
			AppODDLSchema oddlSchema;
			EntsWithoutPK entsWithoutPK;
			FunctionDefs ef;
			EntityDefs.Entry[] entries;
			
			oddlSchema = (AppODDLSchema) oddlM.get();
			entsWithoutPK = oddlSchema.getEntsWithoutPK();
			ef = oddlSchema.getSchema().getEr().getFunctions();
			entries = ents.getAll();
			// This iterates a snapshot of the entries while removing from ents. Each remove
			// returns a new value assigned back to ents, so the loop bounds do not change.
			for (int i = 0, n = entries.Length; i < n; i++)
			{
				EntityDefs.Entry item = entries[i];
				if (item == null)
				{
					throw Err.err();
				}
				string key = item.key;
				// This drops entities listed as having no primary key, and any key that also names
				// a function.
				if (entsWithoutPK.hasKey(key) || ef.hasKey(key))
				{
					ents = ents.remove(key);
				}
			}
			return ents;
		}
		#endregion
		#region Nested Types
		
		/// <summary>
		/// The type step of a new parameter. Five radio buttons pick text, number, date, bool or
		/// entity, a drop-down picks the entity, and a check box toggles the list flag. Every
		/// control reads paramM and writes paramSM.
		/// </summary>
		private class FirstStep : WizardStep
		{
			#region Fields
			/// <summary>
			/// Dialog engine over this step's header and content; its valid getter enables Next.
			/// </summary>
			private readonly DialogEngine engine;
			/// <summary>
			/// Starts enabled; the radio group switches it through the setter passed with the
			/// entity sub-component.
			/// </summary>
			private readonly SimpleModel entEnabledSM;
			private OddlParamsWizard outerInstance;
			#endregion

			public FirstStep(OddlParamsWizard outerInstance)
			{
				CompHandle content;
				DialogContent dc;
				
				this.outerInstance = outerInstance;
				this.entEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
				content = createContentPanel();
				dc = new DialogContent(outerInstance.getHeaderM(outerInstance.dictionary.getOddlParamTypeHeader()), content);
				// The engine must exist before the wizard asks for header, content or Next state.
				this.engine = new DialogEngine(outerInstance.cFactory, dc);
			}
			
			/// <summary>
			/// Loads the enhanced user-facing names from the current logic document on each call;
			/// they label the entities in the drop-down.
			/// </summary>
			private UFNames getUFNames()
			{
				LogicDoc ld;
				UFNames ufs;
				
				ld = (LogicDoc) outerInstance.logicDocM.get();
				ufs = elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(ld.getUfs());
				return ufs;
			}
			
			/// <summary>
			/// Builds the entity drop-down. The selection comes from paramM through
			/// SelectedEntityFilter, the choices from values, labels from EntityNameFilter, and
			/// picks go to EntitySetter.
			/// </summary>
			private CompHandle createEntityList(Model values)
			{
				Filter isDropDown;
				Model fEntitiesM;
				ArgProc vas;
				InputField drop;
				CompHandle cch;
				
				isDropDown = new EntityNameFilter(this);
				fEntitiesM = new FilterModel(outerInstance.paramM, new SelectedEntityFilter(this));
				vas = new EntitySetter(this);
				// The drop-down is 180 wide and enabled by entEnabledSM.
				drop = InputField.createDropDown(fEntitiesM, vas, (Model) null, 180, entEnabledSM.getModel(), isDropDown, values);
				cch = EditBox.createWithoutLabel(outerInstance.cFactory, drop);
				return cch;
			}
			
			/// <summary>
			/// Lays out a one-column panel: the type radio group, a spacer label and the
			/// list-option check box group.
			/// </summary>
			private CompHandle createContentPanel()
			{
				Panel panel;
				Model entitiesM;
				Model typeM;
				ArgProc setType;
				SubComponent check;
				NewRadioButtonGroup.RadioButton[] buttons;
				CompHandle radioGroup;
				Action isListA;
				CheckBoxGroup.CheckBox[] checkes;
				CompHandle checkGroup;
				
				panel = FrameworkCreator.createPanel(new UniLayout(1, 0));
				// This boolean model enables the entity radio button; it is separate from the
				// entity array model passed to the drop-down.
				entitiesM = new FilterModel(outerInstance.entitiesM, new HasEntitiesFilter(this));
				typeM = getTypeModel();
				setType = getTypeSetter();
				// The entity drop-down is enabled only through the entity radio button, via
				// entEnabledSM. The entity button itself is enabled only while entitiesM has at
				// least one entity.
				check = new SubComponent(createEntityList(outerInstance.entitiesM), entEnabledSM.getSetter(), Align.createLEFT());
				// Each button's value is an OddlParamSimpleType, matched against typeM to show the
				// selection and passed to TypeSetter when clicked.
				buttons = new NewRadioButtonGroup.RadioButton[5];
				buttons[0] = new NewRadioButtonGroup.RadioButton(OddlParamSimpleType.createText(), outerInstance.dictionary.getOddlParamTextType(), TRUE_M, null);
				buttons[1] = new NewRadioButtonGroup.RadioButton(OddlParamSimpleType.createNumber(), outerInstance.dictionary.getOddlParamNumType(), TRUE_M, null);
				buttons[2] = new NewRadioButtonGroup.RadioButton(OddlParamSimpleType.createDate(), outerInstance.dictionary.getOddlParamDateType(), TRUE_M, null);
				buttons[3] = new NewRadioButtonGroup.RadioButton(OddlParamSimpleType.createBool(), outerInstance.dictionary.getOddlParamBoolType(), TRUE_M, null);
				buttons[4] = new NewRadioButtonGroup.RadioButton(OddlParamSimpleType.createEntity(), outerInstance.dictionary.getOddlParamEntType(), entitiesM, check);
				radioGroup = NewRadioButtonGroup.create(outerInstance.cFactory, outerInstance.dictionary.getOddlParamTypeLabel(), typeM, setType, buttons);
				CompsHelper.addToPanel(panel, radioGroup);
				isListA = getIsListAction();
				checkes = new CheckBoxGroup.CheckBox[1];
				// A single check box for the list flag, without a sub-component.
				checkes[0] = new CheckBoxGroup.CheckBox(isListA, (elmevio.ui.appLogic.comps.SubComponent) null);
				checkGroup = CheckBoxGroup.create(outerInstance.cFactory, outerInstance.dictionary.getOddlParamSpecialOptions(), checkes);
				// The newline label is only a vertical gap between the type group and the list
				// option.
				CompsHelper.addToPanel(panel, outerInstance.cFactory.createTextLabel(new ConstModel("\n")));
				CompsHelper.addToPanel(panel, checkGroup);
				return panel.getHandle();
			}
			
			/// <summary>
			/// The list check box action: IsListToggleProc runs on click, IsListEnabledFilter
			/// decides enablement and IsListFilter the checked state.
			/// </summary>
			private Action getIsListAction()
			{
				Action isListA;
				
				isListA = new Action(getIsListProc(), ImageOption.createNone(), Shortcut.createNone(), outerInstance.dictionary.getOddlParamIsList(), getIsListEnabledModel(), getIsListModel());
				return isListA;
			}
			
			private Model getIsListModel()
			{
				Model isListM;
				
				isListM = new FilterModel(outerInstance.paramM, new IsListFilter(this));
				return isListM;
			}
			
			private Model getIsListEnabledModel()
			{
				Model isListM;
				
				isListM = new FilterModel(outerInstance.paramM, new IsListEnabledFilter(this));
				return isListM;
			}
			
			private Proc getIsListProc()
			{
				Proc isListA;
				
				isListA = new IsListToggleProc(this);
				return isListA;
			}
			
			private ArgProc getTypeSetter()
			{
				ArgProc setType;
				
				setType = new TypeSetter(this);
				return setType;
			}
			
			/// <summary>
			/// Generates a fresh name fitting the new value: the localized parameter label for
			/// value parameters, the entity name for entity parameters.
			/// </summary>
			private StringInput getDefName(OddlParam value)
			{
				StringInput name;
				
				if (value.isValue())
				{
					name = outerInstance.getInitName((string) outerInstance.dictionary.getParameter().get());
				}
				else if (value.isEntity())
				{
					name = outerInstance.getInitName(value.asEntity().getEro());
				}
				else
				{
					throw Err.errM(value);
				}
				return name;
			}
			
			/// <summary>
			/// Builds the starting value for a type just chosen: one default input for the simple
			/// types, or the first allowed entity without display expression.
			/// </summary>
			private OddlParam getDefValue(OddlParamType type)
			{
				OddlParamSimpleType type2;
				OddlParam odlPar;
				
				type2 = type.getType();
				// The four simple types start with one default value, at index 0.
				if (type2.isText() || type2.isNumber() || type2.isBool() || type2.isDate())
				{
					string defVal;
					ValueArray vs;
					
					defVal = outerInstance.getDefaultValue(type2);
					vs = ValueArray.EMPTY;
					vs = vs.add(StringInput.createValid(defVal));
					odlPar = OddlParam.mkValue(ValueArrayOption.createValue(vs), 0);
				}
				else if (type2.isEntity())
				{
					EntityRefOption ero;
					
					// Null makes getInitEntity preselect the first allowed entity, or unknown if
					// there is none.
					ero = outerInstance.getInitEntity(null);
					odlPar = OddlParam.mkEntity(ero, (ValueExpr) null);
				}
				else
				{
					throw Err.errM(type2);
				}
				return odlPar;
			}
			
			private Model getTypeModel()
			{
				Model typeM;
				
				typeM = new FilterModel(outerInstance.paramM, new TypeFilter(this));
				return typeM;
			}
			
			/// <summary>
			/// A new SecondStep is built each time, from the current paramM, so its form matches
			/// the type chosen here.
			/// </summary>
			public virtual WizardStep getNext()
			{
				WizardStep secondStep;
				
				secondStep = new SecondStep(outerInstance);
				return secondStep;
			}
			
			/// <summary>
			/// There is no step before this one; Previous is kept off through FALSE_M.
			/// </summary>
			public virtual WizardStep getPrev()
			{
				throw Err.err();
			}
			
			public virtual Model getNextEnabled()
			{
				Model valid;
				
				// Next is enabled while every input in this step validates.
				valid = engine.getValidGetter();
				return valid;
			}
			
			public virtual Model getPrevEnabled()
			{
				return FALSE_M;
			}
			
			/// <summary>
			/// The wizard can only finish from the second step.
			/// </summary>
			public virtual Model getOkEnabled()
			{
				return FALSE_M;
			}
			
			public virtual CompHandle getHeader()
			{
				CompHandle header;
				
				header = engine.getHeaderPanel();
				return header;
			}
			
			public virtual CompHandle getContent()
			{
				CompHandle content;
				
				content = engine.getContentPanel();
				return content;
			}
			
			public virtual void dispose()
			{
				engine.dispose();
			}
			
			/// <summary>
			/// No extra step follows OK from here.
			/// </summary>
			public virtual WizardStep tryGetAfterOk()
			{
				WizardStep toReturn;
				
				toReturn = null;
				return toReturn;
			}
			
			/// <summary>
			/// Turns an EntityRef into its user-facing name; each call creates a UFN interface and
			/// reloads the names.
			/// </summary>
			public class EntityNameFilter : Filter
			{
				private FirstStep outerInstance;

				public virtual object filter(object o)
				{
					EntityRef ent;
					object name;
					
					ent = (EntityRef) o;
					name = elmevio.ufn.UFNFactory.create().getEntityUFName(outerInstance.getUFNames(), ent);
					return name;
				}
				
				public EntityNameFilter(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Maps paramM to the drop-down selection: the chosen entity, or none for value
			/// parameters and unknown entities.
			/// </summary>
			public class SelectedEntityFilter : Filter
			{
				private FirstStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParamData data;
					OddlParam value;
					object selected;
					
					data = (OddlParamData) o;
					value = data.getValue();
					if (value.isValue())
					{
						selected = ObjectOption.createNone();
					}
					else if (value.isEntity())
					{
						EntityRefOption ero;
						
						ero = value.asEntity().getEro();
						if (ero.isEntity())
						{
							selected = ObjectOption.createValue(ero.asEntity());
						}
						else if (ero.isUnknown())
						{
							selected = ObjectOption.createNone();
						}
						else
						{
							throw Err.errM(ero);
						}
					}
					else
					{
						throw Err.errM(value);
					}
					return selected;
				}
				
				public SelectedEntityFilter(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Applies a drop-down pick: a value becomes the chosen entity, none becomes unknown,
			/// and the data is replaced in paramSM.
			/// </summary>
			public class EntitySetter : ArgProc
			{
				private FirstStep outerInstance;

				public virtual void run(object o)
				{
					ObjectOption vol;
					EntityRefOption ero;
					OddlParamData data;
					OddlParam value;
					
					vol = (ObjectOption) o;
					if (vol.isValue())
					{
						ero = EntityRefOption.createEntity((EntityRef) vol.asValue());
					}
					else if (vol.isNone())
					{
						ero = EntityRefOption.createUnknown();
					}
					else
					{
						throw Err.errM(vol);
					}
					data = (OddlParamData) outerInstance.outerInstance.paramSM.get();
					// Choosing another entity resets the display expression and regenerates the
					// name, because the old expression referred to the previous entity.
					value = OddlParam.mkEntity(ero, (ValueExpr) null);
					data = data.setValue(value);
					data = data.setName(outerInstance.getDefName(value));
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public EntitySetter(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// True when at least one entity is allowed, which enables the entity radio button.
			/// </summary>
			public class HasEntitiesFilter : Filter
			{
				private FirstStep outerInstance;

				public virtual object filter(object o)
				{
					EntityRef[] ents;
					object hasEntities;
					
					ents = (EntityRef[]) o;
					hasEntities = new java.lang.Boolean(ents.Length != 0);
					return hasEntities;
				}
				
				public HasEntitiesFilter(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Gives the list flag of the current type as a BoolOption for the check box state.
			/// </summary>
			public class IsListFilter : Filter
			{
				private FirstStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParamData data;
					OddlParamType type;
					object option;
					
					data = (OddlParamData) o;
					type = data.getType();
					option = BoolOptionHelper.getOption(type.getIsList());
					return option;
				}
				
				public IsListFilter(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Enables the list check box according to the current simple type; an unknown type
			/// stops with an error.
			/// </summary>
			public class IsListEnabledFilter : Filter
			{
				private FirstStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParamData data;
					OddlParamType type;
					OddlParamSimpleType simpleType;
					object enabled;
					
					data = (OddlParamData) o;
					type = data.getType();
					simpleType = type.getType();
					// The list option is offered only for text, number and date, matching
					// isListForbidden.
					if (simpleType.isText() || simpleType.isNumber() || simpleType.isDate())
					{
						enabled = java.lang.Boolean.TRUE;
					}
					else if (simpleType.isBool() || simpleType.isEntity())
					{
						enabled = java.lang.Boolean.FALSE;
					}
					else
					{
						throw Err.errM(simpleType);
					}
					return enabled;
				}
				
				public IsListEnabledFilter(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Flips only the type's list flag; name and values are left as they are.
			/// </summary>
			public class IsListToggleProc : Proc
			{
				private FirstStep outerInstance;

				public virtual void run()
				{
					OddlParamData data;
					OddlParamType type;
					
					data = (OddlParamData) outerInstance.outerInstance.paramSM.get();
					type = data.getType();
					if (type.getIsList())
					{
						type = type.setIsList(false);
					}
					else
					{
						type = type.setIsList(true);
					}
					data = data.setType(type);
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public IsListToggleProc(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Applies a radio-button pick to paramSM, resetting values and name when the type
			/// really changes.
			/// </summary>
			public class TypeSetter : ArgProc
			{
				private FirstStep outerInstance;

				public virtual void run(object o)
				{
					OddlParamData data;
					OddlParamSimpleType type;
					
					data = (OddlParamData) outerInstance.outerInstance.paramSM.get();
					type = (OddlParamSimpleType) o;
					// Picking the type already selected changes nothing, so the user's name and
					// values are kept.
					if (!type.eq(data.getType().getType()))
					{
						OddlParam odlPar;
						
						// The list flag is cleared before the type changes, so bool and entity
						// types never carry a list flag.
						if (isListForbidden(type))
						{
							data = data.setType(data.getType().setIsList(false));
						}
						data = data.setType(data.getType().setType(type));
						// A new type gets fresh default values and a fresh generated name; values
						// typed for the old type are discarded.
						odlPar = outerInstance.getDefValue(data.getType());
						data = data.setValue(odlPar);
						data = data.setName(outerInstance.getDefName(odlPar));
						outerInstance.outerInstance.paramSM.set(data);
					}
				}
				
				/// <summary>
				/// Bool and entity types may not be lists; text, number and date may.
				/// </summary>
				private bool isListForbidden(OddlParamSimpleType type)
				{
					bool forbidden;
					
					if (type.isText() || type.isNumber() || type.isDate())
					{
						forbidden = false;
					}
					else if (type.isBool() || type.isEntity())
					{
						forbidden = true;
					}
					else
					{
						throw Err.errM(type);
					}
					return forbidden;
				}
				
				public TypeSetter(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}

			/// <summary>
			/// Extracts the simple type from the parameter data so the radio group shows the
			/// current choice.
			/// </summary>
			public class TypeFilter : Filter
			{
				private FirstStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParamData data;
					object type;
					
					data = (OddlParamData) o;
					type = data.getType().getType();
					return type;
				}
				
				public TypeFilter(FirstStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
		}
		
		/// <summary>
		/// The value step. It builds, once, a form that matches the type in paramM: name plus
		/// expression and set-value button for entities, or name, value, null check box and
		/// optional list for the simple types.
		/// </summary>
		private class SecondStep : WizardStep
		{
			#region Fields
			/// <summary>
			/// In edit mode doShow hands this straight to OkCancelDialog; the wizard uses
			/// getContent instead.
			/// </summary>
			public readonly DialogContent content;
			public readonly DialogEngine engine;
			/// <summary>
			/// Whether the display-expression input is switched on; set from the existing
			/// expression and toggled by ExprEnablerProc.
			/// </summary>
			private readonly SimpleModel exprEnabled;
			private OddlParamsWizard outerInstance;
			#endregion

			public SecondStep(OddlParamsWizard outerInstance)
			{
				Model headerM;
				OddlParamData data;
				StringValidator vv;
				OddlParamSimpleType type;
				
				this.outerInstance = outerInstance;
				this.exprEnabled = new SimpleModel(java.lang.Boolean.FALSE);
				// New parameters get the localized new-parameter header; edited ones get the
				// shortened name in the properties header.
				headerM = !outerInstance.isEdit() ? outerInstance.dictionary.getNewOddlParamHeader() : getEditHeader();
				data = (OddlParamData) outerInstance.paramM.get();
				// Null for bool and entity, which have no string validator.
				vv = tryGetValidator(data.getType().getType());
				type = data.getType().getType();
				if (type.isEntity())
				{
					content = createEntityContent(headerM);
				}
				else if (type.isBool() || type.isText() || type.isDate() || type.isNumber())
				{
					bool hasNull;
					
					hasNull = hasParamNullValue(data);
					if (hasNull)
					{
						// A parameter whose stored values are None opens with the null check box
						// ticked. The value field and list actions are then disabled through
						// NotFilter and ListEnabledFilter.
						outerInstance.paramNullValueSM.getSetter().run(java.lang.Boolean.TRUE);
					}
					content = createContent(headerM, vv, data.getType().getIsList());
				}
				else
				{
					throw Err.errM(type);
				}
				// The engine is built from the finished content, so its valid getter covers every
				// input created above.
				this.engine = new DialogEngine(outerInstance.cFactory, this.content);
			}
			
			/// <summary>
			/// True only for a value parameter whose values are None; entity parameters give false.
			/// </summary>
			private bool hasParamNullValue(OddlParamData data)
			{
				OddlParam odlPar;
				bool hasNull;
				
				odlPar = data.getValue();
				hasNull = false;
				if (odlPar.isValue())
				{
					ValueArrayOption vos;
					
					vos = odlPar.asValue().getValues();
					if (vos.isValue())
					{
					}
					else if (vos.isNone())
					{
						hasNull = true;
					}
					else
					{
						throw Err.errM(vos);
					}
				}
				else if (!odlPar.isEntity())
				{
					throw Err.errM(odlPar);
				}

				return hasNull;
			}
			
			/// <summary>
			/// Chooses the value validator for a simple type; bool and entity get null.
			/// </summary>
			private StringValidator tryGetValidator(OddlParamSimpleType type)
			{
				StringValidator sv;
				
				if (type.isText())
				{
					sv = getStringValidator();
				}
				else if (type.isNumber())
				{
					sv = getNumValidator();
				}
				else if (type.isDate())
				{
					sv = getDateTimeValidator();
				}
				else if (type.isBool())
				{
					sv = null;
				}
				else if (type.isEntity())
				{
					sv = null;
				}
				else
				{
					throw Err.errM(type);
				}
				return sv;
			}
			
			/// <summary>
			/// Text check uses the ODL string type test, wrapped so empty or null text is also
			/// allowed.
			/// </summary>
			private StringValidator getStringValidator()
			{
				string msg;
				StringValidator validV;
				
				msg = ((string) DialogHelper.getInvalid(outerInstance.dictionary.getParamValueSubject(), Gender.createFemininum(), outerInstance.dictionary).get());
				// A text value may also be left empty or null, unlike number and date values.
				validV = ValidatorHelper.getStringOrNullValidator(new StringValueValidator(this, msg), outerInstance.dictionary.getParamValueObject(), outerInstance.dictionary);
				return validV;
			}
			
			/// <summary>
			/// Date text must pass the ODL datetime type test; the default from getTodayDate is in
			/// year-month-day form.
			/// </summary>
			private StringValidator getDateTimeValidator()
			{
				string msg;
				StringValidator validV;
				
				msg = ((string) DialogHelper.getInvalid(outerInstance.dictionary.getParamValueSubject(), Gender.createFemininum(), outerInstance.dictionary).get());
				validV = ValidatorHelper.getStringValidator((Validator) new DateValueValidator(this, msg), outerInstance.dictionary.getParamValueObject(), outerInstance.dictionary);
				return validV;
			}
			
			/// <summary>
			/// Number text is checked by NumValueValidator, which converts the national decimal
			/// point before the test.
			/// </summary>
			private StringValidator getNumValidator()
			{
				string msg;
				StringValidator validV;
				
				msg = ((string) DialogHelper.getInvalid(outerInstance.dictionary.getParamValueSubject(), Gender.createFemininum(), outerInstance.dictionary).get());
				validV = ValidatorHelper.getStringValidator((Validator) new NumValueValidator(this, msg), outerInstance.dictionary.getParamValueObject(), outerInstance.dictionary);
				return validV;
			}
			
			/// <summary>
			/// Builds the edit header from the original name, e.g. "VeryLongParameterNameX" (22
			/// characters) becomes "VeryLongParameterNa...".
			/// </summary>
			private Model getEditHeader()
			{
				string msg;
				Model header;
				
				msg = outerInstance.oldNameOrNull;
				Err.errN(msg);
				// A name over 20 characters is cut to its first 19 characters plus "...", 22
				// characters in all.
				if (msg.Length > length)
				{
					msg = msg.Substring(0, length - 1) + "...";
				}
				header = outerInstance.dictionary.getParamPropertiesHeader(new ConstModel(msg));
				return header;
			}
			
			/// <summary>
			/// Lays out the entity form in two columns: type (edit only), name, the set-value
			/// button and the display-expression check box with its input.
			/// </summary>
			private DialogContent createEntityContent(Model header)
			{
				Model nameGetter;
				ArgProc nameSetter;
				MyValueExprAccessor exprAcc;
				Panel panel;
				DialogContent content;
				StringValidator nameV;
				InputField name;
				
				nameGetter = getNameGetter();
				nameSetter = getNameSetter();
				exprAcc = getValueExprAccessor();
				panel = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 5));
				content = new DialogContent(header, panel.getHandle());
				nameV = getNameValidator();
				addTypeInfo(panel, (CompHandle) null);
				// The name field uses the shared name validator and width length, and is always
				// enabled.
				name = InputField.createStr(nameGetter, nameSetter, (Model) null, nameV, length, TRUE_M, ToStringFilterHelper.getFromAny(), content);
				CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(outerInstance.cFactory, outerInstance.dictionary.getNameField()));
				CompsHelper.addToPanel(panel, EditBox.createWithoutLabel(outerInstance.cFactory, name));
				createEditEntValueButton(nameGetter, exprAcc, panel);
				createExprEdit(exprAcc, content, panel);
				return content;
			}
			
			/// <summary>
			/// Adds the expression check box and input; the check box reflects exprEnabled, which
			/// also enables the input and the expression creator.
			/// </summary>
			private void createExprEdit(MyValueExprAccessor exprAcc, DialogContent content, Panel panel)
			{
				Model isEnabled;
				Action enablerA;
				CompHandle checkBox;
				CompHandle exprInput;
				
				isEnabled = new FilterModel(exprEnabled.getModel(), new ExprEnabledOptionFilter(this));
				enablerA = new Action(createEnableExprProc(exprAcc), ImageOption.createNone(), Shortcut.createNone(), outerInstance.dictionary.getOddlDisplValexpr(), TRUE_M, isEnabled);
				checkBox = CompsHelper.createCheckBox(outerInstance.cFactory, enablerA);
				exprInput = createExprInput(content, exprAcc);
				panel.add(checkBox, ImmOption.createNone());
				panel.add(exprInput, ImmOption.createNone());
			}
			
			private Proc createEnableExprProc(MyValueExprAccessor exprAcc)
			{
				Proc exprEnabler;
				
				exprEnabler = new ExprEnablerProc(this, exprAcc);
				return exprEnabler;
			}
			
			/// <summary>
			/// Builds the expression text field, 15 wide, next to a toolbar button that opens the
			/// expression creator; the creator's result comes back through exprAcc.getExprManip.
			/// </summary>
			private CompHandle createExprInput(DialogContent content, MyValueExprAccessor exprAcc)
			{
				InputField input;
				CompHandle valI;
				ExpressionCreatorIntf ec;
				ExpressionCreatorMgr mgr;
				Panel panel;
				
				input = InputField.createStr(exprAcc.getStringInputModel(), exprAcc.getStringInputSetter(), (Model) null, getExprValidator(), 15, exprEnabled.getModel(), ToStringFilterHelper.getFromAny(), content);
				valI = EditBox.createWithoutLabel(outerInstance.cFactory, input);
				// The first environment has the selected entity in scope. The second is built
				// empty.
				ec = outerInstance.ecFactory.create(new ConstModel(createExtEnv(false)), new ConstModel(createExtEnv(true)), RSEntityParams.EMPTY, false);
				mgr = new ExpressionCreatorMgr(exprAcc.getStringModel(), exprAcc.getExprManip(), outerInstance.pc, outerInstance.cFactory, exprEnabled.getModel(), outerInstance.dictionary, ec, ExpressionCreatorReturnType.createExpr());
				panel = FrameworkCreator.createPanel(new UniLayout(3, 0, 2, 2));
				CompsHelper.addToPanel(panel, valI);
				CompsHelper.addToPanel(panel, outerInstance.cFactory.createToolbarButton(mgr.creatorAction, CompsHelper.EMPTY_PROC));
				return panel.getHandle();
			}
			
			private StringValidator getExprValidator()
			{
				StringValidator validV;
				
				validV = new ExprValidator(this);
				return validV;
			}
			
			/// <summary>
			/// Creates the accessor for the display-expression field. The initial text is the
			/// pretty-printed existing expression, or empty, and exprEnabled follows whether an
			/// expression exists.
			/// </summary>
			private MyValueExprAccessor getValueExprAccessor()
			{
				string expr;
				ValueExpr displExpr;
				SimpleModel exprInModel;
				MyValueExprAccessor exprInput;
				
				expr = null;
				// An existing display expression is pretty-printed into the field and switches the
				// expression input on.
				displExpr = outerInstance.tryGetDisplExpr();
				if (!(displExpr == null))
				{
					expr = outerInstance.efunc.tryPrettyPrintValueExpr(displExpr, outerInstance.ufn, createExtEnv());
					exprEnabled.getSetter().run(java.lang.Boolean.TRUE);
				}
				else
				{
					exprEnabled.getSetter().run(java.lang.Boolean.FALSE);
				}
				// A null pretty-print result also leaves the field empty.
				exprInModel = new SimpleModel(StringInput.createValid(expr == null ? "" : expr));
				exprInput = new ValueExprAccessor(this, exprInModel);
				return exprInput;
			}
			
			private ExtendedEnv createExtEnv()
			{
				ExtendedEnv env;
				
				env = createExtEnv(false);
				return env;
			}
			
			/// <summary>
			/// Builds the expression environment. getEntityRef runs first in both modes, so even
			/// the empty environment needs a chosen entity.
			/// </summary>
			private ExtendedEnv createExtEnv(bool createEmpty)
			{
				EntityRef entRef;
				EnvStack stack;
				EnvItems idents;
				RSQueryParams parMap;
				RSQueryValueParams vParMap;
				ExprDict exprs;
				QueryEnv queryEnv;
				ExtendedEnv extEnv;
				
				entRef = getEntityRef();
				stack = EnvStack.EMPTY;
				idents = EnvItems.EMPTY;
				parMap = RSQueryParams.EMPTY;
				vParMap = RSQueryValueParams.EMPTY;
				exprs = ExprDict.EMPTY;
				if (!createEmpty)
				{
					EnvItem envItemReal;
					EnvIdent envIdent;
					PrevElem prevElem;
					EnvStackItem stackItemReal;
					
					// The entity is pushed as the only scope item, under its entity name as
					// identifier, so expressions can name its attributes.
					envItemReal = EnvItem.mkEntity(EntityRefOption.createEntity(entRef), true);
					envIdent = EnvIdent.createIdent(entRef.getEntityName());
					prevElem = PrevElem.createNone();
					stackItemReal = EnvStackItem.create(envItemReal, idents, envIdent, prevElem, (GroupEnv) null);
					idents = idents.add(envItemReal);
					stack = stack.add(stackItemReal);
				}
				// The query parameter maps stay empty, so expressions see no query parameters.
				queryEnv = QueryEnv.create(stack, parMap, vParMap);
				extEnv = ExtendedEnv.create(queryEnv, exprs);
				return extEnv;
			}
			
			/// <summary>
			/// Builds the value form: a name field, a value field or bool drop-down, the null check
			/// box for non-bool types and, for lists, the value list with add and remove buttons.
			/// </summary>
			private DialogContent createContent(Model header, StringValidator validValueOrNull, bool isList)
			{
				Model nameGetter;
				Model valueGetter;
				ArgProc nameSetter;
				ArgProc valueSetter;
				Panel panel;
				DialogContent content;
				bool show;
				StringValidator nameV;
				InputField nameIF;
				InputField valI;
				CompHandle lPanel;
				
				nameGetter = getNameGetter();
				// The value field shows and edits the current item of the value array.
				valueGetter = new FilterModel(outerInstance.paramM, new CurrentValueFilter(this));
				nameSetter = getNameSetter();
				valueSetter = new CurrentValueSetter(this);
				panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 5, 5));
				content = new DialogContent(header, panel.getHandle());
				// Bool has no string validator; its value is a drop-down instead of a text field.
				show = validValueOrNull != null;
				nameV = getNameValidator();
				nameIF = InputField.createStr(nameGetter, nameSetter, outerInstance.dictionary.getNameField(), nameV, length, TRUE_M, ToStringFilterHelper.getFromAny(), content);
				if (show)
				{
					// The value field is as wide as length and is disabled while the null flag is
					// set.
					valI = InputField.createStr(valueGetter, valueSetter, outerInstance.dictionary.getValueField(), validValueOrNull, length, getValueFieldEnabledModel(), ToStringFilterHelper.getFromAny(), content);
				}
				else
				{
					valI = createBoolValueInput();
				}
				lPanel = null;
				if (isList)
				{
					lPanel = createListPanel();
				}
				// The null check box is added only for non-bool types; bool expresses null through
				// its "unknown" choice.
				fillPanel(panel, nameIF, valI, lPanel, !show);
				return content;
			}
			
			private Model getValueFieldEnabledModel()
			{
				Model valueFieldEnabledM;
				
				// The value field is disabled while the null flag is set.
				valueFieldEnabledM = new FilterModel(outerInstance.paramNullValueSM.getModel(), new NotFilter(this));
				return valueFieldEnabledM;
			}
			
			/// <summary>
			/// Builds the list of values, 7 rows and 170 wide, whose selection picks the current
			/// item through CurrentItemSetter.
			/// </summary>
			private CompHandle createListPanel()
			{
				Panel columnPanel;
				Model values;
				Filter valueFilter;
				Model isEnabled;
				ListAction actL;
				CompHandle vlC;
				
				columnPanel = FrameworkCreator.createPanel(new UniLayout(2, 0));
				values = convertValues();
				// The list shows each value's label; ids are the array indices set in
				// ListItemsFilter.
				valueFilter = new ListItemLabelFilter(this);
				isEnabled = getListEnabled();
				actL = new ListAction(getCurrentValueSetter(), isEnabled, getCurrentValueModel(), values, valueFilter);
				// The list has an empty context menu.
				vlC = outerInstance.cFactory.createList(7, 170, actL, new Menu(Menu.ItemArray.ZERO));
				CompsHelper.addToPanel(columnPanel, vlC);
				return columnPanel.getHandle();
			}
			
			/// <summary>
			/// The list items come from paramM through ListItemsFilter, one per value.
			/// </summary>
			private Model convertValues()
			{
				Filter valueFilter;
				Model values;
				
				valueFilter = new ListItemsFilter(this);
				values = new FilterModel(outerInstance.paramM, valueFilter);
				return values;
			}
			
			private ArgProc getCurrentValueSetter()
			{
				ArgProc liSetter;
				
				liSetter = new CurrentItemSetter(this);
				return liSetter;
			}
			
			private Model getCurrentValueModel()
			{
				Model liM;
				
				liM = new FilterModel(outerInstance.paramM, new CurrentItemFilter(this));
				return liM;
			}
			
			/// <summary>
			/// Appends a default value; enabled under the same rule as the list.
			/// </summary>
			private CompHandle createAddButton()
			{
				Action addA;
				CompHandle addB;
				
				addA = new Action(getAddValueProc(), ImageOption.createNone(), Shortcut.createNone(), outerInstance.dictionary.getChartAddSerie(), getListEnabled(), (Model) null);
				addB = outerInstance.cFactory.createButton(addA, CompsHelper.EMPTY_PROC);
				return addB;
			}
			
			/// <summary>
			/// The remove button sits in its own one-column panel so it fills one grid cell.
			/// </summary>
			private CompHandle createRemoveButton()
			{
				Panel rPanel;
				Action removeA;
				CompHandle removeB;
				
				rPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
				removeA = new Action(getRemoveValueProc(), ImageOption.createNone(), Shortcut.createNone(), outerInstance.dictionary.getChartRemoveSerie(), getRemoveButtonEnabled(), (Model) null);
				removeB = outerInstance.cFactory.createButton(removeA, CompsHelper.EMPTY_PROC);
				CompsHelper.addToPanel(rPanel, removeB);
				return rPanel.getHandle();
			}
			
			/// <summary>
			/// Combines paramM and the null flag so the remove button reacts to either.
			/// </summary>
			private Model getRemoveButtonEnabled()
			{
				Model[] ms;
				Model isRemoveEnabledM;
				
				ms = new Model[2];
				ms[0] = outerInstance.paramM;
				ms[1] = outerInstance.paramNullValueSM.getModel();
				isRemoveEnabledM = new MultiFilterModel(ms, new RemoveEnabledFilter(this));
				return isRemoveEnabledM;
			}
			
			/// <summary>
			/// A list is OK only when it holds values and none of them is invalid. An empty array
			/// counts as OK, and None does not.
			/// </summary>
			public virtual bool isListOk(ValueArrayOption vao)
			{
				bool res;
				
				if (vao.isValue())
				{
					ValueArray ar;
					
					ar = vao.asValue();
					for (int i = 0; i < ar.size(); i++)
					{
						StringInput si;
						
						si = ar.get(i);
						// Any invalid item makes the list unusable; a valid flag is expected for
						// every other item. None counts as not OK, so list actions stay off while
						// the null flag holds.
						if (si.isSemInvalid() || si.isSynInvalid())
						{
							return false;
						}
						if (!si.isValid())
						{
							throw Err.errM(si);
						}
					}
					
					res = true;
				}
				else if (vao.isNone())
				{
					res = false;
				}
				else
				{
					throw Err.errM(vao);
				}
				return res;
			}
			
			private Proc getRemoveValueProc()
			{
				Proc removeP;
				
				removeP = new RemoveValueProc(this);
				return removeP;
			}
			
			private Proc getAddValueProc()
			{
				Proc addP;
				
				addP = new AddValueProc(this);
				return addP;
			}
			
			/// <summary>
			/// Combines paramM and the null flag through ListEnabledFilter.
			/// </summary>
			private Model getListEnabled()
			{
				Model[] ms;
				Model isListM;
				
				ms = new Model[2];
				ms[0] = outerInstance.paramM;
				ms[1] = outerInstance.paramNullValueSM.getModel();
				isListM = new MultiFilterModel(ms, new ListEnabledFilter(this));
				return isListM;
			}
			
			private ArgProc getNameSetter()
			{
				ArgProc nameSetter;
				
				nameSetter = new NameSetter(this);
				return nameSetter;
			}
			
			private Model getNameGetter()
			{
				Model nameM;
				
				nameM = new FilterModel(outerInstance.paramM, new NameFilter(this));
				return nameM;
			}
			
			/// <summary>
			/// Builds the bool value drop-down with true, false and unknown, 80 wide and always
			/// enabled; the value goes through BoolValueSetter.
			/// </summary>
			private InputField createBoolValueInput()
			{
				BoolOption[] opts;
				Filter optV;
				ArgProc setV;
				Model valueM;
				Model optM;
				InputField vals;
				
				opts = new BoolOption[3];
				opts[0] = BoolOption.createTrue();
				opts[1] = BoolOption.createFalse();
				opts[2] = BoolOption.createNone();
				optV = new BoolOptionLabelFilter(this);
				setV = new BoolValueSetter(this);
				valueM = new FilterModel(outerInstance.paramM, new BoolValueFilter(this));
				optM = new ConstModel(opts);
				vals = InputField.createDropDown(valueM, setV, outerInstance.dictionary.getValueField(), 80, TRUE_M, optV, optM);
				return vals;
			}

			/// <summary>
			/// Gives the localized name of the current type for the read-only type label; for
			/// entities it is the entity-type label joined with the entity name.
			/// </summary>
			private Model getTypeName()
			{
				OddlParamData data;
				OddlParamSimpleType type;
				Model name;
				
				data = (OddlParamData) outerInstance.paramSM.get();
				type = data.getType().getType();
				if (type.isText())
				{
					name = outerInstance.dictionary.getOddlParamTextType();
				}
				else if (type.isNumber())
				{
					name = outerInstance.dictionary.getOddlParamNumType();
				}
				else if (type.isDate())
				{
					name = outerInstance.dictionary.getOddlParamDateType();
				}
				else if (type.isBool())
				{
					name = outerInstance.dictionary.getOddlParamBoolType();
				}
				else if (type.isEntity())
				{
					EntityRef entRef;
					string entType;
					string entName;
					
					entRef = getEntityRef();
					entType = ((string) outerInstance.dictionary.getOddlParamEntType().get());
					entName = entRef.getEntityName();
					// An entity name over 20 characters keeps 20 characters plus "...", one more
					// than the cut in getEditHeader.
					if (entName.Length > length)
					{
						entName = entName.Substring(0, length) + "...";
					}
					// The last character of the localized entity-type label is dropped before the
					// entity name is appended.
					name = new ConstModel(entType.Substring(0, entType.Length - 1) + " " + entName);
				}
				else
				{
					throw Err.errM(type);
				}
				return name;
			}
			
			/// <summary>
			/// dummyOrNull fills the third grid column next to the type label when the list layout
			/// is used.
			/// </summary>
			private void addTypeInfo(Panel panel, CompHandle dummyOrNull)
			{
				// The type is shown read-only only when editing, since it cannot be changed there.
				if (outerInstance.isEdit())
				{
					CompsHelper.addToPanel(panel, outerInstance.cFactory.createTextLabel(outerInstance.dictionary.getOddlParamTypeLabel()));
					CompsHelper.addToPanel(panel, outerInstance.cFactory.createTextLabel(getTypeName()));
					if (!(dummyOrNull == null))
					{
						CompsHelper.addToPanel(panel, dummyOrNull);
					}
				}
			}

			/// <summary>
			/// Lays out name, value and optional list in a two- or three-column grid. isBool
			/// suppresses the null check box, since bool uses its unknown choice instead.
			/// </summary>
			private void fillPanel(Panel ppanel, InputField name, InputField value, CompHandle listPanelOrNull, bool isBool)
			{
				CompHandle dummyComp;
				Panel infoPanel;
				
				// One empty panel serves as filler for all empty cells.
				dummyComp = FrameworkCreator.createPanel(new UniLayout(0, 0)).getHandle();
				if (!(listPanelOrNull == null))
				{
					// This uses three columns when a list is shown. The dummy component fills
					// empty cells so the name, value, null check box, list and remove button stay
					// aligned.
					infoPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 0), new UniLayout(3, 0, 3, 5));
					addTypeInfo(infoPanel, dummyComp);
					addInput(infoPanel, name, dummyComp);
					addInput(infoPanel, value, createAddButton());
					if (!isBool)
					{
						CompsHelper.addToPanel(infoPanel, dummyComp);
						createNullValueCheckBox(infoPanel);
						CompsHelper.addToPanel(infoPanel, dummyComp);
					}
					CompsHelper.addToPanel(infoPanel, dummyComp);
					CompsHelper.addToPanel(infoPanel, listPanelOrNull);
					CompsHelper.addToPanel(infoPanel, createRemoveButton());
				}
				else
				{
					infoPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 0), new UniLayout(2, 0, 3, 5));
					addTypeInfo(infoPanel, (CompHandle) null);
					addInput(infoPanel, name, (CompHandle) null);
					addInput(infoPanel, value, (CompHandle) null);
					if (!isBool)
					{
						CompsHelper.addToPanel(infoPanel, dummyComp);
						createNullValueCheckBox(infoPanel);
					}
				}
				CompsHelper.addToPanel(ppanel, infoPanel.getHandle());
			}
			
			private void createNullValueCheckBox(Panel panel)
			{
				Action nvAction;
				CompHandle nvC;
				
				nvAction = getNullValueAction();
				nvC = outerInstance.cFactory.createCheckBox(nvAction, CompsHelper.EMPTY_PROC);
				CompsHelper.addToPanel(panel, nvC);
			}
			
			/// <summary>
			/// Adds the input's label and field, and an optional third cell; in the three-column
			/// grid that keeps the row complete.
			/// </summary>
			private void addInput(Panel panel, InputField input, CompHandle neighbourOrNull)
			{
				CompHandle comp;
				Model labelM;
				CompHandle label;
				
				comp = EditBox.createWithoutLabel(outerInstance.cFactory, input);
				labelM = input.tryGetLabel();
				// Every input passed here must carry a label.
				Err.errN(labelM);
				label = outerInstance.cFactory.createTextLabel(labelM);
				CompsHelper.addToPanel(panel, label);
				CompsHelper.addToPanel(panel, comp);
				if (!(neighbourOrNull == null))
				{
					CompsHelper.addToPanel(panel, neighbourOrNull);
				}
			}
			
			/// <summary>
			/// Adds the value label and the set-value button for entity parameters; the button
			/// opens ParamsPromptDialog through ChangeArgsProc.
			/// </summary>
			private void createEditEntValueButton(Model nameGetter, MyValueExprAccessor exprAcc, Panel panel)
			{
				Model[] ms;
				Model nnM;
				Filter filter;
				Action action;
				CompHandle label;
				CompHandle emptyB;
				Panel buttonPanel;
				
				ms = new Model[2];
				ms[0] = nameGetter;
				ms[1] = exprAcc.getStringInputModel();
				nnM = new MultiFilterModel(ms, new ValidInputsFilter(this));
				filter = new ValidStringFilter(this);
				// The set-value button is enabled only while both the name and the expression
				// inputs are valid. This ensures ValidStringFilter never sees invalid text.
				action = new Action(changeArgsProc(new FilterModel(nameGetter, filter)), ImageOption.createNone(), Shortcut.createNone(), outerInstance.dictionary.getSetValueButton(), nnM, (Model) null);
				label = outerInstance.cFactory.createTextLabel(outerInstance.dictionary.getOddlValue());
				emptyB = CompsHelper.createButton(outerInstance.cFactory, action);
				buttonPanel = FrameworkCreator.createPanel(new FlowLayout());
				buttonPanel.add(emptyB, FlowLayout.createPosition(0));
				panel.add(label, ImmOption.createNone());
				panel.add(buttonPanel.getHandle(), ImmOption.createNone());
			}
			
			/// <summary>
			/// The null check box: always enabled, its state taken from paramNullValueSM, and
			/// NullValueProc runs on click.
			/// </summary>
			private Action getNullValueAction()
			{
				Action nvAction;
				
				nvAction = new Action(getNullValueProc(), ImageOption.createNone(), Shortcut.createNone(), outerInstance.dictionary.getOddlParamNullValue(), getNullValueEnabledModel(), getNullValueModel());
				return nvAction;
			}
			
			private Model getNullValueModel()
			{
				Model nvManager;
				
				nvManager = new FilterModel(outerInstance.paramNullValueSM.getModel(), new NullValueOptionFilter(this));
				return nvManager;
			}
			
			private Model getNullValueEnabledModel()
			{
				Model enabledM;
				
				enabledM = new ConstModel(java.lang.Boolean.TRUE);
				return enabledM;
			}
			
			private Proc getNullValueProc()
			{
				Proc nvProc;
				
				nvProc = new NullValueProc(this);
				return nvProc;
			}
			
			/// <summary>
			/// Returns the chosen entity of the current parameter. createExtEnv, getTypeName and
			/// ChangeArgsProc depend on it.
			/// </summary>
			private EntityRef getEntityRef()
			{
				OddlParamData data;
				OddlParam odlPar;
				EntityRef entRef;
				
				data = (OddlParamData) outerInstance.paramSM.get();
				odlPar = data.getValue();
				if (odlPar.isValue())
				{
					// Only valid for entity parameters with a chosen entity; value parameters or
					// an unknown entity throw.
					throw Err.err();
				}
				if (odlPar.isEntity())
				{
					EntityRefOption ero;
					
					ero = odlPar.asEntity().getEro();
					if (ero.isEntity())
					{
						entRef = ero.asEntity();
					}
					else if (ero.isUnknown())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(ero);
					}
				}
				else
				{
					throw Err.errM(odlPar);
				}
				return entRef;
			}
			
			/// <summary>
			/// Builds an RSEntityParam from the current name, entity and display expression, as
			/// ParamsPromptDialog needs for the prompt.
			/// </summary>
			private RSEntityParam getEntityParam()
			{
				OddlParamData data;
				OddlParam odlPar;
				RSEntityParam param;
				
				data = (OddlParamData) outerInstance.paramSM.get();
				odlPar = data.getValue();
				if (odlPar.isValue())
				{
					throw Err.err();
				}
				if (odlPar.isEntity())
				{
					OddlEntityDispExpr expr;
					EntityRefOption ero;
					
					expr = odlPar.asEntity();
					ero = expr.getEro();
					if (ero.isEntity())
					{
						param = RSEntityParam.create(InputHelper.getString(data.getName()), ero.asEntity(), expr.tryGetDisplExpr());
					}
					else if (ero.isUnknown())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(ero);
					}
				}
				else
				{
					throw Err.errM(odlPar);
				}
				return param;
			}
			
			private Proc changeArgsProc(Model nameGetter)
			{
				Proc changeP;
				
				changeP = new ChangeArgsProc(this, nameGetter);
				return changeP;
			}
			
			/// <summary>
			/// Prompts for new key values of an entity argument and returns them, or null when
			/// nothing should change.
			/// </summary>
			private DialogParamValues tryChangeArgs(string argName, DialogParams @params, DialogParamValues values)
			{
				DialogParamValues toReturn;
				
				// With no key values there is nothing to prompt for, so the user is told and no
				// change is made.
				if (values.size() == 0)
				{
					MsgBox.show(outerInstance.pc, outerInstance.cFactory, MsgBoxIcon.createINFORMATION(), outerInstance.dictionary.getMessageInformation(), outerInstance.dictionary.getEmptyEntityArgs(), ButtonsConsts.OK, outerInstance.dictionary);
					toReturn = null;
				}
				else
				{
					RSQueryArgs tmpArgs;
					DataTypeArray types;
					DataValueArray vals;
					RSEntityParam param;
					
					tmpArgs = RSQueryArgs.EMPTY;
					types = DataTypeArray.EMPTY;
					vals = DataValueArray.EMPTY;
					for (int i = 0; i < values.size(); i++)
					{
						DialogParam dialogParam;
						string val;
						
						// This pairs each value with the dialog parameter at the same index;
						// params must have at least as many entries as values.
						dialogParam = @params.get(i);
						val = values.get(i);
						types = types.add(dialogParam.getType());
						vals = vals.add(val);
					}
					// A temporary list holds one argument named argName with the current values
					// and their key types.
					tmpArgs = tmpArgs.add(RSQueryArgHelper.createEntityArg(argName, RSQueryArgValue.createValue(vals), types));
					param = getEntityParam();
					// The prompt gets only this one parameter and no value parameters, with the
					// current schema, data source and privileges.
					tmpArgs = ParamsPromptDialog.show(tmpArgs, RSEntityParams.EMPTY.put(param.getTitle(), param), RSQueryValueParams.EMPTY, outerInstance.dataSource, ((AppODDLSchema) outerInstance.oddlM.get()).getSchema(), outerInstance.oddlStateM, outerInstance.cFactory, outerInstance.pc, outerInstance.dictionary, outerInstance.ufn, outerInstance.tryGetSchemaPrivileges(), true);
					// Anything other than exactly one argument back from the prompt is treated as
					// no change.
					if (tmpArgs.size() != 1)
					{
						toReturn = null;
					}
					else
					{
						RSQueryArg tmpArg;
						RSQueryArgValue newValue;
						
						tmpArg = tmpArgs.get(0);
						// The returned argument is decoded with the same key types that built it.
						newValue = RSQueryArgHelper.getEntityArgValue(tmpArg, types);
						if (newValue.isNone())
						{
							toReturn = null;
						}
						else if (newValue.isValue())
						{
							DialogParamValues newValues;
							
							newValues = DialogParamValues.EMPTY;
							for (int i = 0; i < newValue.asValue().size(); i++)
							{
								newValues = newValues.add(newValue.asValue().get(i));
							}
							toReturn = newValues;
						}
						else
						{
							throw Err.errM(newValue);
						}
					}
				}
				return toReturn;
			}
			
			/// <summary>
			/// The name validator first rejects double quotes, then names used by another
			/// parameter.
			/// </summary>
			private StringValidator getNameValidator()
			{
				StringValidator nameV;
				
				nameV = ValidatorHelper.getStringValidator((Validator) new NameValidator(this), outerInstance.dictionary.getParamNameObject(), outerInstance.dictionary);
				return nameV;
			}
			
			/// <summary>
			/// True when the name contains a double quote character.
			/// </summary>
			private bool hasQuot(string label)
			{
				return label.IndexOf('"') != -1;
			}
			
			/// <summary>
			/// This is the last step; Next is kept off through FALSE_M.
			/// </summary>
			public virtual WizardStep getNext()
			{
				throw Err.err();
			}
			
			/// <summary>
			/// Going back builds a new FirstStep; paramSM keeps the data, so the first step shows
			/// the current choices.
			/// </summary>
			public virtual WizardStep getPrev()
			{
				WizardStep firstStep;
				
				firstStep = new FirstStep(outerInstance);
				return firstStep;
			}
			
			public virtual Model getNextEnabled()
			{
				return FALSE_M;
			}
			
			public virtual Model getPrevEnabled()
			{
				return TRUE_M;
			}
			
			public virtual Model getOkEnabled()
			{
				Model valid;
				
				// OK follows the validity of all inputs in this step, including name, value and
				// expression.
				valid = engine.getValidGetter();
				return valid;
			}
			
			public virtual CompHandle getHeader()
			{
				CompHandle header;
				
				header = engine.getHeaderPanel();
				return header;
			}
			
			public virtual CompHandle getContent()
			{
				CompHandle content;
				
				content = engine.getContentPanel();
				return content;
			}
			
			public virtual void dispose()
			{
				engine.dispose();
			}
			
			public virtual WizardStep tryGetAfterOk()
			{
				WizardStep toReturn;
				
				toReturn = null;
				return toReturn;
			}
			
			/// <summary>
			/// Accepts text that the ODL validator reports as a correct string, and marks anything
			/// else syntactically invalid with msg.
			/// </summary>
			public class StringValueValidator : Validator
			{
				private SecondStep outerInstance;
				public readonly string msg;
				
				public virtual ValidationResult validate(object o)
				{
					string input;
					ValidationResult res;
					
					input = (string) o;
					if (outerInstance.outerInstance.odlValidator.isTypeCorrect(input, DataType.createString()))
					{
						res = ValidationResult.createValid(input);
					}
					else
					{
						res = ValidationResult.createSynInvalid(Invalid.create(msg, input));
					}
					return res;
				}
				
				public StringValueValidator(SecondStep outerInstance, string msg)
				{
					this.outerInstance = outerInstance;
					this.msg = msg;
				}
			}
			
			/// <summary>
			/// Accepts text the ODL validator reports as a correct datetime and marks the rest
			/// syntactically invalid.
			/// </summary>
			public class DateValueValidator : Validator
			{
				private SecondStep outerInstance;
				public readonly string msg;
				
				public virtual ValidationResult validate(object o)
				{
					string input;
					ValidationResult res;
					
					input = (string) o;
					if (outerInstance.outerInstance.odlValidator.isTypeCorrect(input, DataType.createDatetime()))
					{
						res = ValidationResult.createValid(input);
					}
					else
					{
						res = ValidationResult.createSynInvalid(Invalid.create(msg, input));
					}
					return res;
				}
				
				public DateValueValidator(SecondStep outerInstance, string msg)
				{
					this.outerInstance = outerInstance;
					this.msg = msg;
				}
			}
			
			/// <summary>
			/// The valid result keeps the text as typed. For example "3,14" with ',' as the
			/// national decimal is tested as "3.14" but stays "3,14" until createResult converts
			/// it.
			/// </summary>
			public class NumValueValidator : Validator
			{
				private SecondStep outerInstance;
				public readonly string msg;
				
				public virtual ValidationResult validate(object o)
				{
					string input;
					ValidationResult res;
					
					input = (string) o;
					// An empty number gets its own warning rather than the general invalid-value
					// message.
					if (input.Length == 0)
					{
						res = ValidationResult.createSynInvalid(Invalid.create(((string) outerInstance.outerInstance.dictionary.getOddlParamValueEmptyWarn().get()), input));
					}
					else if (outerInstance.outerInstance.odlValidator.isTypeCorrect(input.Replace(outerInstance.outerInstance.nationalDecimal, outerInstance.outerInstance.unifiedDecimal), DataType.createDecimal()))
					{
						res = ValidationResult.createValid(input);
					}
					else
					{
						res = ValidationResult.createSynInvalid(Invalid.create(msg, input));
					}
					return res;
				}
				
				public NumValueValidator(SecondStep outerInstance, string msg)
				{
					this.outerInstance = outerInstance;
					this.msg = msg;
				}
			}
			
			/// <summary>
			/// Turns the exprEnabled Boolean into a BoolOption for the check box state.
			/// </summary>
			public class ExprEnabledOptionFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					object option;
					option = BoolOptionHelper.getOption((java.lang.Boolean) o);
					return option;
				}
				
				public ExprEnabledOptionFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Toggles the display-expression input.
			/// </summary>
			public class ExprEnablerProc : Proc
			{
				private SecondStep outerInstance;
				public readonly MyValueExprAccessor exprAcc;
				
				public virtual void run()
				{
					// Switching the expression off also clears its text through the accessor
					// setter. The parameter data is therefore updated as well, not only the field.
					if (((java.lang.Boolean) outerInstance.exprEnabled.get()).booleanValue())
					{
						outerInstance.exprEnabled.getSetter().run(java.lang.Boolean.FALSE);
						exprAcc.getStringInputSetter().run(StringInput.createValid(""));
					}
					else
					{
						outerInstance.exprEnabled.getSetter().run(java.lang.Boolean.TRUE);
					}
				}
				
				public ExprEnablerProc(SecondStep outerInstance, MyValueExprAccessor exprAcc)
				{
					this.outerInstance = outerInstance;
					this.exprAcc = exprAcc;
				}
			}
			
			/// <summary>
			/// Checks expression text against the entity environment; a null parse result means the
			/// text did not parse.
			/// </summary>
			public class ExprValidator : StringValidator
			{
				private SecondStep outerInstance;

				public virtual ValidationResult validateStr(string s)
				{
					ValueExpr expr;
					ValidationResult res;
					
					expr = outerInstance.outerInstance.efunc.tryParseValueExpr(s, outerInstance.createExtEnv(), outerInstance.outerInstance.ufn);
					// An empty text is accepted as "no display expression". Any other text must
					// parse against the entity environment.
					if (s.Length == 0 || !(expr == null))
					{
						res = ValidationResult.createValid(s);
					}
					else
					{
						res = ValidationResult.createSynInvalid(Invalid.create(((string) outerInstance.outerInstance.dictionary.getExpressionErrorParse().get()), s));
					}
					return res;
				}
				
				public virtual ValidationResult validate(object o)
				{
					ValidationResult res;
					
					res = validateStr((string) o);
					return res;
				}
				
				public ExprValidator(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Holds the expression field as a StringInput in exprInModel and parses each valid
			/// text into paramSM, so the field and the parameter stay in step.
			/// </summary>
			public class ValueExprAccessor : MyValueExprAccessor
			{
				private SecondStep outerInstance;
				public readonly SimpleModel exprInModel;
				
				public virtual Model getStringInputModel()
				{
					Model getter;
					
					getter = exprInModel.getModel();
					return getter;
				}
				
				public virtual ArgProc getStringInputSetter()
				{
					ArgProc setter;
					
					setter = new StringInputSetter(this);
					return setter;
				}
				
				public virtual Model getStringModel()
				{
					Model getter;
					
					// Gives the raw text of the field in any state, for the expression creator.
					getter = new FilterModel(exprInModel.getModel(), new StringInputTextFilter(this));
					return getter;
				}
				
				public virtual ExpressionCreatorMM getExprManip()
				{
					ExpressionCreatorMM manip;
					
					manip = new ExprCreatedHandler(this);
					return manip;
				}
				
				/// <summary>
				/// Parses the text and stores the result as the new display expression, keeping the
				/// chosen entity; a value parameter stops with an error.
				/// </summary>
				private void setExpression(string expression)
				{
					ValueExpr expr;
					OddlParamData data;
					OddlParam valExpr;
					
					expr = outerInstance.outerInstance.efunc.tryParseValueExpr(expression, outerInstance.createExtEnv(), outerInstance.outerInstance.ufn);
					data = (OddlParamData) outerInstance.outerInstance.paramSM.get();
					valExpr = ((OddlParamData) outerInstance.outerInstance.paramSM.get()).getValue();
					if (valExpr.isValue())
					{
						throw Err.err();
					}
					if (valExpr.isEntity())
					{
						OddlEntityDispExpr odlExpr;
						
						odlExpr = valExpr.asEntity();
						data = data.setValue(OddlParam.mkEntity(odlExpr.getEro(), expr));
					}
					else
					{
						throw Err.errM(valExpr);
					}
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public ValueExprAccessor(SecondStep outerInstance, SimpleModel exprInModel)
				{
					this.outerInstance = outerInstance;
					this.exprInModel = exprInModel;
				}
				
				/// <summary>
				/// Stores each field input in exprInModel; only valid text reaches setExpression.
				/// </summary>
				public class StringInputSetter : ArgProc
				{
					private ValueExprAccessor outerInstance;

					public virtual void run(object param)
					{
						StringInput val;
						
						val = (StringInput) param;
						// Only valid text is parsed into the parameter. The raw input is stored in
						// every case so the field keeps what the user typed.
						if (val.isValid())
						{
							outerInstance.setExpression(val.asValid());
						}
						else if (val.isSemInvalid())
						{
						}
						else if (val.isSynInvalid())
						{
						}
						else
						{
							throw Err.errM(val);
						}
						outerInstance.exprInModel.getSetter().run(param);
					}
					
					public StringInputSetter(ValueExprAccessor outerInstance)
					{
						this.outerInstance = outerInstance;
					}
				}
				
				/// <summary>
				/// Returns the text a StringInput holds, valid or not.
				/// </summary>
				public class StringInputTextFilter : Filter
				{
					private ValueExprAccessor outerInstance;

					public virtual object filter(object o)
					{
						StringInput val;
						object text;
						
						val = (StringInput) o;
						if (val.isValid())
						{
							text = val.asValid();
						}
						else if (val.isSemInvalid())
						{
							text = val.asSemInvalid().getValue();
						}
						else if (val.isSynInvalid())
						{
							text = val.asSynInvalid().getValue();
						}
						else
						{
							throw Err.errM(val);
						}
						return text;
					}
					
					public StringInputTextFilter(ValueExprAccessor outerInstance)
					{
						this.outerInstance = outerInstance;
					}
				}
				
				/// <summary>
				/// Receives a finished expression from the expression creator.
				/// </summary>
				public class ExprCreatedHandler : ExpressionCreatorMM
				{
					private ValueExprAccessor outerInstance;

					public virtual void created(string expression)
					{
						// The field is set before the parameter is updated, so the shown text and
						// the parsed expression come from the same string.
						outerInstance.exprInModel.set(StringInput.createValid(expression));
						outerInstance.setExpression(expression);
					}
					
					public ExprCreatedHandler(ValueExprAccessor outerInstance)
					{
						this.outerInstance = outerInstance;
					}
				}
			}
			
			/// <summary>
			/// Gives the current value input, indexed by the parameter's current value index;
			/// entity parameters stop with an error.
			/// </summary>
			public class CurrentValueFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParam odlPar;
					object current;
					
					odlPar = ((OddlParamData) o).getValue();
					if (odlPar.isValue())
					{
						ValueArrayOption vao;
						int id;
						
						vao = odlPar.asValue().getValues();
						id = odlPar.asValue().getCurrentValue();
						if (vao.isValue())
						{
							current = vao.asValue().get(id);
						}
						else if (vao.isNone())
						{
							// With no values the field shows an empty text rather than failing on
							// the index.
							current = StringInput.createValid("");
						}
						else
						{
							throw Err.errM(vao);
						}
					}
					else if (odlPar.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(odlPar);
					}
					return current;
				}
				
				public CurrentValueFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Writes an edited value into the current index and keeps that index; entity
			/// parameters stop with an error.
			/// </summary>
			public class CurrentValueSetter : ArgProc
			{
				private SecondStep outerInstance;

				public virtual void run(object o)
				{
					StringInput val;
					OddlParamData data;
					OddlParam odlPar;
					
					val = (StringInput) o;
					data = (OddlParamData) outerInstance.outerInstance.paramSM.get();
					odlPar = ((OddlParamData) outerInstance.outerInstance.paramSM.get()).getValue();
					if (odlPar.isValue())
					{
						ValueArrayOption vao;
						
						vao = odlPar.asValue().getValues();
						if (vao.isValue())
						{
							ValueArray ar;
							int id;
							
							ar = vao.asValue();
							id = odlPar.asValue().getCurrentValue();
							ar = ar.put(id, val);
							data = data.setValue(OddlParam.mkValue(ValueArrayOption.createValue(ar), id));
						}
						else if (vao.isNone())
						{
							// Typing into a parameter stored as None starts a one-item array at
							// index 0.
							data = data.setValue(OddlParam.mkValue(ValueArrayOption.createValue(ValueArray.EMPTY.add(val)), 0));
						}
						else
						{
							throw Err.errM(vao);
						}
					}
					else if (odlPar.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(odlPar);
					}
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public CurrentValueSetter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Negates a Boolean, so a set null flag disables the value field.
			/// </summary>
			public class NotFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					java.lang.Boolean not;
					
					not = (java.lang.Boolean) o;
					return new java.lang.Boolean(not.booleanValue() ^ true);
				}
				
				public NotFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Gives a list item's label for display.
			/// </summary>
			public class ListItemLabelFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					ListItem li;
					object label;
					
					li = (ListItem) o;
					label = li.getLabel();
					return label;
				}
				
				public ListItemLabelFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Builds one ListItem per value with its array index as id. It reads paramM directly
			/// instead of its argument o.
			/// </summary>
			public class ListItemsFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParamData data;
					OddlParam value;
					ListItem[] items;
					
					data = (OddlParamData) outerInstance.outerInstance.paramM.get();
					value = data.getValue();
					if (value.isValue())
					{
						ValueArrayOption vao;
						
						vao = value.asValue().getValues();
						if (vao.isValue())
						{
							ValueArray ar;
							
							ar = vao.asValue();
							items = new ListItem[ar.size()];
							for (int i = 0; i < ar.size(); i++)
							{
								StringInput sInput;
								
								sInput = ar.get(i);
								if (sInput.isValid())
								{
									items[i] = ListItem.create(i, InputHelper.getString(sInput));
								}
								else if (sInput.isSemInvalid())
								{
									// Invalid items are listed with an empty label, so the list
									// keeps one row per value.
									items[i] = ListItem.create(i, "");
								}
								else if (sInput.isSynInvalid())
								{
									items[i] = ListItem.create(i, "");
								}
								else
								{
									throw Err.errM(sInput);
								}
							}
						}
						else if (vao.isNone())
						{
							items = new ListItem[0];
						}
						else
						{
							throw Err.errM(vao);
						}
					}
					else if (value.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(value);
					}
					return items;
				}
				
				public ListItemsFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Makes the picked row the current value. It reads paramM and writes paramSM.
			/// </summary>
			public class CurrentItemSetter : ArgProc
			{
				private SecondStep outerInstance;

				public virtual void run(object o)
				{
					OddlParamData data;
					OddlParam value;
					int id;
					
					data = (OddlParamData) outerInstance.outerInstance.paramM.get();
					id = ((ListItem) o).getId();
					value = data.getValue();
					if (value.isValue())
					{
						OddlValueParam vp;
						
						vp = value.asValue();
						// Picking a list row makes it the current value, which the single value
						// field then edits.
						vp = vp.setCurrentValue(id);
						data = data.setValue(OddlParam.createValue(vp));
					}
					else if (value.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(value);
					}
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public CurrentItemSetter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Gives the current item as a ListItem so the list shows the selection; invalid inputs
			/// get an empty label.
			/// </summary>
			public class CurrentItemFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParamData data;
					OddlParam value;
					object item;
					
					data = (OddlParamData) o;
					value = data.getValue();
					if (value.isValue())
					{
						OddlValueParam vp;
						int id;
						ValueArrayOption vao;
						
						vp = value.asValue();
						id = vp.getCurrentValue();
						vao = vp.getValues();
						if (vao.isValue())
						{
							StringInput valI;
							
							valI = vao.asValue().get(id);
							if (valI.isValid())
							{
								item = ListItem.create(id, InputHelper.getString(vao.asValue().get(id)));
							}
							else if (valI.isSemInvalid())
							{
								item = ListItem.create(id, "");
							}
							else if (valI.isSynInvalid())
							{
								item = ListItem.create(id, "");
							}
							else
							{
								throw Err.errM(valI);
							}
						}
						else if (vao.isNone())
						{
							// With no values, an empty item at index 0 is reported.
							item = ListItem.create(0, "");
						}
						else
						{
							throw Err.errM(vao);
						}
					}
					else if (value.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(value);
					}
					return item;
				}
				
				public CurrentItemFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Enables remove from both the parameter data and the null flag.
			/// </summary>
			public class RemoveEnabledFilter : MultiFilter
			{
				private SecondStep outerInstance;

				public virtual object filter(object[] os)
				{
					OddlParamData data;
					java.lang.Boolean not;
					OddlParam value;
					object enabled;
					
					data = (OddlParamData) os[0];
					not = (java.lang.Boolean) os[1];
					Err.errN(data, not);
					value = data.getValue();
					if (value.isValue())
					{
						OddlValueParam opVal;
						bool res;
						ValueArrayOption vao;
						int size;
						
						opVal = value.asValue();
						res = outerInstance.isListOk(opVal.getValues());
						vao = opVal.getValues();
						size = 0;
						if (vao.isValue())
						{
							size = vao.asValue().size();
						}
						else if (vao.isNone())
						{
							size = 0;
						}
						else
						{
							throw Err.errM(vao);
						}
						// Removing is offered only when the null flag is off, every item is valid,
						// and more than one item exists. This keeps at least one value in the
						// list.
						enabled = new java.lang.Boolean(!not.booleanValue() && res && size > 1);
					}
					else if (value.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(value);
					}
					return enabled;
				}
				
				public RemoveEnabledFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Removes the current item and clamps the current index. With None it does nothing.
			/// </summary>
			public class RemoveValueProc : Proc
			{
				private SecondStep outerInstance;

				public virtual void run()
				{
					OddlParamData data;
					OddlParam value;
					
					data = (OddlParamData) outerInstance.outerInstance.paramM.get();
					value = data.getValue();
					if (value.isValue())
					{
						OddlValueParam vp;
						int id;
						ValueArrayOption options;
						
						vp = value.asValue();
						id = vp.getCurrentValue();
						options = vp.getValues();
						if (options.isValue())
						{
							ValueArray ar;
							
							ar = options.asValue().remove(id);
							vp = vp.setValues(ValueArrayOption.createValue(ar));
							// The removal can leave the current index past the end, so it is
							// clamped to the new last index. Example: 3 items with item 2 current;
							// after removal there are 2 items and the current index becomes 1.
							// RemoveEnabledFilter needs more than one item, so the array never
							// becomes empty here and the index never drops to -1.
							if (id >= ar.size())
							{
								vp = vp.setCurrentValue(ar.size() - 1);
							}
						}
						else if (options.isNone())
						{
							return;
						}
						else
						{
							throw Err.errM(options);
						}
						data = data.setValue(OddlParam.createValue(vp));
					}
					else if (value.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(value);
					}
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public RemoveValueProc(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Appends a default value for the current type and makes it current. With None it does
			/// nothing, since list actions are off then.
			/// </summary>
			public class AddValueProc : Proc
			{
				private SecondStep outerInstance;

				public virtual void run()
				{
					OddlParamData data;
					OddlParam value;
					
					data = (OddlParamData) outerInstance.outerInstance.paramM.get();
					value = data.getValue();
					if (value.isValue())
					{
						OddlValueParam vp;
						OddlParamSimpleType itsType;
						ValueArrayOption options;
						
						vp = value.asValue();
						itsType = data.getType().getType();
						options = vp.getValues();
						if (options.isValue())
						{
							vp = vp.setValues(ValueArrayOption.createValue(options.asValue().add(StringInput.createValid(outerInstance.outerInstance.getDefaultValue(itsType)))));
							// The size of the array before the add is the new item's index: with 2
							// items the new array has 3 (indices 0..2) and the new item, 2, is current.
							vp = vp.setCurrentValue(options.asValue().size());
						}
						else if (options.isNone())
						{
							return;
						}
						else
						{
							throw Err.errM(options);
						}
						data = data.setValue(OddlParam.createValue(vp));
					}
					else if (value.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(value);
					}
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public AddValueProc(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Enables the list and the add button from both the parameter data and the null flag.
			/// </summary>
			public class ListEnabledFilter : MultiFilter
			{
				private SecondStep outerInstance;

				public virtual object filter(object[] os)
				{
					OddlParamData data;
					java.lang.Boolean not;
					OddlParam value;
					object enabled;
					
					data = (OddlParamData) os[0];
					not = (java.lang.Boolean) os[1];
					Err.errN(data, not);
					value = data.getValue();
					if (value.isValue())
					{
						OddlValueParam opVal;
						
						opVal = value.asValue();
						// List actions need the null flag off and every item valid.
						enabled = new java.lang.Boolean(!not.booleanValue() && outerInstance.isListOk(opVal.getValues()));
					}
					else if (value.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(value);
					}
					return enabled;
				}
				
				public ListEnabledFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Stores the name input as given, including invalid states.
			/// </summary>
			public class NameSetter : ArgProc
			{
				private SecondStep outerInstance;

				public virtual void run(object o)
				{
					OddlParamData data;
					
					data = (OddlParamData) outerInstance.outerInstance.paramSM.get();
					data = data.setName((StringInput) o);
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public NameSetter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Gives the name input of the parameter data to the name field.
			/// </summary>
			public class NameFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParamData data;
					object toReturn;
					
					data = (OddlParamData) o;
					toReturn = data.getName();
					return toReturn;
				}
				
				public NameFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Labels the bool choices with the localized unknown, true and false texts.
			/// </summary>
			public class BoolOptionLabelFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					BoolOption opt;
					object label;
					
					opt = (BoolOption) o;
					if (opt.isNone())
					{
						label = outerInstance.outerInstance.dictionary.getUnknownC().get();
					}
					else if (opt.isTrue())
					{
						label = outerInstance.outerInstance.dictionary.getTrueC().get();
					}
					else if (opt.isFalse())
					{
						label = outerInstance.outerInstance.dictionary.getFalseC().get();
					}
					else
					{
						throw Err.errM(opt);
					}
					return label;
				}
				
				public BoolOptionLabelFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Applies a bool drop-down choice and sets the null flag with it: unknown turns it on,
			/// true or false turn it off.
			/// </summary>
			public class BoolValueSetter : ArgProc
			{
				private SecondStep outerInstance;

				public virtual void run(object o)
				{
					OddlParamData data;
					ObjectOption opt;
					string toAdd;
					
					data = (OddlParamData) outerInstance.outerInstance.paramSM.get();
					opt = (ObjectOption) o;
					if (opt.isValue())
					{
						BoolOption bOpt;
						
						bOpt = (BoolOption) opt.asValue();
						if (bOpt.isNone())
						{
							toAdd = "";
							outerInstance.outerInstance.paramNullValueSM.set(java.lang.Boolean.TRUE);
						}
						else if (bOpt.isTrue())
						{
							outerInstance.outerInstance.paramNullValueSM.set(java.lang.Boolean.FALSE);
							toAdd = "true";
						}
						else if (bOpt.isFalse())
						{
							toAdd = "false";
							outerInstance.outerInstance.paramNullValueSM.set(java.lang.Boolean.FALSE);
						}
						else
						{
							throw Err.errM(bOpt);
						}
					}
					else if (opt.isNone())
					{
						// The drop-down must always pass a value; an empty selection stops with an
						// error.
						throw Err.err();
					}
					else
					{
						throw Err.errM(opt);
					}
					// An empty string marks the "unknown" choice. It is stored as no value at all
					// (None), not as a one-item array holding "".
					if (toAdd.Equals(""))
					{
						data = data.setValue(OddlParam.mkValue(ValueArrayOption.createNone(), 0));
					}
					else
					{
						data = data.setValue(OddlParam.mkValue(ValueArrayOption.createValue(ValueArray.EMPTY.add(StringInput.createValid(toAdd))), 0));
					}
					outerInstance.outerInstance.paramSM.set(data);
				}
				
				public BoolValueSetter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Maps the stored bool value to a drop-down choice: empty text or None show unknown.
			/// </summary>
			public class BoolValueFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					OddlParamData data;
					OddlParam val;
					object option;
					
					data = (OddlParamData) o;
					val = data.getValue();
					if (val.isValue())
					{
						ValueArrayOption ar;
						
						ar = val.asValue().getValues();
						if (ar.isValue())
						{
							StringInput si;
							string s;
							
							// Only index 0 is read. Bool parameters are never lists, because
							// isListForbidden and getType force the list flag off.
							si = ar.asValue().get(0);
							s = InputHelper.getString(si);
							// Any stored text other than "" or "true" shows as false. The bool
							// drop-down can therefore only round-trip the exact strings "true" and
							// "false".
							if (s.Equals(""))
							{
								option = ObjectOption.createValue(BoolOption.createNone());
							}
							else if (s.Equals("true"))
							{
								option = ObjectOption.createValue(BoolOption.createTrue());
							}
							else
							{
								option = ObjectOption.createValue(BoolOption.createFalse());
							}
						}
						else if (ar.isNone())
						{
							option = ObjectOption.createValue(BoolOption.createNone());
						}
						else
						{
							throw Err.errM(ar);
						}
					}
					else if (val.isEntity())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(val);
					}
					return option;
				}
				
				public BoolValueFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// True only when every given input is valid; any invalid one gives false.
			/// </summary>
			public class ValidInputsFilter : MultiFilter
			{
				private SecondStep outerInstance;

				public virtual object filter(object[] os)
				{
					for (int i = 0; i < os.Length; i++)
					{
						StringInput vorNull;
						
						vorNull = (StringInput) os[i];
						Err.errN(vorNull);
						if (vorNull.isValid())
						{
							continue;
						}
						else if (vorNull.isSemInvalid())
						{
							return java.lang.Boolean.FALSE;
						}
						else if (vorNull.isSynInvalid())
						{
							return java.lang.Boolean.FALSE;
						}
						else
						{
							throw Err.errM(vorNull);
						}
					}
					
					return java.lang.Boolean.TRUE;
				}
				
				public ValidInputsFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Gives the valid text of the name input.
			/// </summary>
			public class ValidStringFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					StringInput val;
					object text;
					
					val = (StringInput) o;
					if (val.isValid())
					{
						text = val.asValid();
					}
					else if (val.isSemInvalid())
					{
						// Invalid names should not reach here, because the button is disabled
						// then; this filter throws instead of guessing a name.
						throw Err.err();
					}
					else if (val.isSynInvalid())
					{
						throw Err.err();
					}
					else
					{
						throw Err.errM(val);
					}
					return text;
				}
				
				public ValidStringFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Turns the null flag into a BoolOption for the check box state.
			/// </summary>
			public class NullValueOptionFilter : Filter
			{
				private SecondStep outerInstance;

				public virtual object filter(object o)
				{
					java.lang.Boolean en;
					object option;
					
					en = (java.lang.Boolean) o;
					option = BoolOptionHelper.getOption(en);
					return option;
				}
				
				public NullValueOptionFilter(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Toggles the null flag. Ticking it leaves the values in paramSM, so unticking brings
			/// them back unless none are left.
			/// </summary>
			public class NullValueProc : Proc
			{
				private SecondStep outerInstance;

				public virtual void run()
				{
					bool nvEnabled;
					bool b;
					
					nvEnabled = ((java.lang.Boolean) outerInstance.outerInstance.paramNullValueSM.get()).booleanValue();
					// XOR with true toggles the flag. The model is updated first, so the value
					// field and the list actions react before the value check below.
					b = nvEnabled ^ true;
					outerInstance.outerInstance.paramNullValueSM.set(new java.lang.Boolean(b));
					if (!b)
					{
						OddlParamData entry;
						OddlParam odlPar;
						
						entry = (OddlParamData) outerInstance.outerInstance.paramM.get();
						odlPar = entry.getValue();
						if (odlPar.isValue())
						{
							bool isEmpty;
							ValueArrayOption vao;
							
							isEmpty = false;
							vao = odlPar.asValue().getValues();
							if (vao.isValue())
							{
								if (vao.asValue().size() == 0)
								{
									isEmpty = true;
								}
							}
							else if (vao.isNone())
							{
								isEmpty = true;
							}
							else
							{
								throw Err.errM(vao);
							}
							if (isEmpty)
							{
								// When null is switched off and there is nothing left to edit, one
								// default value for the current type is put back at index 0. This
								// keeps CurrentValueFilter and CurrentItemFilter from reading an
								// index in an empty array.
								outerInstance.outerInstance.paramSM.set(entry.setValue(OddlParam.createValue(OddlValueParam.create(ValueArrayOption.createValue(ValueArray.EMPTY.add(StringInput.createValid(outerInstance.outerInstance.getDefaultValue(entry.getType().getType())))), 0))));
							}
						}
						else if (odlPar.isEntity())
						{
							throw Err.err();
						}
						else
						{
							throw Err.errM(odlPar);
						}
					}
				}
				
				public NullValueProc(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
			
			/// <summary>
			/// Runs the set-value button of an entity parameter: it finds the current key values,
			/// prompts through tryChangeArgs and writes the chosen values into result as the
			/// argument.
			/// </summary>
			public class ChangeArgsProc : Proc
			{
				private SecondStep outerInstance;
				public readonly Model nameGetter;
				
				public virtual void run()
				{
					EntityRef entRef;
					ODDLSchema oddl;
					DialogParams ps;
					string name;
					string entityName;
					DialogParamValues vs;
					
					entRef = outerInstance.getEntityRef();
					oddl = ((AppODDLSchema) outerInstance.outerInstance.oddlM.get()).getSchema();
					// The prompt fields are the dialog parameters QueryParamsHelper derives for
					// the entity from the schema.
					ps = QueryParamsHelper.getDialogParams(entRef, oddl);
					name = outerInstance.outerInstance.oldNameOrNull;
					entityName = entRef.getEntityName();
					// Editing reads the current value under the original name, which must exist. A
					// new parameter reads any argument already stored under the typed name, or
					// starts from empty values.
					if (!(name == null))
					{
						RSQueryArgValue argValue;
						
						argValue = outerInstance.outerInstance.tryFindEntityArgValue(name, entityName, oddl);
						Err.errN(argValue);
						vs = QueryParamsHelper.getDialogParamValues(argValue, entRef, oddl);
						// The prompt uses the name currently typed, not the original one.
						vs = outerInstance.tryChangeArgs((string) nameGetter.get(), ps, vs);
					}
					else
					{
						RSQueryArg arg;
						
						arg = tryFindArg(outerInstance.outerInstance.result.getArgs(), (string) nameGetter.get());
						if (!(arg == null))
						{
							RSQueryArgValue argVal = RSQueryArgHelper.getEntityArgValue(arg, RSQueryArgHelper.extractEntityArgType(oddl, entityName));
							vs = convertArgValueToParamValues(argVal, entRef, oddl);
						}
						else
						{
							vs = QueryParamsHelper.getDialogEmptyParamValues(entRef, oddl);
						}
						vs = outerInstance.tryChangeArgs((string) nameGetter.get(), ps, vs);
					}
					// A null from tryChangeArgs means the user made no change, so the argument is
					// left as it was.
					if (!(vs == null))
					{
						RSQueryArgValue res;
						
						res = QueryParamsHelper.getRSQueryArgValue(vs, entRef, oddl);
						// The argument is stored under the name currently typed, not under the
						// original name.
						outerInstance.outerInstance.setEntityParamValue((string) nameGetter.get(), entityName, res, oddl);
					}
				}
				
				/// <summary>
				/// Converts a stored argument into prompt values: None gives the entity's empty
				/// values, and a value gives its items in order.
				/// </summary>
				private DialogParamValues convertArgValueToParamValues(RSQueryArgValue argValue, EntityRef entRef, ODDLSchema oddl)
				{
					DialogParamValues values;
					DialogParamValues toReturn;
					
					values = DialogParamValues.EMPTY;
					if (argValue.isNone())
					{
						toReturn = QueryParamsHelper.getDialogEmptyParamValues(entRef, oddl);
					}
					else
					{
						if (argValue.isValue())
						{
							DataValueArray vals;
							
							vals = argValue.asValue();
							for (int i = 0; i < vals.size(); i++)
							{
								values = values.add(vals.get(i));
							}
						}
						else
						{
							throw Err.errM(argValue);
						}
						toReturn = values;
					}
					return toReturn;
				}
				
				/// <summary>
				/// Returns the first argument with the given name, or null when there is none.
				/// </summary>
				private RSQueryArg tryFindArg(RSQueryArgs args, string name)
				{
					for (int i = 0; i < args.size(); i++)
					{
						RSQueryArg arg;
						
						arg = args.get(i);
						if (RSQueryArgHelper.getArgName(arg).Equals(name))
						{
							return arg;
						}
					}
					
					return null;
				}
				
				public ChangeArgsProc(SecondStep outerInstance, Model nameGetter)
				{
					this.outerInstance = outerInstance;
					this.nameGetter = nameGetter;
				}
			}
			
			/// <summary>
			/// Validates a typed parameter name; both failures are reported as semantically invalid
			/// with a localized message.
			/// </summary>
			public class NameValidator : Validator
			{
				private SecondStep outerInstance;

				public virtual ValidationResult validate(object o)
				{
					string label;
					string s;
					ValidationResult toReturn;
					
					label = (string) o;
					// A name containing a double quote is rejected before the duplicate check.
					if (outerInstance.hasQuot(label))
					{
						s = ((string) outerInstance.outerInstance.dictionary.getParamHasQuotes().get());
						toReturn = ValidationResult.createSemInvalid(InvalidString.create(s, label));
					}
					else if (outerInstance.outerInstance.paramExists(label))
					{
						string existsMsg;
						
						existsMsg = ((string) outerInstance.outerInstance.dictionary.getParamExists().get());
						toReturn = ValidationResult.createSemInvalid(InvalidString.create(existsMsg, label));
					}
					else
					{
						toReturn = ValidationResult.createValid(label);
					}
					return toReturn;
				}
				
				public NameValidator(SecondStep outerInstance)
				{
					this.outerInstance = outerInstance;
				}
			}
		}
		
		/// <summary>
		/// The four views of the display-expression field that createExprInput,
		/// createEditEntValueButton and ExprEnablerProc use: the StringInput model, its setter, the
		/// raw text, and the expression creator's callback.
		/// </summary>
		private interface MyValueExprAccessor
		{
			Model getStringInputModel();
			ExpressionCreatorMM getExprManip();
			Model getStringModel();
			ArgProc getStringInputSetter();
		}
		#endregion
	}
}
