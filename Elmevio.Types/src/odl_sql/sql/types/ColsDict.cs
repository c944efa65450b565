/*
 * An immutable map from string keys to string values, built on an ObjectRecord. Every change goes
 * through put or remove, each of which returns a new ColsDict around the record that the
 * ObjectRecord call returns; the receiver's own map field is readonly and is never reassigned.
 * Equality and hashing both depend only on the set of key/value pairs, not on iteration order. The
 * hash is computed on first use and cached in the hash field.
 */
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.sql.types
{
	/// <summary>
	/// immutable dictionary of text strings indexed by text strings
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColsDict : ImmObject
	{
		/// <summary>                                                       
		/// empty dictionary with no entries
		/// </summary>
		public static readonly ColsDict EMPTY = new ColsDict();
		/// <summary>
		/// Shared by the public constructor, put and remove; it wraps the record as given without
		/// checking its contents.
		/// </summary>
		private ColsDict(ObjectRecord map)
		{
			this.map = map;
		}
		/// <summary>                                                       
		/// creates empty dictionary with no entries
		/// </summary>
		public ColsDict() : this(ObjectRecord.ZERO)
		{
		}
		/// <summary>
		/// Used as the hash whenever the computed value comes out as 0, so that 0 can keep meaning
		/// "not yet computed" in the hash field.
		/// </summary>
		private const int TYPE_HASH = -561847959;
		private readonly ObjectRecord map;
		/// <summary>
		/// Lazily filled cache for GetHashCode; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		/// <summary>                                                       
		/// Tests deep value equality with given object.<br/>
		/// derived from: empty_dict
		/// </summary>
		public virtual bool eq(ColsDict obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if ((this) == (obj))
			{
				result = true;
			}
			else if (map.size() != obj.map.size())
			{
				result = false;
			}
			else
			{
				// Because both dictionaries have the same size here, it is enough to check that
				// each key of this dictionary exists in obj with an equal value. Having result in
				// the loop condition stops the loop at the first mismatch.
				result = true;
				java.util.Iterator i = map.iterator();
				while (result && i.hasNext())
				{
					ObjectRecord.Entry e = ((ObjectRecord.Entry)(i.next()));
					ColsDict.Entry oe = obj.tryGetEntry(e.key);
					if (oe == null)
					{
						result = false;
					}
					else if (!eqElem(castElem(e.value), (oe.value)))
					{
						result = false;
					}
				}
			}
		
		
			return result;
		}
		/// <summary>
		/// Null-safe string comparison: two nulls are equal, and a null compared with a non-null is
		/// unequal.
		/// </summary>
		private static bool eqElem(string o1, string o2)
		{
			bool result;
			result = ((o1 == null ? o2 == null : o2 != null && StringImpl.equals(o1, o2)));
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result;
			result = ((obj is ColsDict) && eq((ColsDict)obj));
			return result;
		}
		public virtual bool hasKey(string key)
		{
			bool result;
			result = map.hasField(key);
			return result;
		}
		private static string castElem(object obj)
		{
			string result;
			result = (string)obj;
			return result;
		}
		public virtual string tryGet(string key)
		{
			string result;
			result = (string)map.get(key);
			return result;
		}
		/// <summary>
		/// Returns null for a missing key. Checking hasKey first means no Entry is ever built for
		/// an absent key.
		/// </summary>
		public virtual ColsDict.Entry tryGetEntry(string key)
		{
			ColsDict.Entry result;
			if (hasKey(key))
			{
				result = new ColsDict.Entry(key, castElem(map.get(key)));
			}
			else
			{
                result = null;
			}
		
		
			return result;
		}
		public virtual ColsDict.Entry[] getAll()
		{
			ColsDict.Entry[] result;
			// The array is sized from map.size() and filled in the map's iterator order, so its
			// order matches getAllValues.
			result = new ColsDict.Entry[map.size()];
			int index = 0;
			java.util.Iterator i = map.iterator();
			while (i.hasNext())
			{
				ObjectRecord.Entry entry = ((ObjectRecord.Entry)(i.next()));
			
			
				result[index++] = new ColsDict.Entry(entry.key, castElem(entry.value));
			}
		
		
			return result;
		}
		public virtual string[] getAllValues()
		{
			string[] result;
			result = new string[map.size()];
			int index = 0;
			java.util.Iterator i = map.iterator();
			while (i.hasNext())
			{
				object val = ((ObjectRecord.Entry)(i.next())).value;
			
			
				result[index++] = castElem(val);
			}
		
		
			return result;
		}
		/// <summary>
		/// Both key and value must be non-null. Putting an existing key gives a dictionary with the
		/// same size holding the new value.
		/// </summary>
		public virtual ColsDict put(string key, string elem)
		{
			ColsDict result;
			SchemaException.ensure(elem != null && key != null);
			result = new ColsDict(map.put(key, elem));
			return result;
		}
		public virtual ColsDict remove(string key)
		{
			ColsDict result;
			SchemaException.ensure(key != null);
			result = new ColsDict(map.removeKey(key));
			return result;
		}
		public virtual int size()
		{
			int result;
			result = map.size();
			return result;
		}
		public override string ToString()
		{
			string result;
			ColsDict.Entry[] entries = getAll();
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
		
		
			for (int i = (0); i < entries.Length; ++i)
			{
			
			
				// Produces text such as "[a = x, b = y]", with entries in iteration order.
				buf.append((entries[i].key) + " = " + entries[i].value);
				// size() equals entries.Length here, so no separator follows the last entry.
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
		
		
			buf.append("]");
			result = buf.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			int result;
			// The hash is computed once and then cached; this is safe because map is readonly.
			if (hash == 0)
			{
				int h = (1);
				java.util.Iterator i = map.iterator();
				while (i.hasNext())
				{
					ObjectRecord.Entry entry = ((ObjectRecord.Entry)(i.next()));
				
					int keyHash = (StringImpl.hashCode(entry.key));
					object val = (entry.value);
					int valueHash = (val is string ? StringImpl.hashCode((string)val) : val.GetHashCode());
					// Each entry contributes valueHash OR (NOT keyHash), and XOR makes the total
					// independent of order. For example, an entry with keyHash 0 gives NOT 0 = -1,
					// and valueHash | -1 = -1, so h goes from 1 to 1 ^ -1 = -2. An empty map
					// leaves h at 1.
					h ^= (valueHash | (keyHash ^ -1));
				}
			
			
				// Replaces 0 with TYPE_HASH so that the cache check above still works.
				hash = (h == 0 ? TYPE_HASH : h);
			}
		
		
			result = hash;
			return result;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		/// <summary>                                                       
		/// Entry indexed by id
		/// derived from: check_no_duplicated_entries
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(57)]
		public sealed class Entry
		{
			public readonly string key;
			public readonly string value;
			public Entry(string key, string value)
			{
				this.key = key;
				this.value = value;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public object MemberwiseClone()
			{
			
				ObjectImpl.clone(this);
				object result = base.MemberwiseClone();
				return result;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string result;
				result = ObjectImpl.jloToString(this);
				return result;
			}
		}
	}
}
