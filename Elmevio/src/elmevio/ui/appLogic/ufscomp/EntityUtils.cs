using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.erschema.types;
using ocean.common;

namespace elmevio.ui.appLogic.ufscomp
{
	/// <summary>
	/// Lists what can be reached from one entity, as the field choosers show it: its attributes and
	/// user-defined expressions, and the relations leading to other entities. Entries the privilege
	/// group hides are left out; with cropToUFN so are attributes and relations that have no
	/// user-friendly name.
	/// </summary>
	public class EntityUtils
	{
		private readonly ERSchema er;
		private readonly UFNames ufn;
		private readonly ODDLIndex oddlIndex;
		private readonly bool hierarchySupport;
		private readonly PrivilegeGroup privilegeGroupOrNull;
		private readonly bool cropToUFN;
		private readonly UFNIntf ufnIntf;

		private EntityUtils(ERSchema er, UFNames ufn, ODDLIndex oddlIndex, bool hierarchySupport, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN)
		{
			this.er = er;
			this.ufn = ufn;
			this.oddlIndex = oddlIndex;
			this.hierarchySupport = hierarchySupport;
			this.privilegeGroupOrNull = privilegeGroupOrNull;
			this.cropToUFN = cropToUFN;
			this.ufnIntf = UFNFactory.create();
		}

		public static EntityUtils create(ERSchema er, UFNames ufn, ODDLIndex oddlIndex, bool hierarchySupport, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN)
		{
			EntityUtils result = new EntityUtils(er, ufn, oddlIndex, hierarchySupport, privilegeGroupOrNull, cropToUFN);
			return result;
		}

		public static EntityAttrOrExprArray getAttrOrExprArray(EntityRef entity, ERSchema er, UFNames ufn, ODDLIndex oddlIndex, bool hierarchySupport, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN)
		{
			EntityAttrOrExprArray result = create(er, ufn, oddlIndex, hierarchySupport, privilegeGroupOrNull, cropToUFN).getAttrOrExprArray(entity);
			return result;
		}

		public static EntityRelArray getEntityRelArray(EntityRef entity, ERSchema er, UFNames ufn, ODDLIndex oddlIndex, bool hierarchySupport, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN)
		{
			EntityRelArray result = create(er, ufn, oddlIndex, hierarchySupport, privilegeGroupOrNull, cropToUFN).getEntityRelArray(entity);
			return result;
		}

