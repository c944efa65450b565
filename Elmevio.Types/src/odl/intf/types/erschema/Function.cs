/*
 * Immutable record of a function signature: a FunctionParams value and a ReturnType, which create
 * and both setters require to be non-null. The setters return new copies, and equality compares
 * the two parts through their own eq methods. The hash is computed on first use and cached in a
 * mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Function : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1445582840;

    /// <summary>
    /// 0 marks an uncomputed hash; GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.FunctionParams @params;

    private readonly elmevio.odl.intf.types.erschema.ReturnType returnType;

    private Function(elmevio.odl.intf.types.erschema.FunctionParams @params, elmevio.odl.intf.types.erschema.ReturnType returnType) {
      hash = 0;
      this.@params = @params;
      this.returnType = returnType;
    }

    /// <summary>
    /// Both parts are checked with SchemaException.ensure before construction, and each setter
    /// keeps the other, already checked part, so every instance holds non-null parts.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.Function create(elmevio.odl.intf.types.erschema.FunctionParams @params, elmevio.odl.intf.types.erschema.ReturnType returnType) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(returnType != null);
      return new Function(@params, returnType);
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionParams getParams() {
      return @params;
    }

    public virtual elmevio.odl.intf.types.erschema.ReturnType getReturnType() {
      return returnType;
    }

    /// <summary>
    /// Keeps the current returnType and swaps in new params; the receiver is unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.Function setParams(elmevio.odl.intf.types.erschema.FunctionParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new Function(@params, returnType);
    }

    public virtual elmevio.odl.intf.types.erschema.Function setReturnType(elmevio.odl.intf.types.erschema.ReturnType returnType) {
      schema.runtime.err.SchemaException.ensure(returnType != null);
      return new Function(@params, returnType);
    }

    public override bool Equals(object obj) {
      return obj is Function && eq((Function) obj);
    }

    public virtual bool eq(Function obj) {
      if (obj == null) {
        return false;
      }
      // The same reference counts as equal without comparing parts.
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits, so the return type is compared only when the params match.
      return eqParams(this, obj) && eqReturnType(this, obj);
    }

    private static bool eqParams(elmevio.odl.intf.types.erschema.Function o1, elmevio.odl.intf.types.erschema.Function o2) {
      elmevio.odl.intf.types.erschema.FunctionParams params1 = o1.getParams();
      elmevio.odl.intf.types.erschema.FunctionParams params2 = o2.getParams();
      // Null matches only null; otherwise FunctionParams.eq decides.
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqReturnType(elmevio.odl.intf.types.erschema.Function o1, elmevio.odl.intf.types.erschema.Function o2) {
      elmevio.odl.intf.types.erschema.ReturnType returnType1 = o1.getReturnType();
      elmevio.odl.intf.types.erschema.ReturnType returnType2 = o2.getReturnType();
      if (returnType1 == null) {
        return returnType2 == null;
      }
      return returnType2 != null && returnType1.eq(returnType2);
    }

    /// <summary>
    /// Prints as {params=..., returnType=...} using each part's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append(", ");
      buffer.append("returnType=");
      buffer.append((object) getReturnType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Starts from TYPE_HASH and XORs in each part's hash plus a per-part constant; both parts
        // are non-null by construction, so no null check is made here.
        h ^= @params.GetHashCode() + 1975075542;
        h ^= returnType.GetHashCode() + -757249574;
        // A result of 0 falls back to TYPE_HASH so the cache marker stays distinct.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
