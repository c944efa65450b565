/*
 * Implements UFNIntf as a facade with no fields of its own. Each method passes its arguments to a
 * static helper and returns that helper's result. Name lookups, edits of the name tables,
 * privilege checks and schema enrichment go to UFNImplHelpers, and conversion between the full and
 * compact schema goes to UFNCollections. Potential-expression extraction goes to
 * UFExprWizardHelper or to a UFPotExprExtractor. Only checkExpr reshapes its input before
 * delegating.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;
using ocean.common;

namespace elmevio.ufn.impl
{
	[JavaInterfaces("1;elmevio/ufn/intf/UFNIntf;")]
	public class UFNImpl : UFNIntf
	{
		/// <summary>
		/// The get- and tryGet- variants are separate helper calls, for example getEntityUFName and
		/// tryGetEntityUFName, so how they differ is decided in UFNImplHelpers.
		/// </summary>
		public virtual string getEntityUFName(UFNames ufn, EntityRef @ref)
		{
			string result = UFNImplHelpers.getEntityUFName(ufn, @ref);
			return result;
		}

		public virtual DefaultFields tryGetEntityUFFields(UFNames ufn, EntityRef @ref)
		{
			DefaultFields result = UFNImplHelpers.tryGetEntityUFFields(ufn, @ref);
			return result;
		}

		public virtual string getAttrUFName(UFNames ufn, EntityRef ent, AttrRef attr)
		{
			string result = UFNImplHelpers.getAttrUFName(ufn, ent, attr);
			return result;
		}

		public virtual string tryGetEntityUFName(UFNames ufn, EntityRef ent)
		{
			string result = UFNImplHelpers.tryGetEntityUFName(ufn, ent);
			return result;
		}

		public virtual string tryGetFunUFName(UFNames ufn, FunctionRef fun)
		{
			string result = UFNImplHelpers.tryGetFunUFName(ufn, fun);
			return result;
		}

		public virtual string tryGetAttrUFName(UFNames ufn, EntityRef entRef, AttrRef attrRef)
		{
			string result = UFNImplHelpers.tryGetAttrUFName(ufn, entRef, attrRef);
			return result;
		}

		/// <summary>
		/// The edit methods (setUFName, setEntityUFFields, removeUFName, removeUserDefEnt,
		/// addUFSInfo) return the UFSchema, UFNames or ODDLSchema that the helper produces rather
		/// than void.
		/// </summary>
		public virtual UFSchema setUFName(UFSchema ufs, UFSchemaElem elem, UFName name, ExprFormat exprFormat, DefaultFields fields)
		{
			UFSchema result = UFNImplHelpers.setUFName(ufs, elem, name, exprFormat, fields);
			return result;
		}

		public virtual UFNames setEntityUFFields(UFNames names, EntityRef ent, DefaultFields fields)
		{
			UFNames result = UFNImplHelpers.setEntityUFFields(names, ent, fields);
			return result;
		}

		public virtual UFName tryGetUFName(UFNames ufn, UFSchemaElem elem)
		{
			UFName result = UFNImplHelpers.tryGetUFName(ufn, elem);
			return result;
		}

		public virtual bool hasUFName(UFNames ufn, UFSchemaElem elem)
		{
			bool result = UFNImplHelpers.hasUFName(ufn, elem);
			return result;
		}

		public virtual string getLinkUFName(UFNames ufn, RelRef @ref, bool fwd)
		{
			string result = UFNImplHelpers.getLinkUFName(ufn, @ref, fwd);
			return result;
		}

		/// <summary>
		/// Two overloads: this one looks the link up through user-defined relations and a RelLink,
		/// while the next one uses a RelRef plus the fwd direction flag that getLinkUFName also
		/// takes.
		/// </summary>
		public virtual string tryGetLinkUFName(UFNames ufn, UFUserDefRelArray userDefRels, RelLink link)
		{
			string result = UFNImplHelpers.tryGetLinkUFName(ufn, userDefRels, link);
			return result;
		}

		public virtual string tryGetLinkUFName(UFNames ufn, RelRef @ref, bool fwd)
		{
			string result = UFNImplHelpers.tryGetLinkUFName(ufn, @ref, fwd);
			return result;
		}

		public virtual UFNames removeUFName(UFNames names, UFSchemaElem elem)
		{
			UFNames result = UFNImplHelpers.removeUFName(names, elem);
			return result;
		}

		public virtual ExprFormat getUFFormat(UFNames ufn, UFSchemaElem elem)
		{
			ExprFormat result = UFNImplHelpers.getUFFormat(ufn, elem);
			return result;
		}

		public virtual UFSchemaCompact compactify(UFSchema ufs)
		{
			// compactify and uncompactify are the two directions between UFSchema and
			// UFSchemaCompact, and both are handled in UFNCollections.
			UFSchemaCompact result = UFNCollections.compactify(ufs);
			return result;
		}

		public virtual UFSchema uncompactify(UFSchemaCompact ufc)
		{
			UFSchema result = UFNCollections.uncompactify(ufc);
			return result;
		}

		public virtual UFPotExprs extractPotExprs(RSQuery query, ERSchema er)
		{
			UFPotExprs result = UFExprWizardHelper.extractPotExprs(query, er);
			return result;
		}

		public virtual UFPotExpr tryExtract(ERSchema er, ValueExpr expr, QueryEnv env, EntityStack entityStack)
		{
			// A new UFPotExprExtractor is built over er on each call, so this class carries
			// nothing from one extraction to the next.
			UFPotExpr result = new UFPotExprExtractor(er).tryExtractFromStack(expr, env, entityStack);
			return result;
		}

		public virtual RelLinks tryGetLinksFromUFName(string linkName, UFNames ufn)
		{
			RelLinks result = UFNImplHelpers.tryGetLinksFromUFName(linkName, ufn);
			return result;
		}

		public virtual PrivilegeGroup tryGetGroup(SchemaPrivileges privilegesOrNull)
		{
			// The privilege checks take the PrivilegeGroup that tryGetGroup derives from
			// SchemaPrivileges and pass it straight through, null included, so null handling lives
			// in UFNImplHelpers.
			PrivilegeGroup result = UFNImplHelpers.tryGetGroup(privilegesOrNull);
			return result;
		}

		public virtual bool checkEntity(PrivilegeGroup privilegeGroupOrNull, EntityRef ent)
		{
			bool result = UFNImplHelpers.checkEntity(privilegeGroupOrNull, ent);
			return result;
		}

		public virtual bool checkAttr(PrivilegeGroup privilegeGroupOrNull, EntityRef ent, AttrRef attr)
		{
			bool result = UFNImplHelpers.checkAttr(privilegeGroupOrNull, ent, attr);
			return result;
		}

		public virtual bool checkFunction(PrivilegeGroup privilegeGroupOrNull, FunctionRef name)
		{
			bool result = UFNImplHelpers.checkFunction(privilegeGroupOrNull, name);
			return result;
		}

		public virtual bool checkExpr(PrivilegeGroup privilegeGroupOrNull, UFExpr expr, UFExprsIntf exprsIntf, ERSchema er)
		{
			// Unlike checkEntity and checkAttr, this method first has exprsIntf reduce the
			// expression to the entity and attribute references it uses under er, then checks all
			// of them in one checkEntityAttrs call.
			bool result = UFNImplHelpers.checkEntityAttrs(privilegeGroupOrNull, exprsIntf.extractEntityAttrRefs(er, expr));
			return result;
		}

		public virtual UFNames getEnhancedUFNames(UFSchema ufs)
		{
			UFNames result = UFNImplHelpers.getEnhancedUFNames(ufs);
			return result;
		}

		public virtual UFSchema removeUserDefEnt(UFSchema ufs, string name)
		{
			UFSchema result = UFNImplHelpers.removeUserDefEnt(ufs, name);
			return result;
		}

		public virtual ODDLSchema addUFSInfo(ODDLSchema sch, UFSchema ufSchema, bool sameServer)
		{
			ODDLSchema result = UFNImplHelpers.addUFSInfo(sch, ufSchema, sameServer);
			return result;
		}

		public virtual string getFunctionUFName(UFNames ufn, FunctionRef @ref)
		{
			// The public getFunctionUFName maps onto the helper's shorter getFunUFName, while
			// tryGetFunUFName keeps the same name on both sides.
			string result = UFNImplHelpers.getFunUFName(ufn, @ref);
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			global::System.Object obj = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Cloning yields the shallow copy made by base.MemberwiseClone, and ToString below
			// delegates to ObjectImpl.jloToString.
			object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
