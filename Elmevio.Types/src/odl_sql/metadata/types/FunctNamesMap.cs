/*
 * Wraps an ObjectRecord as an immutable map from string keys to string values. put and remove
 * return new maps built from the results of the record's own put and removeKey, while lookups and
 * enumerations read the record and cast values back to String. Equality compares content rather
 * than record identity, and the hash code is computed lazily and cached.
 */
using java.lang;
namespace elmevio.odl_sql.metadata.types{
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.util;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FunctNamesMap
	: ImmObject
{
	public static readonly FunctNamesMap EMPTY = new FunctNamesMap();
	private const int TYPE_HASH = -816887004;

	private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
	/// <summary>
	/// Cached hash; 0 marks it as not yet computed.
	/// </summary>
	private int hash;

	private FunctNamesMap(
		schema.runtime.@internal.datatypes.ObjectRecord map
	)
	{
		hash = 0;
		this.map = map;
	}

	public FunctNamesMap()
		: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
	{
	}

	public virtual bool eq(FunctNamesMap obj)
	{
		if (obj is null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Maps of different sizes cannot match. With equal sizes, finding every key of this map in
		// obj with an equal value is enough.
		if (map.size() != obj.map.size())
		{
			return false;
		}
		{
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.
					ObjectRecord.Entry entry =
					(schema.runtime.@internal.datatypes.
						ObjectRecord.Entry)it.next();
				FunctNamesMap.Entry entryRight =
					obj.tryGetEntry(entry.key);
				if (entryRight is null)
				{
					return false;
				}
				if (!eqElem(castElem(
					entry.value), entryRight.value))
				{
					return false;
				}
			}
		}
		return true;
	}

	private static bool eqElem(String o1, String o2)
	{
		if (o1 == null)
		{
			if (o2 != null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		else if (o2 is null || !com.ms.vjsharp.lang.StringImpl.equals(o1, o2))
		{
			return false;
		}
		return true;
	}

	public override bool Equals(Object obj)
	{
		return obj is FunctNamesMap && 
			eq((FunctNamesMap)obj);
	}

	public virtual bool hasKey(String key)
	{
		return map.hasField(key);
	}

	private static String castElem(Object obj)
	{
		String str = (String)obj;
		return str;
	}

	public virtual String tryGet(String key)
	{
		String value = (String)map.get(key);
		return value;
	}

	/// <summary>
	/// Returns null for a key the record lacks; otherwise pairs the key with its value cast to
	/// String.
	/// </summary>
	public virtual FunctNamesMap.Entry tryGetEntry(String key)
	{
		FunctNamesMap.Entry entry;
		if (hasKey(key))
		{
			entry = new FunctNamesMap.Entry(
				key, castElem(map.get(key)));
		}
		else
		{
			entry = null;
		}
		return entry;
	}

	/// <summary>
	/// Sizes the array from map.size() and fills it in the record's iteration order.
	/// </summary>
	public virtual FunctNamesMap.Entry[] getAll()
	{
		FunctNamesMap.Entry[] arr__ = new FunctNamesMap.Entry[map.size()];
		int j = 0;
		{
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.
					ObjectRecord.Entry entry =
					(schema.runtime.@internal.datatypes.
						ObjectRecord.Entry)it.next();
				arr__[j++] = new FunctNamesMap.Entry(
					entry.key,
					castElem(entry.value));
			}
		}
		return arr__;
	}

	public virtual String[] getAllValues()
	{
		String[] arr__ = new String[map.size()];
		int j = 0;
		{
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				Object value =
					((schema.runtime.@internal.datatypes.
						ObjectRecord.Entry)it.next()).
						value;
				arr__[j++] = castElem(value);
			}
		}
		return arr__;
	}

	/// <summary>
	/// Both key and value must be non-null. The cached hash is not carried over, because the new
	/// map starts at 0.
	/// </summary>
	public virtual FunctNamesMap put(String key, String elem)
	{
		SchemaException.ensure(elem != null && key != null);
		return new FunctNamesMap(map.put(key, elem));
	}

	public virtual FunctNamesMap remove(String key)
	{
		SchemaException.ensure(key != null);
		return new FunctNamesMap(map.removeKey(key));
	}

	public virtual int size()
	{
		return map.size();
	}

	/// <summary>
	/// Produces "[k1 = v1, k2 = v2]" in iteration order; the separator test uses size(), which
	/// equals entries.Length.
	/// </summary>
	public override String ToString()
	{
		FunctNamesMap.Entry[] entries = getAll();
		System.Text.StringBuilder result = new System.Text.StringBuilder();
		result.Append("[");
		for (int i = 0; i < entries.Length; i++)
		{
			result.Append(entries[i].key + " = " + entries[i].value);
			if (i < size() - 1)
			{
				result.Append(", ");
			}
		}
		result.Append("]");
		return result.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h__ = 1;
			{
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					schema.runtime.@internal.datatypes.
						ObjectRecord.Entry entry =
						(schema.runtime.@internal.datatypes.
							ObjectRecord.Entry)it.next();
					int keyVal = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
					Object valueObj = entry.value;
					int valueVal =
						(valueObj is string) ?
						com.ms.vjsharp.lang.StringImpl.hashCode((String)valueObj) :
						valueObj.GetHashCode();
					// By C# operator precedence this is valueVal | ~keyVal; for example, a key
					// hash of 0 gives ~0 = -1, which flips every bit of h__. Combining with XOR
					// makes the total independent of iteration order.
					h__ ^= valueVal | keyVal ^ -1;
				}
			}
			// A zero result is swapped for TYPE_HASH, so the cache never stores the "not computed"
			// marker.
			hash = h__ != 0 ? h__ : TYPE_HASH;
		}
		return hash;
	}

	/// <summary>
	/// Detached key/value pair returned by tryGetEntry and getAll; building one does not change the
	/// map.
	/// </summary>
	[JavaFlags(57)]
	public sealed class Entry
	{
		public readonly String key;
		public readonly String value;

		public Entry(String key, String value)
		{
			this.key = key;
			this.value = value;
		}

	}//end of class Entry
}//end of class FunctNamesMap
}
