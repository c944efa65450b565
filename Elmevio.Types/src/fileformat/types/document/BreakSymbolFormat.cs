/*
 * Immutable three-way choice: none, default, or define carrying a string. variant holds the case
 * (0, 1 or 2), and value holds the define payload, which is null otherwise. The two payload-free
 * cases are shared constants. ChoiceTraverser reports the case name and payload to the schema
 * runtime. Constr with ChoiceConstr rebuilds an instance from a variant name plus, for define, a
 * simple string constructor; the result is finished in done and handed out through dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BreakSymbolFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "BreakSymbolFormat";

    static BreakSymbolFormat() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1976512046;

    private int hash;

    /// <summary>
    /// Shared instances for the payload-free cases, so createNone and createDefault never allocate.
    /// </summary>
    private static readonly BreakSymbolFormat CONST_NONE = new BreakSymbolFormat(0);

    private static readonly BreakSymbolFormat CONST_DEFAULT = new BreakSymbolFormat(1);

    private readonly int variant;

    private readonly object value;

    private BreakSymbolFormat(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used only for define. The payload must be non-null, so createDefine(null) fails here.
    /// </summary>
    private BreakSymbolFormat(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.BreakSymbolFormat createNone() {
      return CONST_NONE;
    }

    public static elmevio.fileformat.types.document.BreakSymbolFormat createDefault() {
      return CONST_DEFAULT;
    }

    public static elmevio.fileformat.types.document.BreakSymbolFormat createDefine(string value) {
      return new BreakSymbolFormat(2, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isDefault() {
      return variant == 1;
    }

    public virtual bool isDefine() {
      return variant == 2;
    }

    /// <summary>
    /// Fails unless this is define; the cast holds because createDefine only accepts a string.
    /// </summary>
    public virtual string asDefine() {
      schema.runtime.err.SchemaException.ensure(isDefine());
      return (string) value;
    }

    /// <summary>
    /// Throws for any variant outside 0 to 2; matchUnpack additionally reads the define payload
    /// through asDefine.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isDefault() && !isDefine()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isDefault()) {
      } else if (isDefine()) {
        asDefine();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isDefault()) {
        name = "default";
      } else if (isDefine()) {
        name = new java.lang.StringBuffer().append("define(").append(asDefine()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(BreakSymbolFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when the variants match and the payloads are either both null or equal under Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is BreakSymbolFormat && eq((BreakSymbolFormat) obj);
    }

    /// <summary>
    /// The seed depends only on variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2 gives
    /// 2*(-77)+1601 = 1447. define XORs in its string hash, and the payload-free cases XOR in
    /// TYPE_HASH. A zero result is replaced by TYPE_HASH so the lazy cache stays valid.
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

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new BreakSymbolFormat.ChoiceTraverser(this);
    }

    public static BreakSymbolFormat.Constr constructor() {
      return new BreakSymbolFormat.Constr();
    }

    public class Constr {
      /// <summary>
      /// Selected variant index, which stays -1 until a variant name is given.
      /// </summary>
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr defineConstr;

      private elmevio.fileformat.types.document.BreakSymbolFormat resultOrNull;

      public Constr() {
        chosen = -1;
        defineConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new BreakSymbolFormat.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the result created by ChoiceConstr.done; errN is applied first, so a call before
      /// done goes through that check.
      /// </summary>
      public virtual BreakSymbolFormat dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.BreakSymbolFormat.Constr owner;

        /// <summary>
        /// Only define carries data, so it is the only name accepted here. The returned simple
        /// constructor supplies the string that becomes the payload in done.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "define")) {
            owner.chosen = 2;
            owner.defineConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.defineConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Names for the payload-free cases. Any other name, or choosing a second variant, fails.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "default")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result from chosen and reads the define string only at this point. done with
        /// no variant chosen throws, and a second done fails the first check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.BreakSymbolFormat.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.BreakSymbolFormat.createDefault();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.BreakSymbolFormat.createDefine(owner.defineConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(BreakSymbolFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.BreakSymbolFormat obj;

      /// <summary>
      /// The payload-free cases have no value, so they report null; define gets a wrapper that
      /// reads the string when asked.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNone()) {
          value = null;
        } else if (obj.isDefault()) {
          value = null;
        } else if (obj.isDefine()) {
          value = new BreakSymbolFormat.ChoiceTraverser.DefineTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names match the ones ChoiceConstr accepts, so a traversed instance can be rebuilt
      /// from them.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isDefault()) {
          name = "default";
        } else if (obj.isDefine()) {
          name = "define";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(BreakSymbolFormat obj) {
        this.obj = obj;
      }

      public class DefineTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.BreakSymbolFormat.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asDefine());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DefineTraverser(BreakSymbolFormat.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
