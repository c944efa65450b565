/*
 * Immutable value holding a name string and a value string, both checked non-null by create and by
 * each setter. Each setter builds a fresh instance with one field replaced, so the new object
 * starts with an uncomputed hash. eq compares names first and values only if the names match.
 * Equals adds a type test, so an object of another class, including a SpaceAttrCondition with the
 * same two strings, never compares equal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PipeAttrCondition : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1231230212;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, so GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly string value;

    private PipeAttrCondition(string name, string value) {
      hash = 0;
      this.name = name;
      this.value = value;
    }

    public static elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition create(string name, string value) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new PipeAttrCondition(name, value);
    }

    public virtual string getName() {
      return name;
    }

    public virtual string getValue() {
      return value;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new PipeAttrCondition(name, value);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition setValue(string value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new PipeAttrCondition(name, value);
    }

    public override bool Equals(object obj) {
      return obj is PipeAttrCondition && eq((PipeAttrCondition) obj);
    }

    public virtual bool eq(PipeAttrCondition obj) {
      if (obj == null) {
        return false;
      }
      // The identity check skips both string comparisons when an object is compared with itself.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqValue(this, obj);
    }

    private static bool eqName(elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition o1, elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      // Two null names count as equal and a null never equals a non-null; the string comparison
      // runs only when both names are present.
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqValue(elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition o1, elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition o2) {
      string value1 = o1.getValue();
      string value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && com.ms.vjsharp.lang.StringImpl.equals(value1, (object) value2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append(getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Starts from TYPE_HASH and XORs in each field's string hash plus a per-field offset. If the
      // result is 0 it stores TYPE_HASH instead, so the cache never holds the unset marker and the
      // work is not repeated on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
