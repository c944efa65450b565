/*
 * Tagged union of seven error kinds numbered 0 to 6. Unknown, parser and dummy carry nothing and
 * are shared instances; fixer, sql, xml and local each carry a payload that the two-argument
 * constructor requires to be non-null. The asX accessors check the variant before casting the
 * payload. Values can also be built step by step through Constr and its ChoiceConstr, which take a
 * variant name, hand back a nested constructor for payload variants and assemble the result in
 * done. ChoiceTraverser goes the other way, reporting the variant name and payload, using the same
 * names.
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
  public class DataErrorInfo : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema taken from MetaSchemaDatatypes in the static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DataErrorInfo";

    static DataErrorInfo() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = -677132756;

    /// <summary>
    /// Cached hash; zero means not computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Payloadless variants are created once here and returned by their factories, so every
    /// unknown, parser or dummy value from those factories is the same object.
    /// </summary>
    private static readonly DataErrorInfo CONST_UNKNOWN = new DataErrorInfo(0);

    private static readonly DataErrorInfo CONST_PARSER = new DataErrorInfo(2);

    private static readonly DataErrorInfo CONST_DUMMY = new DataErrorInfo(6);

    private readonly int variant;

    /// <summary>
    /// Null for unknown, parser and dummy; a FixerErrorInfo, SqlErrorInfo, XmlErrorInfo or
    /// LocalErrorInfo for the other variants.
    /// </summary>
    private readonly object value;

    private DataErrorInfo(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private DataErrorInfo(int variant, object value) {
      hash = 0;
      // Payload variants refuse a null value here, so a payload-carrying instance always has a
      // value to cast and compare.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createUnknown() {
      return CONST_UNKNOWN;
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createFixer(elmevio.odl.intf.types.fixer.FixerErrorInfo value) {
      return new DataErrorInfo(1, value);
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createParser() {
      return CONST_PARSER;
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createSql(elmevio.odl.intf.types.datatypes.SqlErrorInfo value) {
      return new DataErrorInfo(3, value);
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo value) {
      return new DataErrorInfo(4, value);
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createLocal(elmevio.odl.intf.types.datatypes.LocalErrorInfo value) {
      return new DataErrorInfo(5, value);
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createDummy() {
      return CONST_DUMMY;
    }

    public virtual bool isUnknown() {
      return variant == 0;
    }

    public virtual bool isFixer() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorInfo asFixer() {
      // The variant is checked first, so asFixer on, say, an sql value fails the check instead of
      // attempting the cast.
      schema.runtime.err.SchemaException.ensure(isFixer());
      return (elmevio.odl.intf.types.fixer.FixerErrorInfo) value;
    }

    public virtual bool isParser() {
      return variant == 2;
    }

    public virtual bool isSql() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.datatypes.SqlErrorInfo asSql() {
      schema.runtime.err.SchemaException.ensure(isSql());
      return (elmevio.odl.intf.types.datatypes.SqlErrorInfo) value;
    }

    public virtual bool isXml() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.datatypes.XmlErrorInfo asXml() {
      schema.runtime.err.SchemaException.ensure(isXml());
      return (elmevio.odl.intf.types.datatypes.XmlErrorInfo) value;
    }

    public virtual bool isLocal() {
      return variant == 5;
    }

    public virtual elmevio.odl.intf.types.datatypes.LocalErrorInfo asLocal() {
      schema.runtime.err.SchemaException.ensure(isLocal());
      return (elmevio.odl.intf.types.datatypes.LocalErrorInfo) value;
    }

    public virtual bool isDummy() {
      return variant == 6;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is none of 0 to 6.
    /// </summary>
    public virtual void match() {
      if (!isUnknown() && !isFixer() && !isParser() && !isSql() && !isXml() && !isLocal() && !isDummy()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same cases as match, and also calls the accessor of each payload variant so its
    /// variant check runs; an unrecognised variant throws through Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isUnknown()) {
      } else if (isFixer()) {
        asFixer();
      } else if (isParser()) {
      } else if (isSql()) {
        asSql();
      } else if (isXml()) {
        asXml();
      } else if (isLocal()) {
        asLocal();
      } else if (isDummy()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isUnknown()) {
        name = "unknown";
      } else if (isFixer()) {
        // Payload variants print as name(payload), for example sql(...) using SqlErrorInfo's
        // ToString; payloadless ones print their bare name.
        name = new java.lang.StringBuffer().append("fixer(").append((object) asFixer()).append(")").ToString();
      } else if (isParser()) {
        name = "parser";
      } else if (isSql()) {
        name = new java.lang.StringBuffer().append("sql(").append((object) asSql()).append(")").ToString();
      } else if (isXml()) {
        name = new java.lang.StringBuffer().append("xml(").append((object) asXml()).append(")").ToString();
      } else if (isLocal()) {
        name = new java.lang.StringBuffer().append("local(").append((object) asLocal()).append(")").ToString();
      } else if (isDummy()) {
        name = "dummy";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(DataErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Variant numbers must agree, then payloads compare with Equals; two payloadless values of
      // the same variant are equal since both values are null.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DataErrorInfo && eq((DataErrorInfo) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Worked numbers: variant 3 gives 3*(3-79)+1601 = 1373, which is then XORed with the
        // payload's hash; variant 0 gives 1601, XORed with TYPE_HASH because it has no payload.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so the cached value is never mistaken for
        // uncomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the traversal framework that this type is a choice between variants, whose details
    /// come from ChoiceTraverser.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new DataErrorInfo.ChoiceTraverser(this);
    }

    public static DataErrorInfo.Constr constructor() {
      return new DataErrorInfo.Constr();
    }

    public class Constr {
      /// <summary>
      /// Holds -1 until a variant is chosen, then the number of the variant it will build;
      /// ChoiceConstr allows only one choice.
      /// </summary>
      private int chosen;

      private elmevio.odl.intf.types.fixer.FixerErrorInfo.Constr fixerConstr;

      private elmevio.odl.intf.types.datatypes.SqlErrorInfo.Constr sqlConstr;

      private elmevio.odl.intf.types.datatypes.XmlErrorInfo.Constr xmlConstr;

      private elmevio.odl.intf.types.datatypes.LocalErrorInfo.Constr localConstr;

      /// <summary>
      /// Set only by done; dispose hands it back to the caller.
      /// </summary>
      private elmevio.odl.intf.types.datatypes.DataErrorInfo resultOrNull;

      public Constr() {
        chosen = -1;
        fixerConstr = null;
        sqlConstr = null;
        xmlConstr = null;
        localConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DataErrorInfo.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Meant to follow ChoiceConstr.done, the only place resultOrNull gets assigned; the value
      /// goes through SchemaException.errN before being returned.
      /// </summary>
      public virtual DataErrorInfo dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.datatypes.DataErrorInfo.Constr owner;

        /// <summary>
        /// For payload variants, records the variant number, creates that payload type's
        /// constructor and returns it in untyped form so the caller can fill in the payload. Only
        /// one of this method and untypedVariantConstr may run per Constr, since both require
        /// chosen to still be -1; an unknown name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "fixer")) {
            owner.chosen = 1;
            owner.fixerConstr = elmevio.odl.intf.types.fixer.FixerErrorInfo.constructor();
            result = owner.fixerConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sql")) {
            owner.chosen = 3;
            owner.sqlConstr = elmevio.odl.intf.types.datatypes.SqlErrorInfo.constructor();
            result = owner.sqlConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "xml")) {
            owner.chosen = 4;
            owner.xmlConstr = elmevio.odl.intf.types.datatypes.XmlErrorInfo.constructor();
            result = owner.xmlConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "local")) {
            owner.chosen = 5;
            owner.localConstr = elmevio.odl.intf.types.datatypes.LocalErrorInfo.constructor();
            result = owner.localConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// For the payload-free variants unknown, parser and dummy, only the variant number is
        /// recorded; any other name throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unknown")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "parser")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dummy")) {
            owner.chosen = 6;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the final value from chosen. Payload variants dispose their nested constructor to
        /// get the payload, so that constructor must be complete by now. If no variant was chosen,
        /// chosen is still -1 and the default branch throws; a second call to done fails the
        /// resultOrNull check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.DataErrorInfo.createUnknown();
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.DataErrorInfo.createFixer(owner.fixerConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.DataErrorInfo.createParser();
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.DataErrorInfo.createSql(owner.sqlConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.DataErrorInfo.createXml(owner.xmlConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.DataErrorInfo.createLocal(owner.localConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.DataErrorInfo.createDummy();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(DataErrorInfo.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.datatypes.DataErrorInfo obj;

      /// <summary>
      /// Returns the payload as a SchemaTraverser for fixer, sql, xml and local, and null for
      /// unknown, parser and dummy, which have no payload to walk.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isUnknown()) {
          value = null;
        } else if (obj.isFixer()) {
          value = obj.asFixer();
        } else if (obj.isParser()) {
          value = null;
        } else if (obj.isSql()) {
          value = obj.asSql();
        } else if (obj.isXml()) {
          value = obj.asXml();
        } else if (obj.isLocal()) {
          value = obj.asLocal();
        } else if (obj.isDummy()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Gives the same variant names that ChoiceConstr accepts, so a value can be read out and
      /// rebuilt by name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isUnknown()) {
          name = "unknown";
        } else if (obj.isFixer()) {
          name = "fixer";
        } else if (obj.isParser()) {
          name = "parser";
        } else if (obj.isSql()) {
          name = "sql";
        } else if (obj.isXml()) {
          name = "xml";
        } else if (obj.isLocal()) {
          name = "local";
        } else if (obj.isDummy()) {
          name = "dummy";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(DataErrorInfo obj) {
        this.obj = obj;
      }
    }
  }
}
