/*
 * Immutable value holding two integer indexes, indexInContent and indexContentsPath, built through
 * create. The set methods never modify an instance; each returns a new one. Equality compares both
 * indexes. The hash code is computed from the same two fields on first request and then cached, so
 * equal instances hash alike.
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
  public class RemoveRptLinkCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 837468110;

    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet. This is why GetHashCode never
    /// stores 0 as a result.
    /// </summary>
    private int hash;

    private readonly int indexInContent;

    private readonly int indexContentsPath;

    private RemoveRptLinkCmd(int indexInContent, int indexContentsPath) {
      hash = 0;
      this.indexInContent = indexInContent;
      this.indexContentsPath = indexContentsPath;
    }

    public static elmevio.logic.intf.appliers.RemoveRptLinkCmd create(int indexInContent, int indexContentsPath) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveRptLinkCmd(indexInContent, indexContentsPath);
    }

    public virtual int getIndexInContent() {
      return indexInContent;
    }

    public virtual int getIndexContentsPath() {
      return indexContentsPath;
    }

    /// <summary>
    /// Returns a copy with the new indexInContent and the current indexContentsPath; the receiver
    /// keeps its old values.
    /// </summary>
    public virtual elmevio.logic.intf.appliers.RemoveRptLinkCmd setIndexInContent(int indexInContent) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveRptLinkCmd(indexInContent, indexContentsPath);
    }

    public virtual elmevio.logic.intf.appliers.RemoveRptLinkCmd setIndexContentsPath(int indexContentsPath) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveRptLinkCmd(indexInContent, indexContentsPath);
    }

    public override bool Equals(object obj) {
      return obj is RemoveRptLinkCmd && eq((RemoveRptLinkCmd) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true before any field comparison.
    /// Otherwise both indexes must match.
    /// </summary>
    public virtual bool eq(RemoveRptLinkCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIndexInContent(this, obj) && eqIndexContentsPath(this, obj);
    }

    private static bool eqIndexInContent(elmevio.logic.intf.appliers.RemoveRptLinkCmd o1, elmevio.logic.intf.appliers.RemoveRptLinkCmd o2) {
      return o1.getIndexInContent() == o2.getIndexInContent();
    }

    private static bool eqIndexContentsPath(elmevio.logic.intf.appliers.RemoveRptLinkCmd o1, elmevio.logic.intf.appliers.RemoveRptLinkCmd o2) {
      return o1.getIndexContentsPath() == o2.getIndexContentsPath();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("indexInContent=");
      buffer.append(getIndexInContent());
      buffer.append(", ");
      buffer.append("indexContentsPath=");
      buffer.append(getIndexContentsPath());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes both indexes into TYPE_HASH by XOR after adding a fixed offset to each. In C#'s
    /// default unchecked context, overflow in those additions wraps around rather than throwing.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= indexInContent + -2070063054;
        h ^= indexContentsPath + 205630721;
        // A result of 0 would look like the not-computed state and be recalculated on every call,
        // so TYPE_HASH is stored in its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
