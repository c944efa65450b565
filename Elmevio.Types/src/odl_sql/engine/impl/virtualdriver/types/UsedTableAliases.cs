/*
 * Holds an immutable map from string keys to string values, built on an ObjectRecord in the same
 * way as the other keyed types here. put and remove check for null and return a new
 * UsedTableAliases around the record the map call returns; the receiver keeps its own record.
 * Readers cast each stored value to string through castElem. Equality compares values by string
 * content, not by reference, and both eq and GetHashCode ignore entry order; the hash is computed
 * on first use and kept in a field.
 */
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
using System;
using schema.runtime.@internal.datatypes;
using Schema_runtime_datatypes = schema.runtime.datatypes;
using schema.runtime.err;
using Schema_runtime_err = schema.runtime.err;
using System.Text;
namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UsedTableAliases:Schema_runtime_datatypes.ImmObject
	{
		/// <summary>
		/// Replaces a zero hash so the cache field can keep using zero to mean "not computed".
		/// </summary>
		private const int TYPE_HASH = (-1255589939);
		
		private readonly ObjectRecord map;
		
		/// <summary>
		/// Zero until GetHashCode first runs; after that it holds the folded hash of all entries.
		/// </summary>
		private int hash;
		
		private UsedTableAliases(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		public UsedTableAliases():this(ObjectRecord.ZERO)
		{
		}
		
		/// <summary>
		/// Returns false for null or a size mismatch. Otherwise each key of this map must be
		/// present in obj with an equal string; the first missing key or differing value ends the
		/// walk with false.
		/// </summary>
		public virtual bool eq(UsedTableAliases obj)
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
					UsedTableAliases.Entry yent = obj.tryGetEntry(xent.key);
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
		/// Two nulls count as equal; otherwise both must be non-null and equal by the runtime's
		/// string comparison, so two distinct strings with the same text match.
		/// </summary>
		private static bool eqElem(System.String o1, System.String o2)
		{
			return o1 == null?o2 == null:o2 != null && com.ms.vjsharp.lang.StringImpl.equals(o1, (System.Object) o2);
		}
		
		
		public override bool Equals(System.Object obj)
		{
			return (obj is UsedTableAliases) && eq((UsedTableAliases) obj);
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static System.String castElem(System.Object obj)
		{
			// Cast check
			System.String __ret = (System.String) obj;
			return __ret;
		}
		
		/// <summary>
		/// Looks the key up directly and casts the result to string, without building an Entry.
		/// </summary>
		public virtual System.String tryGet(System.String key)
		{
			return (System.String) map.@get(key);
		}
		
		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly System.String key;
			public readonly System.String value;
			
			public Entry(System.String key, System.String value)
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
		/// Null when hasKey reports the key absent; otherwise an Entry pairing the key with its
		/// cast value.
		/// </summary>
		public virtual UsedTableAliases.Entry tryGetEntry(System.String key)
		{
			return hasKey(key)?new UsedTableAliases.Entry(key, castElem(map.@get(key))):null;
		}
		
		public virtual UsedTableAliases.Entry[] getAll()
		{
			// One slot per entry, filled in the order the record's iterator returns them.
			UsedTableAliases.Entry[] r = new UsedTableAliases.Entry[map.size()];
			int i = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry) ((System.Object) it.next());
				r[i++] = new UsedTableAliases.Entry(e.key, castElem(e.value));
			}
			return r;
		}
		
		public virtual System.String[] getAllValues()
		{
			System.String[] r = new System.String[map.size()];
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
		/// Both key and alias must be non-null; the check runs before the map is changed.
		/// </summary>
		public virtual UsedTableAliases put(System.String key, System.String elem)
		{
			SchemaException.ensure(elem != null && key != null);
			return new UsedTableAliases(map.put(key, elem));
		}
		
		public virtual UsedTableAliases remove(System.String key)
		{
			// Only the key is checked here; the map's removeKey call builds the record for the new
			// instance.
			SchemaException.ensure(key != null);
			return new UsedTableAliases(map.removeKey(key));
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		public override System.String ToString()
		{
			UsedTableAliases.Entry[] arr = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				sb.Append(arr[i].key + " = " + arr[i].value);
				// Comma only between entries, so one entry prints as [a = b] and none as [].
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
				// Starts at 1 and XORs in value_hash | ~key_hash for each entry. With no entries
				// the result stays 1; because XOR is order-free, two maps holding the same pairs
				// in a different order hash alike.
				int xor_h = 1;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry) ((System.Object) it.next());
					int key_hash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
					System.Object obj = entry.value;
					int value_hash = (obj is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) obj):obj.GetHashCode();
					xor_h ^= (value_hash | key_hash ^ (- 1));
				}
				// A fold that lands on zero stores TYPE_HASH instead, keeping the lazy check above
				// meaningful.
				this.hash = (xor_h != 0)?xor_h:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Performs the runtime's clone step before the shallow copy; the attribute lists
		/// CloneNotSupportedException as a possible outcome.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Shared instance with no entries, built by the public constructor over ObjectRecord.ZERO.
		/// </summary>
		public static readonly UsedTableAliases EMPTY = new UsedTableAliases();
	}
}
