/*
 * Describes one primary-key column as an immutable value: the SQL column name, its ER data type
 * and the SQL type text, all required and non-null. It exposes these to the schema runtime as a
 * three-field struct in which the two string fields are simple values and erType is itself a
 * structured schema value. Building goes through Constr: fields are opened in order 0, 1, 2 via
 * nextFieldConstr, and each string field is filled through a SimpleConstr whose disposed value is
 * read with asString. done and dispose then produce the object through create. FieldTraverser
 * reverses this, wrapping the strings in small simple-value traversers.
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
  public class PKColumn : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PKColumn";

    static PKColumn() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1853169969;

    /// <summary>
    /// Cached hash; it stays 0 until first computed.
    /// </summary>
    private int hash;

    private readonly string sqlColumn;

    private readonly elmevio.fileformat.types.datatypes.DataType erType;

    private readonly string sqlType;

    private PKColumn(string sqlColumn, elmevio.fileformat.types.datatypes.DataType erType, string sqlType) {
      hash = 0;
      this.sqlColumn = sqlColumn;
      this.erType = erType;
      this.sqlType = sqlType;
    }

    /// <summary>
    /// All three parts go through a non-null ensure check. Each setter checks its own argument the
    /// same way and returns a new PKColumn that reuses the other two fields.
    /// </summary>
    public static elmevio.fileformat.types.erschema.PKColumn create(string sqlColumn, elmevio.fileformat.types.datatypes.DataType erType, string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlColumn != null);
      schema.runtime.err.SchemaException.ensure(erType != null);
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new PKColumn(sqlColumn, erType, sqlType);
    }

    public virtual string getSqlColumn() {
      return sqlColumn;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType getErType() {
      return erType;
    }

    public virtual string getSqlType() {
      return sqlType;
    }

    public virtual elmevio.fileformat.types.erschema.PKColumn setSqlColumn(string sqlColumn) {
      schema.runtime.err.SchemaException.ensure(sqlColumn != null);
      return new PKColumn(sqlColumn, erType, sqlType);
    }

    public virtual elmevio.fileformat.types.erschema.PKColumn setErType(elmevio.fileformat.types.datatypes.DataType erType) {
      schema.runtime.err.SchemaException.ensure(erType != null);
      return new PKColumn(sqlColumn, erType, sqlType);
    }

    public virtual elmevio.fileformat.types.erschema.PKColumn setSqlType(string sqlType) {
      schema.runtime.err.SchemaException.ensure(sqlType != null);
      return new PKColumn(sqlColumn, erType, sqlType);
    }

    public override bool Equals(object obj) {
      return obj is PKColumn && eq((PKColumn) obj);
    }

    public virtual bool eq(PKColumn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSqlColumn(this, obj) && eqErType(this, obj) && eqSqlType(this, obj);
    }

    /// <summary>
    /// Strings are compared with StringImpl.equals after the same null handling used for erType:
    /// both null is equal, a single null is not.
    /// </summary>
    private static bool eqSqlColumn(elmevio.fileformat.types.erschema.PKColumn o1, elmevio.fileformat.types.erschema.PKColumn o2) {
      string sqlColumn1 = o1.getSqlColumn();
      string sqlColumn2 = o2.getSqlColumn();
      if (sqlColumn1 == null) {
        return sqlColumn2 == null;
      }
      return sqlColumn2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlColumn1, (object) sqlColumn2);
    }

    private static bool eqErType(elmevio.fileformat.types.erschema.PKColumn o1, elmevio.fileformat.types.erschema.PKColumn o2) {
      elmevio.fileformat.types.datatypes.DataType erType1 = o1.getErType();
      elmevio.fileformat.types.datatypes.DataType erType2 = o2.getErType();
      if (erType1 == null) {
        return erType2 == null;
      }
      return erType2 != null && erType1.eq(erType2);
    }

    private static bool eqSqlType(elmevio.fileformat.types.erschema.PKColumn o1, elmevio.fileformat.types.erschema.PKColumn o2) {
      string sqlType1 = o1.getSqlType();
      string sqlType2 = o2.getSqlType();
      if (sqlType1 == null) {
        return sqlType2 == null;
      }
      return sqlType2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlType1, (object) sqlType2);
    }

    /// <summary>
    /// The strings go to the string overload of append, while erType goes to the object overload.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlColumn=");
      buffer.append(getSqlColumn());
      buffer.append(", ");
      buffer.append("erType=");
      buffer.append((object) getErType());
      buffer.append(", ");
      buffer.append("sqlType=");
      buffer.append(getSqlType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Strings are hashed with StringImpl.hashCode and erType with its own GetHashCode. Each hash
    /// is added to a field offset and xored onto TYPE_HASH. A zero result is swapped for TYPE_HASH
    /// so a computed hash is never mistaken for an empty cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlColumn) + 1819074420;
        h ^= erType.GetHashCode() + 1674984151;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new PKColumn.FieldTraverser(this);
    }

    public static PKColumn.Constr constructor() {
      return new PKColumn.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open: 0 sqlColumn, 1 erType, 2 sqlType, and 3 once all three
      /// are open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// String fields use a plain SimpleConstr instead of a typed builder; its result is turned
      /// into a string when the field is closed.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr sqlColumnConstrOrNull;

      private elmevio.fileformat.types.datatypes.DataType.Constr erTypeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr sqlTypeConstrOrNull;

      private string sqlColumnVal;

      private elmevio.fileformat.types.datatypes.DataType erTypeVal;

      private string sqlTypeVal;

      public Constr() {
        next = 0;
        isDone = false;
        sqlColumnConstrOrNull = null;
        erTypeConstrOrNull = null;
        sqlTypeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PKColumn.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. create checks again that all three collected values are non-null.
      /// </summary>
      public virtual PKColumn dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return PKColumn.create(sqlColumnVal, erTypeVal, sqlTypeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.PKColumn.Constr owner;

        /// <summary>
        /// Closes the builder opened last, at index next - 1. For the string fields the disposed
        /// simple value is converted with asString; for erType the DataType builder returns the
        /// value directly.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.sqlColumnConstrOrNull);
              owner.sqlColumnVal = owner.sqlColumnConstrOrNull.dispose().asString();
              owner.sqlColumnConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.erTypeConstrOrNull);
              owner.erTypeVal = owner.erTypeConstrOrNull.dispose();
              owner.erTypeConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.sqlTypeConstrOrNull);
              owner.sqlTypeVal = owner.sqlTypeConstrOrNull.dispose().asString();
              owner.sqlTypeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call opens a SimpleConstr for sqlColumn (next becomes 1). The second stores
        /// sqlColumnVal and opens the DataType builder (next 2). The third stores erTypeVal and
        /// opens a SimpleConstr for sqlType (next 3). A SimpleConstr is itself the untyped
        /// constructor, so it is returned without asUntyped.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.sqlColumnConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlColumnConstrOrNull;
              break;
            case 1 :
              owner.erTypeConstrOrNull = elmevio.fileformat.types.datatypes.DataType.constructor();
              result = owner.erTypeConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.sqlTypeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlTypeConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required, so skipping one always ends in a thrown exception.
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
        /// Requires all three fields to have been opened and no earlier done. Closing index 2 here
        /// is what stores sqlTypeVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(PKColumn.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.PKColumn obj;

      /// <summary>
      /// Strings are not SchemaTraversers, so fields 0 and 2 are wrapped in traversers that report
      /// a simple string value. erType is returned directly.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new PKColumn.FieldTraverser.SqlColumnTraverser(this);
            break;
          case 1 :
            result = obj.getErType();
            break;
          case 2 :
            result = new PKColumn.FieldTraverser.SqlTypeTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(PKColumn obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Holds only the owning FieldTraverser and reads sqlColumn from its object each time
      /// schemaSimpleTrav is called.
      /// </summary>
      public class SqlColumnTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.PKColumn.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSqlColumn());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlColumnTraverser(PKColumn.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Works like SqlColumnTraverser, but for the sqlType field.
      /// </summary>
      public class SqlTypeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.PKColumn.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSqlType());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlTypeTraverser(PKColumn.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
