/*
 * Enumeration with two labels that carry no value, sdk (0) and elmevio (1), each backed by one
 * shared instance, with schema hooks for reading and building. ChoiceTraverser reports the label
 * name and no payload. Constr with ChoiceConstr builds a value in order: untypedVariantConstr
 * picks the label by name, done turns that choice into the shared instance, and dispose returns
 * it. These label strings must match the RegistrationKeyType definition in MetaSchemaRegistration.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.registration.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RegistrationKeyType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RegistrationKeyType";

    static RegistrationKeyType() {
      SCHEMA = elmevio.registration.types.MetaSchemaRegistration.SCHEMA;
    }

    private const int TYPE_HASH = 114442016;

    /// <summary>
    /// The private constructor is called only for these two constants, so every RegistrationKeyType
    /// is one of them.
    /// </summary>
    private static readonly RegistrationKeyType CONST_SDK = new RegistrationKeyType(0);

    private static readonly RegistrationKeyType CONST_ELMEVIO = new RegistrationKeyType(1);

    private readonly int variant;

    private RegistrationKeyType(int variant) {
      this.variant = variant;
    }

    public static elmevio.registration.types.RegistrationKeyType createSdk() {
      return CONST_SDK;
    }

    public static elmevio.registration.types.RegistrationKeyType createElmevio() {
      return CONST_ELMEVIO;
    }

    public virtual void match() {
      if (!isSdk() && !isElmevio()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isSdk() {
      return variant == 0;
    }

    public virtual bool isElmevio() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isSdk()) {
        name = "sdk";
      } else if (isElmevio()) {
        name = "elmevio";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares by variant; a null argument gives false.
    /// </summary>
    public virtual bool eq(RegistrationKeyType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RegistrationKeyType && eq((RegistrationKeyType) obj);
    }

    public override int GetHashCode() {
      // Addition binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH. That
      // gives 1601 XOR TYPE_HASH for sdk and 1523 XOR TYPE_HASH for elmevio.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RegistrationKeyType.ChoiceTraverser(this);
    }

    public static RegistrationKeyType.Constr constructor() {
      return new RegistrationKeyType.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until a label is chosen, then becomes 0 for sdk or 1 for elmevio.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Set only by ChoiceConstr.done.
      /// </summary>
      private elmevio.registration.types.RegistrationKeyType resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RegistrationKeyType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value produced by done; resultOrNull stays null until done has run.
      /// </summary>
      public virtual RegistrationKeyType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.registration.types.RegistrationKeyType.Constr owner;

        /// <summary>
        /// Always throws, because neither label has a payload to construct.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // Only one choice is allowed; a second call fails this check.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sdk")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "elmevio")) {
            owner.chosen = 1;
          } else {
            // Any name other than "sdk" or "elmevio" is rejected.
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // A second done fails here. done before any label is chosen finds chosen still at -1 and
          // throws in the default branch.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.registration.types.RegistrationKeyType.createSdk();
              break;
            case 1 :
              owner.resultOrNull = elmevio.registration.types.RegistrationKeyType.createElmevio();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RegistrationKeyType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.registration.types.RegistrationKeyType obj;

      /// <summary>
      /// Always null, because the labels carry no value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Gives the same names that untypedVariantConstr accepts, so a traversed value can be
      /// rebuilt through the constructor.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isSdk()) {
          name = "sdk";
        } else if (obj.isElmevio()) {
          name = "elmevio";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RegistrationKeyType obj) {
        this.obj = obj;
      }
    }
  }
}
