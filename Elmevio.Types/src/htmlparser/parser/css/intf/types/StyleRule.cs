/*
 * Immutable record grouping a Selectors list, a StyleDeclaration and a MediaList, all three
 * checked non-null by create and by the setters. Each setter copies the other two fields into a
 * fresh StyleRule, so the new value computes its own hash on first use. Equality walks the fields
 * in order, selectors, declaration, then media list, stops at the first mismatch and delegates to
 * each field's eq. The hash mixes the same three fields with distinct offsets. Rule wraps
 * instances of this type as its variant 0.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StyleRule : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -485750739;

    /// <summary>
    /// Holds the cached hash; 0 means GetHashCode has not run yet.
    /// </summary>
    private int hash;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selectors selectors;

    private readonly elmevio.convertschema.StyleDeclaration declaration;

    private readonly elmevio.htmlparser.parser.css.intf.types.MediaList mediaList;

    private StyleRule(elmevio.htmlparser.parser.css.intf.types.Selectors selectors, elmevio.convertschema.StyleDeclaration declaration, elmevio.htmlparser.parser.css.intf.types.MediaList mediaList) {
      hash = 0;
      this.selectors = selectors;
      this.declaration = declaration;
      this.mediaList = mediaList;
    }

    /// <summary>
    /// These three checks are what let GetHashCode call each field's GetHashCode without its own
    /// null test.
    /// </summary>
    public static elmevio.htmlparser.parser.css.intf.types.StyleRule create(elmevio.htmlparser.parser.css.intf.types.Selectors selectors, elmevio.convertschema.StyleDeclaration declaration, elmevio.htmlparser.parser.css.intf.types.MediaList mediaList) {
      schema.runtime.err.SchemaException.ensure(selectors != null);
      schema.runtime.err.SchemaException.ensure(declaration != null);
      schema.runtime.err.SchemaException.ensure(mediaList != null);
      return new StyleRule(selectors, declaration, mediaList);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selectors getSelectors() {
      return selectors;
    }

    public virtual elmevio.convertschema.StyleDeclaration getDeclaration() {
      return declaration;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.MediaList getMediaList() {
      return mediaList;
    }

    /// <summary>
    /// Returns a new rule with the given selectors and this rule's declaration and media list; the
    /// receiver keeps its own fields.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.intf.types.StyleRule setSelectors(elmevio.htmlparser.parser.css.intf.types.Selectors selectors) {
      schema.runtime.err.SchemaException.ensure(selectors != null);
      return new StyleRule(selectors, declaration, mediaList);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.StyleRule setDeclaration(elmevio.convertschema.StyleDeclaration declaration) {
      schema.runtime.err.SchemaException.ensure(declaration != null);
      return new StyleRule(selectors, declaration, mediaList);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.StyleRule setMediaList(elmevio.htmlparser.parser.css.intf.types.MediaList mediaList) {
      schema.runtime.err.SchemaException.ensure(mediaList != null);
      return new StyleRule(selectors, declaration, mediaList);
    }

    public override bool Equals(object obj) {
      return obj is StyleRule && eq((StyleRule) obj);
    }

    public virtual bool eq(StyleRule obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits left to right, so declarations are compared only after the selector lists
      // match, and media lists only after both earlier fields match.
      return eqSelectors(this, obj) && eqDeclaration(this, obj) && eqMediaList(this, obj);
    }

    private static bool eqSelectors(elmevio.htmlparser.parser.css.intf.types.StyleRule o1, elmevio.htmlparser.parser.css.intf.types.StyleRule o2) {
      elmevio.htmlparser.parser.css.intf.types.Selectors selectors1 = o1.getSelectors();
      elmevio.htmlparser.parser.css.intf.types.Selectors selectors2 = o2.getSelectors();
      // Null on both sides counts as equal; otherwise Selectors.eq compares the wrapped arrays.
      if (selectors1 == null) {
        return selectors2 == null;
      }
      return selectors2 != null && selectors1.eq(selectors2);
    }

    private static bool eqDeclaration(elmevio.htmlparser.parser.css.intf.types.StyleRule o1, elmevio.htmlparser.parser.css.intf.types.StyleRule o2) {
      elmevio.convertschema.StyleDeclaration declaration1 = o1.getDeclaration();
      elmevio.convertschema.StyleDeclaration declaration2 = o2.getDeclaration();
      // Compares through StyleDeclaration.eq after applying the same null-pairing rule as the
      // other fields.
      if (declaration1 == null) {
        return declaration2 == null;
      }
      return declaration2 != null && declaration1.eq(declaration2);
    }

    private static bool eqMediaList(elmevio.htmlparser.parser.css.intf.types.StyleRule o1, elmevio.htmlparser.parser.css.intf.types.StyleRule o2) {
      elmevio.htmlparser.parser.css.intf.types.MediaList mediaList1 = o1.getMediaList();
      elmevio.htmlparser.parser.css.intf.types.MediaList mediaList2 = o2.getMediaList();
      if (mediaList1 == null) {
        return mediaList2 == null;
      }
      return mediaList2 != null && mediaList1.eq(mediaList2);
    }

    /// <summary>
    /// Produces {selectors=[...], declaration=..., mediaList=[...]}, with each part supplied by
    /// that field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("selectors=");
      buffer.append((object) getSelectors());
      buffer.append(", ");
      buffer.append("declaration=");
      buffer.append((object) getDeclaration());
      buffer.append(", ");
      buffer.append("mediaList=");
      buffer.append((object) getMediaList());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // XORs TYPE_HASH with each field's hash plus its own offset, taking the fields in the same
      // order as eq. A zero result is stored as TYPE_HASH because 0 is the not-yet-computed
      // marker.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= selectors.GetHashCode() + -952238812;
        h ^= declaration.GetHashCode() + 1762819626;
        h ^= mediaList.GetHashCode() + -1391036590;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