		/// <summary>
		/// The schema attributes come first, named by their user-friendly name or else by their
		/// key, then the entity's user-defined expressions, named like their attribute.
		/// </summary>
		public virtual EntityAttrOrExprArray getAttrOrExprArray(EntityRef entity)
		{
			EntityAttrOrExprArray result = EntityAttrOrExprArray.EMPTY;
			Entity entityDef = er.getEntities().tryGet(entity.getEntityName());
			if (entityDef != null)
			{
				RecAttrType.Entry[] attrs = entityDef.getAttr().getAll();
				for (int i = 0; i < attrs.Length; i++)
				{
					AttrRef attrRef = AttrRef.create(attrs[i].key);
					string ufName = ufnIntf.tryGetAttrUFName(ufn, entity, attrRef);
					if (!isToCrop(ufName) && ufnIntf.checkAttr(privilegeGroupOrNull, entity, attrRef))
					{
						string name = ufName != null ? ufName : attrRef.getKey();
						result = result.add(EntityAttrOrExpr.create(AttrRefOrValExpr.createAttr(attrRef), attrs[i].value.getType(), name));
					}
				}
			}
			UFExprs exprs = ufn.tryGetUfExprs();
			if (exprs != null)
			{
				for (int i = 0; i < exprs.size(); i++)
				{
					UFExpr expr = exprs.get(i);
					if (expr.getEntity().eq(entity) && ufnIntf.checkExpr(privilegeGroupOrNull, expr, UFNFactory.createUFExprs(), er))
					{
						// The expression carries its attribute key as its name, as a default field
						// of an entity stores it.
						string key = expr.getAttr().getKey();
						string ufName = ufnIntf.tryGetAttrUFName(ufn, entity, expr.getAttr());
						string name = ufName != null ? ufName : key;
						result = result.add(EntityAttrOrExpr.create(AttrRefOrValExpr.createExpr(ExprWithName.create(expr.getExpr(), key)), expr.getType(), name));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Schema relations are followed forward from their source entity and backward from their
		/// target; a relation is to-many when the quantity at the far end is many. User-defined
		/// relations follow, and with hierarchy support a self-referencing one is also offered as
		/// an iterating link.
		/// </summary>
		public virtual EntityRelArray getEntityRelArray(EntityRef entity)
		{
			EntityRelArray result = EntityRelArray.EMPTY;
			EntityIndex index = oddlIndex.getEntities().tryGet(entity.getEntityName());
			if (index != null)
			{
				result = addRels(result, index.getFromRels(), true);
				result = addRels(result, index.getToRels(), false);
			}
			UFUserDefRelArray userDefRels = ufn.tryGetUserDefRels();
			if (userDefRels != null)
			{
				for (int i = 0; i < userDefRels.size(); i++)
				{
					UserDefRel userDefRel = userDefRels.get(i).getRel();
					Relationship rel = userDefRel.getRel();
					if (!checkAccess(userDefRel))
					{
						continue;
					}
					if (rel.getEntFrom().eq(entity))
					{
						result = addUserDefRel(result, userDefRel, true);
					}
					if (rel.getEntTo().eq(entity))
					{
						result = addUserDefRel(result, userDefRel, false);
					}
				}
			}
			return result;
		}

		private EntityRelArray addRels(EntityRelArray result, RelRefs relRefs, bool forward)
		{
			for (int i = 0; i < relRefs.size(); i++)
			{
				RelRef relRef = relRefs.get(i);
				Relationship rel = er.getRels().tryGet(relRef.getRelName());
				// Relations missing from the schema, hidden far ends and, when cropping, relations
				// without a user-friendly name are skipped.
				if (rel == null || !ufnIntf.checkEntity(privilegeGroupOrNull, getTarget(rel, forward)) || isToCrop(ufnIntf.tryGetLinkUFName(ufn, relRef, forward)))
				{
					continue;
				}
				result = result.add(mkRel(RelLink.create(relRef, forward, null, false), rel, forward));
			}
			return result;
		}

		private EntityRelArray addUserDefRel(EntityRelArray result, UserDefRel userDefRel, bool forward)
		{
			Relationship rel = userDefRel.getRel();
			if (!ufnIntf.checkEntity(privilegeGroupOrNull, getTarget(rel, forward)))
			{
				return result;
			}
			result = result.add(mkRel(RelLink.create(RelRef.create(""), forward, userDefRel, false), rel, forward));
			if (hierarchySupport && rel.getEntFrom().eq(rel.getEntTo()))
			{
				result = result.add(mkRel(RelLink.create(RelRef.create(""), forward, userDefRel, true), rel, forward));
			}
			return result;
		}

		/// <summary>
		/// A user-defined relation is usable only if every joined column on both sides is readable.
		/// </summary>
		private bool checkAccess(UserDefRel userDefRel)
		{
			EntityRef ent1 = userDefRel.getRel().getEntFrom();
			EntityRef ent2 = userDefRel.getRel().getEntTo();
			EqConds conds = userDefRel.getEqConds();
			for (int i = 0; i < conds.size(); i++)
			{
				EqCond cond = conds.get(i);
				if (!ufnIntf.checkAttr(privilegeGroupOrNull, ent1, AttrRef.create(cond.getCol1())) || !ufnIntf.checkAttr(privilegeGroupOrNull, ent2, AttrRef.create(cond.getCol2())))
				{
					return false;
				}
			}
			return true;
		}

		private static EntityRel mkRel(RelLink link, Relationship rel, bool forward)
		{
			RelQty targetQty = forward ? rel.getQtyTo() : rel.getQtyFrom();
			EntityRef target = getTarget(rel, forward);
			EntityRel result;
			if (targetQty.isMany())
			{
				result = EntityRel.mkToMany(link, target);
			}
			else if (targetQty.isOne() || targetQty.isOneOrNone())
			{
				result = EntityRel.mkToOne(link, target);
			}
			else
			{
				throw Err.errM(targetQty);
			}
			return result;
		}

		private static EntityRef getTarget(Relationship rel, bool forward)
		{
			EntityRef result = forward ? rel.getEntTo() : rel.getEntFrom();
			return result;
		}

		private bool isToCrop(string ufNameOrNull)
		{
			bool result = cropToUFN && ufNameOrNull == null;
			return result;
		}
	}
}
