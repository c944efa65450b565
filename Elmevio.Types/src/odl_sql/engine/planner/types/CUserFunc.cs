/*
 * Holds an immutable call of a user function, made of a FunctionRef name and its CExprs arguments.
 * Instances come only from create, which rejects null parts. The set methods return a new instance
 * with one part replaced instead of changing this one. Equality compares both parts with their eq
 * methods, and the hash combines both parts once and caches it.
 */
using System;
using elmevio.odl.intf.types.erschema;
using schema.runtime.err;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
namespace elmevio.odl_sql.engine.planner.types
{
	//============================================================================
	// The datatype type elmevio.odl_sql.engine.planner.types.CUserFunc.
	//----------------------------------------------------------------------------
	public class CUserFunc : ImmObject
	{
		//--------------------------------------------------------------------------
		// Internal type for uninitialized members
		//--------------------------------------------------------------------------
		private const int TYPE_HASH = -1042606446;

		//--------------------------------------------------------------------------
		// Member variables and accessors
		//--------------------------------------------------------------------------
		private int hash;
		private readonly FunctionRef name;
		private readonly CExprs args;

		//--------------------------------------------------------------------------
		// Constructors
		//--------------------------------------------------------------------------
		private CUserFunc(FunctionRef name, CExprs args)
		{
			// The constructor does no checks of its own. Its only callers are create and the set
			// methods, and each of them ensures the parts it is given are non-null.
			this.hash = 0;
			this.name = name;
			this.args = args;
		}

		//--------------------------------------------------------------------------
		// Wither
		//--------------------------------------------------------------------------
		public static CUserFunc create(FunctionRef name, CExprs args)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(args != null);
			return new CUserFunc(name, args);
		}
		public virtual FunctionRef getName()
		{
			FunctionRef val = name;
			return val;
		}
		public virtual CExprs getArgs()
		{
			CExprs val = args;
			return val;
		}
		public virtual CUserFunc setName(FunctionRef name)
		{
			SchemaException.ensure(name != null);
			// Returns a new object that keeps the old args and leaves this one unchanged. The new
			// object's hash starts at zero and is recomputed when it is first needed.
			return new CUserFunc(name, args);
		}
		public virtual CUserFunc setArgs(CExprs args)
		{
			SchemaException.ensure(args != null);
			return new CUserFunc(name, args);
		}
		//--------------------------------------------------------------------------
		// Eq
		//--------------------------------------------------------------------------
		public override bool Equals(Object obj)
		{
			return obj is CUserFunc && eq((CUserFunc)obj);
		}
		public virtual bool eq(CUserFunc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Short-circuits, so args are compared only when the names are eq.
			return eqName(this, obj) && eqArgs(this, obj);
		}
		private static bool eqName(CUserFunc o1, CUserFunc o2)
		{
			FunctionRef v1 = o1.getName();
			FunctionRef v2 = o2.getName();
			// Objects from create never hold a null name, so for them this reduces to
			// FunctionRef.eq.
			return (v1 == null? v2 == null : (v2 != null && v1.eq(v2)));
		}
		private static bool eqArgs(CUserFunc o1, CUserFunc o2)
		{
			CExprs v1 = o1.getArgs();
			CExprs v2 = o2.getArgs();
			return (v1 == null? v2 == null : (v2 != null && v1.eq(v2)));
		}
		//--------------------------------------------------------------------------
		// toString
		//--------------------------------------------------------------------------
		public override String ToString()
		{
			// Produces text of the form {name=<name>, args=<args>}, using each part's own string
			// form.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("name").append("=");
			buf.append(getName());
			buf.append(", ");
			buf.append("args").append("=");
			buf.append(getArgs());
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
					// Each part's hash is offset by its own constant before the XOR. Because of
					// that, exchanging the two parts' hash values usually changes the result.
					h ^= name.GetHashCode() + -605825061;
				}
{
					h ^= args.GetHashCode() + -606196179;
				}
				// A zero result is replaced by TYPE_HASH so that a computed hash never looks like
				// the "not yet computed" marker.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		//--------------------------------------------------------------------------
		// Cloning
		//--------------------------------------------------------------------------
		public new virtual Object MemberwiseClone()
		{
			// Makes a shallow copy that shares name and args and keeps any cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
