/*
 * Represents a three-case tagged union: parEnd has no payload and one shared instance, textElem
 * holds an RSSelTextPtr, and otherElem holds an int boxed as java.lang.Integer. It is laid out as
 * an integer variant plus an object payload, with is and as accessors that check the variant
 * before casting. Constr selects a case by name through ChoiceConstr and builds the instance in
 * done, and ChoiceTraverser reports the case name and payload back in the same terms.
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
  public class RSSelParPtr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSSelParPtr";

    static RSSelParPtr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -767015354;

    private int hash;

    /// <summary>
    /// parEnd has no payload, so createParEnd returns this one instance on every call.
    /// </summary>
    private static readonly RSSelParPtr CONST_PAREND = new RSSelParPtr(0);

    /// <summary>
    /// Variant index: 0 parEnd, 1 textElem, 2 otherElem; Constr.chosen uses the same numbering.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Null only for parEnd; the two-argument constructor rejects a null payload, so
    /// createTextElem(null) fails the ensure check.
    /// </summary>
    private readonly object value;

    private RSSelParPtr(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSSelParPtr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSSelParPtr createParEnd() {
      return CONST_PAREND;
    }

    public static elmevio.fileformat.types.document.RSSelParPtr createTextElem(elmevio.fileformat.types.document.RSSelTextPtr value) {
      return new RSSelParPtr(1, value);
    }

    /// <summary>
    /// Boxing the int lets eq compare it by value through Integer.equals, so createOtherElem(4)
    /// equals another createOtherElem(4).
    /// </summary>
    public static elmevio.fileformat.types.document.RSSelParPtr createOtherElem(int value) {
      return new RSSelParPtr(2, new java.lang.Integer(value));
    }

    public virtual bool isParEnd() {
      return variant == 0;
    }

    public virtual bool isTextElem() {
      return variant == 1;
    }

    /// <summary>
    /// The ensure check rejects use on another variant before the cast; asOtherElem guards its
    /// unboxing the same way.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSSelTextPtr asTextElem() {
      schema.runtime.err.SchemaException.ensure(isTextElem());
      return (elmevio.fileformat.types.document.RSSelTextPtr) value;
    }

    public virtual bool isOtherElem() {
      return variant == 2;
    }

    public virtual int asOtherElem() {
      schema.runtime.err.SchemaException.ensure(isOtherElem());
      return ((java.lang.Integer) value).intValue();
    }

    /// <summary>
    /// Calls Err.errM unless the variant is one of the three known indexes.
    /// </summary>
    public virtual void match() {
      if (!isParEnd() && !isTextElem() && !isOtherElem()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the as accessor of the current case and discards the payload; parEnd has nothing to
    /// unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isParEnd()) {
      } else if (isTextElem()) {
        asTextElem();
      } else if (isOtherElem()) {
        asOtherElem();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives parEnd, textElem(...) or otherElem(n), for example otherElem(4).
    /// </summary>
    public override string ToString() {
      string name;
      if (isParEnd()) {
        name = "parEnd";
      } else if (isTextElem()) {
        name = new java.lang.StringBuffer().append("textElem(").append((object) asTextElem()).append(")").ToString();
      } else if (isOtherElem()) {
        name = new java.lang.StringBuffer().append("otherElem(").append(asOtherElem()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// The variants must match and the payloads must be both null or equal by Equals; two parEnd
    /// values are the same shared instance and match on the reference check.
    /// </summary>
    public virtual bool eq(RSSelParPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSSelParPtr && eq((RSSelParPtr) obj);
    }

    /// <summary>
    /// Seeds from the variant: 0 gives 1601, 1 gives 1523, and 2 gives 2 * (2 - 79) + 1601 = 1447.
    /// It then XORs in the payload hash, or TYPE_HASH for parEnd, and stores a zero result as
    /// TYPE_HASH because 0 marks the cache as empty.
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
      return new RSSelParPtr.ChoiceTraverser(this);
    }

    public static RSSelParPtr.Constr constructor() {
      return new RSSelParPtr.Constr();
    }

    /// <summary>
    /// chosen is -1 until a case name is given; resultOrNull is set by ChoiceConstr.done and read
    /// by dispose, which requires it to be set.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.document.RSSelTextPtr.Constr textElemConstr;

      private schema.runtime.accessors.constructors.SimpleConstr otherElemConstr;

      private elmevio.fileformat.types.document.RSSelParPtr resultOrNull;

      public Constr() {
        chosen = -1;
        textElemConstr = null;
        otherElemConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSSelParPtr.Constr.ChoiceConstr(this);
      }

      public virtual RSSelParPtr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSSelParPtr.Constr owner;

        /// <summary>
        /// Only textElem and otherElem carry payloads, and the returned child constructor must be
        /// filled before done. A second choice on the same Constr, or any other name, throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "textElem")) {
            owner.chosen = 1;
            owner.textElemConstr = elmevio.fileformat.types.document.RSSelTextPtr.constructor();
            result = owner.textElemConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "otherElem")) {
            owner.chosen = 2;
            owner.otherElemConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.otherElemConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only parEnd, and only while no case has been chosen yet.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "parEnd")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Disposes the chosen child constructor and wraps its result, reading otherElem's value
        /// with asInt. If nothing was chosen, chosen is still -1 and the default branch throws; a
        /// second call fails the resultOrNull check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelParPtr.createParEnd();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelParPtr.createTextElem(owner.textElemConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelParPtr.createOtherElem(owner.otherElemConstr.dispose().asInt());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSSelParPtr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSSelParPtr obj;

      /// <summary>
      /// Returns null for parEnd, the RSSelTextPtr itself for textElem, and for otherElem an
      /// OtherElemTraverser that presents the boxed int as a simple int value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isParEnd()) {
          value = null;
        } else if (obj.isTextElem()) {
          value = obj.asTextElem();
        } else if (obj.isOtherElem()) {
          value = new RSSelParPtr.ChoiceTraverser.OtherElemTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names ChoiceConstr accepts, so a traversed value can be rebuilt from its
      /// name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isParEnd()) {
          name = "parEnd";
        } else if (obj.isTextElem()) {
          name = "textElem";
        } else if (obj.isOtherElem()) {
          name = "otherElem";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSSelParPtr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the int through asOtherElem on every call instead of storing it.
      /// </summary>
      public class OtherElemTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSSelParPtr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asOtherElem());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public OtherElemTraverser(RSSelParPtr.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
