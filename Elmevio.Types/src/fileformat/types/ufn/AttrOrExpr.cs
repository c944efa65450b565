/*
 * Holds an immutable choice of two variants: a plain string (tag 0, named attr) or an ExprWithName
 * (tag 1, named expr), kept as one object value beside an int tag. The two create methods set the
 * tag, each is/as pair tests and unwraps it, and equality and hashing use the tag and the value
 * together. For the schema runtime, Constr and its ChoiceConstr build an instance from a variant
 * name, and ChoiceTraverser gives back that name and the value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrOrExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttrOrExpr";

    static AttrOrExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1668103145;

    private int hash;

    /// <summary>
    /// 0 for attr and 1 for expr; these are the only tags the create methods set.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// A string when the tag is 0 and an ExprWithName when it is 1; the constructor rejects null.
    /// </summary>
    private readonly object value;

    private AttrOrExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// A null string fails the constructor's check instead of producing an empty variant.
    /// </summary>
    public static elmevio.fileformat.types.ufn.AttrOrExpr createAttr(string value) {
      return new AttrOrExpr(0, value);
    }

    public static elmevio.fileformat.types.ufn.AttrOrExpr createExpr(elmevio.fileformat.types.ufn.ExprWithName value) {
      return new AttrOrExpr(1, value);
    }

    public virtual bool isAttr() {
      return variant == 0;
    }

    /// <summary>
    /// ensure rejects the call on an expr, so test isAttr first.
    /// </summary>
    public virtual string asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (string) value;
    }

    public virtual bool isExpr() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.ufn.ExprWithName asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (elmevio.fileformat.types.ufn.ExprWithName) value;
    }

    /// <summary>
    /// Throws unless the tag is one of the two known variants.
    /// </summary>
    public virtual void match() {
      if (!isAttr() && !isExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Works like match, but also runs the matching as-accessor, whose cast checks that the value
    /// has the type the tag claims; the result is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAttr()) {
        asAttr();
      } else if (isExpr()) {
        asExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// createAttr("x") prints as attr(x), and an expr prints as expr(...) followed by its own
    /// string form.
    /// </summary>
    public override string ToString() {
      string name;
      if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append(asAttr()).append(")").ToString();
      } else if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(AttrOrExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal only when the tags match and the values are equal by their own Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is AttrOrExpr && eq((AttrOrExpr) obj);
    }

    /// <summary>
    /// Seeds from the tag: 0*(0-79)+1601 = 1601 for attr and 1*(1-79)+1601 = 1523 for expr. It then
    /// XORs in the value's hash, using the runtime's string hash for an attr. The result is cached,
    /// and a 0 is replaced by TYPE_HASH so the cache check keeps working.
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
      return new AttrOrExpr.ChoiceTraverser(this);
    }

    public static AttrOrExpr.Constr constructor() {
      return new AttrOrExpr.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until typedVariantConstr picks a variant, then becomes 0 or 1; done reads it to
      /// know which sub-constructor to finish.
      /// </summary>
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr attrConstr;

      private elmevio.fileformat.types.ufn.ExprWithName.Constr exprConstr;

      private elmevio.fileformat.types.ufn.AttrOrExpr resultOrNull;

      public Constr() {
        chosen = -1;
        attrConstr = null;
        exprConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttrOrExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns what done built; errN rejects a call made before done.
      /// </summary>
      public virtual AttrOrExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.ufn.AttrOrExpr.Constr owner;

        /// <summary>
        /// Allows one choice per builder, by the name attr or expr, and throws on any other name.
        /// An attr payload is read by a simple-value constructor, and an expr by ExprWithName's own
        /// builder.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "attr")) {
            owner.chosen = 0;
            owner.attrConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.attrConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "expr")) {
            owner.chosen = 1;
            owner.exprConstr = elmevio.fileformat.types.ufn.ExprWithName.constructor();
            result = owner.exprConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Always throws: both variants carry a value, so a choice without a payload is never valid
        /// here.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once, after typedVariantConstr, and wraps the finished payload with the matching
        /// create method. If no variant was chosen, chosen is still -1 and the default case throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.AttrOrExpr.createAttr(owner.attrConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.AttrOrExpr.createExpr(owner.exprConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(AttrOrExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.ufn.AttrOrExpr obj;

      /// <summary>
      /// An attr string has no traverser of its own, so it is wrapped in AttrTraverser; an expr
      /// value is already a SchemaTraverser and is returned as it is.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isAttr()) {
          value = new AttrOrExpr.ChoiceTraverser.AttrTraverser(this);
        } else if (obj.isExpr()) {
          value = obj.asExpr();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isAttr()) {
          name = "attr";
        } else if (obj.isExpr()) {
          name = "expr";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(AttrOrExpr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Shows the attr string as a simple string value, reading it through the owning traverser's
      /// object on each call.
      /// </summary>
      public class AttrTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.AttrOrExpr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asAttr());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AttrTraverser(AttrOrExpr.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
