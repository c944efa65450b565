/*
 * Manages the user-facing names of schema elements: it reads current names from the logic model,
 * gets new ones from dialogs or from the auto-add options, and writes changes through the logic
 * command interface. Reads come from logicM and writes go to logicMM. After most writes the code
 * blocks in waitForModelUpdate until logicM shows the expected name for the element, using
 * NameUpdatedFilter and ModelUpdate. Removals, and the name chosen in promptForUFName's dialog,
 * are written without waiting. A UF expression is renamed by removing it and adding it again under
 * a new attribute key.
 */
using System;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ufn;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;
using ocean.common;
using ocean.models;
using CompsFactory = elmevio.ui.compLib.@base.CompsFactory;
namespace elmevio.ui.appLogic.ufscomp
{
	
	public class UFNameMgr
	{
		private readonly CompsFactory cFactory;
		
		private readonly ParentComp pc;
		
		/// <summary>
		/// Holds an ExtLogic; its UF schema is the source of every name lookup here.
		/// </summary>
		private readonly Model logicM;
		
		/// <summary>
		/// Receives every name, expression and format change; its effect becomes visible only
		/// through logicM.
		/// </summary>
		private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		
		/// <summary>
		/// Holds the DocumentOption from which the ER schema and the store's entity mapping are
		/// read.
		/// </summary>
		private readonly Model docM;
		
		private readonly elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog;
		
		private readonly elmevio.ui.lang.Dictionary dictionary;
		
		/// <summary>
		/// Holds the UFSCompOptions wrapped by OptionsHelper to decide auto-add and asking
		/// behaviour.
		/// </summary>
		private readonly Model optionsM;
		
		public UFNameMgr(CompsFactory cFactory, ParentComp pc, Model logicM, elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM, Model docM, Model optionsM, elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog, elmevio.ui.lang.Dictionary dictionary)
		{
			this.cFactory = cFactory;
			this.pc = pc;
			this.logicM = logicM;
			this.logicMM = logicMM;
			this.docM = docM;
			this.errorDialog = errorDialog;
			this.dictionary = dictionary;
			this.optionsM = optionsM;
		}
		
		private elmevio.odl.intf.types.erschema.ERSchema getERSchema()
		{
			elmevio.logic.intf.appliers.DocumentOption @do = (elmevio.logic.intf.appliers.DocumentOption) this.docM.@get();
			elmevio.odl.intf.types.erschema.ERSchema s = elmevio.ui.appLogic.helpers.ODDLHelper.getERSchema(@do);
			return (s);
		}
		
		/// <summary>
		/// Returns the SQL attribute mapping of the element's entity for the name dialog. It
		/// returns null for a null entity, for an entity that has no SQL mapping, and for
		/// XML-mapped stores. Any other mapping kind throws.
		/// </summary>
		private elmevio.odl.intf.types.erschema.AttrsSQLMapping tryGetEntityAttrs(elmevio.odl.intf.types.erschema.EntityRef entOrNull)
		{
			if (entOrNull == null)
				return null;
            
			elmevio.logic.intf.appliers.DocumentOption doc = (elmevio.logic.intf.appliers.DocumentOption) this.docM.@get();
			elmevio.odl.intf.types.erschema.Mapping map = doc.getStore().getOddlValue().getSchema().getSchema().getMapping();
			if (map.isSql())
			{
				elmevio.odl.intf.types.erschema.EntitySQLMapping eMap = map.asSql().getEntities().tryGet(entOrNull.getEntityName());
				if (eMap == null)
					return null;
				else
					return eMap.getAttrs();
			}
			else if (map.isXml())
			{
				return null;
			}
			else
			{
				throw Err.errM(map);
			}
		}
		
