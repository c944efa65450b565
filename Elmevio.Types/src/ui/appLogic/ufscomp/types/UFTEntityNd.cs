/*
 * Describes one entity node as an immutable record of eight values: an EntityRef, an optional ufn
 * name, field, link, user-link and expression collections, and two flags. create checks every
 * reference except the name for null. Each setX returns a new instance that copies the other seven
 * values from the receiver, so the stored values never change after construction and only the
 * cached hash is filled in later. eq compares the values one by one in declaration order, and
 * GetHashCode folds the same eight values into a single cached code.
 */
using elmevio.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
namespace elmevio.ui.appLogic.ufscomp.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTEntityNd : ImmObject
	{
		private const int TYPE_HASH = 1762105852;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode relies on this.
		/// </summary>
		private int hash;
		private readonly EntityRef entity;
		/// <summary>
		/// The only reference field that may be null, since create and setUfnName both accept null
		/// for it.
		/// </summary>
		private readonly string ufnName;
		private readonly UFTFieldNds fields;
		private readonly UFTLinkNds links;
		private readonly UFTUserLinkNds userDefLinks;
		private readonly UFExprNds userDefExprs;
		/// <summary>
		/// Both flags take part in eq, ToString and GetHashCode like the reference fields, and each
		/// has a setter that copies everything else.
		/// </summary>
		private readonly bool isUserDefTable;
		private readonly bool isUFNOnly;
		private UFTEntityNd(EntityRef entity, string ufnName, UFTFieldNds fields, UFTLinkNds links, UFTUserLinkNds userDefLinks, UFExprNds userDefExprs, bool isUserDefTable, bool isUFNOnly)
		{
			this.hash = 0;
			this.entity = entity;
			this.ufnName = ufnName;
			this.fields = fields;
			this.links = links;
			this.userDefLinks = userDefLinks;
			this.userDefExprs = userDefExprs;
			this.isUserDefTable = isUserDefTable;
			this.isUFNOnly = isUFNOnly;
		}
		/// <summary>
		/// The entity and the four collection arguments must be non-null, while ufnNameOrNull may
		/// be null and the two flags are taken as given.
		/// </summary>
		public static UFTEntityNd create(EntityRef entity, string ufnNameOrNull, UFTFieldNds fields, UFTLinkNds links, UFTUserLinkNds userDefLinks, UFExprNds userDefExprs, bool isUserDefTable, bool isUFNOnly)
		{
			bool entityNotNull = entity != null;
			SchemaException.ensure(entityNotNull);
			bool fieldsNotNull = fields != null;
			SchemaException.ensure(fieldsNotNull);
			bool linksNotNull = links != null;
			SchemaException.ensure(linksNotNull);
			bool userDefLinksNotNull = userDefLinks != null;
			SchemaException.ensure(userDefLinksNotNull);
			bool userDefExprsNotNull = userDefExprs != null;
			SchemaException.ensure(userDefExprsNotNull);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			UFTEntityNd result = new UFTEntityNd(entity, ufnNameOrNull, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		public virtual EntityRef getEntity()
		{
			EntityRef result = entity;
			return result;
		}
		/// <summary>
		/// Returns null when the node was built without a name, so callers must handle that case.
		/// </summary>
		public virtual string tryGetUfnName()
		{
			string result = ufnName;
			return result;
		}
		public virtual UFTFieldNds getFields()
		{
			UFTFieldNds result = fields;
			return result;
		}
		public virtual UFTLinkNds getLinks()
		{
			UFTLinkNds result = links;
			return result;
		}
		public virtual UFTUserLinkNds getUserDefLinks()
		{
			UFTUserLinkNds result = userDefLinks;
			return result;
		}
		public virtual UFExprNds getUserDefExprs()
		{
			UFExprNds result = userDefExprs;
			return result;
		}
		public virtual bool getIsUserDefTable()
		{
			bool result = isUserDefTable;
			return result;
		}
		public virtual bool getIsUFNOnly()
		{
			bool result = isUFNOnly;
			return result;
		}
		/// <summary>
		/// Every setter goes through the private constructor, so the copy starts with hash 0 and
		/// computes its own code.
		/// </summary>
		public virtual UFTEntityNd setEntity(EntityRef entity)
		{
			bool notNull = entity != null;
			SchemaException.ensure(notNull);
			UFTEntityNd result = new UFTEntityNd(entity, ufnName, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		/// <summary>
		/// Unlike the other reference setters this one accepts null, which clears the name on the
		/// copy.
		/// </summary>
		public virtual UFTEntityNd setUfnName(string ufnNameOrNull)
		{
			UFTEntityNd result = new UFTEntityNd(entity, ufnNameOrNull, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		public virtual UFTEntityNd setFields(UFTFieldNds fields)
		{
			bool notNull = fields != null;
			SchemaException.ensure(notNull);
			UFTEntityNd result = new UFTEntityNd(entity, ufnName, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		public virtual UFTEntityNd setLinks(UFTLinkNds links)
		{
			bool notNull = links != null;
			SchemaException.ensure(notNull);
			UFTEntityNd result = new UFTEntityNd(entity, ufnName, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		public virtual UFTEntityNd setUserDefLinks(UFTUserLinkNds userDefLinks)
		{
			bool notNull = userDefLinks != null;
			SchemaException.ensure(notNull);
			UFTEntityNd result = new UFTEntityNd(entity, ufnName, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		public virtual UFTEntityNd setUserDefExprs(UFExprNds userDefExprs)
		{
			bool notNull = userDefExprs != null;
			SchemaException.ensure(notNull);
			UFTEntityNd result = new UFTEntityNd(entity, ufnName, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		public virtual UFTEntityNd setIsUserDefTable(bool isUserDefTable)
		{
			SchemaException.ensure(true);
			UFTEntityNd result = new UFTEntityNd(entity, ufnName, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		public virtual UFTEntityNd setIsUFNOnly(bool isUFNOnly)
		{
			SchemaException.ensure(true);
			UFTEntityNd result = new UFTEntityNd(entity, ufnName, fields, links, userDefLinks, userDefExprs, isUserDefTable, isUFNOnly);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is UFTEntityNd && eq(((UFTEntityNd)obj));
			return result;
		}
		/// <summary>
		/// Returns false for null and true for the same reference without checking any fields.
		/// Otherwise the &amp;&amp; chain stops at the first field that differs, in the order
		/// entity, name, fields, links, user links, expressions, then the two flags.
		/// </summary>
		public virtual bool eq(UFTEntityNd obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					if (eqEntity(this, obj) && eqUfnName(this, obj) && eqFields(this, obj) && eqLinks(this, obj) && eqUserDefLinks(this, obj) && eqUserDefExprs(this, obj) && eqIsUserDefTable(this, obj) && eqIsUFNOnly(this, obj))
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}
		private static bool eqEntity(UFTEntityNd o1, UFTEntityNd o2)
		{
			EntityRef value1 = o1.getEntity();
			EntityRef value2 = o2.getEntity();
			bool result = value1 == null && value2 == null || value1 != null && value2 != null && value1.eq(value2);
			return result;
		}
		/// <summary>
		/// Two nameless nodes count as equal here, while a named node never equals a nameless one;
		/// names are compared with StringImpl.equals.
		/// </summary>
		private static bool eqUfnName(UFTEntityNd o1, UFTEntityNd o2)
		{
			string value1 = o1.tryGetUfnName();
			string value2 = o2.tryGetUfnName();
			bool result = value1 == null && value2 == null || value1 != null && value2 != null && StringImpl.equals(value1, value2);
			return result;
		}
		private static bool eqFields(UFTEntityNd o1, UFTEntityNd o2)
		{
			UFTFieldNds value1 = o1.getFields();
			UFTFieldNds value2 = o2.getFields();
			bool result = value1 == null && value2 == null || value1 != null && value2 != null && value1.eq(value2);
			return result;
		}
		private static bool eqLinks(UFTEntityNd o1, UFTEntityNd o2)
		{
			UFTLinkNds value1 = o1.getLinks();
			UFTLinkNds value2 = o2.getLinks();
			bool result = value1 == null && value2 == null || value1 != null && value2 != null && value1.eq(value2);
			return result;
		}
		private static bool eqUserDefLinks(UFTEntityNd o1, UFTEntityNd o2)
		{
			UFTUserLinkNds value1 = o1.getUserDefLinks();
			UFTUserLinkNds value2 = o2.getUserDefLinks();
			bool result = value1 == null && value2 == null || value1 != null && value2 != null && value1.eq(value2);
			return result;
		}
		private static bool eqUserDefExprs(UFTEntityNd o1, UFTEntityNd o2)
		{
			UFExprNds value1 = o1.getUserDefExprs();
			UFExprNds value2 = o2.getUserDefExprs();
			bool result = value1 == null && value2 == null || value1 != null && value2 != null && value1.eq(value2);
			return result;
		}
		/// <summary>
		/// Flags are compared by value, and there is no null case because bool cannot be null.
		/// </summary>
		private static bool eqIsUserDefTable(UFTEntityNd o1, UFTEntityNd o2)
		{
			bool value1 = o1.getIsUserDefTable();
			bool value2 = o2.getIsUserDefTable();
			bool result = value1 == value2;
			return result;
		}
		private static bool eqIsUFNOnly(UFTEntityNd o1, UFTEntityNd o2)
		{
			bool value1 = o1.getIsUFNOnly();
			bool value2 = o2.getIsUFNOnly();
			bool result = value1 == value2;
			return result;
		}
		/// <summary>
		/// Lists all eight values in declaration order inside braces, each written as name=value
		/// and separated by a comma and a space.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("entity=");
			sb.append(getEntity());
			sb.append(", ");
			sb.append("ufnName=");
			sb.append(tryGetUfnName());
			sb.append(", ");
			sb.append("fields=");
			sb.append(getFields());
			sb.append(", ");
			sb.append("links=");
			sb.append(getLinks());
			sb.append(", ");
			sb.append("userDefLinks=");
			sb.append(getUserDefLinks());
			sb.append(", ");
			sb.append("userDefExprs=");
			sb.append(getUserDefExprs());
			sb.append(", ");
			sb.append("isUserDefTable=");
			sb.append(getIsUserDefTable());
			sb.append(", ");
			sb.append("isUFNOnly=");
			sb.append(getIsUFNOnly());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each value's hash plus a per-field constant, in
		/// declaration order. A null name contributes only its constant, and each flag contributes
		/// one of two fixed constants chosen by its value. The result is stored in hash, with 0
		/// swapped for TYPE_HASH so a later call does not take it for an empty cache. Equal nodes
		/// get equal codes only if the nested collections hash consistently with their eq.
		/// </summary>
		public override int GetHashCode()
		{
			int code;
			if (hash == 0)
			{
				code = TYPE_HASH;
				code ^= entity.GetHashCode() + 1672228147;
				code ^= ufnName != null ? StringImpl.hashCode(ufnName) + 1379224792 : 1379224792;
				code ^= fields.GetHashCode() + 1695795209;
				code ^= links.GetHashCode() + -1602315159;
				code ^= userDefLinks.GetHashCode() + 1423571183;
				code ^= userDefExprs.GetHashCode() + 1417555540;
				code ^= !isUserDefTable ? -1721221967 : 1721221966;
				code ^= !isUFNOnly ? 1273771664 : -1273771665;
				hash = code != 0 ? code : TYPE_HASH;
			}
			int result = hash;
			return result;
		}
	}
}
