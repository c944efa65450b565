/*
 * Holds an immutable pairing of a UFLinkData with a user-defined relation id string. create and
 * each setter require both values to be non-null. The setters return a new object and leave the
 * receiver untouched, so the two fields never change after construction. Equals delegates to eq,
 * which compares the link with UFLinkData.eq and the id by string content. GetHashCode folds both
 * fields into a value cached on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFUserLinkData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1503914208;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly UFLinkData link;

    private readonly string userDefRelId;

    /// <summary>
    /// Private so that every instance passes through the null checks in create or a setter.
    /// </summary>
    private UFUserLinkData(UFLinkData link, string userDefRelId) {
      hash = 0;
      this.link = link;
      this.userDefRelId = userDefRelId;
    }

    public static elmevio.ui.appLogic.ufscomp.types.UFUserLinkData create(UFLinkData link, string userDefRelId) {
      schema.runtime.err.SchemaException.ensure(link != null);
      schema.runtime.err.SchemaException.ensure(userDefRelId != null);
      return new UFUserLinkData(link, userDefRelId);
    }

    public virtual UFLinkData getLink() {
      return link;
    }

    public virtual string getUserDefRelId() {
      return userDefRelId;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserLinkData setLink(UFLinkData link) {
      schema.runtime.err.SchemaException.ensure(link != null);
      return new UFUserLinkData(link, userDefRelId);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserLinkData setUserDefRelId(string userDefRelId) {
      schema.runtime.err.SchemaException.ensure(userDefRelId != null);
      return new UFUserLinkData(link, userDefRelId);
    }

    public override bool Equals(object obj) {
      return obj is UFUserLinkData && eq((UFUserLinkData) obj);
    }

    public virtual bool eq(UFUserLinkData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLink(this, obj) && eqUserDefRelId(this, obj);
    }

    private static bool eqLink(elmevio.ui.appLogic.ufscomp.types.UFUserLinkData o1, elmevio.ui.appLogic.ufscomp.types.UFUserLinkData o2) {
      UFLinkData link1 = o1.getLink();
      UFLinkData link2 = o2.getLink();
      // Both-null counts as equal, but create and the setters check every value that reaches the
      // constructor, so in practice the final line decides.
      if (link1 == null) {
        return link2 == null;
      }
      return link2 != null && link1.eq(link2);
    }

    private static bool eqUserDefRelId(elmevio.ui.appLogic.ufscomp.types.UFUserLinkData o1, elmevio.ui.appLogic.ufscomp.types.UFUserLinkData o2) {
      string userDefRelId1 = o1.getUserDefRelId();
      string userDefRelId2 = o2.getUserDefRelId();
      if (userDefRelId1 == null) {
        return userDefRelId2 == null;
      }
      return userDefRelId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userDefRelId1, (object) userDefRelId2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("link=");
      buffer.append((object) getLink());
      buffer.append(", ");
      buffer.append("userDefRelId=");
      buffer.append(getUserDefRelId());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed once and reused, which relies on the fields being readonly: TYPE_HASH is XORed
      // with each field's hash plus a fixed offset, and a result of 0 is replaced by TYPE_HASH so
      // the cache marker 0 is never stored.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= link.GetHashCode() + -605876918;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userDefRelId) + 1428990154;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