		/// <summary>
		/// Lets the user replace or reset the name of elem. The current custom name, if any,
		/// preselects the dialog. A custom result sets the name, or renames the expression for UF
		/// expressions. A default result removes the custom name, and cancelling changes nothing.
		/// </summary>
		public virtual void  editUFName(elmevio.ufn.intf.types.UFSchemaElem elem)
		{
			UFNIntf ufnIntf = UFNFactory.create();
			UFNames ufn = getUFNames(this.logicM);
			// The name looked up after removing elem's entry is the one elem would have without a
			// custom name. If there is none, elem cannot be named and the method returns before
			// any dialog is shown.
			UFNames tmpUfn = ufnIntf.removeUFName(ufn, elem);
			UFName oldUFName = ufnIntf.tryGetUFName(tmpUfn, elem);
			if (oldUFName == null)
				return ;
			
			UFName name;
			ElemName preset;
			if (ufnIntf.hasUFName(ufn, elem))
			{
				name = ufnIntf.tryGetUFName(ufn, elem);
				Err.errN(name);
				preset = ElemName.createCustom(name);
			}
			else
			{
				preset = ElemName.createDefault();
			}
			ElemNameOption option = NewUFNameDialog.show(this.pc, this.cFactory, ufn.tryGetUfExprs(), this.tryGetEntityAttrs(this.tryGetEntityRef(elem)), preset, oldUFName, elem, ufn, this.getERSchema(), this.errorDialog, this.dictionary);
			if (option.isValue())
			{
				preset = option.asValue();
				if (preset.isCustom())
				{
					ExprFormat exprFormat = ufnIntf.getUFFormat(ufn, elem);
					DefaultFields df = elmevio.ufn.helpers.UFNHelpers.getEntityUFFields(ufn, elem);
					EntityAttrRef entityAttrRef = this.tryAsUfExpr(elem);
					if (entityAttrRef == null)
					{
						// Non-expression elements keep their current format and entity default
						// fields; only the name changes.
						this.logicMM.setUFName(elem, preset.asCustom(), exprFormat, df);
						this.waitForModelUpdate(elem, preset.asCustom());
					}
					else
					{
						this.udpateNameForUFExpr(entityAttrRef, preset.asCustom(), exprFormat, df);
					}
				}
				else if (preset.isDefault())
				{
					this.logicMM.removeUFName(elem);
				}
				else
				{
					throw Err.errM(preset);
				}
			}
			else if (option.isNone())
			{
			}
			else
			{
				throw Err.errM(option);
			}
		}
		
		/// <summary>
		/// Maps an element to the entity whose attribute mapping the dialog may offer. Entities map
		/// to themselves, attributes and UF expressions map to their owning entity, and links,
		/// user-defined relations and functions map to null.
		/// </summary>
		private EntityRef tryGetEntityRef(UFSchemaElem elem)
		{
			if (elem.isEntity())
				return elem.asEntity();
			else if (elem.isAttr())
				return elem.asAttr().getEntity();
			else if (elem.isUfExpr())
				return elem.asUfExpr().getEntity();
			else if (elem.isLink() || elem.isUserdefRel() || elem.isFun())
				return null;
			else
				throw Err.errM(elem);
		}
		
		/// <summary>
		/// The expression is keyed by its attribute, so a rename removes the old expression and any
		/// attribute name, then adds a copy under the new key. For example, renaming to normal
		/// "total" re-creates it as attribute "total" with name "total". A rel name keeps the old
		/// attribute key and is stored as a normal name of that key.
		/// </summary>
		private void  udpateNameForUFExpr(EntityAttrRef entityAttrRef, UFName name, ExprFormat exprFormat, DefaultFields df)
		{
			UFExprsIntf exprsIntf = UFNFactory.createUFExprs();
			EntityRef entityRef = entityAttrRef.getEntity();
			AttrRef attrRef = entityAttrRef.getAttr();
			UFExpr ufExpr = exprsIntf.tryGetUFExpr(this.getUFExprs(), entityRef, attrRef);
			Err.errN(ufExpr);
            
			this.logicMM.removeUFExpr(EntityAttrRef.create(entityRef, attrRef));
			this.removeAttrUFName(entityRef, attrRef);
			
			string attrName;
			if (name.isNormal())
				attrName = name.asNormal();
			else if (name.isRel())
				attrName = ufExpr.getAttr().getKey();
			else
				throw Err.errM(name);

			UFExpr newUfExpr = ufExpr.setAttr(AttrRef.create(attrName));
			this.logicMM.setUFExpr(newUfExpr);
			UFSchemaElem newUfExprElem = UFSchemaElem.createUfExpr(EntityAttrRef.create(entityRef, AttrRef.create(attrName)));
			UFName newName = UFName.createNormal(attrName);
			this.logicMM.setUFName(newUfExprElem, newName, exprFormat, df);
			this.waitForModelUpdate(newUfExprElem, newName);
		}
		
