/*
 * Holds one immutable value out of five cases numbered 0 to 4. noReference, cyclicReference and
 * illegalReference each carry a non-null string. noHierarchySupported and noHierarchyEnv carry
 * nothing, and each is served as one shared instance. Equality, hashing and ToString dispatch on
 * the variant number plus the optional payload. The schema runtime reads a value through
 * ChoiceTraverser, which reports the case name and, for string cases, a simple-string traverser.
 * It builds one through Constr by naming a case, filling its string if it has one, then calling
 * done and dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  /// <summary>
  /// Variants 0 to 4 come only from the two static constants and the create methods, because both
  /// constructors are private.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExpressionsFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ExpressionsFixerMsgType";

    static ExpressionsFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 899553492;

    /// <summary>
    /// Lazily filled hash cache: 0 means not yet computed, so a computed 0 is stored as TYPE_HASH
    /// instead.
    /// </summary>
    private int hash;

    /// <summary>
    /// Each payload-free case is a single shared instance, so its create method returns the same
    /// object every time and eq matches it on the reference check.
    /// </summary>
    private static readonly ExpressionsFixerMsgType CONST_NOHIERARCHYSUPPORTED = new ExpressionsFixerMsgType(1);

    private static readonly ExpressionsFixerMsgType CONST_NOHIERARCHYENV = new ExpressionsFixerMsgType(2);

    private readonly int variant;

    private readonly object value;

    private ExpressionsFixerMsgType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// String cases must have a non-null payload; this check lets the as- accessors, eq and
    /// GetHashCode treat value as present for variants 0, 3 and 4.
    /// </summary>
    private ExpressionsFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createNoReference(string value) {
      return new ExpressionsFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createNoHierarchySupported() {
      return CONST_NOHIERARCHYSUPPORTED;
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createNoHierarchyEnv() {
      return CONST_NOHIERARCHYENV;
    }

    /// <summary>
    /// Has the same string payload shape as noReference but uses variant 3, so the same text under
    /// a different case is a different value.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createCyclicReference(string value) {
      return new ExpressionsFixerMsgType(3, value);
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createIllegalReference(string value) {
      return new ExpressionsFixerMsgType(4, value);
    }

    public virtual bool isNoReference() {
      return variant == 0;
    }

    public virtual string asNoReference() {
      schema.runtime.err.SchemaException.ensure(isNoReference());
      return (string) value;
    }

    public virtual bool isNoHierarchySupported() {
      return variant == 1;
    }

    public virtual bool isNoHierarchyEnv() {
      return variant == 2;
    }

    public virtual bool isCyclicReference() {
      return variant == 3;
    }

    /// <summary>
    /// Asking for the payload of another case fails the ensure check rather than returning that
    /// case's string.
    /// </summary>
    public virtual string asCyclicReference() {
      schema.runtime.err.SchemaException.ensure(isCyclicReference());
      return (string) value;
    }

    public virtual bool isIllegalReference() {
      return variant == 4;
    }

    public virtual string asIllegalReference() {
      schema.runtime.err.SchemaException.ensure(isIllegalReference());
      return (string) value;
    }

    /// <summary>
    /// Raises the error from ocean.common.Err.errM for a variant outside 0 to 4; for values made
    /// through this class it returns without effect.
    /// </summary>
    public virtual void match() {
      if (!isNoReference() && !isNoHierarchySupported() && !isNoHierarchyEnv() && !isCyclicReference() && !isIllegalReference()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Checks the cases in variant order. For the three string cases it reads the payload through
    /// the checked accessor and discards it; the two payload-free cases have nothing to read.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNoReference()) {
        asNoReference();
      } else if (isNoHierarchySupported()) {
      } else if (isNoHierarchyEnv()) {
      } else if (isCyclicReference()) {
        asCyclicReference();
      } else if (isIllegalReference()) {
        asIllegalReference();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Formats string cases as name(text), for example cyclicReference(a), and payload-free cases
    /// as the bare name; the text is not quoted or escaped.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNoReference()) {
        name = new java.lang.StringBuffer().append("noReference(").append(asNoReference()).append(")").ToString();
      } else if (isNoHierarchySupported()) {
        name = "noHierarchySupported";
      } else if (isNoHierarchyEnv()) {
        name = "noHierarchyEnv";
      } else if (isCyclicReference()) {
        name = new java.lang.StringBuffer().append("cyclicReference(").append(asCyclicReference()).append(")").ToString();
      } else if (isIllegalReference()) {
        name = new java.lang.StringBuffer().append("illegalReference(").append(asIllegalReference()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ExpressionsFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variant must match first, so createNoReference("x") and createIllegalReference("x")
      // differ. The two payload-free cases both have a null value and are told apart only by
      // variant.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExpressionsFixerMsgType && eq((ExpressionsFixerMsgType) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The per-case start value variant*(variant-79)+1601 gives 1601, 1523, 1447, 1373 and 1301
        // for variants 0 to 4. String payloads then XOR in StringImpl.hashCode, and payload-free
        // cases XOR in TYPE_HASH.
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
      return new ExpressionsFixerMsgType.ChoiceTraverser(this);
    }

    public static ExpressionsFixerMsgType.Constr constructor() {
      return new ExpressionsFixerMsgType.Constr();
    }

    /// <summary>
    /// Accepts exactly one case. chosen holds -1 until a case is named and then holds the variant
    /// number itself, so done can switch on it directly. Only the sub-constructor of the chosen
    /// string case is ever created.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr noReferenceConstr;

      private schema.runtime.accessors.constructors.SimpleConstr cyclicReferenceConstr;

      private schema.runtime.accessors.constructors.SimpleConstr illegalReferenceConstr;

      private elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType resultOrNull;

      public Constr() {
        chosen = -1;
        noReferenceConstr = null;
        cyclicReferenceConstr = null;
        illegalReferenceConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ExpressionsFixerMsgType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value done stored; resultOrNull goes through SchemaException.errN first, so
      /// calling dispose before done meets that check with null.
      /// </summary>
      public virtual ExpressionsFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.Constr owner;

        /// <summary>
        /// Maps the three string case names to variants 0, 3 and 4 and returns a fresh SimpleConstr
        /// for the caller to fill. A payload-free name or a second selection fails.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noReference")) {
            owner.chosen = 0;
            owner.noReferenceConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noReferenceConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "cyclicReference")) {
            owner.chosen = 3;
            owner.cyclicReferenceConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.cyclicReferenceConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "illegalReference")) {
            owner.chosen = 4;
            owner.illegalReferenceConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.illegalReferenceConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// noHierarchySupported and noHierarchyEnv map to variants 1 and 2 and have nothing to
        /// fill; any other name, or a second selection, fails.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noHierarchySupported")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noHierarchyEnv")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// For string cases the text comes from disposing the stored SimpleConstr, and the public
        /// create methods rerun the non-null check; for example, chosen 3 yields
        /// createCyclicReference(text). With nothing chosen, the default branch throws, and a
        /// second done fails the resultOrNull check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createNoReference(owner.noReferenceConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createNoHierarchySupported();
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createNoHierarchyEnv();
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createCyclicReference(owner.cyclicReferenceConstr.dispose().asString());
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createIllegalReference(owner.illegalReferenceConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ExpressionsFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType obj;

      /// <summary>
      /// String cases get a fresh traverser over their text; both payload-free cases return null
      /// because there is no payload to visit.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNoReference()) {
          value = new ExpressionsFixerMsgType.ChoiceTraverser.NoReferenceTraverser(this);
        } else if (obj.isNoHierarchySupported()) {
          value = null;
        } else if (obj.isNoHierarchyEnv()) {
          value = null;
        } else if (obj.isCyclicReference()) {
          value = new ExpressionsFixerMsgType.ChoiceTraverser.CyclicReferenceTraverser(this);
        } else if (obj.isIllegalReference()) {
          value = new ExpressionsFixerMsgType.ChoiceTraverser.IllegalReferenceTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names are the same strings ChoiceConstr accepts, so the name and payload read here
      /// are enough to rebuild an equal value through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNoReference()) {
          name = "noReference";
        } else if (obj.isNoHierarchySupported()) {
          name = "noHierarchySupported";
        } else if (obj.isNoHierarchyEnv()) {
          name = "noHierarchyEnv";
        } else if (obj.isCyclicReference()) {
          name = "cyclicReference";
        } else if (obj.isIllegalReference()) {
          name = "illegalReference";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ExpressionsFixerMsgType obj) {
        this.obj = obj;
      }

      public class NoReferenceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.ChoiceTraverser owner;

        /// <summary>
        /// Reads through asNoReference on each call; tryGetValue creates this traverser only for a
        /// noReference value, so the check passes.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoReference());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoReferenceTraverser(ExpressionsFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class CyclicReferenceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.ChoiceTraverser owner;

        /// <summary>
        /// Reads through asCyclicReference each time; this traverser is created only when the value
        /// is a cyclicReference.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asCyclicReference());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public CyclicReferenceTraverser(ExpressionsFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class IllegalReferenceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.ChoiceTraverser owner;

        /// <summary>
        /// Reads through asIllegalReference each time; this traverser is created only when the
        /// value is an illegalReference.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asIllegalReference());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IllegalReferenceTraverser(ExpressionsFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
