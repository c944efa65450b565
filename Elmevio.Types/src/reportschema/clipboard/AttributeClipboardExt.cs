/*
 * Immutable pair of an EntityTail and a SelectedEntityField that the schema runtime can both read
 * and build. For reading, schemaIsStruct reports a struct and FieldTraverser exposes the tail as
 * field 0 and the attribute as field 1. For building, a caller takes a Constr, asks its
 * FieldConstr for nextFieldConstr twice, fills each nested constructor it gets back, calls done,
 * and then calls dispose on the Constr to get the instance. Each nested constructor is only
 * finished into a value when the next field is requested or when done runs.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttributeClipboardExt : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttributeClipboardExt";

    /// <summary>
    /// Sets SCHEMA to the clipboard meta-schema when the type is first used.
    /// </summary>
    static AttributeClipboardExt() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode and the fallback when the mixed hash is zero.
    /// </summary>
    private const int TYPE_HASH = 425560391;

    /// <summary>
    /// Cached hash; 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.EntityTail tail;

    private readonly elmevio.reportschema.clipboard.SelectedEntityField attribute;

    /// <summary>
    /// Does no checks itself; create and both set methods run ensure on their arguments before
    /// calling it.
    /// </summary>
    private AttributeClipboardExt(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityField attribute) {
      hash = 0;
      this.tail = tail;
      this.attribute = attribute;
    }

    public static elmevio.reportschema.clipboard.AttributeClipboardExt create(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityField attribute) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeClipboardExt(tail, attribute);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail getTail() {
      return tail;
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField getAttribute() {
      return attribute;
    }

    /// <summary>
    /// Returns a new pair with the given tail and the current attribute; this instance is
    /// unchanged.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.AttributeClipboardExt setTail(elmevio.reportschema.clipboard.EntityTail tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new AttributeClipboardExt(tail, attribute);
    }

    public virtual elmevio.reportschema.clipboard.AttributeClipboardExt setAttribute(elmevio.reportschema.clipboard.SelectedEntityField attribute) {
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeClipboardExt(tail, attribute);
    }

    public override bool Equals(object obj) {
      return obj is AttributeClipboardExt && eq((AttributeClipboardExt) obj);
    }

    public virtual bool eq(AttributeClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      // Same reference means equal without comparing the fields.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTail(this, obj) && eqAttribute(this, obj);
    }

    private static bool eqTail(elmevio.reportschema.clipboard.AttributeClipboardExt o1, elmevio.reportschema.clipboard.AttributeClipboardExt o2) {
      elmevio.reportschema.clipboard.EntityTail tail1 = o1.getTail();
      elmevio.reportschema.clipboard.EntityTail tail2 = o2.getTail();
      // The null branches cannot be reached for instances from create, since both fields are
      // checked there.
      if (tail1 == null) {
        return tail2 == null;
      }
      return tail2 != null && tail1.eq(tail2);
    }

    private static bool eqAttribute(elmevio.reportschema.clipboard.AttributeClipboardExt o1, elmevio.reportschema.clipboard.AttributeClipboardExt o2) {
      elmevio.reportschema.clipboard.SelectedEntityField attribute1 = o1.getAttribute();
      elmevio.reportschema.clipboard.SelectedEntityField attribute2 = o2.getAttribute();
      if (attribute1 == null) {
        return attribute2 == null;
      }
      return attribute2 != null && attribute1.eq(attribute2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tail=");
      buffer.append((object) getTail());
      buffer.append(", ");
      buffer.append("attribute=");
      buffer.append((object) getAttribute());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Lazily mixes the seed with each field's hash plus an offset. A zero result is replaced by
    /// the seed so that the zero-means-empty cache test stays valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tail.GetHashCode() + -605646432;
        h ^= attribute.GetHashCode() + 776806220;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the runtime to read this value as a struct, using the traverser from schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AttributeClipboardExt.FieldTraverser(this);
    }

    public static AttributeClipboardExt.Constr constructor() {
      return new AttributeClipboardExt.Constr();
    }

    /// <summary>
    /// Builder with state across calls. next counts the fields handed out so far, from 0 to 2.
    /// isDone is set once by done. Each OrNull field holds the nested constructor of the field
    /// being filled until disposePrevious turns it into tailVal or attributeVal.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.clipboard.EntityTail.Constr tailConstrOrNull;

      private elmevio.reportschema.clipboard.SelectedEntityField.Constr attributeConstrOrNull;

      private elmevio.reportschema.clipboard.EntityTail tailVal;

      private elmevio.reportschema.clipboard.SelectedEntityField attributeVal;

      public Constr() {
        next = 0;
        isDone = false;
        tailConstrOrNull = null;
        attributeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttributeClipboardExt.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after done has run; create then checks again that both finished values are
      /// non-null.
      /// </summary>
      public virtual AttributeClipboardExt dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttributeClipboardExt.create(tailVal, attributeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.AttributeClipboardExt.Constr owner;

        /// <summary>
        /// Finishes the field handed out last, whose index is next minus 1. -1 means nothing has
        /// been handed out, 0 disposes the tail constructor into tailVal, and 1 disposes the
        /// attribute constructor into attributeVal. The reference is then cleared. For example,
        /// after two nextFieldConstr calls next is 2, so this finishes the attribute.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.tailConstrOrNull);
              owner.tailVal = owner.tailConstrOrNull.dispose();
              owner.tailConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attributeConstrOrNull);
              owner.attributeVal = owner.attributeConstrOrNull.dispose();
              owner.attributeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field before advancing next and returns an untyped view of a fresh
        /// constructor for the new index. A third call still finishes the attribute but then
        /// throws, because only indices 0 and 1 exist.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.tailConstrOrNull = elmevio.reportschema.clipboard.EntityTail.constructor();
              result = owner.tailConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attributeConstrOrNull = elmevio.reportschema.clipboard.SelectedEntityField.constructor();
              result = owner.attributeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this throws after finishing the previous field and
        /// advancing next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default, so skipping one is always refused.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed only once, and only after both fields were requested. The last disposePrevious
        /// turns the attribute constructor into attributeVal before isDone unlocks dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AttributeClipboardExt.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the struct view: index 0 gives the tail, 1 gives the attribute, and any other
    /// index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.AttributeClipboardExt obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getTail();
            break;
          case 1 :
            result = obj.getAttribute();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so this is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AttributeClipboardExt obj) {
        this.obj = obj;
      }
    }
  }
}
