/*
 * Represents one node as a tagged union: an integer variant selects whether the boxed value is a
 * Tag (0), plain text (1) or a remark string (2). Each create method fixes the variant, and the
 * private constructor rejects a null value. The is and as pairs read the value back, and each as
 * method fails through SchemaException.ensure when the variant differs. Equality requires the same
 * variant and equal values, so a text node and a remark node holding the same string are unequal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Node : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2433570;

    private int hash;

    /// <summary>
    /// Chooses the payload kind: 0 for a tag, 1 for text, 2 for a remark, as set by the factories
    /// below.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Its type depends on the variant: a Tag for 0, a string for 1 and 2.
    /// </summary>
    private readonly object value;

    private Node(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.convertschema.Node createTag(elmevio.convertschema.Tag value) {
      return new Node(0, value);
    }

    public static elmevio.convertschema.Node createText(string value) {
      return new Node(1, value);
    }

    public static elmevio.convertschema.Node createRemark(string value) {
      return new Node(2, value);
    }

    /// <summary>
    /// Builds the Tag through Tag.create from all four parts and wraps it as a tag node.
    /// </summary>
    public static elmevio.convertschema.Node mkTag(string name, elmevio.convertschema.Attrs attrs, elmevio.convertschema.StyleDeclaration style, elmevio.convertschema.NodeArray children) {
      return createTag(elmevio.convertschema.Tag.create(name, attrs, style, children));
    }

    public virtual bool isTag() {
      return variant == 0;
    }

    public virtual elmevio.convertschema.Tag asTag() {
      schema.runtime.err.SchemaException.ensure(isTag());
      return (elmevio.convertschema.Tag) value;
    }

    public virtual bool isText() {
      return variant == 1;
    }

    public virtual string asText() {
      schema.runtime.err.SchemaException.ensure(isText());
      return (string) value;
    }

    public virtual bool isRemark() {
      return variant == 2;
    }

    public virtual string asRemark() {
      schema.runtime.err.SchemaException.ensure(isRemark());
      return (string) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the variant is none of the three known ones, and
    /// otherwise does nothing.
    /// </summary>
    public virtual void match() {
      if (!isTag() && !isText() && !isRemark()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the active variant and drops its result, so each branch also re-runs
    /// that accessor's ensure check.
    /// </summary>
    public virtual void matchUnpack() {
      if (isTag()) {
        asTag();
      } else if (isText()) {
        asText();
      } else if (isRemark()) {
        asRemark();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the variant name around the payload; for example, a text node holding hello gives
    /// text(hello).
    /// </summary>
    public override string ToString() {
      string name;
      if (isTag()) {
        name = new java.lang.StringBuffer().append("tag(").append((object) asTag()).append(")").ToString();
      } else if (isText()) {
        name = new java.lang.StringBuffer().append("text(").append(asText()).append(")").ToString();
      } else if (isRemark()) {
        name = new java.lang.StringBuffer().append("remark(").append(asRemark()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Node obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Node && eq((Node) obj);
    }

    /// <summary>
    /// Seeds the hash from the variant with variant*(variant-79)+1601, which gives 1601, 1523 and
    /// 1447 for variants 0, 1 and 2. It then XORs in the value's hash, with strings going through
    /// StringImpl.hashCode. Zero is replaced by TYPE_HASH so the cache stays usable.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
