/*
 * An immutable two-case variant that is either negative, which carries nothing, or positive, which
 * carries a Privileges value. The variant field holds 0 or 1 and value holds the payload, which is
 * null for negative. createNegative returns one shared instance and createPositive allocates a new
 * one. ChoiceTraverser reports the case name and its payload to the schema runtime. Constr and
 * ChoiceConstr build a value from a case name: "negative" through untypedVariantConstr, and
 * "positive" through typedVariantConstr, which returns a Privileges constructor to fill. done then
 * turns the choice into the result that dispose returns.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrivilegeKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PrivilegeKind";

    static PrivilegeKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -653191739;

    private int hash;

    /// <summary>
    /// The single negative instance, since negative carries no payload.
    /// </summary>
    private static readonly PrivilegeKind CONST_NEGATIVE = new PrivilegeKind(0);

    /// <summary>
    /// 0 means negative and 1 means positive, and these are the only values this class passes to
    /// its constructors.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private PrivilegeKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// The payload constructor rejects a null value, so a positive always carries a Privileges.
    /// </summary>
    private PrivilegeKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.erschema.PrivilegeKind createNegative() {
      return CONST_NEGATIVE;
    }

    public static elmevio.fileformat.types.erschema.PrivilegeKind createPositive(elmevio.fileformat.types.erschema.Privileges value) {
      return new PrivilegeKind(1, value);
    }

    public virtual bool isNegative() {
      return variant == 0;
    }

    public virtual bool isPositive() {
      return variant == 1;
    }

    /// <summary>
    /// Throws a SchemaException on a negative instead of returning null.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.Privileges asPositive() {
      schema.runtime.err.SchemaException.ensure(isPositive());
      return (elmevio.fileformat.types.erschema.Privileges) value;
    }

    /// <summary>
    /// Only checks that the variant is one of the two known cases, and throws through Err.errM
    /// otherwise.
    /// </summary>
    public virtual void match() {
      if (!isNegative() && !isPositive()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Does the same check, and also reads the positive payload through asPositive, whose result is
    /// discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNegative()) {
      } else if (isPositive()) {
        asPositive();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNegative()) {
        name = "negative";
      } else if (isPositive()) {
        // Appends the payload's own ToString, giving output such as "positive({entities=...,
        // functions=...})".
        name = new java.lang.StringBuffer().append("positive(").append((object) asPositive()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(PrivilegeKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two negatives match because both values are null, while two positives match when their
      // Privileges payloads are Equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is PrivilegeKind && eq((PrivilegeKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends only on the variant: 0 gives 0*(-79)+1601 = 1601, and 1 gives
        // 1*(-78)+1601 = 1523. A negative then XORs in TYPE_HASH, and a positive XORs in its
        // payload's hash.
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
      return new PrivilegeKind.ChoiceTraverser(this);
    }

    public static PrivilegeKind.Constr constructor() {
      return new PrivilegeKind.Constr();
    }

    public class Constr {
      /// <summary>
      /// -1 until a case is named, then 0 for negative or 1 for positive.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.erschema.Privileges.Constr positiveConstr;

      private elmevio.fileformat.types.erschema.PrivilegeKind resultOrNull;

      public Constr() {
        chosen = -1;
        positiveConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PrivilegeKind.Constr.ChoiceConstr(this);
      }

      public virtual PrivilegeKind dispose() {
        // resultOrNull is set only by done, so it is checked with errN before it is returned.
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.erschema.PrivilegeKind.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A case can be named only once per constructor, and any later naming fails this check.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          // "positive" is the only case that takes a payload, so every other name throws a
          // SchemaException here.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "positive")) {
            owner.chosen = 1;
            owner.positiveConstr = elmevio.fileformat.types.erschema.Privileges.constructor();
            result = owner.positiveConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          // "negative" is the only case without a payload, and every other name throws.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "negative")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // Guards against a second done, because resultOrNull is filled here only once.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.PrivilegeKind.createNegative();
              break;
            case 1 :
              // Disposes the inner Privileges constructor, which fails unless that struct was
              // finished with its own done.
              owner.resultOrNull = elmevio.fileformat.types.erschema.PrivilegeKind.createPositive(owner.positiveConstr.dispose());
              break;
            // Reached when no case was named (chosen still -1), so done before naming a case
            // fails.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(PrivilegeKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.erschema.PrivilegeKind obj;

      /// <summary>
      /// Returns null for a negative because it has no payload, and the Privileges value for a
      /// positive.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNegative()) {
          value = null;
        } else if (obj.isPositive()) {
          value = obj.asPositive();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNegative()) {
          name = "negative";
        } else if (obj.isPositive()) {
          name = "positive";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(PrivilegeKind obj) {
        this.obj = obj;
      }
    }
  }
}
