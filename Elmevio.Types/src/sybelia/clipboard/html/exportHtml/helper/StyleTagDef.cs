/*
 * Immutable pairing of a Names value with a CSSParams set. StyleTagDefs keeps an ordered list of
 * these, and StyleTagText wraps that list. create and both setters reject null parts and return
 * fresh instances rather than changing the receiver. Equality delegates to Names.eq and
 * CSSParams.eq, and GetHashCode combines the hashes of the two parts into a value that is computed
 * once and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StyleTagDef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1383585532;

    /// <summary>
    /// Lazily filled hash code. 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.clipboard.html.exportHtml.helper.Names names;

    private readonly elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams cssParams;

    /// <summary>
    /// Private, so every instance goes through create or a setter and has passed their non-null
    /// checks. Each new instance starts with an empty hash cache.
    /// </summary>
    private StyleTagDef(elmevio.sybelia.clipboard.html.exportHtml.helper.Names names, elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams cssParams) {
      hash = 0;
      this.names = names;
      this.cssParams = cssParams;
    }

    /// <summary>
    /// Requires both parts to be non-null. GetHashCode depends on this, because it calls
    /// GetHashCode on both fields without checking them.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef create(elmevio.sybelia.clipboard.html.exportHtml.helper.Names names, elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams cssParams) {
      schema.runtime.err.SchemaException.ensure(names != null);
      schema.runtime.err.SchemaException.ensure(cssParams != null);
      return new StyleTagDef(names, cssParams);
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.Names getNames() {
      return names;
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams getCssParams() {
      return cssParams;
    }

    /// <summary>
    /// Returns a copy with the new names and the same cssParams reference. The copy's hash cache
    /// starts at 0, so its hash reflects its own fields.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef setNames(elmevio.sybelia.clipboard.html.exportHtml.helper.Names names) {
      schema.runtime.err.SchemaException.ensure(names != null);
      return new StyleTagDef(names, cssParams);
    }

    /// <summary>
    /// Returns a copy with the new CSSParams that shares the current names reference.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef setCssParams(elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams cssParams) {
      schema.runtime.err.SchemaException.ensure(cssParams != null);
      return new StyleTagDef(names, cssParams);
    }

    public override bool Equals(object obj) {
      return obj is StyleTagDef && eq((StyleTagDef) obj);
    }

    /// <summary>
    /// Null is unequal, and the same reference is equal immediately. Otherwise names and then
    /// cssParams must both match, and a names mismatch skips the CSSParams comparison.
    /// </summary>
    public virtual bool eq(StyleTagDef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqNames(this, obj) && eqCssParams(this, obj);
    }

    /// <summary>
    /// Compares the names null-aware: two nulls are equal, one null is unequal, and otherwise the
    /// comparison goes through Names.eq.
    /// </summary>
    private static bool eqNames(elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef o1, elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef o2) {
      elmevio.sybelia.clipboard.html.exportHtml.helper.Names names1 = o1.getNames();
      elmevio.sybelia.clipboard.html.exportHtml.helper.Names names2 = o2.getNames();
      if (names1 == null) {
        return names2 == null;
      }
      return names2 != null && names1.eq(names2);
    }

    /// <summary>
    /// Compares the CSSParams parts null-aware, through CSSParams.eq.
    /// </summary>
    private static bool eqCssParams(elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef o1, elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef o2) {
      elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams cssParams1 = o1.getCssParams();
      elmevio.sybelia.clipboard.html.exportHtml.types.CSSParams cssParams2 = o2.getCssParams();
      if (cssParams1 == null) {
        return cssParams2 == null;
      }
      return cssParams2 != null && cssParams1.eq(cssParams2);
    }

    /// <summary>
    /// Formats as "{names=..., cssParams=...}", using each part's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("names=");
      buffer.append((object) getNames());
      buffer.append(", ");
      buffer.append("cssParams=");
      buffer.append((object) getCssParams());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each part's hash plus that part's own offset. A zero result is swapped
    /// for TYPE_HASH so that 0 in hash keeps meaning "not computed".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= names.GetHashCode() + -1600707592;
        h ^= cssParams.GetHashCode() + 2141195801;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
