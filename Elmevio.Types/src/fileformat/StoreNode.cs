/*
 * Represents one node of a tree, made of a text, a clipboard option and a StoreNodes list of child
 * nodes, none of which may be null. The structure is recursive because StoreNodes holds StoreNode
 * values. Building through Constr therefore nests constructors: field 2 opens a StoreNodes
 * constructor, which opens one StoreNode constructor per element. Reading goes through
 * FieldTraverser, which wraps the text in a TextTraverser reporting a simple string value and
 * returns the other two fields as their own traversers. Setters return new nodes, and equality and
 * the cached hash cover all three fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StoreNode : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "StoreNode";

    static StoreNode() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -599203229;

    private int hash;

    /// <summary>
    /// Compared and hashed by its characters through the string helpers, not by reference.
    /// </summary>
    private readonly string text;

    private readonly elmevio.fileformat.RSClipboardOption clipboardOpt;

    /// <summary>
    /// Child list of this node. A node without children holds an empty StoreNodes, because create
    /// rejects null.
    /// </summary>
    private readonly elmevio.fileformat.StoreNodes children;

    private StoreNode(string text, elmevio.fileformat.RSClipboardOption clipboardOpt, elmevio.fileformat.StoreNodes children) {
      hash = 0;
      this.text = text;
      this.clipboardOpt = clipboardOpt;
      this.children = children;
    }

    /// <summary>
    /// The arguments are checked in order, so a call with several nulls fails on the first one.
    /// </summary>
    public static elmevio.fileformat.StoreNode create(string text, elmevio.fileformat.RSClipboardOption clipboardOpt, elmevio.fileformat.StoreNodes children) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(clipboardOpt != null);
      schema.runtime.err.SchemaException.ensure(children != null);
      return new StoreNode(text, clipboardOpt, children);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.fileformat.RSClipboardOption getClipboardOpt() {
      return clipboardOpt;
    }

    public virtual elmevio.fileformat.StoreNodes getChildren() {
      return children;
    }

    public virtual elmevio.fileformat.StoreNode setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new StoreNode(text, clipboardOpt, children);
    }

    public virtual elmevio.fileformat.StoreNode setClipboardOpt(elmevio.fileformat.RSClipboardOption clipboardOpt) {
      schema.runtime.err.SchemaException.ensure(clipboardOpt != null);
      return new StoreNode(text, clipboardOpt, children);
    }

    /// <summary>
    /// Returns a new node with the children replaced. A parent that already holds this node as a
    /// child keeps seeing the old children.
    /// </summary>
    public virtual elmevio.fileformat.StoreNode setChildren(elmevio.fileformat.StoreNodes children) {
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
      // Fields are compared in declaration order, and the comparison stops at the first mismatch.
      // The children are compared through StoreNodes.eq.
      return eqText(this, obj) && eqClipboardOpt(this, obj) && eqChildren(this, obj);
    }

    private static bool eqText(elmevio.fileformat.StoreNode o1, elmevio.fileformat.StoreNode o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      // Compares by content through the string helper, so two distinct string objects with the
      // same characters match.
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqClipboardOpt(elmevio.fileformat.StoreNode o1, elmevio.fileformat.StoreNode o2) {
      elmevio.fileformat.RSClipboardOption clipboardOpt1 = o1.getClipboardOpt();
      elmevio.fileformat.RSClipboardOption clipboardOpt2 = o2.getClipboardOpt();
      if (clipboardOpt1 == null) {
        return clipboardOpt2 == null;
      }
      return clipboardOpt2 != null && clipboardOpt1.eq(clipboardOpt2);
    }

    private static bool eqChildren(elmevio.fileformat.StoreNode o1, elmevio.fileformat.StoreNode o2) {
      elmevio.fileformat.StoreNodes children1 = o1.getChildren();
      elmevio.fileformat.StoreNodes children2 = o2.getChildren();
      if (children1 == null) {
        return children2 == null;
      }
      return children2 != null && children1.eq(children2);
    }

    /// <summary>
    /// Example: a node with one leaf child prints as {text=a, clipboardOpt=..., children=[{text=b,
    /// clipboardOpt=..., children=[]}]}. Each child is printed through the same method.
    /// </summary>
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

    /// <summary>
    /// Computed once from all three fields and cached. The children contribute through
    /// StoreNodes.GetHashCode, which delegates to its array.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= clipboardOpt.GetHashCode() + -1750698355;
        h ^= children.GetHashCode() + 160142159;
        // A zero result is replaced by the seed -599203229, because 0 marks an uncomputed cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new StoreNode.FieldTraverser(this);
    }

    public static StoreNode.Constr constructor() {
      return new StoreNode.Constr();
    }

    /// <summary>
    /// next counts the field constructors handed out, from 0 to 3. The three OrNull fields hold the
    /// pending sub-constructor of the field being filled, and the Val fields hold the finished
    /// values that dispose passes to create.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;

      private elmevio.fileformat.RSClipboardOption.Constr clipboardOptConstrOrNull;

      private elmevio.fileformat.StoreNodes.Constr childrenConstrOrNull;

      private string textVal;

      private elmevio.fileformat.RSClipboardOption clipboardOptVal;

      private elmevio.fileformat.StoreNodes childrenVal;

      public Constr() {
        next = 0;
        isDone = false;
        textConstrOrNull = null;
        clipboardOptConstrOrNull = null;
        childrenConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new StoreNode.Constr.FieldConstr(this);
      }

      public virtual StoreNode dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return StoreNode.create(textVal, clipboardOptVal, childrenVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.StoreNode.Constr owner;

        /// <summary>
        /// next - 1 names the field handed out last. The value 0 finishes the text, converting the
        /// simple value with asString; 1 finishes the clipboard option and 2 the children list. The
        /// value -1 means nothing is pending.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.textConstrOrNull);
              owner.textVal = owner.textConstrOrNull.dispose().asString();
              owner.textConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.clipboardOptConstrOrNull);
              owner.clipboardOptVal = owner.clipboardOptConstrOrNull.dispose();
              owner.clipboardOptConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.childrenConstrOrNull);
              owner.childrenVal = owner.childrenConstrOrNull.dispose();
              owner.childrenConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace for one node: the first three calls return a SimpleConstr for the text, an
        /// RSClipboardOption constructor and a StoreNodes constructor. Each of these calls first
        /// finishes the constructor handed out before it, and done then finishes the children list.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // The text is a plain string, so the SimpleConstr itself is returned, with no
              // asUntyped wrapper.
              owner.textConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.textConstrOrNull;
              break;
            case 1 :
              owner.clipboardOptConstrOrNull = elmevio.fileformat.RSClipboardOption.constructor();
              result = owner.clipboardOptConstrOrNull.asUntyped();
              break;
            case 2 :
              // The nesting happens here: the children constructor builds each of its elements
              // with a further StoreNode constructor.
              owner.childrenConstrOrNull = elmevio.fileformat.StoreNodes.constructor();
              result = owner.childrenConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping is rejected for every field. The throw comes after the previous field has been
        /// finished and the counter moved.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs only once and only after all three fields have been handed out. It finishes the
        /// children list, which no later call would finish.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(StoreNode.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.StoreNode obj;

      /// <summary>
      /// Index 0 returns a new TextTraverser on each call, because a string is not a traverser
      /// itself. Indexes 1 and 2 return the stored objects.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new StoreNode.FieldTraverser.TextTraverser(this);
            break;
          case 1 :
            result = obj.getClipboardOpt();
            break;
          case 2 :
            result = obj.getChildren();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of a node has a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(StoreNode obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the text through the owning FieldTraverser, so it reports the node that traverser
      /// was created for.
      /// </summary>
      public class TextTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.StoreNode.FieldTraverser owner;

        /// <summary>
        /// The simple value is built from the node's text at the time of the call.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getText());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TextTraverser(StoreNode.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
