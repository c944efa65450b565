/*
 * Holds an immutable command value that carries a user id and an RSMargin, both required to be
 * non-null. Changes are made by the setters, which return new instances and leave the receiver
 * unchanged. Equals and GetHashCode agree field by field, and the hash is cached in the instance
 * after its first computation.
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
  public class ChangeTableGridMarginCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Per-type hash seed. Together with the fixed constant added to each field, it gives the
    /// starting point that the field hashes are XORed into.
    /// </summary>
    private const int TYPE_HASH = -1953965368;

    /// <summary>
    /// Zero means not yet computed. The field is not readonly because GetHashCode fills it in on
    /// first use.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly RSMargin margin;

    /// <summary>
    /// Only the factory and the setters call this constructor, so userId and margin are always
    /// non-null in a built instance.
    /// </summary>
    private ChangeTableGridMarginCmd(string userId, RSMargin margin) {
      hash = 0;
      this.userId = userId;
      this.margin = margin;
    }

    public static elmevio.logic.intf.types.ChangeTableGridMarginCmd create(string userId, RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new ChangeTableGridMarginCmd(userId, margin);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual RSMargin getMargin() {
      return margin;
    }

    public virtual elmevio.logic.intf.types.ChangeTableGridMarginCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeTableGridMarginCmd(userId, margin);
    }

    /// <summary>
    /// Yields a copy that differs only in its margin. Any hash already cached on the receiver stays
    /// with the receiver.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangeTableGridMarginCmd setMargin(RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new ChangeTableGridMarginCmd(userId, margin);
    }

    public override bool Equals(object obj) {
      return obj is ChangeTableGridMarginCmd && eq((ChangeTableGridMarginCmd) obj);
    }

    public virtual bool eq(ChangeTableGridMarginCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both fields must match. eqMargin is skipped when the user ids differ.
      return eqUserId(this, obj) && eqMargin(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeTableGridMarginCmd o1, elmevio.logic.intf.types.ChangeTableGridMarginCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    /// <summary>
    /// The null branches keep eq total, even though the factories already refuse a null margin.
    /// </summary>
    private static bool eqMargin(elmevio.logic.intf.types.ChangeTableGridMarginCmd o1, elmevio.logic.intf.types.ChangeTableGridMarginCmd o2) {
      RSMargin margin1 = o1.getMargin();
      RSMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    /// <summary>
    /// Produces text such as {userId=u1, margin=&lt;RSMargin text&gt;}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) getMargin());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The userId term uses the same constant as the other command types here. Only TYPE_HASH
        // and the per-field constants set the types apart.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        // margin.GetHashCode must agree with RSMargin.eq for Equals and GetHashCode to stay
        // consistent.
        h ^= margin.GetHashCode() + 1889193726;
        // Storing TYPE_HASH in place of 0 keeps the cache from looking empty after it has been
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
