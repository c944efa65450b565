/*
 * An immutable struct with two required fields, entities (Entities) and functions (FunctionRefs),
 * neither of which may be null. create and both setters check their input, and each setter returns
 * a new instance that keeps the other field. Equality compares the fields through their eq
 * methods, and the hash combines both field hashes and is cached. FieldTraverser exposes the
 * fields to the schema runtime by index, 0 for entities and 1 for functions. Constr and
 * FieldConstr build a value in that field order: each field's constructor is disposed when the
 * next field is requested or when done runs, and done requires both fields.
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
  public class Privileges : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Privileges";

    static Privileges() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 339065858;

    /// <summary>
    /// Cached hash, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.Entities entities;

    private readonly elmevio.fileformat.types.erschema.FunctionRefs functions;

    private Privileges(elmevio.fileformat.types.erschema.Entities entities, elmevio.fileformat.types.erschema.FunctionRefs functions) {
      hash = 0;
      this.entities = entities;
      this.functions = functions;
    }

    public static elmevio.fileformat.types.erschema.Privileges create(elmevio.fileformat.types.erschema.Entities entities, elmevio.fileformat.types.erschema.FunctionRefs functions) {
      // Both fields are required, so a null for either one throws a SchemaException.
      schema.runtime.err.SchemaException.ensure(entities != null);
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new Privileges(entities, functions);
    }

    public virtual elmevio.fileformat.types.erschema.Entities getEntities() {
      return entities;
    }

    public virtual elmevio.fileformat.types.erschema.FunctionRefs getFunctions() {
      return functions;
    }

    /// <summary>
    /// Keeps the current functions and returns a new instance.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.Privileges setEntities(elmevio.fileformat.types.erschema.Entities entities) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      return new Privileges(entities, functions);
    }

    public virtual elmevio.fileformat.types.erschema.Privileges setFunctions(elmevio.fileformat.types.erschema.FunctionRefs functions) {
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new Privileges(entities, functions);
    }

    public override bool Equals(object obj) {
      return obj is Privileges && eq((Privileges) obj);
    }

    public virtual bool eq(Privileges obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntities(this, obj) && eqFunctions(this, obj);
    }

    /// <summary>
    /// Tolerates nulls even though create never lets a null field in.
    /// </summary>
    private static bool eqEntities(elmevio.fileformat.types.erschema.Privileges o1, elmevio.fileformat.types.erschema.Privileges o2) {
      elmevio.fileformat.types.erschema.Entities entities1 = o1.getEntities();
      elmevio.fileformat.types.erschema.Entities entities2 = o2.getEntities();
      if (entities1 == null) {
        return entities2 == null;
      }
      return entities2 != null && entities1.eq(entities2);
    }

    private static bool eqFunctions(elmevio.fileformat.types.erschema.Privileges o1, elmevio.fileformat.types.erschema.Privileges o2) {
      elmevio.fileformat.types.erschema.FunctionRefs functions1 = o1.getFunctions();
      elmevio.fileformat.types.erschema.FunctionRefs functions2 = o2.getFunctions();
      if (functions1 == null) {
        return functions2 == null;
      }
      return functions2 != null && functions1.eq(functions2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entities=");
      buffer.append((object) getEntities());
      buffer.append(", ");
      buffer.append("functions=");
      buffer.append((object) getFunctions());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash plus its own constant is XORed into TYPE_HASH, and a result of zero is
        // stored as TYPE_HASH.
        h ^= entities.GetHashCode() + 693468433;
        h ^= functions.GetHashCode() + 623148107;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// The schema runtime reads the fields through this traverser by index.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Privileges.FieldTraverser(this);
    }

    public static Privileges.Constr constructor() {
      return new Privileges.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to request: 0 before any field, 1 after entities, and 2 once both
      /// have been requested.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Constructor of the entities field while it is being filled, cleared once it has been
      /// disposed into entitiesVal.
      /// </summary>
      private elmevio.fileformat.types.erschema.Entities.Constr entitiesConstrOrNull;

      private elmevio.fileformat.types.erschema.FunctionRefs.Constr functionsConstrOrNull;

      private elmevio.fileformat.types.erschema.Entities entitiesVal;

      private elmevio.fileformat.types.erschema.FunctionRefs functionsVal;

      public Constr() {
        next = 0;
        isDone = false;
        entitiesConstrOrNull = null;
        functionsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Privileges.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done, and create checks once more that both collected values are non-null.
      /// </summary>
      public virtual Privileges dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Privileges.create(entitiesVal, functionsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.Privileges.Constr owner;

        /// <summary>
        /// next - 1 is the field requested last. Example: after entities is requested next is 1, so
        /// case 0 moves the finished Entities into entitiesVal. Case -1 means no field has been
        /// requested yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entitiesConstrOrNull);
              owner.entitiesVal = owner.entitiesConstrOrNull.dispose();
              owner.entitiesConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.functionsConstrOrNull);
              owner.functionsVal = owner.functionsConstrOrNull.dispose();
              owner.functionsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is committed first, then next advances and that field's constructor
        /// is returned. A third call commits functions, then reaches field 2 and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entitiesConstrOrNull = elmevio.fileformat.types.erschema.Entities.constructor();
              result = owner.entitiesConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.functionsConstrOrNull = elmevio.fileformat.types.erschema.FunctionRefs.constructor();
              result = owner.functionsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this commits the previous field and advances the position
        /// but always ends by throwing a SchemaException.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that exactly two fields were requested. Example: with next == 1 only entities
        /// was started, and the check fails. The final disposePrevious fills functionsVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Privileges.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.Privileges obj;

      /// <summary>
      /// Index 0 gives entities and 1 gives functions, and any other index throws a
      /// SchemaException.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEntities();
            break;
          case 1 :
            result = obj.getFunctions();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Privileges obj) {
        this.obj = obj;
      }
    }
  }
}
