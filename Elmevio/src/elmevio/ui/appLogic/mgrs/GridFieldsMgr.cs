/*
 * Opens an entity-field selection dialog for a named entity and, when requested or required, saves
 * the chosen fields as that entity's default fields. SelectEntityFieldDialogImpl is the public
 * entry point and delegates to trySelectEntityFileds. That method reads UF names and privileges
 * from the logic model, and the ER schema, ODDL index and hierarchy flag from the document model.
 * Saved fields go out through logicMM.setUFNames as an updated UFNames value, and a null dialog
 * result saves nothing.
 */
namespace elmevio.ui.appLogic.mgrs
{
	public class GridFieldsMgr
	{
		private readonly elmevio.ui.framework.ParentComp parentComp;

		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;

		/// <summary>
		/// Its value must be an ExtLogic, and UF names and privileges are read from it on each
		/// call.
		/// </summary>
		private readonly ocean.models.Model logicM;

		private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;

		/// <summary>
		/// Its value must be a DocumentOption, the source of the schema, the index and hierarchy
		/// support.
		/// </summary>
		private readonly ocean.models.Model docM;

		private readonly elmevio.ui.lang.Dictionary dictionary;

		public GridFieldsMgr(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model logicM, ocean.models.Model docM, elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM, elmevio.ui.lang.Dictionary dictionary)
		{
			parentComp = pc;
			this.cFactory = cFactory;
			this.logicM = logicM;
			this.docM = docM;
			this.logicMM = logicMM;
			this.dictionary = dictionary;
		}

		public virtual elmevio.ui.appLogic.dialogs.SelectEntityFieldDialog getSelectEntityFiledsDialog()
		{
			elmevio.ui.appLogic.dialogs.SelectEntityFieldDialog dialog = new GridFieldsMgr.SelectEntityFieldDialogImpl(this);
			return dialog;
		}

		/// <summary>
		/// The save flag is forced on when the entity already has an empty default field list, or
		/// when the name has a UF name as an entity or as a function. For example, an entity with a
		/// UF name and save false still stores a non-null selection.
		/// </summary>
		private elmevio.reportschema.clipboard.SelectedEntityFieldArray trySelectEntityFileds(string entityName, bool save, bool special, bool cropToUFN, bool favourites)
		{
			elmevio.reportschema.clipboard.SelectedEntityFieldArray res = elmevio.reportschema.clipboard.SelectedEntityFieldArray.EMPTY;
			elmevio.ufn.intf.types.UFNames names = this.getUFNames();
			elmevio.odl.intf.types.erschema.SchemaPrivileges p = tryGetPrivileges();
			res = SelectEntityFieldsDialog.tryShow(parentComp, cFactory, elmevio.odl.intf.types.erschema.EntityRef.create(entityName), this.getERSchema(), names, this.getODDLIndex(), special, dictionary, p, getHierarchySupport(), cropToUFN, favourites);
			elmevio.ufn.intf.types.DefaultFields fields = tryGetDefaultFields(names, entityName);
			// A null list means no defaults are stored, so only an existing empty list forces
			// saving.
			if (fields != null && fields.size() == 0)
			{
				save = true;
			}
			if (entityHasUFName(names, entityName) || funHasUFName(names, entityName))
			{
				save = true;
			}
			elmevio.reportschema.clipboard.SelectedEntityFieldArray result;
			if (res == null)
			{
				result = null;
			}
			else
			{
				if (save)
				{
					elmevio.ufn.intf.types.DefaultFields fields2 = getDefaultFields(res);
					// The whole UFNames value is replaced by one whose defaults for this entity
					// are the chosen fields.
					logicMM.setUFNames(elmevio.ufn.UFNFactory.create().setEntityUFFields(names, elmevio.odl.intf.types.erschema.EntityRef.create(entityName), fields2));
				}
				result = res;
			}
			return result;
		}

		private bool funHasUFName(elmevio.ufn.intf.types.UFNames ufn, string entityName)
		{
			int i;
			// The entity name is also looked up as a function reference.
			if (elmevio.ufn.UFNFactory.create().tryGetFunUFName(ufn, elmevio.odl.intf.types.erschema.FunctionRef.create(entityName)) == null)
			{
				i = 0;
			}
			else
			{
				i = 1;
			}
			bool result = i != 0;
			return result;
		}

		private bool entityHasUFName(elmevio.ufn.intf.types.UFNames ufn, string entityName)
		{
			int i;
			if (elmevio.ufn.UFNFactory.create().tryGetEntityUFName(ufn, elmevio.odl.intf.types.erschema.EntityRef.create(entityName)) == null)
			{
				i = 0;
			}
			else
			{
				i = 1;
			}
			bool result = i != 0;
			return result;
		}

