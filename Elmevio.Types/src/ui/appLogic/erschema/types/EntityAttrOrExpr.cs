/*
 * Immutable value types for an entity attribute whose source is an AttrRefOrValExpr rather than a
 * plain attribute reference. Each EntityAttrOrExpr also carries a data type and a display name,
 * and EntityAttrOrExprArray keeps an ordered list of them on top of ObjectArray. Set methods and
 * list edits never alter the receiver; they build and return a fresh object. Equality and hashing
 * both use all three fields, and the hash is computed once and then cached.
 */
using java.lang;
namespace elmevio.ui.appLogic.erschema.types
{
	using System;

	using elmevio.odl.intf.types.datatypes;
	using schema.runtime.@internal.datatypes;
	using ocean.common;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	#region --- EntityAttrOrExpr (Immutable object) ---
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrOrExpr
		// Description *******************************************
		// EntityAttrOrExpr value-class
		//
		// Class Init (Constructors) *****************************
		: ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the cached value used whenever the mixed hash comes out
		/// as 0.
		/// </summary>
		private const int TYPE_HASH = -723901396;
		/// <summary>
		/// Lazy hash cache where 0 means not yet computed. GetHashCode therefore never stores 0
		/// here.
		/// </summary>
		private int hash = 0;
        private readonly AttrRefOrValExpr attrOrExpr;
		private readonly DataType type;
		private readonly string name;

		/// <summary>
		/// The only public way to build an instance, because the constructor is private.
		/// attrOrExpr, type and name each pass SchemaException.ensure before use.
		/// </summary>
		public static EntityAttrOrExpr create(AttrRefOrValExpr attrOrExpr, DataType type, string name)
		{
			SchemaException.ensure(attrOrExpr != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(name != null);
			return new EntityAttrOrExpr(attrOrExpr, type, name);
		}

		private EntityAttrOrExpr(AttrRefOrValExpr attrOrExpr, DataType type, string name)
		{
			this.attrOrExpr = attrOrExpr;
			this.type = type;
			this.name = name;
		}

		// Property *********************************************

		public virtual AttrRefOrValExpr getAttrOrExpr()
		{
			return attrOrExpr;
		}
		public virtual DataType getType()
		{
			return type;
		}
		public virtual string getName()
		{
			return name;
		}
		/// <summary>
		/// Returns a new object that differs only in attrOrExpr. setType and setName follow the
		/// same pattern, and the receiver keeps its fields and cached hash.
		/// </summary>
		public virtual EntityAttrOrExpr setAttrOrExpr(AttrRefOrValExpr attrOrExpr)
		{
			SchemaException.ensure(attrOrExpr != null);
			return new EntityAttrOrExpr(attrOrExpr, type, name);
		}
		public virtual EntityAttrOrExpr setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return new EntityAttrOrExpr(attrOrExpr, type, name);
		}
		public virtual EntityAttrOrExpr setName(string name)
		{
			SchemaException.ensure(name != null);
			return new EntityAttrOrExpr(attrOrExpr, type, name);
		}

		// Query *************************************************

		public override bool Equals(System.Object obj)
		{
			return (obj is EntityAttrOrExpr && eq((EntityAttrOrExpr) obj));
		}
		public virtual bool eq(EntityAttrOrExpr obj)
		{
			// The same instance is equal without further checks. Otherwise attrOrExpr and type are
			// compared by their eq and name by string Equals, and all three must match.
			return obj != null && (this == obj || (eqAttrOrExpr(this, obj) && eqType(this, obj) && eqName(this, obj)));
		}
		private static bool eqAttrOrExpr(EntityAttrOrExpr o1, EntityAttrOrExpr o2)
		{
			AttrRefOrValExpr /*?*/ a = o1.getAttrOrExpr();
			AttrRefOrValExpr /*?*/ b = o2.getAttrOrExpr();
			// Null equals only null, which keeps these comparisons total even though the factory
			// and setters never let a null field through.
			return a == null ? (b == null) : (b != null && a.eq(b));
		}
		private static bool eqType(EntityAttrOrExpr o1, EntityAttrOrExpr o2)
		{
			DataType /*?*/ a = o1.getType();
            DataType /*?*/ b = o2.getType();
			return a == null ? (b == null) : (b != null && a.eq(b));
		}
		private static bool eqName(EntityAttrOrExpr o1, EntityAttrOrExpr o2)
		{
			string /*?*/ a = o1.getName();
			string /*?*/ b = o2.getName();
			return a == null ? (b == null) : (b != null && a.Equals(b));
		}

