/*
 * Immutable tagged union describing an SQL-related error, where the int variant selects one of six
 * cases. Cases 0 (untyped) and 1 (sqlQueryErr) carry a non-null string, and cases 2 to 5 carry
 * nothing and are served as shared singletons. The nested Constr and ChoiceConstr rebuild a value
 * from a variant name plus an optional string. ChoiceTraverser exposes a value as a variant name
 * plus an optional simple string traverser. The names accepted by the constructor are the same
 * names the traverser reports, so a value can be read out and rebuilt.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SqlErrorInfo : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once in the static constructor from MetaSchemaDatatypes.SCHEMA and shared by every
    /// instance.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SqlErrorInfo";

    static SqlErrorInfo() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = -778517304;

    /// <summary>
    /// Lazily cached hash code, where 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// The singletons for the four payload-free cases. The factories return these same objects, so
    /// two such values of one case are also reference-equal.
    /// </summary>
    private static readonly SqlErrorInfo CONST_NOROWSETWITHMETADATA = new SqlErrorInfo(2);

    private static readonly SqlErrorInfo CONST_MANYROWSETSWITHMETADATA = new SqlErrorInfo(3);

    private static readonly SqlErrorInfo CONST_DIFFROWANDCOLSIZE = new SqlErrorInfo(4);

    private static readonly SqlErrorInfo CONST_NOSQLQUERYPRODUCED = new SqlErrorInfo(5);

    /// <summary>
    /// Case tag from 0 to 5. The is-methods, ToString, the traverser and the constructor all switch
    /// on this tag.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// String payload for variants 0 and 1, and null for every other variant.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only for the payload-free singletons, so value stays null.
    /// </summary>
    private SqlErrorInfo(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used by the two payload factories. A null payload fails here, so variants 0 and 1 always
    /// hold a string.
    /// </summary>
    private SqlErrorInfo(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Builds a new variant 0 on each call. Passing null triggers the ensure in the constructor.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createUntyped(string value) {
      return new SqlErrorInfo(0, value);
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createSqlQueryErr(string value) {
      return new SqlErrorInfo(1, value);
    }

    /// <summary>
    /// Returns the shared variant 2 instance instead of allocating one.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createNoRowsetWithMetaData() {
      return CONST_NOROWSETWITHMETADATA;
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createManyRowsetsWithMetaData() {
      return CONST_MANYROWSETSWITHMETADATA;
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createDiffRowAndColSize() {
      return CONST_DIFFROWANDCOLSIZE;
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createNoSqlQueryProduced() {
      return CONST_NOSQLQUERYPRODUCED;
    }

    public virtual bool isUntyped() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure unless the variant is 0. Check isUntyped before calling it.
    /// </summary>
    public virtual string asUntyped() {
      schema.runtime.err.SchemaException.ensure(isUntyped());
      return (string) value;
    }

    public virtual bool isSqlQueryErr() {
      return variant == 1;
    }

    /// <summary>
    /// Fails through ensure unless the variant is 1.
    /// </summary>
    public virtual string asSqlQueryErr() {
      schema.runtime.err.SchemaException.ensure(isSqlQueryErr());
      return (string) value;
    }

    public virtual bool isNoRowsetWithMetaData() {
      return variant == 2;
    }

    public virtual bool isManyRowsetsWithMetaData() {
      return variant == 3;
    }

    public virtual bool isDiffRowAndColSize() {
      return variant == 4;
    }

    public virtual bool isNoSqlQueryProduced() {
      return variant == 5;
    }

    /// <summary>
    /// Throws the error built by Err.errM when the variant is none of the six known cases, and
    /// otherwise does nothing.
    /// </summary>
    public virtual void match() {
      if (!isUntyped() && !isSqlQueryErr() && !isNoRowsetWithMetaData() && !isManyRowsetsWithMetaData() && !isDiffRowAndColSize() && !isNoSqlQueryProduced()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Visits the same cases as match, but for the two payload cases it also calls the accessor,
    /// which checks the tag. The returned string is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isUntyped()) {
        asUntyped();
      } else if (isSqlQueryErr()) {
        asSqlQueryErr();
      } else if (isNoRowsetWithMetaData()) {
      } else if (isManyRowsetsWithMetaData()) {
      } else if (isDiffRowAndColSize()) {
      } else if (isNoSqlQueryProduced()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload cases render as name(payload), for example sqlQueryErr(syntax error), while the
    /// other cases render as their bare name.
    /// </summary>
    public override string ToString() {
      string name;
      if (isUntyped()) {
        name = new java.lang.StringBuffer().append("untyped(").append(asUntyped()).append(")").ToString();
      } else if (isSqlQueryErr()) {
        name = new java.lang.StringBuffer().append("sqlQueryErr(").append(asSqlQueryErr()).append(")").ToString();
      } else if (isNoRowsetWithMetaData()) {
        name = "noRowsetWithMetaData";
      } else if (isManyRowsetsWithMetaData()) {
        name = "manyRowsetsWithMetaData";
      } else if (isDiffRowAndColSize()) {
        name = "diffRowAndColSize";
      } else if (isNoSqlQueryProduced()) {
        name = "noSqlQueryProduced";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SqlErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two values are equal when the tags match and the payloads are both null or equal by
      // Equals. Two payload-free values with the same tag therefore compare equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SqlErrorInfo && eq((SqlErrorInfo) obj);
    }

    /// <summary>
    /// Lazily computed and cached. The tag-derived seed separates the cases, and the payload string
    /// hash, or TYPE_HASH when there is none, is XORed in.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        // For example, variant 2 gives 2*(2-79)+1601 = 1447, variant 1 gives 1523 and variant 0
        // gives 1601.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 is replaced by TYPE_HASH so that the cache check still works.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Returning true tells schema traversal to read this value through schemaVariantTrav rather
    /// than as a simple value or a record.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new SqlErrorInfo.ChoiceTraverser(this);
    }

    /// <summary>
    /// Each call returns a fresh builder. Use it in this order: call asUntyped, choose a variant on
    /// the returned ChoiceConstr, call done, then call dispose.
    /// </summary>
    public static SqlErrorInfo.Constr constructor() {
      return new SqlErrorInfo.Constr();
    }

    /// <summary>
    /// Mutable builder state shared with its ChoiceConstr. One builder produces at most one value.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the chosen variant, with -1 meaning none chosen yet. ChoiceConstr uses it to
      /// refuse a second choice.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Collects the string for variant 0. It is set only when "untyped" is chosen.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr untypedConstr;

      private schema.runtime.accessors.constructors.SimpleConstr sqlQueryErrConstr;

      /// <summary>
      /// Stays null until ChoiceConstr.done stores the built value.
      /// </summary>
      private elmevio.odl.intf.types.datatypes.SqlErrorInfo resultOrNull;

      public Constr() {
        chosen = -1;
        untypedConstr = null;
        sqlQueryErrConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// Each call wraps this same builder, so every ChoiceConstr it returns writes into the shared
      /// chosen and resultOrNull fields.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SqlErrorInfo.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Call this only after done, because resultOrNull is null until then and is passed to
      /// SchemaException.errN before it is returned.
      /// </summary>
      public virtual SqlErrorInfo dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      /// <summary>
      /// Sets the chosen variant on its owning Constr. Only one variant may be picked, and done may
      /// run only once.
      /// </summary>
      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.datatypes.SqlErrorInfo.Constr owner;

        /// <summary>
        /// Handles the two cases that carry a string. It returns a new SimpleConstr, which the
        /// caller fills with the string before calling done. Any other name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "untyped")) {
            owner.chosen = 0;
            owner.untypedConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.untypedConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sqlQueryErr")) {
            owner.chosen = 1;
            owner.sqlQueryErrConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.sqlQueryErrConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Handles the four payload-free cases by name. An unknown name, or a name that belongs to
        /// a payload case, throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noRowsetWithMetaData")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "manyRowsetsWithMetaData")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "diffRowAndColSize")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noSqlQueryProduced")) {
            owner.chosen = 5;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the value from the chosen tag through the public factories, so the payload cases
        /// go through the same null check on their string. If nothing was chosen, chosen is -1 and
        /// the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.SqlErrorInfo.createUntyped(owner.untypedConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.SqlErrorInfo.createSqlQueryErr(owner.sqlQueryErrConstr.dispose().asString());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.SqlErrorInfo.createNoRowsetWithMetaData();
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.SqlErrorInfo.createManyRowsetsWithMetaData();
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.SqlErrorInfo.createDiffRowAndColSize();
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.SqlErrorInfo.createNoSqlQueryProduced();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(SqlErrorInfo.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one SqlErrorInfo for generic schema traversal. getVariantName gives the
    /// tag as a name, and tryGetValue gives the payload, if there is one.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.datatypes.SqlErrorInfo obj;

      /// <summary>
      /// Returns a nested traverser for the two string cases and null for the four payload-free
      /// cases.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isUntyped()) {
          value = new SqlErrorInfo.ChoiceTraverser.UntypedTraverser(this);
        } else if (obj.isSqlQueryErr()) {
          value = new SqlErrorInfo.ChoiceTraverser.SqlQueryErrTraverser(this);
        } else if (obj.isNoRowsetWithMetaData()) {
          value = null;
        } else if (obj.isManyRowsetsWithMetaData()) {
          value = null;
        } else if (obj.isDiffRowAndColSize()) {
          value = null;
        } else if (obj.isNoSqlQueryProduced()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names that ChoiceConstr accepts, so a traversed value can be rebuilt by
      /// name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isUntyped()) {
          name = "untyped";
        } else if (obj.isSqlQueryErr()) {
          name = "sqlQueryErr";
        } else if (obj.isNoRowsetWithMetaData()) {
          name = "noRowsetWithMetaData";
        } else if (obj.isManyRowsetsWithMetaData()) {
          name = "manyRowsetsWithMetaData";
        } else if (obj.isDiffRowAndColSize()) {
          name = "diffRowAndColSize";
        } else if (obj.isNoSqlQueryProduced()) {
          name = "noSqlQueryProduced";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(SqlErrorInfo obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the variant 0 string as a simple string value. It reads through owner.obj, so it
      /// must only be created when the value is untyped, as tryGetValue ensures.
      /// </summary>
      public class UntypedTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.SqlErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asUntyped());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UntypedTraverser(SqlErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Presents the variant 1 string as a simple string value. tryGetValue creates it only when
      /// the value is a sqlQueryErr.
      /// </summary>
      public class SqlQueryErrTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.SqlErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asSqlQueryErr());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SqlQueryErrTraverser(SqlErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
