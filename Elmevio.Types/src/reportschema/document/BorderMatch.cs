/*
 * Holds ten boolean flags (top, bottom, left, right, horizInner, vertInner, all, inner, outer and
 * none) as an immutable value. create accepts any combination, and nothing in the class ties all,
 * inner, outer or none to the individual side flags. Each setter copies the other nine flags into
 * a new instance. eq compares the flags one by one, ToString prints all ten, and GetHashCode folds
 * them into a hash cached in a field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BorderMatch : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1895442215;

    /// <summary>
    /// Cached hash; 0 means not yet computed, and GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly bool top;

    private readonly bool bottom;

    private readonly bool left;

    private readonly bool right;

    private readonly bool horizInner;

    private readonly bool vertInner;

    private readonly bool all;

    private readonly bool inner;

    private readonly bool outer;

    private readonly bool none;

    /// <summary>
    /// All ten parameters share one type, so swapping two arguments still compiles; calls must keep
    /// the order top, bottom, left, right, horizInner, vertInner, all, inner, outer, none.
    /// </summary>
    private BorderMatch(bool top, bool bottom, bool left, bool right, bool horizInner, bool vertInner, bool all, bool inner, bool outer, bool none) {
      hash = 0;
      this.top = top;
      this.bottom = bottom;
      this.left = left;
      this.right = right;
      this.horizInner = horizInner;
      this.vertInner = vertInner;
      this.all = all;
      this.inner = inner;
      this.outer = outer;
      this.none = none;
    }

    /// <summary>
    /// Public factory; no flag is checked against the others.
    /// </summary>
    public static elmevio.reportschema.document.BorderMatch create(bool top, bool bottom, bool left, bool right, bool horizInner, bool vertInner, bool all, bool inner, bool outer, bool none) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public virtual bool getTop() {
      return top;
    }

    public virtual bool getBottom() {
      return bottom;
    }

    public virtual bool getLeft() {
      return left;
    }

    public virtual bool getRight() {
      return right;
    }

    public virtual bool getHorizInner() {
      return horizInner;
    }

    public virtual bool getVertInner() {
      return vertInner;
    }

    public virtual bool getAll() {
      return all;
    }

    public virtual bool getInner() {
      return inner;
    }

    public virtual bool getOuter() {
      return outer;
    }

    public virtual bool getNone() {
      return none;
    }

    /// <summary>
    /// Copy-on-write: returns a new instance with only top replaced. The setters below follow the
    /// same pattern for their own flag, and each new instance computes its hash on demand.
    /// </summary>
    public virtual elmevio.reportschema.document.BorderMatch setTop(bool top) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public virtual elmevio.reportschema.document.BorderMatch setBottom(bool bottom) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public virtual elmevio.reportschema.document.BorderMatch setLeft(bool left) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public virtual elmevio.reportschema.document.BorderMatch setRight(bool right) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public virtual elmevio.reportschema.document.BorderMatch setHorizInner(bool horizInner) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public virtual elmevio.reportschema.document.BorderMatch setVertInner(bool vertInner) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    /// <summary>
    /// Changes only the all flag; top, bottom, left, right and the inner flags keep their current
    /// values.
    /// </summary>
    public virtual elmevio.reportschema.document.BorderMatch setAll(bool all) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public virtual elmevio.reportschema.document.BorderMatch setInner(bool inner) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public virtual elmevio.reportschema.document.BorderMatch setOuter(bool outer) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    /// <summary>
    /// Changes only the none flag; the other nine flags are copied unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.BorderMatch setNone(bool none) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BorderMatch(top, bottom, left, right, horizInner, vertInner, all, inner, outer, none);
    }

    public override bool Equals(object obj) {
      // `is` is false for null and for any other type, so those comparisons return false.
      return obj is BorderMatch && eq((BorderMatch) obj);
    }

    public virtual bool eq(BorderMatch obj) {
      if (obj == null) {
        return false;
      }
      // The same instance is equal without reading any flag.
      if ((object) this == (object) obj) {
        return true;
      }
      // All ten flags must match; the && chain checks them in declaration order and stops at the
      // first difference.
      return eqTop(this, obj) && eqBottom(this, obj) && eqLeft(this, obj) && eqRight(this, obj) && eqHorizInner(this, obj) && eqVertInner(this, obj) && eqAll(this, obj) && eqInner(this, obj) && eqOuter(this, obj) && eqNone(this, obj);
    }

    /// <summary>
    /// Each eqX helper compares one flag, read through its getter.
    /// </summary>
    private static bool eqTop(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getTop() == o2.getTop();
    }

    private static bool eqBottom(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getBottom() == o2.getBottom();
    }

    private static bool eqLeft(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getLeft() == o2.getLeft();
    }

    private static bool eqRight(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getRight() == o2.getRight();
    }

    private static bool eqHorizInner(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getHorizInner() == o2.getHorizInner();
    }

    private static bool eqVertInner(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getVertInner() == o2.getVertInner();
    }

    private static bool eqAll(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getAll() == o2.getAll();
    }

    private static bool eqInner(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getInner() == o2.getInner();
    }

    private static bool eqOuter(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getOuter() == o2.getOuter();
    }

    private static bool eqNone(elmevio.reportschema.document.BorderMatch o1, elmevio.reportschema.document.BorderMatch o2) {
      return o1.getNone() == o2.getNone();
    }

    /// <summary>
    /// Lists every flag as name=value in declaration order, e.g. {top=true, bottom=false, ...,
    /// none=false}, using StringBuffer's text for booleans.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("top=");
      buffer.append(getTop());
      buffer.append(", ");
      buffer.append("bottom=");
      buffer.append(getBottom());
      buffer.append(", ");
      buffer.append("left=");
      buffer.append(getLeft());
      buffer.append(", ");
      buffer.append("right=");
      buffer.append(getRight());
      buffer.append(", ");
      buffer.append("horizInner=");
      buffer.append(getHorizInner());
      buffer.append(", ");
      buffer.append("vertInner=");
      buffer.append(getVertInner());
      buffer.append(", ");
      buffer.append("all=");
      buffer.append(getAll());
      buffer.append(", ");
      buffer.append("inner=");
      buffer.append(getInner());
      buffer.append(", ");
      buffer.append("outer=");
      buffer.append(getOuter());
      buffer.append(", ");
      buffer.append("none=");
      buffer.append(getNone());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in one constant per flag. For each flag, the true and false
    /// constants are bitwise complements (~1227389445 equals -1227389446 for top), so flipping any
    /// single flag inverts every bit of its contribution and always changes the hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // For top alone, false XORs in -1227389446 and true XORs in 1227389445, giving TYPE_HASH ^
        // -1227389446 versus TYPE_HASH ^ 1227389445 before the remaining flags are folded in.
        h ^= !top ? -1227389446 : 1227389445;
        h ^= !bottom ? -1587274620 : 1587274619;
        h ^= !left ? 605881000 : -605881001;
        h ^= !right ? 1596780851 : -1596780852;
        h ^= !horizInner ? 741926325 : -741926326;
        h ^= !vertInner ? 644334506 : -644334507;
        h ^= !all ? -1227371090 : 1227371089;
        h ^= !inner ? 1604936953 : -1604936954;
        h ^= !outer ? 1599181524 : -1599181525;
        h ^= !none ? 605811575 : -605811576;
        // If the ten XORs cancel to 0, TYPE_HASH is stored instead, so the cache test above does
        // not recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
