/*
 * Static helpers that classify a UFTreeData selection node by its variant and turn it into
 * schema-level values (entity and attribute refs, schema elements, parameter keys, function nodes)
 * or answer yes/no questions about it. Most methods test the variant predicates in turn, return
 * null or false for variants that do not apply, and raise the error from ocean.common.Err.errM
 * when no predicate matches. The validOnly flag is passed down through tryAsEntityRef,
 * tryAsEntityAttrRef, tryAsSchemaElem, tryAsEntitySel and tryAsEntityOrFunRef, so each layer drops
 * nodes flagged invalid in the same way. No method keeps state.
 */
using java.lang;
using java.util;
using com.ms.vjsharp.lang;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ui.compLib.types;

namespace elmevio.ui.appLogic.ufscomp.ufstree
{
	public class UFSMgrHelper
		
	{
		
		
		
		/// <summary>
		/// Unwraps the option: the none case gives null, the data case gives the wrapped node, and
		/// any other case raises the error.
		/// </summary>
		public static UFTreeData tryAsUFTreeData(UFTreeDataOption e)
		{
			UFTreeData result;
			
			if (e.isNone())
			{
				result = null;
			}
			else if (e.isData())
			{
				result = e.asData();
			}
			else
			{
				throw ocean.common.Err.errM(e);
			}
			return result;
		}
		
		public static UFSchemaSelElem asEntityUFSchmeaSelElem(SelEntity entity)
		{
			// Wraps the entity as a schema selection element with LinkedAttrRefs.EMPTY, so it
			// starts with no linked attributes.
			UFSchemaSelElem result = elmevio.ui.appLogic.ufscomp.types.UFSchemaSelElem.mkEntity(entity, LinkedAttrRefs.EMPTY);
			return result;
		}
		
		
		/// <summary>
		/// Returns null when the owning entity is dropped by tryAsEntityRef, or when validOnly is
		/// set and the attribute itself is flagged invalid; with validOnly false the ref is built
		/// whatever either flag says.
		/// </summary>
		public static elmevio.odl.intf.types.erschema.EntityAttrRef tryAsEntityAttrRef(ExtEntityAttrRef attr, bool validOnly)
		{
			elmevio.odl.intf.types.erschema.EntityRef uEntity = tryAsEntityRef(attr.getEntity(), validOnly);
			elmevio.odl.intf.types.erschema.EntityAttrRef result;
			
			if (uEntity == null || (!attr.getIsValid() && validOnly))
			{
				result = null;
			}
			else
			{
				result = elmevio.odl.intf.types.erschema.EntityAttrRef.create(uEntity, attr.getAttr());
			}
			return result;
		}
		
		
		/// <summary>
		/// With validOnly false the entity's ref is returned even when the entity is flagged
		/// invalid.
		/// </summary>
		public static elmevio.odl.intf.types.erschema.EntityRef tryAsEntityRef(SelEntity entity, bool validOnly)
		{
			elmevio.odl.intf.types.erschema.EntityRef result;
			
			if (validOnly && (!entity.getIsValid()))
			{
				result = null;
			}
			else
			{
				result = entity.getEntity();
			}
			return result;
		}
		
