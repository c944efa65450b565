using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -278608517;

    private int hash;

    private readonly string fn;

    private FunctionRef(string fn) {
      hash = 0;
      this.fn = fn;
    }

    public static elmevio.odl.intf.types.erschema.FunctionRef create(string fn) {
      schema.runtime.err.SchemaException.ensure(fn != null);
      return new FunctionRef(fn);
    }

    public virtual string getFn() {
      return fn;
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRef setFn(string fn) {
      schema.runtime.err.SchemaException.ensure(fn != null);
      return new FunctionRef(fn);
    }

    public override bool Equals(object obj) {
      return obj is FunctionRef && eq((FunctionRef) obj);
    }

    public virtual bool eq(FunctionRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFn(this, obj);
    }

    private static bool eqFn(elmevio.odl.intf.types.erschema.FunctionRef o1, elmevio.odl.intf.types.erschema.FunctionRef o2) {
      string fn1 = o1.getFn();
      string fn2 = o2.getFn();
      if (fn1 == null) {
        return fn2 == null;
      }
      return fn2 != null && com.ms.vjsharp.lang.StringImpl.equals(fn1, (object) fn2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fn=");
      buffer.append(getFn());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(fn) + -1345880552;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
