/*
 * Tagged union holding either a single Length (the indent variant, tag 0) or a LengthArray (the
 * widths variant, tag 1). createIndent and createWidths are the only constructors callers can
 * reach, so the tag always matches the payload type. The is methods test the tag, and the as
 * methods check it again before casting. Equality, the string form and the cached hash are derived
 * from the tag and the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TableHDims : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 466349669;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// A null payload is passed to SchemaException.ensure as a failed condition; the tag itself is
    /// not range-checked because only the factories supply it.
    /// </summary>
    private TableHDims(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.TableHDims createIndent(elmevio.reportschema.@base.Length value) {
      return new TableHDims(0, value);
    }

    public static elmevio.reportschema.TableHDims createWidths(elmevio.reportschema.LengthArray value) {
      return new TableHDims(1, value);
    }

    public virtual bool isIndent() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.@base.Length asIndent() {
      schema.runtime.err.SchemaException.ensure(isIndent());
      return (elmevio.reportschema.@base.Length) value;
    }

    public virtual bool isWidths() {
      return variant == 1;
    }

    /// <summary>
    /// The tag is checked before the cast, so calling this on an indent instance is stopped by
    /// ensure rather than by a cast error.
    /// </summary>
    public virtual elmevio.reportschema.LengthArray asWidths() {
      schema.runtime.err.SchemaException.ensure(isWidths());
      return (elmevio.reportschema.LengthArray) value;
    }

    public virtual void match() {
      if (!isIndent() && !isWidths()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the as accessor for the active variant and discards the result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isIndent()) {
        asIndent();
      } else if (isWidths()) {
        asWidths();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the variant name with the payload in parentheses, such as indent(...) or widths(...).
    /// </summary>
    public override string ToString() {
      string name;
      if (isIndent()) {
        name = new java.lang.StringBuffer().append("indent(").append((object) asIndent()).append(")").ToString();
      } else if (isWidths()) {
        name = new java.lang.StringBuffer().append("widths(").append((object) asWidths()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TableHDims obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is TableHDims && eq((TableHDims) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Tag 0 gives the seed 1601 and tag 1 gives 1523; the payload hash is then XORed in.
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
