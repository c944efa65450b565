/*
 * Represents one schema element as a tagged union: an integer variant from 0 to 5 selects the
 * kind, and one non-null object holds the payload. Each create method fixes the variant for its
 * payload type and each is method tests it. Each as method checks the variant before casting, so
 * asking for the wrong kind goes through ensure instead of casting blindly. Equality and hashing
 * combine the variant with the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFSchemaElem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1600970175;

    private int hash;

    /// <summary>
    /// 0 entity, 1 attr, 2 ufExpr, 3 link, 4 fun, 5 userdefRel; only the create methods set it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The non-null check sits here rather than in the factories, so every create method's payload
    /// passes through ensure(value != null).
    /// </summary>
    private UFSchemaElem(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.UFSchemaElem createEntity(EntityRef value) {
      return new UFSchemaElem(0, value);
    }

    public static elmevio.ufn.intf.types.UFSchemaElem createAttr(EntityAttrRef value) {
      return new UFSchemaElem(1, value);
    }

    /// <summary>
    /// Takes the same EntityAttrRef type as createAttr, and only the variant tells them apart, so
    /// attr(x) and ufExpr(x) are not equal.
    /// </summary>
    public static elmevio.ufn.intf.types.UFSchemaElem createUfExpr(EntityAttrRef value) {
      return new UFSchemaElem(2, value);
    }

    public static elmevio.ufn.intf.types.UFSchemaElem createLink(elmevio.ufn.intf.types.UFRelLink value) {
      return new UFSchemaElem(3, value);
    }

    public static elmevio.ufn.intf.types.UFSchemaElem createFun(FunctionRef value) {
      return new UFSchemaElem(4, value);
    }

    public static elmevio.ufn.intf.types.UFSchemaElem createUserdefRel(string value) {
      return new UFSchemaElem(5, value);
    }

    /// <summary>
    /// Builds the UFRelLink from its three parts through UFRelLink.create and wraps it as variant
    /// 3.
    /// </summary>
    public static elmevio.ufn.intf.types.UFSchemaElem mkLink(RelLink relLink, EntityRef start, EntityRef target) {
      return createLink(elmevio.ufn.intf.types.UFRelLink.create(relLink, start, target));
    }

    public virtual bool isEntity() {
      return variant == 0;
    }

    public virtual EntityRef asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (EntityRef) value;
    }

    public virtual bool isAttr() {
      return variant == 1;
    }

    public virtual EntityAttrRef asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (EntityAttrRef) value;
    }

    public virtual bool isUfExpr() {
      return variant == 2;
    }

    public virtual EntityAttrRef asUfExpr() {
      schema.runtime.err.SchemaException.ensure(isUfExpr());
      return (EntityAttrRef) value;
    }

    public virtual bool isLink() {
      return variant == 3;
    }

    public virtual elmevio.ufn.intf.types.UFRelLink asLink() {
      schema.runtime.err.SchemaException.ensure(isLink());
      return (elmevio.ufn.intf.types.UFRelLink) value;
    }

    public virtual bool isFun() {
      return variant == 4;
    }

    public virtual FunctionRef asFun() {
      schema.runtime.err.SchemaException.ensure(isFun());
      return (FunctionRef) value;
    }

    public virtual bool isUserdefRel() {
      return variant == 5;
    }

    public virtual string asUserdefRel() {
      schema.runtime.err.SchemaException.ensure(isUserdefRel());
      return (string) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the variant matches none of the six kinds; it
    /// reads no payload.
    /// </summary>
    public virtual void match() {
      if (!isEntity() && !isAttr() && !isUfExpr() && !isLink() && !isFun() && !isUserdefRel()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same cases but also runs the matching as accessor, so that accessor's variant
    /// check and cast are applied to the payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEntity()) {
        asEntity();
      } else if (isAttr()) {
        asAttr();
      } else if (isUfExpr()) {
        asUfExpr();
      } else if (isLink()) {
        asLink();
      } else if (isFun()) {
        asFun();
      } else if (isUserdefRel()) {
        asUserdefRel();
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
      } else if (isUfExpr()) {
        name = new java.lang.StringBuffer().append("ufExpr(").append((object) asUfExpr()).append(")").ToString();
      } else if (isLink()) {
        name = new java.lang.StringBuffer().append("link(").append((object) asLink()).append(")").ToString();
      } else if (isFun()) {
        name = new java.lang.StringBuffer().append("fun(").append((object) asFun()).append(")").ToString();
      } else if (isUserdefRel()) {
        name = new java.lang.StringBuffer().append("userdefRel(").append(asUserdefRel()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(UFSchemaElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares variant first, then the payloads with Equals rather than eq.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is UFSchemaElem && eq((UFSchemaElem) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds the hash from the variant alone: variant 0 gives 1601 and variant 3 gives 3 * (3 -
        // 79) + 1601 = 1373. Equal payloads under different kinds therefore start from different
        // values.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads use the Java string hash from StringImpl rather than the .NET
          // GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of exactly 0 is replaced by TYPE_HASH, because 0 marks the cache as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
