using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSParElemKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 94706307;

    private int hash;

    private static readonly RSParElemKind CONST_BR = new RSParElemKind(2);

    private static readonly RSParElemKind CONST_HTAB = new RSParElemKind(3);

    private static readonly RSParElemKind CONST_NBSP = new RSParElemKind(4);

    private readonly int variant;

    private readonly object value;

    private RSParElemKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSParElemKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSParElemKind createText(string value) {
      return new RSParElemKind(0, value);
    }

    public static elmevio.reportschema.document.RSParElemKind createExpr(elmevio.reportschema.document.FormatExpr value) {
      return new RSParElemKind(1, value);
    }

    public static elmevio.reportschema.document.RSParElemKind createBr() {
      return CONST_BR;
    }

    public static elmevio.reportschema.document.RSParElemKind createHTab() {
      return CONST_HTAB;
    }

    public static elmevio.reportschema.document.RSParElemKind createNbsp() {
      return CONST_NBSP;
    }

    public static elmevio.reportschema.document.RSParElemKind createImage(elmevio.reportschema.@base.RSImage value) {
      return new RSParElemKind(5, value);
    }

    public static elmevio.reportschema.document.RSParElemKind createAnchor(elmevio.reportschema.document.RSAnchorData value) {
      return new RSParElemKind(6, value);
    }

    public static elmevio.reportschema.document.RSParElemKind mkExpr(elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.Formatting formatting) {
      return createExpr(elmevio.reportschema.document.FormatExpr.create(expr, formatting));
    }

    public virtual bool isText() {
      return variant == 0;
    }

    public virtual string asText() {
      schema.runtime.err.SchemaException.ensure(isText());
      return (string) value;
    }

    public virtual bool isExpr() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.FormatExpr asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (elmevio.reportschema.document.FormatExpr) value;
    }

    public virtual bool isBr() {
      return variant == 2;
    }

    public virtual bool isHTab() {
      return variant == 3;
    }

    public virtual bool isNbsp() {
      return variant == 4;
    }

    public virtual bool isImage() {
      return variant == 5;
    }

    public virtual elmevio.reportschema.@base.RSImage asImage() {
      schema.runtime.err.SchemaException.ensure(isImage());
      return (elmevio.reportschema.@base.RSImage) value;
    }

    public virtual bool isAnchor() {
      return variant == 6;
    }

    public virtual elmevio.reportschema.document.RSAnchorData asAnchor() {
      schema.runtime.err.SchemaException.ensure(isAnchor());
      return (elmevio.reportschema.document.RSAnchorData) value;
    }

    public virtual void match() {
      if (!isText() && !isExpr() && !isBr() && !isHTab() && !isNbsp() && !isImage() && !isAnchor()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isText()) {
        asText();
      } else if (isExpr()) {
        asExpr();
      } else if (isBr()) {
      } else if (isHTab()) {
      } else if (isNbsp()) {
      } else if (isImage()) {
        asImage();
      } else if (isAnchor()) {
        asAnchor();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isText()) {
        name = new java.lang.StringBuffer().append("text(").append(asText()).append(")").ToString();
      } else if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else if (isBr()) {
        name = "br";
      } else if (isHTab()) {
        name = "hTab";
      } else if (isNbsp()) {
        name = "nbsp";
      } else if (isImage()) {
        name = new java.lang.StringBuffer().append("image(").append((object) asImage()).append(")").ToString();
      } else if (isAnchor()) {
        name = new java.lang.StringBuffer().append("anchor(").append((object) asAnchor()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSParElemKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSParElemKind && eq((RSParElemKind) obj);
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
