/*
 * Represents an XSD definition as a tagged choice between two variants: an inline definition
 * (XSDDefElem, variant 0) or a reference by name (a string, variant 1). The variant code and its
 * non-null payload are fixed at construction, and the isX/asX pairs check the tag before casting.
 * Constr builds a value by letting ChoiceConstr pick the variant by name ("defined" or "ref")
 * once, fill its sub-constructor, and produce the result in done. ChoiceTraverser reports the same
 * variant names and payloads, so what it reads can be fed straight back into the builder.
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
  public class XSDDef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDDef";

    static XSDDef() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1696855396;

    private int hash;

    /// <summary>
    /// 0 for the defined variant, 1 for the ref variant; the is/as methods and the traverser rely
    /// on these two codes.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The payload is checked for null here, so both factories reject a null argument; the variant
    /// code itself is not checked.
    /// </summary>
    private XSDDef(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.xml.XSDDef createDefined(elmevio.fileformat.types.xml.XSDDefElem value) {
      return new XSDDef(0, value);
    }

    public static elmevio.fileformat.types.xml.XSDDef createRef(string value) {
      return new XSDDef(1, value);
    }

    public virtual bool isDefined() {
      return variant == 0;
    }

    /// <summary>
    /// Fails with a schema error unless the variant is defined, so the cast below never sees a
    /// string.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDDefElem asDefined() {
      schema.runtime.err.SchemaException.ensure(isDefined());
      return (elmevio.fileformat.types.xml.XSDDefElem) value;
    }

    public virtual bool isRef() {
      return variant == 1;
    }

    /// <summary>
    /// Fails unless the variant is ref, which ensures the payload is the string passed to
    /// createRef.
    /// </summary>
    public virtual string asRef() {
      schema.runtime.err.SchemaException.ensure(isRef());
      return (string) value;
    }

    public virtual void match() {
      if (!isDefined() && !isRef()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isDefined()) {
        asDefined();
      } else if (isRef()) {
        asRef();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Formats the value as "defined(...)" or "ref(name)", using the same variant names that the
    /// builder accepts.
    /// </summary>
    public override string ToString() {
      string name;
      if (isDefined()) {
        name = new java.lang.StringBuffer().append("defined(").append((object) asDefined()).append(")").ToString();
      } else if (isRef()) {
        name = new java.lang.StringBuffer().append("ref(").append(asRef()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal only when both the variant code and the payload match, so a ref name never equals a
    /// defined element.
    /// </summary>
    public virtual bool eq(XSDDef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XSDDef && eq((XSDDef) obj);
    }

    /// <summary>
    /// Starts from a value derived from the variant code, variant * (variant - 79) + 1601: 1601 for
    /// defined and 1523 for ref. It then XORs in the payload hash, so the same payload under
    /// different variants hashes differently. A result of 0 is replaced by TYPE_HASH so the cache
    /// counts as filled.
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
    /// Each call creates a read-only traverser over this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new XSDDef.ChoiceTraverser(this);
    }

    public static XSDDef.Constr constructor() {
      return new XSDDef.Constr();
    }

    /// <summary>
    /// Builder for a single variant. chosen is -1 until a variant is picked, and resultOrNull stays
    /// null until done has built the value.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.xml.XSDDefElem.Constr definedConstr;

      private schema.runtime.accessors.constructors.SimpleConstr refConstr;

      private elmevio.fileformat.types.xml.XSDDef resultOrNull;

      public Constr() {
        chosen = -1;
        definedConstr = null;
        refConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDDef.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Fails unless done has produced a result.
      /// </summary>
      public virtual XSDDef dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.xml.XSDDef.Constr owner;

        /// <summary>
        /// May be called once per builder; the chosen check rejects a second pick. The name selects
        /// the variant, e.g. "ref" sets chosen to 1 and returns a simple constructor for the
        /// referenced name, and any other name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "defined")) {
            owner.chosen = 0;
            owner.definedConstr = elmevio.fileformat.types.xml.XSDDefElem.constructor();
            result = owner.definedConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "ref")) {
            owner.chosen = 1;
            owner.refConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.refConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every variant here has a payload, so selecting one without a value always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Valid once, after a variant has been chosen; it disposes that variant's sub-constructor
        /// and wraps the result with the matching factory. If no variant was chosen, chosen is
        /// still -1 and the default case throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XSDDef.createDefined(owner.definedConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XSDDef.createRef(owner.refConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(XSDDef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the choice: getVariantName reports the variant, and tryGetValue returns its
    /// payload as a traverser.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.xml.XSDDef obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        // An inline definition is returned directly, since it is itself a traverser; a ref name is
        // a plain string, so it is wrapped in RefTraverser.
        if (obj.isDefined()) {
          value = obj.asDefined();
        } else if (obj.isRef()) {
          value = new XSDDef.ChoiceTraverser.RefTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isDefined()) {
          name = "defined";
        } else if (obj.isRef()) {
          name = "ref";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(XSDDef obj) {
        this.obj = obj;
      }

      public class RefTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XSDDef.ChoiceTraverser owner;

        /// <summary>
        /// Reads the name through asRef each time, so it reflects the wrapped XSDDef rather than a
        /// copy.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asRef());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RefTraverser(XSDDef.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
