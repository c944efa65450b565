/*
 * Shows a modal dialog that asks the user for the values of a report query's parameters and turns
 * the answers into RSQueryArgs. The static show overloads build a new instance whose constructor
 * starts an entity fetch and wraps each value parameter in a ValueParameterEntry and each entity
 * parameter in an EntityParameterEntry. It sorts the entries by name and stacks their views in a
 * scroll panel sized by getContentHeight. Each entry keeps its whole state in one SimpleModel of
 * PDParamWithArgs: filter models derive what every widget shows from it, and setter procs write
 * edits back as new values built with setValue or setPks. Entity entries fill their combo boxes
 * from the shared entityValuesSM whenever fetched rows are there. After OK, getResult converts
 * every entry's model, in sorted order, into one RSQueryArg; Cancel yields RSQueryArgs.EMPTY.
 */
using System;
using elmevio.odl.helpers;
namespace elmevio.ui.appLogic.mgrs
{
	public class ParamsPromptDialog
	{
		/// <summary>
		/// Constant true model. Entity inputs, entity PK text boxes and the bool drop-down pass it
		/// in the same argument slot where text inputs of value parameters pass the UpdateFilter
		/// model, which can turn false.
		/// </summary>
		private static readonly ocean.models.Model TRUE_M = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
		/// <summary>
		/// Width of the spacer between an entity's value input and its kind chooser. It is also
		/// added to INPUT_LABEL_HEIGHT to give the limit of 18 that trimString applies to entity
		/// labels.
		/// </summary>
		private const  int INPUT_GAP = 3;
		/// <summary>
		/// Spacing between parameter rows. The row panel's UniLayout and getContentHeight both use
		/// it, so the computed scroll height matches the real stacking only while both read this
		/// one constant.
		/// </summary>
		private const  int INPUT_ROW_GAP = 8;
		private const  int INPUT_LABEL_HEIGHT = 15;
		private const  int INPUT_FIELD_HEIGHT = 22;
		/// <summary>
		/// 15 + 22 = 37, the height getVisualHeight reports for a single value row or an entity arg
		/// held by a value entry.
		/// </summary>
		private const  int INPUT_HEIGHT = INPUT_LABEL_HEIGHT + INPUT_FIELD_HEIGHT;
		private const  int INPUT_WIDTH = 280;
		private const  int INPUT_LIST_BUTTON_WIDTH = 80;
		/// <summary>
		/// Height reported for a whole value-list row; it replaces INPUT_HEIGHT rather than being
		/// added to it.
		/// </summary>
		private const  int INPUT_LIST_HEIGHT = 162;
		/// <summary>
		/// Width passed to cFactory.createList for the list of values in a list parameter.
		/// </summary>
		private const  int INPUT_LIST_WIDTH = 197;
		/// <summary>
		/// Width of the spacer that sizes the scroll area horizontally in the constructor.
		/// </summary>
		private const  int SCROLLED_CONTENT_WIDTH = 312;
		/// <summary>
		/// Upper bound applied by getContentHeight; rows beyond it have to be reached by scrolling.
		/// </summary>
		private const  int SCROLLED_CONTENT_HEIGHT_MAX = 200;
		/// <summary>
		/// Joins primary-key values in a combo label when no display representation exists;
		/// getComboString pads it with a space on each side, giving "7 , A" for the values 7 and A.
		/// </summary>
		private const  string PK_SEPERATOR = ",";
		
