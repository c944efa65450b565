/*
 * Holds an immutable pair of RSQueryArgs, one labelled correct and one incorrect, created through
 * create, which rejects null for either part. The setters return new pairs instead of changing
 * this one. Equality compares both parts with their eq methods. The hash is folded from both
 * parts, computed on first use and cached, with 0 kept free as the not-yet-computed marker.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CorrectedQueryArgs : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -288613028;

    /// <summary>
    /// Lazy hash cache; 0 means not computed yet, and GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.RSQueryArgs correctArgs;

    private readonly elmevio.odl.intf.types.query.RSQueryArgs incorrectArgs;

    /// <summary>
    /// Stores its arguments without checks; create and both setters check for null before calling
    /// it.
    /// </summary>
    private CorrectedQueryArgs(elmevio.odl.intf.types.query.RSQueryArgs correctArgs, elmevio.odl.intf.types.query.RSQueryArgs incorrectArgs) {
      hash = 0;
      this.correctArgs = correctArgs;
      this.incorrectArgs = incorrectArgs;
    }

    public static elmevio.odl.intf.types.query.CorrectedQueryArgs create(elmevio.odl.intf.types.query.RSQueryArgs correctArgs, elmevio.odl.intf.types.query.RSQueryArgs incorrectArgs) {
      schema.runtime.err.SchemaException.ensure(correctArgs != null);
      schema.runtime.err.SchemaException.ensure(incorrectArgs != null);
      return new CorrectedQueryArgs(correctArgs, incorrectArgs);
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArgs getCorrectArgs() {
      return correctArgs;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArgs getIncorrectArgs() {
      return incorrectArgs;
    }

    /// <summary>
    /// Checks only the replaced value, because the kept value comes from an already checked
    /// instance. The new pair starts with an empty hash cache.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.CorrectedQueryArgs setCorrectArgs(elmevio.odl.intf.types.query.RSQueryArgs correctArgs) {
      schema.runtime.err.SchemaException.ensure(correctArgs != null);
      return new CorrectedQueryArgs(correctArgs, incorrectArgs);
    }

    public virtual elmevio.odl.intf.types.query.CorrectedQueryArgs setIncorrectArgs(elmevio.odl.intf.types.query.RSQueryArgs incorrectArgs) {
      schema.runtime.err.SchemaException.ensure(incorrectArgs != null);
      return new CorrectedQueryArgs(correctArgs, incorrectArgs);
    }

    public override bool Equals(object obj) {
      return obj is CorrectedQueryArgs && eq((CorrectedQueryArgs) obj);
    }

    /// <summary>
    /// Identical references are equal at once; otherwise correctArgs must match first, and
    /// incorrectArgs is compared only if it does.
    /// </summary>
    public virtual bool eq(CorrectedQueryArgs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCorrectArgs(this, obj) && eqIncorrectArgs(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal. Pairs built by create never hold null, so this normally
    /// delegates to RSQueryArgs.eq.
    /// </summary>
    private static bool eqCorrectArgs(elmevio.odl.intf.types.query.CorrectedQueryArgs o1, elmevio.odl.intf.types.query.CorrectedQueryArgs o2) {
      elmevio.odl.intf.types.query.RSQueryArgs correctArgs1 = o1.getCorrectArgs();
      elmevio.odl.intf.types.query.RSQueryArgs correctArgs2 = o2.getCorrectArgs();
      if (correctArgs1 == null) {
        return correctArgs2 == null;
      }
      return correctArgs2 != null && correctArgs1.eq(correctArgs2);
    }

    private static bool eqIncorrectArgs(elmevio.odl.intf.types.query.CorrectedQueryArgs o1, elmevio.odl.intf.types.query.CorrectedQueryArgs o2) {
      elmevio.odl.intf.types.query.RSQueryArgs incorrectArgs1 = o1.getIncorrectArgs();
      elmevio.odl.intf.types.query.RSQueryArgs incorrectArgs2 = o2.getIncorrectArgs();
      if (incorrectArgs1 == null) {
        return incorrectArgs2 == null;
      }
      return incorrectArgs2 != null && incorrectArgs1.eq(incorrectArgs2);
    }

    /// <summary>
    /// Produces {correctArgs=…, incorrectArgs=…} using each part's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("correctArgs=");
      buffer.append((object) getCorrectArgs());
      buffer.append(", ");
      buffer.append("incorrectArgs=");
      buffer.append((object) getIncorrectArgs());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus a fixed offset. Calling the parts
    /// directly relies on the non-null rule from create.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= correctArgs.GetHashCode() + 961196311;
        h ^= incorrectArgs.GetHashCode() + -927072558;
        // A fold result of 0 is replaced by TYPE_HASH so the cache check above never mistakes a
        // computed hash for an empty one.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
