/*
 * Immutable map from string keys to string values, stored in an ObjectRecord. put and remove
 * return a new UsedRefs over the record the map hands back and leave the receiver alone; put needs
 * a non-null key and value, and remove needs a non-null key. Lookups go through hasKey, tryGet and
 * tryGetEntry, while getAll and getAllValues copy the contents into arrays in the record's
 * iteration order. Equality and the cached hash depend only on the key–value pairs, not on their
 * order.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;
	using System.Text;

	public class UsedRefs : schema.runtime.datatypes.ImmObject
	{
		public static readonly UsedRefs EMPTY = new UsedRefs();
		private const int TYPE_HASH = -214829123;
		/// <summary>
		/// Backing record; edits go to map.put or map.removeKey, and the result is wrapped in a new
		/// UsedRefs.
		/// </summary>
		private readonly ObjectRecord map;
		private int hash;

		/// <summary>
		/// Detached key–value pair returned by tryGetEntry and getAll; a new one is built on each
		/// call.
		/// </summary>
		sealed public class Entry
		{
			public readonly String key;
			public readonly String value;
			public Entry(String key, String value)
			{
				this.key = key;
				this.value = value;
			}

			public new Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			override public String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

		}
		static UsedRefs()
		{
			EMPTY = new UsedRefs();
		}

		private UsedRefs(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		public UsedRefs()
			: this(ObjectRecord.ZERO)
		{
		}

		public virtual bool eq(UsedRefs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Sizes are compared first; once they are equal, finding every key of this in obj with
			// an equal value is enough to prove the two maps hold the same pairs.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}

			java.util.Iterator i = map.iterator();
			while (i.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry)(i.next());
				Entry oe = obj.tryGetEntry(e.key);
				if (oe == null)
				{
					return false;
				}
				if (!eqElem(castElem(e.value), oe.value))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(String o1, String o2)
		{
			return (o1 == null && o2 == null) ||
				(o1 != null && o2 != null && o1.Equals(o2));
		}

		public override bool Equals(Object obj)
		{
			return (obj is UsedRefs && this.eq((UsedRefs)(obj)));
		}

		public virtual bool hasKey(String key)
		{
			return this.map.hasField(key);
		}

		private static String castElem(Object obj)
		{
			return (String)obj;
		}

		public virtual String tryGet(String key)
		{
			return (String)this.map.get(key);
		}

		/// <summary>
		/// hasKey is checked first so that a missing key gives null rather than an Entry.
		/// </summary>
		public virtual Entry tryGetEntry(String key)
		{
			return hasKey(key) ? new Entry(key, castElem(this.map.get(key))) :
				null;
		}

		public virtual Entry[] getAll()
		{
			// The array is sized from map.size() and filled by the iterator, one slot per entry.
			Entry[] ret = new Entry[this.map.size()];
			int j = 0;
			java.util.Iterator i = map.iterator();
			while (i.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry)(i.next());
				ret[j++] = new Entry(e.key, castElem(e.value));
			}
			return ret;
		}

		public virtual String[] getAllValues()
		{
			String[] ret = new String[this.map.size()];
			int j = 0;
			java.util.Iterator i = map.iterator();
			while (i.hasNext())
			{
				Object el = ((ObjectRecord.Entry)(i.next())).value;
				ret[j++] = castElem(el);
			}
			return ret;
		}

		public virtual UsedRefs put(String key, String elem)
		{
			SchemaException.ensure(elem != null && key != null);
			return new UsedRefs(this.map.put(key, elem));
		}

		public virtual UsedRefs remove(String key)
		{
			SchemaException.ensure(key != null);
			return new UsedRefs(this.map.removeKey(key));
		}

		public virtual int size()
		{
			return this.map.size();
		}

		override public String ToString()
		{
			UsedRefs.Entry[] entries = this.getAll();
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for (int i = 0; i < entries.Length; i++)
			{
				// Example: keys a→x and b→y print as [a = x, b = y].
				sb.Append(entries[i].key + " = " + entries[i].value);
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts at 1 and XORs in one term per entry; because XOR ignores order, maps
				// holding the same pairs in a different iteration order hash alike.
				int h = 1;
				java.util.Iterator i = this.map.iterator();
				while (i.hasNext())
				{
					ObjectRecord.Entry e = (ObjectRecord.Entry)(i.next());
					int keyHash = e.key != null ? e.key.GetHashCode() : 0;
					Object value = e.value;
					int eltHash = (value is String) ?
					  (value != null ? ((string)value).GetHashCode() : 0) :
					  (value != null ? value.GetHashCode() : 0);
					// keyHash ^ -1 flips every bit of the key hash, and the value hash is ORed
					// onto that. For example, a key hashing to 0 gives -1, which makes the term -1
					// whatever the value.
					h ^= (eltHash) | ((keyHash) ^ (-1));
				}
				// A zero total is replaced by TYPE_HASH so the cache field reads as filled.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
