/*
 * Keeps a set of StringVal elements in an immutable ObjectRecord. Each element is stored under its
 * getVal() string, so tryGet, hasKey and remove all work by that text. put and remove return a new
 * StringSet over the record that the record's own operation returns, and create hands out the
 * shared EMPTY instance. Two sets are equal when they have the same size and every element of one
 * is found by key in the other and is equal by StringVal.eq. The hash code XORs the element
 * hashes, so iteration order does not affect it, and it is cached after the first call.
 */
using java.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StringSet : schema.runtime.datatypes.ImmObject
	{
		public static readonly elmevio.manip.impl.types.StringSet EMPTY = new StringSet();

		private const int TYPE_HASH = 1814675057;

		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet.
		/// </summary>
		private int hash;

		private StringSet(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		////  Constructors  ////
		
		private StringSet() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		////  Creators  ////
		
		[JavaFlags(25)]
		public static elmevio.manip.impl.types.StringSet create()
		{
			elmevio.manip.impl.types.StringSet en = elmevio.manip.impl.types.StringSet.EMPTY;
			return en;
		}

		////  Methods  ////
		
		public virtual bool eq(elmevio.manip.impl.types.StringSet obj)
		{
			bool r;
			if (obj == null)
			{
				r = false;
			}
			else if ((object)this == (object)obj)
			{
				r = true;
			}
			else if (this.map.size() != obj.map.size())
			{
				r = false;
			}
			else
			{
				r = true;
				// Both sets are already known to have the same size, so finding every element of
				// this set in obj, with an equal value, is enough to conclude that the sets match.
				// The loop stops at the first miss.
				java.util.Iterator it = this.map.iterator();
				while (it.hasNext())
				{
					object v1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
					elmevio.manip.impl.types.StringVal v1c = StringSet.castElem(v1);
					// A null result from tryGet is treated as obj having no element under that
					// key.
					elmevio.manip.impl.types.StringVal v2 = obj.tryGet(this.getKey(v1c));
					if (v2 == null)
					{
						r = false;
						break;
					}
					else if (!StringSet.eqElem(v1c, v2))
					{
						r = false;
						break;
					}
				}
			}
			return r;
		}

		/// <summary>
		/// Two nulls count as equal. Otherwise both elements must be non-null and equal by
		/// StringVal.eq.
		/// </summary>
		private static bool eqElem(elmevio.manip.impl.types.StringVal o1, elmevio.manip.impl.types.StringVal o2)
		{
			bool r;
			int flag;
			if (o1 == null)
			{
				if (o2 != null)
				{
					flag = 0;
				}
				else
				{
					flag = 1;
				}
			}
			else if ((o2 == null) || (!o1.eq(o2)))
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			r = (flag != 0);
			return r;
		}

		public override bool Equals(object obj)
		{
			bool r;
			int flag;
			if ((!(obj is elmevio.manip.impl.types.StringSet)) || (!this.eq((elmevio.manip.impl.types.StringSet)obj)))
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			r = (flag != 0);
			return r;
		}

		public virtual bool hasKey(string key)
		{
			bool r = this.map.hasField(key);
			return r;
		}

		private static elmevio.manip.impl.types.StringVal castElem(object obj)
		{
			elmevio.manip.impl.types.StringVal v = (elmevio.manip.impl.types.StringVal)obj;
			elmevio.manip.impl.types.StringVal r = v;
			return r;
		}

		public virtual elmevio.manip.impl.types.StringVal tryGet(string key)
		{
			elmevio.manip.impl.types.StringVal r = (elmevio.manip.impl.types.StringVal)this.map.get(key);
			return r;
		}

		public virtual elmevio.manip.impl.types.StringVal[] getAll()
		{
			int count = this.map.size();
			// The array length comes from map.size(), and a negative count raises
			// NegativeArraySizeException before any allocation.
			if (count >= 0)
			{
			}
			else
			{
				throw new NegativeArraySizeException();
			}
			elmevio.manip.impl.types.StringVal[] arr = new elmevio.manip.impl.types.StringVal[count];
			int j = 0;
			// Elements are copied in the record's iteration order, which is also the order
			// ToString prints.
			java.util.Iterator it = this.map.iterator();
			while (it.hasNext())
			{
				object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
				arr[j++] = elmevio.manip.impl.types.StringSet.castElem(v);
			}
			elmevio.manip.impl.types.StringVal[] r = arr;
			return r;
		}

		public virtual int size()
		{
			int r = this.map.size();
			return r;
		}

		public virtual elmevio.manip.impl.types.StringSet put(elmevio.manip.impl.types.StringVal elem)
		{
			// Rejects a null element, and also an element whose getVal() is null, because that
			// string becomes the key.
			SchemaException.ensure((elem == null) || (this.getKey(elem) == null) ? false : true);
			elmevio.manip.impl.types.StringSet r = new elmevio.manip.impl.types.StringSet(this.map.put(this.getKey(elem), elem));
			return r;
		}

		private string getKey(elmevio.manip.impl.types.StringVal elem)
		{
			string r = elem.getVal();
			return r;
		}

		public virtual elmevio.manip.impl.types.StringSet remove(string key)
		{
			SchemaException.ensure(key == null ? false : true);
			elmevio.manip.impl.types.StringSet r = new elmevio.manip.impl.types.StringSet(this.map.removeKey(key));
			return r;
		}

		public override string ToString()
		{
			elmevio.manip.impl.types.StringVal[] arr = this.getAll();
			StringBuffer v = new StringBuffer();
			v.append("[");
			int i = 0;
			while (i < arr.Length)
			{
				// Each element is appended through its own ToString, so a set holding a and b
				// prints as [{val=a}, {val=b}].
				v.append(arr[i]);
				if (i < this.size() - 1)
				{
					v.append(", ");
				}
				i++;
			}
			v.append("]");
			string r = v.ToString();
			return r;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from 0, since hash is 0 in this branch. An empty set XORs nothing, leaves
				// 0, and therefore stores TYPE_HASH.
				int v = this.hash;
				java.util.Iterator it = this.map.iterator();
				while (it.hasNext())
				{
					object v1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
					// Elements are StringVal instances, so their GetHashCode is used. Because XOR
					// does not depend on order, sets equal by eq hash alike, whatever order the
					// record iterates in.
					v = v ^ ((v1 is string) ? StringImpl.hashCode((string)v1) : (v1.GetHashCode()));
				}
				this.hash = ((v != 0) ? v : TYPE_HASH);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			// Shallow copy: the clone shares the same ObjectRecord and carries the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
