/*
 * An immutable pair of integer indices, a selection index and a content index, that compares by
 * value. Instances come from create or from the two setters, and each setter returns a new pair
 * rather than changing the receiver. Equality and the cached hash depend only on the two fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.types;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.intf.types;
using elmevio.registration.types;
using elmevio.renderschema;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ContentSelPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 458570067;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so a computed
    /// value is never mistaken for an empty cache.
    /// </summary>
    private int hash;

    private readonly int selIndex;

    private readonly int contentIndex;

    /// <summary>
    /// The constructor is private, so create, setSelIndex and setContentIndex are the only ways to
    /// get an instance; any int values are accepted, negatives included.
    /// </summary>
    private ContentSelPos(int selIndex, int contentIndex) {
      hash = 0;
      this.selIndex = selIndex;
      this.contentIndex = contentIndex;
    }

    public static elmevio.logic.intf.appliers.ContentSelPos create(int selIndex, int contentIndex) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ContentSelPos(selIndex, contentIndex);
    }

    public virtual int getSelIndex() {
      return selIndex;
    }

    public virtual int getContentIndex() {
      return contentIndex;
    }

    public virtual elmevio.logic.intf.appliers.ContentSelPos setSelIndex(int selIndex) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ContentSelPos(selIndex, contentIndex);
    }

    public virtual elmevio.logic.intf.appliers.ContentSelPos setContentIndex(int contentIndex) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ContentSelPos(selIndex, contentIndex);
    }

    /// <summary>
    /// The type test also rejects null, so Equals(null) is false without reaching eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ContentSelPos && eq((ContentSelPos) obj);
    }

    public virtual bool eq(ContentSelPos obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two pairs are equal only when both indices match; for example (1, 2) and (2, 1) are not
      // equal.
      return eqSelIndex(this, obj) && eqContentIndex(this, obj);
    }

    private static bool eqSelIndex(elmevio.logic.intf.appliers.ContentSelPos o1, elmevio.logic.intf.appliers.ContentSelPos o2) {
      return o1.getSelIndex() == o2.getSelIndex();
    }

    private static bool eqContentIndex(elmevio.logic.intf.appliers.ContentSelPos o1, elmevio.logic.intf.appliers.ContentSelPos o2) {
      return o1.getContentIndex() == o2.getContentIndex();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("selIndex=");
      buffer.append(getSelIndex());
      buffer.append(", ");
      buffer.append("contentIndex=");
      buffer.append(getContentIndex());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is offset by its own constant before the XOR, because XORing the raw values
        // would give (1, 2) and (2, 1) the same hash.
        h ^= selIndex + -333358616;
        h ^= contentIndex + -1916668631;
        // If the XOR happens to be 0, TYPE_HASH is stored instead so that the cache check above
        // still sees a computed value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
