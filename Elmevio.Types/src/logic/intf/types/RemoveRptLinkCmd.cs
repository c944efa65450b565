/*
 * Holds an immutable pair of a user id and a ContentSelPtr, and hands both to
 * SchemaException.ensure as non-null conditions whenever they are created or replaced. Each setter
 * builds a fresh instance, leaving the original and its cached hash untouched. eq compares the id
 * by string content and the pointer through ContentSelPtr's own eq. GetHashCode XORs both parts
 * into TYPE_HASH once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using elmevio.sybelia.intf.types;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RemoveRptLinkCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 837468110;

    private int hash;

    private readonly string userId;

    private readonly ContentSelPtr contentSelPtr;

    private RemoveRptLinkCmd(string userId, ContentSelPtr contentSelPtr) {
      hash = 0;
      this.userId = userId;
      this.contentSelPtr = contentSelPtr;
    }

    public static elmevio.logic.intf.types.RemoveRptLinkCmd create(string userId, ContentSelPtr contentSelPtr) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(contentSelPtr != null);
      return new RemoveRptLinkCmd(userId, contentSelPtr);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual ContentSelPtr getContentSelPtr() {
      return contentSelPtr;
    }

    public virtual elmevio.logic.intf.types.RemoveRptLinkCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new RemoveRptLinkCmd(userId, contentSelPtr);
    }

    /// <summary>
    /// userId is carried over unchanged and only the pointer is replaced; the new object starts
    /// with hash 0, so its hash is computed afresh.
    /// </summary>
    public virtual elmevio.logic.intf.types.RemoveRptLinkCmd setContentSelPtr(ContentSelPtr contentSelPtr) {
      schema.runtime.err.SchemaException.ensure(contentSelPtr != null);
      return new RemoveRptLinkCmd(userId, contentSelPtr);
    }

    public override bool Equals(object obj) {
      return obj is RemoveRptLinkCmd && eq((RemoveRptLinkCmd) obj);
    }

    public virtual bool eq(RemoveRptLinkCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && stops at the first differing field, so eqContentSelPtr runs only when the ids
      // already match.
      return eqUserId(this, obj) && eqContentSelPtr(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.RemoveRptLinkCmd o1, elmevio.logic.intf.types.RemoveRptLinkCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqContentSelPtr(elmevio.logic.intf.types.RemoveRptLinkCmd o1, elmevio.logic.intf.types.RemoveRptLinkCmd o2) {
      ContentSelPtr contentSelPtr1 = o1.getContentSelPtr();
      ContentSelPtr contentSelPtr2 = o2.getContentSelPtr();
      if (contentSelPtr1 == null) {
        return contentSelPtr2 == null;
      }
      // Pointer equality is whatever ContentSelPtr.eq defines; this class adds no rule of its own.
      return contentSelPtr2 != null && contentSelPtr1.eq(contentSelPtr2);
    }

    /// <summary>
    /// Example output: {userId=u1, contentSelPtr=...}, where the pointer part is whatever
    /// ContentSelPtr's ToString returns.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("contentSelPtr=");
      buffer.append((object) getContentSelPtr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        // contentSelPtr is dereferenced without a null test here; create and setContentSelPtr both
        // pass its non-null condition to ensure before any instance is built.
        h ^= contentSelPtr.GetHashCode() + 991012541;
        // A zero mix is replaced by TYPE_HASH so that the cache test above still sees a computed
        // value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
