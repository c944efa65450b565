/*
 * Immutable command holding only a non-null user id. create and setUserId check the id and return
 * a new instance. Two commands are equal exactly when their user ids are equal strings. The hash
 * is the id's string hash plus an offset, XORed with the type seed and cached after the first
 * call.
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
  public class RemovePageFooterCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed mixed with the user id hash, and stored in place of the result when the mix is zero.
    /// </summary>
    private const int TYPE_HASH = 695848332;

    /// <summary>
    /// Lazily filled hash cache where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly string userId;

    private RemovePageFooterCmd(string userId) {
      hash = 0;
      this.userId = userId;
    }

    public static elmevio.logic.intf.types.RemovePageFooterCmd create(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new RemovePageFooterCmd(userId);
    }

    public virtual string getUserId() {
      return userId;
    }

    /// <summary>
    /// The new instance keeps nothing from the receiver, so this gives the same result as create
    /// with the same id.
    /// </summary>
    public virtual elmevio.logic.intf.types.RemovePageFooterCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new RemovePageFooterCmd(userId);
    }

    public override bool Equals(object obj) {
      return obj is RemovePageFooterCmd && eq((RemovePageFooterCmd) obj);
    }

    public virtual bool eq(RemovePageFooterCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // With a single field, equality reduces to string equality of the user ids.
      return eqUserId(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.RemovePageFooterCmd o1, elmevio.logic.intf.types.RemovePageFooterCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A user id whose runtime string hash is h gives TYPE_HASH ^ (h + 2134472598). The
        // addition wraps on int overflow unless the build enables overflow checking.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
