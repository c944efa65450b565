/*
 * Holds exactly one of four alternatives: nothing, a DatabaseServer, an XMLFile or an
 * OracleDatabaseServer. Each alternative is tagged by an integer variant, with the payload kept as
 * an untyped object. Callers build instances either through the static create methods or step by
 * step through Constr and its ChoiceConstr, which turn a variant name into the matching create
 * call. ChoiceTraverser reads an instance back out as a variant name plus an optional payload
 * traverser. The names "none", "server", "xml" and "oracle" are shared between the reading and
 * building sides, so they must stay in step.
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
  public class DatabaseServerOption : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DatabaseServerOption";

    static DatabaseServerOption() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Mixed into the hash of the payload-free "none" case, and used instead of any computed hash
    /// that comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -2114969901;

    /// <summary>
    /// Cached hash code; zero means it has not been computed yet, so GetHashCode never stores zero
    /// as a real result.
    /// </summary>
    private int hash;

    /// <summary>
    /// The one shared "none" instance; createNone and ChoiceConstr.done both hand back this object
    /// rather than allocating a new one.
    /// </summary>
    private static readonly DatabaseServerOption CONST_NONE = new DatabaseServerOption(0);

    /// <summary>
    /// Variant codes are 0 none, 1 server, 2 xml and 3 oracle. Constr.chosen and the create methods
    /// use the same numbering.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private DatabaseServerOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used by every variant that carries a payload. The ensure rejects a null value, so value is
    /// null only for the "none" instance.
    /// </summary>
    private DatabaseServerOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.ufn.DatabaseServerOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.fileformat.types.ufn.DatabaseServerOption createServer(elmevio.fileformat.types.ufn.DatabaseServer value) {
      return new DatabaseServerOption(1, value);
    }

    public static elmevio.fileformat.types.ufn.DatabaseServerOption createXml(elmevio.fileformat.types.ufn.XMLFile value) {
      return new DatabaseServerOption(2, value);
    }

    public static elmevio.fileformat.types.ufn.DatabaseServerOption createOracle(elmevio.fileformat.types.ufn.OracleDatabaseServer value) {
      return new DatabaseServerOption(3, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isServer() {
      return variant == 1;
    }

    /// <summary>
    /// The ensure fails before the cast when the variant is not server; asXml and asOracle guard
    /// their casts the same way.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.DatabaseServer asServer() {
      schema.runtime.err.SchemaException.ensure(isServer());
      return (elmevio.fileformat.types.ufn.DatabaseServer) value;
    }

    public virtual bool isXml() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.ufn.XMLFile asXml() {
      schema.runtime.err.SchemaException.ensure(isXml());
      return (elmevio.fileformat.types.ufn.XMLFile) value;
    }

    public virtual bool isOracle() {
      return variant == 3;
    }

    public virtual elmevio.fileformat.types.ufn.OracleDatabaseServer asOracle() {
      schema.runtime.err.SchemaException.ensure(isOracle());
      return (elmevio.fileformat.types.ufn.OracleDatabaseServer) value;
    }

    /// <summary>
    /// Passes only when the variant is one of the four known codes, otherwise it throws via
    /// Err.errM with this instance.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isServer() && !isXml() && !isOracle()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor for the current variant, including its ensure and cast, and discards the
    /// result; it throws on an unknown variant, just as match does.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isServer()) {
        asServer();
      } else if (isXml()) {
        asXml();
      } else if (isOracle()) {
        asOracle();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces "none", or the variant name with the payload in parentheses, for example "xml(" +
    /// the XMLFile's text + ")".
    /// </summary>
    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isServer()) {
        name = new java.lang.StringBuffer().append("server(").append((object) asServer()).append(")").ToString();
      } else if (isXml()) {
        name = new java.lang.StringBuffer().append("xml(").append((object) asXml()).append(")").ToString();
      } else if (isOracle()) {
        name = new java.lang.StringBuffer().append("oracle(").append((object) asOracle()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(DatabaseServerOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two instances are equal when they have the same variant and their payloads are both null
      // or are equal by Equals; for "none" this comes down to comparing variant 0.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DatabaseServerOption && eq((DatabaseServerOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The base value depends only on the variant. For example, variant 0 gives 1601, 1 gives
        // 1*(-78)+1601 = 1523, 2 gives 1447 and 3 gives 1373.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed through StringImpl.hashCode; all other payloads use their
          // own GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so the zero "not computed" marker is never
        // cached as a real hash.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// A new traverser is created on each call; it only holds a reference to this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new DatabaseServerOption.ChoiceTraverser(this);
    }

    public static DatabaseServerOption.Constr constructor() {
      return new DatabaseServerOption.Constr();
    }

    /// <summary>
    /// Builds a DatabaseServerOption step by step. First obtain asUntyped(), then pick one variant
    /// on it, fill any nested constructor, call done(), and finally call dispose() to get the
    /// result.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.ufn.DatabaseServer.Constr serverConstr;

      private elmevio.fileformat.types.ufn.XMLFile.Constr xmlConstr;

      private elmevio.fileformat.types.ufn.OracleDatabaseServer.Constr oracleConstr;

      private elmevio.fileformat.types.ufn.DatabaseServerOption resultOrNull;

      public Constr() {
        // -1 means that no variant has been picked yet; ChoiceConstr sets chosen to 0–3 exactly
        // once.
        chosen = -1;
        serverConstr = null;
        xmlConstr = null;
        oracleConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DatabaseServerOption.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value stored by ChoiceConstr.done. Before done runs, resultOrNull is still
      /// null, and errN is applied to it.
      /// </summary>
      public virtual DatabaseServerOption dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.ufn.DatabaseServerOption.Constr owner;

        /// <summary>
        /// Used for the three variants that have a payload. It records the variant, creates that
        /// payload type's Constr, and returns its untyped form for the caller to fill. Picking a
        /// second variant fails the chosen == -1 check, and an unknown name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "server")) {
            owner.chosen = 1;
            owner.serverConstr = elmevio.fileformat.types.ufn.DatabaseServer.constructor();
            result = owner.serverConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "xml")) {
            owner.chosen = 2;
            owner.xmlConstr = elmevio.fileformat.types.ufn.XMLFile.constructor();
            result = owner.xmlConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "oracle")) {
            owner.chosen = 3;
            owner.oracleConstr = elmevio.fileformat.types.ufn.OracleDatabaseServer.constructor();
            result = owner.oracleConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Used only for "none", which has no payload to build. Any other name throws, and so does
        /// a second choice.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Disposes the chosen nested constructor and wraps the result in the matching variant.
        /// Calling done before any variant is picked reaches the default branch and throws, and
        /// calling it twice fails the resultOrNull check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.DatabaseServerOption.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.DatabaseServerOption.createServer(owner.serverConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.DatabaseServerOption.createXml(owner.xmlConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.DatabaseServerOption.createOracle(owner.oracleConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(DatabaseServerOption.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.ufn.DatabaseServerOption obj;

      /// <summary>
      /// Returns null for "none", and otherwise the payload itself, which is a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNone()) {
          value = null;
        } else if (obj.isServer()) {
          value = obj.asServer();
        } else if (obj.isXml()) {
          value = obj.asXml();
        } else if (obj.isOracle()) {
          value = obj.asOracle();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names must match the ones ChoiceConstr accepts, so that a traversed value can be
      /// rebuilt.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isServer()) {
          name = "server";
        } else if (obj.isXml()) {
          name = "xml";
        } else if (obj.isOracle()) {
          name = "oracle";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(DatabaseServerOption obj) {
        this.obj = obj;
      }
    }
  }
}