		private elmevio.ufn.intf.types.DefaultFields tryGetDefaultFields(elmevio.ufn.intf.types.UFNames ufn, string entName)
		{
			elmevio.ufn.intf.types.DefaultFields fields = elmevio.ufn.UFNFactory.create().tryGetEntityUFFields(ufn, elmevio.odl.intf.types.erschema.EntityRef.create(entName));
			elmevio.ufn.intf.types.DefaultFields result = fields;
			return result;
		}

		/// <summary>
		/// Converts each selected field in order. An attribute stays an attribute, an expression is
		/// stored with the field's name, both keep their link path, and any other kind throws.
		/// </summary>
		private elmevio.ufn.intf.types.DefaultFields getDefaultFields(elmevio.reportschema.clipboard.SelectedEntityFieldArray sefa)
		{
			elmevio.ufn.intf.types.DefaultFields fields = elmevio.ufn.intf.types.DefaultFields.EMPTY;
			for (int i = 0; i < sefa.size(); i++)
			{
				elmevio.reportschema.clipboard.SelectedEntityField sef = sefa.@get(i);
				elmevio.reportschema.clipboard.SelectedAttrOrExpr se = sef.getAttrOrExpr();
				elmevio.ufn.intf.types.AttrOrExpr toSave;
				if (se.isAttr())
				{
					toSave = elmevio.ufn.intf.types.AttrOrExpr.createAttr(se.asAttr());
				}
				else
				{
					if (se.isExpr())
					{
						toSave = elmevio.ufn.intf.types.AttrOrExpr.createExpr(elmevio.ufn.intf.types.ExprWithName.create(se.asExpr(), sef.getName()));
					}
					else
					{
						throw ocean.common.Err.errM(se);
					}
				}
				fields = fields.add(elmevio.ufn.intf.types.DefaultField.create(toSave, sef.getLinkPath()));
			}
			elmevio.ufn.intf.types.DefaultFields result = fields;
			return result;
		}

		private elmevio.ufn.intf.types.UFNames getUFNames()
		{
			// Passes the logic's UFs through UFNHelpers.getEnhancedUFNames. The result feeds the
			// dialog and is the base for any saved update.
			elmevio.ufn.intf.types.UFNames names = elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(((elmevio.logic.intf.appliers.ExtLogic)logicM.@get()).getUfs());
			return names;
		}

		private elmevio.odl.intf.types.erschema.SchemaPrivileges tryGetPrivileges()
		{
			elmevio.odl.intf.types.erschema.SchemaPrivileges p = ((elmevio.logic.intf.appliers.ExtLogic)logicM.@get()).getUfs().tryGetPrivileges();
			return p;
		}

		private elmevio.odl.intf.types.erschema.ERSchema getERSchema()
		{
			elmevio.logic.intf.appliers.DocumentOption o = ((elmevio.logic.intf.appliers.DocumentOption)docM.@get());
			elmevio.odl.intf.types.erschema.ERSchema value = elmevio.ui.appLogic.helpers.ODDLHelper.getERSchema(o);
			return value;
		}

		private elmevio.odl.intf.types.erschema.ODDLIndex getODDLIndex()
		{
			elmevio.logic.intf.appliers.DocumentOption o = ((elmevio.logic.intf.appliers.DocumentOption)docM.@get());
			elmevio.odl.intf.types.erschema.ODDLIndex index = elmevio.ui.appLogic.helpers.ODDLHelper.getODDLValue(o).getIndex();
			return index;
		}

		private bool getHierarchySupport()
		{
			elmevio.logic.intf.appliers.DocumentOption o = ((elmevio.logic.intf.appliers.DocumentOption)docM.@get());
			// Read from the store's server state on each call.
			bool b = o.getStore().getServerState().getHierarchySupport();
			return b;
		}

		public class SelectEntityFieldDialogImpl : elmevio.ui.appLogic.dialogs.SelectEntityFieldDialog
		{
			private GridFieldsMgr manager;

			public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray tryGetSelectEntityFieldsDialog(string entityName, bool save, bool special, bool cropToUFN, bool favourites)
			{
				elmevio.reportschema.clipboard.SelectedEntityFieldArray res = manager.trySelectEntityFileds(entityName, save, special, cropToUFN, favourites);
				return res;
			}

			public SelectEntityFieldDialogImpl(GridFieldsMgr manager)
			{
				this.manager = manager;
			}
		}
	}
}
