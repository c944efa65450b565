/*
 * Represents a tagged choice between a tree position, a null marker and error information. The
 * variant values 0, 1 and 2 select the case, and value holds the payload. The null case is one
 * shared instance with no payload, while the other two cases require a non-null payload. Callers
 * test the case with isPos, isNull or isError before calling asPos or asError, which fail through
 * SchemaException.ensure when the case is wrong. Equality and the cached hash combine the variant
 * with the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TreePositionNullOrError : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1843686615;

    private int hash;

    /// <summary>
    /// The single instance that every createNull call returns. All null values are therefore the
    /// same reference, and eq returns true at its identity check.
    /// </summary>
    private static readonly TreePositionNullOrError CONST_NULL = new TreePositionNullOrError(1);

    /// <summary>
    /// 0 selects a position, 1 the null marker and 2 an error. Only the factories choose it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private TreePositionNullOrError(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null payload, so createPos(null) or createError(null) fails here.
    /// </summary>
    private TreePositionNullOrError(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_xml.types.TreePositionNullOrError createPos(elmevio.odl_xml.types.TreePosition value) {
      return new TreePositionNullOrError(0, value);
    }

    public static elmevio.odl_xml.types.TreePositionNullOrError createNull() {
      return CONST_NULL;
    }

    public static elmevio.odl_xml.types.TreePositionNullOrError createError(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new TreePositionNullOrError(2, value);
    }

    public virtual bool isPos() {
      return variant == 0;
    }

    public virtual elmevio.odl_xml.types.TreePosition asPos() {
      schema.runtime.err.SchemaException.ensure(isPos());
      return (elmevio.odl_xml.types.TreePosition) value;
    }

    public virtual bool isNull() {
      return variant == 1;
    }

    public virtual bool isError() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    /// <summary>
    /// Throws what Err.errM returns only when the variant is none of the three cases. The factories
    /// only ever set 0, 1 or 2.
    /// </summary>
    public virtual void match() {
      if (!isPos() && !isNull() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Performs the same case test as match, but also calls the accessor for the chosen case. That
    /// accessor's cast checks that the payload has the expected type.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPos()) {
        asPos();
      } else if (isNull()) {
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isPos()) {
        name = new java.lang.StringBuffer().append("pos(").append((object) asPos()).append(")").ToString();
      } else if (isNull()) {
        name = "null";
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append((object) asError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TreePositionNullOrError obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match. For the null case both payloads are null; otherwise the payloads
      // are compared with their own Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is TreePositionNullOrError && eq((TreePositionNullOrError) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant. Variant 0 gives 1601; variant 1 gives 1*(-78)+1601 =
        // 1523; variant 2 gives 2*(-77)+1601 = 1447.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Only the null case reaches this branch, so it hashes as 1523 ^ TYPE_HASH.
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
