/*
 * Holds a six-case choice, none, single, double, strong, dotted or dashed, as one of six shared
 * immutable objects numbered 0 to 5. Predicates, ToString, equality and hashing all read only that
 * code. ChoiceTraverser reports the case name to schema traversal, while Constr runs the reverse
 * path. ChoiceConstr maps a name to a code, done maps the code to the shared object, and dispose
 * returns it. NONE gives direct access to the code 0 object.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Underline : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Underline";

    static Underline() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 977004204;

    /// <summary>
    /// The private constructor is called only by these six fields, so each Underline is one of them
    /// and the code always lies in 0 to 5.
    /// </summary>
    private static readonly Underline CONST_NONE = new Underline(0);

    private static readonly Underline CONST_SINGLE = new Underline(1);

    private static readonly Underline CONST_DOUBLE = new Underline(2);

    private static readonly Underline CONST_STRONG = new Underline(3);

    private static readonly Underline CONST_DOTTED = new Underline(4);

    private static readonly Underline CONST_DASHED = new Underline(5);

    private readonly int variant;

    private Underline(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Alias of the code 0 object. It must follow CONST_NONE, since static fields initialize in
    /// textual order and an earlier place would leave it null.
    /// </summary>
    public static readonly elmevio.reportschema.@base.Underline NONE = CONST_NONE;

    public static elmevio.reportschema.@base.Underline createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.@base.Underline createSingle() {
      return CONST_SINGLE;
    }

    public static elmevio.reportschema.@base.Underline createDouble() {
      return CONST_DOUBLE;
    }

    public static elmevio.reportschema.@base.Underline createStrong() {
      return CONST_STRONG;
    }

    public static elmevio.reportschema.@base.Underline createDotted() {
      return CONST_DOTTED;
    }

    public static elmevio.reportschema.@base.Underline createDashed() {
      return CONST_DASHED;
    }

    /// <summary>
    /// Throws via Err.errM with this object if no predicate holds; any code from 0 to 5 passes.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isSingle() && !isDouble() && !isStrong() && !isDotted() && !isDashed()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSingle() {
      return variant == 1;
    }

    public virtual bool isDouble() {
      return variant == 2;
    }

    public virtual bool isStrong() {
      return variant == 3;
    }

    public virtual bool isDotted() {
      return variant == 4;
    }

    public virtual bool isDashed() {
      return variant == 5;
    }

    /// <summary>
    /// Names match those untypedVariantConstr accepts, letting a printed value be parsed back to
    /// the same object; the final throw covers a code outside 0 to 5.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSingle()) {
        name = "single";
      } else if (isDouble()) {
        name = "double";
      } else if (isStrong()) {
        name = "strong";
      } else if (isDotted()) {
        name = "dotted";
      } else if (isDashed()) {
        name = "dashed";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares codes only; with one shared object per case it matches reference equality, and null
    /// gives false.
    /// </summary>
    public virtual bool eq(Underline obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Underline && eq((Underline) obj);
    }

    /// <summary>
    /// For dashed (code 5): 5*(5-79) = -370, plus 1601 gives 1231, which is then XORed with
    /// TYPE_HASH because + binds tighter than ^.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new Underline.ChoiceTraverser(this);
    }

    public static Underline.Constr constructor() {
      return new Underline.Constr();
    }

    /// <summary>
    /// Single-use builder: get a ChoiceConstr from asUntyped, give it one case name, call done,
    /// then take the object from dispose. The ChoiceConstr keeps a reference to this builder and
    /// writes its fields.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.@base.Underline resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Underline.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the object stored by done, passing it first to SchemaException.errN; before done
      /// it is still null.
      /// </summary>
      public virtual Underline dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.@base.Underline.Constr owner;

        /// <summary>
        /// Always throws, since no Underline case holds a payload; cases are selected only by name
        /// through untypedVariantConstr.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Checks the name in order against the six case strings and sets code 0 to 5. A second
        /// call fails the ensure, and an unmatched name throws, leaving chosen at -1.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "single")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "double")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "strong")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dotted")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dashed")) {
            owner.chosen = 5;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Stores the shared object for the chosen code. The ensure rejects a repeat call, and a
        /// builder with no accepted name still has -1, which reaches the default throw.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.@base.Underline.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.@base.Underline.createSingle();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.@base.Underline.createDouble();
              break;
            case 3 :
              owner.resultOrNull = elmevio.reportschema.@base.Underline.createStrong();
              break;
            case 4 :
              owner.resultOrNull = elmevio.reportschema.@base.Underline.createDotted();
              break;
            case 5 :
              owner.resultOrNull = elmevio.reportschema.@base.Underline.createDashed();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Underline.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.@base.Underline obj;

      /// <summary>
      /// Null, because no case carries a nested value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isSingle()) {
          name = "single";
        } else if (obj.isDouble()) {
          name = "double";
        } else if (obj.isStrong()) {
          name = "strong";
        } else if (obj.isDotted()) {
          name = "dotted";
        } else if (obj.isDashed()) {
          name = "dashed";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Underline obj) {
        this.obj = obj;
      }
    }
  }
}
