/*
 * Holds the outcome of validating query arguments as an immutable choice. The correct variant
 * carries the accepted RSQueryArgs, and the incorrect variant carries a CorrectedQueryArgs. The
 * choice is an integer tag beside a non-null payload, read back through the is/as pairs. Equality
 * and the lazily cached hash follow the same tag-plus-payload scheme as RSQueryArgValue.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSQueryArgsValidationResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 82346650;

    private int hash;

    /// <summary>
    /// Variant tag: 0 is correct and 1 is incorrect.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Both variants carry data, so the constructor rejects a null payload.
    /// </summary>
    private RSQueryArgsValidationResult(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.RSQueryArgsValidationResult createCorrect(elmevio.odl.intf.types.query.RSQueryArgs value) {
      return new RSQueryArgsValidationResult(0, value);
    }

    public static elmevio.odl.intf.types.query.RSQueryArgsValidationResult createIncorrect(elmevio.odl.intf.types.query.CorrectedQueryArgs value) {
      return new RSQueryArgsValidationResult(1, value);
    }

    public virtual bool isCorrect() {
      return variant == 0;
    }

    /// <summary>
    /// asCorrect and asIncorrect fail through SchemaException.ensure when the tag does not match,
    /// so test with isCorrect or isIncorrect first.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.RSQueryArgs asCorrect() {
      schema.runtime.err.SchemaException.ensure(isCorrect());
      return (elmevio.odl.intf.types.query.RSQueryArgs) value;
    }

    public virtual bool isIncorrect() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.CorrectedQueryArgs asIncorrect() {
      schema.runtime.err.SchemaException.ensure(isIncorrect());
      return (elmevio.odl.intf.types.query.CorrectedQueryArgs) value;
    }

    public virtual void match() {
      if (!isCorrect() && !isIncorrect()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Throws for an unknown tag; otherwise it runs the matching as-accessor and its tag check.
    /// </summary>
    public virtual void matchUnpack() {
      if (isCorrect()) {
        asCorrect();
      } else if (isIncorrect()) {
        asIncorrect();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isCorrect()) {
        name = new java.lang.StringBuffer().append("correct(").append((object) asCorrect()).append(")").ToString();
      } else if (isIncorrect()) {
        name = new java.lang.StringBuffer().append("incorrect(").append((object) asIncorrect()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSQueryArgsValidationResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires equal tags and payloads that are equal by Equals. A correct result never equals
      // an incorrect one, even if their payloads print alike.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSQueryArgsValidationResult && eq((RSQueryArgsValidationResult) obj);
    }

    /// <summary>
    /// Worked example: the hash starts at 1601 for correct (0*(0-79)+1601) or 1523 for incorrect
    /// (1*(1-79)+1601), then is XORed with the payload's hash. Zero is replaced by TYPE_HASH
    /// because zero marks the cache as empty.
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
