/*
 * Describes an immutable planner value made of a string key, a DataType, a marked flag and a
 * CValueKind telling where the value comes from. create checks that key, type and kind are
 * non-null. Each set method returns a new CValue with one field replaced, so an instance is never
 * changed after construction. Equality compares all four fields in a fixed order, and the hash
 * mixes all four once and caches it. Both rely on the eq and GetHashCode of DataType and
 * CValueKind.
 */
using System;
using java.lang;
using schema.runtime.err;
using elmevio.odl.intf.types.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
namespace elmevio.odl_sql.engine.planner.types
{
	//============================================================================
	// The datatype type elmevio.odl_sql.engine.planner.types.CValue.
	//----------------------------------------------------------------------------
	public class CValue : ImmObject
	{
		//--------------------------------------------------------------------------
		// Internal type for uninitialized members
		//--------------------------------------------------------------------------
		private const int TYPE_HASH = 2000573166;

		//--------------------------------------------------------------------------
		// Member variables and accessors
		//--------------------------------------------------------------------------
		private int hash;
		/// <summary>
		/// The key is compared and hashed through StringImpl, not through the .NET string methods.
		/// </summary>
		private readonly String key;
		private readonly DataType type;
		private readonly bool marked;
		/// <summary>
		/// Holds the CValueKind case that says where this value comes from. CValueKind defines the
		/// six cases.
		/// </summary>
		private readonly CValueKind kind;

		//--------------------------------------------------------------------------
		// Constructors
		//--------------------------------------------------------------------------
		private CValue(String key, DataType type, bool marked, CValueKind kind)
		{
			// Zero means the hash has not been computed yet.
			this.hash = 0;
			this.key = key;
			this.type = type;
			this.marked = marked;
			this.kind = kind;
		}

		//--------------------------------------------------------------------------
		// Wither
		//--------------------------------------------------------------------------
		public static CValue create(String key, DataType type, bool marked, CValueKind kind)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(type != null);
			// A bool cannot be null, so this check for marked always passes.
			SchemaException.ensure(true);
			SchemaException.ensure(kind != null);
			return new CValue(key, type, marked, kind);
		}
		public virtual String getKey()
		{
			String val = key;
			return val;
		}
		public virtual DataType getType()
		{
			DataType val = type;
			return val;
		}
		public virtual bool getMarked()
		{
			bool val = marked;
			return val;
		}
		public virtual CValueKind getKind()
		{
			CValueKind val = kind;
			return val;
		}
		public virtual CValue setKey(String key)
		{
			SchemaException.ensure(key != null);
			return new CValue(key, type, marked, kind);
		}
		public virtual CValue setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return new CValue(key, type, marked, kind);
		}
		/// <summary>
		/// Returns a copy with the new flag. No real check is needed because every bool value is
		/// valid.
		/// </summary>
		public virtual CValue setMarked(bool marked)
		{
			SchemaException.ensure(true);
			return new CValue(key, type, marked, kind);
		}
		public virtual CValue setKind(CValueKind kind)
		{
			SchemaException.ensure(kind != null);
			return new CValue(key, type, marked, kind);
		}
		//--------------------------------------------------------------------------
		// Eq
		//--------------------------------------------------------------------------
		public override bool Equals(Object obj)
		{
			return obj is CValue && eq((CValue)obj);
		}
		public virtual bool eq(CValue obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in the order key, type, marked, kind, and the first mismatch
			// ends the comparison.
			return eqKey(this, obj) && eqType(this, obj) && eqMarked(this, obj) && eqKind(this, obj);
		}
		private static bool eqKey(CValue o1, CValue o2)
		{
			String v1 = o1.getKey();
			String v2 = o2.getKey();
			// create never lets key be null, so for built objects the result comes from
			// StringImpl.equals.
			return (v1 == null? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2)));
		}
		private static bool eqType(CValue o1, CValue o2)
		{
			DataType v1 = o1.getType();
			DataType v2 = o2.getType();
			return (v1 == null? v2 == null : (v2 != null && v1.eq(v2)));
		}
		private static bool eqMarked(CValue o1, CValue o2)
		{
			bool v1 = o1.getMarked();
			bool v2 = o2.getMarked();
			return v1 == v2;
		}
		private static bool eqKind(CValue o1, CValue o2)
		{
			CValueKind v1 = o1.getKind();
			CValueKind v2 = o2.getKind();
			return (v1 == null? v2 == null : (v2 != null && v1.eq(v2)));
		}
		//--------------------------------------------------------------------------
		// toString
		//--------------------------------------------------------------------------
		public override String ToString()
		{
			// Produces {key=<key>, type=<type>, marked=<flag>, kind=<kind>}, with kind shown
			// through CValueKind.ToString, for example kind=aggrExt.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("key").append("=");
			buf.append(getKey());
			buf.append(", ");
			buf.append("type").append("=");
			buf.append(getType());
			buf.append(", ");
			buf.append("marked").append("=");
			buf.append(getMarked());
			buf.append(", ");
			buf.append("kind").append("=");
			buf.append(getKind());
			buf.append("}");
			return buf.ToString();
		}
		//--------------------------------------------------------------------------
		// hashCode
		//--------------------------------------------------------------------------
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h;
				h = TYPE_HASH;
{
					// Each field's hash is offset by its own constant before the XOR. The key uses
					// StringImpl.hashCode so that it agrees with eqKey.
					h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
				}
{
					h ^= type.GetHashCode() + -605623158;
				}
{
					// The flag adds one of two fixed constants, so two values that differ only in
					// marked still hash differently.
					h ^= !marked? -1889197437 : 1889197436;
				}
{
					h ^= kind.GetHashCode() + -605906716;
				}
				// Zero is replaced by TYPE_HASH so that a stored hash never looks uncomputed.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		//--------------------------------------------------------------------------
		// Cloning
		//--------------------------------------------------------------------------
		public new virtual Object MemberwiseClone()
		{
			// Makes a shallow copy that shares type and kind and keeps any cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
