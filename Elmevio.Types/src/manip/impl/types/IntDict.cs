/*
 * Maps string keys to int values as an immutable dictionary, storing each value boxed as a
 * java.lang.Integer inside an ObjectRecord. put and remove reject null keys and return a new
 * IntDict around the record that ObjectRecord.put or removeKey gives back, so the original keeps
 * its entries. tryGet and tryGetEntry read through the record, and getAll and getAllValues copy
 * entries into new arrays in the record's iteration order. eq compares two dictionaries key by
 * key, independent of that order.
 */
namespace elmevio.manip.impl.types
{
	public class IntDict : schema.runtime.datatypes.ImmObject
	{
		public static readonly IntDict EMPTY = new IntDict();
		private const int TYPE_HASH = -673243099;
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		
		/// <summary>
		/// Cached hash, where 0 means it has not been computed.
		/// </summary>
		private int hash;
		private IntDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		public IntDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}


		/// <summary>
		/// Null is false and the same instance is true, and different sizes end the check early.
		/// Otherwise every key of this dictionary must exist in obj with the same int value.
		/// </summary>
		public virtual bool eq(IntDict obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else if (map.size() != obj.map.size())
			{
				result = false;
			}
			else
			{
				result = true;
				java.util.Iterator iter = map.iterator();
				// The loop stops at the first missing key or differing value.
				while (result && iter.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
					IntDict.Entry other = obj.tryGetEntry(entry.key);
					if (other == null || !eqElem(castElem(entry.value), other.value))
					{
						result = false;
					}
				}
			}
			return result;
		}

		private static bool eqElem(int o1, int o2)
		{
			bool result = o1 == o2;
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result = obj is IntDict && eq((IntDict) obj);
			return result;
		}

		public virtual bool hasKey(string key)
		{
			bool result = map.hasField(key);
			return result;
		}

		private static int castElem(object obj)
		{
			int result = ((java.lang.Integer) obj).intValue();
			return result;
		}

		/// <summary>
		/// Unlike tryGetEntry, this skips hasKey and casts whatever map.get returns straight to
		/// java.lang.Integer, handing back the boxed value rather than an int.
		/// </summary>
		public virtual java.lang.Integer tryGet(string key)
		{
			java.lang.Integer result = (java.lang.Integer) map.get(key);
			return result;
		}

		/// <summary>
		/// A missing key gives null, and a present key gives an Entry holding the key and the
		/// unboxed value.
		/// </summary>
		public virtual IntDict.Entry tryGetEntry(string key)
		{
			IntDict.Entry result;
			if (hasKey(key))
			{
				result = new IntDict.Entry(key, castElem(map.get(key)));
			}
			else
			{
				result = null;
			}
			return result;
		}

		public virtual IntDict.Entry[] getAll()
		{
			int size_ = map.size();
			if (size_ < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			// The array is sized to map.size() and filled in iteration order, one Entry per record
			// entry.
			IntDict.Entry[] array = new IntDict.Entry[size_];
			int j = 0;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
				array[j++] = new IntDict.Entry(entry.key, castElem(entry.value));
			}
			IntDict.Entry[] result = array;
			return result;
		}

		public virtual int[] getAllValues()
		{
			int size_ = map.size();
			if (size_ < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			// Same walk as getAll, but it keeps only the unboxed values, in the same order.
			int[] array = new int[size_];
			int j = 0;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
				array[j++] = castElem(value);
			}
			int[] result = array;
			return result;
		}

		/// <summary>
		/// Whether the key is added or replaced is left to ObjectRecord.put. This object is
		/// unchanged, and the new IntDict starts with an empty hash cache.
		/// </summary>
		public virtual IntDict put(string key, int elem)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			IntDict instance_ = new IntDict(map.put(key, new java.lang.Integer(elem)));
			return instance_;
		}

		public virtual IntDict remove(string key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			IntDict instance_ = new IntDict(map.removeKey(key));
			return instance_;
		}

		public virtual int size()
		{
			int result = map.size();
			return result;
		}

		public override string ToString()
		{
			IntDict.Entry[] all = getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			int i;
			for (i = 0; i < all.Length; i++)
			{
				// Each entry prints as key = value, so a dictionary holding a=1 and b=2 prints
				// like [a = 1, b = 2], in the record's order.
				sb.append(all[i].key + " = " + all[i].value);
				if (i < (size() - 1))
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			string result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from 1 and XORs in one term per entry; because XOR ignores order, the
				// record's iteration order does not change the result.
				int h = 1;
				java.util.Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
					// Keys, and any string values, are hashed with StringImpl.hashCode, while any
					// other value goes through GetHashCode.
					int hKey = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
					object elemValue = entry.value;
					int hElem = (elemValue is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) elemValue) : elemValue.GetHashCode();
					// Each term is the value hash ORed with the bitwise complement of the key
					// hash.
					h = h ^ (hElem | (hKey ^ -1));
				}
				// An empty dictionary keeps h = 1; only a zero result is replaced by TYPE_HASH.
				hash = h != 0 ? h : TYPE_HASH;
			}
			int result = hash;
			return result;
		}
		
		/// <summary>
		/// Key and unboxed value pair handed out by tryGetEntry and getAll. Its fields are readonly
		/// and each Entry is built fresh from the record.
		/// </summary>
		public sealed class Entry
		{
			public readonly string key;

			public readonly int value;

			public Entry(string key, int value)
			{
				this.key = key;
				this.value = value;
			}
		}
	}
}
