/*
 * Models a relationship from an entity as one of two variants, to-many or to-one. Both variants
 * wrap a ToEntityRel built from a link and a target entity reference. The is methods test the
 * variant, and the as methods check it and then return the payload, so callers test before they
 * unpack. EntityRelArray keeps an ordered list of these relations on top of ObjectArray, and each
 * edit returns a new list.
 */
using java.lang;
namespace elmevio.ui.appLogic.erschema.types
{
	using System;

	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using ocean.common;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;
	using schema.runtime.datatypes;
	
	#region --- EntityRel (Immutable object) ---
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityRel
		// Description *******************************************
		// EntityRel value-class
		//
		// Class Init (Constructors) *****************************
		: ImmObject
	{
		private const int TYPE_HASH = 1263390102;
		private int hash = 0;
		/// <summary>
		/// Variant tag, where 0 means toMany and 1 means toOne. Only createToMany and createToOne
		/// call the private constructor, so no other tag is set.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload for either variant. The factories always pass a ToEntityRel, which the as
		/// methods cast back.
		/// </summary>
		private readonly System.Object value;

        private EntityRel (int variant, System.Object value)
		{
			// The payload is checked non-null for both variants, so a relation always has a target
			// description.
			SchemaException.ensure (value != null);
			this.variant = variant;
			this.value = value;
		}


		// Constructor *******************************************

		public static EntityRel createToMany(ToEntityRel value)
		{
			return (new EntityRel(0, value));
		}
		public static EntityRel createToOne(ToEntityRel value)
		{
			return (new EntityRel(1, value));
		}
			
		// "Smart" constructor *******************************************

		public static EntityRel mkToMany(RelLink link, EntityRef toEntity)
		{
			// Builds the ToEntityRel from link and target entity and tags it toMany. mkToOne does
			// the same with the toOne tag, so the two results differ only in variant.
			return createToMany(ToEntityRel.create(link, toEntity));
		}
		
		public static EntityRel mkToOne(RelLink link, EntityRef toEntity)
		{
			return createToOne(ToEntityRel.create(link, toEntity));
		}
		
		// Destructor ********************************************

		public virtual bool isToMany()
		{
			return variant == 0 ? true : false;
		}
		public virtual ToEntityRel asToMany()
		{
			// Checked access: ensure fails for a toOne value, so callers should test isToMany
			// first. asToOne is the same with the other tag.
			SchemaException.ensure(isToMany());
			ToEntityRel value = (ToEntityRel) this.value;
			return value;
		}
		public virtual bool isToOne()
		{
			return variant == 1 ? true : false;
		}
		public virtual ToEntityRel asToOne()
		{
			SchemaException.ensure(isToOne());
			ToEntityRel value = (ToEntityRel) this.value;
			return value;
		}
		public virtual void match()
		{
			if (isToMany())
			{
			}
			else if (isToOne())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isToMany())
			{
				ToEntityRel toMany_ = asToMany();
			}
			else if (isToOne())
			{
				ToEntityRel toOne = asToOne();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		// toString **********************************************

		public override System.String ToString()
		{
			System.String s;

			if (isToMany())
			{
				// Prints the variant name around the payload's ToString, for example toMany(...)
				// or toOne(...).
				s = ("toMany(" + asToMany()) + ")";
			}
			else if (isToOne())
			{
				s = ("toOne(" + asToOne()) + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			
			return s;
		}

		// Equality **********************************************

		public virtual bool eq(EntityRel obj)
		{
			bool val;
			if (obj == null)
			{
				val = false;
			}
			else if (this == obj)
			{
				val = true;
			}
			else
			{
				// The variant must match, so a toMany and a toOne wrapping equal ToEntityRel
				// values are unequal. The payloads are compared by Equals, not eq.
				val = (variant == obj.variant && (value != null ? value.Equals(obj.value) : obj.value == null));
			}
			return val;
		}

		public override bool Equals(object obj)
		{
			return (obj is EntityRel && eq((EntityRel) obj));
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds by variant. Tag 0 gives 0*(0-79)+1601 = 1601, and tag 1 gives
				// 1*(1-79)+1601 = 1523, so the same payload hashes differently per variant.
				int h = variant * (variant - 79) + 1601;

				if (value != null)
				{
					h ^= value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : value.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				
				// A 0 result is replaced by TYPE_HASH, because 0 in the cache means not yet
				// computed.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
	#endregion
	#region --- EntityRel array ---
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityRelArray : ImmObject
	{
		/// <summary>
		/// Readonly backing list. Changes wrap what ObjectArray returns in a new EntityRelArray
		/// instead of editing this one.
		/// </summary>
		private readonly ObjectArray arr;

		public EntityRelArray() : this(ObjectArray.ZERO)
		{
		}
		private EntityRelArray(ObjectArray arr)
		{
			this.arr = arr;
		}
				
		public static readonly EntityRelArray EMPTY = new EntityRelArray();

		public virtual bool eq(EntityRelArray obj)
		{
			// Two lists are equal when their backing ObjectArrays are, so element comparison
			// follows ObjectArray.Equals.
			return (arr.Equals(obj.arr));
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is EntityRelArray && eq((EntityRelArray) obj));
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual EntityRelArray add(EntityRel elem)
		{
			// add, put and insert all refuse a null relation.
			SchemaException.ensure (elem != null);
			return new EntityRelArray(this.arr.add(elem));
		}
		
		public virtual EntityRelArray put(int i, EntityRel elem)
		{
			SchemaException.ensure (elem != null);
			return new EntityRelArray(this.arr.put(i, elem));
		}

		public virtual EntityRelArray insert(int pos, EntityRel elem)
		{
			SchemaException.ensure (elem != null);
			return new EntityRelArray(this.arr.insert(pos, elem));
		}

		public virtual EntityRelArray remove(int index)
		{
			return new EntityRelArray(this.arr.remove(index));
		}

        public virtual EntityRelArray move(int oldpos, int newpos)
        {
            return new EntityRelArray(this.arr.move(oldpos, newpos));
        }

		/// <summary>
		/// Appends obj's relations in order through add, making one intermediate list per element.
		/// An empty obj returns this.
		/// </summary>
		public virtual EntityRelArray concat(EntityRelArray obj)
		{
			EntityRelArray s = this;
			for (int i = 0; i < obj.size(); i++)
			{
				s = s.add(obj.get(i));
			}
			return s;
		}

		public virtual EntityRel get(int ix)
		{
			EntityRel /*!*/ s = (EntityRel) arr.get(ix);
			return s;
		}

		public virtual int find(EntityRel elem)
		{
			return arr.find(elem);
		}

		// toString **********************************************

		public override string ToString ()
		{
			// Output is "[" plus each relation's ToString joined by ", ", then "]", for example
			// "[toMany(...), toOne(...)]". An empty list gives "[]".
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
