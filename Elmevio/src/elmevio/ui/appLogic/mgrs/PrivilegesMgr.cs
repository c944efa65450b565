/*
 * Lets the user view and edit the schema privileges of the current logic through a dialog. A
 * filter model reads the privileges from the logic model and substitutes an empty set when the
 * logic has none. A constantly enabled action wraps a ShowDialogProc. When run, it reads the ER
 * schema and logic, shows the dialog with the current privileges and enhanced function names, and
 * passes any non-null result to the logic command interface. Static helpers compare an entity's
 * attributes in the ER schema with attribute lists and privilege groups.
 */
using System;
using elmevio.ui.framework;
using elmevio.odl.intf.types.erschema;
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.lang;
using elmevio.ufn.helpers;
using elmevio.ui.framework.types;
using elmevio.ufn.intf.types;
using elmevio.ui.compLib.@base;
using elmevio.ufn.intf;

namespace elmevio.ui.appLogic.mgrs
{
	public partial class PrivilegesMgr
	{
		private readonly ocean.common.Monitor @lock = new ocean.common.Monitor();
		private readonly ParentComp parentComp;
		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Derived from logicModel through PrivilegesFilter, so it yields the logic's
		/// SchemaPrivileges or an empty set with no group and no privilege groups.
		/// </summary>
		private readonly ocean.models.Model privilegesM;
		private readonly ocean.models.Model logicModel;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly ocean.models.Model erSchemaM;
		/// <summary>
		/// Invokes doShowPrivilegeDialog through ShowDialogProc; its label comes from the
		/// dictionary and it is enabled by a constant true model.
		/// </summary>
		public readonly elmevio.ui.compLib.@base.Action showPrivilegesDialogAction;
		/// <summary>
		/// The empty group has no name, as the expression creator's empty group.
		/// </summary>
		public const string EMPTY_GROUP_NAME = "";
		/// <summary>
		/// Assigned once in the static constructor, as a negative group named EMPTY_GROUP_NAME with
		/// no entities, functions or dangerous-function flags.
		/// </summary>
		public static readonly elmevio.odl.intf.types.erschema.PrivilegeGroup EMPTY_GROUP;
		public PrivilegesMgr(ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model erSchemaM, ocean.models.Model logicModel, LogicCmd.MMIntf logicMM, Dictionary dictionary)
		{
			this.parentComp = pc;
			this.cFactory = cFactory;
			this.erSchemaM = erSchemaM;
			this.logicModel = logicModel;
			this.logicMM = logicMM;
			this.privilegesM = PrivilegesMgr.getPrivilegesModel(logicModel);
			this.dictionary = dictionary;
			ocean.models.Model enabledM = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			this.showPrivilegesDialogAction = PrivilegesMgr.createAction(this.doShowPrivilegeDialogProc(), dictionary.getPrivilegesActionName(), enabledM);
		}
		
		private static elmevio.ui.compLib.@base.Action createAction(ocean.common.Proc handle, ocean.models.Model labelM, ocean.models.Model enabled)
		{
			ImageOption icon = elmevio.ui.appLogic.helpers.ImageHelper.EMPTY;
			// The action gets the empty icon and no shortcut, and null is passed as its final
			// model argument.
			elmevio.ui.compLib.@base.Action a = new elmevio.ui.compLib.@base.Action(handle, icon, elmevio.ui.compLib.types.Shortcut.createNone(), labelM, enabled, (ocean.models.Model)null);
			return a;
		}
		
		private static ocean.models.Model getPrivilegesModel(ocean.models.Model logicModel)
		{
			ocean.models.Model privilegesM = new ocean.models.FilterModel(logicModel, new PrivilegesFilter());
			return privilegesM;
		}
		
		public static elmevio.odl.intf.types.erschema.PrivilegeGroup emptyPrivilegeGroup(string name)
		{
			// A negative kind with empty entity and function lists, plus both dangerous-function
			// flags set to false.
			return elmevio.odl.intf.types.erschema.PrivilegeGroup.create(name, elmevio.odl.intf.types.erschema.PrivilegeKind.createNegative(), elmevio.odl.intf.types.erschema.Privileges.create(elmevio.odl.intf.types.erschema.Entities.EMPTY, elmevio.odl.intf.types.erschema.FunctionRefs.EMPTY), elmevio.odl.intf.types.erschema.DangerousFuncs.create(false, false));
		}
		
		private static elmevio.odl.intf.types.erschema.SchemaPrivileges createEmptyPrivileges()
		{
			return elmevio.odl.intf.types.erschema.SchemaPrivileges.create(elmevio.odl.intf.types.erschema.GroupOption.createNone(), elmevio.odl.intf.types.erschema.PrivilegeGroups.EMPTY);
		}
		
		private ocean.common.Proc doShowPrivilegeDialogProc()
		{
			return new ShowDialogProc(this);
		}
		
		private void doShowPrivilegeDialog()
		{
			// Both models are read at invocation time, so the dialog reflects the schema and logic
			// as they are when the action runs.
			elmevio.odl.intf.types.erschema.ERSchema erSchema = (ERSchema)this.erSchemaM.@get();
			ExtLogic logic = (ExtLogic)this.logicModel.@get();
			UFNames logicUFNames = UFNHelpers.getEnhancedUFNames(logic.getUfs());
			elmevio.odl.intf.types.erschema.SchemaPrivileges newPrivileges = PrivilegesDialog.tryShow(this.parentComp, this.cFactory, erSchema, (SchemaPrivileges)this.privilegesM.@get(), this.dictionary, logicUFNames);
			// A null result from tryShow leaves the stored privileges unchanged.
			if (newPrivileges != null)
			{
				this.setPrivileges(newPrivileges);
			}
		}
		
