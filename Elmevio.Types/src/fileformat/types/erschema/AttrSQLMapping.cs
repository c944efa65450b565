/*
 * Holds one attribute's SQL mapping: a required column name, a required SQL type and an optional
 * ordinal position, stored in readonly fields. The set methods return altered copies. create is
 * the checked factory, and Constr.dispose also goes through it. Constr rebuilds a value from the
 * schema runtime by handing out one simple-value constructor per field, strictly in field order.
 * Each finished field is stored when the next field is requested, skipped or when done is called.
 * FieldTraverser does the reverse, exposing the fields by index and reporting an absent ordinal
 * position as null. Equality and hashing compare all three fields.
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
  public class AttrSQLMapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttrSQLMapping";

    static AttrSQLMapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for the hash; it is also stored when the computed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -1065714671;

    /// <summary>
    /// Cached result of GetHashCode, where 0 means not yet computed; the cache stays valid because
    /// the hashed fields are readonly.
    /// </summary>
    private int hash;

    private readonly string sqlColumn;

    private readonly string sqlType;

    private readonly java.lang.Integer ordinalPos;

    private AttrSQLMapping(string sqlColumn, string sqlType, java.lang.Integer ordinalPos) {
      hash = 0;
      this.sqlColumn = sqlColumn;
      this.sqlType = sqlType;
      this.ordinalPos = ordinalPos;
    }

    /// <summary>
    /// Column and type must be non-null; a null ordinal position means the optional field is
    /// absent.
    /// </summary>
    public static elmevio.fileformat.types.erschema.AttrSQLMapping create(string sqlColumn, string sqlType, java.lang.Integer ordinalPosOrNull) {
      schema.runtime.err.SchemaException.ensure(sqlColumn != null);
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new AttrSQLMapping(sqlColumn, sqlType, ordinalPosOrNull);
    }

    public virtual string getSqlColumn() {
      return sqlColumn;
    }

    public virtual string getSqlType() {
      return sqlType;
    }

    public virtual java.lang.Integer tryGetOrdinalPos() {
      return ordinalPos;
    }

    /// <summary>
    /// Returns a copy with the column replaced; the receiver is left unchanged. The two setters
    /// below work the same way, and only the ordinal position may be set to null.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.AttrSQLMapping setSqlColumn(string sqlColumn) {
      schema.runtime.err.SchemaException.ensure(sqlColumn != null);
      return new AttrSQLMapping(sqlColumn, sqlType, ordinalPos);
    }

    public virtual elmevio.fileformat.types.erschema.AttrSQLMapping setSqlType(string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new AttrSQLMapping(sqlColumn, sqlType, ordinalPos);
    }

    public virtual elmevio.fileformat.types.erschema.AttrSQLMapping setOrdinalPos(java.lang.Integer ordinalPosOrNull) {
      return new AttrSQLMapping(sqlColumn, sqlType, ordinalPosOrNull);
    }

    public override bool Equals(object obj) {
      return obj is AttrSQLMapping && eq((AttrSQLMapping) obj);
    }

    public virtual bool eq(AttrSQLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The identity check short-circuits before the three field comparisons.
      return eqSqlColumn(this, obj) && eqSqlType(this, obj) && eqOrdinalPos(this, obj);
    }

    private static bool eqSqlColumn(elmevio.fileformat.types.erschema.AttrSQLMapping o1, elmevio.fileformat.types.erschema.AttrSQLMapping o2) {
      string sqlColumn1 = o1.getSqlColumn();
      string sqlColumn2 = o2.getSqlColumn();
      if (sqlColumn1 == null) {
        return sqlColumn2 == null;
      }
      return sqlColumn2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlColumn1, (object) sqlColumn2);
    }

    private static bool eqSqlType(elmevio.fileformat.types.erschema.AttrSQLMapping o1, elmevio.fileformat.types.erschema.AttrSQLMapping o2) {
      string sqlType1 = o1.getSqlType();
      string sqlType2 = o2.getSqlType();
      if (sqlType1 == null) {
        return sqlType2 == null;
      }
      return sqlType2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlType1, (object) sqlType2);
    }

    private static bool eqOrdinalPos(elmevio.fileformat.types.erschema.AttrSQLMapping o1, elmevio.fileformat.types.erschema.AttrSQLMapping o2) {
      java.lang.Integer ordinalPos1 = o1.tryGetOrdinalPos();
      java.lang.Integer ordinalPos2 = o2.tryGetOrdinalPos();
      if (ordinalPos1 == null) {
        return ordinalPos2 == null;
      }
      // The ordinal positions are compared with Equals rather than by reference, so two separately
      // created positions holding the same number match.
      return ordinalPos2 != null && ordinalPos1.Equals((object) ordinalPos2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      // Output looks like {sqlColumn=c, sqlType=t, ordinalPos=3}.
      buffer.append("{");
      buffer.append("sqlColumn=");
      buffer.append(getSqlColumn());
      buffer.append(", ");
      buffer.append("sqlType=");
      buffer.append(getSqlType());
      buffer.append(", ");
      buffer.append("ordinalPos=");
      buffer.append((object) tryGetOrdinalPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is offset by its own constant and XORed into the seed; an absent
        // ordinalPos contributes only its constant.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlColumn) + 1819074420;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
        h ^= ordinalPos != null ? ordinalPos.GetHashCode() + 2099036019 : 2099036019;
        // A result of 0 is replaced by TYPE_HASH so that the hash == 0 check does not recompute on
        // every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AttrSQLMapping.FieldTraverser(this);
    }

    public static AttrSQLMapping.Constr constructor() {
      return new AttrSQLMapping.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to hand out: 0 is sqlColumn, 1 is sqlType, 2 is ordinalPos, and 3
      /// means every field was produced or skipped.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr sqlColumnConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr sqlTypeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ordinalPosConstrOrNull;

      /// <summary>
      /// Values taken from the finished field constructors; dispose passes them to create, so a
      /// missing column or type fails there.
      /// </summary>
      private string sqlColumnVal;

      private string sqlTypeVal;

      private java.lang.Integer ordinalPosVal;

      public Constr() {
        next = 0;
        isDone = false;
        sqlColumnConstrOrNull = null;
        sqlTypeConstrOrNull = null;
        ordinalPosConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttrSQLMapping.Constr.FieldConstr(this);
      }

      public virtual AttrSQLMapping dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttrSQLMapping.create(sqlColumnVal, sqlTypeVal, ordinalPosVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.AttrSQLMapping.Constr owner;

        private void disposePrevious() {
          // owner.next - 1 is the field handed out last, and -1 means none has been handed out
          // yet. That field's constructor is disposed, its value is stored, and the constructor
          // reference is cleared.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.sqlColumnConstrOrNull);
              owner.sqlColumnVal = owner.sqlColumnConstrOrNull.dispose().asString();
              owner.sqlColumnConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.sqlTypeConstrOrNull);
              owner.sqlTypeVal = owner.sqlTypeConstrOrNull.dispose().asString();
              owner.sqlTypeConstrOrNull = null;
              break;
            case 2 :
              // Field 2 may have been skipped through skipNextOptField, which leaves its
              // constructor null, so it is disposed only when present, unlike fields 0 and 1.
              if (owner.ordinalPosConstrOrNull != null) {
                owner.ordinalPosVal = new java.lang.Integer(owner.ordinalPosConstrOrNull.dispose().asInt());
                owner.ordinalPosConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          // Fields are produced strictly in order. A fourth request throws, but only after the
          // pending field has been disposed and next has been incremented.
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.sqlColumnConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlColumnConstrOrNull;
              break;
            case 1 :
              owner.sqlTypeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlTypeConstrOrNull;
              break;
            case 2 :
              owner.ordinalPosConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ordinalPosConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only ordinalPos can be skipped, and skipping it stores null; skipping at any other
        /// position throws. For example, after sqlColumn and sqlType have been built, this call
        /// disposes sqlType, moves next to 3 and leaves ordinalPosVal null.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.ordinalPosVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default, so this always throws; FieldTraverser.isDefault matches this by
        /// returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // next must be 3, so every field has been produced or skipped. disposePrevious then
          // stores field 2 if it was built rather than skipped.
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AttrSQLMapping.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.AttrSQLMapping obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new AttrSQLMapping.FieldTraverser.SqlColumnTraverser(this);
            break;
          case 1 :
            result = new AttrSQLMapping.FieldTraverser.SqlTypeTraverser(this);
            break;
          case 2 :
            // An absent ordinal position is reported as null rather than as a traverser, marking
            // the optional field as missing.
            if (obj.tryGetOrdinalPos() == null) {
              result = null;
            } else {
              result = new AttrSQLMapping.FieldTraverser.OrdinalPosTraverser(this);
            }
            break;
          default :
            // Only indexes 0 to 2 exist; any other index throws.
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AttrSQLMapping obj) {
        this.obj = obj;
      }

      public class SqlColumnTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.AttrSQLMapping.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSqlColumn());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlColumnTraverser(AttrSQLMapping.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class SqlTypeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.AttrSQLMapping.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSqlType());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlTypeTraverser(AttrSQLMapping.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class OrdinalPosTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.AttrSQLMapping.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // This traverser is created only when tryGetOrdinalPos is non-null (see tryGetField), so
          // intValue is never called on null.
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.tryGetOrdinalPos().intValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public OrdinalPosTraverser(AttrSQLMapping.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
