/*
 * Represents a choice among three cases: all (variant 0, no payload), qName carrying an XPathQName
 * (variant 1), and ncName carrying a string (variant 2). createAll returns a single shared
 * instance, while the other two factories allocate a new instance and reject a null payload.
 * ChoiceTraverser exposes the case name and payload to the schema runtime, wrapping the string
 * case in NcNameTraverser as a simple value. Constr rebuilds an instance from an untyped case name
 * (all) or from a typed case name followed by the payload's constructor, and finishes with done.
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
  public class XPathNameTest : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XPathNameTest";

    static XPathNameTest() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 769218938;

    private int hash;

    /// <summary>
    /// Built with the one-argument constructor, which leaves value null. This is the only way an
    /// instance here ends up without a payload.
    /// </summary>
    private static readonly XPathNameTest CONST_ALL = new XPathNameTest(0);

    private readonly int variant;

    private readonly object value;

    private XPathNameTest(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used by the qName and ncName factories, both of which need a non-null payload.
    /// </summary>
    private XPathNameTest(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.xml.XPathNameTest createAll() {
      return CONST_ALL;
    }

    public static elmevio.fileformat.types.xml.XPathNameTest createQName(elmevio.fileformat.types.xml.XPathQName value) {
      return new XPathNameTest(1, value);
    }

    public static elmevio.fileformat.types.xml.XPathNameTest createNcName(string value) {
      return new XPathNameTest(2, value);
    }

    public virtual bool isAll() {
      return variant == 0;
    }

    public virtual bool isQName() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.xml.XPathQName asQName() {
      schema.runtime.err.SchemaException.ensure(isQName());
      return (elmevio.fileformat.types.xml.XPathQName) value;
    }

    public virtual bool isNcName() {
      return variant == 2;
    }

    public virtual string asNcName() {
      schema.runtime.err.SchemaException.ensure(isNcName());
      return (string) value;
    }

    public virtual void match() {
      if (!isAll() && !isQName() && !isNcName()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      // The all case has no payload, so there is nothing to unpack.
      if (isAll()) {
      } else if (isQName()) {
        asQName();
      } else if (isNcName()) {
        asNcName();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces all, qName(...) or ncName(name).
    /// </summary>
    public override string ToString() {
      string name;
      if (isAll()) {
        name = "all";
      } else if (isQName()) {
        name = new java.lang.StringBuffer().append("qName(").append((object) asQName()).append(")").ToString();
      } else if (isNcName()) {
        name = new java.lang.StringBuffer().append("ncName(").append(asNcName()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XPathNameTest obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // For all, both values are null, so any two all instances are equal on the variant alone.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XPathNameTest && eq((XPathNameTest) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed follows the variant. all gives 1601 and, with no payload, is XORed with
        // TYPE_HASH. ncName gives 2 * (2 - 77) ... more precisely 2 * (2 - 79) + 1601 = 1447,
        // which is then XORed with the string's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with StringImpl.hashCode rather than GetHashCode; other
          // payloads use their own GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed zero is replaced by TYPE_HASH so that the cache is not taken as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new XPathNameTest.ChoiceTraverser(this);
    }

    public static XPathNameTest.Constr constructor() {
      return new XPathNameTest.Constr();
    }

    public class Constr {
      /// <summary>
      /// -1 until a case is chosen; otherwise it holds the same numbers as variant.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.xml.XPathQName.Constr qNameConstr;

      private schema.runtime.accessors.constructors.SimpleConstr ncNameConstr;

      private elmevio.fileformat.types.xml.XPathNameTest resultOrNull;

      public Constr() {
        chosen = -1;
        qNameConstr = null;
        ncNameConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XPathNameTest.Constr.ChoiceConstr(this);
      }

      public virtual XPathNameTest dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.xml.XPathNameTest.Constr owner;

        /// <summary>
        /// Handles the two cases that carry a payload. ncName is a plain string, so the
        /// SimpleConstr itself is returned as its constructor. A second choice or an unknown name
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "qName")) {
            owner.chosen = 1;
            owner.qNameConstr = elmevio.fileformat.types.xml.XPathQName.constructor();
            result = owner.qNameConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "ncName")) {
            owner.chosen = 2;
            owner.ncNameConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.ncNameConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// all is the only payload-free case. It records the choice without creating a nested
        /// constructor, and any other name throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "all")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the payload of the chosen case, or uses the shared all instance for case 0. A
        /// done with no choice made, or a second done, throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XPathNameTest.createAll();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XPathNameTest.createQName(owner.qNameConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XPathNameTest.createNcName(owner.ncNameConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(XPathNameTest.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.xml.XPathNameTest obj;

      /// <summary>
      /// The all case has no payload to traverse, so this returns null. The string payload of
      /// ncName is wrapped so that it can be reported as a simple value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isAll()) {
          value = null;
        } else if (obj.isQName()) {
          value = obj.asQName();
        } else if (obj.isNcName()) {
          value = new XPathNameTest.ChoiceTraverser.NcNameTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isAll()) {
          name = "all";
        } else if (obj.isQName()) {
          name = "qName";
        } else if (obj.isNcName()) {
          name = "ncName";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(XPathNameTest obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the name through the owning traverser's object when asked, so it must only be used
      /// for an ncName instance, because asNcName checks the case.
      /// </summary>
      public class NcNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XPathNameTest.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNcName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NcNameTraverser(XPathNameTest.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
