/*
 * Holds an immutable map from string keys to StringMap values, backed by an ObjectRecord. put and
 * remove check their arguments and wrap the record returned by the map call in a new UsedCols,
 * leaving this instance's readonly field as it was. tryGet, tryGetEntry, getAll and getAllValues
 * read the map, casting each stored value through castElem. eq and GetHashCode treat the map as an
 * unordered set of key–value pairs, so entry order never changes their result, and the hash is
 * computed once and cached.
 */
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using Schema_runtime_datatypes = schema.runtime.datatypes;
using schema.runtime.err;
using Schema_runtime_err = schema.runtime.err;
namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UsedCols:Schema_runtime_datatypes.ImmObject
	{
		/// <summary>
		/// Stored as the hash when the XOR fold comes out as zero, so the cached value is never
		/// zero.
		/// </summary>
		private const int TYPE_HASH = (-215266192);
		
		private readonly ObjectRecord map;
		
		/// <summary>
		/// Lazy hash cache: zero means not yet computed, which is why GetHashCode never stores a
		/// zero result.
		/// </summary>
		private int hash;
		
		private UsedCols(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		public UsedCols():this(ObjectRecord.ZERO)
		{
		}
		
		/// <summary>
		/// Equal when sizes match and every key of this map is found in obj with an equal value. A
		/// missing key or a differing value returns false at once, and an identical reference skips
		/// the walk.
		/// </summary>
		public virtual bool eq(UsedCols obj)
		{
			bool __ret;
			if (obj == null)
			{
				__ret = false;
			}
			else if (((System.Object) (this)) == ((System.Object) (obj)))
			{
				__ret = true;
			}
			else if (map.size() != obj.map.size())
			{
				__ret = false;
			}
			else
			{
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry xent = (ObjectRecord.Entry) ((System.Object) it.next());
					UsedCols.Entry yent = obj.tryGetEntry(xent.key);
					if (yent == null)
					{
						return false;
					}
					if (!eqElem(castElem(xent.value), yent.value))
					{
						return false;
					}
				}
				__ret = true;
			}
			return __ret;
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls are equal, one null against a value is not, otherwise
		/// StringMap.eq decides.
		/// </summary>
		private static bool eqElem(StringMap o1, StringMap o2)
		{
			return o1 == null?o2 == null:o2 != null && o1.eq(o2);
		}
		
		
		public override bool Equals(System.Object obj)
		{
			return (obj is UsedCols) && eq((UsedCols) obj);
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static StringMap castElem(System.Object obj)
		{
			// Cast check
			StringMap __ret = (StringMap) obj;
			return __ret;
		}
		
		public virtual StringMap tryGet(System.String key)
		{
			return (StringMap) map.@get(key);
		}
		
		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly System.String key;
			public readonly StringMap value;
			
			public Entry(System.String key, StringMap value)
			{
				this.key = key;
				this.value = value;
			}
			[JavaFlags(4227076)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				System.String __ret = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return __ret;
			}
		}
		/// <summary>
		/// Returns null when the key is absent, which is how eq tells a missing key from a present
		/// one.
		/// </summary>
		public virtual UsedCols.Entry tryGetEntry(System.String key)
		{
			return hasKey(key)?new UsedCols.Entry(key, castElem(map.@get(key))):null;
		}
		
		public virtual UsedCols.Entry[] getAll()
		{
			// Sized from the record's count and filled in iterator order, so entries come out in
			// whatever order the record yields them.
			UsedCols.Entry[] r = new UsedCols.Entry[map.size()];
			int i = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry) ((System.Object) it.next());
				r[i++] = new UsedCols.Entry(e.key, castElem(e.value));
			}
			return r;
		}
		
		public virtual StringMap[] getAllValues()
		{
			StringMap[] r = new StringMap[map.size()];
			int i = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				System.Object x = ((ObjectRecord.Entry) ((System.Object) it.next())).value;
				r[i++] = castElem(x);
			}
			return r;
		}
		
		/// <summary>
		/// A null key or value fails the ensure check before the record is touched.
		/// </summary>
		public virtual UsedCols put(System.String key, StringMap elem)
		{
			SchemaException.ensure(elem != null && key != null);
			return new UsedCols(map.put(key, elem));
		}
		
		public virtual UsedCols remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new UsedCols(map.removeKey(key));
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		public override System.String ToString()
		{
			UsedCols.Entry[] arr = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				sb.Append(arr[i].key + " = " + arr[i].value);
				// The separator goes only between entries: two entries print as [a = x, b = y],
				// and an empty map prints [].
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each entry XORs in value_hash | ~key_hash, since key_hash ^ -1 is the bitwise
				// complement. XOR makes the fold independent of entry order; an empty map keeps
				// the starting 1 and hashes to 1.
				int xor_h = 1;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry) ((System.Object) it.next());
					int key_hash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
					System.Object obj = entry.value;
					// Strings are hashed with the runtime's string hash, other values with their
					// own GetHashCode.
					int value_hash = (obj is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) obj):obj.GetHashCode();
					xor_h ^= (value_hash | key_hash ^ (- 1));
				}
				this.hash = (xor_h != 0)?xor_h:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Runs the runtime's clone step, then returns a shallow copy of the fields; the attribute
		/// records that CloneNotSupportedException may be raised.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Shared empty instance over ObjectRecord.ZERO, the same value the public constructor
		/// builds.
		/// </summary>
		public static readonly UsedCols EMPTY = new UsedCols();
	}
}
