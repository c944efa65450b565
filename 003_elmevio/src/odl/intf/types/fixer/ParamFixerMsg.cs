using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParamFixerMsg : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1587204140;

    private int hash;

    private readonly string param;

    private readonly elmevio.odl.intf.types.fixer.ParamFixerMsgType type;

    private ParamFixerMsg(string param, elmevio.odl.intf.types.fixer.ParamFixerMsgType type) {
      hash = 0;
      this.param = param;
      this.type = type;
    }

    public static elmevio.odl.intf.types.fixer.ParamFixerMsg create(string param, elmevio.odl.intf.types.fixer.ParamFixerMsgType type) {
      schema.runtime.err.SchemaException.ensure(param != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new ParamFixerMsg(param, type);
    }

    public virtual string getParam() {
      return param;
    }

    public virtual elmevio.odl.intf.types.fixer.ParamFixerMsgType getType() {
      return type;
    }

    public virtual elmevio.odl.intf.types.fixer.ParamFixerMsg setParam(string param) {
      schema.runtime.err.SchemaException.ensure(param != null);
      return new ParamFixerMsg(param, type);
    }

    public virtual elmevio.odl.intf.types.fixer.ParamFixerMsg setType(elmevio.odl.intf.types.fixer.ParamFixerMsgType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new ParamFixerMsg(param, type);
    }

    public override bool Equals(object obj) {
      return obj is ParamFixerMsg && eq((ParamFixerMsg) obj);
    }

    public virtual bool eq(ParamFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParam(this, obj) && eqType(this, obj);
    }

    private static bool eqParam(elmevio.odl.intf.types.fixer.ParamFixerMsg o1, elmevio.odl.intf.types.fixer.ParamFixerMsg o2) {
      string param1 = o1.getParam();
      string param2 = o2.getParam();
      if (param1 == null) {
        return param2 == null;
      }
      return param2 != null && com.ms.vjsharp.lang.StringImpl.equals(param1, (object) param2);
    }

    private static bool eqType(elmevio.odl.intf.types.fixer.ParamFixerMsg o1, elmevio.odl.intf.types.fixer.ParamFixerMsg o2) {
      elmevio.odl.intf.types.fixer.ParamFixerMsgType type1 = o1.getType();
      elmevio.odl.intf.types.fixer.ParamFixerMsgType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("param=");
      buffer.append(getParam());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(param) + -1598855875;
        h ^= type.GetHashCode() + -605623158;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
