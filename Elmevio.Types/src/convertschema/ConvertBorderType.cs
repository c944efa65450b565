/*
 * Represents a cell's border setting as a two-case union: either an explicit ConvertCellBorder or
 * the detail marker. The border case keeps its ConvertCellBorder in the untyped value field and is
 * created fresh on each call, while detail is one shared instance with a null value. Callers check
 * isBorder or isDetail before calling asBorder, which fails on the detail case.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertBorderType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2059569287;

    private int hash;

    private static readonly ConvertBorderType CONST_DETAIL = new ConvertBorderType(1);

    private readonly int variant;

    /// <summary>
    /// Holds the ConvertCellBorder for variant 0 and null for the detail constant; asBorder casts
    /// it back.
    /// </summary>
    private readonly object value;

    private ConvertBorderType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used by createBorder; a null border fails here, so a border case never has a null value.
    /// </summary>
    private ConvertBorderType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.convertschema.ConvertBorderType createBorder(elmevio.convertschema.ConvertCellBorder value) {
      return new ConvertBorderType(0, value);
    }

    public static elmevio.convertschema.ConvertBorderType createDetail() {
      return CONST_DETAIL;
    }

    public virtual bool isBorder() {
      return variant == 0;
    }

    public virtual elmevio.convertschema.ConvertCellBorder asBorder() {
      schema.runtime.err.SchemaException.ensure(isBorder());
      return (elmevio.convertschema.ConvertCellBorder) value;
    }

    public virtual bool isDetail() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isBorder() && !isDetail()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Works like match, but also runs asBorder for the border case, so both the variant check and
    /// the cast get exercised.
    /// </summary>
    public virtual void matchUnpack() {
      if (isBorder()) {
        asBorder();
      } else if (isDetail()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isBorder()) {
        name = new java.lang.StringBuffer().append("border(").append((object) asBorder()).append(")").ToString();
      } else if (isDetail()) {
        name = "detail";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ConvertBorderType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match; border values are then compared with Equals, which on
      // ConvertCellBorder forwards to its field-wise eq.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ConvertBorderType && eq((ConvertBorderType) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts from the variant term (1601 for border, 1*(1-79)+1601 = 1523 for detail), then
        // mixes in the border's hash, or TYPE_HASH when there is no value.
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
