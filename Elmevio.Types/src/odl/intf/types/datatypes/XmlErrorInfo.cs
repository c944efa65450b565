/*
 * Models one of twelve error kinds as a tagged value. The variant field holds a tag from 0 to 11;
 * tags 1, 2, 5, 6 and 11 also carry a non-null string, and the other seven kinds are shared
 * instances created once. Factory methods create each kind, is-methods test the tag, and
 * as-methods return the string after checking the tag. ChoiceTraverser exposes the kind and its
 * string by name to the schema runtime, and Constr with its ChoiceConstr view rebuilds an instance
 * from those same names, so the two round-trip.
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
  public class XmlErrorInfo : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XmlErrorInfo";

    static XmlErrorInfo() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = -1535232865;

    /// <summary>
    /// Cached hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Each payload-free kind is a single shared instance, so its factory returns the same object
    /// every time and eq succeeds on reference identity.
    /// </summary>
    private static readonly XmlErrorInfo CONST_DATAKINDMISMATCH = new XmlErrorInfo(0);

    private static readonly XmlErrorInfo CONST_NODATAFORITER = new XmlErrorInfo(3);

    private static readonly XmlErrorInfo CONST_INCORRECTUSERRELATION = new XmlErrorInfo(4);

    private static readonly XmlErrorInfo CONST_DIVBYZERO = new XmlErrorInfo(7);

    private static readonly XmlErrorInfo CONST_NOHIERARCHYSUPPORTED = new XmlErrorInfo(8);

    private static readonly XmlErrorInfo CONST_NULLARGUMENT = new XmlErrorInfo(9);

    private static readonly XmlErrorInfo CONST_USERFUNCTIONNOTALLOWED = new XmlErrorInfo(10);

    /// <summary>
    /// Tag selecting the kind. The tag-to-kind mapping set by the factories and is-methods must
    /// stay identical in ChoiceConstr and ChoiceTraverser.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// String payload for tags 1, 2, 5, 6 and 11, and null for every other tag; it is stored as
    /// object and cast back by the as-methods.
    /// </summary>
    private readonly object value;

    private XmlErrorInfo(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Only the payload factories call this constructor, so passing a null string to any of them
    /// fails the ensure check here.
    /// </summary>
    private XmlErrorInfo(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Returns the shared instance instead of allocating a new one.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createDataKindMismatch() {
      return CONST_DATAKINDMISMATCH;
    }

    /// <summary>
    /// Each call allocates a new instance because the payload can differ; instances with equal
    /// payloads still compare equal through eq.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNoDataForRelationshipToEntity(string value) {
      return new XmlErrorInfo(1, value);
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNoDataForEntity(string value) {
      return new XmlErrorInfo(2, value);
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNoDataForIter() {
      return CONST_NODATAFORITER;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createIncorrectUserRelation() {
      return CONST_INCORRECTUSERRELATION;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createIncorrectInteger(string value) {
      return new XmlErrorInfo(5, value);
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createIncorrectDecimal(string value) {
      return new XmlErrorInfo(6, value);
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createDivByZero() {
      return CONST_DIVBYZERO;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNoHierarchySupported() {
      return CONST_NOHIERARCHYSUPPORTED;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNullArgument() {
      return CONST_NULLARGUMENT;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createUserFunctionNotAllowed() {
      return CONST_USERFUNCTIONNOTALLOWED;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createUnsupportedExpression(string value) {
      return new XmlErrorInfo(11, value);
    }

    /// <summary>
    /// Each is-method compares the tag with one fixed number, so exactly one of them is true for
    /// any instance built by this class's constructors.
    /// </summary>
    public virtual bool isDataKindMismatch() {
      return variant == 0;
    }

    public virtual bool isNoDataForRelationshipToEntity() {
      return variant == 1;
    }

    /// <summary>
    /// Each as-method first ensures that the tag matches, so calling it on another kind fails
    /// instead of returning null or a wrong string.
    /// </summary>
    public virtual string asNoDataForRelationshipToEntity() {
      schema.runtime.err.SchemaException.ensure(isNoDataForRelationshipToEntity());
      return (string) value;
    }

    public virtual bool isNoDataForEntity() {
      return variant == 2;
    }

    public virtual string asNoDataForEntity() {
      schema.runtime.err.SchemaException.ensure(isNoDataForEntity());
      return (string) value;
    }

    public virtual bool isNoDataForIter() {
      return variant == 3;
    }

    public virtual bool isIncorrectUserRelation() {
      return variant == 4;
    }

    public virtual bool isIncorrectInteger() {
      return variant == 5;
    }

    public virtual string asIncorrectInteger() {
      schema.runtime.err.SchemaException.ensure(isIncorrectInteger());
      return (string) value;
    }

    public virtual bool isIncorrectDecimal() {
      return variant == 6;
    }

    public virtual string asIncorrectDecimal() {
      schema.runtime.err.SchemaException.ensure(isIncorrectDecimal());
      return (string) value;
    }

    public virtual bool isDivByZero() {
      return variant == 7;
    }

    public virtual bool isNoHierarchySupported() {
      return variant == 8;
    }

    public virtual bool isNullArgument() {
      return variant == 9;
    }

    public virtual bool isUserFunctionNotAllowed() {
      return variant == 10;
    }

    public virtual bool isUnsupportedExpression() {
      return variant == 11;
    }

    public virtual string asUnsupportedExpression() {
      schema.runtime.err.SchemaException.ensure(isUnsupportedExpression());
      return (string) value;
    }

    /// <summary>
    /// Does nothing for any tag from 0 to 11 and throws through ocean.common.Err.errM for any other
    /// tag; the chain of is-tests covers every kind.
    /// </summary>
    public virtual void match() {
      if (!isDataKindMismatch() && !isNoDataForRelationshipToEntity() && !isNoDataForEntity() && !isNoDataForIter() && !isIncorrectUserRelation() && !isIncorrectInteger() && !isIncorrectDecimal() && !isDivByZero() && !isNoHierarchySupported() && !isNullArgument() && !isUserFunctionNotAllowed() && !isUnsupportedExpression()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same kinds in the same order and, for payload kinds, calls the matching as-method
    /// so that its tag check runs; the returned strings are not kept. A tag outside 0 to 11 throws,
    /// as in match.
    /// </summary>
    public virtual void matchUnpack() {
      if (isDataKindMismatch()) {
      } else if (isNoDataForRelationshipToEntity()) {
        asNoDataForRelationshipToEntity();
      } else if (isNoDataForEntity()) {
        asNoDataForEntity();
      } else if (isNoDataForIter()) {
      } else if (isIncorrectUserRelation()) {
      } else if (isIncorrectInteger()) {
        asIncorrectInteger();
      } else if (isIncorrectDecimal()) {
        asIncorrectDecimal();
      } else if (isDivByZero()) {
      } else if (isNoHierarchySupported()) {
      } else if (isNullArgument()) {
      } else if (isUserFunctionNotAllowed()) {
      } else if (isUnsupportedExpression()) {
        asUnsupportedExpression();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload kinds print their name with the string in parentheses; for example,
    /// createIncorrectInteger("12x") prints incorrectInteger(12x). The other kinds print just the
    /// name, such as divByZero.
    /// </summary>
    public override string ToString() {
      string name;
      if (isDataKindMismatch()) {
        name = "dataKindMismatch";
      } else if (isNoDataForRelationshipToEntity()) {
        name = new java.lang.StringBuffer().append("noDataForRelationshipToEntity(").append(asNoDataForRelationshipToEntity()).append(")").ToString();
      } else if (isNoDataForEntity()) {
        name = new java.lang.StringBuffer().append("noDataForEntity(").append(asNoDataForEntity()).append(")").ToString();
      } else if (isNoDataForIter()) {
        name = "noDataForIter";
      } else if (isIncorrectUserRelation()) {
        name = "incorrectUserRelation";
      } else if (isIncorrectInteger()) {
        name = new java.lang.StringBuffer().append("incorrectInteger(").append(asIncorrectInteger()).append(")").ToString();
      } else if (isIncorrectDecimal()) {
        name = new java.lang.StringBuffer().append("incorrectDecimal(").append(asIncorrectDecimal()).append(")").ToString();
      } else if (isDivByZero()) {
        name = "divByZero";
      } else if (isNoHierarchySupported()) {
        name = "noHierarchySupported";
      } else if (isNullArgument()) {
        name = "nullArgument";
      } else if (isUserFunctionNotAllowed()) {
        name = "userFunctionNotAllowed";
      } else if (isUnsupportedExpression()) {
        name = new java.lang.StringBuffer().append("unsupportedExpression(").append(asUnsupportedExpression()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the tags match and the payloads are either both null or equal by Equals. Because
    /// the tag alone decides whether a payload exists, two instances of the same kind never differ
    /// in having one.
    /// </summary>
    public virtual bool eq(XmlErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XmlErrorInfo && eq((XmlErrorInfo) obj);
    }

    /// <summary>
    /// Seeds the hash from the tag as variant * (variant - 79) + 1601, then XORs in the payload's
    /// hash or, without a payload, TYPE_HASH. For example, tag 7 seeds 7 * -72 + 1601 = 1097, and
    /// tag 0 seeds 1601. String payloads hash through StringImpl.hashCode, the same routine
    /// TypedValue uses.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is swapped for TYPE_HASH so that the cache test above treats it as
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reports this object to the schema runtime as a variant, which is then read through a
    /// ChoiceTraverser created on each schemaVariantTrav call.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new XmlErrorInfo.ChoiceTraverser(this);
    }

    public static XmlErrorInfo.Constr constructor() {
      return new XmlErrorInfo.Constr();
    }

    /// <summary>
    /// Builds an XmlErrorInfo from a kind name and, for payload kinds, a string. On the untyped
    /// view, call typedVariantConstr or untypedVariantConstr once, fill the returned string
    /// constructor if there is one, then call done; dispose then returns the result.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Tag chosen so far, -1 until a variant name has been accepted; both naming methods require
      /// -1, so a second choice fails.
      /// </summary>
      private int chosen;

      /// <summary>
      /// One string sub-constructor per payload kind; only the one for the chosen kind is ever set.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr noDataForRelationshipToEntityConstr;

      private schema.runtime.accessors.constructors.SimpleConstr noDataForEntityConstr;

      private schema.runtime.accessors.constructors.SimpleConstr incorrectIntegerConstr;

      private schema.runtime.accessors.constructors.SimpleConstr incorrectDecimalConstr;

      private schema.runtime.accessors.constructors.SimpleConstr unsupportedExpressionConstr;

      /// <summary>
      /// Instance built by done; done refuses to run when this is already set, so the result is
      /// produced once.
      /// </summary>
      private elmevio.odl.intf.types.datatypes.XmlErrorInfo resultOrNull;

      public Constr() {
        chosen = -1;
        noDataForRelationshipToEntityConstr = null;
        noDataForEntityConstr = null;
        incorrectIntegerConstr = null;
        incorrectDecimalConstr = null;
        unsupportedExpressionConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XmlErrorInfo.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the instance stored by done.
      /// </summary>
      public virtual XmlErrorInfo dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.datatypes.XmlErrorInfo.Constr owner;

        /// <summary>
        /// Accepts only the five payload kinds, records the tag and returns a fresh SimpleConstr
        /// for the caller to fill with the string. Any other name throws, including the name of a
        /// payload-free kind.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noDataForRelationshipToEntity")) {
            // Tag 1 here must match isNoDataForRelationshipToEntity and case 1 in done; the same
            // pairing holds for each branch below.
            owner.chosen = 1;
            owner.noDataForRelationshipToEntityConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noDataForRelationshipToEntityConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noDataForEntity")) {
            owner.chosen = 2;
            owner.noDataForEntityConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noDataForEntityConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "incorrectInteger")) {
            owner.chosen = 5;
            owner.incorrectIntegerConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.incorrectIntegerConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "incorrectDecimal")) {
            owner.chosen = 6;
            owner.incorrectDecimalConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.incorrectDecimalConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unsupportedExpression")) {
            owner.chosen = 11;
            owner.unsupportedExpressionConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.unsupportedExpressionConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only the seven payload-free kinds and records their tag, leaving nothing further
        /// to fill; passing a payload kind's name here throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dataKindMismatch")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noDataForIter")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "incorrectUserRelation")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "divByZero")) {
            owner.chosen = 7;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noHierarchySupported")) {
            owner.chosen = 8;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "nullArgument")) {
            owner.chosen = 9;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "userFunctionNotAllowed")) {
            owner.chosen = 10;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Turns the recorded tag into an instance through the public factories, disposing the
        /// string sub-constructor for payload kinds; a payload-free kind yields its shared
        /// instance. Example: after untypedVariantConstr("divByZero"), chosen is 7 and done stores
        /// createDivByZero().
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createDataKindMismatch();
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createNoDataForRelationshipToEntity(owner.noDataForRelationshipToEntityConstr.dispose().asString());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createNoDataForEntity(owner.noDataForEntityConstr.dispose().asString());
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createNoDataForIter();
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createIncorrectUserRelation();
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createIncorrectInteger(owner.incorrectIntegerConstr.dispose().asString());
              break;
            case 6 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createIncorrectDecimal(owner.incorrectDecimalConstr.dispose().asString());
              break;
            case 7 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createDivByZero();
              break;
            case 8 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createNoHierarchySupported();
              break;
            case 9 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createNullArgument();
              break;
            case 10 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createUserFunctionNotAllowed();
              break;
            case 11 :
              owner.resultOrNull = elmevio.odl.intf.types.datatypes.XmlErrorInfo.createUnsupportedExpression(owner.unsupportedExpressionConstr.dispose().asString());
              break;
            // Reached when no variant name was accepted and chosen is still -1.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(XmlErrorInfo.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one XmlErrorInfo for the schema runtime: getVariantName gives the kind's
    /// name, and tryGetValue gives its payload, if any.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.datatypes.XmlErrorInfo obj;

      /// <summary>
      /// Payload-free kinds give null. Payload kinds give a small traverser that reports the string
      /// as a simple value. An unknown tag throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isDataKindMismatch()) {
          value = null;
        } else if (obj.isNoDataForRelationshipToEntity()) {
          value = new XmlErrorInfo.ChoiceTraverser.NoDataForRelationshipToEntityTraverser(this);
        } else if (obj.isNoDataForEntity()) {
          value = new XmlErrorInfo.ChoiceTraverser.NoDataForEntityTraverser(this);
        } else if (obj.isNoDataForIter()) {
          value = null;
        } else if (obj.isIncorrectUserRelation()) {
          value = null;
        } else if (obj.isIncorrectInteger()) {
          value = new XmlErrorInfo.ChoiceTraverser.IncorrectIntegerTraverser(this);
        } else if (obj.isIncorrectDecimal()) {
          value = new XmlErrorInfo.ChoiceTraverser.IncorrectDecimalTraverser(this);
        } else if (obj.isDivByZero()) {
          value = null;
        } else if (obj.isNoHierarchySupported()) {
          value = null;
        } else if (obj.isNullArgument()) {
          value = null;
        } else if (obj.isUserFunctionNotAllowed()) {
          value = null;
        } else if (obj.isUnsupportedExpression()) {
          value = new XmlErrorInfo.ChoiceTraverser.UnsupportedExpressionTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns exactly the names that ChoiceConstr accepts, so a traversed value can be rebuilt
      /// by passing this name, and any payload, back to a Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isDataKindMismatch()) {
          name = "dataKindMismatch";
        } else if (obj.isNoDataForRelationshipToEntity()) {
          name = "noDataForRelationshipToEntity";
        } else if (obj.isNoDataForEntity()) {
          name = "noDataForEntity";
        } else if (obj.isNoDataForIter()) {
          name = "noDataForIter";
        } else if (obj.isIncorrectUserRelation()) {
          name = "incorrectUserRelation";
        } else if (obj.isIncorrectInteger()) {
          name = "incorrectInteger";
        } else if (obj.isIncorrectDecimal()) {
          name = "incorrectDecimal";
        } else if (obj.isDivByZero()) {
          name = "divByZero";
        } else if (obj.isNoHierarchySupported()) {
          name = "noHierarchySupported";
        } else if (obj.isNullArgument()) {
          name = "nullArgument";
        } else if (obj.isUserFunctionNotAllowed()) {
          name = "userFunctionNotAllowed";
        } else if (obj.isUnsupportedExpression()) {
          name = "unsupportedExpression";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(XmlErrorInfo obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the string through the as-method on each schemaSimpleTrav call, which rechecks the
      /// tag; tryGetValue creates this traverser only when the tag is 1.
      /// </summary>
      public class NoDataForRelationshipToEntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.XmlErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoDataForRelationshipToEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoDataForRelationshipToEntityTraverser(XmlErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same pattern as above for the noDataForEntity string, created only for tag 2.
      /// </summary>
      public class NoDataForEntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.XmlErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoDataForEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoDataForEntityTraverser(XmlErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same pattern for the incorrectInteger string, created only for tag 5.
      /// </summary>
      public class IncorrectIntegerTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.XmlErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asIncorrectInteger());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IncorrectIntegerTraverser(XmlErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same pattern for the incorrectDecimal string, created only for tag 6.
      /// </summary>
      public class IncorrectDecimalTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.XmlErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asIncorrectDecimal());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IncorrectDecimalTraverser(XmlErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same pattern for the unsupportedExpression string, created only for tag 11.
      /// </summary>
      public class UnsupportedExpressionTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.XmlErrorInfo.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asUnsupportedExpression());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UnsupportedExpressionTraverser(XmlErrorInfo.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
