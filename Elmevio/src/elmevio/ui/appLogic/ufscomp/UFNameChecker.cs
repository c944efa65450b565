/*
 * Decides whether a proposed name for a user-defined schema element is free, comparing it with the
 * base ER schema and with the user-defined names in UFNames. relsOK checks a relationship link
 * name at the end chosen by direction. nameOK applies a rule per element kind and always accepts
 * expressions, user-defined relationships and links.
 */
using System;

using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using ocean.common;

namespace elmevio.ui.appLogic.ufscomp
{
	/**
	 <p>Description: This class checks name UNIQUENESS. </p>
	 */
	public class UFNameChecker
	{
		/// <summary>
		/// The forward name is checked at the relationship's own start entity, and the backward
		/// name at its other end. The name for the chosen side must be non-null.
		/// </summary>
		public static bool relsOK(elmevio.ufn.intf.types.UFRelLink ufLink, elmevio.odl.intf.types.erschema.ERSchema erSchema, UFNames ufNames, String nameFwdOrNull, String nameBkwOrNull, bool fwd)
		{
			bool ret;
			if (fwd) {
				Err.ensure(nameFwdOrNull != null);
				ret = UFNHelpers.isLinkOK(
					erSchema.getRels(),
					ufNames, getStart(ufLink), nameFwdOrNull);
			} else {
				Err.ensure(nameBkwOrNull != null);
				ret = UFNHelpers.isLinkOK(
					erSchema.getRels(),
					ufNames, getTarget(ufLink), nameBkwOrNull);
			}//if
			return ret;
		}
		
		/// <summary>
		/// For a link that traverses its relationship backwards, the link's target is the
		/// relationship's start.
		/// </summary>
		private static elmevio.odl.intf.types.erschema.EntityRef getStart(elmevio.ufn.intf.types.UFRelLink ufLink) {
			return
				(ufLink.getRelLink().getForward() ? ufLink.getStart() : ufLink.getTarget());
		}

		private static elmevio.odl.intf.types.erschema.EntityRef getTarget(elmevio.ufn.intf.types.UFRelLink ufLink) {
			return
				(ufLink.getRelLink().getForward() ? ufLink.getTarget() : ufLink.getStart());
		}

		public static bool nameOK(
			UFSchemaElem ufElem,
			elmevio.odl.intf.types.erschema.ERSchema erSchema, UFNames ufNames,
			String name
			)
		{
			if (ufElem.isEntity())
			{
				elmevio.odl.intf.types.erschema.EntityRef ent = ufElem.asEntity();
				elmevio.odl.intf.types.erschema.Entity e =
					erSchema.getEntities().tryGet(name);
				// A base entity with this name blocks it, unless the element is that same entity
				// keeping its own name.
				if (e != null && !name.Equals(ent.getEntityName()))
				{
					return false;
				}
				UFEntityArray k = ufNames.getEnt().getByName().tryGet(name);
				// If user-defined entities use the name, it passes only when exactly one does and
				// that one is this entity.
				if (k == null || k.size() == 0) return true;
				return hasName(k, ent);
			}
			else if (ufElem.isAttr())
			{
				elmevio.odl.intf.types.erschema.EntityAttrRef attr = ufElem.asAttr();
				elmevio.odl.intf.types.erschema.Entity e =
					erSchema.getEntities().tryGet(
						attr.getEntity().getEntityName());
				if (e != null)
				{
					elmevio.odl.intf.types.erschema.FieldAttrType at =
						e.getAttr().tryGet(name);
					// A base attribute of the same entity with this name blocks it, unless it is
					// the attribute being renamed.
					if (at != null && !attr.getAttr().getKey().Equals(name))
					{
						return false;
					}
				}
				return !
					hasName(
						ufNames.getAttr().
							getByName().tryGet(name),
						   attr.getEntity(),
						   attr.getAttr());
			}
			else if (ufElem.isUfExpr())
			{
				return true;
			}
			else if (ufElem.isUserdefRel() || ufElem.isLink())
			{
				return true;
			}
			else if (ufElem.isFun())
			{
				elmevio.odl.intf.types.erschema.FunctionRef fun = ufElem.asFun();
				elmevio.odl.intf.types.erschema.Function e =
					erSchema.getFunctions().tryGet(name);
				if (e != null && !name.Equals(fun.getFn()))
				{
					return false;
				}
				
				UFFunArrayDictElem ufun =
					ufNames.getFun().getByName().tryGet(name);
				// Same rule as for entities: it passes when no user-defined function has the name,
				// or when exactly one has it and that one is this function.
				if (ufun == null || ufun.getVal().size()==0) return true;
				return hasName(ufun, fun);
			}
			else
			{
				throw Err.errM(ufElem);
			}
		}

		private static bool hasName(UFFunArrayDictElem fun,
			elmevio.odl.intf.types.erschema.FunctionRef funRef)
		{
			int i = fun.getVal().size();
			if (i != 1)
			{
				return false;
			}
			return fun.getVal().get(0).getFn().eq(funRef);
		}

		private static bool hasName(UFEntityArray ent,
			elmevio.odl.intf.types.erschema.EntityRef @ref)
		{
			int i = ent.size();
			if (i != 1)
			{
				return false;
			}
			return ent.get(0).getEnt().eq(@ref);
		}

		/// <summary>
		/// True means a clash, that is, an entry on the given entity with a different attribute. A
		/// null array or no such entry gives false.
		/// </summary>
		private static bool hasName(UFAttrArray attrArrayOrNull,
			elmevio.odl.intf.types.erschema.EntityRef ent,
			elmevio.odl.intf.types.erschema.AttrRef @ref)
		{
			if (attrArrayOrNull == null)
			{
				return false;
			}
			int i = attrArrayOrNull.size();
			for (int j = 0; j < i; j++)
			{
				UFAttrName an = attrArrayOrNull.get(j);
				if (an.getEnt().eq(ent) &&
					!an.getAttr().eq(@ref)
					)
				{
					return true;
				}
			}
			return false;
		}
	}
}
