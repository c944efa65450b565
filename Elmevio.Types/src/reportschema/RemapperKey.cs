/*
 * Represents a tagged union with four cases, each stored as an integer tag plus one object value.
 * Tag 0 holds an EnvRefKey, 1 a vParam string, 2 a domainAll string and 3 an iterGroup int boxed
 * as java.lang.Integer. The create methods fix the tag, the is methods test it, and the as methods
 * assert it before casting the value back. Equality and hashing use both the tag and the value, so
 * the same string under vParam and under domainAll gives two different keys.
 */
namespace elmevio.reportschema
{

public class RemapperKey : schema.runtime.datatypes.ImmObject
{
  private const int TYPE_HASH = 2035095403;
  /// <summary>
  /// Cached hash code. 0 means it has not been computed yet.
  /// </summary>
  private int hash;
  /// <summary>
  /// Case tag from 0 to 3, set only by the create methods. Every is/as pair and every ToString
  /// branch reads it.
  /// </summary>
  private readonly int variant;
  private readonly object value;
  
  private RemapperKey(int variant, object value)
  {
    this.hash = 0;
    // The value is asserted non-null with SchemaException.ensure before it is stored.
    schema.runtime.err.SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }
  
  public static RemapperKey createEnvRef(elmevio.reportschema.EnvRefKey value)
  {
    elmevio.reportschema.RemapperKey new_ = new RemapperKey(0, value);
    return new_;
  }
  
  public static RemapperKey createVParam(string value)
  {
    elmevio.reportschema.RemapperKey new_ = new RemapperKey(1, value);
    return new_;
  }
  
  public static RemapperKey createDomainAll(string value)
  {
    elmevio.reportschema.RemapperKey new_ = new RemapperKey(2, value);
    return new_;
  }
  
  public static RemapperKey createIterGroup(int value)
  {
    // The int is boxed as java.lang.Integer so that every case fits the single object field.
    // asIterGroup unboxes it with intValue.
    elmevio.reportschema.RemapperKey new_ = new RemapperKey(3, new java.lang.Integer(value));
    return new_;
  }
  
  /// <summary>
  /// Builds the EnvRefKey from kind and iterate through EnvRefKey.create, then wraps it as tag 0.
  /// </summary>
  public static RemapperKey mkEnvRef(elmevio.odl.intf.types.query.EnvRefKind kind, bool iterate)
  {
    elmevio.reportschema.RemapperKey new_ = createEnvRef(elmevio.reportschema.EnvRefKey.create(kind, iterate));
    return new_;
  }
  
  public virtual bool isEnvRef()
  {
    bool result = this.variant == 0;
    return result;
  }
  
  public virtual elmevio.reportschema.EnvRefKey asEnvRef()
  {
    // Calling an as method on the wrong case fails this ensure check before the cast is tried. The
    // same holds for the other three as methods.
    schema.runtime.err.SchemaException.ensure(this.isEnvRef());
    elmevio.reportschema.EnvRefKey result = (elmevio.reportschema.EnvRefKey) this.value;
    return result;
  }
  
  public virtual bool isVParam()
  {
    bool result = this.variant == 1;
    return result;
  }
  
  public virtual string asVParam()
  {
    schema.runtime.err.SchemaException.ensure(this.isVParam());
    string result = (string) this.value;
    return result;
  }
  
  public virtual bool isDomainAll()
  {
    bool result = this.variant == 2;
    return result;
  }
  
  public virtual string asDomainAll()
  {
    schema.runtime.err.SchemaException.ensure(this.isDomainAll());
    string result = (string) this.value;
    return result;
  }
  
  public virtual bool isIterGroup()
  {
    bool result = this.variant == 3;
    return result;
  }
  
  public virtual int asIterGroup()
  {
    schema.runtime.err.SchemaException.ensure(this.isIterGroup());
    int result = ((java.lang.Integer) this.value).intValue();
    return result;
  }
  
  /// <summary>
  /// Checks only that the tag is one of the four known cases. Any other tag reaches Err.errM(this).
  /// </summary>
  public virtual void match()
  {
    if (this.isEnvRef()) {
      return;
    }
    if (this.isVParam()) {
      return;
    }
    if (this.isDomainAll()) {
      return;
    }
    if (this.isIterGroup()) {
      return;
    }
    throw ocean.common.Err.errM(this);
  }
  
  /// <summary>
  /// Works like match, but also runs the checked accessor for the active case and discards its
  /// result. A mismatch between tag and value therefore surfaces through that accessor's check or
  /// cast.
  /// </summary>
  public virtual void matchUnpack()
  {
    if (this.isEnvRef()) {
      this.asEnvRef();
    } else if (this.isVParam()) {
      this.asVParam();
    } else if (this.isDomainAll()) {
      this.asDomainAll();
    } else if (this.isIterGroup()) {
      this.asIterGroup();
    } else {
      throw ocean.common.Err.errM(this);
    }
  }
  
  public override string ToString()
  {
    string result;
    if (this.isEnvRef()) {
      // Each case prints its name with the value in parentheses. For example, createIterGroup(7)
      // prints iterGroup(7), and envRef uses the EnvRefKey's own string form.
      result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("envRef(").append((object) this.asEnvRef()).ToString()).append(")").ToString();
    } else if (this.isVParam()) {
      result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("vParam(").append(this.asVParam()).ToString()).append(")").ToString();
    } else if (this.isDomainAll()) {
      result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("domainAll(").append(this.asDomainAll()).ToString()).append(")").ToString();
    } else if (this.isIterGroup()) {
      result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("iterGroup(").append(this.asIterGroup()).ToString()).append(")").ToString();
    } else {
      throw schema.runtime.err.SchemaException.err();
    }
    return result;
  }
  
  public virtual bool eq(elmevio.reportschema.RemapperKey obj)
  {
    bool result;
    if (obj == null) {
      result = false;
    } else if ((object) this == (object) obj) {
      result = true;
    } else     {
      bool equal;
      // The tag is compared first, so createVParam("a") and createDomainAll("a") are unequal.
      // Values are then compared with Equals, which compares strings by content.
      if (this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value))) {
        equal = true;
      } else {
        equal = false;
      }
      result = equal;
    }
    return result;
  }
  
  public override bool Equals(object obj)
  {
    bool result;
    if (!(obj is elmevio.reportschema.RemapperKey) || !this.eq((elmevio.reportschema.RemapperKey) obj)) {
      result = false;
    } else {
      result = true;
    }
    return result;
  }
  
  public override int GetHashCode()
  {
    if (this.hash == 0) {
      // Seeds with variant*(variant-79)+1601 so each case starts from a different value: tag 0
      // gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373.
      int tmp = this.variant * (this.variant - 79) + 1601;
      if (this.value != null) {
        // String values use the J# StringImpl.hashCode. Other values use their own GetHashCode.
        tmp ^= (!(this.value is string) ? this.value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
      } else {
        tmp ^= TYPE_HASH;
      }
      // 0 is the uncached marker, so a computed 0 is stored as TYPE_HASH.
      this.hash = tmp != 0 ? tmp : TYPE_HASH;
    }
    int result = this.hash;
    return result;
  }
  
  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result = base.MemberwiseClone();
    return result;
  }
}

}
