/*
 * Holds an immutable qualified name made of an optional namespace, which may be null, and a
 * required non-null name. The set methods return new instances, equality compares the two strings
 * with null-aware checks, and the hash is cached after its first computation. Constr fills the
 * namespace then the name in that order. It lets the namespace be skipped, which leaves it null.
 * FieldTraverser reports an absent namespace by returning null for field 0.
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
  public class XPathQName : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XPathQName";

    static XPathQName() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1498991615;

    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string @namespace;

    private readonly string name;

    private XPathQName(string @namespace, string name) {
      hash = 0;
      this.@namespace = @namespace;
      this.name = name;
    }

    /// <summary>
    /// The namespace may be null, but a null name throws a SchemaException.
    /// </summary>
    public static elmevio.fileformat.types.xml.XPathQName create(string namespaceOrNull, string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XPathQName(namespaceOrNull, name);
    }

    public virtual string tryGetNamespace() {
      return @namespace;
    }

    public virtual string getName() {
      return name;
    }

    /// <summary>
    /// Accepts null, which gives a copy with no namespace.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XPathQName setNamespace(string namespaceOrNull) {
      return new XPathQName(namespaceOrNull, name);
    }

    /// <summary>
    /// Rejects a null name in the same way create does.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XPathQName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XPathQName(@namespace, name);
    }

    public override bool Equals(object obj) {
      return obj is XPathQName && eq((XPathQName) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise the namespace is compared
    /// first and then the name.
    /// </summary>
    public virtual bool eq(XPathQName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqNamespace(this, obj) && eqName(this, obj);
    }

    /// <summary>
    /// Two null namespaces are equal and a null against a non-null one is unequal. Two non-null
    /// namespaces are compared with StringImpl.equals.
    /// </summary>
    private static bool eqNamespace(elmevio.fileformat.types.xml.XPathQName o1, elmevio.fileformat.types.xml.XPathQName o2) {
      string namespace1 = o1.tryGetNamespace();
      string namespace2 = o2.tryGetNamespace();
      if (namespace1 == null) {
        return namespace2 == null;
      }
      return namespace2 != null && com.ms.vjsharp.lang.StringImpl.equals(namespace1, (object) namespace2);
    }

    /// <summary>
    /// Uses the same null-aware shape as the namespace check.
    /// </summary>
    private static bool eqName(elmevio.fileformat.types.xml.XPathQName o1, elmevio.fileformat.types.xml.XPathQName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Produces text such as {namespace=urn:x, name=item}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("namespace=");
      buffer.append(tryGetNamespace());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// A missing namespace contributes only the constant, while a present one contributes its
    /// string hash plus that same constant. The name hash is always added, which relies on name
    /// being non-null. A result of 0 is replaced by TYPE_HASH so the cache stays valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @namespace != null ? com.ms.vjsharp.lang.StringImpl.hashCode(@namespace) + 2015939083 : 2015939083;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XPathQName.FieldTraverser(this);
    }

    public static XPathQName.Constr constructor() {
      return new XPathQName.Constr();
    }

    /// <summary>
    /// Two-field builder. next is the index of the next field. The ConstrOrNull slots hold the open
    /// sub-constructor for a field until it is finished.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// Stays null when the namespace was skipped, and is also cleared after its value is taken.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr namespaceConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      /// <summary>
      /// Becomes null when skipNextOptField passes over field 0.
      /// </summary>
      private string namespaceVal;

      private string nameVal;

      public Constr() {
        next = 0;
        isDone = false;
        namespaceConstrOrNull = null;
        nameConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XPathQName.Constr.FieldConstr(this);
      }

      public virtual XPathQName dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XPathQName.create(namespaceVal, nameVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XPathQName.Constr owner;

        /// <summary>
        /// Finishes field owner.next - 1. For the namespace the sub-constructor may be absent
        /// because the field was skipped, and in that case namespaceVal keeps the null that the
        /// skip set. The name field has no such case.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              if (owner.namespaceConstrOrNull != null) {
                owner.namespaceVal = owner.namespaceConstrOrNull.dispose().asString();
                owner.namespaceConstrOrNull = null;
              }
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Both fields use a SimpleConstr, and disposePrevious or done later reads each value back
        /// with asString.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.namespaceConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.namespaceConstrOrNull;
              break;
            case 1 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 0, the namespace, can be skipped. Trace: a skip moves next from 0 to 1 and
        /// sets namespaceVal to null. nextFieldConstr then returns the name builder and moves next
        /// to 2. done stores the name, and dispose yields create(null, name). Skipping at index 1
        /// throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 0 :
              owner.namespaceVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Always throws, because neither field has a default.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// May run only once, and only when next == 2. It finishes the name before setting isDone,
        /// which is what dispose checks.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XPathQName.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XPathQName obj;

      /// <summary>
      /// Field 0 returns null when there is no namespace, which marks the optional field as absent.
      /// Field 1 always returns a name traverser, and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            if (obj.tryGetNamespace() == null) {
              result = null;
            } else {
              result = new XPathQName.FieldTraverser.NamespaceTraverser(this);
            }
            break;
          case 1 :
            result = new XPathQName.FieldTraverser.NameTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XPathQName obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Created only when the namespace is non-null, so the string it reports is never null.
      /// </summary>
      public class NamespaceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XPathQName.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetNamespace());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NamespaceTraverser(XPathQName.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Reports the name as a simple string value, read from the owning object on each call.
      /// </summary>
      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XPathQName.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(XPathQName.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
