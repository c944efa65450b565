/*
 * Represents a tagged error value with six alternatives, held as an int variant (0–5) plus an
 * optional payload object: three alternatives carry a string and three carry none. Instances come
 * from the static create methods, and the payload-free alternatives return shared singletons. The
 * nested Constr and ChoiceConstr build an instance step by step from a label name. ChoiceTraverser
 * exposes an existing instance as a label name plus payload. Both use the same six label strings
 * as the LocalErrorInfo definition in MetaSchemaDatatypes, whose label order matches the variant
 * numbers here.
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
  public class LocalErrorInfo : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from MetaSchemaDatatypes.SCHEMA, so the first use of this
    /// class also forces that whole schema to be built.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "LocalErrorInfo";

    static LocalErrorInfo() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    /// <summary>
    /// Mixed into the hash of payload-free variants, and used as the fallback whenever the computed
    /// hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 1997511627;

    /// <summary>
    /// Lazily computed hash cache; 0 means not yet computed, which is why GetHashCode never stores
    /// 0 here.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared instances for the three payload-free variants, created by field initializers; the
    /// matching create methods return these instead of allocating.
    /// </summary>
    private static readonly LocalErrorInfo CONST_FOLIOONLYINSIDEPAGEHF = new LocalErrorInfo(3);

    private static readonly LocalErrorInfo CONST_FOLIOBEFOREPAGEONLYINSIDEPAGEH = new LocalErrorInfo(4);

    private static readonly LocalErrorInfo CONST_FOLIOONLYFORNUMBEREXPR = new LocalErrorInfo(5);

    /// <summary>
    /// Selects the alternative: 0 wordyValueTooBig, 1 wordyExpectNumber, 2 folioExpectNumber, 3
    /// folioOnlyInsidePageHF, 4 folioBeforePageOnlyInsidePageH, 5 folioOnlyForNumberExpr.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private LocalErrorInfo(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload constructor; value != null is passed to SchemaException.ensure before anything is
    /// stored.
    /// </summary>
    private LocalErrorInfo(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Wraps the given string as variant 0; each call allocates a new instance, so comparisons must
    /// use Equals or eq rather than reference identity.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createWordyValueTooBig(string value) {
      return new LocalErrorInfo(0, value);
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createWordyExpectNumber(string value) {
      return new LocalErrorInfo(1, value);
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createFolioExpectNumber(string value) {
      return new LocalErrorInfo(2, value);
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createFolioOnlyInsidePageHF() {
      return CONST_FOLIOONLYINSIDEPAGEHF;
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createFolioBeforePageOnlyInsidePageH() {
      return CONST_FOLIOBEFOREPAGEONLYINSIDEPAGEH;
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createFolioOnlyForNumberExpr() {
      return CONST_FOLIOONLYFORNUMBEREXPR;
    }

    public virtual bool isWordyValueTooBig() {
      return variant == 0;
    }

    /// <summary>
    /// Passes the variant check to ensure before casting the payload to string; the accessors for
    /// variants 1 and 2 follow the same pattern.
    /// </summary>
    public virtual string asWordyValueTooBig() {
      schema.runtime.err.SchemaException.ensure(isWordyValueTooBig());
      return (string) value;
    }

    public virtual bool isWordyExpectNumber() {
      return variant == 1;
    }

    public virtual string asWordyExpectNumber() {
      schema.runtime.err.SchemaException.ensure(isWordyExpectNumber());
      return (string) value;
    }

    public virtual bool isFolioExpectNumber() {
      return variant == 2;
    }

    public virtual string asFolioExpectNumber() {
      schema.runtime.err.SchemaException.ensure(isFolioExpectNumber());
      return (string) value;
    }

    public virtual bool isFolioOnlyInsidePageHF() {
      return variant == 3;
    }

    public virtual bool isFolioBeforePageOnlyInsidePageH() {
      return variant == 4;
    }

    public virtual bool isFolioOnlyForNumberExpr() {
      return variant == 5;
    }

    /// <summary>
    /// Checks only that the variant is one of the six known ones and reads no payload; for any
    /// other variant, this is passed to ocean.common.Err.errM and the result is thrown.
    /// </summary>
    public virtual void match() {
      if (!isWordyValueTooBig() && !isWordyExpectNumber() && !isFolioExpectNumber() && !isFolioOnlyInsidePageHF() && !isFolioBeforePageOnlyInsidePageH() && !isFolioOnlyForNumberExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but for variants 0–2 it also calls the payload accessor, so the variant check
    /// inside each as-method runs too; variants 3–5 fall through empty branches.
    /// </summary>
    public virtual void matchUnpack() {
      if (isWordyValueTooBig()) {
        asWordyValueTooBig();
      } else if (isWordyExpectNumber()) {
        asWordyExpectNumber();
      } else if (isFolioExpectNumber()) {
        asFolioExpectNumber();
      } else if (isFolioOnlyInsidePageHF()) {
      } else if (isFolioBeforePageOnlyInsidePageH()) {
      } else if (isFolioOnlyForNumberExpr()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives the label name, with the payload in parentheses for variants 0–2; for example, variant
    /// 1 with payload "x" yields wordyExpectNumber(x). Any variant outside 0–5 reaches the final
    /// else and throws.
    /// </summary>
    public override string ToString() {
      string name;
      if (isWordyValueTooBig()) {
        name = new java.lang.StringBuffer().append("wordyValueTooBig(").append(asWordyValueTooBig()).append(")").ToString();
      } else if (isWordyExpectNumber()) {
        name = new java.lang.StringBuffer().append("wordyExpectNumber(").append(asWordyExpectNumber()).append(")").ToString();
      } else if (isFolioExpectNumber()) {
        name = new java.lang.StringBuffer().append("folioExpectNumber(").append(asFolioExpectNumber()).append(")").ToString();
      } else if (isFolioOnlyInsidePageHF()) {
        name = "folioOnlyInsidePageHF";
      } else if (isFolioBeforePageOnlyInsidePageH()) {
        name = "folioBeforePageOnlyInsidePageH";
      } else if (isFolioOnlyForNumberExpr()) {
        name = "folioOnlyForNumberExpr";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Two values are equal when their variants match and their payloads are both null or equal by
    /// Equals. The reference check short-circuits the shared singletons. Two
    /// createWordyValueTooBig("a") results are equal even though they are distinct objects.
    /// </summary>
    public virtual bool eq(LocalErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is LocalErrorInfo && eq((LocalErrorInfo) obj);
    }

    /// <summary>
    /// Computed once and then cached. It starts from variant*(variant-79)+1601, then XORs in the
    /// string payload's StringImpl hash or, when there is no payload, TYPE_HASH. A zero result is
    /// replaced by TYPE_HASH so the cache test stays meaningful. Example: variant 3 gives
    /// 3*(3-79)+1601 = -228+1601 = 1373, and the stored hash is 1373 ^ TYPE_HASH.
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
      return new LocalErrorInfo.ChoiceTraverser(this);
    }

    public static LocalErrorInfo.Constr constructor() {
      return new LocalErrorInfo.Constr();
    }

    /// <summary>
    /// Builder for a LocalErrorInfo. Pick exactly one label through the ChoiceConstr returned by
    /// asUntyped, call done on it, then call dispose to get the result. chosen stays -1 until a
    /// label is picked, and only the SimpleConstr field for a picked payload label is ever filled.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr wordyValueTooBigConstr;

      private schema.runtime.accessors.constructors.SimpleConstr wordyExpectNumberConstr;

      private schema.runtime.accessors.constructors.SimpleConstr folioExpectNumberConstr;

      private elmevio.odl.intf.types.datatypes.LocalErrorInfo resultOrNull;

      public Constr() {
        chosen = -1;
        wordyValueTooBigConstr = null;
        wordyExpectNumberConstr = null;
        folioExpectNumberConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// Every wrapper shares this Constr's state, so a label picked or done called through any of
      /// them affects the same builder.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new LocalErrorInfo.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value produced by ChoiceConstr.done; before done has run, resultOrNull is
      /// still null, and that null is what goes to SchemaException.errN.
      /// </summary>
      public virtual LocalErrorInfo dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.datatypes.LocalErrorInfo.Constr owner;

        /// <summary>
        /// Handles the three string-payload labels and returns a fresh SimpleConstr that the caller
        /// fills with the payload. ensure(chosen == -1) rejects a second pick, and a payload-free
        /// or unknown label name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "wordyValueTooBig")) {
            owner.chosen = 0;
            owner.wordyValueTooBigConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.wordyValueTooBigConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "wordyExpectNumber")) {
            owner.chosen = 1;
            owner.wordyExpectNumberConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.wordyExpectNumberConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "folioExpectNumber")) {
            owner.chosen = 2;
            owner.folioExpectNumberConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.folioExpectNumberConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Handles the three payload-free labels; a payload label name here throws, as does any
        /// second pick.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "folioOnlyInsidePageHF")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "folioBeforePageOnlyInsidePageH")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "folioOnlyForNumberExpr")) {
            owner.chosen = 5;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result from chosen. For 0–2 it disposes the SimpleConstr handed out earlier
        /// and reads its value as a string, so that SimpleConstr must already be filled. The ensure
        /// makes done a one-time call, and chosen still at -1 lands in default and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.LocalErrorInfo.createWordyValueTooBig(owner.wordyValueTooBigConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.LocalErrorInfo.createWordyExpectNumber(owner.wordyExpectNumberConstr.dispose().asString());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.LocalErrorInfo.createFolioExpectNumber(owner.folioExpectNumberConstr.dispose().asString());
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.LocalErrorInfo.createFolioOnlyInsidePageHF();
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.LocalErrorInfo.createFolioBeforePageOnlyInsidePageH();
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.LocalErrorInfo.createFolioOnlyForNumberExpr();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(LocalErrorInfo.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one LocalErrorInfo: its label name and, for payload variants, a nested
    /// traverser that yields the string.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.datatypes.LocalErrorInfo obj;

      /// <summary>
      /// Returns a simple-value traverser for variants 0–2 and null for 3–5, which carry no value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isWordyValueTooBig()) {
          value = new LocalErrorInfo.ChoiceTraverser.WordyValueTooBigTraverser(this);
        } else if (obj.isWordyExpectNumber()) {
          value = new LocalErrorInfo.ChoiceTraverser.WordyExpectNumberTraverser(this);
        } else if (obj.isFolioExpectNumber()) {
          value = new LocalErrorInfo.ChoiceTraverser.FolioExpectNumberTraverser(this);
        } else if (obj.isFolioOnlyInsidePageHF()) {
          value = null;
        } else if (obj.isFolioBeforePageOnlyInsidePageH()) {
          value = null;
        } else if (obj.isFolioOnlyForNumberExpr()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names match the strings that ChoiceConstr accepts, so a name read here can be passed
      /// to typedVariantConstr or untypedVariantConstr to rebuild an equal value.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isWordyValueTooBig()) {
          name = "wordyValueTooBig";
        } else if (obj.isWordyExpectNumber()) {
          name = "wordyExpectNumber";
        } else if (obj.isFolioExpectNumber()) {
          name = "folioExpectNumber";
        } else if (obj.isFolioOnlyInsidePageHF()) {
          name = "folioOnlyInsidePageHF";
        } else if (obj.isFolioBeforePageOnlyInsidePageH()) {
          name = "folioBeforePageOnlyInsidePageH";
        } else if (obj.isFolioOnlyForNumberExpr()) {
          name = "folioOnlyForNumberExpr";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(LocalErrorInfo obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the variant-0 payload as a string SimpleVal, rechecking the variant through
      /// asWordyValueTooBig on each call; the other two nested traversers do the same for variants
      /// 1 and 2.
      /// </summary>
      public class WordyValueTooBigTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.LocalErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asWordyValueTooBig());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public WordyValueTooBigTraverser(LocalErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class WordyExpectNumberTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.LocalErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asWordyExpectNumber());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public WordyExpectNumberTraverser(LocalErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class FolioExpectNumberTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.LocalErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asFolioExpectNumber());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public FolioExpectNumberTraverser(LocalErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
