/*
 * Holds an immutable description of a report's header and footer layout: top and bottom spacing, a
 * required normal header/footer, and optional first and last ones. Instances come only from
 * create, which rejects null spacing and a null normal entry. Each set method returns a new
 * instance with one field replaced and leaves the receiver unchanged. Equality compares all five
 * fields through their own eq methods, and the hash code is computed once on demand and then
 * cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  /// <summary>
  /// Value type: every field except the hash cache is readonly, so two instances built from equal
  /// parts compare equal through eq.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSReportHeaders : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash computation, and also the replacement value when the computed hash comes
    /// out as zero.
    /// </summary>
    private const int TYPE_HASH = 759613169;

    /// <summary>
    /// Cached hash, where zero means not yet computed; it is not readonly because GetHashCode fills
    /// it on the first call.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.@base.Length topSpace;

    private readonly elmevio.reportschema.@base.Length bottomSpace;

    /// <summary>
    /// Optional and may be null, as may last; tryGetFirst returns it as stored.
    /// </summary>
    private readonly elmevio.reportschema.document.HeaderFooter first;

    private readonly elmevio.reportschema.document.HeaderFooter last;

    private readonly elmevio.reportschema.document.HeaderFooter normal;

    /// <summary>
    /// Private, so instances are built only through create and the set methods, which apply the
    /// null checks first; the constructor itself checks nothing.
    /// </summary>
    private RSReportHeaders(elmevio.reportschema.@base.Length topSpace, elmevio.reportschema.@base.Length bottomSpace, elmevio.reportschema.document.HeaderFooter first, elmevio.reportschema.document.HeaderFooter last, elmevio.reportschema.document.HeaderFooter normal) {
      hash = 0;
      this.topSpace = topSpace;
      this.bottomSpace = bottomSpace;
      this.first = first;
      this.last = last;
      this.normal = normal;
    }

    /// <summary>
    /// Checks the three required arguments with SchemaException.ensure before construction;
    /// firstOrNull and lastOrNull are stored unchecked, so null is a legal value for them.
    /// </summary>
    public static elmevio.reportschema.document.RSReportHeaders create(elmevio.reportschema.@base.Length topSpace, elmevio.reportschema.@base.Length bottomSpace, elmevio.reportschema.document.HeaderFooter firstOrNull, elmevio.reportschema.document.HeaderFooter lastOrNull, elmevio.reportschema.document.HeaderFooter normal) {
      schema.runtime.err.SchemaException.ensure(topSpace != null);
      schema.runtime.err.SchemaException.ensure(bottomSpace != null);
      schema.runtime.err.SchemaException.ensure(normal != null);
      return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, lastOrNull, normal);
    }

    public virtual elmevio.reportschema.@base.Length getTopSpace() {
      return topSpace;
    }

    public virtual elmevio.reportschema.@base.Length getBottomSpace() {
      return bottomSpace;
    }

    public virtual elmevio.reportschema.document.HeaderFooter tryGetFirst() {
      return first;
    }

    public virtual elmevio.reportschema.document.HeaderFooter tryGetLast() {
      return last;
    }

    public virtual elmevio.reportschema.document.HeaderFooter getNormal() {
      return normal;
    }

    /// <summary>
    /// Copy-on-write: returns a fresh instance carrying the new top space and the receiver's other
    /// four fields, under the same null rule as create.
    /// </summary>
    public virtual elmevio.reportschema.document.RSReportHeaders setTopSpace(elmevio.reportschema.@base.Length topSpace) {
      schema.runtime.err.SchemaException.ensure(topSpace != null);
      return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    public virtual elmevio.reportschema.document.RSReportHeaders setBottomSpace(elmevio.reportschema.@base.Length bottomSpace) {
      schema.runtime.err.SchemaException.ensure(bottomSpace != null);
      return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    /// <summary>
    /// Unlike setTopSpace, setBottomSpace and setNormal, this method and setLast accept null, which
    /// clears the optional entry.
    /// </summary>
    public virtual elmevio.reportschema.document.RSReportHeaders setFirst(elmevio.reportschema.document.HeaderFooter firstOrNull) {
      return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, last, normal);
    }

    public virtual elmevio.reportschema.document.RSReportHeaders setLast(elmevio.reportschema.document.HeaderFooter lastOrNull) {
      return new RSReportHeaders(topSpace, bottomSpace, first, lastOrNull, normal);
    }

    public virtual elmevio.reportschema.document.RSReportHeaders setNormal(elmevio.reportschema.document.HeaderFooter normal) {
      schema.runtime.err.SchemaException.ensure(normal != null);
      return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    public override bool Equals(object obj) {
      return obj is RSReportHeaders && eq((RSReportHeaders) obj);
    }

    /// <summary>
    /// Returns early on null and on reference identity, then requires all five field comparisons to
    /// hold, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(RSReportHeaders obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTopSpace(this, obj) && eqBottomSpace(this, obj) && eqFirst(this, obj) && eqLast(this, obj) && eqNormal(this, obj);
    }

    /// <summary>
    /// Each eqX helper treats two nulls as equal and a null against a non-null as unequal, and
    /// otherwise defers to the field type's eq method.
    /// </summary>
    private static bool eqTopSpace(elmevio.reportschema.document.RSReportHeaders o1, elmevio.reportschema.document.RSReportHeaders o2) {
      elmevio.reportschema.@base.Length topSpace1 = o1.getTopSpace();
      elmevio.reportschema.@base.Length topSpace2 = o2.getTopSpace();
      if (topSpace1 == null) {
        return topSpace2 == null;
      }
      return topSpace2 != null && topSpace1.eq(topSpace2);
    }

    private static bool eqBottomSpace(elmevio.reportschema.document.RSReportHeaders o1, elmevio.reportschema.document.RSReportHeaders o2) {
      elmevio.reportschema.@base.Length bottomSpace1 = o1.getBottomSpace();
      elmevio.reportschema.@base.Length bottomSpace2 = o2.getBottomSpace();
      if (bottomSpace1 == null) {
        return bottomSpace2 == null;
      }
      return bottomSpace2 != null && bottomSpace1.eq(bottomSpace2);
    }

    private static bool eqFirst(elmevio.reportschema.document.RSReportHeaders o1, elmevio.reportschema.document.RSReportHeaders o2) {
      elmevio.reportschema.document.HeaderFooter first1 = o1.tryGetFirst();
      elmevio.reportschema.document.HeaderFooter first2 = o2.tryGetFirst();
      if (first1 == null) {
        return first2 == null;
      }
      return first2 != null && first1.eq(first2);
    }

    private static bool eqLast(elmevio.reportschema.document.RSReportHeaders o1, elmevio.reportschema.document.RSReportHeaders o2) {
      elmevio.reportschema.document.HeaderFooter last1 = o1.tryGetLast();
      elmevio.reportschema.document.HeaderFooter last2 = o2.tryGetLast();
      if (last1 == null) {
        return last2 == null;
      }
      return last2 != null && last1.eq(last2);
    }

    private static bool eqNormal(elmevio.reportschema.document.RSReportHeaders o1, elmevio.reportschema.document.RSReportHeaders o2) {
      elmevio.reportschema.document.HeaderFooter normal1 = o1.getNormal();
      elmevio.reportschema.document.HeaderFooter normal2 = o2.getNormal();
      if (normal1 == null) {
        return normal2 == null;
      }
      return normal2 != null && normal1.eq(normal2);
    }

    /// <summary>
    /// Builds a brace-wrapped list of name=value pairs in field order, appending each field as an
    /// object.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("topSpace=");
      buffer.append((object) getTopSpace());
      buffer.append(", ");
      buffer.append("bottomSpace=");
      buffer.append((object) getBottomSpace());
      buffer.append(", ");
      buffer.append("first=");
      buffer.append((object) tryGetFirst());
      buffer.append(", ");
      buffer.append("last=");
      buffer.append((object) tryGetLast());
      buffer.append(", ");
      buffer.append("normal=");
      buffer.append((object) getNormal());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed lazily: starting from TYPE_HASH, each field's hash plus a fixed per-field constant
    /// is XORed in, and an absent first or last entry contributes its constant alone.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // topSpace, bottomSpace and normal are dereferenced without null checks, relying on the
        // non-null rule that create and the set methods enforce.
        h ^= topSpace.GetHashCode() + 1818362369;
        h ^= bottomSpace.GetHashCode() + -1123806645;
        h ^= first != null ? first.GetHashCode() + -1607852192 : -1607852192;
        h ^= last != null ? last.GetHashCode() + -605884442 : -605884442;
        h ^= normal.GetHashCode() + 1930757687;
        // A zero result is replaced by TYPE_HASH, so zero keeps meaning not yet computed and this
        // block does not rerun on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
