/*
 * Represents an immutable element node made of a name, its Attrs, a StyleDeclaration and a
 * NodeArray of children. Instances come only from create, which rejects any null part, and each
 * setter returns a fresh Tag with one part replaced. Equality compares the four parts in order
 * through their own eq methods and stops at the first mismatch. The hash code is computed once
 * from the same four parts and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Tag : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash. It is also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 83834;

    /// <summary>
    /// Cached hash code, where zero means not yet computed. It is not readonly because GetHashCode
    /// fills it lazily.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.convertschema.Attrs attrs;

    private readonly elmevio.convertschema.StyleDeclaration style;

    private readonly elmevio.convertschema.NodeArray children;

    /// <summary>
    /// Private so that every Tag passes through create or a setter and therefore holds non-null
    /// parts. hash starts at zero to mark it as uncomputed.
    /// </summary>
    private Tag(string name, elmevio.convertschema.Attrs attrs, elmevio.convertschema.StyleDeclaration style, elmevio.convertschema.NodeArray children) {
      hash = 0;
      this.name = name;
      this.attrs = attrs;
      this.style = style;
      this.children = children;
    }

    public static elmevio.convertschema.Tag create(string name, elmevio.convertschema.Attrs attrs, elmevio.convertschema.StyleDeclaration style, elmevio.convertschema.NodeArray children) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      schema.runtime.err.SchemaException.ensure(style != null);
      schema.runtime.err.SchemaException.ensure(children != null);
      return new Tag(name, attrs, style, children);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.convertschema.Attrs getAttrs() {
      return attrs;
    }

    public virtual elmevio.convertschema.StyleDeclaration getStyle() {
      return style;
    }

    public virtual elmevio.convertschema.NodeArray getChildren() {
      return children;
    }

    /// <summary>
    /// Each setter copies the other three parts into a new Tag. The receiver and its cached hash
    /// are untouched, and the new instance computes its own hash on demand.
    /// </summary>
    public virtual elmevio.convertschema.Tag setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new Tag(name, attrs, style, children);
    }

    public virtual elmevio.convertschema.Tag setAttrs(elmevio.convertschema.Attrs attrs) {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new Tag(name, attrs, style, children);
    }

    public virtual elmevio.convertschema.Tag setStyle(elmevio.convertschema.StyleDeclaration style) {
      schema.runtime.err.SchemaException.ensure(style != null);
      return new Tag(name, attrs, style, children);
    }

    public virtual elmevio.convertschema.Tag setChildren(elmevio.convertschema.NodeArray children) {
      schema.runtime.err.SchemaException.ensure(children != null);
      return new Tag(name, attrs, style, children);
    }

    public override bool Equals(object obj) {
      return obj is Tag && eq((Tag) obj);
    }

    /// <summary>
    /// The reference check returns true at once for the same instance. Otherwise name, attrs, style
    /// and children are compared in that order, so children are compared only when the first three
    /// parts already match.
    /// </summary>
    public virtual bool eq(Tag obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqAttrs(this, obj) && eqStyle(this, obj) && eqChildren(this, obj);
    }

    /// <summary>
    /// Each eqX helper treats two nulls as equal and one null as unequal before delegating. Names
    /// use the vjsharp runtime's string equality.
    /// </summary>
    private static bool eqName(elmevio.convertschema.Tag o1, elmevio.convertschema.Tag o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqAttrs(elmevio.convertschema.Tag o1, elmevio.convertschema.Tag o2) {
      elmevio.convertschema.Attrs attrs1 = o1.getAttrs();
      elmevio.convertschema.Attrs attrs2 = o2.getAttrs();
      if (attrs1 == null) {
        return attrs2 == null;
      }
      return attrs2 != null && attrs1.eq(attrs2);
    }

    private static bool eqStyle(elmevio.convertschema.Tag o1, elmevio.convertschema.Tag o2) {
      elmevio.convertschema.StyleDeclaration style1 = o1.getStyle();
      elmevio.convertschema.StyleDeclaration style2 = o2.getStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    private static bool eqChildren(elmevio.convertschema.Tag o1, elmevio.convertschema.Tag o2) {
      elmevio.convertschema.NodeArray children1 = o1.getChildren();
      elmevio.convertschema.NodeArray children2 = o2.getChildren();
      if (children1 == null) {
        return children2 == null;
      }
      return children2 != null && children1.eq(children2);
    }

    /// <summary>
    /// Produces {name=..., attrs=..., style=..., children=...}, with each part formatted by its own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("attrs=");
      buffer.append((object) getAttrs());
      buffer.append(", ");
      buffer.append("style=");
      buffer.append((object) getStyle());
      buffer.append(", ");
      buffer.append("children=");
      buffer.append((object) getChildren());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Each part's hash is offset by its own distinct constant before being XORed in, so two
      // parts with equal hashes do not cancel each other out as a plain XOR would. A zero result
      // is replaced by TYPE_HASH, because a stored zero would trigger recomputation on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= attrs.GetHashCode() + -1612140206;
        h ^= style.GetHashCode() + -1595512223;
        h ^= children.GetHashCode() + 160142159;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
