using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryFixerMsg : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2089327257;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private QueryFixerMsg(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createParameters(elmevio.odl.intf.types.fixer.ParamFixerMsg value) {
      return new QueryFixerMsg(0, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createPrivileges(elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType value) {
      return new QueryFixerMsg(1, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createFunctions(elmevio.odl.intf.types.fixer.FunctionsFixerMsgType value) {
      return new QueryFixerMsg(2, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createEntities(elmevio.odl.intf.types.fixer.EntitiesFixerMsgType value) {
      return new QueryFixerMsg(3, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createRelationships(elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType value) {
      return new QueryFixerMsg(4, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createAttributes(elmevio.odl.intf.types.fixer.AttributesFixerMsgType value) {
      return new QueryFixerMsg(5, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType value) {
      return new QueryFixerMsg(6, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createExpressions(elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType value) {
      return new QueryFixerMsg(7, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createTypes(elmevio.odl.intf.types.fixer.TypesFixerMsgType value) {
      return new QueryFixerMsg(8, value);
    }

    public virtual bool isParameters() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.fixer.ParamFixerMsg asParameters() {
      schema.runtime.err.SchemaException.ensure(isParameters());
      return (elmevio.odl.intf.types.fixer.ParamFixerMsg) value;
    }

    public virtual bool isPrivileges() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType asPrivileges() {
      schema.runtime.err.SchemaException.ensure(isPrivileges());
      return (elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType) value;
    }

    public virtual bool isFunctions() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.fixer.FunctionsFixerMsgType asFunctions() {
      schema.runtime.err.SchemaException.ensure(isFunctions());
      return (elmevio.odl.intf.types.fixer.FunctionsFixerMsgType) value;
    }

    public virtual bool isEntities() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.fixer.EntitiesFixerMsgType asEntities() {
      schema.runtime.err.SchemaException.ensure(isEntities());
      return (elmevio.odl.intf.types.fixer.EntitiesFixerMsgType) value;
    }

    public virtual bool isRelationships() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType asRelationships() {
      schema.runtime.err.SchemaException.ensure(isRelationships());
      return (elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType) value;
    }

    public virtual bool isAttributes() {
      return variant == 5;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributesFixerMsgType asAttributes() {
      schema.runtime.err.SchemaException.ensure(isAttributes());
      return (elmevio.odl.intf.types.fixer.AttributesFixerMsgType) value;
    }

    public virtual bool isStack() {
      return variant == 6;
    }

    public virtual elmevio.odl.intf.types.fixer.StackFixerMsgType asStack() {
      schema.runtime.err.SchemaException.ensure(isStack());
      return (elmevio.odl.intf.types.fixer.StackFixerMsgType) value;
    }

    public virtual bool isExpressions() {
      return variant == 7;
    }

    public virtual elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType asExpressions() {
      schema.runtime.err.SchemaException.ensure(isExpressions());
      return (elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType) value;
    }

    public virtual bool isTypes() {
      return variant == 8;
    }

    public virtual elmevio.odl.intf.types.fixer.TypesFixerMsgType asTypes() {
      schema.runtime.err.SchemaException.ensure(isTypes());
      return (elmevio.odl.intf.types.fixer.TypesFixerMsgType) value;
    }

    public virtual void match() {
      if (!isParameters() && !isPrivileges() && !isFunctions() && !isEntities() && !isRelationships() && !isAttributes() && !isStack() && !isExpressions() && !isTypes()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isParameters()) {
        asParameters();
      } else if (isPrivileges()) {
        asPrivileges();
      } else if (isFunctions()) {
        asFunctions();
      } else if (isEntities()) {
        asEntities();
      } else if (isRelationships()) {
        asRelationships();
      } else if (isAttributes()) {
        asAttributes();
      } else if (isStack()) {
        asStack();
      } else if (isExpressions()) {
        asExpressions();
      } else if (isTypes()) {
        asTypes();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isParameters()) {
        name = new java.lang.StringBuffer().append("parameters(").append((object) asParameters()).append(")").ToString();
      } else if (isPrivileges()) {
        name = new java.lang.StringBuffer().append("privileges(").append((object) asPrivileges()).append(")").ToString();
      } else if (isFunctions()) {
        name = new java.lang.StringBuffer().append("functions(").append((object) asFunctions()).append(")").ToString();
      } else if (isEntities()) {
        name = new java.lang.StringBuffer().append("entities(").append((object) asEntities()).append(")").ToString();
      } else if (isRelationships()) {
        name = new java.lang.StringBuffer().append("relationships(").append((object) asRelationships()).append(")").ToString();
      } else if (isAttributes()) {
        name = new java.lang.StringBuffer().append("attributes(").append((object) asAttributes()).append(")").ToString();
      } else if (isStack()) {
        name = new java.lang.StringBuffer().append("stack(").append((object) asStack()).append(")").ToString();
      } else if (isExpressions()) {
        name = new java.lang.StringBuffer().append("expressions(").append((object) asExpressions()).append(")").ToString();
      } else if (isTypes()) {
        name = new java.lang.StringBuffer().append("types(").append((object) asTypes()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(QueryFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is QueryFixerMsg && eq((QueryFixerMsg) obj);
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
