/*
 * Holds what a cell contains as a two-case union: a ConvertPar (variant 0) or a ConvertGrid
 * (variant 1), stored untyped in value. Both cases carry a non-null payload, enforced by the
 * single constructor, and each as method checks the variant before casting. Equality, ToString and
 * the cached hash work on the variant plus the payload's own Equals, ToString and GetHashCode.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCellContent : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -408938204;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The only constructor; a null passed through createPar or createGrid fails here.
    /// </summary>
    private ConvertCellContent(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.convertschema.ConvertCellContent createPar(elmevio.convertschema.ConvertPar value) {
      return new ConvertCellContent(0, value);
    }

    public static elmevio.convertschema.ConvertCellContent createGrid(elmevio.convertschema.ConvertGrid value) {
      return new ConvertCellContent(1, value);
    }

    public virtual bool isPar() {
      return variant == 0;
    }

    public virtual elmevio.convertschema.ConvertPar asPar() {
      schema.runtime.err.SchemaException.ensure(isPar());
      return (elmevio.convertschema.ConvertPar) value;
    }

    public virtual bool isGrid() {
      return variant == 1;
    }

    /// <summary>
    /// Fails through SchemaException.ensure when the content is a ConvertPar, so callers should
    /// test isGrid first.
    /// </summary>
    public virtual elmevio.convertschema.ConvertGrid asGrid() {
      schema.runtime.err.SchemaException.ensure(isGrid());
      return (elmevio.convertschema.ConvertGrid) value;
    }

    public virtual void match() {
      if (!isPar() && !isGrid()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the matching as method to confirm the payload, and throws Err.errM only for an unknown
    /// variant.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPar()) {
        asPar();
      } else if (isGrid()) {
        asGrid();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Yields par(...) or grid(...), with the payload's own text inside the parentheses.
    /// </summary>
    public override string ToString() {
      string name;
      if (isPar()) {
        name = new java.lang.StringBuffer().append("par(").append((object) asPar()).append(")").ToString();
      } else if (isGrid()) {
        name = new java.lang.StringBuffer().append("grid(").append((object) asGrid()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ConvertCellContent obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ConvertCellContent && eq((ConvertCellContent) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The variant term is 1601 for par and 1*(1-79)+1601 = 1523 for grid; it is then XORed
        // with the payload's hash.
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
