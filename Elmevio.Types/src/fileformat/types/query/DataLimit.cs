/*
 * Represents a two-case choice: fetchAll, which carries nothing, or rowLimit, which carries an int
 * boxed as java.lang.Integer. The variant number and the optional payload are its only data, and
 * every fetchAll comes from one shared instance. Readers call schemaVariantTrav and get a
 * ChoiceTraverser, which reports the variant name and, for rowLimit, an int traverser. Builders go
 * through Constr: the caller picks one variant by name on the ChoiceConstr, fills the int when
 * rowLimit was picked, calls done, and then takes the result with dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  /// <summary>
  /// Immutable tagged value: the factories set variant to 0 for fetchAll and to 1 for rowLimit.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataLimit : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DataLimit";

    static DataLimit() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// XORed into the hash when there is no payload, and stored instead of a zero hash.
    /// </summary>
    private const int TYPE_HASH = 1622722065;

    /// <summary>
    /// Hash cache; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared fetchAll instance. createFetchAll hands out this one object every time, so fetchAll
    /// values built by the factory are equal by reference.
    /// </summary>
    private static readonly DataLimit CONST_FETCHALL = new DataLimit(0);

    private readonly int variant;

    /// <summary>
    /// Null for fetchAll; a java.lang.Integer for rowLimit.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Constructor without a payload, used only for the fetchAll constant.
    /// </summary>
    private DataLimit(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload constructor. It rejects a null payload, so a rowLimit always carries a value.
    /// </summary>
    private DataLimit(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.query.DataLimit createFetchAll() {
      return CONST_FETCHALL;
    }

    /// <summary>
    /// Accepts any int without range checks; the value is boxed and stored as the payload.
    /// </summary>
    public static elmevio.fileformat.types.query.DataLimit createRowLimit(int value) {
      return new DataLimit(1, new java.lang.Integer(value));
    }

    public virtual bool isFetchAll() {
      return variant == 0;
    }

    public virtual bool isRowLimit() {
      return variant == 1;
    }

    /// <summary>
    /// Throws a schema error unless this is rowLimit; otherwise it unboxes the stored Integer.
    /// </summary>
    public virtual int asRowLimit() {
      schema.runtime.err.SchemaException.ensure(isRowLimit());
      return ((java.lang.Integer) value).intValue();
    }

    /// <summary>
    /// Throws for any variant number other than 0 or 1, and does nothing otherwise.
    /// </summary>
    public virtual void match() {
      if (!isFetchAll() && !isRowLimit()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but for rowLimit it also calls asRowLimit, which checks the variant and unboxes
    /// the payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isFetchAll()) {
      } else if (isRowLimit()) {
        asRowLimit();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// fetchAll prints as fetchAll, and createRowLimit(50) prints as rowLimit(50).
    /// </summary>
    public override string ToString() {
      string name;
      if (isFetchAll()) {
        name = "fetchAll";
      } else if (isRowLimit()) {
        name = new java.lang.StringBuffer().append("rowLimit(").append(asRowLimit()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Requires the same variant and an equal payload. Payloads are compared with Equals, so two
    /// separately created rowLimit(10) values are equal; for fetchAll both payloads are null.
    /// </summary>
    public virtual bool eq(DataLimit obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DataLimit && eq((DataLimit) obj);
    }

    /// <summary>
    /// Starts from a seed that depends on the variant, variant*(variant-79)+1601. That gives 1601
    /// for fetchAll and 1*(-78)+1601 = 1523 for rowLimit. The payload's hash is then XORed in, or
    /// TYPE_HASH when there is no payload. A zero result is replaced by TYPE_HASH so that zero
    /// keeps marking the cache as empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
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

    /// <summary>
    /// Returns a fresh ChoiceTraverser over this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new DataLimit.ChoiceTraverser(this);
    }

    public static DataLimit.Constr constructor() {
      return new DataLimit.Constr();
    }

    /// <summary>
    /// Builder state. chosen is -1 until a variant is picked. rowLimitConstr holds the int
    /// sub-constructor for rowLimit. resultOrNull is set once done has built the value.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr rowLimitConstr;

      private elmevio.fileformat.types.query.DataLimit resultOrNull;

      public Constr() {
        chosen = -1;
        rowLimitConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// Each call wraps the same builder state in a new ChoiceConstr.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DataLimit.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Succeeds only after done has stored a result in resultOrNull.
      /// </summary>
      public virtual DataLimit dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.DataLimit.Constr owner;

        /// <summary>
        /// Picks a variant that carries a value: only rowLimit is accepted, and only if no variant
        /// has been chosen yet. It returns the SimpleConstr that the caller must fill with the int.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "rowLimit")) {
            owner.chosen = 1;
            owner.rowLimitConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.rowLimitConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Picks a variant without a value: only fetchAll is accepted, and only before any other
        /// choice.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "fetchAll")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the value once. A second done fails because resultOrNull is already set, and done
        /// without a choice fails in the default case. For rowLimit the int is read from the
        /// sub-constructor: a filled value of 100 yields createRowLimit(100).
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.DataLimit.createFetchAll();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.DataLimit.createRowLimit(owner.rowLimitConstr.dispose().asInt());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(DataLimit.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.DataLimit obj;

      /// <summary>
      /// Returns null for fetchAll, since it has no payload, and an int traverser for rowLimit.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isFetchAll()) {
          value = null;
        } else if (obj.isRowLimit()) {
          value = new DataLimit.ChoiceTraverser.RowLimitTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names are the same ones the ChoiceConstr methods accept, so a traversed value can be
      /// rebuilt by name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isFetchAll()) {
          name = "fetchAll";
        } else if (obj.isRowLimit()) {
          name = "rowLimit";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(DataLimit obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the rowLimit payload as a simple int value, read through the owning
      /// ChoiceTraverser's instance.
      /// </summary>
      public class RowLimitTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.DataLimit.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asRowLimit());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RowLimitTraverser(DataLimit.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
