/*
 * Immutable pair of a Selectors value and a StyleDeclaration, both required to be non-null.
 * create, setSelectors and setDeclaration each check their argument and return a new instance,
 * leaving the receiver unchanged. eq compares both fields through their own eq methods. ToString
 * prints them as a braced field list. GetHashCode combines both field hashes once and caches the
 * result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimpleStyleRule : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -971090277;

    /// <summary>
    /// Cache for GetHashCode. 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selectors selectors;

    private readonly elmevio.convertschema.StyleDeclaration declaration;

    /// <summary>
    /// Does no checks of its own. Every caller in this class validates both arguments first.
    /// </summary>
    private SimpleStyleRule(elmevio.htmlparser.parser.css.intf.types.Selectors selectors, elmevio.convertschema.StyleDeclaration declaration) {
      hash = 0;
      this.selectors = selectors;
      this.declaration = declaration;
    }

    public static elmevio.htmlparser.parser.css.types.SimpleStyleRule create(elmevio.htmlparser.parser.css.intf.types.Selectors selectors, elmevio.convertschema.StyleDeclaration declaration) {
      schema.runtime.err.SchemaException.ensure(selectors != null);
      schema.runtime.err.SchemaException.ensure(declaration != null);
      return new SimpleStyleRule(selectors, declaration);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selectors getSelectors() {
      return selectors;
    }

    public virtual elmevio.convertschema.StyleDeclaration getDeclaration() {
      return declaration;
    }

    /// <summary>
    /// Returns a copy that differs only in selectors. The declaration reference is carried over
    /// unchanged.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.types.SimpleStyleRule setSelectors(elmevio.htmlparser.parser.css.intf.types.Selectors selectors) {
      schema.runtime.err.SchemaException.ensure(selectors != null);
      return new SimpleStyleRule(selectors, declaration);
    }

    /// <summary>
    /// Returns a copy that differs only in the declaration. The selectors reference is carried over
    /// unchanged.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.types.SimpleStyleRule setDeclaration(elmevio.convertschema.StyleDeclaration declaration) {
      schema.runtime.err.SchemaException.ensure(declaration != null);
      return new SimpleStyleRule(selectors, declaration);
    }

    public override bool Equals(object obj) {
      return obj is SimpleStyleRule && eq((SimpleStyleRule) obj);
    }

    public virtual bool eq(SimpleStyleRule obj) {
      if (obj == null) {
        return false;
      }
      // The same instance is equal without any field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      // Selectors are compared first. The declaration comparison runs only if the selectors match.
      return eqSelectors(this, obj) && eqDeclaration(this, obj);
    }

    private static bool eqSelectors(elmevio.htmlparser.parser.css.types.SimpleStyleRule o1, elmevio.htmlparser.parser.css.types.SimpleStyleRule o2) {
      elmevio.htmlparser.parser.css.intf.types.Selectors selectors1 = o1.getSelectors();
      elmevio.htmlparser.parser.css.intf.types.Selectors selectors2 = o2.getSelectors();
      // Null-tolerant comparison: both null counts as equal, exactly one null as unequal, and
      // otherwise Selectors.eq decides. eqDeclaration follows the same pattern with
      // StyleDeclaration.eq.
      if (selectors1 == null) {
        return selectors2 == null;
      }
      return selectors2 != null && selectors1.eq(selectors2);
    }

    private static bool eqDeclaration(elmevio.htmlparser.parser.css.types.SimpleStyleRule o1, elmevio.htmlparser.parser.css.types.SimpleStyleRule o2) {
      elmevio.convertschema.StyleDeclaration declaration1 = o1.getDeclaration();
      elmevio.convertschema.StyleDeclaration declaration2 = o2.getDeclaration();
      if (declaration1 == null) {
        return declaration2 == null;
      }
      return declaration2 != null && declaration1.eq(declaration2);
    }

    public override string ToString() {
      // Output has the form "{selectors=..., declaration=...}", with each part rendered by that
      // field's own ToString.
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("selectors=");
      buffer.append((object) getSelectors());
      buffer.append(", ");
      buffer.append("declaration=");
      buffer.append((object) getDeclaration());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed on the first call as TYPE_HASH XOR (selectors hash plus one constant) XOR
      // (declaration hash plus another). A result of 0 is stored as TYPE_HASH so later calls read
      // the cache instead of recomputing. Both fields must be non-null here, which the factory and
      // set methods ensure.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= selectors.GetHashCode() + -952238812;
        h ^= declaration.GetHashCode() + 1762819626;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
