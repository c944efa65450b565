/*
 * Immutable description of a column: a name string, a type-name string and a nullable flag.
 * create, setName and setTypeName check with SchemaException.ensure that the strings are non-null,
 * and every setter returns a new instance. Equality compares the strings with String.Equals and
 * the flag directly. GetHashCode hashes the strings through StringImpl.hashCode and caches the
 * combined value.
 */
using System;
namespace elmevio.odl_sql.sql.types
{

	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class ColMetadata : ImmObject
	{

		private const int TYPE_HASH = 1503234223;
		/// <summary>
		/// Cached hash; 0 means uncomputed, and a computed 0 is stored as TYPE_HASH.
		/// </summary>
		private int hash;

		private readonly System.String name;
		private readonly System.String typeName;
		private readonly bool isNullable;
		private ColMetadata(System.String name, System.String typeName, bool isNullable)
		{
			this.hash = 0;
			this.name = name;
			this.typeName = typeName;
			this.isNullable = isNullable;
		}
		public static ColMetadata create(System.String name, System.String typeName, bool isNullable)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(typeName != null);
			SchemaException.ensure(true);
			return new ColMetadata(name, typeName, isNullable);
		}
		public virtual System.String getName()
		{
			return name;
		}
		public virtual System.String getTypeName()
		{
			return typeName;
		}
		public virtual bool getIsNullable()
		{
			return isNullable;
		}
		public virtual ColMetadata setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new ColMetadata(name, typeName, isNullable);
		}
		public virtual ColMetadata setTypeName(System.String typeName)
		{
			SchemaException.ensure(typeName != null);
			return new ColMetadata(name, typeName, isNullable);
		}
		public virtual ColMetadata setIsNullable(bool isNullable)
		{
			SchemaException.ensure(true);
			return new ColMetadata(name, typeName, isNullable);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is ColMetadata) && (eq((ColMetadata) obj));
		}
		public virtual bool eq(ColMetadata obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if ((System.Object) (this) == (System.Object) (obj))
			{
				return true;
			}
			// Strings compare by String.Equals, which is ordinal and case-sensitive, so names that
			// differ only in case make unequal metadata.
			return eqName(this, obj) && eqTypeName(this, obj) && eqIsNullable(this, obj);
		}
		private static bool eqName(ColMetadata o1, ColMetadata o2)
		{
			System.String f1 = o1.getName();
			System.String f2 = o2.getName();
			// Two null names would count as equal, but create and setName check for non-null
			// first.
			return f1 == null?f2 == null:f2 != null && f1.Equals(f2);
		}
		private static bool eqTypeName(ColMetadata o1, ColMetadata o2)
		{
			System.String f1 = o1.getTypeName();
			System.String f2 = o2.getTypeName();
			return f1 == null?f2 == null:f2 != null && f1.Equals(f2);
		}
		private static bool eqIsNullable(ColMetadata o1, ColMetadata o2)
		{
			bool f1 = o1.getIsNullable();
			bool f2 = o2.getIsNullable();
			return f1 == f2;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("typeName=");
			sb.Append(getTypeName());
			sb.Append(", ");
			sb.Append("isNullable=");
			sb.Append(getIsNullable()?"true":"false");
			sb.Append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each string gets its own offset, so a name and a type name with the same text
				// still add different terms.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(typeName) + 2119075381;
				// The two flag constants are bitwise complements (~498726916 equals -498726917),
				// so toggling isNullable flips every bit of this term.
				h ^= (!isNullable?498726916:- 498726917);
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy; the strings and the cached hash carry over to the copy.
		/// </summary>
		virtual public new System.Object MemberwiseClone()
		{

			return  base.MemberwiseClone();
		}
	}
}
