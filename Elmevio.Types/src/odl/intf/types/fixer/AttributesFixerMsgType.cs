/*
 * Represents a choice between two cases: noAttribute, carrying an AttributeFixerMsg, and
 * noSingularLink, carrying a string. The case is held as an integer tag with an untyped value, and
 * the is and as methods read it back, each as method checking its tag first. The schema runtime
 * reads an instance through ChoiceTraverser and builds one through Constr. Its ChoiceConstr
 * accepts one case name, hands out the matching inner builder and assembles the result on done.
 * The case names used there must match those getVariantName returns.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttributesFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttributesFixerMsgType";

    static AttributesFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 489421712;

    private int hash;

    /// <summary>
    /// Case tag: 0 means noAttribute and 1 means noSingularLink; the two factories are the only
    /// callers of the constructor and set no other value.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for the case: an AttributeFixerMsg for tag 0 or a string for tag 1, cast back by the
    /// as methods.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// The payload must be non-null, so both factories reject null values through this check.
    /// </summary>
    private AttributesFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.AttributesFixerMsgType createNoAttribute(elmevio.odl.intf.types.fixer.AttributeFixerMsg value) {
      return new AttributesFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.AttributesFixerMsgType createNoSingularLink(string value) {
      return new AttributesFixerMsgType(1, value);
    }

    public virtual bool isNoAttribute() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg asNoAttribute() {
      schema.runtime.err.SchemaException.ensure(isNoAttribute());
      return (elmevio.odl.intf.types.fixer.AttributeFixerMsg) value;
    }

    public virtual bool isNoSingularLink() {
      return variant == 1;
    }

    public virtual string asNoSingularLink() {
      schema.runtime.err.SchemaException.ensure(isNoSingularLink());
      return (string) value;
    }

    /// <summary>
    /// Only checks that the tag is one of the two known cases, and raises ocean.common.Err.errM
    /// otherwise.
    /// </summary>
    public virtual void match() {
      if (!isNoAttribute() && !isNoSingularLink()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but also reads the payload of the active case through its as method, which
    /// repeats the tag check.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNoAttribute()) {
        asNoAttribute();
      } else if (isNoSingularLink()) {
        asNoSingularLink();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the case name with its payload: a noAttribute over entity Order and attribute id
    /// gives noAttribute({entity=Order, attribute=id}).
    /// </summary>
    public override string ToString() {
      string name;
      if (isNoAttribute()) {
        name = new java.lang.StringBuffer().append("noAttribute(").append((object) asNoAttribute()).append(")").ToString();
      } else if (isNoSingularLink()) {
        name = new java.lang.StringBuffer().append("noSingularLink(").append(asNoSingularLink()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(AttributesFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Cases must match and payloads must be equal. A noAttribute payload compares through
      // AttributeFixerMsg.Equals, and a noSingularLink payload by string equality.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is AttributesFixerMsgType && eq((AttributesFixerMsgType) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds with a value that depends on the tag: tag 0 gives 0 * -79 + 1601 = 1601, and tag 1
        // gives 1 * -78 + 1601 = 1523. The same payload hash therefore mixes to a different value
        // in each case.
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
      return new AttributesFixerMsgType.ChoiceTraverser(this);
    }

    public static AttributesFixerMsgType.Constr constructor() {
      return new AttributesFixerMsgType.Constr();
    }

    public class Constr {
      /// <summary>
      /// Case picked by typedVariantConstr: -1 until a name is given, then 0 or 1.
      /// </summary>
      private int chosen;

      private elmevio.odl.intf.types.fixer.AttributeFixerMsg.Constr noAttributeConstr;

      private schema.runtime.accessors.constructors.SimpleConstr noSingularLinkConstr;

      /// <summary>
      /// Finished value, set once by ChoiceConstr.done and returned by dispose.
      /// </summary>
      private elmevio.odl.intf.types.fixer.AttributesFixerMsgType resultOrNull;

      public Constr() {
        chosen = -1;
        noAttributeConstr = null;
        noSingularLinkConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttributesFixerMsgType.Constr.ChoiceConstr(this);
      }

      public virtual AttributesFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.AttributesFixerMsgType.Constr owner;

        /// <summary>
        /// Accepts exactly one case name per builder and returns the inner builder the caller must
        /// fill. An unknown name or a second call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noAttribute")) {
            owner.chosen = 0;
            owner.noAttributeConstr = elmevio.odl.intf.types.fixer.AttributeFixerMsg.constructor();
            result = owner.noAttributeConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noSingularLink")) {
            owner.chosen = 1;
            owner.noSingularLinkConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noSingularLinkConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both cases carry a payload, so choosing a case without one is always an error.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Turns the chosen inner builder into the result. For noAttribute, the nested
        /// AttributeFixerMsg.Constr must already have had its own done() called, since its dispose
        /// checks that. Calling done twice, or before any case was chosen, throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.AttributesFixerMsgType.createNoAttribute(owner.noAttributeConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.AttributesFixerMsgType.createNoSingularLink(owner.noSingularLinkConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(AttributesFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.AttributesFixerMsgType obj;

      /// <summary>
      /// For noAttribute the payload itself is returned, since AttributeFixerMsg is already a
      /// SchemaTraverser. For noSingularLink a small wrapper exposes the string as a simple value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNoAttribute()) {
          value = obj.asNoAttribute();
        } else if (obj.isNoSingularLink()) {
          value = new AttributesFixerMsgType.ChoiceTraverser.NoSingularLinkTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names are the same strings ChoiceConstr.typedVariantConstr accepts, so a value read
      /// out can be built back.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNoAttribute()) {
          name = "noAttribute";
        } else if (obj.isNoSingularLink()) {
          name = "noSingularLink";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(AttributesFixerMsgType obj) {
        this.obj = obj;
      }

      public class NoSingularLinkTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.AttributesFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoSingularLink());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoSingularLinkTraverser(AttributesFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
