/*
 * Represents one of five Java scalar types (int, long, double, boolean, string) as an immutable
 * value holding a variant number from 0 to 4. The static constructor creates one instance per
 * variant, the create methods hand those instances out, and eq compares only the variant number.
 * Building goes through Constr and ChoiceConstr. untypedVariantConstr records the chosen number in
 * the shared Constr, done maps that number to the matching instance, and dispose returns it.
 * ChoiceTraverser goes the other way, reporting the variant's name with no payload, so a value can
 * be written out and read back through the generic accessor interfaces.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace schema.runtime.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class JavaSimpleTypeHint : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }

    public const string TYPE_NAME = "JavaSimpleTypeHint";

    private const int TYPE_HASH = 1254115221;

    private static readonly JavaSimpleTypeHint CONST_INT;

    private static readonly JavaSimpleTypeHint CONST_LONG;

    private static readonly JavaSimpleTypeHint CONST_DOUBLE;

    private static readonly JavaSimpleTypeHint CONST_BOOLEAN;

    private static readonly JavaSimpleTypeHint CONST_STRING;

    /// <summary>
    /// 0 is int, 1 long, 2 double, 3 boolean and 4 string; the is* tests, the builder's chosen
    /// numbers and GetHashCode all rely on this mapping.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// The private constructor is called only here, so every JavaSimpleTypeHint is one of these
    /// five objects and two equal values are also the same reference.
    /// </summary>
    static JavaSimpleTypeHint() {
      CONST_INT = new JavaSimpleTypeHint(0);
      CONST_LONG = new JavaSimpleTypeHint(1);
      CONST_DOUBLE = new JavaSimpleTypeHint(2);
      CONST_BOOLEAN = new JavaSimpleTypeHint(3);
      CONST_STRING = new JavaSimpleTypeHint(4);
    }

    private JavaSimpleTypeHint(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Returns the shared instance rather than a new object; the other four create methods work the
    /// same way.
    /// </summary>
    public static schema.runtime.types.JavaSimpleTypeHint createInt() {
      return CONST_INT;
    }

    public static schema.runtime.types.JavaSimpleTypeHint createLong() {
      return CONST_LONG;
    }

    public static schema.runtime.types.JavaSimpleTypeHint createDouble() {
      return CONST_DOUBLE;
    }

    public static schema.runtime.types.JavaSimpleTypeHint createBoolean() {
      return CONST_BOOLEAN;
    }

    public static schema.runtime.types.JavaSimpleTypeHint createString() {
      return CONST_STRING;
    }

    /// <summary>
    /// Throws for any variant outside 0 to 4.
    /// </summary>
    public virtual void match() {
      if (!isInt() && !isLong() && !isDouble() && !isBoolean() && !isString()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isInt() {
      return variant == 0;
    }

    public virtual bool isLong() {
      return variant == 1;
    }

    public virtual bool isDouble() {
      return variant == 2;
    }

    public virtual bool isBoolean() {
      return variant == 3;
    }

    public virtual bool isString() {
      return variant == 4;
    }

    /// <summary>
    /// These names match those accepted by ChoiceConstr and returned by ChoiceTraverser; change all
    /// three together.
    /// </summary>
    public override string ToString() {
      string name;
      if (isInt()) {
        name = "int";
      } else if (isLong()) {
        name = "long";
      } else if (isDouble()) {
        name = "double";
      } else if (isBoolean()) {
        name = "boolean";
      } else if (isString()) {
        name = "string";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// A null argument compares unequal; otherwise the two are equal exactly when their variant
    /// numbers match.
    /// </summary>
    public virtual bool eq(JavaSimpleTypeHint obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is JavaSimpleTypeHint && eq((JavaSimpleTypeHint) obj);
    }

    /// <summary>
    /// Depends only on variant. For int, 0 * (0 - 79) + 1601 = 1601 before the XOR with TYPE_HASH;
    /// + binds tighter than ^.
    /// </summary>
    public override int GetHashCode() {
      // The five variants give 1601, 1523, 1447, 1373 and 1301 before the XOR (for string, 4 * (4
      // - 79) + 1601 = 1301). These are all distinct, and XOR with one constant keeps them
      // distinct.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Exposes this value to generic traversal as a variant, so readers ask ChoiceTraverser for the
    /// name and get no payload.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new JavaSimpleTypeHint.ChoiceTraverser(this);
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static JavaSimpleTypeHint.Constr constructor() {
      return new JavaSimpleTypeHint.Constr();
    }

    /// <summary>
    /// Builder: name exactly one variant through untypedVariantConstr, call done, then dispose.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
      /// <summary>
      /// Stays -1 until untypedVariantConstr picks a variant, then holds a number from 0 to 4 in
      /// the same numbering as variant.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Set only by done; a null value here is what both dispose and a repeated done check for.
      /// </summary>
      private schema.runtime.types.JavaSimpleTypeHint resultOrNull;

      [com.ms.vjsharp.cor.JavaFlags(2)]
      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        // Each call makes a new ChoiceConstr, but all of them write into this same Constr's
        // fields, so the chosen variant and the result are shared between them.
        return new JavaSimpleTypeHint.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Fails if done has not produced a result yet.
      /// </summary>
      public virtual JavaSimpleTypeHint dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227076)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }

      [com.ms.vjsharp.cor.InnerAttribute]
      [com.ms.vjsharp.cor.JavaFlags(32)]
      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private JavaSimpleTypeHint.Constr owner;

        /// <summary>
        /// None of the variants carry a value, so asking for a typed variant constructor always
        /// fails.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Only one variant may be chosen; a second call, or a name other than the five lowercase
        /// names, fails.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          // The numbers set in this chain must agree with the variant numbering and with the cases
          // in done, or a name would build the wrong instance.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "int")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "long")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "double")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "boolean")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "string")) {
            owner.chosen = 4;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fails when no variant was chosen (chosen is still -1) or when done is called twice.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          // Example: after untypedVariantConstr("double") chosen is 2, so this stores the shared
          // double instance for dispose to return.
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = schema.runtime.types.JavaSimpleTypeHint.createInt();
              break;
            case 1 :
              owner.resultOrNull = schema.runtime.types.JavaSimpleTypeHint.createLong();
              break;
            case 2 :
              owner.resultOrNull = schema.runtime.types.JavaSimpleTypeHint.createDouble();
              break;
            case 3 :
              owner.resultOrNull = schema.runtime.types.JavaSimpleTypeHint.createBoolean();
              break;
            case 4 :
              owner.resultOrNull = schema.runtime.types.JavaSimpleTypeHint.createString();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(JavaSimpleTypeHint.Constr owner) {
          this.owner = owner;
          com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
        }
      }
    }

    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private schema.runtime.types.JavaSimpleTypeHint hint;

      /// <summary>
      /// The variants carry no payload, so there is never a value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Returns the same names that untypedVariantConstr accepts, so feeding a traversed value
      /// into a new Constr yields the same shared instance.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (hint.isInt()) {
          name = "int";
        } else if (hint.isLong()) {
          name = "long";
        } else if (hint.isDouble()) {
          name = "double";
        } else if (hint.isBoolean()) {
          name = "boolean";
        } else if (hint.isString()) {
          name = "string";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(JavaSimpleTypeHint hint) {
        this.hint = hint;
        com.ms.vjsharp.lang.ObjectImpl.getClass(hint);
      }
    }
  }
}
