using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FixerErrorInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1135132052;

    private int hash;

    private readonly elmevio.odl.intf.types.fixer.QueryFixerMsg msg;

    private readonly elmevio.odl.intf.types.fixer.FixerErrorLocation location;

    private FixerErrorInfo(elmevio.odl.intf.types.fixer.QueryFixerMsg msg, elmevio.odl.intf.types.fixer.FixerErrorLocation location) {
      hash = 0;
      this.msg = msg;
      this.location = location;
    }

    public static elmevio.odl.intf.types.fixer.FixerErrorInfo create(elmevio.odl.intf.types.fixer.QueryFixerMsg msg, elmevio.odl.intf.types.fixer.FixerErrorLocation location) {
      schema.runtime.err.SchemaException.ensure(msg != null);
      schema.runtime.err.SchemaException.ensure(location != null);
      return new FixerErrorInfo(msg, location);
    }

    public virtual elmevio.odl.intf.types.fixer.QueryFixerMsg getMsg() {
      return msg;
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorLocation getLocation() {
      return location;
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorInfo setMsg(elmevio.odl.intf.types.fixer.QueryFixerMsg msg) {
      schema.runtime.err.SchemaException.ensure(msg != null);
      return new FixerErrorInfo(msg, location);
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorInfo setLocation(elmevio.odl.intf.types.fixer.FixerErrorLocation location) {
      schema.runtime.err.SchemaException.ensure(location != null);
      return new FixerErrorInfo(msg, location);
    }

    public override bool Equals(object obj) {
      return obj is FixerErrorInfo && eq((FixerErrorInfo) obj);
    }

    public virtual bool eq(FixerErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqMsg(this, obj) && eqLocation(this, obj);
    }

    private static bool eqMsg(elmevio.odl.intf.types.fixer.FixerErrorInfo o1, elmevio.odl.intf.types.fixer.FixerErrorInfo o2) {
      elmevio.odl.intf.types.fixer.QueryFixerMsg msg1 = o1.getMsg();
      elmevio.odl.intf.types.fixer.QueryFixerMsg msg2 = o2.getMsg();
      if (msg1 == null) {
        return msg2 == null;
      }
      return msg2 != null && msg1.eq(msg2);
    }

    private static bool eqLocation(elmevio.odl.intf.types.fixer.FixerErrorInfo o1, elmevio.odl.intf.types.fixer.FixerErrorInfo o2) {
      elmevio.odl.intf.types.fixer.FixerErrorLocation location1 = o1.getLocation();
      elmevio.odl.intf.types.fixer.FixerErrorLocation location2 = o2.getLocation();
      if (location1 == null) {
        return location2 == null;
      }
      return location2 != null && location1.eq(location2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("msg=");
      buffer.append((object) getMsg());
      buffer.append(", ");
      buffer.append("location=");
      buffer.append((object) getLocation());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= msg.GetHashCode() + 1227382833;
        h ^= location.GetHashCode() + 401659141;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
