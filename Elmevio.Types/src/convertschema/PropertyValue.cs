/*
 * Represents one property value as a tagged union selected by an integer variant: string (0), URL
 * string (1), Color (2) or Length (3). Factories fix the variant, and the private constructor
 * rejects a null payload. The is methods test the variant, and the as methods cast the payload
 * after SchemaException.ensure confirms the variant. Because equality compares the variant as well
 * as the payload, a string value and a URL value holding the same text are unequal. The hash is
 * derived from both and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PropertyValue : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -229289860;

    private int hash;

    /// <summary>
    /// Variant tag: 0 str, 1 url, 2 col, 3 len. Both str and url carry a string, so only this field
    /// tells them apart.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private PropertyValue(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.convertschema.PropertyValue createStr(string value) {
      return new PropertyValue(0, value);
    }

    /// <summary>
    /// Takes the same payload type as createStr and is told apart only by variant 1.
    /// </summary>
    public static elmevio.convertschema.PropertyValue createUrl(string value) {
      return new PropertyValue(1, value);
    }

    public static elmevio.convertschema.PropertyValue createCol(Color value) {
      return new PropertyValue(2, value);
    }

    public static elmevio.convertschema.PropertyValue createLen(Length value) {
      return new PropertyValue(3, value);
    }

    public virtual bool isStr() {
      return variant == 0;
    }

    public virtual string asStr() {
      schema.runtime.err.SchemaException.ensure(isStr());
      return (string) value;
    }

    public virtual bool isUrl() {
      return variant == 1;
    }

    public virtual string asUrl() {
      schema.runtime.err.SchemaException.ensure(isUrl());
      return (string) value;
    }

    public virtual bool isCol() {
      return variant == 2;
    }

    /// <summary>
    /// Ensures the variant is 2 before the cast, so a wrong-kind call fails in ensure rather than
    /// in the cast.
    /// </summary>
    public virtual Color asCol() {
      schema.runtime.err.SchemaException.ensure(isCol());
      return (Color) value;
    }

    public virtual bool isLen() {
      return variant == 3;
    }

    public virtual Length asLen() {
      schema.runtime.err.SchemaException.ensure(isLen());
      return (Length) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM if the variant is outside the four known ones.
    /// </summary>
    public virtual void match() {
      if (!isStr() && !isUrl() && !isCol() && !isLen()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor of the active variant and discards its value, re-checking the variant
    /// through that accessor.
    /// </summary>
    public virtual void matchUnpack() {
      if (isStr()) {
        asStr();
      } else if (isUrl()) {
        asUrl();
      } else if (isCol()) {
        asCol();
      } else if (isLen()) {
        asLen();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Wraps the payload in its variant name; for example, a string value red prints as str(red),
    /// while Color and Length use their own ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isStr()) {
        name = new java.lang.StringBuffer().append("str(").append(asStr()).append(")").ToString();
      } else if (isUrl()) {
        name = new java.lang.StringBuffer().append("url(").append(asUrl()).append(")").ToString();
      } else if (isCol()) {
        name = new java.lang.StringBuffer().append("col(").append((object) asCol()).append(")").ToString();
      } else if (isLen()) {
        name = new java.lang.StringBuffer().append("len(").append((object) asLen()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Requires equal variants and then equal payloads through the payload's Equals.
    /// </summary>
    public virtual bool eq(PropertyValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is PropertyValue && eq((PropertyValue) obj);
    }

    /// <summary>
    /// The seed variant*(variant-79)+1601 gives 1601, 1523, 1447 and 1373 for variants 0 to 3, so a
    /// str and a url with the same text start from different seeds. String payloads are hashed with
    /// StringImpl.hashCode and others with GetHashCode, and a zero result is stored as TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
