/*
 * Represents a report repository as an immutable two-field record: the root RRepDirectory, under
 * which the whole tree of directories and reports hangs, and an int uniqueIdent. create and the
 * setters always return new instances. Equality compares both fields, and the hash is cached after
 * it is first computed. Constr and FieldConstr build the record in the order root, then
 * uniqueIdent, and finalize each field when the next is requested or done is called.
 * FieldTraverser exposes root directly as a struct and wraps uniqueIdent as a simple int value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.repository {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReportRepository : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ReportRepository";

    static ReportRepository() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1074307138;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed; new instances start at 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.repository.RRepDirectory root;

    private readonly int uniqueIdent;

    private ReportRepository(elmevio.fileformat.types.repository.RRepDirectory root, int uniqueIdent) {
      hash = 0;
      this.root = root;
      this.uniqueIdent = uniqueIdent;
    }

    /// <summary>
    /// root must not be null, while any int value is accepted for uniqueIdent, including 0 and
    /// negatives.
    /// </summary>
    public static elmevio.fileformat.types.repository.ReportRepository create(elmevio.fileformat.types.repository.RRepDirectory root, int uniqueIdent) {
      schema.runtime.err.SchemaException.ensure(root != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ReportRepository(root, uniqueIdent);
    }

    public virtual elmevio.fileformat.types.repository.RRepDirectory getRoot() {
      return root;
    }

    public virtual int getUniqueIdent() {
      return uniqueIdent;
    }

    /// <summary>
    /// Returns a copy with a new root and the same uniqueIdent; this instance stays unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.repository.ReportRepository setRoot(elmevio.fileformat.types.repository.RRepDirectory root) {
      schema.runtime.err.SchemaException.ensure(root != null);
      return new ReportRepository(root, uniqueIdent);
    }

    /// <summary>
    /// Returns a copy that differs only in uniqueIdent.
    /// </summary>
    public virtual elmevio.fileformat.types.repository.ReportRepository setUniqueIdent(int uniqueIdent) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ReportRepository(root, uniqueIdent);
    }

    public override bool Equals(object obj) {
      return obj is ReportRepository && eq((ReportRepository) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference; otherwise compares the root trees
    /// deeply first, and compares uniqueIdent only if the roots match.
    /// </summary>
    public virtual bool eq(ReportRepository obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRoot(this, obj) && eqUniqueIdent(this, obj);
    }

    /// <summary>
    /// Both roots null count as equal; otherwise the comparison goes through RRepDirectory.eq,
    /// which walks the full directory tree.
    /// </summary>
    private static bool eqRoot(elmevio.fileformat.types.repository.ReportRepository o1, elmevio.fileformat.types.repository.ReportRepository o2) {
      elmevio.fileformat.types.repository.RRepDirectory root1 = o1.getRoot();
      elmevio.fileformat.types.repository.RRepDirectory root2 = o2.getRoot();
      if (root1 == null) {
        return root2 == null;
      }
      return root2 != null && root1.eq(root2);
    }

    /// <summary>
    /// A plain int comparison, with no null case to handle.
    /// </summary>
    private static bool eqUniqueIdent(elmevio.fileformat.types.repository.ReportRepository o1, elmevio.fileformat.types.repository.ReportRepository o2) {
      return o1.getUniqueIdent() == o2.getUniqueIdent();
    }

    /// <summary>
    /// Yields {root=..., uniqueIdent=n}, where the root expands into its nested directories and
    /// report lists.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("root=");
      buffer.append((object) getRoot());
      buffer.append(", ");
      buffer.append("uniqueIdent=");
      buffer.append(getUniqueIdent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the root's hash plus one fixed offset and uniqueIdent plus another into TYPE_HASH, with
    /// any overflow wrapping. A zero result is replaced by TYPE_HASH so the cached value never
    /// matches the "not computed" marker. The root's hash is itself cached inside RRepDirectory.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= root.GetHashCode() + -605692366;
        h ^= uniqueIdent + 1850468687;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ReportRepository.FieldTraverser(this);
    }

    public static ReportRepository.Constr constructor() {
      return new ReportRepository.Constr();
    }

    /// <summary>
    /// next counts the fields handed out (0 to 2). rootConstrOrNull and uniqueIdentConstrOrNull
    /// hold a builder that is still open, and rootVal and uniqueIdentVal hold the finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.repository.RRepDirectory.Constr rootConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr uniqueIdentConstrOrNull;

      private elmevio.fileformat.types.repository.RRepDirectory rootVal;

      private int uniqueIdentVal;

      public Constr() {
        next = 0;
        isDone = false;
        rootConstrOrNull = null;
        uniqueIdentConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ReportRepository.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after done; create then rejects a missing root.
      /// </summary>
      public virtual ReportRepository dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ReportRepository.create(rootVal, uniqueIdentVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.repository.ReportRepository.Constr owner;

        /// <summary>
        /// Finalizes the field handed out last, found as next - 1: case 0 disposes the nested
        /// directory builder into rootVal, and case 1 reads the SimpleConstr result as an int. The
        /// builder slot is then cleared.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.rootConstrOrNull);
              owner.rootVal = owner.rootConstrOrNull.dispose();
              owner.rootConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.uniqueIdentConstrOrNull);
              owner.uniqueIdentVal = owner.uniqueIdentConstrOrNull.dispose().asInt();
              owner.uniqueIdentConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call hands out a RRepDirectory builder for root and the second a SimpleConstr
        /// for uniqueIdent; a third call throws. Each call first finalizes the field before it.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.rootConstrOrNull = elmevio.fileformat.types.repository.RRepDirectory.constructor();
              result = owner.rootConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.uniqueIdentConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.uniqueIdentConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finalizes the previous field and steps past the next one, then throws, so neither field
        /// can be left out.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws, because neither field has a default value.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been handed out (next == 2) and done not to have run yet;
        /// it then finalizes uniqueIdent and unlocks dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ReportRepository.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.repository.ReportRepository obj;

      /// <summary>
      /// Index 0 returns the root directory itself, which is already a SchemaTraverser; index 1
      /// wraps uniqueIdent in UniqueIdentTraverser; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRoot();
            break;
          case 1 :
            result = new ReportRepository.FieldTraverser.UniqueIdentTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so this is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ReportRepository obj) {
        this.obj = obj;
      }

      public class UniqueIdentTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.repository.ReportRepository.FieldTraverser owner;

        /// <summary>
        /// Reads uniqueIdent from the traversed repository on each call and presents it as a schema
        /// int value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getUniqueIdent());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UniqueIdentTraverser(ReportRepository.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
