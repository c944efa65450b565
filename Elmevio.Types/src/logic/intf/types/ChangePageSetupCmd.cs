/*
 * Holds an immutable command value made of a user id, a PageSetup and a page count. Instances come
 * only from create or from the setters, and each setter returns a new object instead of changing
 * the receiver. Equals and GetHashCode cover all three fields, so two commands built from equal
 * values can stand in for each other, for example as dictionary keys. The hash is computed on
 * first request and then kept in a mutable field.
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
  public class ChangePageSetupCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for GetHashCode. The other command types in this namespace start from their
    /// own constants, so equal field values still mix into different hashes.
    /// </summary>
    private const int TYPE_HASH = 969950492;

    /// <summary>
    /// Cached hash, where 0 means it has not been computed yet; for this reason GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly PageSetup setup;

    private readonly int pagesCount;

    /// <summary>
    /// The constructor is private, so every instance goes through create or a setter, and those run
    /// the non-null checks on userId and setup. GetHashCode relies on this when it calls
    /// setup.GetHashCode() without a null test.
    /// </summary>
    private ChangePageSetupCmd(string userId, PageSetup setup, int pagesCount) {
      hash = 0;
      this.userId = userId;
      this.setup = setup;
      this.pagesCount = pagesCount;
    }

    public static elmevio.logic.intf.types.ChangePageSetupCmd create(string userId, PageSetup setup, int pagesCount) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(setup != null);
      // pagesCount has no constraint, so zero and negative counts are accepted.
      schema.runtime.err.SchemaException.ensure(true);
      return new ChangePageSetupCmd(userId, setup, pagesCount);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual PageSetup getSetup() {
      return setup;
    }

    public virtual int getPagesCount() {
      return pagesCount;
    }

    /// <summary>
    /// Copies setup and pagesCount from the receiver and checks only the new userId. The copy
    /// starts with an empty hash cache.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangePageSetupCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangePageSetupCmd(userId, setup, pagesCount);
    }

    public virtual elmevio.logic.intf.types.ChangePageSetupCmd setSetup(PageSetup setup) {
      schema.runtime.err.SchemaException.ensure(setup != null);
      return new ChangePageSetupCmd(userId, setup, pagesCount);
    }

    public virtual elmevio.logic.intf.types.ChangePageSetupCmd setPagesCount(int pagesCount) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChangePageSetupCmd(userId, setup, pagesCount);
    }

    public override bool Equals(object obj) {
      return obj is ChangePageSetupCmd && eq((ChangePageSetupCmd) obj);
    }

    public virtual bool eq(ChangePageSetupCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The checks short-circuit: setup.eq runs only when the user ids match, and the page counts
      // are compared only when both earlier checks pass.
      return eqUserId(this, obj) && eqSetup(this, obj) && eqPagesCount(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangePageSetupCmd o1, elmevio.logic.intf.types.ChangePageSetupCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqSetup(elmevio.logic.intf.types.ChangePageSetupCmd o1, elmevio.logic.intf.types.ChangePageSetupCmd o2) {
      PageSetup setup1 = o1.getSetup();
      PageSetup setup2 = o2.getSetup();
      if (setup1 == null) {
        return setup2 == null;
      }
      return setup2 != null && setup1.eq(setup2);
    }

    private static bool eqPagesCount(elmevio.logic.intf.types.ChangePageSetupCmd o1, elmevio.logic.intf.types.ChangePageSetupCmd o2) {
      return o1.getPagesCount() == o2.getPagesCount();
    }

    /// <summary>
    /// Produces text such as {userId=u1, setup=&lt;PageSetup text&gt;, pagesCount=3}, where the
    /// middle part comes from PageSetup's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("setup=");
      buffer.append((object) getSetup());
      buffer.append(", ");
      buffer.append("pagesCount=");
      buffer.append(getPagesCount());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field adds its own fixed constant before the XOR. The addition wraps silently on
        // overflow, since C# arithmetic is unchecked by default.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= setup.GetHashCode() + -1595963603;
        // Example: a pagesCount of 0 contributes 63491323, and a pagesCount of 1 contributes
        // 63491324.
        h ^= pagesCount + 63491323;
        // If the mix comes out as exactly 0, TYPE_HASH is stored instead. The cache then reads as
        // filled, and later calls skip the computation.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
