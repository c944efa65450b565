/*
 * Wraps a string as an immutable value that answers asString and asID with the same text and
 * compares by content.
 */
using zalvoza.ocean.common;


namespace zalvoza.ocean.datatypes {

  public class ImmString : ImmSimple {

    private readonly string v;

    public ImmString(string v) {
      Err.errN(v);
      this.v = v;
    }

    public override string asString() {
      return v;
    }

    public override string asID() {
      return v;
    }

    /// <summary>
    /// Delegates to the inherited integer conversion, so the result is true exactly when that
    /// conversion gives a nonzero value.
    /// </summary>
    public override bool asBoolean() {
      return asInt() != 0;
    }

    public override void writeDbg(global::java.io.Writer @out) {
      @out.write("\"");
      @out.write(v);
      @out.write("\"");
    }

    public override object unbox(global::java.lang.Class cls) {
      // Only a request for string is answered here; every other class goes to the base conversion.
      if ((object) cls == (object) global::java.lang.Class.FromType(typeof(string))) {
        return asString();
      } else {
        return base.unbox(cls);
      }
    }

    public override bool Equals(object obj) {
      if (obj == (object) this) {
        return true;
      } else if (obj == null) {
        return false;
      } else if (obj is ImmString && v.Equals(((ImmString) obj).v)) {
        return true;
      } else {
        return false;
      }
    }
  }
}
