/*
 * Holds an immutable record of three non-null values: a column string, a type string and a
 * DataType. Schema-driven code can both read and build it. Readers call schemaStructTrav and get a
 * FieldTraverser, which returns fields 0 and 1 as simple string traversers and field 2 as the
 * DataType itself. Builders take a Constr, call asUntyped, request the three field constructors in
 * order through nextFieldConstr, then call done and finally Constr.dispose; every FieldConstr view
 * keeps its progress in the owning Constr. Setters return new instances, and the one field written
 * after construction is the lazily cached hash.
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
  public class PKColumnCompact : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PKColumnCompact";

    static PKColumnCompact() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and also the value cached when the mixed result comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = -659740494;

    /// <summary>
    /// Zero means the hash has not been computed yet. The field cannot be readonly because
    /// GetHashCode fills it on first use; every other field is fixed at construction.
    /// </summary>
    private int hash;

    private readonly string sqlCol;

    private readonly string sqlType;

    private readonly elmevio.fileformat.types.datatypes.DataType type;

    private PKColumnCompact(string sqlCol, string sqlType, elmevio.fileformat.types.datatypes.DataType type) {
      hash = 0;
      this.sqlCol = sqlCol;
      this.sqlType = sqlType;
      this.type = type;
    }

    /// <summary>
    /// Each argument is checked with SchemaException.ensure before the private constructor runs.
    /// Constr.dispose also builds through this method, so the getters return non-null values for
    /// instances made by create or dispose.
    /// </summary>
    public static elmevio.fileformat.types.erschema.PKColumnCompact create(string sqlCol, string sqlType, elmevio.fileformat.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(sqlCol != null);
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new PKColumnCompact(sqlCol, sqlType, type);
    }

    public virtual string getSqlCol() {
      return sqlCol;
    }

    public virtual string getSqlType() {
      return sqlType;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType getType() {
      return type;
    }

    /// <summary>
    /// Copy-on-write: a new instance carries over the other two values, and the receiver is left
    /// unchanged. The copy starts with hash 0, so its hash is computed afresh.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.PKColumnCompact setSqlCol(string sqlCol) {
      schema.runtime.err.SchemaException.ensure(sqlCol != null);
      return new PKColumnCompact(sqlCol, sqlType, type);
    }

    public virtual elmevio.fileformat.types.erschema.PKColumnCompact setSqlType(string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new PKColumnCompact(sqlCol, sqlType, type);
    }

    public virtual elmevio.fileformat.types.erschema.PKColumnCompact setType(elmevio.fileformat.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new PKColumnCompact(sqlCol, sqlType, type);
    }

    public override bool Equals(object obj) {
      // The type test comes first, so null and objects of other types give false without reaching
      // eq.
      return obj is PKColumnCompact && eq((PKColumnCompact) obj);
    }

    /// <summary>
    /// A reference-identity shortcut comes first. After it the fields are compared in order,
    /// strings by content and the DataType through its own eq, and the comparison stops at the
    /// first mismatch.
    /// </summary>
    public virtual bool eq(PKColumnCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSqlCol(this, obj) && eqSqlType(this, obj) && eqType(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal, and a null against a value counts as different. Otherwise
    /// StringImpl.equals compares the two strings by content.
    /// </summary>
    private static bool eqSqlCol(elmevio.fileformat.types.erschema.PKColumnCompact o1, elmevio.fileformat.types.erschema.PKColumnCompact o2) {
      string sqlCol1 = o1.getSqlCol();
      string sqlCol2 = o2.getSqlCol();
      if (sqlCol1 == null) {
        return sqlCol2 == null;
      }
      return sqlCol2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlCol1, (object) sqlCol2);
    }

    private static bool eqSqlType(elmevio.fileformat.types.erschema.PKColumnCompact o1, elmevio.fileformat.types.erschema.PKColumnCompact o2) {
      string sqlType1 = o1.getSqlType();
      string sqlType2 = o2.getSqlType();
      if (sqlType1 == null) {
        return sqlType2 == null;
      }
      return sqlType2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlType1, (object) sqlType2);
    }

    /// <summary>
    /// Uses the same null rule as the string helpers, but hands the final test to DataType.eq.
    /// </summary>
    private static bool eqType(elmevio.fileformat.types.erschema.PKColumnCompact o1, elmevio.fileformat.types.erschema.PKColumnCompact o2) {
      elmevio.fileformat.types.datatypes.DataType type1 = o1.getType();
      elmevio.fileformat.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Produces text of the form {sqlCol=a, sqlType=b, type=c}; the DataType part comes from its
    /// own string conversion through the object overload of append.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlCol=");
      buffer.append(getSqlCol());
      buffer.append(", ");
      buffer.append("sqlType=");
      buffer.append(getSqlType());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computes the value once and caches it. Each field's hash gets its own offset before being
    /// XORed into TYPE_HASH, so the same string in both slots does not simply cancel itself out. If
    /// the XOR lands on 0, TYPE_HASH is stored instead, because 0 marks "not computed" and caching
    /// it would repeat the work on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlCol) + 2075531810;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
        h ^= type.GetHashCode() + -605623158;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new PKColumnCompact.FieldTraverser(this);
    }

    public static PKColumnCompact.Constr constructor() {
      return new PKColumnCompact.Constr();
    }

    /// <summary>
    /// Mutable state shared by every FieldConstr made from this builder. next counts the field
    /// constructors handed out so far. Each ConstrOrNull field holds the sub-constructor of the
    /// field in progress. Each Val field receives the finished value once that sub-constructor is
    /// disposed.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr sqlColConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr sqlTypeConstrOrNull;

      private elmevio.fileformat.types.datatypes.DataType.Constr typeConstrOrNull;

      private string sqlColVal;

      private string sqlTypeVal;

      private elmevio.fileformat.types.datatypes.DataType typeVal;

      public Constr() {
        next = 0;
        isDone = false;
        sqlColConstrOrNull = null;
        sqlTypeConstrOrNull = null;
        typeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PKColumnCompact.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has set isDone. The collected values then pass through
      /// create, whose non-null checks cover any field that never received a value.
      /// </summary>
      public virtual PKColumnCompact dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return PKColumnCompact.create(sqlColVal, sqlTypeVal, typeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.PKColumnCompact.Constr owner;

        /// <summary>
        /// Finishes the field handed out most recently, which is field next minus 1; when next is
        /// 0, nothing has been handed out yet. Example: after the second nextFieldConstr call next
        /// is 2, so case 1 stores the sqlType string and clears its constructor. The string fields
        /// are read through SimpleConstr.dispose().asString(), and the DataType through its own
        /// Constr.dispose.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.sqlColConstrOrNull);
              owner.sqlColVal = owner.sqlColConstrOrNull.dispose().asString();
              owner.sqlColConstrOrNull = null;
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
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is closed before the next one opens, so fields are built strictly in
        /// order 0, 1, 2. next is advanced before the switch, so the counter already points past
        /// the field being returned; indexes past 2 reach the default branch, which throws.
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
              owner.typeConstrOrNull = elmevio.fileformat.types.datatypes.DataType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of this record is optional, so this always ends by throwing. Before that it
        /// still stores the previous field and advances next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so skipping one is always rejected.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that all three fields were started (next equals 3) and that done has not run
        /// before. The final disposePrevious stores the DataType value, which no later
        /// nextFieldConstr call would collect.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(PKColumnCompact.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.PKColumnCompact obj;

      /// <summary>
      /// Fields 0 and 1 are wrapped in small traversers that present the strings as simple values.
      /// Field 2 needs no wrapper because the DataType is returned directly as a SchemaTraverser.
      /// Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new PKColumnCompact.FieldTraverser.SqlColTraverser(this);
            break;
          case 1 :
            result = new PKColumnCompact.FieldTraverser.SqlTypeTraverser(this);
            break;
          case 2 :
            result = obj.getType();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, because every field of this record carries its own value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(PKColumnCompact obj) {
        this.obj = obj;
      }

      public class SqlColTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.PKColumnCompact.FieldTraverser owner;

        /// <summary>
        /// Reads sqlCol from the owner's obj each time it is called and wraps it as a simple string
        /// value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSqlCol());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlColTraverser(PKColumnCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class SqlTypeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.PKColumnCompact.FieldTraverser owner;

        /// <summary>
        /// Reads sqlType from the owner's obj each time it is called and wraps it as a simple
        /// string value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSqlType());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlTypeTraverser(PKColumnCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
