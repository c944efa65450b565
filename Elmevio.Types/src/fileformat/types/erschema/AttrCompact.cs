/*
 * Immutable value describing one attribute: an optional SQL column name, a required SQL type
 * string, a required DataType, an optional flag and an optional ordinal position, all fixed at
 * construction. Instances come from create or from the set* methods. Each set* method returns a
 * new copy with one field replaced, and those for the two required fields reject null. Equality
 * and the cached hash compare all five fields. The nested Constr builds an instance field by field
 * in a fixed order through the generic StructConstr interface, while FieldTraverser exposes the
 * same five fields by index to generic traversal code, so both rely on the same field numbering 0
 * to 4.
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
  public class AttrCompact : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor from the meta-schema; AttrPrivileges and AttrRef take the same
    /// object.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttrCompact";

    static AttrCompact() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode and fallback value when a computed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1937719342;

    /// <summary>
    /// Lazily computed hash; zero means not yet computed, which is why GetHashCode never stores
    /// zero.
    /// </summary>
    private int hash;

    /// <summary>
    /// Nullable column name; null means absent, and FieldTraverser then reports field 0 as missing.
    /// </summary>
    private readonly string sqlCol;

    private readonly string sqlType;

    private readonly elmevio.fileformat.types.datatypes.DataType type;

    private readonly bool optional;

    /// <summary>
    /// Boxed so that null can stand for an absent position.
    /// </summary>
    private readonly java.lang.Integer ordinalPos;

    /// <summary>
    /// Performs no checks; create and the set* methods keep sqlType and type non-null, which
    /// GetHashCode relies on.
    /// </summary>
    private AttrCompact(string sqlCol, string sqlType, elmevio.fileformat.types.datatypes.DataType type, bool optional, java.lang.Integer ordinalPos) {
      hash = 0;
      this.sqlCol = sqlCol;
      this.sqlType = sqlType;
      this.type = type;
      this.optional = optional;
      this.ordinalPos = ordinalPos;
    }

    /// <summary>
    /// sqlType and type are passed to ensure as non-null conditions; sqlCol and ordinalPos may be
    /// null.
    /// </summary>
    public static elmevio.fileformat.types.erschema.AttrCompact create(string sqlColOrNull, string sqlType, elmevio.fileformat.types.datatypes.DataType type, bool optional, java.lang.Integer ordinalPosOrNull) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new AttrCompact(sqlColOrNull, sqlType, type, optional, ordinalPosOrNull);
    }

    public virtual string tryGetSqlCol() {
      return sqlCol;
    }

    public virtual string getSqlType() {
      return sqlType;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType getType() {
      return type;
    }

    public virtual bool getOptional() {
      return optional;
    }

    public virtual java.lang.Integer tryGetOrdinalPos() {
      return ordinalPos;
    }

    /// <summary>
    /// Leaves this instance unchanged and returns a new one, whose hash starts at zero and is
    /// computed on demand.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.AttrCompact setSqlCol(string sqlColOrNull) {
      return new AttrCompact(sqlColOrNull, sqlType, type, optional, ordinalPos);
    }

    public virtual elmevio.fileformat.types.erschema.AttrCompact setSqlType(string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
    }

    public virtual elmevio.fileformat.types.erschema.AttrCompact setType(elmevio.fileformat.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
    }

    public virtual elmevio.fileformat.types.erschema.AttrCompact setOptional(bool optional) {
      schema.runtime.err.SchemaException.ensure(true);
      return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
    }

    public virtual elmevio.fileformat.types.erschema.AttrCompact setOrdinalPos(java.lang.Integer ordinalPosOrNull) {
      return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPosOrNull);
    }

    /// <summary>
    /// Any AttrCompact is compared through eq; other types and null give false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is AttrCompact && eq((AttrCompact) obj);
    }

    /// <summary>
    /// Reference identity short-circuits; otherwise all five fields must match, checked in field
    /// order and stopping at the first difference.
    /// </summary>
    public virtual bool eq(AttrCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSqlCol(this, obj) && eqSqlType(this, obj) && eqType(this, obj) && eqOptional(this, obj) && eqOrdinalPos(this, obj);
    }

    /// <summary>
    /// Null-aware string comparison: two absent column names are equal, absent versus present is
    /// not, and present values compare by content.
    /// </summary>
    private static bool eqSqlCol(elmevio.fileformat.types.erschema.AttrCompact o1, elmevio.fileformat.types.erschema.AttrCompact o2) {
      string sqlCol1 = o1.tryGetSqlCol();
      string sqlCol2 = o2.tryGetSqlCol();
      if (sqlCol1 == null) {
        return sqlCol2 == null;
      }
      return sqlCol2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlCol1, (object) sqlCol2);
    }

    private static bool eqSqlType(elmevio.fileformat.types.erschema.AttrCompact o1, elmevio.fileformat.types.erschema.AttrCompact o2) {
      string sqlType1 = o1.getSqlType();
      string sqlType2 = o2.getSqlType();
      if (sqlType1 == null) {
        return sqlType2 == null;
      }
      return sqlType2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlType1, (object) sqlType2);
    }

    /// <summary>
    /// Delegates to DataType.eq for a structural comparison rather than reference equality.
    /// </summary>
    private static bool eqType(elmevio.fileformat.types.erschema.AttrCompact o1, elmevio.fileformat.types.erschema.AttrCompact o2) {
      elmevio.fileformat.types.datatypes.DataType type1 = o1.getType();
      elmevio.fileformat.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqOptional(elmevio.fileformat.types.erschema.AttrCompact o1, elmevio.fileformat.types.erschema.AttrCompact o2) {
      return o1.getOptional() == o2.getOptional();
    }

    /// <summary>
    /// Compares boxed integers with Equals, so two distinct Integer objects holding 5 are equal.
    /// </summary>
    private static bool eqOrdinalPos(elmevio.fileformat.types.erschema.AttrCompact o1, elmevio.fileformat.types.erschema.AttrCompact o2) {
      java.lang.Integer ordinalPos1 = o1.tryGetOrdinalPos();
      java.lang.Integer ordinalPos2 = o2.tryGetOrdinalPos();
      if (ordinalPos1 == null) {
        return ordinalPos2 == null;
      }
      return ordinalPos2 != null && ordinalPos1.Equals((object) ordinalPos2);
    }

    /// <summary>
    /// Renders the fields in declaration order inside braces, as {sqlCol=..., sqlType=...,
    /// type=..., optional=..., ordinalPos=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlCol=");
      buffer.append(tryGetSqlCol());
      buffer.append(", ");
      buffer.append("sqlType=");
      buffer.append(getSqlType());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("optional=");
      buffer.append(getOptional());
      buffer.append(", ");
      buffer.append("ordinalPos=");
      buffer.append((object) tryGetOrdinalPos());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash plus a per-field constant is XORed into TYPE_HASH; an absent optional
    /// field contributes only its constant. sqlType and type are hashed without null checks because
    /// construction keeps them non-null. If the result is 0, TYPE_HASH is stored instead so the
    /// cache test keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= sqlCol != null ? com.ms.vjsharp.lang.StringImpl.hashCode(sqlCol) + 2075531810 : 2075531810;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
        h ^= type.GetHashCode() + -605623158;
        // The two constants are bitwise complements, so false and true contribute different bits.
        h ^= !optional ? 1578401615 : -1578401616;
        h ^= ordinalPos != null ? ordinalPos.GetHashCode() + 2099036019 : 2099036019;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as a struct for generic traversal, which then reads it through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AttrCompact.FieldTraverser(this);
    }

    public static AttrCompact.Constr constructor() {
      return new AttrCompact.Constr();
    }

    /// <summary>
    /// Incremental builder driven by FieldConstr. next counts the fields opened or skipped so far,
    /// the *ConstrOrNull fields hold the sub-constructor of the field being filled, and the *Val
    /// fields collect finished values. isDone is set by FieldConstr.done and is required by
    /// dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr sqlColConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr sqlTypeConstrOrNull;

      private elmevio.fileformat.types.datatypes.DataType.Constr typeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr optionalConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ordinalPosConstrOrNull;

      private string sqlColVal;

      private string sqlTypeVal;

      private elmevio.fileformat.types.datatypes.DataType typeVal;

      private bool optionalVal;

      private java.lang.Integer ordinalPosVal;

      public Constr() {
        next = 0;
        isDone = false;
        sqlColConstrOrNull = null;
        sqlTypeConstrOrNull = null;
        typeConstrOrNull = null;
        optionalConstrOrNull = null;
        ordinalPosConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps this same builder, so all returned views share its state.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttrCompact.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done; create then applies the non-null checks on sqlType and
      /// type.
      /// </summary>
      public virtual AttrCompact dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttrCompact.create(sqlColVal, sqlTypeVal, typeVal, optionalVal, ordinalPosVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.AttrCompact.Constr owner;

        /// <summary>
        /// Finalizes the field opened by the previous step: owner.next - 1 is its index, and -1
        /// means nothing was opened yet. For fields 0 and 4, a null sub-constructor means the field
        /// was skipped, so the null value set by skipNextOptField is kept. For fields 1 to 3, the
        /// sub-constructor is passed to errN before use. After reading the value, the
        /// sub-constructor reference is cleared.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              if (owner.sqlColConstrOrNull != null) {
                owner.sqlColVal = owner.sqlColConstrOrNull.dispose().asString();
                owner.sqlColConstrOrNull = null;
              }
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.sqlTypeConstrOrNull);
              owner.sqlTypeVal = owner.sqlTypeConstrOrNull.dispose().asString();
              owner.sqlTypeConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.optionalConstrOrNull);
              owner.optionalVal = owner.optionalConstrOrNull.dispose().asBool();
              owner.optionalConstrOrNull = null;
              break;
            case 4 :
              if (owner.ordinalPosConstrOrNull != null) {
                // Boxes the int so that ordinalPosVal can also hold null for a skipped field.
                owner.ordinalPosVal = new java.lang.Integer(owner.ordinalPosConstrOrNull.dispose().asInt());
                owner.ordinalPosConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then opens field owner.next and advances the counter. Trace:
        /// on a fresh builder next is 0, so disposePrevious sees -1 and does nothing, field 0 gets
        /// a string sub-constructor and next becomes 1. The next call first turns that
        /// sub-constructor's value into sqlColVal. A sixth call reaches default and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.sqlColConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlColConstrOrNull;
              break;
            case 1 :
              owner.sqlTypeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlTypeConstrOrNull;
              break;
            case 2 :
              // The type field is itself structured, so it gets a full DataType builder, returned
              // through its untyped view.
              owner.typeConstrOrNull = elmevio.fileformat.types.datatypes.DataType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.optionalConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.optionalConstrOrNull;
              break;
            case 4 :
              owner.ordinalPosConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ordinalPosConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only the optional fields 0 (sqlCol) and 4 (ordinalPos) can be skipped, and skipping sets
        /// their value to null. The counter still advances, so later fields keep their indices.
        /// Skipping any other field throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 0 :
              owner.sqlColVal = null;
              break;
            case 4 :
              owner.ordinalPosVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all five fields to have been opened or skipped (next == 5) and runs only once.
        /// The last field is finalized here, because no later nextFieldConstr call will do it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AttrCompact.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of an instance by field index, using the same numbering 0 to 4 as the
    /// builder.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.AttrCompact obj;

      /// <summary>
      /// Returns null for an absent sqlCol or ordinalPos so traversal code can tell that an
      /// optional field is missing. Field 2 returns the DataType itself, which is its own
      /// traverser. Indices outside 0 to 4 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            if (obj.tryGetSqlCol() == null) {
              result = null;
            } else {
              result = new AttrCompact.FieldTraverser.SqlColTraverser(this);
            }
            break;
          case 1 :
            result = new AttrCompact.FieldTraverser.SqlTypeTraverser(this);
            break;
          case 2 :
            result = obj.getType();
            break;
          case 3 :
            result = new AttrCompact.FieldTraverser.OptionalTraverser(this);
            break;
          case 4 :
            if (obj.tryGetOrdinalPos() == null) {
              result = null;
            } else {
              result = new AttrCompact.FieldTraverser.OrdinalPosTraverser(this);
            }
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AttrCompact obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps the column name as a simple string value; tryGetField creates it only when the name
      /// is present.
      /// </summary>
      public class SqlColTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.AttrCompact.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetSqlCol());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlColTraverser(AttrCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class SqlTypeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.AttrCompact.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSqlType());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlTypeTraverser(AttrCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class OptionalTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.AttrCompact.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getOptional());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public OptionalTraverser(AttrCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class OrdinalPosTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.AttrCompact.FieldTraverser owner;

        /// <summary>
        /// Unboxes without a null check, relying on tryGetField creating this traverser only when
        /// the position is present.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.tryGetOrdinalPos().intValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public OrdinalPosTraverser(AttrCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
