using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrivilegesFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1511671397;

    private int hash;

    private static readonly PrivilegesFixerMsgType CONST_NOSQLACCESS = new PrivilegesFixerMsgType(0);

    private static readonly PrivilegesFixerMsgType CONST_NOSQLWHEREACCESS = new PrivilegesFixerMsgType(1);

    private readonly int variant;

    private readonly object value;

    private PrivilegesFixerMsgType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private PrivilegesFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoSQLAccess() {
      return CONST_NOSQLACCESS;
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoSQLWhereAccess() {
      return CONST_NOSQLWHEREACCESS;
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoFuncAccess(string value) {
      return new PrivilegesFixerMsgType(2, value);
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoEntityAccess(string value) {
      return new PrivilegesFixerMsgType(3, value);
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoAttrAccess(elmevio.odl.intf.types.fixer.AttributeFixerMsg value) {
      return new PrivilegesFixerMsgType(4, value);
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoGroupDefinition(string value) {
      return new PrivilegesFixerMsgType(5, value);
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType mkNoAttrAccess(string entity, string attribute) {
      return createNoAttrAccess(elmevio.odl.intf.types.fixer.AttributeFixerMsg.create(entity, attribute));
    }

    public virtual bool isNoSQLAccess() {
      return variant == 0;
    }

    public virtual bool isNoSQLWhereAccess() {
      return variant == 1;
    }

    public virtual bool isNoFuncAccess() {
      return variant == 2;
    }

    public virtual string asNoFuncAccess() {
      schema.runtime.err.SchemaException.ensure(isNoFuncAccess());
      return (string) value;
    }

    public virtual bool isNoEntityAccess() {
      return variant == 3;
    }

    public virtual string asNoEntityAccess() {
      schema.runtime.err.SchemaException.ensure(isNoEntityAccess());
      return (string) value;
    }

    public virtual bool isNoAttrAccess() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg asNoAttrAccess() {
      schema.runtime.err.SchemaException.ensure(isNoAttrAccess());
      return (elmevio.odl.intf.types.fixer.AttributeFixerMsg) value;
    }

    public virtual bool isNoGroupDefinition() {
      return variant == 5;
    }

    public virtual string asNoGroupDefinition() {
      schema.runtime.err.SchemaException.ensure(isNoGroupDefinition());
      return (string) value;
    }

    public virtual void match() {
      if (!isNoSQLAccess() && !isNoSQLWhereAccess() && !isNoFuncAccess() && !isNoEntityAccess() && !isNoAttrAccess() && !isNoGroupDefinition()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNoSQLAccess()) {
      } else if (isNoSQLWhereAccess()) {
      } else if (isNoFuncAccess()) {
        asNoFuncAccess();
      } else if (isNoEntityAccess()) {
        asNoEntityAccess();
      } else if (isNoAttrAccess()) {
        asNoAttrAccess();
      } else if (isNoGroupDefinition()) {
        asNoGroupDefinition();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNoSQLAccess()) {
        name = "noSQLAccess";
      } else if (isNoSQLWhereAccess()) {
        name = "noSQLWhereAccess";
      } else if (isNoFuncAccess()) {
        name = new java.lang.StringBuffer().append("noFuncAccess(").append(asNoFuncAccess()).append(")").ToString();
      } else if (isNoEntityAccess()) {
        name = new java.lang.StringBuffer().append("noEntityAccess(").append(asNoEntityAccess()).append(")").ToString();
      } else if (isNoAttrAccess()) {
        name = new java.lang.StringBuffer().append("noAttrAccess(").append((object) asNoAttrAccess()).append(")").ToString();
      } else if (isNoGroupDefinition()) {
        name = new java.lang.StringBuffer().append("noGroupDefinition(").append(asNoGroupDefinition()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(PrivilegesFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is PrivilegesFixerMsgType && eq((PrivilegesFixerMsgType) obj);
    }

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
