/*
 * Holds an immutable command value that pairs a user id with a MarginModify. Both fields must be
 * non-null whenever an instance is built through create or a setter. Each setter builds a fresh
 * instance and leaves this one unchanged, so one instance can be shared freely. Equality compares
 * the two fields in order. The hash is computed on first request and cached in the only mutable
 * field.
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
  public class ChangeDocMarginCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash, so types whose field hashes happen to match still tend to hash
    /// apart.
    /// </summary>
    private const int TYPE_HASH = -1852403132;

    /// <summary>
    /// Hash cache, where 0 means not computed yet, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly MarginModify mod;

    /// <summary>
    /// Private, so every instance comes through create or a setter, and those require both
    /// arguments non-null via SchemaException.ensure.
    /// </summary>
    private ChangeDocMarginCmd(string userId, MarginModify mod) {
      hash = 0;
      this.userId = userId;
      this.mod = mod;
    }

    public static elmevio.logic.intf.types.ChangeDocMarginCmd create(string userId, MarginModify mod) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(mod != null);
      return new ChangeDocMarginCmd(userId, mod);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual MarginModify getMod() {
      return mod;
    }

    /// <summary>
    /// Returns a copy with userId replaced; the copy's hash cache starts at 0 and is recomputed for
    /// the new field values.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangeDocMarginCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeDocMarginCmd(userId, mod);
    }

    public virtual elmevio.logic.intf.types.ChangeDocMarginCmd setMod(MarginModify mod) {
      schema.runtime.err.SchemaException.ensure(mod != null);
      return new ChangeDocMarginCmd(userId, mod);
    }

    public override bool Equals(object obj) {
      return obj is ChangeDocMarginCmd && eq((ChangeDocMarginCmd) obj);
    }

    public virtual bool eq(ChangeDocMarginCmd obj) {
      if (obj == null) {
        return false;
      }
      // The object casts force a reference comparison, so an instance is equal to itself without
      // any field checks.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUserId(this, obj) && eqMod(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeDocMarginCmd o1, elmevio.logic.intf.types.ChangeDocMarginCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqMod(elmevio.logic.intf.types.ChangeDocMarginCmd o1, elmevio.logic.intf.types.ChangeDocMarginCmd o2) {
      MarginModify mod1 = o1.getMod();
      MarginModify mod2 = o2.getMod();
      if (mod1 == null) {
        return mod2 == null;
      }
      // Defers to MarginModify.eq, so two commands with distinct but equal MarginModify values
      // compare equal.
      return mod2 != null && mod1.eq(mod2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("mod=");
      buffer.append((object) getMod());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Example: h starts at TYPE_HASH, then the userId hash plus its constant is XORed in, then the
    /// mod hash plus its constant. If these cancel to exactly 0, TYPE_HASH is stored instead, so
    /// the cache never holds the not-computed marker. Equal commands hash alike only if
    /// MarginModify.GetHashCode agrees with MarginModify.eq.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= mod.GetHashCode() + 1227382706;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
