/*
 * Represents a choice between two cases: element, carrying an XPathStep (variant 0), and attr,
 * carrying an XPathNameTest (variant 1). The payload is stored untyped in value, and the variant
 * number decides which type it is cast to. The static factories pick the case, the is/as pairs
 * test it and cast it, and an as-method fails when asked for the other case. ChoiceTraverser
 * reports the case name and payload to the schema runtime. Constr, through ChoiceConstr, rebuilds
 * an instance from a case name, then the payload's own constructor, then done.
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
  public class XPathFieldAccessor : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XPathFieldAccessor";

    static XPathFieldAccessor() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1418907588;

    private int hash;

    /// <summary>
    /// Variant 0 is element and 1 is attr. Constr.chosen uses the same numbers.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private XPathFieldAccessor(int variant, object value) {
      hash = 0;
      // Both cases carry a payload, so a null value is rejected for either one.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.xml.XPathFieldAccessor createElement(elmevio.fileformat.types.xml.XPathStep value) {
      return new XPathFieldAccessor(0, value);
    }

    public static elmevio.fileformat.types.xml.XPathFieldAccessor createAttr(elmevio.fileformat.types.xml.XPathNameTest value) {
      return new XPathFieldAccessor(1, value);
    }

    public virtual bool isElement() {
      return variant == 0;
    }

    public virtual elmevio.fileformat.types.xml.XPathStep asElement() {
      schema.runtime.err.SchemaException.ensure(isElement());
      return (elmevio.fileformat.types.xml.XPathStep) value;
    }

    public virtual bool isAttr() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.xml.XPathNameTest asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (elmevio.fileformat.types.xml.XPathNameTest) value;
    }

    /// <summary>
    /// Checks only that the variant is one of the two known cases; any other value throws.
    /// </summary>
    public virtual void match() {
      if (!isElement() && !isAttr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Makes the same check as match, but also runs the as-method for the current case.
    /// </summary>
    public virtual void matchUnpack() {
      if (isElement()) {
        asElement();
      } else if (isAttr()) {
        asAttr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces element(...) or attr(...), with the payload's own ToString inside.
    /// </summary>
    public override string ToString() {
      string name;
      if (isElement()) {
        name = new java.lang.StringBuffer().append("element(").append((object) asElement()).append(")").ToString();
      } else if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append((object) asAttr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XPathFieldAccessor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two accessors are equal when the variants agree and the payloads are equal by Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XPathFieldAccessor && eq((XPathFieldAccessor) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant. Element gives 0 * (0 - 79) + 1601 = 1601, and attr
        // gives 1 * (1 - 79) + 1601 = 1523. The payload hash is then XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero marks the cache as empty, so a zero result is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new XPathFieldAccessor.ChoiceTraverser(this);
    }

    public static XPathFieldAccessor.Constr constructor() {
      return new XPathFieldAccessor.Constr();
    }

    public class Constr {
      /// <summary>
      /// -1 means no case has been chosen yet; otherwise it holds the variant number of the chosen
      /// case.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.xml.XPathStep.Constr elementConstr;

      private elmevio.fileformat.types.xml.XPathNameTest.Constr attrConstr;

      private elmevio.fileformat.types.xml.XPathFieldAccessor resultOrNull;

      public Constr() {
        chosen = -1;
        elementConstr = null;
        attrConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XPathFieldAccessor.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the result stored by ChoiceConstr.done.
      /// </summary>
      public virtual XPathFieldAccessor dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.xml.XPathFieldAccessor.Constr owner;

        /// <summary>
        /// Only one case may be chosen per constructor, so a second call fails the chosen == -1
        /// check. Names must match exactly element or attr, the same strings getVariantName
        /// reports, and any other name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "element")) {
            owner.chosen = 0;
            owner.elementConstr = elmevio.fileformat.types.xml.XPathStep.constructor();
            result = owner.elementConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "attr")) {
            owner.chosen = 1;
            owner.attrConstr = elmevio.fileformat.types.xml.XPathNameTest.constructor();
            result = owner.attrConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both cases carry a payload, so there is no payload-free case to select this way.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Finishes the payload constructor of the chosen case and wraps its result. If done is
        /// called before a case is chosen, the default case throws, and a second done fails the
        /// resultOrNull check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XPathFieldAccessor.createElement(owner.elementConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XPathFieldAccessor.createAttr(owner.attrConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(XPathFieldAccessor.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.xml.XPathFieldAccessor obj;

      /// <summary>
      /// Both payload types are SchemaTraversers themselves, so they are returned without a
      /// wrapper.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isElement()) {
          value = obj.asElement();
        } else if (obj.isAttr()) {
          value = obj.asAttr();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isElement()) {
          name = "element";
        } else if (obj.isAttr()) {
          name = "attr";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(XPathFieldAccessor obj) {
        this.obj = obj;
      }
    }
  }
}
