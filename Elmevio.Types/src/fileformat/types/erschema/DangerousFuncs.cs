/*
 * Holds two readonly booleans, sql and where, and exposes them to the schema runtime as a
 * two-field struct. The setters return a new DangerousFuncs and leave this one as it was. Reading
 * starts at schemaStructTrav and goes to FieldTraverser.tryGetField, where index 0 gives
 * SqlTraverser and index 1 gives WhereTraverser; both read the value from the underlying object at
 * call time. Building must take the fields in order. Constr opens a SimpleConstr for field 0 and
 * then for field 1, reads each one back as a bool when the next field opens or when done runs, and
 * dispose then builds the result through create.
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
  /// <summary>
  /// Value type whose equality compares both flags and whose hash is computed once and cached.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DangerousFuncs : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DangerousFuncs";

    static DangerousFuncs() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash, and also the value used when the computed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -58380763;

    /// <summary>
    /// Cached result of GetHashCode; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly bool sql;

    private readonly bool where;

    private DangerousFuncs(bool sql, bool where) {
      hash = 0;
      this.sql = sql;
      this.where = where;
    }

    public static elmevio.fileformat.types.erschema.DangerousFuncs create(bool sql, bool where) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new DangerousFuncs(sql, where);
    }

    public virtual bool getSql() {
      return sql;
    }

    public virtual bool getWhere() {
      return where;
    }

    /// <summary>
    /// The parameter sql shadows the field, so only sql changes and where is copied from this
    /// instance.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.DangerousFuncs setSql(bool sql) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DangerousFuncs(sql, where);
    }

    /// <summary>
    /// The parameter where shadows the field, so only where changes and sql is copied from this
    /// instance.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.DangerousFuncs setWhere(bool where) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DangerousFuncs(sql, where);
    }

    public override bool Equals(object obj) {
      return obj is DangerousFuncs && eq((DangerousFuncs) obj);
    }

    /// <summary>
    /// After the null and identity shortcuts, two values are equal exactly when both sql and where
    /// match.
    /// </summary>
    public virtual bool eq(DangerousFuncs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSql(this, obj) && eqWhere(this, obj);
    }

    private static bool eqSql(elmevio.fileformat.types.erschema.DangerousFuncs o1, elmevio.fileformat.types.erschema.DangerousFuncs o2) {
      return o1.getSql() == o2.getSql();
    }

    private static bool eqWhere(elmevio.fileformat.types.erschema.DangerousFuncs o1, elmevio.fileformat.types.erschema.DangerousFuncs o2) {
      return o1.getWhere() == o2.getWhere();
    }

    /// <summary>
    /// Renders as "{sql=true, where=false}", with the flags in field order.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sql=");
      buffer.append(getSql());
      buffer.append(", ");
      buffer.append("where=");
      buffer.append(getWhere());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in, for each flag, one of two constants chosen by that flag's
    /// value. Because the two constants differ, changing either flag changes the hash. A result of
    /// 0 falls back to TYPE_HASH so the cache does not look empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !sql ? -1227388543 : 1227388542;
        h ^= !where ? 1592194664 : -1592194665;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Makes the traversal runtime walk this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new DangerousFuncs.FieldTraverser(this);
    }

    public static DangerousFuncs.Constr constructor() {
      return new DangerousFuncs.Constr();
    }

    /// <summary>
    /// Collects the two flags field by field. Only one field builder is open at a time, and it is
    /// read back into sqlVal or whereVal before the next one opens or done runs.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to open; next - 1 is the field whose builder is still waiting to
      /// be read back.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Open builder for sql; set back to null once its value has been moved into sqlVal.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr sqlConstrOrNull;

      /// <summary>
      /// Open builder for where; set back to null once its value has been moved into whereVal.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr whereConstrOrNull;

      private bool sqlVal;

      private bool whereVal;

      public Constr() {
        next = 0;
        isDone = false;
        sqlConstrOrNull = null;
        whereConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DangerousFuncs.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; the flags read back so far then pass through create.
      /// </summary>
      public virtual DangerousFuncs dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return DangerousFuncs.create(sqlVal, whereVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.DangerousFuncs.Constr owner;

        /// <summary>
        /// Reads back the builder of field next - 1. Case -1 means no field has been opened yet,
        /// and any index past 1 fails.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.sqlConstrOrNull);
              owner.sqlVal = owner.sqlConstrOrNull.dispose().asBool();
              owner.sqlConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.whereConstrOrNull);
              owner.whereVal = owner.whereConstrOrNull.dispose().asBool();
              owner.whereConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example: on the first call next is 0, so disposePrevious does nothing, the sql builder
        /// opens, and next becomes 1. On the second call sql is read back, the where builder opens,
        /// and next becomes 2. A third call reads where back and then fails on field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.sqlConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlConstrOrNull;
              break;
            case 1 :
              owner.whereConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.whereConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Throws in every case, consistent with FieldTraverser.isDefault reporting no field as
        /// default.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs both fields opened, so next must be 2. The where builder that is still pending is
        /// read back before isDone is set. Calling done with only sql opened fails because next is
        /// 1.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(DangerousFuncs.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Field index 0 is sql and 1 is where, the same order Constr uses; any other index fails.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.DangerousFuncs obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new DangerousFuncs.FieldTraverser.SqlTraverser(this);
            break;
          case 1 :
            result = new DangerousFuncs.FieldTraverser.WhereTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports no field as holding a default value, whatever the index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(DangerousFuncs obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Leaf for the sql field; each call reads the flag through owner.obj and wraps it in a new
      /// bool SimpleVal.
      /// </summary>
      public class SqlTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.DangerousFuncs.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getSql());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlTraverser(DangerousFuncs.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Leaf for the where field; each call reads the flag through owner.obj and wraps it in a new
      /// bool SimpleVal.
      /// </summary>
      public class WhereTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.DangerousFuncs.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getWhere());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public WhereTraverser(DangerousFuncs.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
