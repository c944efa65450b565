/*
 * Models an immutable record that pairs a name string with a Function definition and a FunctKind,
 * built and read through the same schema runtime protocol as the neighbouring record types. create
 * checks all three values, and each setter returns a new instance with one value replaced. Constr
 * fills name, def and kind in that order, each through its own sub-builder, and builds the record
 * only after done. FieldTraverser hands def and kind out directly and wraps the name as a simple
 * string. Equality is field-wise with nested eq calls, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SQLFunction : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SQLFunction";

    static SQLFunction() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -337802330;

    /// <summary>
    /// Holds the computed hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.fileformat.types.erschema.Function def;

    private readonly elmevio.fileformat.types.erschema.FunctKind kind;

    private SQLFunction(string name, elmevio.fileformat.types.erschema.Function def, elmevio.fileformat.types.erschema.FunctKind kind) {
      hash = 0;
      this.name = name;
      this.def = def;
      this.kind = kind;
    }

    /// <summary>
    /// Checks all three arguments for null through ensure before the private constructor runs.
    /// Constr.dispose also ends here, so built values pass the same checks.
    /// </summary>
    public static elmevio.fileformat.types.erschema.SQLFunction create(string name, elmevio.fileformat.types.erschema.Function def, elmevio.fileformat.types.erschema.FunctKind kind) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(def != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new SQLFunction(name, def, kind);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.fileformat.types.erschema.Function getDef() {
      return def;
    }

    public virtual elmevio.fileformat.types.erschema.FunctKind getKind() {
      return kind;
    }

    /// <summary>
    /// Copies def and kind unchanged. The cached hash is not carried over, because the constructor
    /// resets it, so the new record computes its own.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.SQLFunction setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new SQLFunction(name, def, kind);
    }

    /// <summary>
    /// Same copy pattern as setName, with only def replaced after its null check.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.SQLFunction setDef(elmevio.fileformat.types.erschema.Function def) {
      schema.runtime.err.SchemaException.ensure(def != null);
      return new SQLFunction(name, def, kind);
    }

    public virtual elmevio.fileformat.types.erschema.SQLFunction setKind(elmevio.fileformat.types.erschema.FunctKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new SQLFunction(name, def, kind);
    }

    public override bool Equals(object obj) {
      return obj is SQLFunction && eq((SQLFunction) obj);
    }

    /// <summary>
    /// Returns false on null and true on the same reference. Otherwise it stops at the first
    /// mismatch in the order name, def, kind, and def and kind compare through their own eq, so
    /// equal content matches even across different objects.
    /// </summary>
    public virtual bool eq(SQLFunction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqDef(this, obj) && eqKind(this, obj);
    }

    /// <summary>
    /// Two null names count as equal and a single null as unequal; otherwise the names are compared
    /// by content through StringImpl.equals.
    /// </summary>
    private static bool eqName(elmevio.fileformat.types.erschema.SQLFunction o1, elmevio.fileformat.types.erschema.SQLFunction o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqDef(elmevio.fileformat.types.erschema.SQLFunction o1, elmevio.fileformat.types.erschema.SQLFunction o2) {
      elmevio.fileformat.types.erschema.Function def1 = o1.getDef();
      elmevio.fileformat.types.erschema.Function def2 = o2.getDef();
      if (def1 == null) {
        return def2 == null;
      }
      return def2 != null && def1.eq(def2);
    }

    /// <summary>
    /// Same null handling as eqName, after which FunctKind.eq decides.
    /// </summary>
    private static bool eqKind(elmevio.fileformat.types.erschema.SQLFunction o1, elmevio.fileformat.types.erschema.SQLFunction o2) {
      elmevio.fileformat.types.erschema.FunctKind kind1 = o1.getKind();
      elmevio.fileformat.types.erschema.FunctKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    /// <summary>
    /// Gives text in the form {name=..., def=..., kind=...}, nesting the ToString of def and kind.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("def=");
      buffer.append((object) getDef());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Lazily XORs each field's hash plus its own fixed offset into TYPE_HASH; the name offset is
    /// the same one SPResultCol uses for its name. A zero outcome is replaced by TYPE_HASH, so
    /// later calls return the cache instead of recomputing.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= def.GetHashCode() + 1227373749;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new SQLFunction.FieldTraverser(this);
    }

    public static SQLFunction.Constr constructor() {
      return new SQLFunction.Constr();
    }

    /// <summary>
    /// next is the index of the field that the next nextFieldConstr opens: 0 name, 1 def, 2 kind.
    /// An open field's builder waits in its OrNull slot and becomes the Val value when the
    /// following step or done disposes it.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.erschema.Function.Constr defConstrOrNull;

      private elmevio.fileformat.types.erschema.FunctKind.Constr kindConstrOrNull;

      private string nameVal;

      private elmevio.fileformat.types.erschema.Function defVal;

      private elmevio.fileformat.types.erschema.FunctKind kindVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        defConstrOrNull = null;
        kindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SQLFunction.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Guarded by isDone, then routed through create so that the null checks apply to the
      /// gathered values.
      /// </summary>
      public virtual SQLFunction dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return SQLFunction.create(nameVal, defVal, kindVal);
      }

      /// <summary>
      /// Holds no progress of its own; every call reads and updates the owner Constr.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.SQLFunction.Constr owner;

        /// <summary>
        /// Uses next - 1 to find the field opened last, and -1 means nothing was opened. Example:
        /// after the first nextFieldConstr, next is 1, so case 0 disposes the SimpleConstr and
        /// takes its value as a string. Cases 1 and 2 take the Function and FunctKind builder
        /// results as they are.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.defConstrOrNull);
              owner.defVal = owner.defConstrOrNull.dispose();
              owner.defConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is finished before next advances, so at most one sub-builder is open
        /// at a time. Index 3 or higher throws after next has already moved.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 1 :
              owner.defConstrOrNull = elmevio.fileformat.types.erschema.Function.constructor();
              result = owner.defConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.kindConstrOrNull = elmevio.fileformat.types.erschema.FunctKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finishes the open field and moves past the next one, then always throws.
        /// skipNextDefField throws too, so no field can be left out.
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
        /// Requires three opened fields. Disposing the kind builder here is what sets kindVal
        /// before dispose reads it, and isDone blocks a repeat call.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(SQLFunction.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.SQLFunction obj;

      /// <summary>
      /// def and kind are returned as they are, because they are traversers already; only the name
      /// needs the NameTraverser adapter. Indices outside 0..2 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new SQLFunction.FieldTraverser.NameTraverser(this);
            break;
          case 1 :
            result = obj.getDef();
            break;
          case 2 :
            result = obj.getKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, including ones that tryGetField rejects.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(SQLFunction obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the name on demand through the parent traverser, so each call reflects that
      /// traverser's record.
      /// </summary>
      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.SQLFunction.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(SQLFunction.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