		private void  removeAttrUFName(EntityRef ent, AttrRef attr)
		{
			this.logicMM.removeUFName(UFSchemaElem.createAttr(EntityAttrRef.create(ent, attr)));
		}
		
		private UFSchema getUFSchema()
		{
			UFSchema u = ((elmevio.logic.intf.appliers.ExtLogic)this.logicM.@get()).getUfs();
			return (u);
		}
		
		private UFExprs getUFExprs()
		{
			UFExprs e = this.getUFSchema().getExprs();
			return (e);
		}
		
		/// <summary>
		/// Only UF expression elements yield their entity/attribute reference; every other known
		/// kind gives null.
		/// </summary>
		private EntityAttrRef tryAsUfExpr(UFSchemaElem elem)
		{
			if (elem.isEntity() || elem.isAttr() || elem.isLink() || elem.isUserdefRel() || elem.isFun())
				return null;
			else if (elem.isUfExpr())
				return elem.asUfExpr();
			else
				throw Err.errM(elem);
		}
		
		/// <summary>
		/// Returns false only when the user aborts the name dialog, so the caller can cancel.
		/// Existing names, user-defined relations, links to them and UF expressions are accepted at
		/// once. With auto-add on, attributes, entities and functions receive their own key as
		/// name. Remaining cases ask only if the options say so.
		/// </summary>
		public virtual bool promptForUFName(UFSchemaElem ufElem)
		{
			UFNames ufn = getUFNames(this.logicM);
			if (UFNFactory.create().hasUFName(ufn, ufElem))
				return true;
			
			elmevio.ui.appLogic.ufscomp.ufstree.OptionsHelper helper = this.getOptionsHelper();
			if (ufElem.isUserdefRel())
				return true;
			else if (ufElem.isLink())
			{
				if (ufElem.asLink().getRelLink().tryGetUserDefRel() != null)
				{
					return true;
				}
			}
			else if (ufElem.isAttr())
			{
				if (helper.autoAddUFName())
				{
					UFName name = UFName.createNormal(ufElem.asAttr().getAttr().getKey());
					this.doSetUFName(ufElem, ufn, name);
					this.waitForModelUpdate(ufElem, name);
					return true;
				}
			}
			else if (ufElem.isEntity())
			{
				if (helper.autoAddUFName())
				{
					UFName name = UFName.createNormal(ufElem.asEntity().getEntityName());
					this.doSetUFName(ufElem, ufn, name);
					this.waitForModelUpdate(ufElem, name);
					return true;
				}
			}
			else if (ufElem.isUfExpr())
			{
				return true;
			}
			else if (ufElem.isFun())
			{
				if (helper.autoAddUFName())
				{
					UFName name = UFName.createNormal(ufElem.asFun().getFn());
					this.doSetUFName(ufElem, ufn, name);
					this.waitForModelUpdate(ufElem, name);
					return true;
				}
			}
			else
			{
				throw Err.err();
			}
			
			// Reached for links without a user-defined relation, and for attributes, entities and
			// functions when auto-add is off.
			if (!helper.askForUFName())
			{
				return true;
			}
			else
			{
				// A null name here means there is nothing to show in the dialog, so the element is
				// accepted unchanged.
				UFName n = UFNFactory.create().tryGetUFName(ufn, ufElem);
				if (n == null)
					return true;
				
				UFNameDialogResult result = UFNameDialog.showDialog(this.pc, this.cFactory, ufElem, n, this.getERSchema(), getUFNames(this.logicM), this.errorDialog, this.dictionary);
				if (result.isContent())
				{
					UFName name = result.asContent();
					// Unlike the auto-add branches, this write does not wait for logicM to reflect
					// it.
					this.doSetUFName(ufElem, ufn, name);
					return true;
				}
				else if (result.isNone())
				{
					return true;
				}
				else if (result.isAbort())
				{
					return false;
				}
				else
				{
					throw Err.err();
				}
			}
		}
		
		/// <summary>
		/// Writes the name together with the element's current format and entity default fields
		/// read from ufn, so these are kept as they are.
		/// </summary>
		private void  doSetUFName(UFSchemaElem ufElem, UFNames ufn, UFName ufName)
		{
			ExprFormat format = UFNFactory.create().getUFFormat(ufn, ufElem);
			DefaultFields df = elmevio.ufn.helpers.UFNHelpers.getEntityUFFields(ufn, ufElem);
			this.logicMM.setUFName(ufElem, ufName, format, df);
		}
		
