/*
 * Immutable state for one rendered page: its draw commands, two selection areas, and an optional
 * caret. The commands and both selection areas are required, while the caret may be null. That is
 * why the caret's getter is tryGetCaret and its setter has no null check. Each setter returns a
 * copy with one field replaced. Equality and the cached hash cover all four fields, with the
 * caret's null case handled explicitly.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderDocPage : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1735635281;

    /// <summary>
    /// Cached hash. The value 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Holds this page's DrawCmds, the same type that PrintDocPage keeps as cmds.
    /// </summary>
    private readonly elmevio.renderschema.DrawCmds page;

    private readonly elmevio.renderschema.SelectionArea selArea;

    /// <summary>
    /// A second SelectionArea, kept separate from selArea. The two are compared and hashed
    /// separately, so swapping them in create yields a different, non-equal page.
    /// </summary>
    private readonly elmevio.renderschema.SelectionArea varSelArea;

    /// <summary>
    /// The only field that may be null.
    /// </summary>
    private readonly elmevio.renderschema.RenderCaret caret;

    private RenderDocPage(elmevio.renderschema.DrawCmds page, elmevio.renderschema.SelectionArea selArea, elmevio.renderschema.SelectionArea varSelArea, elmevio.renderschema.RenderCaret caret) {
      hash = 0;
      this.page = page;
      this.selArea = selArea;
      this.varSelArea = varSelArea;
      this.caret = caret;
    }

    /// <summary>
    /// caretOrNull is stored without a check. The other three arguments make ensure throw when
    /// null.
    /// </summary>
    public static elmevio.renderschema.RenderDocPage create(elmevio.renderschema.DrawCmds page, elmevio.renderschema.SelectionArea selArea, elmevio.renderschema.SelectionArea varSelArea, elmevio.renderschema.RenderCaret caretOrNull) {
      schema.runtime.err.SchemaException.ensure(page != null);
      schema.runtime.err.SchemaException.ensure(selArea != null);
      schema.runtime.err.SchemaException.ensure(varSelArea != null);
      return new RenderDocPage(page, selArea, varSelArea, caretOrNull);
    }

    public virtual elmevio.renderschema.DrawCmds getPage() {
      return page;
    }

    public virtual elmevio.renderschema.SelectionArea getSelArea() {
      return selArea;
    }

    public virtual elmevio.renderschema.SelectionArea getVarSelArea() {
      return varSelArea;
    }

    /// <summary>
    /// May return null. Callers must handle that case before using the caret.
    /// </summary>
    public virtual elmevio.renderschema.RenderCaret tryGetCaret() {
      return caret;
    }

    public virtual elmevio.renderschema.RenderDocPage setPage(elmevio.renderschema.DrawCmds page) {
      schema.runtime.err.SchemaException.ensure(page != null);
      return new RenderDocPage(page, selArea, varSelArea, caret);
    }

    public virtual elmevio.renderschema.RenderDocPage setSelArea(elmevio.renderschema.SelectionArea selArea) {
      schema.runtime.err.SchemaException.ensure(selArea != null);
      return new RenderDocPage(page, selArea, varSelArea, caret);
    }

    public virtual elmevio.renderschema.RenderDocPage setVarSelArea(elmevio.renderschema.SelectionArea varSelArea) {
      schema.runtime.err.SchemaException.ensure(varSelArea != null);
      return new RenderDocPage(page, selArea, varSelArea, caret);
    }

    /// <summary>
    /// Passing null gives a copy with no caret. No check is made.
    /// </summary>
    public virtual elmevio.renderschema.RenderDocPage setCaret(elmevio.renderschema.RenderCaret caretOrNull) {
      return new RenderDocPage(page, selArea, varSelArea, caretOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RenderDocPage && eq((RenderDocPage) obj);
    }

    public virtual bool eq(RenderDocPage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the commands, then selArea, then varSelArea, then the caret, stopping at the
      // first difference.
      return eqPage(this, obj) && eqSelArea(this, obj) && eqVarSelArea(this, obj) && eqCaret(this, obj);
    }

    private static bool eqPage(elmevio.renderschema.RenderDocPage o1, elmevio.renderschema.RenderDocPage o2) {
      elmevio.renderschema.DrawCmds page1 = o1.getPage();
      elmevio.renderschema.DrawCmds page2 = o2.getPage();
      if (page1 == null) {
        return page2 == null;
      }
      return page2 != null && page1.eq(page2);
    }

    private static bool eqSelArea(elmevio.renderschema.RenderDocPage o1, elmevio.renderschema.RenderDocPage o2) {
      elmevio.renderschema.SelectionArea selArea1 = o1.getSelArea();
      elmevio.renderschema.SelectionArea selArea2 = o2.getSelArea();
      if (selArea1 == null) {
        return selArea2 == null;
      }
      return selArea2 != null && selArea1.eq(selArea2);
    }

    private static bool eqVarSelArea(elmevio.renderschema.RenderDocPage o1, elmevio.renderschema.RenderDocPage o2) {
      elmevio.renderschema.SelectionArea varSelArea1 = o1.getVarSelArea();
      elmevio.renderschema.SelectionArea varSelArea2 = o2.getVarSelArea();
      if (varSelArea1 == null) {
        return varSelArea2 == null;
      }
      return varSelArea2 != null && varSelArea1.eq(varSelArea2);
    }

    /// <summary>
    /// Unlike the other comparers, this null branch is reachable. Two pages without a caret compare
    /// equal, and a page with a caret never equals one without.
    /// </summary>
    private static bool eqCaret(elmevio.renderschema.RenderDocPage o1, elmevio.renderschema.RenderDocPage o2) {
      elmevio.renderschema.RenderCaret caret1 = o1.tryGetCaret();
      elmevio.renderschema.RenderCaret caret2 = o2.tryGetCaret();
      if (caret1 == null) {
        return caret2 == null;
      }
      return caret2 != null && caret1.eq(caret2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("page=");
      buffer.append((object) getPage());
      buffer.append(", ");
      buffer.append("selArea=");
      buffer.append((object) getSelArea());
      buffer.append(", ");
      buffer.append("varSelArea=");
      buffer.append((object) getVarSelArea());
      buffer.append(", ");
      buffer.append("caret=");
      // A null caret is handed to append as a null object reference.
      buffer.append((object) tryGetCaret());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= page.GetHashCode() + -605765665;
        h ^= selArea.GetHashCode() + -426629961;
        h ^= varSelArea.GetHashCode() + 1715940400;
        // Without a caret, only the offset is mixed in. RenderCaret's hash is never 0, so a caret
        // that is present always changes this term compared with no caret.
        h ^= caret != null ? caret.GetHashCode() + -1610861517 : -1610861517;
        // A 0 result falls back to TYPE_HASH, keeping 0 as the marker for "not yet computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
