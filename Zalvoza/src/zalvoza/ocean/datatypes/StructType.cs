/*
 * Gathers reflective information about a struct class once, at construction. It records the public
 * non-static, non-transient fields, the external names for them, and the public constructor whose
 * parameters match those fields. It also pairs each public "mut_" field with the field named by
 * the rest of its name. fields is filled first because getCons and the default names both read it.
 * names and fields are parallel arrays, so index i links a Java field to its external name.
 * mapField and unmapField walk that pairing in either direction by linear search and raise Err
 * when nothing matches.
 */
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes {

/// <summary>
/// Information about a struct type
/// </summary>
public class StructType {

	public readonly java.lang.Class cls;
	public readonly java.lang.reflect.Field[] fields;
	/// <summary>
	/// External names, parallel to fields; these default to the Java field names themselves.
	/// </summary>
	public readonly string[] names;
	/// <summary>
	/// Null for classes assignable to StructMut, so those never need a matching constructor.
	/// </summary>
	public readonly java.lang.reflect.Constructor cons;
	/// <summary>
	/// Null, not an empty array, when the class has no public field whose name starts with "mut_".
	/// </summary>
	public readonly MutField[] mutFields;

	public StructType(java.lang.Class cls, string[] a_names) {
		this.cls = cls;
		this.fields = getFields(cls);
		this.cons = (java.lang.Class.FromType(typeof(StructMut)).isAssignableFrom(cls) ? null : getCons());
		this.mutFields = getMuts(cls);
		this.names = (a_names == null ? getNames(fields) : a_names);
		// Keeps the index pairing sound when the caller supplies its own names array.
		Err.ensure(names.Length == fields.Length);
	}

	/** Look for public constructor taking args matching types of public fields. */
	private java.lang.reflect.Constructor getCons() {
		// Parameter types are collected in field order, so a constructor matches only if its
		// parameters follow that same order.
		java.lang.Class[] fieldTypes = new java.lang.Class[fields.Length];
		for (int i=0; i<fields.Length; i++) {
			fieldTypes[i] = fields[i].getType();
		}
		// The first public constructor that matches is returned; if none matches, Err is thrown.
		java.lang.reflect.Constructor[] cons = cls.getConstructors();
		for (int i=0; i<cons.Length; i++) {
			if (matchTypes(fieldTypes, cons[i].getParameterTypes())) {
				return cons[i];
			}
		}
		throw Err.err("missing default constructor in struct " + cls);
	}

	private bool matchTypes(java.lang.Class[] c1, java.lang.Class[] c2) {
		if (c1.Length != c2.Length) return false; 
		for (int i=0; i<c1.Length; i++) {
			// Both types pass through Reflect.getPrimitiveClass before comparison, so types that
			// map to the same class count as equal.
			if ((Reflect.getPrimitiveClass(c1[i]) != Reflect.getPrimitiveClass(c2[i]))) {
				return false;
			}
		}
		return true;
	}

	private static MutField[] getMuts(java.lang.Class cls) {
		java.util.LinkedList muts = new java.util.LinkedList();
		java.lang.reflect.Field[] fields = cls.getFields();
		for (int i=0; i<fields.Length; i++) {
			// A field "mut_x" is paired with public field "x" by removing the four-character
			// prefix; if "x" is missing, safeGetField raises Err.
			if (fields[i].getName().StartsWith("mut_", StringComparison.Ordinal)) {
				java.lang.reflect.Field f = StructUtils.safeGetField(cls, fields[i].getName().Substring(4));
				muts.add(new MutField(fields[i], f));
			}
		}
		return (muts.isEmpty() ? (MutField[])null :
			(MutField[])muts.toArray(new MutField[muts.size()]));
	}

	private static java.lang.reflect.Field[] getFields(java.lang.Class cls) {
		java.lang.reflect.Field[] initFields = cls.getFields();
		java.util.LinkedList fieldList = new java.util.LinkedList();
		for (int i=0; i<initFields.Length; i++) {
			int mod = initFields[i].getModifiers();
			// Only public instance fields that are not transient are kept, in the order getFields
			// returns them.
			if (java.lang.reflect.Modifier.isPublic(mod) &&
			!java.lang.reflect.Modifier.isStatic(mod) &&
			!java.lang.reflect.Modifier.isTransient(mod)) {
				fieldList.add(initFields[i]);
			}
		}
		return (java.lang.reflect.Field[])fieldList.toArray(new java.lang.reflect.Field[fieldList.size()]);
	}

	private static string[] getNames(java.lang.reflect.Field[] fields) {
		string[] ret = new string[fields.Length];
		for (int i=0; i<ret.Length; i++) {
			ret[i] = fields[i].getName();
		}
		return ret;
	}

	/** Get the external SCM-visible name of a Java field name. */
	public string mapField(string fieldName) {
		for (int i=0; i<fields.Length; i++) {
			if (fields[i].getName().Equals(fieldName)) {
				return names[i];
			}
		}
		throw Err.err("field not found:" + fieldName);
	}

	/** Get the Java field name of an external SCM-visible name. */
	public string unmapField(string immFieldName) {
		for (int i=0; i<fields.Length; i++) {
			if (names[i].Equals(immFieldName)) {
				return fields[i].getName();
			}
		}
		throw Err.err("field not found:" + immFieldName);
	}

	public class MutField {
		public readonly java.lang.reflect.Field mutf;
		public readonly java.lang.reflect.Field immf;
		public MutField(java.lang.reflect.Field mutf,
				java.lang.reflect.Field immf) {
			this.mutf = mutf;
			this.immf = immf;
		}
	}
}
}
