/*
 * Holds an immutable two-case value naming a primary-key part as either an element (variant 0) or
 * an attribute (variant 1), each wrapping a string. The two factories fix the variant, the is*
 * tests read it, and the as* accessors check it before casting the stored object back to string.
 * Equality compares variant and text. The hash is computed on first request and kept in a mutable
 * field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLPrimKey : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed into the hash when value is null, and used in place of a computed hash of zero,
    /// because zero marks the cache as empty.
    /// </summary>
    private const int TYPE_HASH = -1188894238;

    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it in once, and the readonly fields it
    /// depends on do not change afterwards.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Rejects a null value; the private constructor is reached only through the two factories, so
    /// every instance carries a string.
    /// </summary>
    private XMLPrimKey(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.XMLPrimKey createElem(string value) {
      return new XMLPrimKey(0, value);
    }

    public static elmevio.odl.intf.types.erschema.XMLPrimKey createAttr(string value) {
      return new XMLPrimKey(1, value);
    }

    public virtual bool isElem() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through SchemaException.ensure when called on an attribute key, so callers should test
    /// isElem first.
    /// </summary>
    public virtual string asElem() {
      schema.runtime.err.SchemaException.ensure(isElem());
      return (string) value;
    }

    public virtual bool isAttr() {
      return variant == 1;
    }

    public virtual string asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (string) value;
    }

    public virtual void match() {
      if (!isElem() && !isAttr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the active case only so that its variant check runs; the returned
    /// string is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isElem()) {
        asElem();
      } else if (isAttr()) {
        asAttr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isElem()) {
        name = new java.lang.StringBuffer().append("elem(").append(asElem()).append(")").ToString();
      } else if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append(asAttr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XMLPrimKey obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XMLPrimKey && eq((XMLPrimKey) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends only on the variant. Variant 0 gives 0*(-79)+1601 = 1601 and variant 1
        // gives 1*(-78)+1601 = 1523, so an element key and an attribute key with the same text
        // hash differently.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so that the cache does not look empty and
        // recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
