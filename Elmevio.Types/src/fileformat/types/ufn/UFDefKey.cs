/*
 * Defines an immutable two-field record that pairs an entity name string with a PKColumns value,
 * plus the machinery the schema runtime uses to build and walk it. Instances come only from
 * create, the setters or Constr.dispose, and each of these checks that both fields are non-null.
 * Building goes through Constr and its FieldConstr view, which takes field constructors in fixed
 * order (entName, then cols) and finalizes each one when the next is requested. done seals the
 * builder before dispose assembles the object. Reading goes the other way through FieldTraverser,
 * which exposes the same two fields by index.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  /// <summary>
  /// The two fields are readonly and the setters return copies, so only the hash cache changes
  /// after construction.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFDefKey : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFDefKey";

    static UFDefKey() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and the value stored instead when the mixed result is zero.
    /// </summary>
    private const int TYPE_HASH = 1853910539;

    /// <summary>
    /// Cached hash, where zero means not yet computed; this is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    private readonly string entName;

    private readonly elmevio.fileformat.types.erschema.PKColumns cols;

    /// <summary>
    /// Private, so callers can't skip the null checks done in create and the setters.
    /// </summary>
    private UFDefKey(string entName, elmevio.fileformat.types.erschema.PKColumns cols) {
      hash = 0;
      this.entName = entName;
      this.cols = cols;
    }

    public static elmevio.fileformat.types.ufn.UFDefKey create(string entName, elmevio.fileformat.types.erschema.PKColumns cols) {
      schema.runtime.err.SchemaException.ensure(entName != null);
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new UFDefKey(entName, cols);
    }

    public virtual string getEntName() {
      return entName;
    }

    public virtual elmevio.fileformat.types.erschema.PKColumns getCols() {
      return cols;
    }

    /// <summary>
    /// Returns a new instance with the name replaced and leaves this instance unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFDefKey setEntName(string entName) {
      schema.runtime.err.SchemaException.ensure(entName != null);
      return new UFDefKey(entName, cols);
    }

    public virtual elmevio.fileformat.types.ufn.UFDefKey setCols(elmevio.fileformat.types.erschema.PKColumns cols) {
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new UFDefKey(entName, cols);
    }

    public override bool Equals(object obj) {
      return obj is UFDefKey && eq((UFDefKey) obj);
    }

    /// <summary>
    /// Compares field by field, with a reference check as a shortcut; a null argument yields false
    /// rather than throwing.
    /// </summary>
    public virtual bool eq(UFDefKey obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntName(this, obj) && eqCols(this, obj);
    }

    /// <summary>
    /// Both helpers treat two nulls as equal, although instances built through create never hold
    /// null here.
    /// </summary>
    private static bool eqEntName(elmevio.fileformat.types.ufn.UFDefKey o1, elmevio.fileformat.types.ufn.UFDefKey o2) {
      string entName1 = o1.getEntName();
      string entName2 = o2.getEntName();
      if (entName1 == null) {
        return entName2 == null;
      }
      return entName2 != null && com.ms.vjsharp.lang.StringImpl.equals(entName1, (object) entName2);
    }

    private static bool eqCols(elmevio.fileformat.types.ufn.UFDefKey o1, elmevio.fileformat.types.ufn.UFDefKey o2) {
      elmevio.fileformat.types.erschema.PKColumns cols1 = o1.getCols();
      elmevio.fileformat.types.erschema.PKColumns cols2 = o2.getCols();
      if (cols1 == null) {
        return cols2 == null;
      }
      return cols2 != null && cols1.eq(cols2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entName=");
      buffer.append(getEntName());
      buffer.append(", ");
      buffer.append("cols=");
      buffer.append((object) getCols());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computes once and caches the result: the seed XORed with each field's hash plus that field's
    /// own offset. Equal instances give equal hashes because eq compares the same two fields. If
    /// the mix comes out as exactly 0, TYPE_HASH is stored instead, so the cache still reads as
    /// filled and the next call doesn't recompute.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entName) + 298642118;
        h ^= cols.GetHashCode() + -606139325;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFDefKey.FieldTraverser(this);
    }

    public static UFDefKey.Constr constructor() {
      return new UFDefKey.Constr();
    }

    /// <summary>
    /// Stateful builder: next counts the fields started (0 to 2), the OrNull fields hold the
    /// constructor for the field in progress, and the Val fields hold finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr entNameConstrOrNull;

      private elmevio.fileformat.types.erschema.PKColumns.Constr colsConstrOrNull;

      private string entNameVal;

      private elmevio.fileformat.types.erschema.PKColumns colsVal;

      public Constr() {
        next = 0;
        isDone = false;
        entNameConstrOrNull = null;
        colsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFDefKey.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has run; create then checks again that both values are
      /// non-null.
      /// </summary>
      public virtual UFDefKey dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFDefKey.create(entNameVal, colsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFDefKey.Constr owner;

        private void disposePrevious() {
          // next - 1 is the index of the field started most recently, and -1 means none yet.
          // Example: after the first nextFieldConstr, next is 1, so case 0 turns the name
          // constructor's result into entNameVal and drops the constructor.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entNameConstrOrNull);
              owner.entNameVal = owner.entNameConstrOrNull.dispose().asString();
              owner.entNameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.colsConstrOrNull);
              owner.colsVal = owner.colsConstrOrNull.dispose();
              owner.colsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalizes the previous field first, then advances next and returns a fresh constructor
        /// for the field at the old index; asking for a third field is an error.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.entNameConstrOrNull;
              break;
            case 1 :
              owner.colsConstrOrNull = elmevio.fileformat.types.erschema.PKColumns.constructor();
              result = owner.colsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this path advances next and then throws.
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
        /// Requires both fields to have been started (next == 2) and finalizes the second, because
        /// no later nextFieldConstr call will do it. A second call to done fails the first check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFDefKey.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFDefKey obj;

      /// <summary>
      /// Index 0 wraps the string in EntNameTraverser because a plain string can't act as a
      /// traverser; index 1 returns cols itself, which already is one.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new UFDefKey.FieldTraverser.EntNameTraverser(this);
            break;
          case 1 :
            result = obj.getCols();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of this type has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFDefKey obj) {
        this.obj = obj;
      }

      public class EntNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFDefKey.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEntName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public EntNameTraverser(UFDefKey.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
