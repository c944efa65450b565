/*
 * Tagged value holding one of six kinds: string, bool, int, long, double or binary. Each create*
 * factory stores its value with a fixed variant code from 0 to 5, boxing primitives into java.lang
 * wrappers. Each as* accessor checks that code with SchemaException.ensure before casting the
 * value back. Equality compares both code and value, and the hash code is computed lazily and
 * cached.
 */
namespace schema.runtime.accessors.types {
public class SimpleVal : schema.runtime.datatypes.ImmObject {

  /// <summary>
  /// Mixed in when the value is null, and used as the hash whenever the computed one comes out as
  /// 0.
  /// </summary>
  private const int TYPE_HASH = -120420369;

  /// <summary>
  /// Cached hash code; 0 means it has not been computed yet.
  /// </summary>
  private int hash;
  /// <summary>
  /// Kind code set by the factories: 0 string, 1 bool, 2 int, 3 long, 4 double, 5 binary.
  /// </summary>
  private readonly int variant;
  private readonly object value;

  private SimpleVal(int variant, object value) { 
    hash = 0;
    // A null value is rejected here, so createString(null) or createBinary(null) fails instead of
    // building a value.
    schema.runtime.err.SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }

  public static schema.runtime.accessors.types.SimpleVal createString(
    string value) { 
    schema.runtime.accessors.types.SimpleVal result = new
    schema.runtime.accessors.types.SimpleVal(0, value);
    return result;
  }

  public static schema.runtime.accessors.types.SimpleVal createBool(
    bool value) { 
    schema.runtime.accessors.types.SimpleVal result = new
    schema.runtime.accessors.types.SimpleVal(1, new java.lang.Boolean(value));
    return result;
  }

  public static schema.runtime.accessors.types.SimpleVal createInt(
    int value) { 
    schema.runtime.accessors.types.SimpleVal result = new
    schema.runtime.accessors.types.SimpleVal(2, new java.lang.Integer(value));
    return result;
  }

  public static schema.runtime.accessors.types.SimpleVal createLong(
    long value) { 
    schema.runtime.accessors.types.SimpleVal result = new
    schema.runtime.accessors.types.SimpleVal(3, new java.lang.Long(value));
    return result;
  }

  public static schema.runtime.accessors.types.SimpleVal createDouble(
    double value) { 
    schema.runtime.accessors.types.SimpleVal result = new
    schema.runtime.accessors.types.SimpleVal(4, new java.lang.Double(value));
    return result;
  }

  public static schema.runtime.accessors.types.SimpleVal createBinary(
    schema.runtime.datatypes.SchemaBinary value) { 
    schema.runtime.accessors.types.SimpleVal result = new
    schema.runtime.accessors.types.SimpleVal(5, value);
    return result;
  }

  public virtual bool isString() { 
    bool result = variant == 0;
    return result;
  }

  public virtual string asString() {
    // An accessor called for the wrong kind fails this check; for example, asInt on a value from
    // createLong fails.
    schema.runtime.err.SchemaException.ensure(isString());
    return (string)value;
  }

  public virtual bool isBool() { 
    bool result = variant == 1;
    return result;
  }

  public virtual bool asBool() {
    schema.runtime.err.SchemaException.ensure(isBool());
    return ((java.lang.Boolean)value).booleanValue();
  }

  public virtual bool isInt() { 
    bool result = variant == 2;
    return result;
  }

  public virtual int asInt() {
    schema.runtime.err.SchemaException.ensure(isInt());
    return ((java.lang.Integer)value).intValue();
  }

  public virtual bool isLong() { 
    bool result = variant == 3;
    return result;
  }

  public virtual long asLong() {
    schema.runtime.err.SchemaException.ensure(isLong());
    return ((java.lang.Long)value).longValue();
  }

  public virtual bool isDouble() { 
    bool result = variant == 4;
    return result;
  }

