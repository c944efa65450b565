using System;
using java.util;
using zalvoza.ocean.adt;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes {

/// <summary>
/// Record holding objects, with String field keys.
/// <p>
/// <i>Note to developers</i>: There are two comparators used on strings,
/// SCM uses alphabetical order of unicode codepoints, and this can't
/// be easily changed because it is used in binary serialization
/// (@see ImmString.compareTo).
/// This comparator is used to create PersistentMaps for records, to
/// compare the keys. So if this comparator is changed, we'll have consistency problems,
/// and software breakage and confusion.
/// (@see String.compareTo for alternative for comparing strings).
/// <p>
/// The performance of fetching a key should be sufficient for the time being
/// [O(log(n))], but more data structure optimizations could be done in the
/// future.
/// </summary>
public class ObjectRecord {

	/// <summary>
	/// Ordinal comparison sorts by UTF-16 code unit, which sets the key order of every record map.
	/// </summary>
	private static java.util.Comparator STR_CMP =
	new StringComparator();

	/// <summary>
	/// Empty record. This should be used instead of create new records.
	/// </summary>
	public static readonly ObjectRecord ZERO = new ObjectRecord();

	/// <summary>
	/// Keys are kept sorted by STR_CMP; instances are never changed, so records can share
	/// structure.
	/// </summary>
	private readonly PersistentMap map;

	/// <summary>
	/// Size is tracked on the side so size() needs no walk over the map.
	/// </summary>
	private readonly int count;

	/// <summary>
	/// This is a hand made persistent version of a hash map.
	/// </summary>
	private ObjectRecord() {
		map = new PersistentMap(STR_CMP);
		count = 0;
	}

	private ObjectRecord(PersistentMap map, int size) {
		this.map = map;
		count = size;
	}

	/// <summary>
	/// Put a key/value association in this record. A new ObjectRecord is returned.
	/// </summary>
	public ObjectRecord put(string key, object value) {
		if (map.contains(key)) {
			return new ObjectRecord(map.put(key, value), count);
		}
		else {
			return new ObjectRecord(map.put(key, value), count + 1);
		}
	}

	/// <summary>
	/// Get a value in this record. Null is returned for no value.
	/// </summary>
	public object get(string key) {
		return map.get(key);
	}

	/// <summary>
	/// Create a new ObjectRecord object with the given key removed, if it was in this record.
	/// </summary>
	public ObjectRecord removeKey(string key) {
		if (map.contains(key)) {
			return new ObjectRecord(map.remove(key), count - 1);
		}
		else {
			return new ObjectRecord(map.remove(key), count);
		}
	}

	/// <summary>
	/// Iterator over all key/values in this record. Will return instances of
	/// ObjectRecord.Entry. There are no ordering guarantees.
	/// </summary>
	public java.util.Iterator iterator() {
		return new EntryIterator(this);
	}

	/// <summary>
	/// Check if the given key exists in this record.
	/// </summary>
	public bool hasField(string name) {
		return (get(name) != null);
	}

	/// <summary>
	/// Only the maps are compared; count follows from the map contents.
	/// </summary>
	override public bool Equals(object obj) {
		return (this == obj || (obj != null && obj is ObjectRecord &&
					((ObjectRecord)obj).map.Equals(map)));
	}
	
	/// <summary>
	/// The amount of key/value pairs in this record.
	/// </summary>
	public int size() {
		return count;
	}

	/// <summary>
	/// Entry of a key and a value. Used in iteration of keys and values.
	/// </summary>
	public sealed class Entry {

		public readonly string key;
		public readonly object value;
		///<summary>
		/// @param key string
		///</summary>
		public Entry(string key,  object  value) {
			this.key = key;
			this.value = value;
		}
	} // Entry

	public class StringComparator : java.util.Comparator {

		public int compare(object o1,  object o2) {
			return string.CompareOrdinal((string)o1, (string)o2);
		}
	} // StringComparator

	public class EntryIterator : java.util.Iterator {

		private readonly java.util.Iterator iter;
		private readonly ObjectRecord record;

		public EntryIterator(ObjectRecord record) {
			this.record = record;
			iter = this.record.map.getIterator();
		}

		public void remove() {
			throw new java.lang.UnsupportedOperationException();
		}

		public bool hasNext() {
			return iter.hasNext();
		}

		/// <summary>
		/// A null map entry comes back as null rather than as an Entry.
		/// </summary>
		public object next() {
			zalvoza.ocean.adt.PersistentMapEntry el;
			el = (zalvoza.ocean.adt.PersistentMapEntry)iter.next();
			return (el == null ? null : (Entry)(new Entry((string)el.key, el.value)));
		}
	} // iterator

} // ObjectRecord
} // package
