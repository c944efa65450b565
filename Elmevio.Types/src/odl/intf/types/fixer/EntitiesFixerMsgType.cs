/*
 * Holds one immutable value out of three cases. In noEntity and noReference the case carries a
 * non-null string. In entityExpressionNotAllowed it carries nothing, and that case is served as
 * one shared instance. Each value is an integer variant (0, 1 or 2) plus an optional payload, and
 * equality, hashing and ToString all dispatch on that pair. The schema runtime reads a value
 * through schemaVariantTrav, which reports the case name and, for string cases, a simple-string
 * traverser. It builds a value through Constr: name a case, fill its string if it has one, call
 * done, then dispose.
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
  /// Only variants 0, 1 and 2 are ever produced, because both constructors are private and are
  /// reached only through the create methods and the static constant.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitiesFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntitiesFixerMsgType";

    /// <summary>
    /// The static constructor runs before any static member of this type is used, so SCHEMA is
    /// already set to the MetaSchemaDatatypes schema when read.
    /// </summary>
    static EntitiesFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 1802687226;

    /// <summary>
    /// Lazily filled cache for GetHashCode: 0 means not yet computed, which is why a computed 0 is
    /// stored as TYPE_HASH instead.
    /// </summary>
    private int hash;

    /// <summary>
    /// The payload-free case is one shared instance, so createEntityExpressionNotAllowed returns
    /// the same object every time and eq matches it on the reference check.
    /// </summary>
    private static readonly EntitiesFixerMsgType CONST_ENTITYEXPRESSIONNOTALLOWED = new EntitiesFixerMsgType(2);

    private readonly int variant;

    private readonly object value;

    private EntitiesFixerMsgType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// String cases must have a non-null payload; this check lets the as- accessors, eq and
    /// GetHashCode treat value as present whenever variant is 0 or 1.
    /// </summary>
    private EntitiesFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.EntitiesFixerMsgType createNoEntity(string value) {
      return new EntitiesFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.EntitiesFixerMsgType createNoReference(string value) {
      return new EntitiesFixerMsgType(1, value);
    }

    public static elmevio.odl.intf.types.fixer.EntitiesFixerMsgType createEntityExpressionNotAllowed() {
      return CONST_ENTITYEXPRESSIONNOTALLOWED;
    }

    public virtual bool isNoEntity() {
      return variant == 0;
    }

    /// <summary>
    /// Asking for the string of a different case fails the ensure check rather than returning null
    /// or another case's payload.
    /// </summary>
    public virtual string asNoEntity() {
      schema.runtime.err.SchemaException.ensure(isNoEntity());
      return (string) value;
    }

    public virtual bool isNoReference() {
      return variant == 1;
    }

    public virtual string asNoReference() {
      schema.runtime.err.SchemaException.ensure(isNoReference());
      return (string) value;
    }

    public virtual bool isEntityExpressionNotAllowed() {
      return variant == 2;
    }

    /// <summary>
    /// Raises the error built by ocean.common.Err.errM when the variant is outside the three known
    /// cases; for values made through this class it returns without effect.
    /// </summary>
    public virtual void match() {
      if (!isNoEntity() && !isNoReference() && !isEntityExpressionNotAllowed()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Checks the cases in variant order, reads the payload of each string case through its checked
    /// accessor and discards it, and raises the errM error for an unknown variant.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNoEntity()) {
        asNoEntity();
      } else if (isNoReference()) {
        asNoReference();
      } else if (isEntityExpressionNotAllowed()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives, for example, noEntity(abc) for a string case and the bare name for
    /// entityExpressionNotAllowed; the text is appended as is, without quoting.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNoEntity()) {
        name = new java.lang.StringBuffer().append("noEntity(").append(asNoEntity()).append(")").ToString();
      } else if (isNoReference()) {
        name = new java.lang.StringBuffer().append("noReference(").append(asNoReference()).append(")").ToString();
      } else if (isEntityExpressionNotAllowed()) {
        name = "entityExpressionNotAllowed";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EntitiesFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variant must match first, so createNoEntity("a") and createNoReference("a") differ on
      // 0 versus 1; the payloads must then both be null or be equal by Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EntitiesFixerMsgType && eq((EntitiesFixerMsgType) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The start term variant*(variant-79)+1601 separates the cases: 1601 for 0, 1523 for 1 and
        // 1447 for 2. String payloads then XOR in StringImpl.hashCode, and the payload-free case
        // XORs in TYPE_HASH.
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
      return new EntitiesFixerMsgType.ChoiceTraverser(this);
    }

    public static EntitiesFixerMsgType.Constr constructor() {
      return new EntitiesFixerMsgType.Constr();
    }

    /// <summary>
    /// Mutable builder for exactly one case. chosen stays -1 until a case is named and then holds
    /// that case's variant number. resultOrNull stays null until done builds the value.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr noEntityConstr;

      private schema.runtime.accessors.constructors.SimpleConstr noReferenceConstr;

      private elmevio.odl.intf.types.fixer.EntitiesFixerMsgType resultOrNull;

      public Constr() {
        chosen = -1;
        noEntityConstr = null;
        noReferenceConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntitiesFixerMsgType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value that done stored; resultOrNull goes through SchemaException.errN first,
      /// so calling dispose before done meets that check with null.
      /// </summary>
      public virtual EntitiesFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.Constr owner;

        /// <summary>
        /// Accepts only the two string cases, and only as the first selection. The returned
        /// SimpleConstr is kept on the owner so that done can read the string back from it.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noEntity")) {
            owner.chosen = 0;
            owner.noEntityConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noEntityConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noReference")) {
            owner.chosen = 1;
            owner.noReferenceConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noReferenceConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The payload-free case is selected by name alone; a string case name here, or a second
        /// selection, fails.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "entityExpressionNotAllowed")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Maps chosen back to a value through the public factories, so the non-null payload check
        /// still applies. With nothing chosen (-1), the default branch throws. A second done fails
        /// the resultOrNull check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.createNoEntity(owner.noEntityConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.createNoReference(owner.noReferenceConstr.dispose().asString());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.createEntityExpressionNotAllowed();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(EntitiesFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.EntitiesFixerMsgType obj;

      /// <summary>
      /// Returns a fresh traverser over the string for the two string cases and null for
      /// entityExpressionNotAllowed, which has no payload to visit.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNoEntity()) {
          value = new EntitiesFixerMsgType.ChoiceTraverser.NoEntityTraverser(this);
        } else if (obj.isNoReference()) {
          value = new EntitiesFixerMsgType.ChoiceTraverser.NoReferenceTraverser(this);
        } else if (obj.isEntityExpressionNotAllowed()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names are the same strings ChoiceConstr accepts, so a value read through this
      /// traverser can be rebuilt by naming its case in Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNoEntity()) {
          name = "noEntity";
        } else if (obj.isNoReference()) {
          name = "noReference";
        } else if (obj.isEntityExpressionNotAllowed()) {
          name = "entityExpressionNotAllowed";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(EntitiesFixerMsgType obj) {
        this.obj = obj;
      }

      public class NoEntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.ChoiceTraverser owner;

        /// <summary>
        /// Reads through asNoEntity on each call; tryGetValue creates this traverser only for a
        /// noEntity value, so the check passes.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoEntityTraverser(EntitiesFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class NoReferenceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoReference());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoReferenceTraverser(EntitiesFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