		/// <summary>
		/// Lets the user change the expression format of a named element while its name stays the
		/// same. Elements tied to a user-defined relation are skipped. Nothing happens if the
		/// element has no name or no current format, or if the dialog returns null.
		/// </summary>
		public virtual void  promptForUFFormat(UFSchemaElem ufElem)
		{
			
			if (ufElem.isEntity() || ufElem.isAttr() || ufElem.isUfExpr() || ufElem.isFun())
			{
			}
			else if (ufElem.isLink())
			{
				if (ufElem.asLink().getRelLink().tryGetUserDefRel() != null)
				{
					return ;
				}
			}
			else if (ufElem.isUserdefRel())
			{
				return ;
			}
			else
			{
				throw Err.errM(ufElem);
			}
			
			UFNames ufn = getUFNames(this.logicM);
			UFName name = UFNFactory.create().tryGetUFName(ufn, ufElem);
			if (name == null)
				return ;
			
			string newExprName;
			// A rel name has no text of its own, so the dialog gets an empty expression name.
			if (name.isNormal())
				newExprName = name.asNormal();
			else if (name.isRel())
				newExprName = "";
			else
				throw Err.errM(name);
			
			DefaultFields df = elmevio.ufn.helpers.UFNHelpers.getEntityUFFields(ufn, ufElem);
			ExprFormat exprFormatPrevious = UFNFactory.create().getUFFormat(ufn, ufElem);
			if (exprFormatPrevious != null)
			{
				ExprFormat epx = elmevio.ui.appLogic.fd.ExprFormatDialog.tryShow(this.pc, this.cFactory, exprFormatPrevious, newExprName, true, this.dictionary);
				if (epx != null)
				{
					this.logicMM.setUFName(ufElem, name, epx, df);
					this.waitForModelUpdate(ufElem, name);
				}
			}
		}
		
		/// <summary>
		/// Reads the enhanced names from the model's current UF schema, so each call sees the
		/// latest state rather than a value held in a field.
		/// </summary>
		private static UFNames getUFNames(Model logicM)
		{
			UFNames ufn = elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(((elmevio.logic.intf.appliers.ExtLogic) logicM.@get()).getUfs());
			return (ufn);
		}
		
		/// <summary>
		/// Blocks until logicM reports name for ufElem or the ModelUpdate wait ends, whichever
		/// comes first.
		/// </summary>
		private void  waitForModelUpdate(UFSchemaElem ufElem, UFName name)
		{
			Filter filter = new NameUpdatedFilter(this, ufElem, name);
			ModelUpdate mu = new ModelUpdate(this, this.logicM, filter);
			mu.waitFiveSecond();
		}

		public class NameUpdatedFilter:Filter
		{
			public NameUpdatedFilter(UFNameMgr enclosingInstance, UFSchemaElem ufElem, UFName name)
			{
				this.enclosingInstance = enclosingInstance;
				this.ufElem = ufElem;
				this.name = name;
			}
			public readonly UFName name;
			public readonly UFSchemaElem ufElem;
			private UFNameMgr enclosingInstance;
			
			/// <summary>
			/// The argument is ignored; the name is read again from logicM. The result is boxed
			/// true when the element's current name equals the expected one. A missing name fails
			/// Err.ensure.
			/// </summary>
			public virtual System.Object filter(System.Object o)
			{
				UFNames ufn = UFNameMgr.getUFNames(enclosingInstance.logicM);
				UFName n = UFNFactory.create().tryGetUFName(ufn, ufElem);
				Err.ensure(n != null);
				
				if (n.eq(name))
					return (true);
				else
					return (false);
			}
		}
		
		private elmevio.ui.appLogic.ufscomp.ufstree.OptionsHelper getOptionsHelper()
		{
			elmevio.ui.appLogic.ufscomp.ufstree.OptionsHelper helper = new elmevio.ui.appLogic.ufscomp.ufstree.OptionsHelper((elmevio.ui.appLogic.ufscomp.types.UFSCompOptions) this.optionsM.@get());
			return (helper);
		}

