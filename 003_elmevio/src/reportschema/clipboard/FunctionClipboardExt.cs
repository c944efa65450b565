using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionClipboardExt : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1105642301;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.FunctionRef @ref;

    private readonly elmevio.odl.intf.types.query.ValueExprs args;

    private readonly elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds;

    private FunctionClipboardExt(elmevio.odl.intf.types.erschema.FunctionRef @ref, elmevio.odl.intf.types.query.ValueExprs args, elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds) {
      hash = 0;
      this.@ref = @ref;
      this.args = args;
      this.fileds = fileds;
    }

    public static elmevio.reportschema.clipboard.FunctionClipboardExt create(elmevio.odl.intf.types.erschema.FunctionRef @ref, elmevio.odl.intf.types.query.ValueExprs argsOrNull, elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new FunctionClipboardExt(@ref, argsOrNull, filedsOrNull);
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRef getRef() {
      return @ref;
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs tryGetArgs() {
      return args;
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray tryGetFileds() {
      return fileds;
    }

    public virtual elmevio.reportschema.clipboard.FunctionClipboardExt setRef(elmevio.odl.intf.types.erschema.FunctionRef @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new FunctionClipboardExt(@ref, args, fileds);
    }

    public virtual elmevio.reportschema.clipboard.FunctionClipboardExt setArgs(elmevio.odl.intf.types.query.ValueExprs argsOrNull) {
      return new FunctionClipboardExt(@ref, argsOrNull, fileds);
    }

    public virtual elmevio.reportschema.clipboard.FunctionClipboardExt setFileds(elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      return new FunctionClipboardExt(@ref, args, filedsOrNull);
    }

    public override bool Equals(object obj) {
      return obj is FunctionClipboardExt && eq((FunctionClipboardExt) obj);
    }

    public virtual bool eq(FunctionClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRef(this, obj) && eqArgs(this, obj) && eqFileds(this, obj);
    }

    private static bool eqRef(elmevio.reportschema.clipboard.FunctionClipboardExt o1, elmevio.reportschema.clipboard.FunctionClipboardExt o2) {
      elmevio.odl.intf.types.erschema.FunctionRef ref1 = o1.getRef();
      elmevio.odl.intf.types.erschema.FunctionRef ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqArgs(elmevio.reportschema.clipboard.FunctionClipboardExt o1, elmevio.reportschema.clipboard.FunctionClipboardExt o2) {
      elmevio.odl.intf.types.query.ValueExprs args1 = o1.tryGetArgs();
      elmevio.odl.intf.types.query.ValueExprs args2 = o2.tryGetArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    private static bool eqFileds(elmevio.reportschema.clipboard.FunctionClipboardExt o1, elmevio.reportschema.clipboard.FunctionClipboardExt o2) {
      elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds1 = o1.tryGetFileds();
      elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds2 = o2.tryGetFileds();
      if (fileds1 == null) {
        return fileds2 == null;
      }
      return fileds2 != null && fileds1.eq(fileds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) tryGetArgs());
      buffer.append(", ");
      buffer.append("fileds=");
      buffer.append((object) tryGetFileds());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= args != null ? args.GetHashCode() + -606196179 : -606196179;
        h ^= fileds != null ? fileds.GetHashCode() + 1695997019 : 1695997019;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
