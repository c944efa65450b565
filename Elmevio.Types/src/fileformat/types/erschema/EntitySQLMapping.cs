/*
 * Holds an immutable record of how an entity maps onto SQL: a table name, attribute mappings,
 * primary-key columns, an optional table query and a user-defined-columns flag. Instances come
 * from create, from the setters, which return copies, or from the nested Constr. Constr receives
 * the fields one at a time in schema order (0 sqlTable to 4 userDefCols) through its FieldConstr
 * and builds the object with dispose. FieldTraverser lets readers walk the same five fields by the
 * same indexes. Equality and the cached hash both cover all five fields, so equal mappings hash
 * alike.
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
  public class EntitySQLMapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Points at the shared schema of MetaSchemaElmevioGrs; the static constructor below assigns it
    /// before any member of the class is used.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntitySQLMapping";

    static EntitySQLMapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed of GetHashCode, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -85870717;

    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string sqlTable;

    private readonly elmevio.fileformat.types.erschema.AttrsSQLMapping attrs;

    private readonly elmevio.fileformat.types.erschema.PKColumns pkCols;

    /// <summary>
    /// The only field that may be null: create and setSqlTableQuery accept null here, and both the
    /// traverser and Constr treat null as an absent optional field.
    /// </summary>
    private readonly string sqlTableQuery;

    private readonly bool userDefCols;

    /// <summary>
    /// Does no checks of its own; it is reached only through create and the setters, which guard
    /// the required fields. hash starts at 0, so each new instance computes its own hash on first
    /// use.
    /// </summary>
    private EntitySQLMapping(string sqlTable, elmevio.fileformat.types.erschema.AttrsSQLMapping attrs, elmevio.fileformat.types.erschema.PKColumns pkCols, string sqlTableQuery, bool userDefCols) {
      hash = 0;
      this.sqlTable = sqlTable;
      this.attrs = attrs;
      this.pkCols = pkCols;
      this.sqlTableQuery = sqlTableQuery;
      this.userDefCols = userDefCols;
    }

    /// <summary>
    /// Rejects a null sqlTable, attrs or pkCols with a SchemaException, while sqlTableQueryOrNull
    /// may be null. Constr.dispose also goes through here, so a struct built field by field gets
    /// the same checks.
    /// </summary>
    public static elmevio.fileformat.types.erschema.EntitySQLMapping create(string sqlTable, elmevio.fileformat.types.erschema.AttrsSQLMapping attrs, elmevio.fileformat.types.erschema.PKColumns pkCols, string sqlTableQueryOrNull, bool userDefCols) {
      schema.runtime.err.SchemaException.ensure(sqlTable != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, sqlTableQueryOrNull, userDefCols);
    }

    public virtual string getSqlTable() {
      return sqlTable;
    }

    public virtual elmevio.fileformat.types.erschema.AttrsSQLMapping getAttrs() {
      return attrs;
    }

    public virtual elmevio.fileformat.types.erschema.PKColumns getPkCols() {
      return pkCols;
    }

    public virtual string tryGetSqlTableQuery() {
      return sqlTableQuery;
    }

    public virtual bool getUserDefCols() {
      return userDefCols;
    }

    /// <summary>
    /// Each setter returns a new instance with one field replaced and leaves the receiver
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntitySQLMapping setSqlTable(string sqlTable) {
      schema.runtime.err.SchemaException.ensure(sqlTable != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, sqlTableQuery, userDefCols);
    }

    public virtual elmevio.fileformat.types.erschema.EntitySQLMapping setAttrs(elmevio.fileformat.types.erschema.AttrsSQLMapping attrs) {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, sqlTableQuery, userDefCols);
    }

    public virtual elmevio.fileformat.types.erschema.EntitySQLMapping setPkCols(elmevio.fileformat.types.erschema.PKColumns pkCols) {
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, sqlTableQuery, userDefCols);
    }

    /// <summary>
    /// No check here because the table query is optional; passing null removes it from the copy.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntitySQLMapping setSqlTableQuery(string sqlTableQueryOrNull) {
      return new EntitySQLMapping(sqlTable, attrs, pkCols, sqlTableQueryOrNull, userDefCols);
    }

    public virtual elmevio.fileformat.types.erschema.EntitySQLMapping setUserDefCols(bool userDefCols) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, sqlTableQuery, userDefCols);
    }

    public override bool Equals(object obj) {
      return obj is EntitySQLMapping && eq((EntitySQLMapping) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares the five
    /// fields in order, and the first mismatch ends the check.
    /// </summary>
    public virtual bool eq(EntitySQLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSqlTable(this, obj) && eqAttrs(this, obj) && eqPkCols(this, obj) && eqSqlTableQuery(this, obj) && eqUserDefCols(this, obj);
    }

    /// <summary>
    /// The comparison helpers treat two nulls as equal, so they also work for a field that may be
    /// null, such as the table query.
    /// </summary>
    private static bool eqSqlTable(elmevio.fileformat.types.erschema.EntitySQLMapping o1, elmevio.fileformat.types.erschema.EntitySQLMapping o2) {
      string sqlTable1 = o1.getSqlTable();
      string sqlTable2 = o2.getSqlTable();
      if (sqlTable1 == null) {
        return sqlTable2 == null;
      }
      return sqlTable2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlTable1, (object) sqlTable2);
    }

    private static bool eqAttrs(elmevio.fileformat.types.erschema.EntitySQLMapping o1, elmevio.fileformat.types.erschema.EntitySQLMapping o2) {
      elmevio.fileformat.types.erschema.AttrsSQLMapping attrs1 = o1.getAttrs();
      elmevio.fileformat.types.erschema.AttrsSQLMapping attrs2 = o2.getAttrs();
      if (attrs1 == null) {
        return attrs2 == null;
      }
      // Nested values are compared with their own eq, so distinct but equal attribute mappings
      // still match.
      return attrs2 != null && attrs1.eq(attrs2);
    }

    private static bool eqPkCols(elmevio.fileformat.types.erschema.EntitySQLMapping o1, elmevio.fileformat.types.erschema.EntitySQLMapping o2) {
      elmevio.fileformat.types.erschema.PKColumns pkCols1 = o1.getPkCols();
      elmevio.fileformat.types.erschema.PKColumns pkCols2 = o2.getPkCols();
      if (pkCols1 == null) {
        return pkCols2 == null;
      }
      return pkCols2 != null && pkCols1.eq(pkCols2);
    }

    private static bool eqSqlTableQuery(elmevio.fileformat.types.erschema.EntitySQLMapping o1, elmevio.fileformat.types.erschema.EntitySQLMapping o2) {
      string sqlTableQuery1 = o1.tryGetSqlTableQuery();
      string sqlTableQuery2 = o2.tryGetSqlTableQuery();
      if (sqlTableQuery1 == null) {
        return sqlTableQuery2 == null;
      }
      return sqlTableQuery2 != null && com.ms.vjsharp.lang.StringImpl.equals(sqlTableQuery1, (object) sqlTableQuery2);
    }

    private static bool eqUserDefCols(elmevio.fileformat.types.erschema.EntitySQLMapping o1, elmevio.fileformat.types.erschema.EntitySQLMapping o2) {
      return o1.getUserDefCols() == o2.getUserDefCols();
    }

    /// <summary>
    /// Writes all fields in schema order, for example {sqlTable=T, attrs=..., pkCols=...,
    /// sqlTableQuery=..., userDefCols=true}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlTable=");
      buffer.append(getSqlTable());
      buffer.append(", ");
      buffer.append("attrs=");
      buffer.append((object) getAttrs());
      buffer.append(", ");
      buffer.append("pkCols=");
      buffer.append((object) getPkCols());
      buffer.append(", ");
      buffer.append("sqlTableQuery=");
      buffer.append(tryGetSqlTableQuery());
      buffer.append(", ");
      buffer.append("userDefCols=");
      buffer.append(getUserDefCols());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs one term per field into TYPE_HASH and caches the result. attrs and pkCols are hashed
    /// without null checks, relying on the non-null invariant that create and the setters enforce.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlTable) + 1736520688;
        h ^= attrs.GetHashCode() + -1612140206;
        h ^= pkCols.GetHashCode() + 1982923998;
        // A null query contributes only the constant, so no string hash is taken on null.
        h ^= sqlTableQuery != null ? com.ms.vjsharp.lang.StringImpl.hashCode(sqlTableQuery) + -964826440 : -964826440;
        // The flag contributes one of two different constants, so flipping userDefCols changes the
        // hash.
        h ^= !userDefCols ? -738395902 : 738395901;
        // If the XOR happens to give 0, TYPE_HASH is stored instead, which keeps 0 free as the
        // not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call makes a fresh FieldTraverser bound to this instance; the mapping itself keeps no
    /// traversal state.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EntitySQLMapping.FieldTraverser(this);
    }

    public static EntitySQLMapping.Constr constructor() {
      return new EntitySQLMapping.Constr();
    }

    /// <summary>
    /// Builds an EntitySQLMapping field by field. next counts the fields started so far. Each
    /// field's sub-constructor waits in its ConstrOrNull slot until the following step turns it
    /// into the matching Val field. dispose works only after done.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr sqlTableConstrOrNull;

      private elmevio.fileformat.types.erschema.AttrsSQLMapping.Constr attrsConstrOrNull;

      private elmevio.fileformat.types.erschema.PKColumns.Constr pkColsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr sqlTableQueryConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr userDefColsConstrOrNull;

      private string sqlTableVal;

      private elmevio.fileformat.types.erschema.AttrsSQLMapping attrsVal;

      private elmevio.fileformat.types.erschema.PKColumns pkColsVal;

      private string sqlTableQueryVal;

      private bool userDefColsVal;

      public Constr() {
        next = 0;
        isDone = false;
        sqlTableConstrOrNull = null;
        attrsConstrOrNull = null;
        pkColsConstrOrNull = null;
        sqlTableQueryConstrOrNull = null;
        userDefColsConstrOrNull = null;
      }

      /// <summary>
      /// Every wrapper returned here shares this Constr's state, so progress made through one
      /// wrapper is seen by all of them.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntitySQLMapping.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has been called, then hands the collected values to create, which checks
      /// the required fields again.
      /// </summary>
      public virtual EntitySQLMapping dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EntitySQLMapping.create(sqlTableVal, attrsVal, pkColsVal, sqlTableQueryVal, userDefColsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.EntitySQLMapping.Constr owner;

        /// <summary>
        /// Finalizes the field started last, at index next - 1. For example, after the second
        /// nextFieldConstr call next is 2, so the third call first disposes the attrs
        /// sub-constructor into attrsVal and then starts pkCols. With next at 0 nothing has started
        /// and nothing happens.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.sqlTableConstrOrNull);
              owner.sqlTableVal = owner.sqlTableConstrOrNull.dispose().asString();
              owner.sqlTableConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attrsConstrOrNull);
              owner.attrsVal = owner.attrsConstrOrNull.dispose();
              owner.attrsConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.pkColsConstrOrNull);
              owner.pkColsVal = owner.pkColsConstrOrNull.dispose();
              owner.pkColsConstrOrNull = null;
              break;
            case 3 :
              // The table query may have been skipped by skipNextOptField, which leaves no
              // sub-constructor; the null check keeps the null value stored there.
              if (owner.sqlTableQueryConstrOrNull != null) {
                owner.sqlTableQueryVal = owner.sqlTableQueryConstrOrNull.dispose().asString();
                owner.sqlTableQueryConstrOrNull = null;
              }
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.userDefColsConstrOrNull);
              owner.userDefColsVal = owner.userDefColsConstrOrNull.dispose().asBool();
              owner.userDefColsConstrOrNull = null;
              break;
            // An index past 4 means more fields were requested than the struct has.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalizes the previous field, advances next, and returns a fresh sub-constructor for the
        /// field at the old index. Fields must be fed strictly in order 0 to 4, and a sixth call
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.sqlTableConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlTableConstrOrNull;
              break;
            case 1 :
              owner.attrsConstrOrNull = elmevio.fileformat.types.erschema.AttrsSQLMapping.constructor();
              result = owner.attrsConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.pkColsConstrOrNull = elmevio.fileformat.types.erschema.PKColumns.constructor();
              result = owner.pkColsConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.sqlTableQueryConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sqlTableQueryConstrOrNull;
              break;
            case 4 :
              owner.userDefColsConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.userDefColsConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 3, the table query, may be skipped. It is set to null, and next still
        /// advances, so later steps treat the field as handled. A skip at any other position
        /// throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 3 :
              owner.sqlTableQueryVal = null;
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
        /// Requires that all five fields were started (next == 5) and that done was not called
        /// before. It then finalizes the last field, userDefCols, and marks the build complete so
        /// dispose can run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EntitySQLMapping.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes the mapping's fields by the same indexes Constr uses.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.EntitySQLMapping obj;

      /// <summary>
      /// The nested attrs and pkCols objects are themselves traversers and are returned directly.
      /// Simple fields get small wrappers that read the value on demand. An absent table query
      /// yields null, and an index outside 0 to 4 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new EntitySQLMapping.FieldTraverser.SqlTableTraverser(this);
            break;
          case 1 :
            result = obj.getAttrs();
            break;
          case 2 :
            result = obj.getPkCols();
            break;
          case 3 :
            if (obj.tryGetSqlTableQuery() == null) {
              result = null;
            } else {
              result = new EntitySQLMapping.FieldTraverser.SqlTableQueryTraverser(this);
            }
            break;
          case 4 :
            result = new EntitySQLMapping.FieldTraverser.UserDefColsTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false because none of the fields has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EntitySQLMapping obj) {
        this.obj = obj;
      }

      /// <summary>
      /// This wrapper and the two below read through owner to the mapping on every call and wrap
      /// the string or bool in a SimpleVal.
      /// </summary>
      public class SqlTableTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.EntitySQLMapping.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSqlTable());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlTableTraverser(EntitySQLMapping.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class SqlTableQueryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.EntitySQLMapping.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetSqlTableQuery());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlTableQueryTraverser(EntitySQLMapping.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class UserDefColsTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.EntitySQLMapping.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getUserDefCols());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UserDefColsTraverser(EntitySQLMapping.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