		/// <summary>
		/// Names are re-read on every iteration, so each write uses the state logicM holds at that
		/// moment. Only the last element is waited for, and an empty list writes and waits for
		/// nothing.
		/// </summary>
		public virtual void autoAddUFNames(UFNameableElems elems)
		{
			for (int i = 0; i < elems.size(); i++)
			{
				UFSchemaElem ufElem = this.toUFSchemaElem(elems.@get(i));
				UFName name = this.getDefaultUFName(elems.@get(i));
				this.doSetUFName(ufElem, getUFNames(this.logicM), name);
				if (i == elems.size() - 1)
				{
					this.waitForModelUpdate(ufElem, name);
				}
			}
		}

		/// <summary>
		/// The default name is the element's own identifier: entity name, attribute key, relation
		/// name of a link, or function name.
		/// </summary>
		private UFName getDefaultUFName(elmevio.ui.appLogic.ufscomp.types.UFNameableElem elem)
		{
			string name;
			if (elem.isEntity())
				name = elem.asEntity().getEntity().getEntityName();
			else if (elem.isAttr())
				name = elem.asAttr().getAttr().getKey();
			else if (elem.isLink())
				name = elem.asLink().getRelLink().getRelRef().getRelName();
			else if (elem.isFun())
				name = elem.asFun().getName().getFn();
			else
				throw Err.errM(elem);
    
			UFName r = UFName.createNormal(name);
			return r;
		}

		private UFSchemaElem toUFSchemaElem(elmevio.ui.appLogic.ufscomp.types.UFNameableElem elem)
		{
			UFSchemaElem r;
			if (elem.isEntity())
				r = UFSchemaElem.createEntity(elem.asEntity().getEntity());
			else if (elem.isAttr())
				r = UFSchemaElem.createAttr(EntityAttrRef.create(elem.asAttr().getEntity().getEntity(), elem.asAttr().getAttr()));
			else if (elem.isLink())
				r = UFSchemaElem.createLink(UFRelLink.create(elem.asLink().getRelLink(), elem.asLink().getFromEnt(), elem.asLink().getToEnt().getEntity()));
			else if (elem.isFun())
				r = UFSchemaElem.createFun(elem.asFun().getName());
			else
				throw Err.errM(elem);
			
			return r;
		}
		
		/// <summary>Private helper class that waits for a model update </summary>
		private class ModelUpdate: Proc
		{
			private void  InitBlock(UFNameMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			private const int FIVE_SECOND = 3000;
			
			private readonly Model model;
			
			private readonly Filter filter;
			
			private readonly Monitor lockWait;
			
			private readonly Monitor lockProc;
			
			private readonly Disposable disposer;
			
			private bool updated = false;
			private UFNameMgr enclosingInstance;

            public ModelUpdate(UFNameMgr enclosingInstance, Model model, Filter filter)
            {
				InitBlock(enclosingInstance);
				lockWait = new Monitor();
				lockProc = new Monitor();
				this.model = model;
				this.filter = filter;
				// The listener is registered before the first check, so an update arriving between
				// the two is not missed. Calls queued through ProcQueue use lockProc, the same
				// monitor that is held during the initial run below.
				this.disposer = this.model.addListener(new ProcQueue(this.lockProc), this);
				lock (this.lockProc)
				{
					// The model may already show the expected name, in which case updated is set
					// before anyone waits.
					this.run();
				}
			}
			
			public virtual void  run()
			{
				object o = this.model.@get();
				System.Boolean nu = (System.Boolean) this.filter.filter(o);
				if (!nu)
				{
					return ;
				}
				lock (this.lockWait)
				{
					// Pulse and flag are both set under lockWait, so a waiter cannot miss the
					// signal between its check of updated and its wait.
					System.Threading.Monitor.Pulse(this.lockWait);
					this.updated = true;
				}
			}
			
			/// <summary>
			/// Waits on lockWait, bounded by FIVE_SECOND, unless the update was already seen. The
			/// listener is disposed in both cases, so every ModelUpdate serves a single wait.
			/// </summary>
			public virtual void  waitFiveSecond()
			{
				lock (this.lockWait)
				{
					if (!this.updated)
					{
						this.lockWait.waitFully(FIVE_SECOND);
					}
					this.disposer.dispose();
				}
			}
		}
	}
}
