/*
 * Represents a clipboard entry as an immutable tagged union of six cases: empty, content, cut
 * paragraph, entity, attribute and value. The last five cases each carry one non-null payload. The
 * static factories fix the tag 0–5 and the payload, and the is/as pairs test the tag and cast the
 * payload. An as accessor called on the wrong case fails its ensure check. Equality and the cached
 * hash follow the same tag-plus-payload rule as RSClipboard. Unlike RSClipboard it has no schema
 * traverser or constructor, so instances come only from its factories.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSClipboardOld : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed into the hash of the empty case, and stored instead of a computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = -242127470;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared empty instance that every createEmpty call returns.
    /// </summary>
    private static readonly RSClipboardOld CONST_EMPTY = new RSClipboardOld(0);

    /// <summary>
    /// Tag: 0 empty, 1 content, 2 cut paragraph, 3 entity, 4 attribute, 5 value.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private RSClipboardOld(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used only for non-empty cases; the ensure check rejects a null payload.
    /// </summary>
    private RSClipboardOld(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.clipboard.RSClipboardOld createEmpty() {
      return CONST_EMPTY;
    }

    public static elmevio.reportschema.clipboard.RSClipboardOld createContent(elmevio.reportschema.clipboard.ContentClipboard value) {
      return new RSClipboardOld(1, value);
    }

    public static elmevio.reportschema.clipboard.RSClipboardOld createCutPar(elmevio.reportschema.clipboard.CutParClipboard value) {
      return new RSClipboardOld(2, value);
    }

    /// <summary>
    /// The entity case stores the EntityRef itself, with no clipboard-specific wrapper around it.
    /// </summary>
    public static elmevio.reportschema.clipboard.RSClipboardOld createEntity(elmevio.odl.intf.types.erschema.EntityRef value) {
      return new RSClipboardOld(3, value);
    }

    public static elmevio.reportschema.clipboard.RSClipboardOld createAttribute(elmevio.reportschema.clipboard.AttributeClipboard value) {
      return new RSClipboardOld(4, value);
    }

    /// <summary>
    /// The value case holds a DataType directly.
    /// </summary>
    public static elmevio.reportschema.clipboard.RSClipboardOld createValue(elmevio.odl.intf.types.datatypes.DataType value) {
      return new RSClipboardOld(5, value);
    }

    public virtual bool isEmpty() {
      return variant == 0;
    }

    public virtual bool isContent() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboard asContent() {
      schema.runtime.err.SchemaException.ensure(isContent());
      return (elmevio.reportschema.clipboard.ContentClipboard) value;
    }

    public virtual bool isCutPar() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.clipboard.CutParClipboard asCutPar() {
      schema.runtime.err.SchemaException.ensure(isCutPar());
      return (elmevio.reportschema.clipboard.CutParClipboard) value;
    }

    public virtual bool isEntity() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.odl.intf.types.erschema.EntityRef) value;
    }

    public virtual bool isAttribute() {
      return variant == 4;
    }

    public virtual elmevio.reportschema.clipboard.AttributeClipboard asAttribute() {
      schema.runtime.err.SchemaException.ensure(isAttribute());
      return (elmevio.reportschema.clipboard.AttributeClipboard) value;
    }

    public virtual bool isValue() {
      return variant == 5;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (elmevio.odl.intf.types.datatypes.DataType) value;
    }

    /// <summary>
    /// Throws only for a tag outside 0–5, which none of the factories here set.
    /// </summary>
    public virtual void match() {
      if (!isEmpty() && !isContent() && !isCutPar() && !isEntity() && !isAttribute() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current case so its cast runs; the results are discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEmpty()) {
      } else if (isContent()) {
        asContent();
      } else if (isCutPar()) {
        asCutPar();
      } else if (isEntity()) {
        asEntity();
      } else if (isAttribute()) {
        asAttribute();
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives the case name with the payload's text in parentheses, for example attribute(x); the
    /// empty case is just empty.
    /// </summary>
    public override string ToString() {
      string name;
      if (isEmpty()) {
        name = "empty";
      } else if (isContent()) {
        name = new java.lang.StringBuffer().append("content(").append((object) asContent()).append(")").ToString();
      } else if (isCutPar()) {
        name = new java.lang.StringBuffer().append("cutPar(").append((object) asCutPar()).append(")").ToString();
      } else if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else if (isAttribute()) {
        name = new java.lang.StringBuffer().append("attribute(").append((object) asAttribute()).append(")").ToString();
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append((object) asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the tags match and the payloads are equal by Equals, or both null, which happens
    /// only for empty.
    /// </summary>
    public virtual bool eq(RSClipboardOld obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSClipboardOld && eq((RSClipboardOld) obj);
    }

    /// <summary>
    /// Worked for variant 5: 5 × (5 − 79) + 1601 = 1231, then XORed with the payload hash. The
    /// empty case gives 1601 XOR TYPE_HASH. A zero result becomes TYPE_HASH so the cache is not
    /// recomputed on every call.
    /// </summary>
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
