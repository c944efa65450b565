/*
 * Holds an immutable record of an element map (XSDElemMap) and two strings, root and
 * targetNamespace, and connects it to the schema runtime for reading and building. create and the
 * three setters check for null and return a new instance, so every instance has all three fields
 * set. Equality and the cached hash combine all three fields and delegate to XSDElemMap for the
 * map. For reading, FieldTraverser returns the map itself as field 0. For building, Constr starts
 * with a nested XSDElemMap.Constr, which must be finished before the two strings are filled.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLSchema : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XMLSchema";

    static XMLSchema() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash mix, and the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 2111856760;

    /// <summary>
    /// Cached hash; zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.xml.XSDElemMap elems;

    private readonly string root;

    private readonly string targetNamespace;

    private XMLSchema(elmevio.fileformat.types.xml.XSDElemMap elems, string root, string targetNamespace) {
      hash = 0;
      this.elems = elems;
      this.root = root;
      this.targetNamespace = targetNamespace;
    }

    /// <summary>
    /// Every argument must be non-null. The setters apply the same check and the constructor is
    /// private, so no instance has a null field.
    /// </summary>
    public static elmevio.fileformat.types.xml.XMLSchema create(elmevio.fileformat.types.xml.XSDElemMap elems, string root, string targetNamespace) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      schema.runtime.err.SchemaException.ensure(root != null);
      schema.runtime.err.SchemaException.ensure(targetNamespace != null);
      return new XMLSchema(elems, root, targetNamespace);
    }

    public virtual elmevio.fileformat.types.xml.XSDElemMap getElems() {
      return elems;
    }

    public virtual string getRoot() {
      return root;
    }

    public virtual string getTargetNamespace() {
      return targetNamespace;
    }

    /// <summary>
    /// Returns a new record with only elems replaced; root and targetNamespace are shared with this
    /// one, and this instance is unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XMLSchema setElems(elmevio.fileformat.types.xml.XSDElemMap elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new XMLSchema(elems, root, targetNamespace);
    }

    public virtual elmevio.fileformat.types.xml.XMLSchema setRoot(string root) {
      schema.runtime.err.SchemaException.ensure(root != null);
      return new XMLSchema(elems, root, targetNamespace);
    }

    public virtual elmevio.fileformat.types.xml.XMLSchema setTargetNamespace(string targetNamespace) {
      schema.runtime.err.SchemaException.ensure(targetNamespace != null);
      return new XMLSchema(elems, root, targetNamespace);
    }

    public override bool Equals(object obj) {
      return obj is XMLSchema && eq((XMLSchema) obj);
    }

    /// <summary>
    /// Compares field by field in the order elems, root, targetNamespace and stops at the first
    /// mismatch; the same reference returns true at once.
    /// </summary>
    public virtual bool eq(XMLSchema obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqElems(this, obj) && eqRoot(this, obj) && eqTargetNamespace(this, obj);
    }

    /// <summary>
    /// Null-aware comparison in the same pattern as the string fields. Non-null maps are compared
    /// with XSDElemMap.eq, so whether two schemas are equal depends on that method.
    /// </summary>
    private static bool eqElems(elmevio.fileformat.types.xml.XMLSchema o1, elmevio.fileformat.types.xml.XMLSchema o2) {
      elmevio.fileformat.types.xml.XSDElemMap elems1 = o1.getElems();
      elmevio.fileformat.types.xml.XSDElemMap elems2 = o2.getElems();
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    private static bool eqRoot(elmevio.fileformat.types.xml.XMLSchema o1, elmevio.fileformat.types.xml.XMLSchema o2) {
      string root1 = o1.getRoot();
      string root2 = o2.getRoot();
      if (root1 == null) {
        return root2 == null;
      }
      return root2 != null && com.ms.vjsharp.lang.StringImpl.equals(root1, (object) root2);
    }

    private static bool eqTargetNamespace(elmevio.fileformat.types.xml.XMLSchema o1, elmevio.fileformat.types.xml.XMLSchema o2) {
      string targetNamespace1 = o1.getTargetNamespace();
      string targetNamespace2 = o2.getTargetNamespace();
      if (targetNamespace1 == null) {
        return targetNamespace2 == null;
      }
      return targetNamespace2 != null && com.ms.vjsharp.lang.StringImpl.equals(targetNamespace1, (object) targetNamespace2);
    }

    /// <summary>
    /// The map is appended through the object overload, so its own ToString text is embedded,
    /// giving a result such as {elems=..., root=r, targetNamespace=ns}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("elems=");
      buffer.append((object) getElems());
      buffer.append(", ");
      buffer.append("root=");
      buffer.append(getRoot());
      buffer.append(", ");
      buffer.append("targetNamespace=");
      buffer.append(getTargetNamespace());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field's hash, plus its own offset, into TYPE_HASH, with elems adding its own
    /// GetHashCode. A zero result is stored as TYPE_HASH, so the zero sentinel stays meaningful and
    /// the value is computed once per instance.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= elems.GetHashCode() + -1608699020;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(root) + -605692366;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(targetNamespace) + -1278843014;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XMLSchema.FieldTraverser(this);
    }

    public static XMLSchema.Constr constructor() {
      return new XMLSchema.Constr();
    }

    /// <summary>
    /// Builds an XMLSchema field by field. Field 0 is the element map, built with a nested
    /// XSDElemMap.Constr; fields 1 and 2 are root and targetNamespace as simple strings. next
    /// counts the fields handed out so far.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.xml.XSDElemMap.Constr elemsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr rootConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr targetNamespaceConstrOrNull;

      private elmevio.fileformat.types.xml.XSDElemMap elemsVal;

      private string rootVal;

      private string targetNamespaceVal;

      public Constr() {
        next = 0;
        isDone = false;
        elemsConstrOrNull = null;
        rootConstrOrNull = null;
        targetNamespaceConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XMLSchema.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after done; the gathered values are checked for null again by create.
      /// </summary>
      public virtual XMLSchema dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XMLSchema.create(elemsVal, rootVal, targetNamespaceVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XMLSchema.Constr owner;

        /// <summary>
        /// Closes the field constructor handed out last. Case 0 finishes the nested map constructor
        /// and keeps its XSDElemMap, and cases 1 and 2 turn a SimpleConstr into a string. Example:
        /// with next at 2, the root string is stored.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.elemsConstrOrNull);
              owner.elemsVal = owner.elemsConstrOrNull.dispose();
              owner.elemsConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.rootConstrOrNull);
              owner.rootVal = owner.rootConstrOrNull.dispose().asString();
              owner.rootConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.targetNamespaceConstrOrNull);
              owner.targetNamespaceVal = owner.targetNamespaceConstrOrNull.dispose().asString();
              owner.targetNamespaceConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// For field 0 the caller gets the untyped view of a new XSDElemMap.Constr, while the typed
        /// one is kept so disposePrevious can get the map back. Three calls leave next at 3 and
        /// store elemsVal and then rootVal along the way; a fourth call stores targetNamespaceVal
        /// and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.elemsConstrOrNull = elmevio.fileformat.types.xml.XSDElemMap.constructor();
              result = owner.elemsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.rootConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.rootConstrOrNull;
              break;
            case 2 :
              owner.targetNamespaceConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.targetNamespaceConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All three fields are required, so skipping one throws after the counter has moved on.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so there is nothing to skip.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that exactly three fields were handed out. It closes the targetNamespace
        /// constructor before marking the build complete, and a second done fails.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XMLSchema.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Per-field access for generic traversal. Index 0 returns the stored XSDElemMap, which the
    /// assignment shows is itself a SchemaTraverser. Indexes 1 and 2 get small wrappers that read
    /// the strings when asked.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XMLSchema obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getElems();
            break;
          case 1 :
            result = new XMLSchema.FieldTraverser.RootTraverser(this);
            break;
          case 2 :
            result = new XMLSchema.FieldTraverser.TargetNamespaceTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so this is false for any index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XMLSchema obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents root to the runtime as a simple string value, read from the record each time it
      /// is asked for.
      /// </summary>
      public class RootTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XMLSchema.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getRoot());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RootTraverser(XMLSchema.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same as RootTraverser, but for targetNamespace.
      /// </summary>
      public class TargetNamespaceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XMLSchema.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getTargetNamespace());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TargetNamespaceTraverser(XMLSchema.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
