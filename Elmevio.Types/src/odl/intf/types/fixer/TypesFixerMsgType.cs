/*
 * Represents a message kind with a single variant, "incorrect", as an immutable value backed by
 * one cached instance. Callers get that value from createIncorrect, or build it step by step
 * through Constr: asUntyped hands out a ChoiceConstr, untypedVariantConstr picks the variant by
 * name, done stores the result, and dispose returns it. Generic traversal goes the other way.
 * schemaIsVariant reports a variant type, and schemaVariantTrav wraps the value in a
 * ChoiceTraverser that yields the variant name and no payload.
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
  public class TypesFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once, in the static constructor, to the schema published by MetaSchemaDatatypes.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "TypesFixerMsgType";

    static TypesFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = -898786446;

    /// <summary>
    /// The constructor is private and is called only here, so every value of this type is this
    /// object with variant 0.
    /// </summary>
    private static readonly TypesFixerMsgType CONST_INCORRECT = new TypesFixerMsgType(0);

    private readonly int variant;

    private TypesFixerMsgType(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.fixer.TypesFixerMsgType createIncorrect() {
      return CONST_INCORRECT;
    }

    /// <summary>
    /// Works as an exhaustiveness check: a variant other than 0 throws whatever
    /// ocean.common.Err.errM returns.
    /// </summary>
    public virtual void match() {
      if (!isIncorrect()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isIncorrect() {
      return variant == 0;
    }

    public override string ToString() {
      string name;
      if (isIncorrect()) {
        name = "incorrect";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TypesFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is TypesFixerMsgType && eq((TypesFixerMsgType) obj);
    }

    public override int GetHashCode() {
      // Because + binds tighter than ^, this is (variant * (variant - 79) + 1601) ^ TYPE_HASH. For
      // variant 0 it is 0 * (-79) + 1601 = 1601, then 1601 ^ TYPE_HASH, one constant for the one
      // equality class.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new TypesFixerMsgType.ChoiceTraverser(this);
    }

    public static TypesFixerMsgType.Constr constructor() {
      return new TypesFixerMsgType.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the chosen variant. The value -1 means no variant has been picked yet, and
      /// untypedVariantConstr checks for it before it accepts a choice.
      /// </summary>
      private int chosen;

      private elmevio.odl.intf.types.fixer.TypesFixerMsgType resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new TypesFixerMsgType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull stays null until done runs. It is passed through SchemaException.errN before
      /// being returned, so the expected order is to choose a variant, then call done, then call
      /// dispose.
      /// </summary>
      public virtual TypesFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.TypesFixerMsgType.Constr owner;

        /// <summary>
        /// No variant of this type carries a value, so there is no typed constructor to hand out
        /// and every call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // A builder accepts one choice only; a second call finds that chosen is no longer -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "incorrect")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // Prevents done from running twice on the same builder and overwriting an existing
          // result.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.TypesFixerMsgType.createIncorrect();
              break;
            default :
              // Reached when no variant was chosen, because chosen is then still -1.
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(TypesFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.TypesFixerMsgType obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        // The incorrect variant has no payload, so there is nothing to traverse into.
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isIncorrect()) {
          name = "incorrect";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(TypesFixerMsgType obj) {
        this.obj = obj;
      }
    }
  }
}
