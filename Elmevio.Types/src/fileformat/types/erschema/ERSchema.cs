/*
 * Holds an immutable record with three required parts: entity, relationship and function
 * definitions. Changes are made with copy-on-write setters, and the class provides structural
 * equality, a lazily cached hash, and hooks the schema runtime uses to read and build values field
 * by field. A value comes either from create, which rejects a null part, or from the nested
 * Constr. Constr is driven through its untyped FieldConstr, where each nextFieldConstr call
 * finishes the previous field's sub-builder and opens the next one in the fixed order entities,
 * rels, functions. After that, done finishes the last field so that dispose can call create.
 * FieldTraverser reads the parts back by the same indices 0, 1 and 2.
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
  public class ERSchema : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Meta-schema shared by the generated types; the static constructor fills it from
    /// MetaSchemaElmevioGrs.SCHEMA.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ERSchema";

    static ERSchema() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seeds GetHashCode and is also stored in place of a computed zero, because zero in hash means
    /// "not yet computed".
    /// </summary>
    private const int TYPE_HASH = -2068433746;

    /// <summary>
    /// Lazily filled hash cache, so it cannot be readonly; 0 means not computed yet. Any
    /// recomputation from the same readonly parts gives the same value.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EntityDefs entities;

    private readonly elmevio.fileformat.types.erschema.RelationshipDefs rels;

    private readonly elmevio.fileformat.types.erschema.FunctionDefs functions;

    /// <summary>
    /// Stores the parts without checking them; create and the setters do the null checks before
    /// calling it, and each new instance starts with an empty hash cache.
    /// </summary>
    private ERSchema(elmevio.fileformat.types.erschema.EntityDefs entities, elmevio.fileformat.types.erschema.RelationshipDefs rels, elmevio.fileformat.types.erschema.FunctionDefs functions) {
      hash = 0;
      this.entities = entities;
      this.rels = rels;
      this.functions = functions;
    }

    /// <summary>
    /// Each part must be non-null, or SchemaException.ensure fails before any instance is made.
    /// </summary>
    public static elmevio.fileformat.types.erschema.ERSchema create(elmevio.fileformat.types.erschema.EntityDefs entities, elmevio.fileformat.types.erschema.RelationshipDefs rels, elmevio.fileformat.types.erschema.FunctionDefs functions) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      schema.runtime.err.SchemaException.ensure(rels != null);
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new ERSchema(entities, rels, functions);
    }

    public virtual elmevio.fileformat.types.erschema.EntityDefs getEntities() {
      return entities;
    }

    public virtual elmevio.fileformat.types.erschema.RelationshipDefs getRels() {
      return rels;
    }

    public virtual elmevio.fileformat.types.erschema.FunctionDefs getFunctions() {
      return functions;
    }

    /// <summary>
    /// Copy-on-write: returns a new ERSchema with only entities replaced, leaving the receiver
    /// unchanged. The other two parts are reused as they are.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ERSchema setEntities(elmevio.fileformat.types.erschema.EntityDefs entities) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      return new ERSchema(entities, rels, functions);
    }

    /// <summary>
    /// Same pattern as setEntities, replacing only the relationship definitions.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ERSchema setRels(elmevio.fileformat.types.erschema.RelationshipDefs rels) {
      schema.runtime.err.SchemaException.ensure(rels != null);
      return new ERSchema(entities, rels, functions);
    }

    /// <summary>
    /// Same pattern as setEntities, replacing only the function definitions.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ERSchema setFunctions(elmevio.fileformat.types.erschema.FunctionDefs functions) {
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new ERSchema(entities, rels, functions);
    }

    public override bool Equals(object obj) {
      return obj is ERSchema && eq((ERSchema) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the three parts are compared
    /// in order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(ERSchema obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj);
    }

    /// <summary>
    /// Two null parts count as equal and one null part counts as unequal; otherwise the comparison
    /// is EntityDefs.eq. eqRels and eqFunctions below follow the same rule for their own part.
    /// </summary>
    private static bool eqEntities(elmevio.fileformat.types.erschema.ERSchema o1, elmevio.fileformat.types.erschema.ERSchema o2) {
      elmevio.fileformat.types.erschema.EntityDefs entities1 = o1.getEntities();
      elmevio.fileformat.types.erschema.EntityDefs entities2 = o2.getEntities();
      if (entities1 == null) {
        return entities2 == null;
      }
      return entities2 != null && entities1.eq(entities2);
    }

    private static bool eqRels(elmevio.fileformat.types.erschema.ERSchema o1, elmevio.fileformat.types.erschema.ERSchema o2) {
      elmevio.fileformat.types.erschema.RelationshipDefs rels1 = o1.getRels();
      elmevio.fileformat.types.erschema.RelationshipDefs rels2 = o2.getRels();
      if (rels1 == null) {
        return rels2 == null;
      }
      return rels2 != null && rels1.eq(rels2);
    }

    private static bool eqFunctions(elmevio.fileformat.types.erschema.ERSchema o1, elmevio.fileformat.types.erschema.ERSchema o2) {
      elmevio.fileformat.types.erschema.FunctionDefs functions1 = o1.getFunctions();
      elmevio.fileformat.types.erschema.FunctionDefs functions2 = o2.getFunctions();
      if (functions1 == null) {
        return functions2 == null;
      }
      return functions2 != null && functions1.eq(functions2);
    }

    /// <summary>
    /// Produces "{entities=E, rels=R, functions=F}", where E, R and F are each part's own ToString
    /// output.
    /// </summary>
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
    /// Starts from TYPE_HASH and XORs in each part's hash plus a fixed per-field constant, so
    /// swapping equal-hashed parts between fields changes the result. A total of zero is replaced
    /// by TYPE_HASH so the cache check does not recompute on every call.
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

    /// <summary>
    /// Tells the runtime to read this value as a struct through schemaStructTrav rather than as an
    /// array or a simple value.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ERSchema.FieldTraverser(this);
    }

    public static ERSchema.Constr constructor() {
      return new ERSchema.Constr();
    }

    /// <summary>
    /// Mutable, single-use builder. next counts the fields opened so far, each xConstrOrNull holds
    /// the sub-builder of the currently open field, and each xVal holds a finished part.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.EntityDefs.Constr entitiesConstrOrNull;

      private elmevio.fileformat.types.erschema.RelationshipDefs.Constr relsConstrOrNull;

      private elmevio.fileformat.types.erschema.FunctionDefs.Constr functionsConstrOrNull;

      private elmevio.fileformat.types.erschema.EntityDefs entitiesVal;

      private elmevio.fileformat.types.erschema.RelationshipDefs relsVal;

      private elmevio.fileformat.types.erschema.FunctionDefs functionsVal;

      public Constr() {
        next = 0;
        isDone = false;
        entitiesConstrOrNull = null;
        relsConstrOrNull = null;
        functionsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ERSchema.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Only valid after FieldConstr.done; create then repeats the non-null check on each
      /// collected part.
      /// </summary>
      public virtual ERSchema dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ERSchema.create(entitiesVal, relsVal, functionsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.ERSchema.Constr owner;

        /// <summary>
        /// next - 1 is the index of the field opened most recently, and -1 means none has been
        /// opened yet. That field's sub-builder is disposed, its value is stored, and the holder is
        /// cleared. For example, after entities is opened next is 1, so case 0 runs. An index above
        /// 2 throws.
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
        /// Example: on the third call next is 2, so disposePrevious finishes rels (case 1), field
        /// becomes 2, the functions builder is opened, and next becomes 3. A fourth call finishes
        /// functions and then throws in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entitiesConstrOrNull = elmevio.fileformat.types.erschema.EntityDefs.constructor();
              result = owner.entitiesConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.relsConstrOrNull = elmevio.fileformat.types.erschema.RelationshipDefs.constructor();
              result = owner.relsConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.functionsConstrOrNull = elmevio.fileformat.types.erschema.FunctionDefs.constructor();
              result = owner.functionsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All three fields are required, so after closing the previous field and advancing, this
        /// always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// None of the fields has a default value, so skipping one always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Fails if done was already called or if fewer or more than three fields were opened.
        /// Otherwise it finishes the functions builder (next - 1 is 2) and marks the owner done,
        /// which dispose requires.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ERSchema.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side counterpart of FieldConstr, using the same indices. isDefault is always false
    /// because no field has a default.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.ERSchema obj;

      /// <summary>
      /// Returns the part object itself; the assignment requires each part type to be a
      /// SchemaTraverser. Any index outside 0 to 2 throws.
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

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ERSchema obj) {
        this.obj = obj;
      }
    }
  }
}
