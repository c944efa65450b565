/*
 * Describes which unary operation a query expression applies, as an immutable tagged value. An int
 * variant from 0 to 10 selects one of eleven cases, and only the datePart case (7) carries a
 * DatePart payload. The create methods return shared singletons for the payload-free cases, while
 * createDatePart builds a new instance on every call. The is* predicates, ToString and
 * ChoiceTraverser all branch on the same variant numbers. The nested Constr rebuilds a value from
 * a variant name: pick a name, fill the DatePart constructor if one was returned, call done, then
 * call dispose.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UnaryExprKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UnaryExprKind";

    /// <summary>
    /// Every type in this set takes the schema object held by MetaSchemaElmevioGrs, so they all
    /// refer to one shared instance.
    /// </summary>
    static UnaryExprKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed that GetHashCode XORs in for payload-free variants; it is also stored in place of a
    /// computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = 1487967576;

    /// <summary>
    /// Lazily cached hash. Zero means not computed yet, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    /// <summary>
    /// These are singletons for the payload-free cases. Their numbers 0–6 and 8–10 must match the
    /// is* predicates and the switch in ChoiceConstr.done. Number 7 has no singleton because
    /// datePart carries a value.
    /// </summary>
    private static readonly UnaryExprKind CONST_NEG = new UnaryExprKind(0);

    private static readonly UnaryExprKind CONST_NOT = new UnaryExprKind(1);

    private static readonly UnaryExprKind CONST_STRLEN = new UnaryExprKind(2);

    private static readonly UnaryExprKind CONST_TOSTRING = new UnaryExprKind(3);

    private static readonly UnaryExprKind CONST_ROUND = new UnaryExprKind(4);

    private static readonly UnaryExprKind CONST_TODECIMAL = new UnaryExprKind(5);

    private static readonly UnaryExprKind CONST_TOINTEGER = new UnaryExprKind(6);

    private static readonly UnaryExprKind CONST_ISNULL = new UnaryExprKind(8);

    private static readonly UnaryExprKind CONST_EXTRACTDATE = new UnaryExprKind(9);

    private static readonly UnaryExprKind CONST_EXTRACTTIME = new UnaryExprKind(10);

    /// <summary>
    /// Case tag from 0 to 10. The predicates, ToString, the traverser and the constructor all
    /// compare against these literal numbers, so renumbering means changing all of them together.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Holds the payload for datePart (7) only; it is null for every other case.
    /// </summary>
    private readonly object value;

    private UnaryExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Only createDatePart calls this constructor. The ensure check keeps the rule that the
    /// payload-bearing case never has a null value.
    /// </summary>
    private UnaryExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Returns the shared instance, so two neg results are the same reference and eq succeeds on
    /// its identity check.
    /// </summary>
    public static elmevio.fileformat.types.query.UnaryExprKind createNeg() {
      return CONST_NEG;
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createNot() {
      return CONST_NOT;
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createStrLen() {
      return CONST_STRLEN;
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createToString() {
      return CONST_TOSTRING;
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createRound() {
      return CONST_ROUND;
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createToDecimal() {
      return CONST_TODECIMAL;
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createToInteger() {
      return CONST_TOINTEGER;
    }

    /// <summary>
    /// Allocates a new instance on each call, so two datePart values are equal only when their
    /// DatePart payloads are Equals.
    /// </summary>
    public static elmevio.fileformat.types.query.UnaryExprKind createDatePart(elmevio.fileformat.types.query.DatePart value) {
      return new UnaryExprKind(7, value);
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createIsNull() {
      return CONST_ISNULL;
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createExtractDate() {
      return CONST_EXTRACTDATE;
    }

    public static elmevio.fileformat.types.query.UnaryExprKind createExtractTime() {
      return CONST_EXTRACTTIME;
    }

    public virtual bool isNeg() {
      return variant == 0;
    }

    public virtual bool isNot() {
      return variant == 1;
    }

    public virtual bool isStrLen() {
      return variant == 2;
    }

    public virtual bool isToString() {
      return variant == 3;
    }

    public virtual bool isRound() {
      return variant == 4;
    }

    public virtual bool isToDecimal() {
      return variant == 5;
    }

    public virtual bool isToInteger() {
      return variant == 6;
    }

    public virtual bool isDatePart() {
      return variant == 7;
    }

    /// <summary>
    /// Test isDatePart before calling this. For any other variant the ensure check fails rather
    /// than returning the null payload.
    /// </summary>
    public virtual elmevio.fileformat.types.query.DatePart asDatePart() {
      schema.runtime.err.SchemaException.ensure(isDatePart());
      return (elmevio.fileformat.types.query.DatePart) value;
    }

    public virtual bool isIsNull() {
      return variant == 8;
    }

    public virtual bool isExtractDate() {
      return variant == 9;
    }

    public virtual bool isExtractTime() {
      return variant == 10;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is outside 0 to 10. Instances built by the
    /// factories always pass, because the constructors are private.
    /// </summary>
    public virtual void match() {
      if (!isNeg() && !isNot() && !isStrLen() && !isToString() && !isRound() && !isToDecimal() && !isToInteger() && !isDatePart() && !isIsNull() && !isExtractDate() && !isExtractTime()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Tests the cases in declaration order and calls asDatePart for case 7, so its ensure check
    /// also runs. A variant outside the eleven cases throws.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNeg()) {
      } else if (isNot()) {
      } else if (isStrLen()) {
      } else if (isToString()) {
      } else if (isRound()) {
      } else if (isToDecimal()) {
      } else if (isToInteger()) {
      } else if (isDatePart()) {
        asDatePart();
      } else if (isIsNull()) {
      } else if (isExtractDate()) {
      } else if (isExtractTime()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNeg()) {
        name = "neg";
      } else if (isNot()) {
        name = "not";
      } else if (isStrLen()) {
        name = "strLen";
      } else if (isToString()) {
        name = "toString";
      } else if (isRound()) {
        name = "round";
      } else if (isToDecimal()) {
        name = "toDecimal";
      } else if (isToInteger()) {
        name = "toInteger";
      } else if (isDatePart()) {
        // Only datePart includes its payload in the text. A payload that prints as X yields
        // datePart(X).
        name = new java.lang.StringBuffer().append("datePart(").append((object) asDatePart()).append(")").ToString();
      } else if (isIsNull()) {
        name = "isNull";
      } else if (isExtractDate()) {
        name = "extractDate";
      } else if (isExtractTime()) {
        name = "extractTime";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Two values are equal when their variants match and their payloads are either both null or
    /// Equals. Singletons pass on the reference check, while two createDatePart results go on to
    /// compare payloads.
    /// </summary>
    public virtual bool eq(UnaryExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is UnaryExprKind && eq((UnaryExprKind) obj);
    }

    /// <summary>
    /// Example: neg (variant 0) gives 0*(0-79)+1601 = 1601, then XORs TYPE_HASH because it has no
    /// payload. datePart (7) gives 7*(7-79)+1601 = -504+1601 = 1097, then XORs the payload's hash
    /// instead.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero marks an empty cache, so a computed zero is replaced by TYPE_HASH; otherwise the
        // value would be recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Each call wraps this value in a new ChoiceTraverser, which exposes the variant name and
    /// payload to generic schema code.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new UnaryExprKind.ChoiceTraverser(this);
    }

    public static UnaryExprKind.Constr constructor() {
      return new UnaryExprKind.Constr();
    }

    /// <summary>
    /// Builds a UnaryExprKind in steps. chosen starts at -1 (nothing picked), ChoiceConstr sets it
    /// to a variant number when a name is chosen, and done turns it into resultOrNull.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.query.DatePart.Constr datePartConstr;

      private elmevio.fileformat.types.query.UnaryExprKind resultOrNull;

      public Constr() {
        chosen = -1;
        datePartConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UnaryExprKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value that ChoiceConstr.done stored. If done has not run, resultOrNull is
      /// still null when it reaches the errN check.
      /// </summary>
      public virtual UnaryExprKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.UnaryExprKind.Constr owner;

        /// <summary>
        /// datePart is the only case with a payload, so it is the only name accepted here. It
        /// creates a nested DatePart constructor that the caller must fill before done. The ensure
        /// check on chosen blocks picking a second variant.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "datePart")) {
            owner.chosen = 7;
            owner.datePartConstr = elmevio.fileformat.types.query.DatePart.constructor();
            result = owner.datePartConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Maps the ten payload-free names to their variant numbers. datePart, an unknown name, or
        /// a second choice all throw.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "neg")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "not")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "strLen")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "toString")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "round")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "toDecimal")) {
            owner.chosen = 5;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "toInteger")) {
            owner.chosen = 6;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "isNull")) {
            owner.chosen = 8;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "extractDate")) {
            owner.chosen = 9;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "extractTime")) {
            owner.chosen = 10;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result from chosen: singletons for the payload-free cases, and for case 7 the
        /// disposed nested DatePart constructor. If nothing was chosen (-1), the default branch
        /// throws. The first ensure stops done from running twice.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createNeg();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createNot();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createStrLen();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createToString();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createRound();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createToDecimal();
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createToInteger();
              break;
            case 7 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createDatePart(owner.datePartConstr.dispose());
              break;
            case 8 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createIsNull();
              break;
            case 9 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createExtractDate();
              break;
            case 10 :
              owner.resultOrNull = elmevio.fileformat.types.query.UnaryExprKind.createExtractTime();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(UnaryExprKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view for generic traversal. getVariantName returns the same names that
    /// ChoiceConstr accepts, so a walked value can be rebuilt through Constr.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.UnaryExprKind obj;

      /// <summary>
      /// Returns the DatePart payload for datePart and null for every other case, so check the
      /// variant name before expecting a value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNeg()) {
          value = null;
        } else if (obj.isNot()) {
          value = null;
        } else if (obj.isStrLen()) {
          value = null;
        } else if (obj.isToString()) {
          value = null;
        } else if (obj.isRound()) {
          value = null;
        } else if (obj.isToDecimal()) {
          value = null;
        } else if (obj.isToInteger()) {
          value = null;
        } else if (obj.isDatePart()) {
          value = obj.asDatePart();
        } else if (obj.isIsNull()) {
          value = null;
        } else if (obj.isExtractDate()) {
          value = null;
        } else if (obj.isExtractTime()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNeg()) {
          name = "neg";
        } else if (obj.isNot()) {
          name = "not";
        } else if (obj.isStrLen()) {
          name = "strLen";
        } else if (obj.isToString()) {
          name = "toString";
        } else if (obj.isRound()) {
          name = "round";
        } else if (obj.isToDecimal()) {
          name = "toDecimal";
        } else if (obj.isToInteger()) {
          name = "toInteger";
        } else if (obj.isDatePart()) {
          name = "datePart";
        } else if (obj.isIsNull()) {
          name = "isNull";
        } else if (obj.isExtractDate()) {
          name = "extractDate";
        } else if (obj.isExtractTime()) {
          name = "extractTime";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(UnaryExprKind obj) {
        this.obj = obj;
      }
    }
  }
}
