/*
 * Holds an immutable pairing of an AttrOrExpr with a LinkPath, with value equality and a cached
 * hash. create rejects a null for either part. The two setters return new instances rather than
 * changing this one, so the fields of an instance never change once it is built. eq compares the
 * attribute or expression first and the link second, each with its own eq.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LinkedAttrRef : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value of the hash mix, reused when the mix comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 1504581737;

    /// <summary>
    /// Lazily filled hash code; stays 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.AttrOrExpr attrOrExpr;

    private readonly LinkPath link;

    /// <summary>
    /// Reached only through create and the setters, which have already checked both arguments for
    /// null.
    /// </summary>
    private LinkedAttrRef(elmevio.ufn.intf.types.AttrOrExpr attrOrExpr, LinkPath link) {
      hash = 0;
      this.attrOrExpr = attrOrExpr;
      this.link = link;
    }

    public static elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef create(elmevio.ufn.intf.types.AttrOrExpr attrOrExpr, LinkPath link) {
      schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
      schema.runtime.err.SchemaException.ensure(link != null);
      return new LinkedAttrRef(attrOrExpr, link);
    }

    public virtual elmevio.ufn.intf.types.AttrOrExpr getAttrOrExpr() {
      return attrOrExpr;
    }

    public virtual LinkPath getLink() {
      return link;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef setAttrOrExpr(elmevio.ufn.intf.types.AttrOrExpr attrOrExpr) {
      schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
      return new LinkedAttrRef(attrOrExpr, link);
    }

    /// <summary>
    /// Keeps attrOrExpr and builds a new instance around the given link; a null link fails the
    /// check before anything is built.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef setLink(LinkPath link) {
      schema.runtime.err.SchemaException.ensure(link != null);
      return new LinkedAttrRef(attrOrExpr, link);
    }

    /// <summary>
    /// Anything that is not a LinkedAttrRef, including null, gives false before eq is reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is LinkedAttrRef && eq((LinkedAttrRef) obj);
    }

    public virtual bool eq(LinkedAttrRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAttrOrExpr(this, obj) && eqLink(this, obj);
    }

    /// <summary>
    /// Null-aware comparison: both null is a match, exactly one null is not, and otherwise
    /// AttrOrExpr.eq decides.
    /// </summary>
    private static bool eqAttrOrExpr(elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef o1, elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef o2) {
      elmevio.ufn.intf.types.AttrOrExpr attrOrExpr1 = o1.getAttrOrExpr();
      elmevio.ufn.intf.types.AttrOrExpr attrOrExpr2 = o2.getAttrOrExpr();
      if (attrOrExpr1 == null) {
        return attrOrExpr2 == null;
      }
      return attrOrExpr2 != null && attrOrExpr1.eq(attrOrExpr2);
    }

    private static bool eqLink(elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef o1, elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef o2) {
      LinkPath link1 = o1.getLink();
      LinkPath link2 = o2.getLink();
      if (link1 == null) {
        return link2 == null;
      }
      return link2 != null && link1.eq(link2);
    }

    /// <summary>
    /// Produces text of the form {attrOrExpr=..., link=...}, using each part's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attrOrExpr=");
      buffer.append((object) getAttrOrExpr());
      buffer.append(", ");
      buffer.append("link=");
      buffer.append((object) getLink());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Both fields are dereferenced without a null check, which holds because construction
      // forbids nulls. Replacing a 0 result with TYPE_HASH stops the value from being recomputed
      // on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= attrOrExpr.GetHashCode() + 1875149081;
        h ^= link.GetHashCode() + -605876918;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
