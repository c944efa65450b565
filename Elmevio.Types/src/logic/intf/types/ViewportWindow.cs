/*
 * Immutable triple of a visible page count, a first page number and a goToCaret flag. create and
 * the setters accept any values and return new instances. Equality compares the three fields
 * directly, and the hash is derived from all three and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ViewportWindow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -226756522;

    private int hash;

    private readonly int visiblePages;

    private readonly int firstPageNo;

    private readonly bool goToCaret;

    /// <summary>
    /// No range checks are made, so zero or negative page counts and numbers are stored as given.
    /// </summary>
    private ViewportWindow(int visiblePages, int firstPageNo, bool goToCaret) {
      hash = 0;
      this.visiblePages = visiblePages;
      this.firstPageNo = firstPageNo;
      this.goToCaret = goToCaret;
    }

    public static elmevio.logic.intf.types.ViewportWindow create(int visiblePages, int firstPageNo, bool goToCaret) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ViewportWindow(visiblePages, firstPageNo, goToCaret);
    }

    public virtual int getVisiblePages() {
      return visiblePages;
    }

    public virtual int getFirstPageNo() {
      return firstPageNo;
    }

    public virtual bool getGoToCaret() {
      return goToCaret;
    }

    /// <summary>
    /// Returns a new window with only visiblePages replaced; the receiver keeps its old value.
    /// </summary>
    public virtual elmevio.logic.intf.types.ViewportWindow setVisiblePages(int visiblePages) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ViewportWindow(visiblePages, firstPageNo, goToCaret);
    }

    public virtual elmevio.logic.intf.types.ViewportWindow setFirstPageNo(int firstPageNo) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ViewportWindow(visiblePages, firstPageNo, goToCaret);
    }

    public virtual elmevio.logic.intf.types.ViewportWindow setGoToCaret(bool goToCaret) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ViewportWindow(visiblePages, firstPageNo, goToCaret);
    }

    public override bool Equals(object obj) {
      return obj is ViewportWindow && eq((ViewportWindow) obj);
    }

    /// <summary>
    /// Identical references return true without comparing fields; otherwise fields are compared in
    /// declaration order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(ViewportWindow obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVisiblePages(this, obj) && eqFirstPageNo(this, obj) && eqGoToCaret(this, obj);
    }

    private static bool eqVisiblePages(elmevio.logic.intf.types.ViewportWindow o1, elmevio.logic.intf.types.ViewportWindow o2) {
      return o1.getVisiblePages() == o2.getVisiblePages();
    }

    private static bool eqFirstPageNo(elmevio.logic.intf.types.ViewportWindow o1, elmevio.logic.intf.types.ViewportWindow o2) {
      return o1.getFirstPageNo() == o2.getFirstPageNo();
    }

    private static bool eqGoToCaret(elmevio.logic.intf.types.ViewportWindow o1, elmevio.logic.intf.types.ViewportWindow o2) {
      return o1.getGoToCaret() == o2.getGoToCaret();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visiblePages=");
      buffer.append(getVisiblePages());
      buffer.append(", ");
      buffer.append("firstPageNo=");
      buffer.append(getFirstPageNo());
      buffer.append(", ");
      buffer.append("goToCaret=");
      buffer.append(getGoToCaret());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each int is offset by its own constant before the XOR; for example, visiblePages 2
    /// contributes 2 + 1315410882 = 1315410884. goToCaret contributes one of two bitwise-complement
    /// constants, so toggling it alone turns the hash into its complement unless the zero fallback
    /// applies. A 0 result is replaced by TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= visiblePages + 1315410882;
        h ^= firstPageNo + -1640495056;
        h ^= !goToCaret ? 58464143 : -58464144;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
