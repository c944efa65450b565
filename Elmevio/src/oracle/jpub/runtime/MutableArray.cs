/*
 * Holds one database collection value in up to three forms at once: a pickled oracle.sql.ARRAY, an
 * array of driver Datum values and an array of converted objects, and converts between them
 * lazily, element by element. getLazyOracleArray unpacks the pickled value into datums,
 * getDatumElement rebuilds a missing datum from its object, and getObjectElement rebuilds a
 * missing object from its datum through the active factory. Each setter clears the other form's
 * slot for what it writes and clears pickledCorrect, so toDatum repacks only after a change. brs
 * holds the length, with -1 meaning not yet read or a null collection. Whenever old_factory is
 * set, it is used in place of factory.
 */
namespace oracle.jpub.runtime {
public class MutableArray {
/// <summary>
/// Element count; -1 until it is read from pickled, and also for a null collection. Readers call
/// getLazyOracleArray first while it is negative.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public int brs;
/// <summary>
/// Cached converted objects, one slot per element; an empty slot is filled on demand by
/// getObjectElement.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public object[] elements;
/// <summary>
/// Driver values per element; an empty slot is rebuilt from elements by getDatumElement, and a null
/// array means not yet unpacked or a null collection.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public oracle.sql.Datum[] datums;
/// <summary>
/// Packed value as read from or sent to the database; it matches the current content only while
/// pickledCorrect is true.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public oracle.sql.ARRAY pickled;
[com.ms.vjsharp.cor.JavaFlags(0)]
public bool pickledCorrect;
/// <summary>
/// Element type code; it picks the array class in getOracleArray, which codes yield plain objects
/// in getObjectArray, and which yield primitive arrays in getArray.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public int sqlType;
[com.ms.vjsharp.cor.JavaFlags(0)]
public oracle.sql.ORADataFactory factory;
/// <summary>
/// Set only by the second group of constructors; when non-null it replaces factory in every
/// conversion, and getOracleArray then builds CustomDatum arrays.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public oracle.sql.CustomDatumFactory old_factory;
/// <summary>
/// Wraps a value read from the database without unpacking it; brs stays -1 until first access, and
/// pickledCorrect starts true so toDatum can return it unchanged.
/// </summary>
public MutableArray(int sqlType, oracle.sql.ARRAY pickled, oracle.sql.ORADataFactory factory) {
this.brs = -1;
this.elements = null;
this.datums = null;
this.pickled = pickled;
this.pickledCorrect = true;
this.sqlType = sqlType;
this.factory = factory;
}
/// <summary>
/// The value-taking constructors go through the set methods, leaving pickled null and
/// pickledCorrect false, so the first toDatum builds a new ARRAY; a null values array gives a null
/// collection.
/// </summary>
public MutableArray(int sqlType, oracle.sql.Datum[] values, oracle.sql.ORADataFactory factory) {
this.sqlType = sqlType;
this.factory = factory;
this.setDatumArray(values);
}
public MutableArray(int sqlType, object[] values, oracle.sql.ORADataFactory factory) {
this.sqlType = sqlType;
this.factory = factory;
this.setObjectArray(values);
}
public MutableArray(int sqlType, double[] values, oracle.sql.ORADataFactory factory) {
this.sqlType = sqlType;
this.factory = factory;
this.setArray(values);
}
public MutableArray(int sqlType, int[] values, oracle.sql.ORADataFactory factory) {
this.sqlType = sqlType;
this.factory = factory;
this.setArray(values);
}
public MutableArray(int sqlType, float[] values, oracle.sql.ORADataFactory factory) {
this.sqlType = sqlType;
this.factory = factory;
this.setArray(values);
}
public MutableArray(int sqlType, short[] values, oracle.sql.ORADataFactory factory) {
this.sqlType = sqlType;
this.factory = factory;
this.setArray(values);
}
/// <summary>
/// Same as the first constructor, but stores oldFactory and leaves factory null.
/// </summary>
public MutableArray(oracle.sql.ARRAY pickled, int sqlType, oracle.sql.CustomDatumFactory oldFactory) {
this.brs = -1;
this.elements = null;
this.datums = null;
this.pickled = pickled;
this.pickledCorrect = true;
this.sqlType = sqlType;
this.old_factory = oldFactory;
}
public MutableArray(oracle.sql.Datum[] values, int sqlType, oracle.sql.CustomDatumFactory oldFactory) {
this.sqlType = sqlType;
this.old_factory = oldFactory;
this.setDatumArray(values);
}
public MutableArray(object[] values, int sqlType, oracle.sql.CustomDatumFactory oldFactory) {
this.sqlType = sqlType;
this.old_factory = oldFactory;
this.setObjectArray(values);
}
public MutableArray(double[] values, int sqlType, oracle.sql.CustomDatumFactory oldFactory) {
this.sqlType = sqlType;
this.old_factory = oldFactory;
this.setArray(values);
}
public MutableArray(int[] values, int sqlType, oracle.sql.CustomDatumFactory oldFactory) {
this.sqlType = sqlType;
this.old_factory = oldFactory;
this.setArray(values);
}
public MutableArray(float[] values, int sqlType, oracle.sql.CustomDatumFactory oldFactory) {
this.sqlType = sqlType;
this.old_factory = oldFactory;
this.setArray(values);
}
public MutableArray(short[] values, int sqlType, oracle.sql.CustomDatumFactory oldFactory) {
this.sqlType = sqlType;
this.old_factory = oldFactory;
this.setArray(values);
}
/// <summary>
/// When stale, looks up the descriptor for typeName on connection and packs
/// getDatumArray(connection), which converts object-only elements first; the result is cached, so
/// repeated calls with no change return the same instance.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual oracle.sql.Datum toDatum(java.sql.Connection connection, string typeName) {
if (!this.pickledCorrect) {
	oracle.sql.ARRAY array = new oracle.sql.ARRAY(oracle.sql.ArrayDescriptor.createDescriptor(typeName, connection), connection, (object)this.getDatumArray(connection));
	this.pickled = array;
	this.pickledCorrect = true;
}
return this.pickled;
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual oracle.sql.Datum toDatum(oracle.jdbc.OracleConnection connection, string typeName) {
	return this.toDatum((java.sql.Connection)connection, typeName);
}
[System.Obsolete]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual oracle.sql.Datum toDatum(oracle.jdbc.driver.OracleConnection connection, string typeName) {
	return this.toDatum((java.sql.Connection)connection, typeName);
}
/// <summary>
/// int.MaxValue as count means up to the end, because sliceLength caps it at brs - offset.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object[] getOracleArray() {
	return this.getOracleArray(0L, 2147483647);
}
/// <summary>
/// Allocates an array whose element class matches sqlType so callers can cast the result, then
/// fills it through the overload below. Offsets are zero-based: with 5 elements, offset 3 and count
/// 10 give 2 elements, offset 5 gives an empty array and offset 7 gives a negative length and null.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object[] getOracleArray(long offset, int count) {
int length = this.sliceLength(offset, count);
if (length < 0) {
	return null;
}
object[] result;
switch (this.sqlType) {
case -13:
	result = new oracle.sql.BFILE[length];
	break;
case 2004:
	result = new oracle.sql.BLOB[length];
	break;
case 12:
case 1:
	result = new oracle.sql.CHAR[length];
	break;
case 2005:
	result = new oracle.sql.CLOB[length];
	break;
case 91:
	result = new oracle.sql.DATE[length];
	break;
case 2:
case 3:
case 4:
case 5:
case 6:
case 7:
case 8:
	result = new oracle.sql.NUMBER[length];
	break;
case -2:
	result = new oracle.sql.RAW[length];
	break;
case 0:
case 2002:
case 2003:
case 2006:
case 2007:
	// For object codes the array class follows the factory in use, matching the objects its create
	// method will return.
	if (this.old_factory == null) {
		result = new oracle.sql.ORAData[length];
	} else {
		result = new oracle.sql.CustomDatum[length];
	}
	break;
// Any other code throws before elements are converted.
default:
	java.sql.SQLException exception = new java.sql.SQLException(new java.lang.StringBuffer("Unexpected OracleTypes type code: ").append(this.sqlType).ToString());
	throw exception;
}
return this.getOracleArray(offset, result);
}
/// <summary>
/// Fills the caller's array, returning null unless exactly result.Length elements remain from
/// offset; with 5 elements, offset 3 and a 4-slot array, nothing is filled and null comes back.
/// Object codes go through the factory's create with each element's datum; all other codes store
/// the datum itself.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object[] getOracleArray(long offset, object[] result) {
if (result == null) {
	return null;
}
int length = this.sliceLength(offset, result.Length);
int index = (int)offset;
if (length != result.Length) {
	return null;
}
if (this.sqlType == 2002 || this.sqlType == 2007 || this.sqlType == 2003 || this.sqlType == 2006 || this.sqlType == 0) {
	if (this.old_factory == null) {
		// Missing datums are rebuilt here with a null connection, unlike in toDatum.
		for (int i = 0; i < length; i = i + 1) {
			result[i] = this.factory.create(this.getDatumElement(index, null), this.sqlType);
			index = index + 1;
		}
	} else {
		for (int i = 0; i < length; i = i + 1) {
			result[i] = this.old_factory.create(this.getDatumElement(index, null), this.sqlType);
			index = index + 1;
		}
	}
} else {
for (int i = 0; i < length; i = i + 1) {
	result[i] = this.getDatumElement(index, null);
	index = index + 1;
}
}
return result;
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object[] getOracleArray(object[] result) {
	return this.getOracleArray(0L, result);
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object[] getObjectArray() {
	return this.getObjectArray(0L, 2147483647);
}
/// <summary>
/// count elements (fewer at the end) from offset in their plain object form for character, date,
/// numeric and raw codes, as driver values otherwise; null for an offset past the end.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object[] getObjectArray(long offset, int count) {
int length = this.sliceLength(offset, count);
if (length < 0) {
	return null;
}
// Other codes fall back to getOracleArray, so the returned array's class follows sqlType rather
// than being object[].
if (this.sqlType == 1 || this.sqlType == 12 || this.sqlType == 91 || this.sqlType == 3 || this.sqlType == 2 || this.sqlType == 8 || this.sqlType == 6 || this.sqlType == 4 || this.sqlType == 5 || this.sqlType == 7 || this.sqlType == -2) {
	return this.getObjectArray(offset, new object[length]);
}
return this.getOracleArray(offset, count);
}
/// <summary>
/// Same all-or-null rule as getOracleArray; for the listed codes each slot gets the object from
/// getObjectElement, converting and caching it if needed.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object[] getObjectArray(long offset, object[] result) {
if (result == null) {
	return null;
}
int length = this.sliceLength(offset, result.Length);
int index = (int)offset;
if (length != result.Length) {
	return null;
}
if (this.sqlType == 1 || this.sqlType == 12 || this.sqlType == 91 || this.sqlType == 3 || this.sqlType == 2 || this.sqlType == 8 || this.sqlType == 6 || this.sqlType == 4 || this.sqlType == 5 || this.sqlType == 7 || this.sqlType == -2) {
	for (int i = 0; i < length; i = i + 1) {
		result[i] = this.getObjectElement(index);
		index = index + 1;
	}
	return result;
}
return this.getOracleArray(offset, result);
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object[] getObjectArray(object[] result) {
	return this.getObjectArray(0L, result);
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object getArray() {
	return this.getArray(0L, 2147483647);
}
/// <summary>
/// Codes 8 and 6 give double[], 4 gives int[], 5 gives short[] and 7 gives float[]; each element
/// object is cast to the boxed class of its case, and code 5 narrows an Integer, matching
/// setArray(short[]), which boxes shorts as Integer. Other codes return getObjectArray.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object getArray(long offset, int count) {
int length = this.sliceLength(offset, count);
int index = (int)offset;
if (length < 0) {
	return null;
}
switch (this.sqlType) {
case 8:
case 6:
	double[] doubles = new double[length];
	for (int i = 0; i < length; i = i + 1) {
		doubles[i] = ((java.lang.Double)this.getObjectElement(index)).doubleValue();
		index = index + 1;
	}
	return doubles;
case 4:
	int[] ints = new int[length];
	for (int i = 0; i < length; i = i + 1) {
		ints[i] = ((java.lang.Integer)this.getObjectElement(index)).intValue();
		index = index + 1;
	}
	return ints;
case 5:
	short[] shorts = new short[length];
	for (int i = 0; i < length; i = i + 1) {
		shorts[i] = (short)((java.lang.Integer)this.getObjectElement(index)).intValue();
		index = index + 1;
	}
	return shorts;
case 7:
	float[] floats = new float[length];
	for (int i = 0; i < length; i = i + 1) {
		floats[i] = ((java.lang.Float)this.getObjectElement(index)).floatValue();
		index = index + 1;
	}
	return floats;
default:
	return this.getObjectArray(offset, count);
}
}
/// <summary>
/// Without any factory the values must be a Datum array at run time, or the cast throws
/// InvalidCastException, and they replace the whole content; with a factory they are stored as
/// objects.
/// </summary>
public virtual void setOracleArray(object[] values) {
	if (this.factory == null && this.old_factory == null) {
	this.setDatumArray((oracle.sql.Datum[])(object)values);
} else {
this.setObjectArray(values);
}
}
/// <summary>
/// Writes only the slice starting at offset, keeping the elements outside it.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setOracleArray(object[] values, long offset) {
	if (this.factory == null && this.old_factory == null) {
	this.setDatumArray((oracle.sql.Datum[])(object)values, offset);
} else {
this.setObjectArray(values, offset);
}
}
/// <summary>
/// Replaces the content: setArrayGeneric sets brs, empty datums and no pickled value, then the
/// values are copied into a new elements array, so later changes to the caller's array do not show
/// here.
/// </summary>
public virtual void setObjectArray(object[] values) {
	if (values == null) {
	this.setNullArray();
} else {
this.setArrayGeneric(values.Length);
int size = this.brs;
if (size <= -1) {
	throw new java.lang.NegativeArraySizeException();
}
this.elements = new object[size];
for (int i = 0; i < this.brs; i = i + 1) {
	this.elements[i] = values[i];
}
}
}
/// <summary>
/// Overwrites elements from offset, dropping values past the end: with 5 elements, offset 3 and 4
/// values, only the first 2 are written. A negative offset or one past the end writes nothing, and
/// a null values array is ignored rather than clearing anything.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setObjectArray(object[] values, long offset) {
if (values == null) {
	return;
}
int length = this.sliceLength(offset, values.Length);
int index = (int)offset;
for (int i = 0; i < length; i = i + 1) {
	this.setObjectElement(values[i], index);
	index = index + 1;
}
}
/// <summary>
/// Same replace-all steps as setObjectArray, boxing each value as java.lang.Double.
/// </summary>
public virtual void setArray(double[] values) {
	if (values == null) {
	this.setNullArray();
} else {
this.setArrayGeneric(values.Length);
int size = this.brs;
if (size <= -1) {
	throw new java.lang.NegativeArraySizeException();
}
this.elements = new object[size];
for (int i = 0; i < this.brs; i = i + 1) {
	this.elements[i] = new java.lang.Double(values[i]);
}
}
}
/// <summary>
/// Same slice rules as setObjectArray(values, offset), boxing each value first.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setArray(double[] values, long offset) {
if (values == null) {
	return;
}
int length = this.sliceLength(offset, values.Length);
int index = (int)offset;
for (int i = 0; i < length; i = i + 1) {
	java.lang.Double value = new java.lang.Double(values[i]);
	this.setObjectElement(value, index);
	index = index + 1;
}
}
/// <summary>
/// Same replace-all steps, boxing each value as java.lang.Integer.
/// </summary>
public virtual void setArray(int[] values) {
	if (values == null) {
	this.setNullArray();
} else {
this.setArrayGeneric(values.Length);
int size = this.brs;
if (size <= -1) {
	throw new java.lang.NegativeArraySizeException();
}
this.elements = new object[size];
for (int i = 0; i < this.brs; i = i + 1) {
	this.elements[i] = new java.lang.Integer(values[i]);
}
}
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setArray(int[] values, long offset) {
if (values == null) {
	return;
}
int length = this.sliceLength(offset, values.Length);
int index = (int)offset;
for (int i = 0; i < length; i = i + 1) {
	java.lang.Integer value = new java.lang.Integer(values[i]);
	this.setObjectElement(value, index);
	index = index + 1;
}
}
/// <summary>
/// Same replace-all steps, boxing each value as java.lang.Float.
/// </summary>
public virtual void setArray(float[] values) {
	if (values == null) {
	this.setNullArray();
} else {
this.setArrayGeneric(values.Length);
int size = this.brs;
if (size <= -1) {
	throw new java.lang.NegativeArraySizeException();
}
this.elements = new object[size];
for (int i = 0; i < this.brs; i = i + 1) {
	this.elements[i] = new java.lang.Float(values[i]);
}
}
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setArray(float[] values, long offset) {
if (values == null) {
	return;
}
int length = this.sliceLength(offset, values.Length);
int index = (int)offset;
for (int i = 0; i < length; i = i + 1) {
	java.lang.Float value = new java.lang.Float(values[i]);
	this.setObjectElement(value, index);
	index = index + 1;
}
}
/// <summary>
/// Same replace-all steps, widening each value to int and boxing it as java.lang.Integer, the class
/// getArray unboxes for code 5.
/// </summary>
public virtual void setArray(short[] values) {
	if (values == null) {
	this.setNullArray();
} else {
this.setArrayGeneric(values.Length);
int size = this.brs;
if (size <= -1) {
	throw new java.lang.NegativeArraySizeException();
}
this.elements = new object[size];
for (int i = 0; i < this.brs; i = i + 1) {
	this.elements[i] = new java.lang.Integer((int)values[i]);
}
}
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setArray(short[] values, long offset) {
if (values == null) {
	return;
}
int length = this.sliceLength(offset, values.Length);
int index = (int)offset;
for (int i = 0; i < length; i = i + 1) {
	java.lang.Integer value = new java.lang.Integer((int)values[i]);
	this.setObjectElement(value, index);
	index = index + 1;
}
}
/// <summary>
/// Returns the cached object, or converts the element's datum with the active factory and caches
/// the result. If Util.isMutable reports the datum as mutable, its slot is cleared and the
/// collection is marked stale, so the datum is later rebuilt from the object the caller may have
/// changed. A stored null looks like an empty slot, so it is converted again on each call.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object getObjectElement(long index) {
object element = this.getLazyArray()[(int)index];
if (element == null) {
	oracle.sql.Datum datum;
	if (this.old_factory == null) {
		datum = this.getLazyOracleArray()[(int)index];
		element = Util.convertToObject(datum, this.sqlType, this.factory);
		this.elements[(int)index] = element;
		if (Util.isMutable(datum, this.factory)) {
			this.resetOracleElement(index);
		}
	} else {
		datum = this.getLazyOracleArray()[(int)index];
		element = Util.convertToObject(datum, this.sqlType, this.old_factory);
		this.elements[(int)index] = element;
		if (Util.isMutable(datum, this.old_factory)) {
			this.resetOracleElement(index);
		}
	}
}
return element;
}
/// <summary>
/// Without a factory it hands out the datum itself, and a mutable one marks the packed value stale
/// because the caller may change it in place; with a factory it returns the converted object.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual object getOracleElement(long index) {
	if (this.factory == null && this.old_factory == null) {
	oracle.sql.Datum datum = this.getDatumElement(index, null);
	if (Util.isMutable(datum, this.factory)) {
		this.pickledCorrect = false;
	}
	return datum;
}
return this.getObjectElement(index);
}
/// <summary>
/// Stores the object, then clears the element's datum and pickledCorrect so the datum is rebuilt
/// from the object on demand.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setObjectElement(object element, long index) {
oracle.jdbc.driver.OracleLog.print(this, 2048, 2, 64, new java.lang.StringBuffer("MutableArray.setObjectElement( element = ").append(element).append(",  n = ").append(index).append(")").ToString());
// For a null element the datums are loaded first so that the reset below clears this slot's
// unpacked datum and marks pickled stale; if loading ran later, inside getLazyArray, the old datum
// would stay in place.
if (element == null) {
	this.getLazyOracleArray();
}
this.resetOracleElement(index);
this.getLazyArray()[(int)index] = element;
}
/// <summary>
/// Mirrors setOracleArray: a Datum when no factory is set, an object otherwise.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setOracleElement(object element, long index) {
	if (this.factory == null && this.old_factory == null) {
	this.setDatumElement((oracle.sql.Datum)element, index);
} else {
this.setObjectElement(element, index);
}
}
/// <summary>
/// This method and the two below read pickled, so they need a value from the constructor or an
/// earlier toDatum; after the whole-array setters pickled is null.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual string getBaseTypeName() {
	return this.pickled.getBaseTypeName();
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual int getBaseType() {
	return this.pickled.getBaseType();
}
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual oracle.sql.ArrayDescriptor getDescriptor() {
	return this.pickled.getDescriptor();
}
/// <summary>
/// Returns a new Datum array with each element built by getDatumElement using connection, which
/// also caches the datums; null for a null collection.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual oracle.sql.Datum[] getDatumArray(java.sql.Connection connection) {
if (this.brs < 0) {
	this.getLazyOracleArray();
}
if (this.datums == null) {
	return null;
}
int size = this.brs;
if (size <= -1) {
	throw new java.lang.NegativeArraySizeException();
}
oracle.sql.Datum[] result = new oracle.sql.Datum[size];
for (int i = 0; i < this.brs; i = i + 1) {
	result[i] = this.getDatumElement(i, connection);
}
return result;
}
/// <summary>
/// Keeps a shallow copy, so the caller can reuse its array while the Datum objects stay shared;
/// cached objects and the packed value are dropped.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public virtual void setDatumArray(oracle.sql.Datum[] values) {
	if (values == null) {
	this.setNullArray();
} else {
this.brs = values.Length;
this.elements = null;
this.datums = (oracle.sql.Datum[])values.Clone();
this.pickled = null;
this.pickledCorrect = false;
}
}
/// <summary>
/// Same slice rules as setObjectArray(values, offset).
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setDatumArray(oracle.sql.Datum[] values, long offset) {
if (values == null) {
	return;
}
int length = this.sliceLength(offset, values.Length);
int index = (int)offset;
for (int i = 0; i < length; i = i + 1) {
	this.setDatumElement(values[i], index);
	index = index + 1;
}
}
/// <summary>
/// Returns the element's datum, building it from the cached object with Util.convertToOracle and
/// connection when the slot is empty, and caching the result; if both slots are empty the
/// conversion receives null.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual oracle.sql.Datum getDatumElement(long index, java.sql.Connection connection) {
oracle.sql.Datum datum = this.getLazyOracleArray()[(int)index];
if (datum == null) {
	object element = this.getLazyArray()[(int)index];
	datum = Util.convertToOracle(element, connection);
	this.datums[(int)index] = datum;
}
return datum;
}
/// <summary>
/// Drops the cached object so the next getObjectElement converts from this datum, then marks the
/// packed value stale.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void setDatumElement(oracle.sql.Datum datum, long index) {
this.resetElement(index);
this.getLazyOracleArray()[(int)index] = datum;
this.pickledCorrect = false;
}
[com.ms.vjsharp.cor.JavaFlags(0)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual void resetElement(long index) {
if (this.elements != null) {
	this.elements[(int)index] = null;
}
}
/// <summary>
/// Represents a null collection: brs is -1 and no form is left to load, so length() returns -1 and
/// access through getLazyArray throws NegativeArraySizeException.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public virtual void setNullArray() {
this.brs = -1;
this.elements = null;
this.datums = null;
this.pickled = null;
this.pickledCorrect = false;
}
/// <summary>
/// Starts new content of size slots with all datums empty and no packed value, leaving callers to
/// fill elements; brs is assigned before the size check.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public virtual void setArrayGeneric(int size) {
this.brs = size;
if (size <= -1) {
	throw new java.lang.NegativeArraySizeException();
}
this.datums = new oracle.sql.Datum[size];
this.pickled = null;
this.pickledCorrect = false;
}
/// <summary>
/// Reads the length from pickled if not yet known; -1 for a null collection.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual int length() {
	if (this.brs < 0) {
	this.getLazyOracleArray();
}
return this.brs;
}
/// <summary>
/// Loads the length if unknown, then returns min(brs - offset, count); a negative offset is
/// returned unchanged. With brs 5: offset 3 and count 10 give 2, offset 7 gives -2 and offset -2
/// gives -2, and callers treat any negative result as no slice.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
public virtual int sliceLength(long offset, int count) {
	if (this.brs < 0) {
	this.getLazyOracleArray();
}
if (offset < 0L) {
	return (int)offset;
}
return java.lang.Math.min(this.brs - (int)offset, count);
}
/// <summary>
/// Clears one datum so it is rebuilt from the object, and marks pickled stale even when no datums
/// exist yet.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
[com.ms.vjsharp.cor.JavaFlags(0)]
public virtual void resetOracleElement(long index) {
	if (this.datums != null) {
	this.datums[(int)index] = null;
}
this.pickledCorrect = false;
}
/// <summary>
/// Returns the object cache, reading the length first when needed and allocating an all-empty cache
/// of brs slots on first use.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
[com.ms.vjsharp.cor.JavaFlags(0)]
public virtual object[] getLazyArray() {
if (this.brs == -1) {
	this.getLazyOracleArray();
}
if (this.elements == null) {
	int size = this.brs;
	if (size <= -1) {
		throw new java.lang.NegativeArraySizeException();
	}
	this.elements = new object[size];
}
return this.elements;
}
/// <summary>
/// On first use, unpacks pickled into datums and sets brs from it; a slot whose object is already
/// cached is cleared, so the object wins, and pickled is marked stale. With no pickled value but a
/// known length, an empty datums array is allocated.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
[com.ms.vjsharp.cor.JavaFlags(0)]
public virtual oracle.sql.Datum[] getLazyOracleArray() {
if (this.datums == null) {
	if (this.pickled != null) {
		this.datums = this.pickled.getOracleArray();
		this.brs = this.datums.Length;
		this.pickledCorrect = true;
		if (this.elements != null) {
		for (int i = 0; i < this.brs; i = i + 1) {
			if (this.elements[i] != null) {
				this.datums[i] = null;
				this.pickledCorrect = false;
			}
		}
	}
} else if (this.brs >= 0) {
	int size = this.brs;
	if (size <= -1) {
		throw new java.lang.NegativeArraySizeException();
	}
	this.datums = new oracle.sql.Datum[size];
}
}
return this.datums;
}
[com.ms.vjsharp.cor.JavaFlags(4227072)]
public override string ToString() {
return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
}
/// <summary>
/// The base call makes a shallow copy, so the copy shares the elements, datums and pickled
/// instances with this one.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227076)]
public virtual object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
}}