		/// <summary>
		/// Tells whether the node carries a name, by testing tryGetUfnName or tryGetUfName for
		/// null; for a UF expression the name is read from its attribute ref. The variants in the
		/// last listed group never carry one and give false.
		/// </summary>
		public static bool hasUFName(UFTreeData elem)
		{
			bool result;
			
			if (elem.isEntity())
			{
				result = elem.asEntity().tryGetUfnName() != null;
			}
			else if (elem.isAttr())
			{
				result = elem.asAttr().tryGetUfnName() != null;
			}
			else if (elem.isLink())
			{
				result = elem.asLink().tryGetUfName() != null;
			}
			
			else if (elem.isUfExpr())
			{
				result = elem.asUfExpr().getAttrRef().tryGetUfnName() != null;
			}
			else if (elem.isFun())
			{
				result = elem.asFun().tryGetUfnName() != null;
			}
			else if (elem.isUserLink() || elem.isUserDefRel() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() || elem.isOther())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		/// <summary>
		/// Returns the UF expression data only for the UF expression variant; every other known
		/// variant gives null.
		/// </summary>
		public static UFExprData tryAsUFExpr(UFTreeData elem)
		{
			UFExprData result;
			
			if (elem.isUfExpr())
			{
				result = elem.asUfExpr();
			}
			else if (elem.isEntity() || elem.isAttr() || elem.isLink() || elem.isUserLink() || elem.isUserDefRel() || elem.isFun() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() || elem.isOther())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		/// <summary>
		/// Attributes, links, UF expressions and functions always count; an entity counts only when
		/// tryAsEntityParamKey gives null, that is when its kind is stack or other rather than
		/// param.
		/// </summary>
		public static bool isUFElem(UFTreeData elem)
		{
			bool result;
			
			if (elem.isAttr() || elem.isLink() || elem.isUfExpr() || elem.isFun())
			{
				result = true;
			}
			else if (elem.isEntity())
			{
				result = tryAsEntityParamKey(elem.asEntity()) == null;
			}
			else if (elem.isUserLink() || elem.isUserDefRel() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() || elem.isOther())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		/// <summary>
		/// Maps a tree node to a UFSchemaElem. Entity, attribute, link and UF expression nodes
		/// honour validOnly and may give null; user links, user-defined relations and functions are
		/// converted with no validity check. Both user links and user-defined relations become
		/// createUserdefRel, taken from the relation id and the ident respectively.
		/// </summary>
		public static elmevio.ufn.intf.types.UFSchemaElem tryAsSchemaElem(UFTreeData v, bool validOnly)
		{
			SelEntity e;
			elmevio.ufn.intf.types.UFSchemaElem result;
			
			if (v.isEntity()) 
			{
				e = v.asEntity();
				if (validOnly && (!e.getIsValid()))
				{
					result = null;
				}
				else
				{
					result = elmevio.ufn.intf.types.UFSchemaElem.createEntity(e.getEntity());
				}
			}
			else if (v.isAttr())
			{
				elmevio.odl.intf.types.erschema.EntityAttrRef uAttr = tryAsEntityAttrRef(v.asAttr(), validOnly);
				result = uAttr != null?elmevio.ufn.intf.types.UFSchemaElem.createAttr(uAttr):null;
			}
			else if (v.isLink())
			{
				UFLinkData link = v.asLink();
				// Only the target entity of the link is checked for validity; the source entity is
				// passed on as it is.
				elmevio.odl.intf.types.erschema.EntityRef to = tryAsEntityRef(link.getToEnt(), validOnly);
				result = to != null?elmevio.ufn.intf.types.UFSchemaElem.mkLink(link.getRelLink(), link.getFromEnt(), to):null;
			}
			else if (v.isUserLink())
			{
				result = elmevio.ufn.intf.types.UFSchemaElem.createUserdefRel(v.asUserLink().getUserDefRelId());
			}
			else if (v.isUserDefRel())
			{
				result = elmevio.ufn.intf.types.UFSchemaElem.createUserdefRel(v.asUserDefRel().getIdent());
			}
			else if (v.isUfExpr())
			{
				elmevio.odl.intf.types.erschema.EntityAttrRef attr = tryAsEntityAttrRef(v.asUfExpr().getAttrRef(), validOnly);
				result = attr != null?elmevio.ufn.intf.types.UFSchemaElem.createUfExpr(attr):null;
			}
			else if (v.isFun())
			{
				result = elmevio.ufn.intf.types.UFSchemaElem.createFun(v.asFun().getName());
			}
			else if (v.isFunField() || v.isValueParam() || v.isStackValue() || v.isOther())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(v);
			}
			return result;
		}
		
		public static bool isUserDefTable(UFTreeData v)
		{
			bool result;

		    if (v.isEntity())
			{
				result = v.asEntity().getIsUserDefTable();
			}
			else if (v.isAttr() || v.isLink() || v.isUserLink() || v.isUserDefRel() || v.isUfExpr() || v.isFun() || v.isFunField() || v.isValueParam() || v.isStackValue() || v.isOther())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(v);
			}
			return result;
		}
		
		/// <summary>
		/// Goes through tryAsSchemaElem, so validOnly applies, and yields the entity the node leads
		/// to: the entity itself, or a link's target. For example a link from A to B gives B's ref.
		/// </summary>
		public static elmevio.odl.intf.types.erschema.EntityRef tryAsEntitySel(UFTreeData treeData, bool validOnly)
		{
			elmevio.odl.intf.types.erschema.EntityRef result;
			elmevio.ufn.intf.types.UFSchemaElem elem = tryAsSchemaElem(treeData, validOnly);
			
			if (elem == null)
			{
				result = null;
			}
			else if (elem.isEntity())
			{
				result = elem.asEntity();
			}
			else if (elem.isLink())
			{
				result = elem.asLink().getTarget();
			}
			else if (elem.isAttr() || elem.isUfExpr() || elem.isUserdefRel() || elem.isFun())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		public static string tryAsUserDefRel(UFTreeData treeData)
		{
			string result;

			if (treeData.isEntity() || treeData.isAttr() || treeData.isLink())
			{
				result = null;
			}
			else if ((treeData.isUserLink()))
			{
				result = treeData.asUserLink().getUserDefRelId();
			}
			else if ((treeData.isUserDefRel()))
			{
				result = treeData.asUserDefRel().getIdent();
			}
			else if (treeData.isUfExpr() || treeData.isFun() || treeData.isFunField() || treeData.isValueParam() || treeData.isStackValue() || treeData.isOther())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(treeData);
			}
			return result;
		}
		
		public static bool isElemWithFormat(UFTreeData elem)
		{
			bool result;
			
			if (elem.isAttr() || elem.isUfExpr())
			{
				result = true;
			}
			else if (elem.isEntity() || elem.isLink() || elem.isUserLink() || elem.isUserDefRel() || elem.isFun() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() || elem.isOther())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		/// <summary>
		/// True only for function nodes whose return type isUnknown reports as unknown, which
		/// includes table return types.
		/// </summary>
		public static bool isFunUnknownRetType(UFTreeData elem)
		{
			bool result;
			UFTFunNd fnd = tryAsFunction(elem);
			
			if (fnd == null)
			{
				result = false;
			}
			else
			{
				result = isUnknown(fnd.getFunction().getReturnType());
			}
			return result;
		}
		
		public static UFTFunNd tryAsFunction(UFTreeData elem)
		{
			UFTFunNd result;
			
			if (elem.isFun())
			{
				result = elem.asFun();
			}
			else if (elem.isEntity() || elem.isLink() || elem.isUserLink() || elem.isUserDefRel() || elem.isAttr() || elem.isUfExpr() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() || elem.isOther())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		/// <summary>
		/// Table return types count as unknown here along with unknown ones, so isFunUnknownRetType
		/// is true for both; simple types give false.
		/// </summary>
		private static bool isUnknown(elmevio.odl.intf.types.erschema.ReturnType returnType)
		{
			bool result;
			
			if (returnType.isSimple())
			{
				result = false;
			}
			else if (returnType.isUnknown() || returnType.isTable())
			{
				result = true;
			}
			else
			{
				throw ocean.common.Err.errM(returnType);
			}
			return result;
		}
		
		/// <summary>
		/// Unlike isUnknown, only table return types give true; tryAsEntityOrFunRef relies on this.
		/// </summary>
		private static bool isTable(elmevio.odl.intf.types.erschema.ReturnType returnType)
		{
			bool result;
			
			if (returnType.isSimple() || returnType.isUnknown())
			{
				result = false;
			}
			else if (returnType.isTable())
			{
				result = true;
			}
			else
			{
				throw ocean.common.Err.errM(returnType);
			}
			return result;
		}
		
		/// <summary>
		/// Value parameters yield a value key when their kind is a param, entity nodes yield an
		/// entity key through tryAsEntityParamKey, and every other known variant gives null.
		/// </summary>
		public static elmevio.logic.intf.types.ODDLParamKey tryAsOddlParamKey(UFTreeData elem)
		{
			string param;
			elmevio.logic.intf.types.ODDLParamKey result;
			
			if (elem.isValueParam())
			{
				param = tryAsParam(elem.asValueParam().getKind());
				if (param == null)
				{
					result = null;
				}
				else
				{
					result = elmevio.logic.intf.types.ODDLParamKey.createValue(param);
				}
			}
			else if (elem.isEntity())
			{
				result = tryAsEntityParamKey(elem.asEntity());
			}
			
			else if (elem.isLink() || elem.isUserLink() || elem.isUserDefRel() || elem.isFun() || elem.isFunField() || elem.isAttr() || elem.isStackValue() || elem.isOther() || elem.isUfExpr())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		
		/// <summary>
		/// Stack and other kinds give null; only param kinds give their name.
		/// </summary>
		public static string tryAsParam(SelEntityKind kind)
		{
			string result;
			
			if (kind.isStack())
			{
				result = null;
			}
			else if (kind.isParam())
			{
				result = kind.asParam();
			}
			else if (kind.isOther())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			return result;
		}
		
		/// <summary>
		/// The kind decides: param entities give an entity key named by the param, stack and other
		/// kinds give null.
		/// </summary>
		public static elmevio.logic.intf.types.ODDLParamKey tryAsEntityParamKey(SelEntity entity)
		{
			SelEntityKind kind = entity.getKind();
			elmevio.logic.intf.types.ODDLParamKey result;
			
			if (kind.isStack() || kind.isOther())
			{
				result = null;
			}
			else if (kind.isParam())
			{
				result = elmevio.logic.intf.types.ODDLParamKey.createEntity(kind.asParam());
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			return result;
		}
		
		/// <summary>
		/// Prefers the entity found by tryAsEntitySel; failing that, a function node whose return
		/// type is a table yields an EntityRef built from the function's name, so a table function
		/// stands in for an entity. validOnly does not apply to the function branch.
		/// </summary>
		public static elmevio.odl.intf.types.erschema.EntityRef tryAsEntityOrFunRef(UFTreeData v, bool validOnly)
		{
			elmevio.odl.intf.types.erschema.EntityRef result;
			elmevio.odl.intf.types.erschema.EntityRef entity = tryAsEntitySel(v, validOnly);
			
			if (entity != null)
			{
				result = entity;
			}
			else
			{
				UFTFunNd fun = tryAsFunction(v);
				if (fun == null || (!isTable(fun.getFunction().getReturnType())))
				{
					result = null;
				}
				else
				{
					result = elmevio.odl.intf.types.erschema.EntityRef.create(fun.getName().getFn());
				}
			}
			return result;
		}
		
		/// <summary>
		/// An empty selection gives false, not true. Otherwise the loop returns false at the first
		/// element that fails isValid, e.g. [valid entity, invalid attribute] stops at i = 1; true
		/// only when every element passes.
		/// </summary>
		public static bool hasValidOnly(UFTreeDatas sel)
		{
			bool result;
			
			if (sel.size() == 0)
			{
				result = false;
			}
			else
			{
				for (int i = 0, n = sel.size(); i < n; i++)
				{
					UFTreeData elem = sel.@get(i);
					
					if (!isValid(elem))
					{
						result = false;
						return result;
					}
				}
				result = true;
			}
			return result;
		}
		
		
		/// <summary>
		/// Starts at true so that the variants with empty branches count as valid; only entities,
		/// attributes and UF expressions (through their attribute ref) read a validity flag, and an
		/// unmatched variant raises the error.
		/// </summary>
		private static bool isValid(UFTreeData elem)
		{
			bool result = true;
			
			if (elem.isEntity())
			{
				result = elem.asEntity().getIsValid();
			}
			else if (elem.isAttr())
			{
				result = elem.asAttr().getIsValid();
			}
			else if (elem.isLink())
			{
			}
			else if (elem.isUserLink())
			{
			}
			else if ((elem.isUserDefRel()))
			{
			}
			else if ((elem.isUfExpr()))
			{
				result = elem.asUfExpr().getAttrRef().getIsValid();
			}
			else if ((elem.isFun()))
			{
			}
			else if ((elem.isFunField()))
			{
			}
			else if ((elem.isValueParam()))
			{
			}
			else if ((elem.isStackValue()))
			{
			}
			else if ((elem.isOther()))
			{
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
	}
}
