/*
 * Represents the operator of a binary expression as a tagged value: an integer variant from 0 to
 * 13, plus a payload for three variants, cmp (a CmpExprKind), dateDiff and dateAdd (a DatePart).
 * Payload-free variants are shared static instances returned by the create methods, while payload
 * variants get a new instance on each call, so comparisons must go through eq or Equals, not
 * references. Constr rebuilds a value from a variant name chosen once, and ChoiceTraverser reports
 * the same names and payloads. The is methods, the as methods, ToString and the traverser all test
 * the variant in the same order.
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
  public class BinaryExprKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "BinaryExprKind";

    static BinaryExprKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed mixed into the hash of payload-free variants, also used when a computed hash would be
    /// 0.
    /// </summary>
    private const int TYPE_HASH = 907743850;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// One shared instance per payload-free variant, so createAdd and the others allocate nothing.
    /// </summary>
    private static readonly BinaryExprKind CONST_ADD = new BinaryExprKind(0);

    private static readonly BinaryExprKind CONST_SUB = new BinaryExprKind(1);

    private static readonly BinaryExprKind CONST_MUL = new BinaryExprKind(2);

    private static readonly BinaryExprKind CONST_DIV = new BinaryExprKind(3);

    private static readonly BinaryExprKind CONST_AND = new BinaryExprKind(4);

    private static readonly BinaryExprKind CONST_OR = new BinaryExprKind(5);

    private static readonly BinaryExprKind CONST_NVL = new BinaryExprKind(6);

    /// <summary>
    /// Numbering skips 7, which is cmp and carries a payload, so there is no shared constant for
    /// it. 11 and 12 are skipped for the same reason.
    /// </summary>
    private static readonly BinaryExprKind CONST_STRPREFIX = new BinaryExprKind(8);

    private static readonly BinaryExprKind CONST_STRSUFFIX = new BinaryExprKind(9);

    private static readonly BinaryExprKind CONST_STRPOS = new BinaryExprKind(10);

    private static readonly BinaryExprKind CONST_STRCAT = new BinaryExprKind(13);

    /// <summary>
    /// Tag that every is method tests. Only the numbers 0 to 13 are produced by the factories and
    /// by Constr.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for cmp, dateDiff and dateAdd, and null for every other variant.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Constructor for payload-free variants; it is used only by the static constants.
    /// </summary>
    private BinaryExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Constructor for payload variants. The payload is checked for non-null before any field is
    /// set.
    /// </summary>
    private BinaryExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createAdd() {
      return CONST_ADD;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createSub() {
      return CONST_SUB;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createMul() {
      return CONST_MUL;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createDiv() {
      return CONST_DIV;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createAnd() {
      return CONST_AND;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createOr() {
      return CONST_OR;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createNvl() {
      return CONST_NVL;
    }

    /// <summary>
    /// Allocates a new instance each time, with variant 7 and the given CmpExprKind.
    /// </summary>
    public static elmevio.fileformat.types.query.BinaryExprKind createCmp(elmevio.fileformat.types.query.CmpExprKind value) {
      return new BinaryExprKind(7, value);
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createStrPrefix() {
      return CONST_STRPREFIX;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createStrSuffix() {
      return CONST_STRSUFFIX;
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createStrPos() {
      return CONST_STRPOS;
    }

    /// <summary>
    /// dateDiff (11) and dateAdd (12) both carry a DatePart and differ only in the tag, so the same
    /// DatePart under the two factories gives unequal values.
    /// </summary>
    public static elmevio.fileformat.types.query.BinaryExprKind createDateDiff(elmevio.fileformat.types.query.DatePart value) {
      return new BinaryExprKind(11, value);
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createDateAdd(elmevio.fileformat.types.query.DatePart value) {
      return new BinaryExprKind(12, value);
    }

    public static elmevio.fileformat.types.query.BinaryExprKind createStrCat() {
      return CONST_STRCAT;
    }

    public virtual bool isAdd() {
      return variant == 0;
    }

    public virtual bool isSub() {
      return variant == 1;
    }

    public virtual bool isMul() {
      return variant == 2;
    }

    public virtual bool isDiv() {
      return variant == 3;
    }

    public virtual bool isAnd() {
      return variant == 4;
    }

    public virtual bool isOr() {
      return variant == 5;
    }

    public virtual bool isNvl() {
      return variant == 6;
    }

    public virtual bool isCmp() {
      return variant == 7;
    }

    /// <summary>
    /// Valid only for variant 7; other variants are rejected before the cast.
    /// </summary>
    public virtual elmevio.fileformat.types.query.CmpExprKind asCmp() {
      schema.runtime.err.SchemaException.ensure(isCmp());
      return (elmevio.fileformat.types.query.CmpExprKind) value;
    }

    public virtual bool isStrPrefix() {
      return variant == 8;
    }

    public virtual bool isStrSuffix() {
      return variant == 9;
    }

    public virtual bool isStrPos() {
      return variant == 10;
    }

    public virtual bool isDateDiff() {
      return variant == 11;
    }

    public virtual elmevio.fileformat.types.query.DatePart asDateDiff() {
      schema.runtime.err.SchemaException.ensure(isDateDiff());
      return (elmevio.fileformat.types.query.DatePart) value;
    }

    public virtual bool isDateAdd() {
      return variant == 12;
    }

    public virtual elmevio.fileformat.types.query.DatePart asDateAdd() {
      schema.runtime.err.SchemaException.ensure(isDateAdd());
      return (elmevio.fileformat.types.query.DatePart) value;
    }

    public virtual bool isStrCat() {
      return variant == 13;
    }

    /// <summary>
    /// Passes for any variant from 0 to 13 and otherwise throws the exception that
    /// ocean.common.Err.errM builds from this value.
    /// </summary>
    public virtual void match() {
      if (!isAdd() && !isSub() && !isMul() && !isDiv() && !isAnd() && !isOr() && !isNvl() && !isCmp() && !isStrPrefix() && !isStrSuffix() && !isStrPos() && !isDateDiff() && !isDateAdd() && !isStrCat()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Same check as match, but it also reads the payload of cmp, dateDiff and dateAdd, so a
    /// payload of the wrong type fails here at the cast.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAdd()) {
      } else if (isSub()) {
      } else if (isMul()) {
      } else if (isDiv()) {
      } else if (isAnd()) {
      } else if (isOr()) {
      } else if (isNvl()) {
      } else if (isCmp()) {
        asCmp();
      } else if (isStrPrefix()) {
      } else if (isStrSuffix()) {
      } else if (isStrPos()) {
      } else if (isDateDiff()) {
        asDateDiff();
      } else if (isDateAdd()) {
        asDateAdd();
      } else if (isStrCat()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload-free variants print their plain name, for example "add". Payload variants wrap the
    /// payload's text, for example "cmp(...)".
    /// </summary>
    public override string ToString() {
      string name;
      if (isAdd()) {
        name = "add";
      } else if (isSub()) {
        name = "sub";
      } else if (isMul()) {
        name = "mul";
      } else if (isDiv()) {
        name = "div";
      } else if (isAnd()) {
        name = "and";
      } else if (isOr()) {
        name = "or";
      } else if (isNvl()) {
        name = "nvl";
      } else if (isCmp()) {
        name = new java.lang.StringBuffer().append("cmp(").append((object) asCmp()).append(")").ToString();
      } else if (isStrPrefix()) {
        name = "strPrefix";
      } else if (isStrSuffix()) {
        name = "strSuffix";
      } else if (isStrPos()) {
        name = "strPos";
      } else if (isDateDiff()) {
        name = new java.lang.StringBuffer().append("dateDiff(").append((object) asDateDiff()).append(")").ToString();
      } else if (isDateAdd()) {
        name = new java.lang.StringBuffer().append("dateAdd(").append((object) asDateAdd()).append(")").ToString();
      } else if (isStrCat()) {
        name = "strCat";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Shared constants meet the reference check at once. Payload variants need an equal tag and
    /// payloads that are equal by their own Equals, and a variant without a payload has a null
    /// value on both sides.
    /// </summary>
    public virtual bool eq(BinaryExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is BinaryExprKind && eq((BinaryExprKind) obj);
    }

    /// <summary>
    /// Example for add: 0 * (0 - 79) + 1601 = 1601, which is then XOR-ed with TYPE_HASH because
    /// there is no payload. For cmp the start is 7 * (7 - 79) + 1601 = 1097, XOR-ed with the
    /// payload's hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // A string payload is hashed with StringImpl.hashCode, and any other payload with its
          // own GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so the cache never holds the "not computed"
        // marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reports this value as a variant, so the runtime uses schemaVariantTrav to read it.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new BinaryExprKind.ChoiceTraverser(this);
    }

    public static BinaryExprKind.Constr constructor() {
      return new BinaryExprKind.Constr();
    }

    /// <summary>
    /// Builder for one value. The caller picks the variant by name through ChoiceConstr, fills a
    /// payload sub-constructor if the variant has one, calls done, and then calls dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Chosen variant number, or -1 while no name has been given. Both naming methods require -1,
      /// so a variant can be chosen only once.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Sub-constructor for the cmp payload, set only when "cmp" is chosen. The two DatePart slots
      /// work the same for dateDiff and dateAdd.
      /// </summary>
      private elmevio.fileformat.types.query.CmpExprKind.Constr cmpConstr;

      private elmevio.fileformat.types.query.DatePart.Constr dateDiffConstr;

      private elmevio.fileformat.types.query.DatePart.Constr dateAddConstr;

      /// <summary>
      /// Finished value, set by done. It stays null until then, which both dispose and a second
      /// done check.
      /// </summary>
      private elmevio.fileformat.types.query.BinaryExprKind resultOrNull;

      public Constr() {
        chosen = -1;
        cmpConstr = null;
        dateDiffConstr = null;
        dateAddConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new BinaryExprKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Rejects the call if done has not produced a result.
      /// </summary>
      public virtual BinaryExprKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.BinaryExprKind.Constr owner;

        /// <summary>
        /// Accepts only the three payload variants and returns a sub-constructor for the payload.
        /// Example: "dateAdd" sets chosen to 12 and returns a new DatePart constructor, which done
        /// later disposes. A payload-free name such as "add" is refused here.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "cmp")) {
            owner.chosen = 7;
            owner.cmpConstr = elmevio.fileformat.types.query.CmpExprKind.constructor();
            result = owner.cmpConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dateDiff")) {
            owner.chosen = 11;
            owner.dateDiffConstr = elmevio.fileformat.types.query.DatePart.constructor();
            result = owner.dateDiffConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dateAdd")) {
            owner.chosen = 12;
            owner.dateAddConstr = elmevio.fileformat.types.query.DatePart.constructor();
            result = owner.dateAddConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only the eleven payload-free names and just records the variant number. A
        /// payload name such as "cmp" is refused here, since it needs typedVariantConstr.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "add")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sub")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "mul")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "div")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "and")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "or")) {
            owner.chosen = 5;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "nvl")) {
            owner.chosen = 6;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "strPrefix")) {
            owner.chosen = 8;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "strSuffix")) {
            owner.chosen = 9;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "strPos")) {
            owner.chosen = 10;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "strCat")) {
            owner.chosen = 13;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Refuses a second call. It then builds the result from chosen, disposing the payload
        /// sub-constructor for 7, 11 and 12.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createAdd();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createSub();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createMul();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createDiv();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createAnd();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createOr();
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createNvl();
              break;
            case 7 :
              // cmpConstr is set only when "cmp" was chosen through typedVariantConstr, and chosen
              // can only reach 7 on that path.
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createCmp(owner.cmpConstr.dispose());
              break;
            case 8 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createStrPrefix();
              break;
            case 9 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createStrSuffix();
              break;
            case 10 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createStrPos();
              break;
            case 11 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createDateDiff(owner.dateDiffConstr.dispose());
              break;
            case 12 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createDateAdd(owner.dateAddConstr.dispose());
              break;
            case 13 :
              owner.resultOrNull = elmevio.fileformat.types.query.BinaryExprKind.createStrCat();
              break;
            // Reached when no variant was chosen (chosen is still -1).
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(BinaryExprKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one value for the traversal runtime. Its variant names are the same
    /// strings that ChoiceConstr accepts, so a value walked here can be rebuilt from the reported
    /// name and payload.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.BinaryExprKind obj;

      /// <summary>
      /// Returns the payload for cmp, dateDiff and dateAdd, and null for every variant that has
      /// none.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isAdd()) {
          value = null;
        } else if (obj.isSub()) {
          value = null;
        } else if (obj.isMul()) {
          value = null;
        } else if (obj.isDiv()) {
          value = null;
        } else if (obj.isAnd()) {
          value = null;
        } else if (obj.isOr()) {
          value = null;
        } else if (obj.isNvl()) {
          value = null;
        } else if (obj.isCmp()) {
          value = obj.asCmp();
        } else if (obj.isStrPrefix()) {
          value = null;
        } else if (obj.isStrSuffix()) {
          value = null;
        } else if (obj.isStrPos()) {
          value = null;
        } else if (obj.isDateDiff()) {
          value = obj.asDateDiff();
        } else if (obj.isDateAdd()) {
          value = obj.asDateAdd();
        } else if (obj.isStrCat()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Plain names without payload text, unlike ToString, which prints "cmp(...)" for a cmp value
      /// where this returns "cmp".
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isAdd()) {
          name = "add";
        } else if (obj.isSub()) {
          name = "sub";
        } else if (obj.isMul()) {
          name = "mul";
        } else if (obj.isDiv()) {
          name = "div";
        } else if (obj.isAnd()) {
          name = "and";
        } else if (obj.isOr()) {
          name = "or";
        } else if (obj.isNvl()) {
          name = "nvl";
        } else if (obj.isCmp()) {
          name = "cmp";
        } else if (obj.isStrPrefix()) {
          name = "strPrefix";
        } else if (obj.isStrSuffix()) {
          name = "strSuffix";
        } else if (obj.isStrPos()) {
          name = "strPos";
        } else if (obj.isDateDiff()) {
          name = "dateDiff";
        } else if (obj.isDateAdd()) {
          name = "dateAdd";
        } else if (obj.isStrCat()) {
          name = "strCat";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(BinaryExprKind obj) {
        this.obj = obj;
      }
    }
  }
}