		/// <summary>
		/// Parses strings against ODL data types; TypeValidator and NumberValidator both call its
		/// isTypeCorrect.
		/// </summary>
		private readonly elmevio.odl.intf.ODLValidatorIntf odlValidator;
		private readonly char unifiedDecimal;
		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;
		private readonly elmevio.ui.lang.Dictionary dictionary;
		/// <summary>
		/// Dialog body handed to OkCancelDialog. It must be assigned before addParamsToContent
		/// runs, because the entries' tryGetView passes it on to InputField.createStr.
		/// </summary>
		private readonly elmevio.ui.appLogic.dialog.DialogContent content;
		private elmevio.ui.framework.ParentComp parentComp;
		/// <summary>
		/// Declared value parameters with their data types; getParameters creates one
		/// ValueParameterEntry per entry.
		/// </summary>
		private readonly elmevio.odl.intf.types.query.RSQueryValueParams vparams;
		/// <summary>
		/// Arguments the dialog starts from; getInputs and getEntityInitValues seed the inputs from
		/// the arg with the same name, found by tryFindArg or tryFindValueArgValue.
		/// </summary>
		private readonly elmevio.odl.intf.types.query.RSQueryArgs args;
		/// <summary>
		/// Declared entity parameters; getParameters creates one EntityParameterEntry per entry,
		/// and FetchDataProc loads rows for them.
		/// </summary>
		private readonly elmevio.reportschema.document.RSEntityParams qparams;
		/// <summary>
		/// Shared simple type of every entity parameter, set once in the static constructor.
		/// </summary>
		private static readonly elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType ENTITY_TYPE;
		/// <summary>
		/// Starts as EntitiesOption none and is set by FetchDataProc only when the state is online.
		/// Every EntityParameterEntry listens to it and also reads it once on construction to build
		/// its combo entries.
		/// </summary>
		private readonly ocean.models.SimpleModel entityValuesSM;
		/// <summary>
		/// Constant model over the sorted entry array. getContentHeight, addParamsToContent and
		/// getResult all read this same array, so rows, heights and results share one order.
		/// </summary>
		private readonly ocean.models.Model parametersM;
		private readonly elmevio.odl.intf.types.erschema.ODDLSchema oddl;
		/// <summary>
		/// Data-source state read by FetchDataProc when it runs, not when the dialog is built.
		/// </summary>
		private readonly ocean.models.Model oddlStateM;
		private readonly elmevio.odl.intf.ODDLDataSource ds;
		/// <summary>
		/// May be null; it is only passed on to EntityValuerHelper.getEntitiesWithPks.
		/// </summary>
		private readonly elmevio.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull;
		/// <summary>
		/// Resolves the label text of each PK column in createInputFields through getAttrUFName
		/// together with ufn.
		/// </summary>
		private readonly elmevio.ufn.intf.UFNIntf ufnIntf;
		private readonly elmevio.ufn.intf.types.UFNames ufn;
		/// <summary>
		/// The order of steps matters here: parametersM must exist before getContentHeight and
		/// addParamsToContent read it, and content must exist before addParamsToContent because the
		/// entries pass it to their input fields.
		/// </summary>
		private  ParamsPromptDialog(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams qparams, elmevio.odl.intf.types.query.RSQueryValueParams vparams, elmevio.odl.intf.types.erschema.ODDLSchema oddl, ocean.models.Model oddlStateM, elmevio.odl.intf.ODDLDataSource ds, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.framework.ParentComp parentComp, elmevio.ui.lang.Dictionary dictionary, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			// One validator per dialog, shared by every TypeValidator and NumberValidator created
			// later.
			this.odlValidator = elmevio.odl.ODLFactory.createValidator();
			this.unifiedDecimal = '.';
			this.parentComp = parentComp;
			this.oddl = oddl;
			this.oddlStateM = oddlStateM;
			this.ds = ds;
			this.privilegesOrNull = privilegesOrNull;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.ufnIntf = elmevio.ufn.UFNFactory.create();
			this.ufn = ufn;
			this.vparams = vparams;
			this.args = args;
			this.qparams = qparams;
			// Until the fetch sets a value, entity combos see none and offer only their leading
			// none choice.
			this.entityValuesSM = new ocean.models.SimpleModel(elmevio.ui.appLogic.mgrs.types.EntitiesOption.createNone());
			// The fetch proc goes through a ProcQueue over its own Monitor; it publishes into
			// entityValuesSM, which entity entries also read directly when built, so rows that are
			// there already and rows that come later both reach the combos.
			ocean.common.ProcQueue pq = new ocean.common.ProcQueue(new ocean.common.Monitor());
			pq.postProc(this.getFetchDataProc());
			// getParameters builds every entry with its model and seeded inputs; the array is
			// sorted once here and never changes.
			this.parametersM = new ocean.models.ConstModel(this.getParameters());
			// The three PlainLayout spacers added before the scroll panel carry
			// SCROLLED_CONTENT_WIDTH and getContentHeight, which sizes the area the scroll panel
			// sits in before any row is added.
			elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(2, 2));
			elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.PlainLayout(0, 0)).getHandle());
			elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.PlainLayout(SCROLLED_CONTENT_WIDTH, 0)).getHandle());
			elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.PlainLayout(0, this.getContentHeight())).getHandle());
			// Parameter rows are stacked here with INPUT_ROW_GAP between them, the same gap
			// getContentHeight counts.
			elmevio.ui.framework.Panel panelParams = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 0, INPUT_ROW_GAP));
			elmevio.ui.framework.CompHandle scrollableContent = this.cFactory.createScrollPanel(panelParams.getHandle(), 0, 0);
			elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, scrollableContent);
			// Assigned before the next call, because entries created in addParamsToContent hand
			// this content to their input fields.
			this.content = new elmevio.ui.appLogic.dialog.DialogContent(dictionary.getChangeOddlArgs(), panel.getHandle());
			// Adds each entry's view in sorted order; entity entries without primary-key columns
			// return no view and are skipped.
			this.addParamsToContent(panelParams);
		}
		
		/// <summary>
		/// The scroll area is as tall as all rows together with the INPUT_ROW_GAP between them,
		/// capped at SCROLLED_CONTENT_HEIGHT_MAX. For example, three single values give 3 * 37 + 2 *
		/// 8 = 127. One list plus one value gives 162 + 8 + 37 = 207, capped to 200.
		/// </summary>
		private  int getContentHeight()
		{
			// Accumulates the rows of parametersM in the order they are shown.
			int height = 0;
			elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry[] parameters = (elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry[]) this.parametersM.get();
			for (int i = 0; i < parameters.Length; i++)
			{
				elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry parameter = parameters[i];
				ocean.common.Err.errN(parameter);
				// The gap is only added before the second and later rows, so n rows contribute n -
				// 1 gaps.
				height += (i > 0 ? INPUT_ROW_GAP : 0) + parameter.getVisualHeight();
			}
			// Caps the result; content taller than SCROLLED_CONTENT_HEIGHT_MAX is left to the
			// scroll panel.
			return height <= SCROLLED_CONTENT_HEIGHT_MAX?height:SCROLLED_CONTENT_HEIGHT_MAX;
		}
		
		/// <summary>
		/// Entry point for callers that know the data-source state. Returns the edited arguments,
		/// or RSQueryArgs.EMPTY when allowCancel is true and the user cancels.
		/// </summary>
		public static elmevio.odl.intf.types.query.RSQueryArgs show(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams entityParams, elmevio.odl.intf.types.query.RSQueryValueParams valueParams, elmevio.odl.intf.ODDLDataSource ds, elmevio.odl.intf.types.erschema.ODDLSchema oddl, ocean.models.Model oddlStateM, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.framework.ParentComp parentComp, elmevio.ui.lang.Dictionary dictionary, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool allowCancel)
		{
			elmevio.odl.intf.types.query.RSQueryArgs result = elmevio.ui.appLogic.mgrs.ParamsPromptDialog.doShow(args, entityParams, valueParams, ds, oddl, oddlStateM, cFactory, parentComp, dictionary, ufn, privilegesOrNull, allowCancel);
			return result;
		}
		
		/// <summary>
		/// Same as the other overload but with a constant online state, so FetchDataProc always
		/// queries ds.
		/// </summary>
		public static elmevio.odl.intf.types.query.RSQueryArgs show(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams entityParams, elmevio.odl.intf.types.query.RSQueryValueParams valueParams, elmevio.odl.intf.ODDLDataSource ds, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.framework.ParentComp parentComp, elmevio.ui.lang.Dictionary dictionary, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool allowCancel)
		{
			elmevio.odl.intf.types.query.RSQueryArgs result = elmevio.ui.appLogic.mgrs.ParamsPromptDialog.doShow(args, entityParams, valueParams, ds, oddl, new ocean.models.ConstModel(elmevio.logic.intf.appliers.ODDLState.createOnline()), cFactory, parentComp, dictionary, ufn, privilegesOrNull, allowCancel);
			return result;
		}
		
		/// <summary>
		/// Builds a fresh dialog for each call, so no input state carries over between calls.
		/// </summary>
		private static elmevio.odl.intf.types.query.RSQueryArgs doShow(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams entityParams, elmevio.odl.intf.types.query.RSQueryValueParams valueParams, elmevio.odl.intf.ODDLDataSource ds, elmevio.odl.intf.types.erschema.ODDLSchema oddl, ocean.models.Model oddlStateM, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.framework.ParentComp parentComp, elmevio.ui.lang.Dictionary dictionary, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool allowCancel)
		{
			elmevio.ui.appLogic.mgrs.ParamsPromptDialog dialog = new elmevio.ui.appLogic.mgrs.ParamsPromptDialog(args, entityParams, valueParams, oddl, oddlStateM, ds, cFactory, parentComp, dictionary, ufn, privilegesOrNull);
			elmevio.odl.intf.types.query.RSQueryArgs result = dialog.doShow(allowCancel);
			return result;
		}
		
		/// <summary>
		/// Returns a new FetchDataProc bound to this dialog; the constructor posts it once.
		/// </summary>
		private ocean.common.Proc getFetchDataProc()
		{
			ocean.common.Proc result = new FetchDataProc(this);
			return result;
		}

		/// <summary>
		/// Proc that loads entity rows with their primary keys and publishes them in
		/// entityValuesSM.
		/// </summary>
		public class FetchDataProc:ocean.common.Proc
		{
			private ParamsPromptDialog enclosingInstance;
			public virtual void  run()
			{
				// The state is read when the proc runs, so a change of oddlStateM before that is
				// taken into account.
				elmevio.logic.intf.appliers.ODDLState state = (elmevio.logic.intf.appliers.ODDLState) this.enclosingInstance.oddlStateM.get();
				// Only the online state fetches. Offline and no-data-source leave entityValuesSM
				// at none, so entity combos offer only the none choice and users can still switch
				// to typed key fields.
				if (state.isOnline())
				{
					// Loads the entities referenced by all entity parameters in qparams together
					// with their PK values, passing privilegesOrNull along.
					elmevio.ui.appLogic.mgrs.types.Entities entities = elmevio.ui.appLogic.mgrs.EntityValuerHelper.getEntitiesWithPks(this.enclosingInstance.qparams, this.enclosingInstance.oddl, this.enclosingInstance.ds, this.enclosingInstance.privilegesOrNull);
					this.enclosingInstance.entityValuesSM.set(elmevio.ui.appLogic.mgrs.types.EntitiesOption.createValue(entities));
				}
				else if (state.isOffline())
				{
				}
				else if (state.isNoDataSource())
				{
				}
				else
				{
					// Any other state is unexpected and raises the error that Err.errM builds for
					// it.
					throw ocean.common.Err.errM(state);
				}
			}
			public FetchDataProc(ParamsPromptDialog enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}
		/// <summary>
		/// Runs the modal dialog. With allowCancel it uses OK/Cancel under the set-value title;
		/// without it only OK is shown, under the params title, and the result is always built from
		/// the entries.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryArgs doShow(bool allowCancel)
		{
			if (allowCancel)
			{
				elmevio.ui.appLogic.dialog.types.DialogResult result = elmevio.ui.appLogic.dialog.OkCancelDialog.show(this.parentComp, this.cFactory, this.dictionary.getSetValueTitle(), this.content, this.dictionary);
				// OK falls through to build the result from the entries' current models.
				if (result.isOK())
				{
				}
				else if (result.isCANCEL())
				{
					// Cancel discards every edit and returns the empty argument set.
					return elmevio.odl.intf.types.query.RSQueryArgs.EMPTY;
				}
				else
				{
					// Any other dialog result is unexpected and raises the error Err.errM builds
					// for it.
					throw ocean.common.Err.errM(result);
				}
			}
			else
			{
				elmevio.ui.appLogic.dialog.OkCancelDialog.showOkOnly(this.parentComp, this.cFactory, this.dictionary.getOddlParams(), this.content, this.dictionary);
			}
			// Reached after OK or after the OK-only dialog closes.
			return this.getResult();
		}
		
		/// <summary>
		/// Starts from RSQueryArgs.EMPTY and adds one arg per entry in the sorted order of
		/// parametersM; with no parameters the result is EMPTY, the same as a cancel.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryArgs getResult()
		{
			elmevio.odl.intf.types.query.RSQueryArgs resultArgs = elmevio.odl.intf.types.query.RSQueryArgs.EMPTY;
			elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry[] parameters = (elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry[]) this.parametersM.get();
			for (int i = 0; i < parameters.Length; i++)
			{
				elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry parameter = parameters[i];
				ocean.common.Err.errN(parameter);
				// Each entry's SimpleModel is converted by getResult(Model), which reads only its
				// current PDParamWithArgs.
				resultArgs = resultArgs.add(this.getResult(parameter.getModel()));
			}
			return resultArgs;
		}
		
		/// <summary>
		/// Converts one parameter's current state into an RSQueryArg. Single values become none
		/// when blank, lists drop their blank entries, and entities carry every PK value with its
		/// column type.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryArg getResult(ocean.models.Model paramM)
		{
			elmevio.odl.intf.types.datatypes.DataValueArray valueArr = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY;
			elmevio.ui.appLogic.mgrs.types.PDParamWithArgs param = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) paramM.get();
			string name = param.getName();
			elmevio.ui.appLogic.mgrs.types.PDParamArg arg = param.getValue();
			if (arg.isValue())
			{
				elmevio.ui.appLogic.mgrs.types.PDValueParam valueArg = arg.asValue();
				elmevio.ui.appLogic.dialog.types.StringInput valueOption = valueArg.getValue();
				// Reads the text of the input whatever its validity state, so an invalid entry
				// still reaches the arg as typed.
				string value = elmevio.ui.appLogic.dialog.InputHelper.getString(valueOption);
				valueArr = valueArr.add(value);
				elmevio.odl.intf.types.query.RSQueryArgValue argValue;
				// An empty string means no value: "" becomes RSQueryArgValue none, while "abc"
				// becomes the one-element value array ["abc"].
				if (value.Length == 0)
				{
					argValue = elmevio.odl.intf.types.query.RSQueryArgValue.createNone();
				}
				else
				{
					argValue = elmevio.odl.intf.types.query.RSQueryArgValue.createValue(valueArr);
				}
				// The simple type is mapped back to a non-list ParamDataType, so Number goes out
				// as Decimal and Date as Datetime.
				return elmevio.odl.intf.types.query.RSQueryArgHelper.createValueArg(name, argValue, this.getType(param.getType(), false));
			}
			else if (arg.isValueList())
			{
				elmevio.ui.appLogic.mgrs.types.PDValueListParam valueList = arg.asValueList();
				// The full list is read, not only the selected entry.
				elmevio.ui.appLogic.mgrs.types.ValueArray inputArr = valueList.getValues();
				for (int i = 0; i < inputArr.size(); i++)
				{
					elmevio.ui.appLogic.dialog.types.StringInput input = inputArr.get(i);
					valueArr = valueArr.add(elmevio.ui.appLogic.dialog.InputHelper.getString(input));
				}
				// Blank entries are dropped before deciding: ["a", "", "b"] gives ["a", "b"], and
				// ["", ""] gives an empty array.
				valueArr = this.removeEmptyValues(valueArr);
				if (valueArr.size() == 0)
				{
					// A list with nothing left is sent as an arg with an empty value rather than
					// as none.
					return elmevio.odl.intf.types.query.RSQueryArgHelper.createArgWithEmptyValue(name);
				}
				else
				{
					// The list flag is true here, so a Text list goes out as a String list type.
					return elmevio.odl.intf.types.query.RSQueryArgHelper.createValueArg(name, elmevio.odl.intf.types.query.RSQueryArgValue.createValue(valueArr), this.getType(param.getType(), true));
				}
			}
			else if (arg.isEntity())
			{
				// Values and types are collected in PK order, so index i of valueArr and argData
				// describes the same column.
				elmevio.ui.appLogic.mgrs.types.Pks pks = arg.asEntity().getPks();
				elmevio.odl.intf.types.datatypes.DataTypeArray argData = elmevio.odl.intf.types.datatypes.DataTypeArray.EMPTY;
				elmevio.ui.appLogic.mgrs.types.PK[] all = pks.getAll();
				for (int i = 0; i < all.Length; i++)
				{
					elmevio.ui.appLogic.mgrs.types.PK pk = all[i];
					ocean.common.Err.errN(pk);
					valueArr = valueArr.add(elmevio.ui.appLogic.dialog.InputHelper.getString(pk.getValue()));
					argData = argData.add(pk.getType());
				}
				// An entity with no PK values is only accepted when args already held an arg of
				// this name; otherwise Err.err() is thrown.
				if (valueArr.size() == 0)
				{
					elmevio.odl.intf.types.query.RSQueryArg queryArg = this.tryFindArg(name);
					if (queryArg == null)
					{
						throw ocean.common.Err.err();
					}
				}
				// Even with no PKs the arg is built as a value holding an empty array, not as
				// none.
				return elmevio.odl.intf.types.query.RSQueryArgHelper.createEntityArg(name, elmevio.odl.intf.types.query.RSQueryArgValue.createValue(valueArr), argData);
			}
			else
			{
				// Any other arg kind is unexpected and raises the error Err.errM builds for it.
				throw ocean.common.Err.errM(arg);
			}
		}
		
		/// <summary>
		/// Returns a new array without zero-length strings, keeping the rest in order;
		/// whitespace-only strings stay because only Length is tested.
		/// </summary>
		private elmevio.odl.intf.types.datatypes.DataValueArray removeEmptyValues(elmevio.odl.intf.types.datatypes.DataValueArray valueArr)
		{
			elmevio.odl.intf.types.datatypes.DataValueArray returnVal = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY;
			for (int i = 0; i < valueArr.size(); i++)
			{
				string val = valueArr.get(i);
				if (val.Length != 0)
					returnVal = returnVal.add(val);
			}
			return returnVal;
		}
		
		/// <summary>
		/// Adds each entry's view to the row panel in parametersM order; a null view adds nothing.
		/// </summary>
		private void  addParamsToContent(elmevio.ui.framework.Panel panel)
		{
			elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry[] parameters = (elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry[]) this.parametersM.get();
			for (int i = 0; i < parameters.Length; i++)
			{
				elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry parameter = parameters[i];
				ocean.common.Err.errN(parameter);
				// Entity entries return null here when their entity has no PK columns.
				elmevio.ui.framework.CompHandle comp = parameter.tryGetView();
				if (comp != null)
					elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, comp);
			}
		}
		
		/// <summary>
		/// Creates one entry per value parameter followed by one per entity parameter, each over
		/// its own SimpleModel from getParamDataSM, then sorts the whole array by name ignoring
		/// case. Example: value parameters year and Region and entity parameter customer end up as
		/// customer, Region, year.
		/// </summary>
		private ParameterEntry[] getParameters()
		{
			// The array is sized to the total count and both loops together fill every slot.
			int size = this.vparams.size() + this.qparams.size();
			elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry[] entries = new elmevio.ui.appLogic.mgrs.ParamsPromptDialog.ParameterEntry[size];
			
			elmevio.odl.intf.types.query.RSQueryValueParams.Entry[] all = this.vparams.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				elmevio.odl.intf.types.query.RSQueryValueParams.Entry entry = all[i];
				ocean.common.Err.errN(entry);
				// The key records whether the name belongs to a value or an entity parameter,
				// which getParamDataSM branches on.
				elmevio.logic.intf.types.ODDLParamKey key = elmevio.logic.intf.types.ODDLParamKey.createValue(entry.key);
				entries[i] = new ValueParameterEntry(this, this.getParamDataSM(key));
			}
			
			elmevio.reportschema.document.RSEntityParams.Entry[] all0 = this.qparams.getAll();
			for (int i = 0; i < all0.Length; i++)
			{
				elmevio.reportschema.document.RSEntityParams.Entry entry = all0[i];
				ocean.common.Err.errN(entry);
				elmevio.logic.intf.types.ODDLParamKey key = elmevio.logic.intf.types.ODDLParamKey.createEntity(entry.key);
				// Entity entries are stored after the value entries, starting at offset
				// all.Length, before the sort mixes them.
				entries[all.Length + i] = new EntityParameterEntry(this, this.getParamDataSM(key));
			}
			
			// ParameterNameComparator lower-cases both names before an ordinal compare, so names
			// differing only in case compare equal.
			elmevio.odl.helpers.Sorter.sort(entries, new ParameterNameComparator(this));
			return entries;
		}
		
		/// <summary>
		/// Builds the starting PDParamWithArgs for one key: value keys get inputs seeded from args
		/// or a type default, entity keys get their PKs from the matching arg and always start with
		/// the combo-box kind.
		/// </summary>
		private ocean.models.SimpleModel getParamDataSM(elmevio.logic.intf.types.ODDLParamKey key)
		{
			elmevio.odl.intf.types.query.ParamDataType type;
			string name;
			elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType oddlType;
			elmevio.ui.appLogic.mgrs.types.PDParamArg arg;
			if (key.isValue())
			{
				// The key was taken from vparams itself, so the lookup is expected to return its
				// type.
				type = this.vparams.tryGet(key.asValue());
				ocean.common.Err.errN(type);
				name = key.asValue();
				oddlType = this.getType(type);
				// The default is computed from the simple type, e.g. today's date for a Date
				// parameter.
				string defaultValue = this.getDefaultValue(oddlType);
				if (type.getList())
				{
					// List parameters keep every seeded input and start with entry 0 selected.
					arg = elmevio.ui.appLogic.mgrs.types.PDParamArg.mkValueList(this.getInputs(type, key.asValue(), defaultValue), 0);
				}
				else
				{
					// Single values take the first input; getInputs returns at least one input in
					// every branch, so index 0 exists.
					arg = elmevio.ui.appLogic.mgrs.types.PDParamArg.mkValue(this.getInputs(type, key.asValue(), defaultValue).get(0));
				}
			}
			else if (key.isEntity())
			{
				// Every entity parameter shares the one static ENTITY_TYPE.
				oddlType = ParamsPromptDialog.ENTITY_TYPE;
				name = key.asEntity();
				elmevio.reportschema.document.RSEntityParam qparam = this.qparams.tryGet(name);
				ocean.common.Err.errN(qparam);
				elmevio.odl.intf.types.erschema.EntityRef eref = qparam.getRef();
				// getEntityInitValues throws when args has no arg of this name, so every entity
				// parameter needs a starting arg.
				elmevio.ui.appLogic.mgrs.types.Pks initPks = this.getEntityInitValues(name, eref, qparam);
				// Entity parameters always open as a combo box; the kind chooser can switch them
				// to input fields later.
				arg = elmevio.ui.appLogic.mgrs.types.PDParamArg.mkEntity(eref, initPks, elmevio.ui.appLogic.mgrs.types.InputKind.createComboBox());
			}
			else
			{
				throw ocean.common.Err.errM(key);
			}
			// Each entry gets its own SimpleModel, the single source its filters read and its
			// setters write.
			return new ocean.models.SimpleModel(elmevio.ui.appLogic.mgrs.types.PDParamWithArgs.create(name, oddlType, arg));
		}
		
		/// <summary>
		/// Seeds an entity's PK inputs from the arg of the same name in args; an entity parameter
		/// without such an arg raises Err.err().
		/// </summary>
		private elmevio.ui.appLogic.mgrs.types.Pks getEntityInitValues(string name, elmevio.odl.intf.types.erschema.EntityRef eref, elmevio.reportschema.document.RSEntityParam qparam)
		{
			elmevio.ui.appLogic.mgrs.types.Pks resultPks = elmevio.ui.appLogic.mgrs.types.Pks.EMPTY;
			elmevio.odl.intf.types.query.RSQueryArg arg = this.tryFindArg(name);
			if (arg != null)
			{
				// Types and column names both come from the schema for the entity and must have
				// equal lengths, so index i names and types the same PK column.
				elmevio.odl.intf.types.datatypes.DataTypeArray dataTypes = elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(this.oddl, eref.getEntityName());
				elmevio.odl.intf.types.datatypes.StringArray colNames = elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityPKColNames(this.oddl, eref.getEntityName());
				ocean.common.Err.ensure(dataTypes.size() == colNames.size());
				elmevio.odl.intf.types.query.RSQueryArgValue argValue = elmevio.odl.intf.types.query.RSQueryArgHelper.getEntityArgValue(arg, dataTypes);
				// A none value still creates one valid blank PK per column, so the input fields
				// have something to edit: columns id and code give id = "" and code = "".
				if (argValue.isNone())
				{
					for (int i = 0; i < dataTypes.size(); i++)
					{
						resultPks = resultPks.put(elmevio.ui.appLogic.mgrs.types.PK.create(colNames.get(i), elmevio.ui.appLogic.dialog.types.StringInput.createValid(""), dataTypes.get(i)));
					}
				}
				else if (argValue.isValue())
				{
					// Values are paired with columns by position: columns (id, code) with the
					// value ["5", "A"] give id = "5" and code = "A".
					elmevio.odl.intf.types.datatypes.DataValueArray value = argValue.asValue();
					for (int i = 0; i < value.size(); i++)
					{
						resultPks = resultPks.put(elmevio.ui.appLogic.mgrs.types.PK.create(colNames.get(i), elmevio.ui.appLogic.dialog.types.StringInput.createValid(value.get(i)), dataTypes.get(i)));
					}
				}
				else
				{
					throw ocean.common.Err.errM(argValue);
				}
			}
			else
			{
				// Reached when args has no arg with this entity parameter's name.
				throw ocean.common.Err.err();
			}
			return resultPks;
		}
		
		/// <summary>
		/// Linear search of args for the first arg whose name equals argName ordinally; returns
		/// null when none matches, so a later arg with the same name is never seen.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryArg tryFindArg(string argName)
		{
			for (int i = 0; i < this.args.size(); i++)
			{
				elmevio.odl.intf.types.query.RSQueryArg element = this.args.get(i);
				string name = elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(element);
				// The static String.Equals also treats two null names as equal.
				if (String.Equals(argName, name))
				{
					return element;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Produces the starting inputs of a value parameter; every branch returns at least one
		/// input, which getParamDataSM relies on.
		/// </summary>
		private elmevio.ui.appLogic.mgrs.types.ValueArray getInputs(elmevio.odl.intf.types.query.ParamDataType dataType, string name, string defaultValue)
		{
			elmevio.odl.intf.types.datatypes.DataType simpleType = dataType.getSimpleType();
			// The lookup type is rebuilt from the simple type and the list flag of dataType before
			// decoding the arg's value.
			elmevio.odl.intf.types.query.RSQueryArgValue argValue = this.tryFindValueArgValue(name, elmevio.odl.intf.types.query.ParamDataType.create(simpleType, dataType.getList()));
			elmevio.ui.appLogic.mgrs.types.ValueArray inputArr = elmevio.ui.appLogic.mgrs.types.ValueArray.EMPTY;
			// No arg of this name: one semantically invalid input built from "" and defaultValue,
			// so the row starts in an invalid state until the user edits it.
			if (argValue == null)
			{
				inputArr = inputArr.add(elmevio.ui.appLogic.dialog.types.StringInput.createSemInvalid(elmevio.ui.appLogic.dialog.types.InvalidString.create("", defaultValue)));
				return inputArr;
			}
			else if (argValue.isNone())
			{
				// An arg explicitly set to none starts as a valid empty string, unlike a missing
				// arg.
				inputArr = inputArr.add(elmevio.ui.appLogic.dialog.types.StringInput.createValid(""));
				return inputArr;
			}
			else if (argValue.isValue())
			{
				// Each stored value becomes a valid input in its original order.
				elmevio.odl.intf.types.datatypes.DataValueArray valueArr = argValue.asValue();
				for (int i = 0; i < valueArr.size(); i++)
				{
					inputArr = inputArr.add(elmevio.ui.appLogic.dialog.types.StringInput.createValid(valueArr.get(i)));
				}
				// An empty value array yields one valid input holding defaultValue: ["1", "2"]
				// gives two inputs, [] gives one with the default.
				if (valueArr.size() == 0)
				{
					inputArr = inputArr.add(elmevio.ui.appLogic.dialog.types.StringInput.createValid(defaultValue));
				}
				return inputArr;
			}
			else
			{
				throw ocean.common.Err.errM(argValue);
			}
		}
		
		/// <summary>
		/// Returns the decoded value of the first arg named arg, or null when no arg has that name;
		/// getInputs treats null differently from an arg whose value is none.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryArgValue tryFindValueArgValue(string arg, elmevio.odl.intf.types.query.ParamDataType type)
		{
			for (int i = 0, n = this.args.size(); i < n; i++)
			{
				string argName = elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(this.args.get(i));
				if (String.Equals(argName, arg))
				{
					// The arg is decoded with the given type, which carries the parameter's list
					// flag.
					return elmevio.odl.intf.types.query.RSQueryArgHelper.getValueArgValue(this.args.get(i), type);
				}
			}
			return null;
		}
		
		/// <summary>
		/// Maps an ODL data type to the dialog's simple type: Boolean to Bool, Decimal to Number,
		/// String to Text and Datetime to Date.
		/// </summary>
		private elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType getType(elmevio.odl.intf.types.query.ParamDataType dataType)
		{
			elmevio.odl.intf.types.datatypes.DataType actualType = dataType.getSimpleType();
			if (actualType.isInteger())
			{
				// Integer parameters are rejected; the message states that integers are treated as
				// decimal.
				throw ocean.common.Err.err("Integer is decimal");
			}
			else if (actualType.isBoolean())
			{
				return elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType.createBool();
			}
			else if (actualType.isDecimal())
			{
				return elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType.createNumber();
			}
			else if (actualType.isString())
			{
				return elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType.createText();
			}
			else if (actualType.isDatetime())
			{
				return elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType.createDate();
			}
			else if (actualType.isError())
			{
				// The Error type has no simple type and is rejected.
				throw ocean.common.Err.err();
			}
			else
			{
				throw ocean.common.Err.errM(actualType);
			}
		}
		
		/// <summary>
		/// Reverse of the other getType, with the list flag added: Number with isList true gives a
		/// Decimal list type.
		/// </summary>
		private elmevio.odl.intf.types.query.ParamDataType getType(elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType sType, bool isList)
		{
			if (sType.isText())
			{
				return elmevio.odl.intf.types.query.ParamDataType.create(elmevio.odl.intf.types.datatypes.DataType.createString(), isList);
			}
			else if (sType.isNumber())
			{
				return elmevio.odl.intf.types.query.ParamDataType.create(elmevio.odl.intf.types.datatypes.DataType.createDecimal(), isList);
			}
			else if (sType.isDate())
			{
				return elmevio.odl.intf.types.query.ParamDataType.create(elmevio.odl.intf.types.datatypes.DataType.createDatetime(), isList);
			}
			else if (sType.isBool())
			{
				return elmevio.odl.intf.types.query.ParamDataType.create(elmevio.odl.intf.types.datatypes.DataType.createBoolean(), isList);
			}
			else if (sType.isEntity())
			{
				// Entity maps to the Error data type.
				return elmevio.odl.intf.types.query.ParamDataType.create(elmevio.odl.intf.types.datatypes.DataType.createError(), isList);
			}
			else
			{
				throw ocean.common.Err.errM(sType);
			}
		}
		
		/// <summary>
		/// Text and Date get a type validator, Number gets the decimal-aware one, Bool and Entity
		/// get null; a null validator makes ValueParameterEntry build the bool drop-down instead of
		/// a text field.
		/// </summary>
		private elmevio.ui.appLogic.dialog.StringValidator tryGetValidator(elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType type)
		{
			if (type.isText())
			{
				return this.getValidator(elmevio.odl.intf.types.datatypes.DataType.createString());
			}
			else if (type.isNumber())
			{
				return this.getNumValidator();
			}
			else if (type.isDate())
			{
				return this.getValidator(elmevio.odl.intf.types.datatypes.DataType.createDatetime());
			}
			else if (type.isBool())
			{
				// Bool inputs come from a fixed drop-down, so no text validation applies.
				return null;
			}
			else if (type.isEntity())
			{
				// Entity parameters have their own inputs and get no validator here.
				return null;
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
		}
		
		/// <summary>
		/// Builds the invalid message from the dictionary's param-value subject in feminine gender,
		/// then wraps a TypeValidator for type with ValidatorHelper.getStringOrNullValidator.
		/// </summary>
		private elmevio.ui.appLogic.dialog.StringValidator getValidator(elmevio.odl.intf.types.datatypes.DataType type)
		{
			// The dictionary returns a model; its current value is taken once, when the validator
			// is built.
			string invalid = (string) elmevio.ui.appLogic.dialog.DialogHelper.getInvalid(this.dictionary.getParamValueSubject(), elmevio.ui.appLogic.dialog.types.Gender.createFemininum(), dictionary).get();
			return elmevio.ui.appLogic.dialog.ValidatorHelper.getStringOrNullValidator(new TypeValidator(this, type, invalid), this.dictionary.getParamValueObject(), dictionary);
		}

		/// <summary>
		/// Accepts a string when odlValidator says it parses as dataType and returns it unchanged;
		/// otherwise reports a syntactic error with errorMsg and the rejected value.
		/// </summary>
		public class TypeValidator:elmevio.ui.appLogic.dialog.Validator
		{
			private ParamsPromptDialog enclosingInstance;
			public readonly string errorMsg;
			public readonly elmevio.odl.intf.types.datatypes.DataType dataType;
			public virtual elmevio.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				string value = (string) o;
				if (this.enclosingInstance.odlValidator.isTypeCorrect(value, this.dataType))
				{
					return elmevio.ui.appLogic.dialog.ValidationResult.createValid(value);
				}
				else
				{
					return elmevio.ui.appLogic.dialog.ValidationResult.createSynInvalid(elmevio.ui.appLogic.dialog.types.Invalid.create(this.errorMsg, value));
				}
			}
			public TypeValidator(ParamsPromptDialog enclosingInstance, elmevio.odl.intf.types.datatypes.DataType param1, string param2)
			{
				this.enclosingInstance = enclosingInstance;
				this.dataType = param1;
				this.errorMsg = param2;
			}
		}
		/// <summary>
		/// Same wrapping as getValidator, but around a NumberValidator that handles the national
		/// decimal character.
		/// </summary>
		private elmevio.ui.appLogic.dialog.StringValidator getNumValidator()
		{
			string invalid = (string) elmevio.ui.appLogic.dialog.DialogHelper.getInvalid(this.dictionary.getParamValueSubject(), elmevio.ui.appLogic.dialog.types.Gender.createFemininum(), dictionary).get();
			return elmevio.ui.appLogic.dialog.ValidatorHelper.getStringOrNullValidator(new NumberValidator(this, invalid), this.dictionary.getParamValueObject(), dictionary);
		}

		/// <summary>
		/// Accepts decimals written with the dictionary's decimal character; the stored value keeps
		/// the user's text.
		/// </summary>
		public class NumberValidator:elmevio.ui.appLogic.dialog.Validator
		{
			private ParamsPromptDialog enclosingInstance;
			public readonly string errorMsg;
			public virtual elmevio.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				string value = (string) o;
				// The national decimal character is replaced by '.' before the check: with ',' the
				// input "2,5" is checked as "2.5".
				if (this.enclosingInstance.odlValidator.isTypeCorrect(value.Replace(this.enclosingInstance.getNationalDecimal(), '.'), elmevio.odl.intf.types.datatypes.DataType.createDecimal()))
				{
					// The original text, not the converted one, is returned as the valid value.
					return elmevio.ui.appLogic.dialog.ValidationResult.createValid(value);
				}
				else
				{
					return elmevio.ui.appLogic.dialog.ValidationResult.createSynInvalid(elmevio.ui.appLogic.dialog.types.Invalid.create(this.errorMsg, value));
				}
			}
			public NumberValidator(ParamsPromptDialog enclosingInstance, string param1)
			{
				this.enclosingInstance = enclosingInstance;
				this.errorMsg = param1;
			}
		}
		/// <summary>
		/// Chooses the message PkValueSetter stores with an invalid PK value; Integer and Decimal
		/// share the wrong-number-format text.
		/// </summary>
		private string getErrorMsg(elmevio.odl.intf.types.datatypes.DataType type)
		{
			if (type.isInteger())
			{
				// Integer is handled although getType rejects Integer parameters, because PK
				// columns are typed from the schema and can be Integer.
				return (string) this.dictionary.getValidationNumberWrongFormat().get();
			}
			else if (type.isBoolean())
			{
				throw ocean.common.Err.err(type.ToString() + " shouldn't be validated");
			}
			else if (type.isDecimal())
			{
				return (string) this.dictionary.getValidationNumberWrongFormat().get();
			}
			else if (type.isString())
			{
				// Text failures use the empty-text message.
				return (string) this.dictionary.getValidationTextEmpty().get();
			}
			else if (type.isDatetime())
			{
				return (string) this.dictionary.getValidationDateWrongFormat().get();
			}
			else if (type.isError())
			{
				throw ocean.common.Err.err(type.ToString() + " shouldn't be validated");
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
		}
		
		/// <summary>
		/// Default for new or unseeded inputs: Number builds a decimal from getNationalDecimal,
		/// Text uses a dictionary text, Date today's date, Bool and Entity an empty string.
		/// </summary>
		private string getDefaultValue(elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType type)
		{
			if (type.isNumber())
			{
				// Built with the national decimal character, so the default is written the same
				// way users type decimals.
				return "3" + this.getNationalDecimal() + "14";
			}
			else if (type.isBool())
			{
				return "";
			}
			else if (type.isText())
			{
				// The dictionary returns a model; its current value is read on each call.
				return (string) this.dictionary.getDefaultTextParamVal().get();
			}
			else if (type.isDate())
			{
				// Computed on each call, so list entries added later get the date of the day they
				// are added.
				return this.getTodayDate();
			}
			else if (type.isEntity())
			{
				return "";
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
		}
		
		/// <summary>
		/// First character of the dictionary's decimal-point string; NumberValidator and
		/// getDefaultValue both depend on it.
		/// </summary>
		private char getNationalDecimal()
		{
			char d = ((System.String) this.dictionary.getDecimalPoint().get())[0];
			return d;
		}
		
		/// <summary>
		/// Formats the current local date as year-month-day with month and day padded to two
		/// digits, so month 3 and day 7 become 03 and 07.
		/// </summary>
		private string getTodayDate()
		{
			// DateTime.Now is local time, so the default follows the machine's time zone.
			System.DateTime now = System.DateTime.Now;
			string year = System.Convert.ToString(now.Year);
			string month = System.Convert.ToString(now.Month);
			if (now.Month < 10)
			{
				month = "0" + month;
			}
			string day = System.Convert.ToString(now.Day);
			if (now.Day < 10)
			{
				day = "0" + day;
			}
			// Adding char '-' to a string concatenates it, giving text such as year-03-07.
			string date = year + '-' + month + '-' + day;
			return date;
		}
		
		/// <summary>
		/// Shortens names for labels: a name at least i characters long keeps its first i - 2
		/// characters followed by "... ".
		/// </summary>
		private string trimString(string name, int i)
		{
			// Limits below 2 are raised to 2 so the Substring length never goes negative.
			if (i < 2)
			{
				i = 2;
			}
			// A name exactly i long is cut as well: with i = 15, the 15-character
			// "CustomerNumberX" becomes "CustomerNumbe... ", while a 14-character name stays
			// whole.
			if (name.Length >= i)
			{
				name = name.Substring(0, (i - 2) - (0)) + "... ";
			}
			return name;
		}
		
		/// <summary>
		/// Puts comp in a one-column container together with an empty PlainLayout panel of the
		/// given width and returns the container's handle; callers use it to widen labels, boxes
		/// and buttons to widths such as INPUT_WIDTH.
		/// </summary>
		private elmevio.ui.framework.CompHandle stretchComp(elmevio.ui.framework.CompHandle comp, int width)
		{
			elmevio.ui.framework.Panel containerPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 0, 0));
			elmevio.ui.framework.Panel stretchPanel;
			stretchPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.PlainLayout(width, 0));
			elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(containerPanel, comp);
			elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(containerPanel, stretchPanel.getHandle());
			elmevio.ui.framework.CompHandle result = containerPanel.getHandle();
			return result;
		}
		/// <summary>
		/// Static constructor that sets ENTITY_TYPE before any instance is built.
		/// </summary>
		static ParamsPromptDialog()
		{
			ENTITY_TYPE = elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType.createEntity();
		}

		/// <summary>
		/// Orders entries by name after lower-casing both, so alpha sorts before Beta, whereas a
		/// plain ordinal compare would put Beta first.
		/// </summary>
		public class ParameterNameComparator:elmevio.odl.helpers.Sorter.Comparator
		{
			private ParamsPromptDialog enclosingInstance;
			public virtual int compare(object o1, object o2)
			{
				string name1 = ((ParameterEntry) o1).getName();
				string name2 = ((ParameterEntry) o2).getName();
				// Lower-casing uses the current culture's rules before the ordinal compare.
				return System.String.CompareOrdinal(name1.ToLower(), name2.ToLower());
			}
			public ParameterNameComparator(ParamsPromptDialog enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}
		
		/// <summary>
		/// Row for an entity parameter: a label, a value input that is either a combo of fetched
		/// entities or one text box per PK column, and a chooser that switches between the two. All
		/// its models are filters over the one paramSM passed in, reached through entityM.
		/// </summary>
		private class EntityParameterEntry:ParameterEntry
		{
			/// <summary>
			/// Held during construction and by the view handle's dispose and getComp; it also backs
			/// the ProcQueue through which this entry's listeners are delivered.
			/// </summary>
			private readonly ocean.common.Monitor lockMonitor;
			private readonly EntityParameterModel entityM;
			/// <summary>
			/// Combo entries sorted by label, built by DataFetchedProc; they stay empty until rows
			/// for this entity arrive.
			/// </summary>
			private readonly ocean.models.SimpleModel entriesSM;
			/// <summary>
			/// Panel returned through EntityViewHandle; it is empty when the entity has no PK
			/// columns.
			/// </summary>
			private readonly elmevio.ui.framework.Panel mainPanel;
			/// <summary>
			/// GridLayout panel holding the value input at Left, a spacer at Center and the kind
			/// chooser at Right.
			/// </summary>
			private readonly elmevio.ui.framework.Panel argValueInputPanel;
			/// <summary>
			/// Handle of the current left-hand input, disposed before a replacement is added; null
			/// until the first input is built.
			/// </summary>
			private ocean.common.Disposable inputValueCompOrNull;
			/// <summary>
			/// Collects both listener registrations so one dispose removes them, either with the
			/// view or when there is no view.
			/// </summary>
			private readonly ocean.common.MultiDisposer listener;
			/// <summary>
			/// Set by EntityViewHandle.dispose; ModelChangeProc checks it and stops rebuilding
			/// inputs afterwards.
			/// </summary>
			private bool disposed;
			/// <summary>
			/// Param value read on construction and handed to ModelChangeProc as its starting
			/// point.
			/// </summary>
			private elmevio.ui.appLogic.mgrs.types.PDEntityParam last;
			private const  int ARG_COMP_COMBO_WIDTH = 32;
			private const  int ARG_COMP_COMBO_MARGIN = INPUT_GAP;
			private const  int ARG_COMP_INPUT_WIDTH = 245;
			private const  int ARG_COMP_PKS_LEFT_INSET = INPUT_LABEL_HEIGHT;
			private const  int ARG_COMP_PKS_LABEL_WIDTH = 150;
			/// <summary>
			/// Field over the entity's validity model, created in tryGetView.
			/// </summary>
			private elmevio.ui.appLogic.dialog.InputField inputOrNull;
			private ParamsPromptDialog enclosingInstance;			
			/// <summary>
			/// Builds the entry's models, listeners and panels; the steps read state set by the
			/// steps before them.
			/// </summary>
			public EntityParameterEntry(ParamsPromptDialog enclosingInstance, ocean.models.SimpleModel paramSM)
			{
				this.enclosingInstance = enclosingInstance;
				lockMonitor = new ocean.common.Monitor();
				disposed = false;
				System.Object tempObject = lockMonitor;
				// The whole setup runs while lockMonitor is held, serialized with dispose and
				// getComp of the view handle, which take the same monitor.
				System.Threading.Monitor.Enter(tempObject);
				try
				{
					// Listener calls for this entry are delivered through this queue over
					// lockMonitor.
					ocean.common.ProcQueue pq = new ocean.common.ProcQueue(lockMonitor);
					listener = new ocean.common.MultiDisposer();
					entityM = new EntityParameterModel(this.enclosingInstance, paramSM);
					entriesSM = new ocean.models.SimpleModel(elmevio.ui.appLogic.mgrs.types.EntriesWithName.EMPTY);
					// Registers for later entity data before reading it once directly on the next
					// line, so rows already fetched and rows fetched afterwards both reach
					// entriesSM.
					this.listener.add(this.enclosingInstance.entityValuesSM.getModel().addListener(pq, this.getDoDataFetchedProc()));
					// A second DataFetchedProc instance, run at once to pick up entity data that
					// is already present.
					this.getDoDataFetchedProc().run();
					// Snapshot taken before the change listener is added; ModelChangeProc compares
					// each new value's kind against it.
					this.last = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) this.entityM.getEntityParamModel().get();
					// Kind changes of this parameter rebuild the value input through this proc.
					this.listener.add(this.entityM.getEntityParamModel().addListener(pq, this.createModelChangeProc(this.last)));
					// Must exist before createEntityContent, which fills it through createComp.
					argValueInputPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.GridLayout());
					// Reads the current param, which may already carry PKs seeded from args.
					mainPanel = this.createEntityContent(this.getArg());
				}
				finally
				{
					System.Threading.Monitor.Exit(tempObject);
				}
			}
			
			/// <summary>
			/// Returns a new DataFetchedProc each time; the constructor registers one and runs
			/// another.
			/// </summary>
			private ocean.common.Proc getDoDataFetchedProc()
			{
				ocean.common.Proc result = new DataFetchedProc(this);
				return result;
			}

			/// <summary>
			/// Rebuilds the sorted combo entries of this entry whenever entity data is present.
			/// </summary>
			public class DataFetchedProc:ocean.common.Proc
			{
				private EntityParameterEntry enclosingInstance;
				public virtual void  run()
				{
					// The entity name comes from the parameter's EntityRef.
					elmevio.odl.intf.types.erschema.EntityRef eref = this.enclosingInstance.getEntityRef();
					// A fetch that has not run, or did not run because the state is not online,
					// leaves this at none.
					elmevio.ui.appLogic.mgrs.types.EntitiesOption entitiesOption = (elmevio.ui.appLogic.mgrs.types.EntitiesOption) this.enclosingInstance.enclosingInstance.entityValuesSM.get();
					if (entitiesOption.isValue())
					{
						// If the fetched data holds no entity of this name, entriesSM keeps its
						// previous entries.
						elmevio.ui.appLogic.mgrs.types.Entity entity = entitiesOption.asValue().tryGet(eref.getEntityName());
						if (entity != null)
						{
							elmevio.ui.appLogic.mgrs.types.Entrys original = entity.getEntrys();
							// Each element is paired with its combo label before sorting, so the
							// label is computed once per element.
							elmevio.ui.appLogic.mgrs.types.EntityElementWithName[] sortArr = new elmevio.ui.appLogic.mgrs.types.EntityElementWithName[original.size()];
							for (int i = 0; i < original.size(); i++)
							{
								elmevio.ui.appLogic.mgrs.types.EntityElement element = original.get(i);
								System.String comboString = this.getComboString(element);
								elmevio.ui.appLogic.mgrs.types.EntityElementWithName withName = elmevio.ui.appLogic.mgrs.types.EntityElementWithName.create(comboString, element);
								sortArr[i] = withName;
							}
							// Sorted ordinally by label, so uppercase precedes lowercase: "B"
							// comes before "a".
							elmevio.odl.helpers.Sorter.sort(sortArr, new EntryNameComparator(this));
							elmevio.ui.appLogic.mgrs.types.EntriesWithName sorted = elmevio.ui.appLogic.mgrs.types.EntriesWithName.EMPTY;
							for (int i = 0; i < sortArr.Length; i++)
							{
								elmevio.ui.appLogic.mgrs.types.EntityElementWithName entry = sortArr[i];
								ocean.common.Err.errN(entry);
								sorted = sorted.add(entry);
							}
							// Combo content and SelectedEntryFilter both read these entries.
							this.enclosingInstance.entriesSM.set(sorted);
						}
					}
					else if (entitiesOption.isNone())
					{
					}
					else
					{
						throw ocean.common.Err.errM(entitiesOption);
					}
				}
				/// <summary>
				/// Builds an element's combo label from a display representation or from its PK
				/// values.
				/// </summary>
				private System.String getComboString(elmevio.ui.appLogic.mgrs.types.EntityElement element)
				{
					// A display representation registered under this parameter's name wins over
					// the PK values.
					elmevio.ui.appLogic.mgrs.types.DisplReprEntry d = element.getDisplRepr().tryGet(this.enclosingInstance.getName());
					if (d != null)
						return d.getDisplayValue();
					// Without one, the PK values are joined in PK order.
					elmevio.ui.appLogic.mgrs.types.EntityPKEntry[] entryArr = element.getPks().getAll();
					System.String stringValue = "";
					for (int i = 0; i < entryArr.Length; i++)
					{
						elmevio.ui.appLogic.mgrs.types.EntityPKEntry entry = entryArr[i];
						ocean.common.Err.errN(entry);
						// Each PK value is appended as it stands.
						stringValue = String.Concat(stringValue, entry.getValue());
						// The separator is written between values only, so one PK gives just its
						// value and the values 7 and A give "7 , A".
						if (i < entryArr.Length - 1)
						{
							stringValue = String.Concat(stringValue, " " + ParamsPromptDialog.PK_SEPERATOR + " ");
						}
					}
					return stringValue;
				}
				
				public DataFetchedProc(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}

				/// <summary>
				/// Ordinal, case-sensitive compare of combo labels, unlike ParameterNameComparator.
				/// </summary>
				public class EntryNameComparator:Sorter.Comparator
				{
					public virtual int compare(object o1, object o2)
					{
						return System.String.CompareOrdinal(((elmevio.ui.appLogic.mgrs.types.EntityElementWithName) o1).getName(), ((elmevio.ui.appLogic.mgrs.types.EntityElementWithName) o2).getName());
					}
					public EntryNameComparator(DataFetchedProc enclosingInstance)
					{
						this.enclosingInstance = enclosingInstance;
					}
					private DataFetchedProc enclosingInstance;
				}
			}
			/// <summary>
			/// True when the schema lists at least one PK column for this entity; without one the
			/// entry offers no view.
			/// </summary>
			private bool entityHasPk()
			{
				elmevio.ui.appLogic.mgrs.types.StringArray colNames = (elmevio.ui.appLogic.mgrs.types.StringArray) this.entityM.getColNameArrayModel().get();
				bool hasPk = colNames.size() != 0?true:false;
				return hasPk;
			}
			
			/// <summary>
			/// Builds the entry's main panel from the label and the value input panel.
			/// </summary>
			private elmevio.ui.framework.Panel createEntityContent(elmevio.ui.appLogic.mgrs.types.PDEntityParam arg)
			{
				elmevio.ui.framework.Panel content = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 0, 0));
				// No PK columns: an empty panel is returned before any input is created.
				if (false == this.entityHasPk())
				{
					return content;
				}
				elmevio.ui.framework.CompHandle textLabel = this.enclosingInstance.cFactory.createTextLabel(this.entityM.getLabelModel());
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(content, textLabel);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(content, this.createComp(arg).getHandle());
				return content;
			}
			
			/// <summary>
			/// Creates the value input and the kind chooser inside argValueInputPanel.
			/// </summary>
			private elmevio.ui.framework.Panel createComp(elmevio.ui.appLogic.mgrs.types.PDEntityParam arg)
			{
				// Passing null as the old value forces the first input to be built.
				this.updateInputValueComp(null, arg);
				// The spacer and kind chooser are added once and stay while the left input is
				// swapped.
				this.addAdvancedOptionComp(arg);
				return this.argValueInputPanel;
			}
			
			private void  addAdvancedOptionComp(elmevio.ui.appLogic.mgrs.types.PDEntityParam arg)
			{
				elmevio.ui.framework.Panel gapPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.PlainLayout(INPUT_GAP, 0));
				// Spacer INPUT_GAP wide between input and chooser.
				this.argValueInputPanel.add(gapPanel.getHandle(), elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createCenter()));
				// The chooser offers combo box and input field.
				this.argValueInputPanel.add(this.createAdvancedOptionComp(this.createValuesKindModel()), elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createRight()));
			}
			
			/// <summary>
			/// The chooser reads the current kind through KindFilter and writes choices through
			/// KindSetter; kindsM lists the kinds offered.
			/// </summary>
			private elmevio.ui.framework.CompHandle createAdvancedOptionComp(ocean.models.Model kindsM)
			{
				ocean.models.Filter updateToFilter = new KindFilter(this);
				// The kind model is a filter over the entity param, so it follows every change to
				// it.
				ocean.models.Model argKindM = new ocean.models.FilterModel(this.entityM.getEntityParamModel(), updateToFilter);
				ocean.common.ArgProc setter = new KindSetter(this);
				elmevio.ui.framework.CompHandle argKindComp = PDEntityParamKindChanger.createArgKindComp(kindsM, argKindM, setter, this.enclosingInstance.cFactory, this.enclosingInstance.dictionary);
				return argKindComp;
			}
			
			/// <summary>
			/// Constant list of the two kinds, combo box first and input field second.
			/// </summary>
			private ocean.models.Model createValuesKindModel()
			{
				ocean.models.Model result = new ocean.models.ConstModel(elmevio.ui.appLogic.mgrs.types.InputKindArray.EMPTY.add(elmevio.ui.appLogic.mgrs.types.InputKind.createComboBox()).add(elmevio.ui.appLogic.mgrs.types.InputKind.createInputField()));
				return result;
			}
			
			private elmevio.ui.appLogic.mgrs.types.PDEntityParam getArg()
			{
				elmevio.ui.appLogic.mgrs.types.PDEntityParam result = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) this.entityM.getEntityParamModel().get();
				return result;
			}
			
			/// <summary>
			/// Returns a ModelChangeProc starting from init.
			/// </summary>
			private ocean.common.Proc createModelChangeProc(elmevio.ui.appLogic.mgrs.types.PDEntityParam init)
			{
				ocean.common.Proc result = new ModelChangeProc(this, init);
				return result;
			}
			
			/// <summary>
			/// Rebuilds the left input only on the first call or when the kind differs: disposes
			/// the old component, builds a combo or one text box per PK column, and adds it at
			/// GridLocation Left.
			/// </summary>
			private void  updateInputValueComp(elmevio.ui.appLogic.mgrs.types.PDEntityParam oldOrNull, elmevio.ui.appLogic.mgrs.types.PDEntityParam newArg)
			{
				// A null old value always rebuilds; otherwise only a kind change does.
				if (oldOrNull == null || this.needInputCompChange(oldOrNull.getKind(), newArg.getKind()))
				{
					// The old input is removed before the new one is added, so only one value
					// input sits at Left.
					this.doDispose(this.inputValueCompOrNull);
					elmevio.ui.appLogic.mgrs.types.InputKind kind = newArg.getKind();
					elmevio.ui.framework.CompHandle comp;
					if (kind.isComboBox())
					{
						comp = this.createCombobox();
					}
					else if (kind.isInputField())
					{
						comp = this.createInputFields();
					}
					else
					{
						throw ocean.common.Err.errM(kind);
					}
					// The handle returned by add is kept so the next rebuild can dispose it.
					this.inputValueCompOrNull = this.argValueInputPanel.add(comp, elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createLeft()));
				}
			}
			
			private void  doDispose(ocean.common.Disposable dispOrNull)
			{
				if (dispOrNull != null)
				{
					dispOrNull.dispose();
				}
			}
			
			/// <summary>
			/// True when the kinds differ by eq.
			/// </summary>
			private bool needInputCompChange(elmevio.ui.appLogic.mgrs.types.InputKind oldKind, elmevio.ui.appLogic.mgrs.types.InputKind newKind)
			{
				return !oldKind.eq(newKind);
			}
			
			/// <summary>
			/// One labelled text box per PK column, stacked with one row per column.
			/// </summary>
			private elmevio.ui.framework.CompHandle createInputFields()
			{
				elmevio.ui.appLogic.mgrs.types.StringArray colNames = (elmevio.ui.appLogic.mgrs.types.StringArray) this.entityM.getColNameArrayModel().get();
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, colNames.size()));
				elmevio.odl.intf.types.erschema.EntityRef eref = (elmevio.odl.intf.types.erschema.EntityRef) this.entityM.getEntityRefModel().get();
				// At least one PK column is required; entries without one never reach this point
				// through tryGetView.
				ocean.common.Err.ensure(colNames.size() > 0);
				elmevio.odl.intf.types.datatypes.DataTypeArray dataTypes = (elmevio.odl.intf.types.datatypes.DataTypeArray) this.entityM.getDateTypeArrayModel().get();
				// Schema types and column names must match in count, so index i types column i.
				ocean.common.Err.ensure(dataTypes.size() == colNames.size());
				for (int i = 0; i < colNames.size(); i++)
				{
					string colName = colNames.get(i);
					// The label comes from the column's user-friendly attribute name resolved
					// through ufnIntf.
					string ufnColName = this.enclosingInstance.ufnIntf.getAttrUFName(this.enclosingInstance.ufn, eref, elmevio.odl.intf.types.erschema.AttrRef.create(colName));
					// Each row gets its column's type, which PkValueSetter validates against.
					elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, this.createInputField(colName, ufnColName, dataTypes.get(i)));
				}
				return panel.getHandle();
			}
			
			/// <summary>
			/// Returns the raw text of any input state, valid or invalid; other states throw.
			/// </summary>
			private string getString(elmevio.ui.appLogic.dialog.types.StringInput input)
			{
				if (input.isValid())
				{
					return input.asValid();
				}
				else if (input.isSemInvalid())
				{
					return input.asSemInvalid().getValue();
				}
				else if (input.isSynInvalid())
				{
					return input.asSynInvalid().getValue();
				}
				else
				{
					throw ocean.common.Err.errM(input);
				}
			}
			
			/// <summary>
			/// Each text box reads its column's text through PkValueFilter and writes through
			/// PkValueSetter, which validates against type.
			/// </summary>
			private elmevio.ui.framework.CompHandle createInputField(string colName, string ufnColName, elmevio.odl.intf.types.datatypes.DataType type)
			{
				// The setter is bound to this column and type.
				ocean.common.ArgProc setter = new PkValueSetter(this, colName, type);
				// A filter over the entity param, so the box follows changes made through the
				// combo as well.
				ocean.models.FilterModel valueM = new ocean.models.FilterModel(this.entityM.getEntityParamModel(), new PkValueFilter(this, colName));
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(elmevio.ui.framework.types.Insets.create(0, 0, 15, 0), new elmevio.ui.appLogic.layouts.UniLayout(2, 1));
				// The label is the friendly name cut by trimString at 15, followed by ":".
				elmevio.ui.framework.CompHandle label = this.enclosingInstance.cFactory.createTextLabel(new ocean.models.ConstModel(this.enclosingInstance.trimString(ufnColName, 15) + ":"));
				label = this.enclosingInstance.stretchComp(label, ARG_COMP_PKS_LABEL_WIDTH);
				// TRUE_M sits in the slot where value entries pass UpdateFilter.
				elmevio.ui.framework.CompHandle textBox = this.enclosingInstance.cFactory.createTextBox(1, 1, valueM, setter, ParamsPromptDialog.TRUE_M);
				textBox = this.enclosingInstance.stretchComp(textBox, INPUT_LIST_BUTTON_WIDTH);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, label);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, textBox);
				return panel.getHandle();
			}
			
			/// <summary>
			/// Combo over the sorted entries with a leading none choice, selecting the entry whose
			/// PKs match the current values.
			/// </summary>
			private elmevio.ui.framework.CompHandle createCombobox()
			{
				ocean.models.Filter labelFilter = new ComboLabelFilter(this);
				// The selection is derived from the current PKs rather than stored separately.
				ocean.models.Model selectedM = new ocean.models.FilterModel(this.entityM.getEntityParamModel(), new SelectedEntryFilter(this));
				ocean.common.ArgProc setter = new SelectedEntrySetter(this);
				// The width is ARG_COMP_INPUT_WIDTH; labels come from ComboLabelFilter.
				elmevio.ui.appLogic.dialog.InputField input = elmevio.ui.appLogic.dialog.InputField.createDropDown(selectedM, setter, null, ARG_COMP_INPUT_WIDTH, ParamsPromptDialog.TRUE_M, labelFilter, this.getComboContent());
				elmevio.ui.framework.CompHandle result = elmevio.ui.appLogic.comps.EditBox.createWithoutLabel(this.enclosingInstance.cFactory, input);
				return result;
			}
			
			/// <summary>
			/// Derived from entriesSM with a leading none entry added by ComboContentFilter.
			/// </summary>
			private ocean.models.Model getComboContent()
			{
				// Follows entriesSM, so the options change when entity data arrives.
				ocean.models.Model result = new ocean.models.FilterModel(this.entriesSM.getModel(), new ComboContentFilter(this));
				return result;
			}
			
			/// <summary>
			/// Returns null and disposes the listeners when the entity has no PK columns, so the
			/// dialog skips this entry; otherwise returns a handle over mainPanel.
			/// </summary>
			public virtual elmevio.ui.framework.CompHandle tryGetView()
			{
				if (!this.entityHasPk())
				{
					// No view will be disposed later, so the listeners are released here.
					this.listener.dispose();
					return null;
				}
				// The field reads validity from getValidModel and ignores edits through
				// NoOpSetter; it is kept in inputOrNull and is not added to mainPanel.
				this.inputOrNull = elmevio.ui.appLogic.dialog.InputField.createStr(this.entityM.getValidModel(), new NoOpSetter(this), null, this.enclosingInstance.getValidator(elmevio.odl.intf.types.datatypes.DataType.createString()), 30, ParamsPromptDialog.TRUE_M, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.enclosingInstance.content);
				// The handle locks lockMonitor for dispose and getComp.
				return new EntityViewHandle(this);
			}
			
			/// <summary>
			/// The entry's raw SimpleModel, read by getResult.
			/// </summary>
			public virtual ocean.models.Model getModel()
			{
				ocean.models.Model result = this.entityM.getModel();
				return result;
			}
			
			/// <summary>
			/// Read through the name filter on each call.
			/// </summary>
			public virtual System.String getName()
			{
				System.String result = (System.String) this.entityM.getNameModel().get();
				return result;
			}
			
			/// <summary>
			/// EntityRef of the current entity param.
			/// </summary>
			private elmevio.odl.intf.types.erschema.EntityRef getEntityRef()
			{
				elmevio.ui.appLogic.mgrs.types.PDEntityParam pd = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) this.entityM.getEntityParamModel().get();
				return pd.getRef();
			}
			
			/// <summary>
			/// Label height plus one field height per PK column, whichever kind is shown.
			/// </summary>
			public virtual int getVisualHeight()
			{
				elmevio.ui.appLogic.mgrs.types.StringArray colNames = (elmevio.ui.appLogic.mgrs.types.StringArray) this.entityM.getColNameArrayModel().get();
				// Two PK columns give 15 + 2 * 22 = 59; zero columns give 15.
				int height = INPUT_LABEL_HEIGHT + colNames.size() * INPUT_FIELD_HEIGHT;
				return height;
			}

			/// <summary>
			/// Exposes the current kind of the entity param to the kind chooser.
			/// </summary>
			public class KindFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDEntityParam pd = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) o;
					return pd.getKind();
				}
				public KindFilter(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Applies a kind chosen in the chooser; choosing the current kind does nothing.
			/// </summary>
			public class KindSetter:ocean.common.ArgProc
			{
				public virtual void  run(object param)
				{
					elmevio.ui.appLogic.mgrs.types.InputKind newKind = (elmevio.ui.appLogic.mgrs.types.InputKind) param;
					elmevio.ui.appLogic.mgrs.types.PDEntityParam pd = this.enclosingInstance.getArg();
					elmevio.ui.appLogic.mgrs.types.InputKind oldKind = pd.getKind();
					// Only a real change of kind rewrites the param, so ModelChangeProc sees no
					// update otherwise.
					if (!oldKind.eq(newKind))
					{
						// Leaving the combo keeps the PKs it set.
						if (oldKind.isComboBox())
						{
						}
						else if (oldKind.isInputField())
						{
							// Leaving the input fields may reset the typed PKs through
							// correctValues.
							pd = this.correctValues(pd);
						}
						else
						{
							throw ocean.common.Err.errM(oldKind);
						}
						// The param is rebuilt with the new kind before it is written back.
						pd = pd.setKind(newKind);
						// Writes through the entity param setter into paramSM; ModelChangeProc
						// then swaps the input.
						this.enclosingInstance.entityM.getEntityParamSetter().run(pd);
					}
				}
				/// <summary>
				/// When leaving the input fields: if at least one PK holds an invalid value that is
				/// blank after trimming, every PK is reset to a valid empty string; otherwise the
				/// PKs are left as they are. Example: id invalid "  " and code valid "A" gives id =
				/// "" and code = "".
				/// </summary>
				private elmevio.ui.appLogic.mgrs.types.PDEntityParam correctValues(elmevio.ui.appLogic.mgrs.types.PDEntityParam arg)
				{
					elmevio.ui.appLogic.mgrs.types.PK[] keyArr = arg.getPks().getAll();
					elmevio.ui.appLogic.mgrs.types.Pks resultPks = elmevio.ui.appLogic.mgrs.types.Pks.EMPTY;
					int condition = 0;
					for (int i = 0; i < keyArr.Length; i++)
					{
						elmevio.ui.appLogic.mgrs.types.PK pk = keyArr[i];
						ocean.common.Err.errN(pk);
						elmevio.ui.appLogic.dialog.types.StringInput value = pk.getValue();
						// Valid values never count toward the reset.
						if (value.isValid())
						{
						}
						else if (value.isSemInvalid() || value.isSynInvalid())
						{
							// Only invalid values that are blank after trimming count; an invalid
							// "x" does not.
							if (this.enclosingInstance.getString(value).Trim().Length == 0)
							{
								condition++;
							}
						}
						else
						{
							throw ocean.common.Err.errM(value);
						}
						// resultPks always holds blank valid values; it is only used when the
						// count is not zero.
						resultPks = resultPks.put(pk.setValue(elmevio.ui.appLogic.dialog.types.StringInput.createValid("")));
					}
					// With no blank invalid value the incoming param is returned unchanged.
					if (condition != 0)
					{
						arg = arg.setPks(resultPks);
					}
					return arg;
				}
				public KindSetter(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Listener on the entity param: ignores calls after dispose, rebuilds the input only
			/// when the kind changed since the last seen value, and then remembers the new value.
			/// </summary>
			public class ModelChangeProc:ocean.common.Proc
			{
				private elmevio.ui.appLogic.mgrs.types.PDEntityParam last;
				public readonly elmevio.ui.appLogic.mgrs.types.PDEntityParam init;
				public virtual void  run()
				{
					// After the view is disposed, no input is rebuilt.
					if (this.enclosingInstance.disposed)
					{
						return ;
					}
					elmevio.ui.appLogic.mgrs.types.PDEntityParam pd = this.enclosingInstance.getArg();
					// Changes of PK values alone leave the input in place.
					if (!pd.getKind().eq(this.last.getKind()))
					{
						this.enclosingInstance.updateInputValueComp(this.last, pd);
					}
					// last moves forward on every call, so each comparison is against the previous
					// value.
					this.last = pd;
				}
				public ModelChangeProc(EntityParameterEntry enclosingInstance, elmevio.ui.appLogic.mgrs.types.PDEntityParam param1)
				{
					this.enclosingInstance = enclosingInstance;
					this.init = param1;
					last = this.init;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Validates the typed text for one PK column and stores it back into the entity param.
			/// </summary>
			public class PkValueSetter:ocean.common.ArgProc
			{
				public readonly System.String colName;
				public readonly elmevio.odl.intf.types.datatypes.DataType dataType;
				public virtual void  run(object param)
				{
					elmevio.ui.appLogic.mgrs.types.PDEntityParam pd = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) this.enclosingInstance.entityM.getEntityParamModel().get();
					elmevio.ui.appLogic.mgrs.types.Pks pks = pd.getPks();
					elmevio.ui.appLogic.mgrs.types.PK pk = pks.tryGet(this.colName);
					// The column is expected to exist in the current PKs.
					ocean.common.Err.errN(pk);
					System.String value = (System.String) param;
					// A fresh validator for the column's type is built on each edit.
					elmevio.ui.appLogic.dialog.ValidationResult result = this.enclosingInstance.enclosingInstance.getValidator(this.dataType).validateStr(value);
					// Valid and ignored results both store the text as a valid input.
					if (result.isValid() || result.isIgnored())
					{
						pk = pk.setValue(elmevio.ui.appLogic.dialog.types.StringInput.createValid(value));
					}
					else if (result.isSemInvalid())
					{
						pk = pk.setValue(elmevio.ui.appLogic.dialog.types.StringInput.mkSemInvalid(this.enclosingInstance.enclosingInstance.getErrorMsg(this.dataType), value));
					}
					else if (result.isSynInvalid())
					{
						// A syntactic failure is stored in the same semantically invalid form as a
						// semantic one, carrying getErrorMsg's text.
						pk = pk.setValue(elmevio.ui.appLogic.dialog.types.StringInput.mkSemInvalid(this.enclosingInstance.enclosingInstance.getErrorMsg(this.dataType), value));
					}
					pks = pks.put(pk);
					pd = pd.setPks(pks);
					// Writes through the entity param setter, so every filter over paramSM sees
					// the edit.
					this.enclosingInstance.entityM.getEntityParamSetter().run(pd);
				}
				public PkValueSetter(EntityParameterEntry enclosingInstance, System.String param1, elmevio.odl.intf.types.datatypes.DataType param2)
				{
					this.enclosingInstance = enclosingInstance;
					this.colName = param1;
					this.dataType = param2;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Shows the current text of one PK column in its text box.
			/// </summary>
			public class PkValueFilter:ocean.models.Filter
			{
				public readonly System.String colName;
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDEntityParam pd = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) o;
					elmevio.ui.appLogic.mgrs.types.PK pk;
					pk = pd.getPks().tryGet(this.colName);
					// Invalid values are shown as typed.
					if (pk != null)
						return this.enclosingInstance.getString(pk.getValue());
					// A column missing from the PKs shows an empty box.
					return "";
				}
				public PkValueFilter(EntityParameterEntry enclosingInstance, System.String param1)
				{
					this.enclosingInstance = enclosingInstance;
					this.colName = param1;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Maps a combo option to its label.
			/// </summary>
			public class ComboLabelFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption element = (elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption) o;
					if (element.isValue())
					{
						return element.asValue().getName();
					}
					else if (element.isNone())
					{
						// The none option shows the dictionary's unknown text.
						return this.enclosingInstance.enclosingInstance.dictionary.getUnknownC().get();
					}
					else
					{
						throw ocean.common.Err.errM(element);
					}
				}
				public ComboLabelFilter(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Maps the current PKs to the combo entry whose PK values all match; no match,
			/// including empty entriesSM, selects the none option.
			/// </summary>
			public class SelectedEntryFilter:ocean.models.Filter
			{
				private EntityParameterEntry enclosingInstance;
				/// <summary>
				/// Looks up the first entry in entriesSM whose PKs match pkValues, or null.
				/// </summary>
				private elmevio.ui.appLogic.mgrs.types.EntityElementWithName tryFindElementWithName(elmevio.ui.appLogic.mgrs.types.PK[] pkValues)
				{
					elmevio.ui.appLogic.mgrs.types.EntriesWithName arr = (elmevio.ui.appLogic.mgrs.types.EntriesWithName) this.enclosingInstance.entriesSM.get();
					// An empty entry list returns null before the search, which needs at least one
					// element.
					if (arr.size() == 0)
					{
						return null;
					}
					// Searches the full index range 0 to size - 1.
					int index = this.binarysearch(arr, 0, arr.size() - 1, pkValues);
					if (index >= 0)
					{
						elmevio.ui.appLogic.mgrs.types.EntityElementWithName result = arr.get(index);
						return result;
					}
					return null;
				}
				/// <summary>
				/// Splits the range in halves and searches the left half first, then the right, so
				/// elements are checked one by one in index order until one matches; it does not
				/// rely on the sort order. Example: the range 0 to 3 checks 0, 1, 2 and 3 in turn.
				/// </summary>
				private int binarysearch(elmevio.ui.appLogic.mgrs.types.EntriesWithName field, int ixLeft, int ixRight, elmevio.ui.appLogic.mgrs.types.PK[] pkValues)
				{
					// A range of more than one element is split at the middle.
					if (ixLeft < ixRight)
					{
						int middle = (ixLeft + ixRight) / 2;
						// The left half holds the lower indices, so the first matching index wins.
						int leftIndex = this.binarysearch(field, ixLeft, middle, pkValues);
						if (leftIndex >= 0)
						{
							return leftIndex;
						}
						// The right half is searched only when the left had no match.
						int rightIndex = this.binarysearch(field, middle + 1, ixRight, pkValues);
						return rightIndex;
					}
					else
					{
						// A single index must lie within the entries.
						ocean.common.Err.ensure(field.size() > ixLeft);
						elmevio.ui.appLogic.mgrs.types.EntityElementWithName withName = field.get(ixLeft);
						if (this.match(withName.getElement().getPks(), pkValues))
						{
							return ixLeft;
						}
						// -1 marks no match in this index.
						return - 1;
					}
				}
				
				/// <summary>
				/// Compares each of the parameter's PKs by column with the element's PK entry; a
				/// column the element lacks or any differing string fails the match.
				/// </summary>
				private bool match(elmevio.ui.appLogic.mgrs.types.EntityPKEntries pks, elmevio.ui.appLogic.mgrs.types.PK[] pkValues)
				{
					for (int i = 0; i < pkValues.Length; i++)
					{
						elmevio.ui.appLogic.mgrs.types.PK pk = pkValues[i];
						ocean.common.Err.errN(pk);
						System.String colname = pk.getColname();
						elmevio.ui.appLogic.mgrs.types.EntityPKEntry pkEntry = pks.tryGet(colname);
						// A column missing from the element rules it out.
						if (pkEntry == null)
						{
							return false;
						}
						System.String valStr = this.enclosingInstance.getString(pk.getValue());
						// Values are compared as exact strings, so "07" and "7" differ.
						if (!String.Equals(pkEntry.getValue(), valStr))
						{
							return false;
						}
					}
					// With zero PKs the loop is skipped and every element matches.
					return true;
				}
				/// <summary>
				/// Wraps the found entry, or the none option, in an ObjectOption value for the
				/// drop-down.
				/// </summary>
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDEntityParam pd = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) o;
					elmevio.ui.appLogic.mgrs.types.PK[] pkValues = pd.getPks().getAll();
					elmevio.ui.appLogic.mgrs.types.EntityElementWithName element = this.tryFindElementWithName(pkValues);
					// No match selects the none option rather than leaving the combo empty.
					if (element == null)
					{
						return elmevio.ui.compLib.@base.ObjectOption.createValue(elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption.createNone());
					}
					return elmevio.ui.compLib.@base.ObjectOption.createValue(elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption.createValue(element));
				}
				public SelectedEntryFilter(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
			}

			/// <summary>
			/// Writes a combo choice into the entity param: picking an entity copies all its PK
			/// attributes, values and types as valid inputs, while picking none blanks every
			/// current PK but keeps its column and type.
			/// </summary>
			public class SelectedEntrySetter:ocean.common.ArgProc
			{
				public virtual void  run(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDEntityParam pd = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) this.enclosingInstance.entityM.getEntityParamModel().get();
					elmevio.ui.appLogic.mgrs.types.Pks pks = pd.getPks();
					elmevio.ui.appLogic.mgrs.types.Pks updatePks = elmevio.ui.appLogic.mgrs.types.Pks.EMPTY;
					elmevio.ui.compLib.@base.ObjectOption oOpt = (elmevio.ui.compLib.@base.ObjectOption) o;
					// The drop-down always delivers a value option; a none option throws below.
					if (oOpt.isValue())
					{
						elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption value = (elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption) oOpt.asValue();
						if (value.isValue())
						{
							elmevio.ui.appLogic.mgrs.types.EntityElement element = value.asValue().getElement();
							elmevio.ui.appLogic.mgrs.types.EntityPKEntry[] entryArr = element.getPks().getAll();
							// The PKs are rebuilt from the element, not merged into the old ones.
							foreach (elmevio.ui.appLogic.mgrs.types.EntityPKEntry entry in entryArr)
							{
								ocean.common.Err.errN(entry);
								updatePks = updatePks.put(elmevio.ui.appLogic.mgrs.types.PK.create(entry.getAttr(), elmevio.ui.appLogic.dialog.types.StringInput.createValid(entry.getValue()), entry.getType()));
							}
						}
						else if (value.isNone())
						{
							// Columns and types are kept so the input fields still have one box
							// per column.
							elmevio.ui.appLogic.mgrs.types.PK[] pkArr = pks.getAll();
							foreach (elmevio.ui.appLogic.mgrs.types.PK key in pkArr)
							{
								ocean.common.Err.errN(key);
								updatePks = updatePks.put(elmevio.ui.appLogic.mgrs.types.PK.create(key.getColname(), elmevio.ui.appLogic.dialog.types.StringInput.createValid(""), key.getType()));
							}
						}
						else
						{
							throw ocean.common.Err.errM(value);
						}
					}
					else if (oOpt.isNone())
					{
						// An ObjectOption none is not expected from the drop-down.
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(oOpt);
					}
					// The ref and kind are carried over; only the PKs change.
					elmevio.ui.appLogic.mgrs.types.PDEntityParam newlyBuildArg = elmevio.ui.appLogic.mgrs.types.PDEntityParam.create(pd.getRef(), updatePks, pd.getKind());
					this.enclosingInstance.entityM.getEntityParamSetter().run(newlyBuildArg);
				}
				public SelectedEntrySetter(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Turns the sorted entries into drop-down options with a leading none option.
			/// </summary>
			public class ComboContentFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.EntriesWithName arr = (elmevio.ui.appLogic.mgrs.types.EntriesWithName) o;
					// One extra slot for the none option: three entries give four options.
					elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption[] result = new elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption[arr.size() + 1];
					// The none option is always first.
					result[0] = elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption.createNone();
					for (int i = 0; i < arr.size(); i++)
					{
						elmevio.ui.appLogic.mgrs.types.EntityElementWithName entry = arr.get(i);
						result[i + 1] = elmevio.ui.appLogic.mgrs.types.EntityElementWithNameOption.createValue(entry);
					}
					return result;
				}
				public ComboContentFilter(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Setter that ignores every value, so the validity field built in tryGetView cannot
			/// change the param.
			/// </summary>
			public class NoOpSetter:ocean.common.ArgProc
			{
				public virtual void  run(object param)
				{
				}
				public NoOpSetter(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterEntry enclosingInstance;
			}

			/// <summary>
			/// View handle of the entity row, with both its methods run under lockMonitor.
			/// </summary>
			public class EntityViewHandle:elmevio.ui.framework.CompHandle
			{
				public virtual void  dispose()
				{
					System.Object tempObject;
					tempObject = this.enclosingInstance.lockMonitor;
					// Disposes the main panel and the listeners under the same monitor that
					// guarded construction.
					System.Threading.Monitor.Enter(tempObject);
					try
					{
						this.enclosingInstance.mainPanel.getHandle().dispose();
						this.enclosingInstance.listener.dispose();
						// Marked after the listeners are gone, so a ModelChangeProc that still
						// runs returns at once.
						this.enclosingInstance.disposed = true;
					}
					finally
					{
						System.Threading.Monitor.Exit(tempObject);
					}
				}
				public virtual elmevio.ui.framework.Comp getComp()
				{
					System.Object tempObject;
					tempObject = this.enclosingInstance.lockMonitor;
					System.Threading.Monitor.Enter(tempObject);
					try
					{
						return this.enclosingInstance.mainPanel.getHandle().getComp();
					}
					finally
					{
						System.Threading.Monitor.Exit(tempObject);
					}
				}
				public EntityViewHandle(EntityParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterEntry enclosingInstance;
			}
		}
		
		/// <summary>
		/// Views and a setter over one parameter's SimpleModel for entity rows; each getter builds
		/// a new FilterModel over the same source.
		/// </summary>
		private class EntityParameterModel
		{
			private readonly ocean.models.SimpleModel paramSM;
			private ParamsPromptDialog enclosingInstance;			
			public EntityParameterModel(ParamsPromptDialog enclosingInstance, ocean.models.SimpleModel paramSM)
			{
				this.enclosingInstance = enclosingInstance;
				this.paramSM = paramSM;
			}
			
			/// <summary>
			/// The first invalid PK input, or a valid empty input when all PKs are valid.
			/// </summary>
			public virtual ocean.models.Model getValidModel()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.getEntityParamModel(), new ValidFilter(this));
				return result;
			}

			/// <summary>
			/// Scans the PKs in order and returns the first invalid input unchanged.
			/// </summary>
			public class ValidFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDEntityParam es = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) o;
					elmevio.ui.appLogic.mgrs.types.PK[] pkArr = es.getPks().getAll();
					foreach (elmevio.ui.appLogic.mgrs.types.PK entry in pkArr)
					{
						ocean.common.Err.errN(entry);
						elmevio.ui.appLogic.dialog.types.StringInput value = entry.getValue();
						// Valid PKs are skipped.
						if (value.isValid())
						{
							continue;
						}
						if (value.isSemInvalid() || value.isSynInvalid())
						{
							// The first invalid PK decides the result; later ones are not looked
							// at.
							return value;
						}
						else
						{
							throw ocean.common.Err.errM(value);
						}
					}
					// All valid, including the case of no PKs at all.
					return elmevio.ui.appLogic.dialog.types.StringInput.createValid("");
				}
				public ValidFilter(EntityParameterModel enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterModel enclosingInstance;
			}
			public virtual ocean.models.Model getModel()
			{
				ocean.models.Model result = this.paramSM.getModel();
				return result;
			}
			/// <summary>
			/// The entity param of paramSM; valid only while paramSM holds an entity arg.
			/// </summary>
			public virtual ocean.models.Model getEntityParamModel()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.paramSM.getModel(), new EntityParamFilter(this));
				return result;
			}

			/// <summary>
			/// Unwraps the entity param and throws for value or value-list args.
			/// </summary>
			public class EntityParamFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o;
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					// Value args never belong to an entity entry, so reaching this throws.
					if (arg.isValue() || arg.isValueList())
					{
						throw ocean.common.Err.err();
					}
					else if (arg.isEntity())
					{
						return arg.asEntity();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
				}
				public EntityParamFilter(EntityParameterModel enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterModel enclosingInstance;
			}
			/// <summary>
			/// Returns a new EntityParamSetter each call; all of them write to the same paramSM.
			/// </summary>
			public virtual ocean.common.ArgProc getEntityParamSetter()
			{
				ocean.common.ArgProc result = new EntityParamSetter(this);
				return result;
			}

			/// <summary>
			/// Stores an edited entity param back into paramSM, keeping the name and type of the
			/// PDParamWithArgs.
			/// </summary>
			public class EntityParamSetter:ocean.common.ArgProc
			{
				public virtual void  run(object param)
				{
					elmevio.ui.appLogic.mgrs.types.PDEntityParam param0 = (elmevio.ui.appLogic.mgrs.types.PDEntityParam) param;
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) this.enclosingInstance.paramSM.get();
					// The entity param is wrapped again as an entity arg before storing.
					pd = pd.setValue(elmevio.ui.appLogic.mgrs.types.PDParamArg.createEntity(param0));
					this.enclosingInstance.paramSM.set(pd);
				}
				public EntityParamSetter(EntityParameterModel enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterModel enclosingInstance;
			}
			/// <summary>
			/// Label text of the entity row, following the parameter's name.
			/// </summary>
			public virtual ocean.models.Model getLabelModel()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.paramSM.getModel(), new LabelFilter(this));
				return result;
			}

			/// <summary>
			/// Label of an entity row: the name trimmed at 18, which is INPUT_LABEL_HEIGHT +
			/// INPUT_GAP, plus ":".
			/// </summary>
			public class LabelFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					System.String name = (System.String) this.enclosingInstance.getNameModel().get();
					// A 20-character name becomes its first 16 characters plus "... :", while a
					// 17-character name stays whole with ":" appended.
					return String.Concat(this.enclosingInstance.enclosingInstance.trimString(name, ParamsPromptDialog.INPUT_LABEL_HEIGHT + ParamsPromptDialog.INPUT_GAP), ":");
				}
				public LabelFilter(EntityParameterModel enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterModel enclosingInstance;
			}
			/// <summary>
			/// Name of the parameter taken from paramSM.
			/// </summary>
			public virtual ocean.models.Model getNameModel()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.paramSM.getModel(), new NameFilter(this));
				return result;
			}

			public class NameFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					return ((elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o).getName();
				}
				public NameFilter(EntityParameterModel enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterModel enclosingInstance;
			}
			/// <summary>
			/// EntityRef of the current entity param.
			/// </summary>
			public virtual ocean.models.Model getEntityRefModel()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.getEntityParamModel(), new EntityRefFilter(this));
				return result;
			}

			public class EntityRefFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					return ((elmevio.ui.appLogic.mgrs.types.PDEntityParam) o).getRef();
				}
				public EntityRefFilter(EntityParameterModel enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterModel enclosingInstance;
			}
			/// <summary>
			/// The PK column types of the current entity, read from the schema on every access.
			/// </summary>
			public virtual ocean.models.Model getDateTypeArrayModel()
			{
				ocean.models.Model result;
				result = new ocean.models.FilterModel(this.getEntityParamModel(), new DataTypeArrayFilter(this));
				return result;
			}

			/// <summary>
			/// Asks the schema for the PK column types of the entity named by the param's ref.
			/// </summary>
			public class DataTypeArrayFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.odl.intf.types.erschema.EntityRef eref = ((elmevio.ui.appLogic.mgrs.types.PDEntityParam) o).getRef();
					elmevio.odl.intf.types.datatypes.DataTypeArray dataTypes = elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(this.enclosingInstance.enclosingInstance.oddl, eref.getEntityName());
					object result = dataTypes;
					return result;
				}
				public DataTypeArrayFilter(EntityParameterModel enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterModel enclosingInstance;
			}
			/// <summary>
			/// The PK column names of the current entity, read from the schema on every access.
			/// </summary>
			public virtual ocean.models.Model getColNameArrayModel()
			{
				ocean.models.Model result;
				result = new ocean.models.FilterModel(this.getEntityParamModel(), new ColNameArrayFilter(this));
				return result;
			}

			/// <summary>
			/// Copies the schema's PK column names into the dialog's own StringArray type, keeping
			/// their order.
			/// </summary>
			public class ColNameArrayFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.odl.intf.types.erschema.EntityRef eref = ((elmevio.ui.appLogic.mgrs.types.PDEntityParam) o).getRef();
					elmevio.odl.intf.types.datatypes.StringArray colNames = elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityPKColNames(this.enclosingInstance.enclosingInstance.oddl, eref.getEntityName());
					elmevio.ui.appLogic.mgrs.types.StringArray newArray = elmevio.ui.appLogic.mgrs.types.StringArray.EMPTY;
					for (int i = 0; i < colNames.size(); i++)
					{
						newArray = newArray.add(colNames.get(i));
					}
					object result = newArray;
					return result;
				}
				public ColNameArrayFilter(EntityParameterModel enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private EntityParameterModel enclosingInstance;
			}
			/// <summary>
			/// Number of PK columns of the entity.
			/// </summary>
			public virtual int size()
			{
				int result = ((elmevio.ui.appLogic.mgrs.types.StringArray) this.getColNameArrayModel().get()).size();
				return result;
			}
		}
		
		/// <summary>
		/// Row for a value parameter: a label, an input that is a text field or a
		/// true/false/unknown drop-down, and for list parameters a list with add and remove
		/// buttons. State lives in paramSM as a PDParamWithArgs whose arg is a single value or a
		/// value list with a current index.
		/// </summary>
		private class ValueParameterEntry:ParameterEntry
		{
			/// <summary>
			/// Single source of this row's state; every filter reads it and every setter writes it.
			/// </summary>
			private readonly ocean.models.SimpleModel paramSM;
			/// <summary>
			/// paramSM's model wrapped in CachedModelBeta with ParamEqualsComparator; the text
			/// field and the list selection read through it.
			/// </summary>
			private readonly ocean.models.Model cachedM;
			private ParamsPromptDialog enclosingInstance;			
			public ValueParameterEntry(ParamsPromptDialog enclosingInstance, ocean.models.SimpleModel paramSM)
			{
				this.enclosingInstance = enclosingInstance;
				this.paramSM = paramSM;
				// Equality for the cache is PDParamWithArgs.eq.
				this.cachedM = new elmevio.ui.appLogic.dialog.CachedModelBeta(paramSM.getModel(), new ParamEqualsComparator(this));
			}

			/// <summary>
			/// Compares two parameter states with PDParamWithArgs.eq for cachedM.
			/// </summary>
			public class ParamEqualsComparator:ocean.common.EqualsComparator
			{
				public virtual bool compare(object o1, object o2)
				{
					return ((elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o1).eq((elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o2);
				}
				public ParamEqualsComparator(ValueParameterEntry enclosingInstance)
				{
					this.InitBlock(enclosingInstance);
				}
				private void  InitBlock(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}
			/// <summary>
			/// The raw model of paramSM, read by getResult.
			/// </summary>
			public virtual ocean.models.Model getModel()
			{
				ocean.models.Model result = this.paramSM.getModel();
				return result;
			}
			/// <summary>
			/// Builds the row's view; unlike entity entries it never returns null.
			/// </summary>
			public virtual elmevio.ui.framework.CompHandle tryGetView()
			{
				elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) this.paramSM.get();
				// A null validator marks a Bool parameter and selects the drop-down in
				// createContent.
				elmevio.ui.appLogic.dialog.StringValidator validator = this.enclosingInstance.tryGetValidator(pd.getType());
				elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType type = pd.getType();
				if (type.isEntity())
				{
					// Entity types belong in EntityParameterEntry and are rejected here.
					throw ocean.common.Err.err();
				}
				else if (type.isBool() || type.isText() || type.isDate() || type.isNumber())
				{
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					bool isList;
					// An entity arg counts as a single value here.
					if (arg.isValue() || arg.isEntity())
					{
						isList = false;
					}
					else if (arg.isValueList())
					{
						// A value list gets the list panel with its buttons.
						isList = true;
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
					return this.createContent(validator, isList);
				}
				else
				{
					throw ocean.common.Err.errM(type);
				}
			}
			/// <summary>
			/// Read through the name filter on each call.
			/// </summary>
			public virtual System.String getName()
			{
				System.String result = (System.String) this.getNameGetter().get();
				return result;
			}
			
			/// <summary>
			/// Builds label, input and, for lists, the list panel. The input edits the selected
			/// list entry or the single value through CurrentInputFilter and InputSetter.
			/// </summary>
			private elmevio.ui.framework.CompHandle createContent(elmevio.ui.appLogic.dialog.StringValidator validValueOrNull, bool isList)
			{
				// Reads through cachedM, so only real changes reach the field.
				ocean.models.Model valueM = new ocean.models.FilterModel(cachedM, new CurrentInputFilter(this));
				ocean.common.ArgProc valueSetter = new InputSetter(this);
				ocean.models.Filter updateToFilter = new UpdateFilter(this);
				// UpdateFilter's boolean goes into the same slot where entity inputs pass TRUE_M,
				// and it is false for an empty list.
				ocean.models.Model updateM = new ocean.models.FilterModel(this.paramSM.getModel(), updateToFilter);
				elmevio.ui.framework.Panel content = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 0, 0));
				elmevio.ui.appLogic.dialog.InputField input;
				// Bool parameters have no validator and get the drop-down.
				if (validValueOrNull == null)
				{
					input = this.createBoolValueInput();
				}
				else
				{
					// 25 columns of "m" stay within INPUT_WIDTH, to which the box is stretched, with
					// an "m" up to 11 pixels wide (Mono's font); 30 made it 330, wider than the area.
					input = elmevio.ui.appLogic.dialog.InputField.createStr(valueM, valueSetter, null, validValueOrNull, 25, updateM, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.enclosingInstance.content);
				}
				elmevio.ui.framework.CompHandle listContent = null;
				// Only value lists get the list panel; single values pass null.
				if (isList)
				{
					listContent = this.createListPanel();
				}
				// fillPanel adds the list panel only when it is not null.
				this.fillPanel(content, input, listContent);
				return content.getHandle();
			}
			
			/// <summary>
			/// Drop-down over three options, true, false and unknown, stored as "true", "false" and
			/// "".
			/// </summary>
			private elmevio.ui.appLogic.dialog.InputField createBoolValueInput()
			{
				// Fixed option order: true, false, then none.
				elmevio.ui.framework.types.BoolOption[] options = new elmevio.ui.framework.types.BoolOption[3];
				options[0] = elmevio.ui.framework.types.BoolOption.createTrue();
				options[1] = elmevio.ui.framework.types.BoolOption.createFalse();
				options[2] = elmevio.ui.framework.types.BoolOption.createNone();
				ocean.models.Filter labelFilter = new BoolLabelFilter(this);
				ocean.common.ArgProc setter = new BoolSetter(this);
				ocean.models.Model valueM = new ocean.models.FilterModel(this.paramSM.getModel(), new BoolValueFilter(this));
				ocean.models.Model optionsM = new ocean.models.ConstModel(options);
				// The drop-down is INPUT_WIDTH wide and labelled with the dictionary's value-field
				// text.
				elmevio.ui.appLogic.dialog.InputField result = elmevio.ui.appLogic.dialog.InputField.createDropDown(valueM, setter, this.enclosingInstance.dictionary.getValueField(), INPUT_WIDTH, ParamsPromptDialog.TRUE_M, labelFilter, optionsM);
				return result;
			}
			
			/// <summary>
			/// True when no entry in values is invalid; an empty list is true as well.
			/// </summary>
			public virtual bool isListOk(elmevio.ui.appLogic.mgrs.types.ValueArray values)
			{
				for (int i = 0; i < values.size(); i++)
				{
					elmevio.ui.appLogic.dialog.types.StringInput input = values.get(i);
					// Any invalid entry disables the list and the add button through
					// ListEnabledFilter.
					if (input.isSemInvalid() || input.isSynInvalid())
					{
						return false;
					}
					if (input.isValid())
					{
						continue;
					}
					throw ocean.common.Err.errM(input);
				}
				return true;
			}
			
			/// <summary>
			/// Builds the list of entries; selection goes through CurrentValueFilter and
			/// CurrentValueSetter.
			/// </summary>
			private elmevio.ui.framework.CompHandle createListPanel()
			{
				elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(2, 0));
				ocean.models.Model itemsM = this.convertValues();
				ocean.models.Filter labelFilter = new ListItemLabelFilter(this);
				// Enabled only while every entry is valid.
				ocean.models.Model enabledM = this.getListEnabled();
				// The action reads the items from paramSM and the current selection through
				// cachedM.
				elmevio.ui.compLib.@base.ListAction action = new elmevio.ui.compLib.@base.ListAction(this.getCurrentValueSetter(), enabledM, this.getCurrentValueModel(), itemsM, labelFilter);
				elmevio.ui.framework.CompHandle list = this.enclosingInstance.cFactory.createList(7, INPUT_LIST_WIDTH, action, new elmevio.ui.compLib.@base.Menu(elmevio.ui.compLib.@base.Menu.ItemArray.ZERO));
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, list);
				return panel.getHandle();
			}
			
			/// <summary>
			/// Boolean model that is true while the list has no invalid entry.
			/// </summary>
			private ocean.models.Model getListEnabled()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.paramSM.getModel(), new ListEnabledFilter(this));
				return result;
			}
			
			/// <summary>
			/// Boolean model that is true while the list is valid and not empty.
			/// </summary>
			private ocean.models.Model getRemoveButtonEnabled()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.paramSM.getModel(), new RemoveEnabledFilter(this));
				return result;
			}
			
			/// <summary>
			/// The add button is enabled by the same model as the list, so entries cannot be added
			/// while one is invalid.
			/// </summary>
			private elmevio.ui.framework.CompHandle createAddButton()
			{
				elmevio.ui.framework.CompHandle button = this.enclosingInstance.cFactory.createButton(new elmevio.ui.compLib.@base.Action(this.getAddValueProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), this.enclosingInstance.dictionary.getChartAddSerie(), this.getListEnabled(), (ocean.models.Model) null), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
				return this.enclosingInstance.stretchComp(button, INPUT_LIST_BUTTON_WIDTH);
			}
			
			/// <summary>
			/// The remove button needs a valid list with at least one entry.
			/// </summary>
			private elmevio.ui.framework.CompHandle createRemoveButton()
			{
				elmevio.ui.framework.CompHandle button = this.enclosingInstance.cFactory.createButton(new elmevio.ui.compLib.@base.Action(this.getRemoveValueProc(), elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), this.enclosingInstance.dictionary.getChartRemoveSerie(), this.getRemoveButtonEnabled(), (ocean.models.Model) null), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
				return this.enclosingInstance.stretchComp(button, INPUT_LIST_BUTTON_WIDTH);
			}
			
			private ocean.common.Proc getRemoveValueProc()
			{
				ocean.common.Proc result = new RemoveValueProc(this);
				return result;
			}
			
			/// <summary>
			/// Adds the label, then the input, then for lists a panel with the list and a column of
			/// add and remove buttons.
			/// </summary>
			private void  fillPanel(elmevio.ui.framework.Panel panel, elmevio.ui.appLogic.dialog.InputField value, elmevio.ui.framework.CompHandle listPanelOrNull)
			{
				elmevio.ui.framework.CompHandle label = this.enclosingInstance.cFactory.createTextLabel(this.getLabelGetter());
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, label);
				this.addInput(panel, value);
				// Single values stop after the input.
				if (listPanelOrNull != null)
				{
					// The list panel gets a top inset of 3.
					elmevio.ui.framework.Panel listPanel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(elmevio.ui.framework.types.Insets.create(3, 0, 0, 0), new elmevio.ui.appLogic.layouts.UniLayout(2, 2, 3, 3));
					elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(listPanel, listPanelOrNull);
					elmevio.ui.framework.Panel buttonPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 2, 3, 3));
					elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(buttonPanel, this.createAddButton());
					elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(buttonPanel, this.createRemoveButton());
					elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(listPanel, buttonPanel.getHandle());
					elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, listPanel.getHandle());
				}
			}
			
			/// <summary>
			/// Model of list items derived from paramSM's value list.
			/// </summary>
			private ocean.models.Model convertValues()
			{
				ocean.models.Filter itemsFilter = new ListItemsFilter(this);
				ocean.models.Model result = new ocean.models.FilterModel(this.paramSM.getModel(), itemsFilter);
				return result;
			}
			
			/// <summary>
			/// Returns a new CurrentValueSetter for the list.
			/// </summary>
			private ocean.common.ArgProc getCurrentValueSetter()
			{
				ocean.common.ArgProc result = new CurrentValueSetter(this);
				return result;
			}
			
			/// <summary>
			/// Selected item, read through cachedM.
			/// </summary>
			private ocean.models.Model getCurrentValueModel()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.cachedM, new CurrentValueFilter(this));
				return result;
			}
			
			/// <summary>
			/// Returns a new AddValueProc for the add button.
			/// </summary>
			private ocean.common.Proc getAddValueProc()
			{
				ocean.common.Proc result = new AddValueProc(this);
				return result;
			}
			
			/// <summary>
			/// Label text of the row: the name followed by ":".
			/// </summary>
			private ocean.models.Model getLabelGetter()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.paramSM.getModel(), new LabelFilter(this));
				return result;
			}
			
			/// <summary>
			/// Wraps the input in an EditBox without label and stretches it to INPUT_WIDTH.
			/// </summary>
			private void  addInput(elmevio.ui.framework.Panel panel, elmevio.ui.appLogic.dialog.InputField input)
			{
				elmevio.ui.framework.CompHandle comp = elmevio.ui.appLogic.comps.EditBox.createWithoutLabel(this.enclosingInstance.cFactory, input);
				// The width is the one the 25-column text field is kept within.
				comp = this.enclosingInstance.stretchComp(comp, INPUT_WIDTH);
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, comp);
			}
			
			/// <summary>
			/// Name of the parameter taken from paramSM.
			/// </summary>
			private ocean.models.Model getNameGetter()
			{
				ocean.models.Model result = new ocean.models.FilterModel(this.paramSM.getModel(), new NameFilter(this));
				return result;
			}
			
			/// <summary>
			/// Height this row claims in getContentHeight, chosen by the kind of arg.
			/// </summary>
			public virtual int getVisualHeight()
			{
				elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) this.paramSM.get();
				elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
				if (arg.isValue())
				{
					// Single value: 37.
					return INPUT_HEIGHT;
				}
				else if (arg.isValueList())
				{
					// Value list: 162, independent of the number of entries.
					return INPUT_LIST_HEIGHT;
				}
				else if (arg.isEntity())
				{
					// An entity arg held here gets the single-value height.
					return INPUT_HEIGHT;
				}
				else
				{
					throw ocean.common.Err.errM(arg);
				}
			}

			/// <summary>
			/// Text shown in the input: the selected list entry or the single value.
			/// </summary>
			public class CurrentInputFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = ((elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o).getValue();
					if (arg.isValueList())
					{
						int currentValue = arg.asValueList().getCurrentValue();
						// No selection shows a valid empty string, as after removing the only
						// entry.
						if (currentValue < 0)
						{
							return elmevio.ui.appLogic.dialog.types.StringInput.createValid("");
						}
						// The selected entry is returned in its own validity state.
						return arg.asValueList().getValues().get(currentValue);
					}
					else if (arg.isValue())
					{
						return arg.asValue().getValue();
					}
					else if (arg.isEntity())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
				}
				public CurrentInputFilter(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Stores the typed input into the single value or into the selected list entry.
			/// </summary>
			public class InputSetter:ocean.common.ArgProc
			{
				public virtual void  run(object o)
				{
					elmevio.ui.appLogic.dialog.types.StringInput input = (elmevio.ui.appLogic.dialog.types.StringInput) o;
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) this.enclosingInstance.paramSM.get();
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValue())
					{
						pd = pd.setValue(elmevio.ui.appLogic.mgrs.types.PDParamArg.mkValue(input));
					}
					else if (arg.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.ValueArray values = arg.asValueList().getValues();
						int currentValue = arg.asValueList().getCurrentValue();
						// With no selection the entries stay unchanged and the typed text is not
						// kept.
						if (currentValue >= 0)
						{
							values = values.put(currentValue, input);
						}
						// The value list is rebuilt with the same current index.
						pd = pd.setValue(elmevio.ui.appLogic.mgrs.types.PDParamArg.mkValueList(values, currentValue));
					}
					else if (arg.isEntity())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
					this.enclosingInstance.paramSM.set(pd);
				}
				public InputSetter(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Boolean for the input's update slot: false for an empty value list, true for a
			/// non-empty one and for single values.
			/// </summary>
			public class UpdateFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o;
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.PDValueListParam valueList = arg.asValueList();
						int valuesSize = valueList.getValues().size();
						// Zero entries give false, one or more give true.
						object result = new java.lang.Boolean(valuesSize < 1?false:true);
						return result;
					}
					else if (arg.isEntity())
					{
						throw ocean.common.Err.err();
					}
					else if (arg.isValue())
					{
						// Single values always give true.
						object result = java.lang.Boolean.TRUE;
						return result;
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
				}
				public UpdateFilter(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Maps a bool option to the dictionary's unknown, true or false text.
			/// </summary>
			public class BoolLabelFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.framework.types.BoolOption bool0 = (elmevio.ui.framework.types.BoolOption) o;
					if (bool0.isNone())
					{
						return this.enclosingInstance.enclosingInstance.dictionary.getUnknownC().get();
					}
					else if (bool0.isTrue())
					{
						return this.enclosingInstance.enclosingInstance.dictionary.getTrueC().get();
					}
					else if (bool0.isFalse())
					{
						return this.enclosingInstance.enclosingInstance.dictionary.getFalseC().get();
					}
					else
					{
						throw ocean.common.Err.errM(bool0);
					}
				}
				public BoolLabelFilter(ValueParameterEntry enclosingInstance)
				{
					this.InitBlock(enclosingInstance);
				}
				private void  InitBlock(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Converts the drop-down choice to the stored string and saves it as a valid single
			/// value.
			/// </summary>
			public class BoolSetter:ocean.common.ArgProc
			{
				public virtual void  run(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) this.enclosingInstance.paramSM.get();
					elmevio.ui.compLib.@base.ObjectOption boolOption = (elmevio.ui.compLib.@base.ObjectOption) o;
					System.String value;
					// The drop-down always delivers a value option; a none option throws below.
					if (boolOption.isValue())
					{
						elmevio.ui.framework.types.BoolOption bool0 = (elmevio.ui.framework.types.BoolOption) boolOption.asValue();
						if (bool0.isNone())
						{
							value = "";
						}
						else if (bool0.isTrue())
						{
							value = "true";
						}
						else if (bool0.isFalse())
						{
							value = "false";
						}
						else
						{
							throw ocean.common.Err.errM(bool0);
						}
					}
					else if (boolOption.isNone())
					{
						// An ObjectOption none is not expected from the drop-down.
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(boolOption);
					}
					// Always stored as a valid single value, replacing any earlier state.
					pd = pd.setValue(elmevio.ui.appLogic.mgrs.types.PDParamArg.mkValue(elmevio.ui.appLogic.dialog.types.StringInput.createValid(value)));
					this.enclosingInstance.paramSM.set(pd);
				}
				public BoolSetter(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Maps the stored string back to a drop-down option.
			/// </summary>
			public class BoolValueFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o;
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValue())
					{
						elmevio.ui.appLogic.dialog.types.StringInput originalValue = arg.asValue().getValue();
						System.String value = elmevio.ui.appLogic.dialog.InputHelper.getString(originalValue);
						// "" shows unknown, matching BoolSetter's empty string for none.
						if (String.Equals(value, ""))
						{
							return elmevio.ui.compLib.@base.ObjectOption.createValue(elmevio.ui.framework.types.BoolOption.createNone());
						}
						else if (String.Equals(value, "true"))
						{
							return elmevio.ui.compLib.@base.ObjectOption.createValue(elmevio.ui.framework.types.BoolOption.createTrue());
						}
						else
						{
							// Any text other than "" and "true" shows false, including "TRUE" or a
							// seeded default.
							return elmevio.ui.compLib.@base.ObjectOption.createValue(elmevio.ui.framework.types.BoolOption.createFalse());
						}
					}
					else if (arg.isEntity() || arg.isValueList())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
				}
				public BoolValueFilter(ValueParameterEntry enclosingInstance)
				{
					this.InitBlock(enclosingInstance);
				}
				private void  InitBlock(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Uses the label of each list item as its displayed text.
			/// </summary>
			public class ListItemLabelFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.ListItem li = (elmevio.ui.appLogic.mgrs.types.ListItem) o;
					object result = li.getLabel();
					return result;
				}
				public ListItemLabelFilter(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Enables the list and the add button while the value list has no invalid entry.
			/// </summary>
			public class ListEnabledFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o;
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.PDValueListParam valueList = arg.asValueList();
						// Wrapped as a Boolean object for the model.
						object result = new java.lang.Boolean(this.enclosingInstance.isListOk(valueList.getValues()));
						return result;
					}
					else if (arg.isEntity() || arg.isValue())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
				}
				public ListEnabledFilter(ValueParameterEntry enclosingInstance)
				{
					this.InitBlock(enclosingInstance);
				}
				private void  InitBlock(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Enables the remove button only for a valid value list with at least one entry.
			/// </summary>
			public class RemoveEnabledFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o;
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.PDValueListParam valueList = arg.asValueList();
						bool listValuesOk = this.enclosingInstance.isListOk(valueList.getValues());
						int valuesSize = valueList.getValues().size();
						int bool0;
						// An invalid entry or an empty list disables removing.
						if (!listValuesOk || valuesSize <= 0)
						{
							bool0 = 0;
						}
						else
						{
							bool0 = 1;
						}
						object result = new java.lang.Boolean(bool0 != 0?true:false);
						return result;
					}
					else if (arg.isEntity() || arg.isValue())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
				}
				public RemoveEnabledFilter(ValueParameterEntry enclosingInstance)
				{
					this.InitBlock(enclosingInstance);
				}
				private void  InitBlock(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Removes the selected entry and keeps the selection in range.
			/// </summary>
			public class RemoveValueProc:ocean.common.Proc
			{
				public virtual void  run()
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) this.enclosingInstance.paramSM.get();
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.PDValueListParam valueList = arg.asValueList();
						int currentValue = valueList.getCurrentValue();
						// The entry at the current index is removed.
						valueList = valueList.setValues(valueList.getValues().remove(currentValue));
						// If the index now points past the end it moves to the last entry: three
						// values with index 2 selected leave two values with index 1.
						if (currentValue >= valueList.getValues().size())
						{
							// Removing the only value leaves no entries and index -1, which
							// CurrentInputFilter shows as an empty string.
							valueList = valueList.setCurrentValue(valueList.getValues().size() - 1);
						}
						pd = pd.setValue(elmevio.ui.appLogic.mgrs.types.PDParamArg.createValueList(valueList));
					}
					else if (arg.isEntity() || arg.isValue())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
					this.enclosingInstance.paramSM.set(pd);
				}
				public RemoveValueProc(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Builds one list item per entry, with the entry's position as its id.
			/// </summary>
			public class ListItemsFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o;
					elmevio.ui.appLogic.mgrs.types.PDParamArg pa = pd.getValue();
					if (pa.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.PDValueListParam vl = pa.asValueList();
						elmevio.ui.appLogic.mgrs.types.ValueArray valArr = vl.getValues();
						// One item per entry, in entry order.
						elmevio.ui.appLogic.mgrs.types.ListItem[] itemArr = new elmevio.ui.appLogic.mgrs.types.ListItem[valArr.size()];
						for (int i = 0; i < valArr.size(); i++)
						{
							elmevio.ui.appLogic.dialog.types.StringInput stringInput = valArr.get(i);
							if (stringInput.isValid())
							{
								// Valid entries show their text.
								itemArr[i] = elmevio.ui.appLogic.mgrs.types.ListItem.create(i, elmevio.ui.appLogic.dialog.InputHelper.getString(stringInput));
							}
							else if (stringInput.isSemInvalid())
							{
								// Invalid entries show an empty label.
								itemArr[i] = elmevio.ui.appLogic.mgrs.types.ListItem.create(i, "");
							}
							else if (stringInput.isSynInvalid())
							{
								itemArr[i] = elmevio.ui.appLogic.mgrs.types.ListItem.create(i, "");
							}
							else
							{
								throw ocean.common.Err.errM(stringInput);
							}
						}
						return itemArr;
					}
					else if (pa.isEntity() || pa.isValue())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(pa);
					}
				}
				public ListItemsFilter(ValueParameterEntry enclosingInstance)
				{
					this.InitBlock(enclosingInstance);
				}
				private void  InitBlock(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Selecting a list item makes its id the current index.
			/// </summary>
			public class CurrentValueSetter:ocean.common.ArgProc
			{
				public virtual void  run(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) this.enclosingInstance.paramSM.get();
					int id = ((elmevio.ui.appLogic.mgrs.types.ListItem) o).getId();
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.PDValueListParam valueList = arg.asValueList();
						// The id is the item's position from ListItemsFilter, so it indexes the
						// same entry.
						valueList = valueList.setCurrentValue(id);
						pd = pd.setValue(elmevio.ui.appLogic.mgrs.types.PDParamArg.createValueList(valueList));
					}
					else if (arg.isEntity() || arg.isValue())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
					this.enclosingInstance.paramSM.set(pd);
				}
				public CurrentValueSetter(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Returns the list item of the current index.
			/// </summary>
			public class CurrentValueFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o;
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.PDValueListParam valueList = arg.asValueList();
						int currentValue = valueList.getCurrentValue();
						// No selection gives an item with id -1 and empty text.
						if (currentValue < 0)
						{
							return elmevio.ui.appLogic.mgrs.types.ListItem.create(currentValue, "");
						}
						// The current index is expected to lie within the entries.
						elmevio.ui.appLogic.dialog.types.StringInput input = valueList.getValues().get(currentValue);
						if (input.isValid())
						{
							return elmevio.ui.appLogic.mgrs.types.ListItem.create(currentValue, elmevio.ui.appLogic.dialog.InputHelper.getString(valueList.getValues().get(currentValue)));
						}
						else if (input.isSemInvalid())
						{
							return elmevio.ui.appLogic.mgrs.types.ListItem.create(currentValue, "");
						}
						else if (input.isSynInvalid())
						{
							return elmevio.ui.appLogic.mgrs.types.ListItem.create(currentValue, "");
						}
						else
						{
							throw ocean.common.Err.errM(input);
						}
					}
					else if (arg.isEntity() || arg.isValue())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
				}
				public CurrentValueFilter(ValueParameterEntry enclosingInstance)
				{
					this.InitBlock(enclosingInstance);
				}
				private void  InitBlock(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Appends a valid entry holding the type's default and selects it.
			/// </summary>
			public class AddValueProc:ocean.common.Proc
			{
				public virtual void  run()
				{
					elmevio.ui.appLogic.mgrs.types.PDParamWithArgs pd = (elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) this.enclosingInstance.paramSM.get();
					elmevio.ui.appLogic.mgrs.types.PDParamArg arg = pd.getValue();
					if (arg.isValueList())
					{
						elmevio.ui.appLogic.mgrs.types.PDValueListParam valueList = arg.asValueList();
						elmevio.ui.appLogic.mgrs.types.OddlParamSimpleType type = pd.getType();
						// The default is computed for the parameter's simple type, such as today's
						// date for a Date list.
						valueList = valueList.setValues(valueList.getValues().add(elmevio.ui.appLogic.dialog.types.StringInput.createValid(this.enclosingInstance.enclosingInstance.getDefaultValue(type))));
						// A list of two values gets a third and index 2 is selected.
						valueList = valueList.setCurrentValue(valueList.getValues().size() - 1);
						pd = pd.setValue(elmevio.ui.appLogic.mgrs.types.PDParamArg.createValueList(valueList));
					}
					else if (arg.isEntity() || arg.isValue())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(arg);
					}
					this.enclosingInstance.paramSM.set(pd);
				}
				public AddValueProc(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Label of a value row: the full name followed by ":", not trimmed like an entity
			/// label.
			/// </summary>
			public class LabelFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					return String.Concat(((elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o).getName(), ":");
				}
				public LabelFilter(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}

			/// <summary>
			/// Exposes the parameter name from the state.
			/// </summary>
			public class NameFilter:ocean.models.Filter
			{
				public virtual object filter(object o)
				{
					return ((elmevio.ui.appLogic.mgrs.types.PDParamWithArgs) o).getName();
				}
				public NameFilter(ValueParameterEntry enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private ValueParameterEntry enclosingInstance;
			}
		}
		/// <summary>
		/// Common view of a row used by the dialog for sorting, sizing, showing and reading
		/// results.
		/// </summary>
		private interface ParameterEntry
		{
			/// <summary>
			/// The model whose current PDParamWithArgs getResult converts.
			/// </summary>
			ocean.models.Model getModel();

			/// <summary>
			/// Height counted by getContentHeight.
			/// </summary>
			int getVisualHeight();

			/// <summary>
			/// View added to the row panel, or null to add none.
			/// </summary>
			elmevio.ui.framework.CompHandle tryGetView();

			/// <summary>
			/// Name used for sorting by ParameterNameComparator.
			/// </summary>
			System.String getName();
		}
	}
}