		// toString **********************************************

		public override string ToString ()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("attrOrExpr=");
			b.append((System.Object) getAttrOrExpr());
			b.append(", ");
			b.append("type=");
			b.append((System.Object) getType());
			b.append(", ");
			b.append("name=");
			b.append(getName());
			b.append("}");
			return b.ToString();
		}

		/// <summary>
		/// Equals relies on eq for attrOrExpr and type, but the hash uses their GetHashCode. The
		/// two agree only if those types hash equal values alike.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// XORs in the attrOrExpr hash under its own offset. The type and name lines reuse
				// the same offsets EntityAttr uses for those fields.
				h ^= (1875149081 + attrOrExpr.GetHashCode());
				h ^= (-605623158 + type.GetHashCode());
				// The name is hashed with the J# string hash rather than
				// System.String.GetHashCode.
				h ^= (-605825061 + com.ms.vjsharp.lang.StringImpl.hashCode(name));
				// A 0 result is swapped for TYPE_HASH so the cache is not mistaken for empty and
				// recomputed on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
	#endregion

	#region --- EntityAttrOrExpr array ---
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrOrExprArray : ImmObject
	{
		/// <summary>
		/// Readonly backing list. Each change wraps what ObjectArray returns in a new
		/// EntityAttrOrExprArray and leaves this field as it was.
		/// </summary>
		private readonly ObjectArray arr;

		public EntityAttrOrExprArray() : this(ObjectArray.ZERO)
		{
		}
		private EntityAttrOrExprArray(ObjectArray arr)
		{
			this.arr = arr;
		}
				
        /// <summary>
        /// Shared empty list built from ObjectArray.ZERO, with size 0.
        /// </summary>
        public static readonly EntityAttrOrExprArray EMPTY = new EntityAttrOrExprArray();

		public virtual bool eq(EntityAttrOrExprArray obj)
		{
			// Equality is delegated entirely to ObjectArray.Equals on the two backing lists.
			return (arr.Equals(obj.arr));
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is EntityAttrOrExprArray && eq((EntityAttrOrExprArray) obj));
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual EntityAttrOrExprArray add(EntityAttrOrExpr elem)
		{
			// Nulls are refused by add, put and insert, so every element reachable through get was
			// checked non-null on the way in.
			SchemaException.ensure (elem != null);
			return new EntityAttrOrExprArray(this.arr.add(elem));
		}
		
		public virtual EntityAttrOrExprArray put(int i, EntityAttrOrExpr elem)
		{
			SchemaException.ensure (elem != null);
			return new EntityAttrOrExprArray(this.arr.put(i, elem));
		}

        public virtual EntityAttrOrExprArray insert(int pos, EntityAttrOrExpr elem)
		{
			SchemaException.ensure (elem != null);
			return new EntityAttrOrExprArray(this.arr.insert(pos, elem));
		}

		public virtual EntityAttrOrExprArray remove(int index)
		{
			return new EntityAttrOrExprArray(this.arr.remove(index));
		}

        public virtual EntityAttrOrExprArray move(int oldpos, int newpos)
        {
            return new EntityAttrOrExprArray(this.arr.move(oldpos, newpos));
        }

		/// <summary>
		/// Adds obj's elements in order through add, one new list per element. [x].concat([y, z])
		/// goes through [x, y] and ends at [x, y, z]. An empty obj leaves this unchanged.
		/// </summary>
		public virtual EntityAttrOrExprArray concat(EntityAttrOrExprArray obj)
		{
			EntityAttrOrExprArray s = this;
			for (int i = 0; i < obj.size(); i++)
			{
				s = s.add(obj.get(i));
			}
			return s;
		}

		public virtual EntityAttrOrExpr get(int ix)
		{
			// The cast holds because only EntityAttrOrExpr values enter through add, put and
			// insert.
			EntityAttrOrExpr /*!*/ s = (EntityAttrOrExpr) arr.get(ix);
			return s;
		}

		public virtual int find(EntityAttrOrExpr elem)
		{
			return arr.find(elem);
		}

		// toString **********************************************

		public override string ToString ()
		{
			// Builds "[" and the elements' ToString joined by ", ", then "]". Three elements give
			// "[e0, e1, e2]" and an empty list gives "[]".
			StringBuffer b = new StringBuffer();
			b.append("[");
			for (int i = 0; i < size(); i++)
			{
				b.append((System.Object) get(i));
				if (i < size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
	#endregion
}
