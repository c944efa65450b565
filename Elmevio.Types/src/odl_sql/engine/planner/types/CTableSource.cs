/*
 * Represents a planner table source as an immutable tagged union of four cases: a database table
 * (DbTable), a subcore named by a string, a table function (DbFunction), or an aggrExt carrying an
 * int. The private constructor stores an integer case tag from 0 to 3 together with a non-null
 * payload. Each create factory fixes the tag, and the mk factories first build the DbTable or
 * DbFunction payload. Callers test the case with an is method before calling the matching as
 * accessor, which fails through SchemaException.ensure on a tag mismatch. Equality compares tag
 * and payload, and the hash is computed once from both and then cached.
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
	// The value type elmevio.odl_sql.engine.planner.types.CTableSource.
	//----------------------------------------------------------------------------
	public class CTableSource : ImmObject
	{
		//--------------------------------------------------------------------------
		// Internal type for uninitialized members
		//--------------------------------------------------------------------------
		private const int TYPE_HASH = 1985539398;

		//--------------------------------------------------------------------------
		// Member variables
		//--------------------------------------------------------------------------
		private int hash;
		/// <summary>
		/// Case tag: 0 is dbTable, 1 is subcore, 2 is function and 3 is aggrExt. It decides which
		/// as accessor is valid and seeds the hash.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload for the current case, which is never null after construction. The int of aggrExt
		/// is boxed as java.lang.Integer so it fits this Object field.
		/// </summary>
		private readonly Object value;

		//--------------------------------------------------------------------------
		// Constructors
		//--------------------------------------------------------------------------
		private CTableSource(int variant, Object value)
		{
			// Zero marks the hash as not yet computed, and GetHashCode fills it on the first call.
			this.hash = 0;
			// A null payload is rejected here, so every case must carry a value, including a
			// subcore string.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static CTableSource createDbTable(DbTable value)
		{
			return new CTableSource(0, value);
		}
		public static CTableSource createSubcore(String value)
		{
			return new CTableSource(1, value);
		}
		public static CTableSource createFunction(DbFunction value)
		{
			return new CTableSource(2, value);
		}
		public static CTableSource createAggrExt(int value)
		{
			// Boxing lets the int share the Object field. asAggrExt unboxes it with intValue, and
			// eq compares the boxed values with Equals.
			return new CTableSource(3, new Integer(value));
		}
		//--------------------------------------------------------------------------
		// Other static factory functions
		//--------------------------------------------------------------------------
		public static CTableSource mkDbTable(EntityRef ent, String tableAlias, DbTableKind kind, Columns marks, bool singular, bool domainTable)
		{
			// Builds the DbTable payload from its parts and wraps it as case 0. The two flags are
			// passed through unchanged.
			return createDbTable(DbTable.create(ent, tableAlias, kind, marks, singular, domainTable));
		}
		public static CTableSource mkFunction(FunctionRef func, String functionAlias, CExprs args, Columns marks)
		{
			return createFunction(DbFunction.create(func, functionAlias, args, marks));
		}
		//--------------------------------------------------------------------------
		// Type safe accessors
		//--------------------------------------------------------------------------
		public virtual bool isDbTable()
		{
			return variant == 0;
		}
		public virtual DbTable asDbTable()
		{
			// Throws through SchemaException.ensure unless this is case 0, so the cast below never
			// sees another payload type.
			SchemaException.ensure(isDbTable());
			return (DbTable)value;
		}
		public virtual bool isSubcore()
		{
			return variant == 1;
		}
		public virtual String asSubcore()
		{
			SchemaException.ensure(isSubcore());
			return (String)value;
		}
		public virtual bool isFunction()
		{
			return variant == 2;
		}
		public virtual DbFunction asFunction()
		{
			SchemaException.ensure(isFunction());
			return (DbFunction)value;
		}
		public virtual bool isAggrExt()
		{
			return variant == 3;
		}
		public virtual int asAggrExt()
		{
			SchemaException.ensure(isAggrExt());
			return ((Integer)value).intValue();
		}
		public virtual void match()
		{
			// Checks the cases in tag order and returns at the first hit. Err.errM is thrown only
			// for a tag outside 0 to 3.
			if (isDbTable())
			{
				return;
			}
			if (isSubcore())
			{
				return;
			}
			if (isFunction())
			{
				return;
			}
			if (isAggrExt())
			{
				return;
			}
			throw ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			// Uses the same dispatch as match, but also calls the accessor for the case, which
			// repeats its ensure check and its cast on the payload.
			if (isDbTable())
			{
				asDbTable();
				return;
			}
			if (isSubcore())
			{
				asSubcore();
				return;
			}
			if (isFunction())
			{
				asFunction();
				return;
			}
			if (isAggrExt())
			{
				asAggrExt();
				return;
			}
			throw ocean.common.Err.errM(this);
		}
		//--------------------------------------------------------------------------
		// Methods from ImmObject
		//--------------------------------------------------------------------------
		public override String ToString()
		{
			// Renders the case name around the payload's own text. For example, createAggrExt(7)
			// gives aggrExt(7).
			if (isDbTable())
			{
				return "dbTable(" + asDbTable() + ")";
			}
			if (isSubcore())
			{
				return "subcore(" + asSubcore() + ")";
			}
			if (isFunction())
			{
				return "function(" + asFunction() + ")";
			}
			if (isAggrExt())
			{
				return "aggrExt(" + asAggrExt() + ")";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(CTableSource obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two sources are equal only when both tag and payload match, and the payloads are
			// compared with their own Equals.
			return variant == obj.variant && (value == null? obj.value == null : (obj.value != null && value.Equals(obj.value)));
		}
		public override bool Equals(Object obj)
		{
			return obj is CTableSource && eq((CTableSource)obj);
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the tag: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3
				// gives 1373. The same payload under different cases therefore starts from a
				// different value.
				int h = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					// String payloads are hashed with StringImpl.hashCode, and other payloads with
					// their own GetHashCode.
					h ^= value is String?com.ms.vjsharp.lang.StringImpl.hashCode((String)value):value.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed hash of zero is replaced by TYPE_HASH, so the stored value is never
				// zero and the cache check above holds on later calls.
				hash = (h != 0)? h : TYPE_HASH;
			}
			return hash;
		}
		//--------------------------------------------------------------------------
		// Cloning
		//--------------------------------------------------------------------------
		public new virtual Object MemberwiseClone()
		{
			// Exposes a public virtual clone that hides the protected Object.MemberwiseClone. The
			// result is the shallow copy from base.MemberwiseClone, which shares the payload and
			// carries over any cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
