/*
 * Represents one node of a text tree: each node holds a text string, an RSClipboardOption and a
 * StoreNodes list of child nodes, so a tree is built bottom-up by creating the children first and
 * passing them in. All fields are readonly; create and the set methods check each argument for
 * null with SchemaException.ensure and return new nodes, leaving existing ones untouched.
 * Equality, hashing and ToString all recurse through the children list, so their cost grows with
 * the size of the subtree.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.fileFormat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StoreNode : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -599203229;

    private int hash;

    private readonly string text;

    private readonly elmevio.reportschema.fileFormat.RSClipboardOption clipboardOpt;

    /// <summary>
    /// An empty StoreNodes here means the node has no children.
    /// </summary>
    private readonly elmevio.reportschema.fileFormat.StoreNodes children;

    private StoreNode(string text, elmevio.reportschema.fileFormat.RSClipboardOption clipboardOpt, elmevio.reportschema.fileFormat.StoreNodes children) {
      hash = 0;
      this.text = text;
      this.clipboardOpt = clipboardOpt;
      this.children = children;
    }

    public static elmevio.reportschema.fileFormat.StoreNode create(string text, elmevio.reportschema.fileFormat.RSClipboardOption clipboardOpt, elmevio.reportschema.fileFormat.StoreNodes children) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(clipboardOpt != null);
      schema.runtime.err.SchemaException.ensure(children != null);
      return new StoreNode(text, clipboardOpt, children);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.reportschema.fileFormat.RSClipboardOption getClipboardOpt() {
      return clipboardOpt;
    }

    public virtual elmevio.reportschema.fileFormat.StoreNodes getChildren() {
      return children;
    }

    /// <summary>
    /// Copies the other two fields into a new node; children is passed by reference, so the new
    /// node and this one share the same child list.
    /// </summary>
    public virtual elmevio.reportschema.fileFormat.StoreNode setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new StoreNode(text, clipboardOpt, children);
    }

    public virtual elmevio.reportschema.fileFormat.StoreNode setClipboardOpt(elmevio.reportschema.fileFormat.RSClipboardOption clipboardOpt) {
      schema.runtime.err.SchemaException.ensure(clipboardOpt != null);
      return new StoreNode(text, clipboardOpt, children);
    }

    public virtual elmevio.reportschema.fileFormat.StoreNode setChildren(elmevio.reportschema.fileFormat.StoreNodes children) {
      schema.runtime.err.SchemaException.ensure(children != null);
      return new StoreNode(text, clipboardOpt, children);
    }

    public override bool Equals(object obj) {
      return obj is StoreNode && eq((StoreNode) obj);
    }

    public virtual bool eq(StoreNode obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares text first, then the clipboard option, then the children, and stops at the first
      // difference, so the recursive child comparison only runs when the cheaper fields already
      // match.
      return eqText(this, obj) && eqClipboardOpt(this, obj) && eqChildren(this, obj);
    }

    private static bool eqText(elmevio.reportschema.fileFormat.StoreNode o1, elmevio.reportschema.fileFormat.StoreNode o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      // The null branches treat two null texts as equal, though create and the setters check text
      // for null before construction.
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqClipboardOpt(elmevio.reportschema.fileFormat.StoreNode o1, elmevio.reportschema.fileFormat.StoreNode o2) {
      elmevio.reportschema.fileFormat.RSClipboardOption clipboardOpt1 = o1.getClipboardOpt();
      elmevio.reportschema.fileFormat.RSClipboardOption clipboardOpt2 = o2.getClipboardOpt();
      if (clipboardOpt1 == null) {
        return clipboardOpt2 == null;
      }
      return clipboardOpt2 != null && clipboardOpt1.eq(clipboardOpt2);
    }

    private static bool eqChildren(elmevio.reportschema.fileFormat.StoreNode o1, elmevio.reportschema.fileFormat.StoreNode o2) {
      elmevio.reportschema.fileFormat.StoreNodes children1 = o1.getChildren();
      elmevio.reportschema.fileFormat.StoreNodes children2 = o2.getChildren();
      if (children1 == null) {
        return children2 == null;
      }
      return children2 != null && children1.eq(children2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("clipboardOpt=");
      buffer.append((object) getClipboardOpt());
      buffer.append(", ");
      buffer.append("children=");
      buffer.append((object) getChildren());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash gets its own constant offset before the XOR, so two fields with the
        // same hash do not simply cancel out. The children hash recurses through StoreNodes into
        // every descendant.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= clipboardOpt.GetHashCode() + -1750698355;
        h ^= children.GetHashCode() + 160142159;
        // Zero is reserved to mean uncomputed in the hash field, so a zero result is stored as
        // TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
