using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.logic.intf.types
{
	/// <summary>
	/// Immutable cut command. The permanent flag is carried as given, and this type attaches no
	/// behaviour to it.
	/// </summary>
	public class CutCmd : ImmObject
	{
		private const int TYPE_HASH = 2029728696;
		
		
		private int hash = 0;
		
		private readonly String userId;
		
		private readonly ERSchema schema;

		private readonly bool permanent;
		
		private CutCmd(String userId, ERSchema schema, bool permanent)
		{
			this.userId = userId;
			this.schema = schema;
			this.permanent = permanent;
		}
		
		public static CutCmd create(String userId, ERSchema schema, bool permanent)
		{
			// userId and schema must be non-null, and permanent has no constraint.
			SchemaException.ensure(userId != null);
			SchemaException.ensure(schema != null);
			SchemaException.ensure(true);
			return new CutCmd(userId, schema, permanent);
		}
		
//trans <method name="getUserId" parent="Ball"/>
		public virtual String getUserId()
		{
			return userId;
		}
		
//trans <method name="getSchema" parent="Ball"/>
		public virtual ERSchema getSchema()
		{
			return this.schema;
		}
		
//trans <method name="getPermanent" parent="Ball"/>
		public virtual bool getPermanent()
		{
			return permanent;
		}
		
//trans <method name="setUserId" parent="Ball"/>
		public virtual CutCmd setUserId(String userId)
		{
			SchemaException.ensure(userId != null);
			return new CutCmd(userId, this.schema, permanent);
		}
		
//trans <method name="setSchema" parent="Ball"/>
		public virtual CutCmd setSchema(ERSchema schema)
		{
			SchemaException.ensure(schema != null);
			return new CutCmd(this.userId, schema, permanent);
		}

		//trans <method name="setPermanent" parent="Ball"/>
		public virtual CutCmd setPermanent(bool permanent)
		{
			SchemaException.ensure(true);
			return new CutCmd(this.userId, this.schema, permanent);
		}
		
//trans <method name="equals" parent="Ball"/>
		///<summary>
		///Indicates whether some other object is "equal to" this one.
		///</summary>
		public override bool Equals(System.Object obj)
		{
			return obj is CutCmd && eq((CutCmd) obj);
		}
		
//trans <method name="eq" parent="EqRelMth"/>
		public virtual bool eq(CutCmd obj)
		{
			return obj != null && (this == obj || eqUserId(this, obj) && eqSchema(this, obj)
				&& eqPermanent(this, obj));
		}
		
//trans <method name="eqUserId" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>userId</c> values are "equal".
		///</summary>
		private static bool eqUserId(CutCmd o1, CutCmd o2)
		{
			String v1 = o1.getUserId();
			String v2 = o2.getUserId();
			return v1 == null?v2 == null:v2 != null && String.Equals(v1, v2);
		}
		
//trans <method name="eqSchema" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>schema</c> values are "equal".
		///</summary>
		private static bool eqSchema(CutCmd o1, CutCmd o2)
		{
			ERSchema v1 = o1.getSchema();
			ERSchema v2 = o2.getSchema();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
//trans <method name="eqPermanent" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>permanent</c> values are "equal".
		///</summary>
		private static bool eqPermanent(CutCmd o1, CutCmd o2)
		{
			bool v1 = o1.getPermanent();
			bool v2 = o2.getPermanent();
			return v1 == v2;
		}
		
//trans <method name="ToString" parent="All"/>
		///<summary>
		///Returns a String that represents the value of this object.
		///</summary>
		public override String ToString()
		{
			// Output looks like {userId=u1, schema=..., permanent=True}, because a bool appends as
			// True or False.
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("userId=");
			sb.Append(getUserId());
			sb.Append(", ");
			sb.Append("schema=");
			sb.Append(getSchema());
			sb.Append(", ");
			sb.Append("permanent=");
			sb.Append(getPermanent());
			sb.Append("}");
			return sb.ToString();
		}
		
//trans <method name="hashCode" parent="All"/>
		///<summary>
		///Returns a hash code value for the object.
		///</summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				hash = TYPE_HASH;
				hash ^= (getUserId() != null)?(com.ms.vjsharp.lang.StringImpl.hashCode(getUserId()) + 2134472598):2134472598;
				hash ^= getSchema().GetHashCode() + 2062515953;
				// The two constants are bitwise complements (~1432209758 == -1432209759), so
				// flipping permanent changes every bit of this term.
				hash ^= getPermanent()?1432209758:-1432209759;
				// If the XOR lands on 0, it is replaced by TYPE_HASH, which keeps 0 free as the
				// "not computed" marker.
				hash = (hash != 0?hash:TYPE_HASH);
			}
			return hash;
		}

		public virtual new object MemberwiseClone()
		{
			// Shallow copy. The schema reference and the cached hash are shared with the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
