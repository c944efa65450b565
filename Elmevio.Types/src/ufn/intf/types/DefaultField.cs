/*
 * Pairs an AttrOrExpr with a ScalarLinkPath as one immutable value. Both parts are required:
 * create and the two set methods fail through SchemaException.ensure on null, and the setters
 * return new instances. Equality delegates to the eq methods of the two parts in order. The hash
 * combines their hash codes once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DefaultField : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -509350055;

    /// <summary>
    /// Zero means the hash has not been computed.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.AttrOrExpr attrOrExpr;

    private readonly ScalarLinkPath linkPath;

    /// <summary>
    /// Stores both references as given; validation happens in create and the setters.
    /// </summary>
    private DefaultField(elmevio.ufn.intf.types.AttrOrExpr attrOrExpr, ScalarLinkPath linkPath) {
      hash = 0;
      this.attrOrExpr = attrOrExpr;
      this.linkPath = linkPath;
    }

    public static elmevio.ufn.intf.types.DefaultField create(elmevio.ufn.intf.types.AttrOrExpr attrOrExpr, ScalarLinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new DefaultField(attrOrExpr, linkPath);
    }

    public virtual elmevio.ufn.intf.types.AttrOrExpr getAttrOrExpr() {
      return attrOrExpr;
    }

    public virtual ScalarLinkPath getLinkPath() {
      return linkPath;
    }

    /// <summary>
    /// Returns a new DefaultField with attrOrExpr swapped and linkPath kept. This object stays as
    /// it was.
    /// </summary>
    public virtual elmevio.ufn.intf.types.DefaultField setAttrOrExpr(elmevio.ufn.intf.types.AttrOrExpr attrOrExpr) {
      schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
      return new DefaultField(attrOrExpr, linkPath);
    }

    public virtual elmevio.ufn.intf.types.DefaultField setLinkPath(ScalarLinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new DefaultField(attrOrExpr, linkPath);
    }

    public override bool Equals(object obj) {
      return obj is DefaultField && eq((DefaultField) obj);
    }

    /// <summary>
    /// Returns true for the same reference. Otherwise attrOrExpr is compared before linkPath, and a
    /// mismatch in the first skips the second.
    /// </summary>
    public virtual bool eq(DefaultField obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAttrOrExpr(this, obj) && eqLinkPath(this, obj);
    }

    /// <summary>
    /// Null equals only null. Non-null values go through AttrOrExpr.eq.
    /// </summary>
    private static bool eqAttrOrExpr(elmevio.ufn.intf.types.DefaultField o1, elmevio.ufn.intf.types.DefaultField o2) {
      elmevio.ufn.intf.types.AttrOrExpr attrOrExpr1 = o1.getAttrOrExpr();
      elmevio.ufn.intf.types.AttrOrExpr attrOrExpr2 = o2.getAttrOrExpr();
      if (attrOrExpr1 == null) {
        return attrOrExpr2 == null;
      }
      return attrOrExpr2 != null && attrOrExpr1.eq(attrOrExpr2);
    }

    /// <summary>
    /// ScalarLinkPath.eq decides equality for non-null paths, and two nulls count as equal.
    /// </summary>
    private static bool eqLinkPath(elmevio.ufn.intf.types.DefaultField o1, elmevio.ufn.intf.types.DefaultField o2) {
      ScalarLinkPath linkPath1 = o1.getLinkPath();
      ScalarLinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    /// <summary>
    /// Formats as {attrOrExpr=..., linkPath=...} using each part's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attrOrExpr=");
      buffer.append((object) getAttrOrExpr());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Combines the two part hashes, each offset by its own constant, into TYPE_HASH with XOR. Both
    /// parts are dereferenced directly, since create and the setters rule out null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= attrOrExpr.GetHashCode() + 1875149081;
        h ^= linkPath.GetHashCode() + -305319793;
        // A zero result is replaced by TYPE_HASH so the cache does not treat it as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
