/*
 * Holds one of two server descriptor kinds, tagged by an int: 0 for a jdbcThin value and 1 for a
 * dotnetOleDb value. Each kind is created only through its create factory. Callers test the tag
 * with isJdbcThin or isDotnetOleDb before calling the matching as accessor, which fails through
 * SchemaException.ensure on the wrong tag. ChoiceTraverser lets generic schema code read the held
 * value and its variant name. Constr with its ChoiceConstr builds an instance the other way: pick
 * a variant by name, fill its nested constructor, call done, then call dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleDatabaseServerDescriptor : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor to the schema object held by MetaSchemaElmevioGrs, the same
    /// one the two member types point at.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "OracleDatabaseServerDescriptor";

    static OracleDatabaseServerDescriptor() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// XORed into the hash when no value is held, and stored in place of a computed hash that comes
    /// out as zero.
    /// </summary>
    private const int TYPE_HASH = 824408683;

    /// <summary>
    /// Cached hash where zero means not yet computed, which is why GetHashCode never stores a real
    /// zero.
    /// </summary>
    private int hash;

    /// <summary>
    /// Tag set only by the two factories, 0 for jdbcThin and 1 for dotnetOleDb; every is/as method,
    /// match, ToString and the traverser branch on it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private OracleDatabaseServerDescriptor(int variant, object value) {
      hash = 0;
      // A null value is refused, so each instance carries a member object for its tag.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor createJdbcThin(elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor value) {
      return new OracleDatabaseServerDescriptor(0, value);
    }

    public static elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor createDotnetOleDb(elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor value) {
      return new OracleDatabaseServerDescriptor(1, value);
    }

    public virtual bool isJdbcThin() {
      return variant == 0;
    }

    public virtual elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor asJdbcThin() {
      // Asking for the wrong variant fails in this check rather than with a cast error on the next
      // line.
      schema.runtime.err.SchemaException.ensure(isJdbcThin());
      return (elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor) value;
    }

    public virtual bool isDotnetOleDb() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor asDotnetOleDb() {
      schema.runtime.err.SchemaException.ensure(isDotnetOleDb());
      return (elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor) value;
    }

    /// <summary>
    /// Only checks that the tag is one of the two known values; the factories set nothing else.
    /// </summary>
    public virtual void match() {
      if (!isJdbcThin() && !isDotnetOleDb()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isJdbcThin()) {
        asJdbcThin();
      } else if (isDotnetOleDb()) {
        asDotnetOleDb();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isJdbcThin()) {
        name = new java.lang.StringBuffer().append("jdbcThin(").append((object) asJdbcThin()).append(")").ToString();
      } else if (isDotnetOleDb()) {
        name = new java.lang.StringBuffer().append("dotnetOleDb(").append((object) asDotnetOleDb()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(OracleDatabaseServerDescriptor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Tags must match, and the held members must be equal by their own Equals, which for both
      // member types compares their two strings by content.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is OracleDatabaseServerDescriptor && eq((OracleDatabaseServerDescriptor) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Tag 0 gives 1601 and tag 1 gives 1*(1-79)+1601 = 1523, so the same member hash ends up
        // different for each tag after the XOR below.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // The held members are descriptor objects, so this takes their own cached GetHashCode;
          // the string branch applies only to a string value.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new OracleDatabaseServerDescriptor.ChoiceTraverser(this);
    }

    public static OracleDatabaseServerDescriptor.Constr constructor() {
      return new OracleDatabaseServerDescriptor.Constr();
    }

    /// <summary>
    /// Builder state: chosen stays -1 until a variant is picked, only the nested constructor for
    /// that variant is created, and resultOrNull is filled once by done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor.Constr jdbcThinConstr;

      private elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor.Constr dotnetOleDbConstr;

      private elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor resultOrNull;

      public Constr() {
        chosen = -1;
        jdbcThinConstr = null;
        dotnetOleDbConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new OracleDatabaseServerDescriptor.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the instance that ChoiceConstr.done stored, so it is meant to be called after
      /// done.
      /// </summary>
      public virtual OracleDatabaseServerDescriptor dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A variant may be chosen only once per Constr, and a second call fails here.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          // Names are compared exactly: "jdbcThin" picks tag 0, "dotnetOleDb" picks tag 1, and any
          // other name throws.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "jdbcThin")) {
            owner.chosen = 0;
            owner.jdbcThinConstr = elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor.constructor();
            result = owner.jdbcThinConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dotnetOleDb")) {
            owner.chosen = 1;
            owner.dotnetOleDbConstr = elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor.constructor();
            result = owner.dotnetOleDbConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every call throws, so a variant can only be built through typedVariantConstr.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // done may run only once. It disposes the chosen nested constructor, which itself
          // requires its own done to have run, and wraps the result with the matching factory.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor.createJdbcThin(owner.jdbcThinConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor.createDotnetOleDb(owner.dotnetOleDbConstr.dispose());
              break;
            // Reached when done comes before any variant was chosen, with chosen still -1.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(OracleDatabaseServerDescriptor.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view for generic schema code. It returns the held member, itself a
    /// SchemaTraverser, and the variant name, reading both from the wrapped object on each call.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isJdbcThin()) {
          value = obj.asJdbcThin();
        } else if (obj.isDotnetOleDb()) {
          value = obj.asDotnetOleDb();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// The names returned match the strings typedVariantConstr accepts, so a name read here can
      /// be fed back to rebuild the same variant.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isJdbcThin()) {
          name = "jdbcThin";
        } else if (obj.isDotnetOleDb()) {
          name = "dotnetOleDb";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(OracleDatabaseServerDescriptor obj) {
        this.obj = obj;
      }
    }
  }
}