  public virtual double asDouble() {
    schema.runtime.err.SchemaException.ensure(isDouble());
    return ((java.lang.Double)value).doubleValue();
  }

  public virtual bool isBinary() { 
    bool result = variant == 5;
    return result;
  }

  public virtual schema.runtime.datatypes.SchemaBinary asBinary() {
    schema.runtime.err.SchemaException.ensure(isBinary());
    return (schema.runtime.datatypes.SchemaBinary)value;
  }

  /// <summary>
  /// Returns for any of the six kinds; a variant outside 0 to 5 throws Err.errM with this value.
  /// </summary>
  public virtual void match() {
    if (isString()) return;
    if (isBool()) return;
    if (isInt()) return;
    if (isLong()) return;
    if (isDouble()) return;
    if (isBinary()) return;
    throw ocean.common.Err.errM(this);
  }

  /// <summary>
  /// Like match, but it also runs the matching as* accessor, so the cast of the stored value is
  /// checked too.
  /// </summary>
  public virtual void matchUnpack() {
    if (isString()) {
      asString();
    } else if (isBool()) {
      asBool();
    } else if (isInt()) {
      asInt();
    } else if (isLong()) {
      asLong();
    } else if (isDouble()) {
      asDouble();
    } else if (isBinary()) {
      asBinary();
    } else {
      throw ocean.common.Err.errM(this);
    }
  }

  /// <summary>
  /// Renders as kind(value); for example, createInt(5) gives int(5) and createBool(true) gives
  /// bool(true).
  /// </summary>
  public override string ToString() {
    string result;
    if (isString()) {
      result = new java.lang.StringBuffer("string(").append(asString()).append(")").ToString();
    } else if (isBool()) {
      result = new java.lang.StringBuffer("bool(").append(asBool()).append(")").ToString();
    } else if (isInt()) {
      result = new java.lang.StringBuffer("int(").append(asInt()).append(")").ToString();
    } else if (isLong()) {
      result = new java.lang.StringBuffer("long(").append(asLong()).append(")").ToString();
    } else if (isDouble()) {
      result = new java.lang.StringBuffer("double(").append(asDouble()).append(")").ToString();
    } else if (isBinary()) {
      result = new java.lang.StringBuffer("binary(").append((object)asBinary()).append(")").ToString();
    } else {
      throw schema.runtime.err.SchemaException.err();
    }
    return result;
  }

  public virtual bool eq(schema.runtime.accessors.types.SimpleVal obj) {
    // The same instance is equal at once. Otherwise the variant codes must match and the values
    // must be equal by Equals, so createInt(1) and createLong(1) differ.
    bool result = obj != null && ((object)this == (object)obj || this.variant ==
      obj.variant && (this.value != null ? obj.value != null && this.value.Equals(obj.value) :
      obj.value == null));
    return result;
  }

  public override bool Equals(object obj) {
    // An object that is not a SimpleVal, including null, is never equal.
    bool result = obj is schema.runtime.accessors.types.SimpleVal &&
      this.eq((schema.runtime.accessors.types.SimpleVal)obj);
    return result;
  }

  public override int GetHashCode() {
    int result;
    if (this.hash == 0) { 
      // Seed from the variant: for int (2) this is 2*(2-79)+1601 = 1447, and for string (0) it is
      // 1601.
      result = this.variant * (this.variant - 79) + 1601;
      if (this.value != null) {
	object value = this.value;
	// Strings use the Java string hash through StringImpl, so the result does not depend on the
	// .NET string hash; other values use their own GetHashCode.
	result ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) :
	  value.GetHashCode();
      } else {
	result ^= TYPE_HASH;
      }
      // Swapped because 0 marks the cache as empty; without this, a hash of 0 would be recomputed
      // on every call.
      this.hash = result != 0 ? result : TYPE_HASH;
    }
    result = this.hash;
    return result;
  }
} /*class schema.runtime.accessors.types.SimpleVal */
}
