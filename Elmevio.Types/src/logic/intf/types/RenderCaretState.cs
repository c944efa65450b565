/*
 * Bundles a page number and two flags into an immutable value with copy-on-write setters,
 * field-by-field equality and a lazily cached hash. No argument is tested against a condition, so
 * page may be zero or negative. Each setter returns a new instance that carries the other two
 * fields over and starts with an empty hash cache.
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
  public class RenderCaretState : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1286538532;

    private int hash;

    private readonly int page;

    private readonly bool goToCaret;

    private readonly bool searching;

    private RenderCaretState(int page, bool goToCaret, bool searching) {
      hash = 0;
      this.page = page;
      this.goToCaret = goToCaret;
      this.searching = searching;
    }

    public static elmevio.logic.intf.types.RenderCaretState create(int page, bool goToCaret, bool searching) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderCaretState(page, goToCaret, searching);
    }

    public virtual int getPage() {
      return page;
    }

    public virtual bool getGoToCaret() {
      return goToCaret;
    }

    public virtual bool getSearching() {
      return searching;
    }

    public virtual elmevio.logic.intf.types.RenderCaretState setPage(int page) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderCaretState(page, goToCaret, searching);
    }

    public virtual elmevio.logic.intf.types.RenderCaretState setGoToCaret(bool goToCaret) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderCaretState(page, goToCaret, searching);
    }

    public virtual elmevio.logic.intf.types.RenderCaretState setSearching(bool searching) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderCaretState(page, goToCaret, searching);
    }

    public override bool Equals(object obj) {
      return obj is RenderCaretState && eq((RenderCaretState) obj);
    }

    public virtual bool eq(RenderCaretState obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // page is compared first, then the two flags; any one difference gives false.
      return eqPage(this, obj) && eqGoToCaret(this, obj) && eqSearching(this, obj);
    }

    private static bool eqPage(elmevio.logic.intf.types.RenderCaretState o1, elmevio.logic.intf.types.RenderCaretState o2) {
      return o1.getPage() == o2.getPage();
    }

    private static bool eqGoToCaret(elmevio.logic.intf.types.RenderCaretState o1, elmevio.logic.intf.types.RenderCaretState o2) {
      return o1.getGoToCaret() == o2.getGoToCaret();
    }

    private static bool eqSearching(elmevio.logic.intf.types.RenderCaretState o1, elmevio.logic.intf.types.RenderCaretState o2) {
      return o1.getSearching() == o2.getSearching();
    }

    /// <summary>
    /// The three fields are printed in declaration order, comma-separated inside braces, with page
    /// appended in decimal by StringBuffer.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("page=");
      buffer.append(getPage());
      buffer.append(", ");
      buffer.append("goToCaret=");
      buffer.append(getGoToCaret());
      buffer.append(", ");
      buffer.append("searching=");
      buffer.append(getSearching());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // In C#'s default unchecked context the addition wraps silently on overflow: page 0
        // contributes -605765665, and a large positive page can wrap to a negative term.
        h ^= page + -605765665;
        // The true constant is the bitwise complement of the false one (~58464143 equals
        // -58464144), so toggling the flag flips every bit of its term; searching is mixed the
        // same way.
        h ^= !goToCaret ? 58464143 : -58464144;
        h ^= !searching ? 1753029141 : -1753029142;
        // 0 marks the hash as not computed, so a zero mix is stored as TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
