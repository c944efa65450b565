/*
 * Holds an immutable two-way choice. Variant 0 is thisStep, which has no payload and is a single
 * shared instance. Variant 1 is nameTest, which carries a non-null XPathNameTest. Callers test the
 * variant with isThisStep or isNameTest before reading the payload with asNameTest. Constr lets a
 * reader pick exactly one variant by name and then builds the value in done. ChoiceTraverser
 * reports the chosen variant's name and its payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathStep : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XPathStep";

    static XPathStep() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1156829449;

    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared thisStep value. createThisStep hands out this same object on every call.
    /// </summary>
    private static readonly XPathStep CONST_THISSTEP = new XPathStep(0);

    private readonly int variant;

    private readonly object value;

    private XPathStep(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null payload, so a nameTest always has a value.
    /// </summary>
    private XPathStep(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.xml.XPathStep createThisStep() {
      return CONST_THISSTEP;
    }

    public static elmevio.fileformat.types.xml.XPathStep createNameTest(elmevio.fileformat.types.xml.XPathNameTest value) {
      return new XPathStep(1, value);
    }

    public virtual bool isThisStep() {
      return variant == 0;
    }

    public virtual bool isNameTest() {
      return variant == 1;
    }

    /// <summary>
    /// Throws unless this is the nameTest variant.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XPathNameTest asNameTest() {
      schema.runtime.err.SchemaException.ensure(isNameTest());
      return (elmevio.fileformat.types.xml.XPathNameTest) value;
    }

    /// <summary>
    /// Does nothing for the two known variants. Any other variant number throws through Err.errM.
    /// </summary>
    public virtual void match() {
      if (!isThisStep() && !isNameTest()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Also reads the nameTest payload through asNameTest and discards the result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isThisStep()) {
      } else if (isNameTest()) {
        asNameTest();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces thisStep, or nameTest(...) with the payload's own text inside the parentheses.
    /// </summary>
    public override string ToString() {
      string name;
      if (isThisStep()) {
        name = "thisStep";
      } else if (isNameTest()) {
        name = new java.lang.StringBuffer().append("nameTest(").append((object) asNameTest()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XPathStep obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match first. For thisStep both payloads are null. For nameTest the
      // payloads are compared with Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XPathStep && eq((XPathStep) obj);
    }

    /// <summary>
    /// The seed is variant * (variant - 79) + 1601, which gives 1601 for thisStep and 1 * (-78) +
    /// 1601 = 1523 for nameTest. thisStep then XORs in TYPE_HASH, while nameTest XORs in the
    /// payload's hash. A result of 0 is stored as TYPE_HASH.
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
      return new XPathStep.ChoiceTraverser(this);
    }

    public static XPathStep.Constr constructor() {
      return new XPathStep.Constr();
    }

    public class Constr {
      /// <summary>
      /// Set to -1 until a variant is chosen, then to 0 for thisStep or 1 for nameTest.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.xml.XPathNameTest.Constr nameTestConstr;

      private elmevio.fileformat.types.xml.XPathStep resultOrNull;

      public Constr() {
        chosen = -1;
        nameTestConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XPathStep.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Fails until ChoiceConstr.done has produced resultOrNull.
      /// </summary>
      public virtual XPathStep dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.xml.XPathStep.Constr owner;

        /// <summary>
        /// Accepts only "nameTest", since that is the only variant with a payload, and returns the
        /// builder for that payload. A second choice or any other name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "nameTest")) {
            owner.chosen = 1;
            owner.nameTestConstr = elmevio.fileformat.types.xml.XPathNameTest.constructor();
            result = owner.nameTestConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only "thisStep", since it carries no payload. A second choice or any other name
        /// throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "thisStep")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// May run only once. It builds the result from the chosen variant, disposing the payload
        /// builder for nameTest, and throws if no variant was chosen.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XPathStep.createThisStep();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XPathStep.createNameTest(owner.nameTestConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(XPathStep.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.xml.XPathStep obj;

      /// <summary>
      /// Returns null for thisStep because there is no payload. For nameTest it returns the
      /// XPathNameTest itself as the traverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isThisStep()) {
          value = null;
        } else if (obj.isNameTest()) {
          value = obj.asNameTest();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isThisStep()) {
          name = "thisStep";
        } else if (obj.isNameTest()) {
          name = "nameTest";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(XPathStep obj) {
        this.obj = obj;
      }
    }
  }
}
