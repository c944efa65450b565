/*
 * Holds an immutable command value that pairs a user id with a PageDim. It is built through create
 * or the copy-on-write setters, and each of these checks that its argument is non-null. Equality
 * compares both fields by value. The hash is mixed from a per-type seed and computed once on first
 * use.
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
  public class ChangePageSizeCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode that sets this type apart from the other commands sharing the same
    /// userId term.
    /// </summary>
    private const int TYPE_HASH = 1951943162;

    /// <summary>
    /// Lazily filled hash cache, where 0 means empty.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly PageDim dim;

    /// <summary>
    /// Reachable only from create, setUserId and setDim. Because of this, dim is never null once an
    /// instance exists, which GetHashCode depends on.
    /// </summary>
    private ChangePageSizeCmd(string userId, PageDim dim) {
      hash = 0;
      this.userId = userId;
      this.dim = dim;
    }

    public static elmevio.logic.intf.types.ChangePageSizeCmd create(string userId, PageDim dim) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(dim != null);
      return new ChangePageSizeCmd(userId, dim);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual PageDim getDim() {
      return dim;
    }

    public virtual elmevio.logic.intf.types.ChangePageSizeCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangePageSizeCmd(userId, dim);
    }

    /// <summary>
    /// Returns a new command that keeps the receiver's userId and has the given dimension. The
    /// receiver itself is left as it was.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangePageSizeCmd setDim(PageDim dim) {
      schema.runtime.err.SchemaException.ensure(dim != null);
      return new ChangePageSizeCmd(userId, dim);
    }

    public override bool Equals(object obj) {
      return obj is ChangePageSizeCmd && eq((ChangePageSizeCmd) obj);
    }

    public virtual bool eq(ChangePageSizeCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The user ids are compared first, and PageDim.eq is called only when they match.
      return eqUserId(this, obj) && eqDim(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangePageSizeCmd o1, elmevio.logic.intf.types.ChangePageSizeCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      // The ordinal string comparison goes through StringImpl.equals, so user ids that differ only
      // in case count as different.
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqDim(elmevio.logic.intf.types.ChangePageSizeCmd o1, elmevio.logic.intf.types.ChangePageSizeCmd o2) {
      PageDim dim1 = o1.getDim();
      PageDim dim2 = o2.getDim();
      if (dim1 == null) {
        return dim2 == null;
      }
      return dim2 != null && dim1.eq(dim2);
    }

    /// <summary>
    /// Output has the form {userId=u1, dim=&lt;PageDim text&gt;}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("dim=");
      buffer.append((object) getDim());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        // Each term is the field hash plus a fixed constant, with wrap-around on overflow. XOR
        // keeps the result independent of the order in which the terms are applied.
        h ^= dim.GetHashCode() + 1227373880;
        // A computed 0 is replaced by TYPE_HASH so that the zero-means-empty test does not force a
        // recomputation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