		private void showError(ocean.models.Model titleM, ocean.models.Model messageM)
		{
			MsgBox.show(this.parentComp, this.cFactory, MsgBoxIcon.createERROR(), titleM, messageM, ButtonsConsts.OK, this.dictionary);
		}
		
		public virtual void setPrivileges(SchemaPrivileges privileges)
		{
			this.logicMM.setPrivileges(privileges);
		}
		
		/// <summary>
		/// Lists every attribute of the entity except the one named by attr. For an entity with
		/// attributes a, b, c and attr b, the result is a, c. If the entity is not in the schema,
		/// the result is empty.
		/// </summary>
		public static AttrRefs getAllAttrsWithout(EntityRef entity, AttrRef attr, ERSchema erSchema)
		{
			AttrRefs attrs = AttrRefs.EMPTY;
			string attrName = attr.getKey();
			Entity ent = erSchema.getEntities().tryGet(entity.getEntityName());
			AttrRefs result;
			if (ent == null)
			{
				result = attrs;
			}
			else
			{
				RecAttrType recAttr = ent.getAttr();
				RecAttrType.Entry[] entries = recAttr.getAll();
				for (int i = 0, n = entries.Length; i < n; i++)
				{
					RecAttrType.Entry entry = entries[i];
					ocean.common.Err.errN(entry);
					// C# string != compares values, so only the entry whose key equals attr's key
					// is skipped.
					if (attrName != entry.key)
					{
						AttrRef attrRef = elmevio.odl.intf.types.erschema.AttrRef.create(entry.key);
						attrs = attrs.add(attrRef);
					}
				}
				result = attrs;
			}
			return result;
		}
		
		/// <summary>
		/// Returns true when every attribute of the entity appears in attrRefs; extra refs are
		/// ignored. An entity with no attributes gives true, and an entity missing from the schema
		/// throws.
		/// </summary>
		public static bool isAll(EntityRef entity, AttrRefs attrRefs, ERSchema erSchema)
		{
			Entity ent = erSchema.getEntities().tryGet(entity.getEntityName());
			if (ent == null)
			{
				throw ocean.common.Err.err();
			}
			RecAttrType recAttr = ent.getAttr();
			RecAttrType.Entry[] entries = recAttr.getAll();
			for (int i = 0, n = entries.Length; i < n; i++)
			{
				RecAttrType.Entry entry = entries[i];
				ocean.common.Err.errN(entry);
				AttrRef attrRef = elmevio.odl.intf.types.erschema.AttrRef.create(entry.key);
				if (attrRefs.find(attrRef) < 0)
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// True only for a positive group whose entry for this entity grants all attributes. A
		/// positive group with some attributes, a positive group with no entry for the entity, and
		/// a negative group all give false. Any other kind or attribute form throws.
		/// </summary>
		public static bool isAllPositive(PrivilegeGroup privilegeGroup, EntityRef entRef)
		{
			PrivilegeKind privilegeKind = privilegeGroup.getPrivilegeKind();
			if (privilegeKind.isPositive())
			{
				EntityPrivilege entityPrivilege = privilegeKind.asPositive().getEntities().tryGet(entRef.getEntityName());
				if (entityPrivilege != null)
				{
					AttrPrivileges attrPrivileges = entityPrivilege.getAttrs();
					if (attrPrivileges.isAll())
					{
						return true;
					}
					else if (attrPrivileges.isSome())
					{
						return false;
					}
					else
					{
						throw ocean.common.Err.err();
					}
				}
				else
				{
					return false;
				}
			}
			else if (privilegeKind.isNegative())
			{
				return false;
			}
			else
			{
				throw ocean.common.Err.err();
			}
		}
		
		/// <summary>
		/// Initializes EMPTY_GROUP from the constant name before any static member is used.
		/// </summary>
		static PrivilegesMgr()
		{
			EMPTY_GROUP = elmevio.ui.appLogic.mgrs.PrivilegesMgr.emptyPrivilegeGroup(elmevio.ui.appLogic.mgrs.PrivilegesMgr.EMPTY_GROUP_NAME);
		}
		
		public class PrivilegesFilter : ocean.models.Filter
		{
			
			public PrivilegesFilter()
			{
			}
			
			/// <summary>
			/// The input must be an ExtLogic, or the cast throws; a missing privileges value
			/// becomes createEmptyPrivileges().
			/// </summary>
			public virtual object filter(object o)
			{
				elmevio.ufn.intf.types.UFSchema ufs = ((ExtLogic)o).getUfs();
				SchemaPrivileges privileges = ufs.tryGetPrivileges();
				SchemaPrivileges result;
				if (privileges == null)
				{
					result = PrivilegesMgr.createEmptyPrivileges();
				}
				else
				{
					result = privileges;
				}
				return result;
			}
		}
		
		/// <summary>
		/// Adapts the manager's private dialog method to the Proc interface that the action
		/// expects.
		/// </summary>
		public class ShowDialogProc : ocean.common.Proc
		{
			private PrivilegesMgr mgr;
			
			public ShowDialogProc(PrivilegesMgr mgr)
				: base()
			{
				this.mgr = mgr;
			}
			
			public virtual void run()
			{
				this.mgr.doShowPrivilegeDialog();
			}
		}
	}
}
