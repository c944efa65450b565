/*
 * Holds an immutable triple of entities, relationships and function mapping, each required to be
 * non-null, and exposes it to the schema runtime as a three-field struct. Setters return a new
 * instance rather than changing this one, and the hash is computed lazily and cached. Construction
 * goes through Constr: the caller gets a FieldConstr from asUntyped, asks nextFieldConstr for
 * fields 0, 1 and 2 in that order, and fills each child builder. It then calls done, and finally
 * Constr.dispose yields the object. FieldTraverser reads the same three fields back by the same
 * indices.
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
  public class ODDLCompact : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ODDLCompact";

    static ODDLCompact() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1426335930;

    /// <summary>
    /// Cached hash. A value of 0 means it has not been computed yet, which is why GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EntitiesCompact entities;

    private readonly elmevio.fileformat.types.erschema.RelsCompact rels;

    private readonly elmevio.fileformat.types.erschema.FunctionMapping functions;

    private ODDLCompact(elmevio.fileformat.types.erschema.EntitiesCompact entities, elmevio.fileformat.types.erschema.RelsCompact rels, elmevio.fileformat.types.erschema.FunctionMapping functions) {
      hash = 0;
      this.entities = entities;
      this.rels = rels;
      this.functions = functions;
    }

    /// <summary>
    /// Each argument passes a non-null check through ensure before the private constructor runs.
    /// The setters below apply the same check to the field they replace.
    /// </summary>
    public static elmevio.fileformat.types.erschema.ODDLCompact create(elmevio.fileformat.types.erschema.EntitiesCompact entities, elmevio.fileformat.types.erschema.RelsCompact rels, elmevio.fileformat.types.erschema.FunctionMapping functions) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      schema.runtime.err.SchemaException.ensure(rels != null);
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new ODDLCompact(entities, rels, functions);
    }

    public virtual elmevio.fileformat.types.erschema.EntitiesCompact getEntities() {
      return entities;
    }

    public virtual elmevio.fileformat.types.erschema.RelsCompact getRels() {
      return rels;
    }

    public virtual elmevio.fileformat.types.erschema.FunctionMapping getFunctions() {
      return functions;
    }

    /// <summary>
    /// Returns a copy with entities replaced and the other two fields shared; this instance is left
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ODDLCompact setEntities(elmevio.fileformat.types.erschema.EntitiesCompact entities) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      return new ODDLCompact(entities, rels, functions);
    }

    public virtual elmevio.fileformat.types.erschema.ODDLCompact setRels(elmevio.fileformat.types.erschema.RelsCompact rels) {
      schema.runtime.err.SchemaException.ensure(rels != null);
      return new ODDLCompact(entities, rels, functions);
    }

    public virtual elmevio.fileformat.types.erschema.ODDLCompact setFunctions(elmevio.fileformat.types.erschema.FunctionMapping functions) {
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new ODDLCompact(entities, rels, functions);
    }

    public override bool Equals(object obj) {
      return obj is ODDLCompact && eq((ODDLCompact) obj);
    }

    public virtual bool eq(ODDLCompact obj) {
      if (obj == null) {
        return false;
      }
      // A reference to the same object skips the field-by-field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj);
    }

    /// <summary>
    /// Null-aware comparison: two nulls count as equal, a single null as unequal, and otherwise the
    /// field's own eq decides. The rels and functions helpers follow the same pattern.
    /// </summary>
    private static bool eqEntities(elmevio.fileformat.types.erschema.ODDLCompact o1, elmevio.fileformat.types.erschema.ODDLCompact o2) {
      elmevio.fileformat.types.erschema.EntitiesCompact entities1 = o1.getEntities();
      elmevio.fileformat.types.erschema.EntitiesCompact entities2 = o2.getEntities();
      if (entities1 == null) {
        return entities2 == null;
      }
      return entities2 != null && entities1.eq(entities2);
    }

    private static bool eqRels(elmevio.fileformat.types.erschema.ODDLCompact o1, elmevio.fileformat.types.erschema.ODDLCompact o2) {
      elmevio.fileformat.types.erschema.RelsCompact rels1 = o1.getRels();
      elmevio.fileformat.types.erschema.RelsCompact rels2 = o2.getRels();
      if (rels1 == null) {
        return rels2 == null;
      }
      return rels2 != null && rels1.eq(rels2);
    }

    private static bool eqFunctions(elmevio.fileformat.types.erschema.ODDLCompact o1, elmevio.fileformat.types.erschema.ODDLCompact o2) {
      elmevio.fileformat.types.erschema.FunctionMapping functions1 = o1.getFunctions();
      elmevio.fileformat.types.erschema.FunctionMapping functions2 = o2.getFunctions();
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
      buffer.append("rels=");
      buffer.append((object) getRels());
      buffer.append(", ");
      buffer.append("functions=");
      buffer.append((object) getFunctions());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and xors in each field's hash plus a per-field offset, so equal
    /// objects get equal hashes as long as each field's hash agrees with its eq. If the result
    /// happens to be 0, it is replaced by TYPE_HASH, which keeps 0 free as the not-yet-computed
    /// marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entities.GetHashCode() + 693468433;
        h ^= rels.GetHashCode() + -605702070;
        h ^= functions.GetHashCode() + 623148107;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ODDLCompact.FieldTraverser(this);
    }

    public static ODDLCompact.Constr constructor() {
      return new ODDLCompact.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to hand out. It also tells disposePrevious which child builder is
      /// still open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Child builder for the field currently being filled. It is set back to null once its value
      /// has been moved into entitiesVal.
      /// </summary>
      private elmevio.fileformat.types.erschema.EntitiesCompact.Constr entitiesConstrOrNull;

      private elmevio.fileformat.types.erschema.RelsCompact.Constr relsConstrOrNull;

      private elmevio.fileformat.types.erschema.FunctionMapping.Constr functionsConstrOrNull;

      private elmevio.fileformat.types.erschema.EntitiesCompact entitiesVal;

      private elmevio.fileformat.types.erschema.RelsCompact relsVal;

      private elmevio.fileformat.types.erschema.FunctionMapping functionsVal;

      public Constr() {
        next = 0;
        isDone = false;
        entitiesConstrOrNull = null;
        relsConstrOrNull = null;
        functionsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ODDLCompact.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done. The collected values then go through create, so its
      /// non-null checks apply to them.
      /// </summary>
      public virtual ODDLCompact dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ODDLCompact.create(entitiesVal, relsVal, functionsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.ODDLCompact.Constr owner;

        /// <summary>
        /// Finishes the child builder handed out last, at index next - 1, and stores its value.
        /// With next at 0 nothing has been handed out yet, so index -1 does nothing; with next at 4
        /// or more the default branch throws.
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
              schema.runtime.err.SchemaException.errN(owner.relsConstrOrNull);
              owner.relsVal = owner.relsConstrOrNull.dispose();
              owner.relsConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.functionsConstrOrNull);
              owner.functionsVal = owner.functionsConstrOrNull.dispose();
              owner.functionsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next one. On the first call nothing is
        /// disposed, the entities builder is returned, and next becomes 1. The second call stores
        /// entitiesVal and returns the rels builder. The third stores relsVal, returns the
        /// functions builder and sets next to 3. A fourth call stores functionsVal and then throws
        /// in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entitiesConstrOrNull = elmevio.fileformat.types.erschema.EntitiesCompact.constructor();
              result = owner.entitiesConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.relsConstrOrNull = elmevio.fileformat.types.erschema.RelsCompact.constructor();
              result = owner.relsConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.functionsConstrOrNull = elmevio.fileformat.types.erschema.FunctionMapping.constructor();
              result = owner.functionsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All three fields are required, so skipping one always ends in a thrown exception.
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
        /// done expects all three fields to have been opened (next == 3) and may run only once.
        /// Disposing index 2 here is what stores functionsVal, since no later nextFieldConstr call
        /// does it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ODDLCompact.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.ODDLCompact obj;

      /// <summary>
      /// Indices follow the order in which Constr fills the fields. Each field object is itself a
      /// SchemaTraverser, so it is returned directly.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEntities();
            break;
          case 1 :
            result = obj.getRels();
            break;
          case 2 :
            result = obj.getFunctions();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ODDLCompact obj) {
        this.obj = obj;
      }
    }
  }
}
