/*
 * Keeps an immutable, ordered collection of keyed objects by pairing an ImmArray of ImmString
 * keys, which fixes each entry's position, with an ObjectRecord that maps each key to its value.
 * Every changing operation returns a new ObjectCol and leaves the receiver as it was. add and
 * insert update both parts together, move only reorders, and removeKey drops the key from both.
 * Lookups by position go through the order array to find the key, then through the record to find
 * the value.
 */
using System;
using zalvoza.ocean.adt;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes {

/// <summary>
/// Collection of named objects, with integer key.
/// </summary>
public class ObjectCol {

	public static ObjectCol ZERO = new ObjectCol();

	/// <summary>
	/// Keys in position order, stored as ImmString; size and getID read from here.
	/// </summary>
	private readonly ImmArray order;
	/// <summary>
	/// Key-to-value lookup kept in step with order by add, insert and removeKey.
	/// </summary>
	private readonly ObjectRecord map;


	private ObjectCol() {
		order = ImmArray.ZERO;
		map = ObjectRecord.ZERO;
	}

	private ObjectCol(ImmArray order, ObjectRecord map) {
		this.order = order;
		this.map = map;
	}

	/// <summary>
	/// Throws OceanException unless the key maps to a non-null value, so put and removeKey work
	/// only on existing entries.
	/// </summary>
	private void ensureKey(string key) {
		OceanException.ensure(map.get(key) != null);
	}

	public ImmArray getIDs() {
		return order;
	}

	/// <summary>
	/// Replaces the value of an existing key; order is shared unchanged because the key keeps its
	/// position.
	/// </summary>
	public ObjectCol put(string key, object value) {
		ensureKey(key);
		return new ObjectCol(order, map.put(key, value));
	}

	public object get(string key) {
		return map.get(key);
	}

	/// <summary>
	/// Position i is turned into its key through order, then looked up in the record.
	/// </summary>
	public object get(int i) {
		return get(getID(i));
	}

	public int findID(string key) {
		return order.find(new ImmString(key));
	}

	public bool hasID(string id) {
		return map.hasField(id);
	}

	/// <summary>
	/// Create a new ObjectCol with the given key/value (key must not already exist).
	/// </summary>
	public ObjectCol add(string key, object obj) {
		// Rejects a key that is already present, so order and map keep one entry per key.
		OceanException.ensure(map.hasField(key) == false);
		ImmArray newOrder = order.add(new ImmString(key));
		ObjectRecord newMap = ((ObjectRecord)map.put(key, obj));
		return new ObjectCol(newOrder, newMap);
	}

	public ObjectCol insert(int pos, string key, object obj) {
		OceanException.ensure(map.hasField(key) == false);
		ImmArray newOrder = order.insert(pos, new ImmString(key));
		ObjectRecord newMap = ((ObjectRecord)map.put(key, obj));
		return new ObjectCol(newOrder, newMap);
	}

	public ObjectCol move(int oldpos, int newpos) {
		return new ObjectCol(order.move(oldpos, newpos), map);
	}

	public ObjectCol removeKey(string key) {
		ensureKey(key);
		// The key's position is found first so it can be removed from order, then the key is
		// removed from map.
		ImmArray newOrder = order.remove(order.find(new ImmString(key)));
		ObjectRecord newMap = ((ObjectRecord)map.removeKey(key));
		return new ObjectCol(newOrder, newMap);
	}

	public int size() {
		return order.size();
	}

	public string getID(int i) {
		return order.get(i).asID();
	}

	/// <summary>
	/// Two collections are equal only when their key/value pairs and their key order both match.
	/// </summary>
	override public bool Equals(object obj) {
		return (this == obj || (obj!=null && obj is ObjectCol && ((ObjectCol)obj).map.Equals(map) &&
			((ObjectCol)obj).order.Equals(order)));
	}

} // class ObjectCol
} // package
