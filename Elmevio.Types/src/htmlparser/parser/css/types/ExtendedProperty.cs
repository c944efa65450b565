/*
 * Pairs a Property with an integer selector specificity as an immutable value. create, setProperty
 * and setSelectorSpecificity each return a fresh instance, and the Property must be non-null on
 * every path that supplies one. Equality compares both fields. The hash is built from both fields
 * on first request and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExtendedProperty : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -379344306;

    /// <summary>
    /// Cached hash. 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.convertschema.Property property;

    private readonly int selectorSpecificity;

    /// <summary>
    /// Private, so instances come only from create or the set methods, which check the Property
    /// before calling here.
    /// </summary>
    private ExtendedProperty(elmevio.convertschema.Property property, int selectorSpecificity) {
      hash = 0;
      this.property = property;
      this.selectorSpecificity = selectorSpecificity;
    }

    public static elmevio.htmlparser.parser.css.types.ExtendedProperty create(elmevio.convertschema.Property property, int selectorSpecificity) {
      schema.runtime.err.SchemaException.ensure(property != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ExtendedProperty(property, selectorSpecificity);
    }

    public virtual elmevio.convertschema.Property getProperty() {
      return property;
    }

    public virtual int getSelectorSpecificity() {
      return selectorSpecificity;
    }

    /// <summary>
    /// Returns a copy with the new Property and the same specificity. The receiver is not changed.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.types.ExtendedProperty setProperty(elmevio.convertschema.Property property) {
      schema.runtime.err.SchemaException.ensure(property != null);
      return new ExtendedProperty(property, selectorSpecificity);
    }

    public virtual elmevio.htmlparser.parser.css.types.ExtendedProperty setSelectorSpecificity(int selectorSpecificity) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ExtendedProperty(property, selectorSpecificity);
    }

    public override bool Equals(object obj) {
      return obj is ExtendedProperty && eq((ExtendedProperty) obj);
    }

    public virtual bool eq(ExtendedProperty obj) {
      if (obj == null) {
        return false;
      }
      // The same instance is equal without comparing fields.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqProperty(this, obj) && eqSelectorSpecificity(this, obj);
    }

    private static bool eqProperty(elmevio.htmlparser.parser.css.types.ExtendedProperty o1, elmevio.htmlparser.parser.css.types.ExtendedProperty o2) {
      elmevio.convertschema.Property property1 = o1.getProperty();
      elmevio.convertschema.Property property2 = o2.getProperty();
      // Two null properties count as equal. One null and one non-null count as different.
      // Otherwise Property.eq decides.
      if (property1 == null) {
        return property2 == null;
      }
      return property2 != null && property1.eq(property2);
    }

    private static bool eqSelectorSpecificity(elmevio.htmlparser.parser.css.types.ExtendedProperty o1, elmevio.htmlparser.parser.css.types.ExtendedProperty o2) {
      return o1.getSelectorSpecificity() == o2.getSelectorSpecificity();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("property=");
      buffer.append((object) getProperty());
      buffer.append(", ");
      buffer.append("selectorSpecificity=");
      buffer.append(getSelectorSpecificity());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed on the first call. Each field's hash is shifted by its own constant and XORed
      // into TYPE_HASH. A result of 0 is replaced by TYPE_HASH, so the 0 sentinel in hash always
      // means not computed and the work is not repeated. property.GetHashCode depends on the
      // non-null Property that create and setProperty require.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= property.GetHashCode() + 1802441509;
        h ^= selectorSpecificity + -387906163;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
