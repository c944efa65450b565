/*
 * Immutable value types for entity attributes: EntityAttr pairs an attribute reference with a data
 * type and a name, and EntityAttrArray holds an ordered list of them on top of ObjectArray.
 * Neither type is changed once built: set methods and list edits return a new object and leave the
 * receiver as it was. Equality checks every field through its own eq or Equals. Hash codes come
 * from the same fields and are cached after the first call.
 */
using java.lang;	
namespace elmevio.ui.appLogic.erschema.types
{
	using System;
    using elmevio.odl.intf.types.datatypes;
	using elmevio.odl.intf.types.erschema;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using ocean.common;
	using schema.runtime.datatypes;
	
	#region --- EntityAttr (Immutable object) ---
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttr
		// Description *******************************************
		// EntityAttr value-class
		//
		// Class Init (Constructors) *****************************
		: ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the cached value used when the combined hash comes out as
		/// 0.
		/// </summary>
		private const int TYPE_HASH = 509895828;
		/// <summary>
		/// Lazy hash cache where 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash = 0;
		private readonly AttrRef @ref;
		private readonly DataType type;
		private readonly string name;
		
		/// <summary>
		/// The constructor is private, so this is the only way callers can build an instance. Each
		/// argument goes through SchemaException.ensure first.
		/// </summary>
		public static EntityAttr create(AttrRef @ref, DataType type, string name)
		{
			SchemaException.ensure(@ref != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(name != null);
			return new EntityAttr(@ref, type, name);
		}

		private EntityAttr(AttrRef @ref, DataType type, string name)
		{
			this.@ref = @ref;
			this.type = type;
			this.name = name;
		}

		// Property *********************************************

		public virtual AttrRef getRef()
		{
			return @ref;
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
		/// setRef, setType and setName each return a copy with one field replaced. The receiver and
		/// its cached hash stay untouched, so code holding the old value sees no change.
		/// </summary>
		public virtual EntityAttr setRef(AttrRef @ref)
		{
			SchemaException.ensure(@ref != null);
			return new EntityAttr(@ref, type, name);
		}
		public virtual EntityAttr setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return new EntityAttr(@ref, type, name);
		}
		public virtual EntityAttr setName(string name)
		{
			SchemaException.ensure(name != null);
			return new EntityAttr(@ref, type, name);
		}

		// Query *************************************************

		public override bool Equals(System.Object obj)
		{
			return (obj is EntityAttr && eq((EntityAttr) obj));
		}
		public virtual bool eq(EntityAttr obj)
		{
			// Reference equality skips the field checks. Otherwise ref and type must match by
			// their own eq, and name must match by string Equals.
			return obj != null && (this == obj || (eqRef(this, obj) && eqType(this, obj) && eqName(this, obj)));
		}
		private static bool eqRef(EntityAttr o1, EntityAttr o2)
		{
			AttrRef /*?*/ a = o1.getRef();
			AttrRef /*?*/ b = o2.getRef();
			// Two nulls count as equal and null never equals a non-null value, even though create
			// and the setters keep these fields non-null.
			return a == null ? (b == null) : (b != null && a.eq(b));
		}
		private static bool eqType(EntityAttr o1, EntityAttr o2)
		{
			DataType /*?*/ a = o1.getType();
			DataType /*?*/ b = o2.getType();
			return a == null ? (b == null) : (b != null && a.eq(b));
		}
		private static bool eqName(EntityAttr o1, EntityAttr o2)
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
			b.append("ref=");
			b.append((System.Object) getRef());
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
		/// The hash mixes the GetHashCode of AttrRef and DataType, while equality uses their eq.
		/// Equals and GetHashCode only agree if those two types give equal hashes whenever eq
		/// holds.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field hash is offset by its own constant and XORed into the seed. The name
				// goes through the J# string hash, not System.String.GetHashCode.
				h ^= (1227387203 + @ref.GetHashCode());
				h ^= (-605623158 + type.GetHashCode());
				h ^= (-605825061 + com.ms.vjsharp.lang.StringImpl.hashCode(name));
				// A result of 0 would look uncomputed and be recalculated on every call, so
				// TYPE_HASH is stored in its place.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
	#endregion

	#region --- EntityAttr array ---

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrArray : ImmObject
	{
		/// <summary>
		/// Every change wraps whatever ObjectArray returns in a new EntityAttrArray instead of
		/// reassigning this readonly field.
		/// </summary>
		private readonly ObjectArray arr;

		public EntityAttrArray() : this(ObjectArray.ZERO)
		{
		}
		private EntityAttrArray(ObjectArray arr)
		{
			this.arr = arr;
		}
				
        public static readonly EntityAttrArray EMPTY = new EntityAttrArray();

		public virtual bool eq(EntityAttrArray obj)
		{
			// Two lists are equal exactly when their backing ObjectArrays are equal, so element
			// comparison follows ObjectArray.Equals.
			return (arr.Equals(obj.arr));
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is EntityAttrArray && eq((EntityAttrArray) obj));
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual EntityAttrArray add(EntityAttr elem)
		{
			// add, put and insert all refuse null, so no null element is stored through this
			// class.
			SchemaException.ensure (elem != null);
			return new EntityAttrArray(this.arr.add(elem));
		}
		
		public virtual EntityAttrArray put(int i, EntityAttr elem)
		{
			SchemaException.ensure (elem != null);
			return new EntityAttrArray(this.arr.put(i, elem));
		}

        public virtual EntityAttrArray insert(int pos, EntityAttr elem)
		{
			SchemaException.ensure (elem != null);
			return new EntityAttrArray(this.arr.insert(pos, elem));
		}

		public virtual EntityAttrArray remove(int index)
		{
			return new EntityAttrArray(this.arr.remove(index));
		}

        public virtual EntityAttrArray move(int oldpos, int newpos)
        {
            return new EntityAttrArray(this.arr.move(oldpos, newpos));
        }

		/// <summary>
		/// Appends obj's elements one at a time through add, creating an intermediate list for
		/// each. For [a, b].concat([c, d]) the steps are [a, b, c] and then [a, b, c, d]. An empty
		/// obj returns this.
		/// </summary>
		public virtual EntityAttrArray concat(EntityAttrArray obj)
		{
			EntityAttrArray s = this;
			for (int i = 0; i < obj.size(); i++)
			{
				s = s.add(obj.get(i));
			}
			return s;
		}

		public virtual EntityAttr get(int ix)
		{
			EntityAttr /*!*/ s = (EntityAttr) arr.get(ix);
			return s;
		}

		public virtual int find(EntityAttr elem)
		{
			return arr.find(elem);
		}

		// toString **********************************************

		public override string ToString ()
		{
			// Writes "[" and then each element's ToString with ", " only between neighbours, then
			// "]". Two elements give "[e0, e1]" and an empty list gives "[]".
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
