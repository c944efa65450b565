/*
 * Immutable command naming a user and an ODDLParamKey, both required non-null. create and the
 * setters validate their argument and return new instances. eq compares the user id as a string
 * and the key through ODDLParamKey.eq, so an entity key and a value key with the same text make
 * different commands. The cached hash combines the same two fields.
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
  public class RemoveOddlParamCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash and its replacement when the mix is zero. The other command types use the
    /// same user id offset, and this seed is what keeps this type's hash apart from theirs.
    /// </summary>
    private const int TYPE_HASH = -850568082;

    private int hash;

    private readonly string userId;

    /// <summary>
    /// Carries both the key's tag and its string, and both take part in eq and in the hash.
    /// </summary>
    private readonly ODDLParamKey paramKey;

    private RemoveOddlParamCmd(string userId, ODDLParamKey paramKey) {
      hash = 0;
      this.userId = userId;
      this.paramKey = paramKey;
    }

    public static elmevio.logic.intf.types.RemoveOddlParamCmd create(string userId, ODDLParamKey paramKey) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(paramKey != null);
      return new RemoveOddlParamCmd(userId, paramKey);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual ODDLParamKey getParamKey() {
      return paramKey;
    }

    public virtual elmevio.logic.intf.types.RemoveOddlParamCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new RemoveOddlParamCmd(userId, paramKey);
    }

    /// <summary>
    /// Returns a copy with the new key and the same user id; the hash is computed again on demand.
    /// </summary>
    public virtual elmevio.logic.intf.types.RemoveOddlParamCmd setParamKey(ODDLParamKey paramKey) {
      schema.runtime.err.SchemaException.ensure(paramKey != null);
      return new RemoveOddlParamCmd(userId, paramKey);
    }

    public override bool Equals(object obj) {
      return obj is RemoveOddlParamCmd && eq((RemoveOddlParamCmd) obj);
    }

    /// <summary>
    /// The reference check is a shortcut. Otherwise the user id is compared before the key.
    /// </summary>
    public virtual bool eq(RemoveOddlParamCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUserId(this, obj) && eqParamKey(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.RemoveOddlParamCmd o1, elmevio.logic.intf.types.RemoveOddlParamCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      // Compares through the J# runtime string helper, which matches the string hash used for
      // userId in GetHashCode.
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqParamKey(elmevio.logic.intf.types.RemoveOddlParamCmd o1, elmevio.logic.intf.types.RemoveOddlParamCmd o2) {
      ODDLParamKey paramKey1 = o1.getParamKey();
      ODDLParamKey paramKey2 = o2.getParamKey();
      if (paramKey1 == null) {
        return paramKey2 == null;
      }
      return paramKey2 != null && paramKey1.eq(paramKey2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("paramKey=");
      buffer.append((object) getParamKey());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The user id offset 2134472598 is the same one used by InsertHTabCmd and
        // RemovePageFooterCmd.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        // Delegates to ODDLParamKey's cached hash, which already mixes in the key's tag.
        h ^= paramKey.GetHashCode() + -327984158;
        // A zero result becomes TYPE_HASH so that 0 keeps meaning "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
