using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityPart : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 510324374;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private EntityPart(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.clipboard.EntityPart createEntity(elmevio.reportschema.clipboard.EntityClipboardExt value) {
      return new EntityPart(0, value);
    }

    public static elmevio.reportschema.clipboard.EntityPart createAttr(elmevio.reportschema.clipboard.AttributeClipboardExt value) {
      return new EntityPart(1, value);
    }

    public static elmevio.reportschema.clipboard.EntityPart createFun(elmevio.reportschema.clipboard.FunctionClipboardExt value) {
      return new EntityPart(2, value);
    }

    public static elmevio.reportschema.clipboard.EntityPart mkEntity(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      return createEntity(elmevio.reportschema.clipboard.EntityClipboardExt.create(tail, filedsOrNull));
    }

    public static elmevio.reportschema.clipboard.EntityPart mkAttr(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityField attribute) {
      return createAttr(elmevio.reportschema.clipboard.AttributeClipboardExt.create(tail, attribute));
    }

    public static elmevio.reportschema.clipboard.EntityPart mkFun(elmevio.odl.intf.types.erschema.FunctionRef @ref, elmevio.odl.intf.types.query.ValueExprs argsOrNull, elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      return createFun(elmevio.reportschema.clipboard.FunctionClipboardExt.create(@ref, argsOrNull, filedsOrNull));
    }

    public virtual bool isEntity() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.clipboard.EntityClipboardExt asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.reportschema.clipboard.EntityClipboardExt) value;
    }

    public virtual bool isAttr() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.clipboard.AttributeClipboardExt asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (elmevio.reportschema.clipboard.AttributeClipboardExt) value;
    }

    public virtual bool isFun() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.clipboard.FunctionClipboardExt asFun() {
      schema.runtime.err.SchemaException.ensure(isFun());
      return (elmevio.reportschema.clipboard.FunctionClipboardExt) value;
    }

    public virtual void match() {
      if (!isEntity() && !isAttr() && !isFun()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isEntity()) {
        asEntity();
      } else if (isAttr()) {
        asAttr();
      } else if (isFun()) {
        asFun();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append((object) asAttr()).append(")").ToString();
      } else if (isFun()) {
        name = new java.lang.StringBuffer().append("fun(").append((object) asFun()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EntityPart obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EntityPart && eq((EntityPart) obj);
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
