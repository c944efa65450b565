/*
 * Holds an immutable choice between a ValueExpr (variant 0, named "expr") and a LinkPath (variant
 * 1, named "entity") and exposes it to the schema runtime. Values come from createExpr or
 * createEntity, or from Constr, where ChoiceConstr.typedVariantConstr picks the variant by name
 * and hands out the inner constructor, done builds the GroupItem from that constructor's result,
 * and dispose returns it. ChoiceTraverser reads a value back out under the same two names, so what
 * it reports can drive Constr again.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupItem : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "GroupItem";

    static GroupItem() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Stands in for a computed hash of zero, since GetHashCode treats zero as not yet cached.
    /// </summary>
    private const int TYPE_HASH = 520662546;

    private int hash;

    /// <summary>
    /// Tag of the held value: 0 means value is a ValueExpr, 1 means a LinkPath; the as methods cast
    /// on this basis.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Only createExpr and createEntity call this, each with a fixed tag; value must be non-null.
    /// </summary>
    private GroupItem(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.query.GroupItem createExpr(elmevio.fileformat.types.query.ValueExpr value) {
      return new GroupItem(0, value);
    }

    public static elmevio.fileformat.types.query.GroupItem createEntity(elmevio.fileformat.types.query.LinkPath value) {
      return new GroupItem(1, value);
    }

    public virtual bool isExpr() {
      return variant == 0;
    }

    /// <summary>
    /// Checks isExpr through SchemaException.ensure before casting to ValueExpr.
    /// </summary>
    public virtual elmevio.fileformat.types.query.ValueExpr asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (elmevio.fileformat.types.query.ValueExpr) value;
    }

    public virtual bool isEntity() {
      return variant == 1;
    }

    /// <summary>
    /// Checks isEntity through SchemaException.ensure before casting to LinkPath.
    /// </summary>
    public virtual elmevio.fileformat.types.query.LinkPath asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.fileformat.types.query.LinkPath) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM for any tag other than 0 or 1; matchUnpack does the
    /// same after also running the matching as accessor.
    /// </summary>
    public virtual void match() {
      if (!isExpr() && !isEntity()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isExpr()) {
        asExpr();
      } else if (isEntity()) {
        asEntity();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces expr(&lt;value&gt;) or entity(&lt;value&gt;), naming the variant as the traverser
    /// does.
    /// </summary>
    public override string ToString() {
      string name;
      if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(GroupItem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same tag and values equal by Equals; identical references short-circuit to
      // true.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is GroupItem && eq((GroupItem) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Start value per tag: 1601 for expr (0*(0-79)+1601) and 1523 for entity (1*(1-79)+1601);
        // the value's hash is then XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero is reserved for the empty cache, so a zero result is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new GroupItem.ChoiceTraverser(this);
    }

    public static GroupItem.Constr constructor() {
      return new GroupItem.Constr();
    }

    /// <summary>
    /// Builder state: chosen is -1 until a variant name is given, then 0 or 1; only the inner
    /// constructor for that variant is created.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.query.ValueExpr.Constr exprConstr;

      private elmevio.fileformat.types.query.LinkPath.Constr entityConstr;

      private elmevio.fileformat.types.query.GroupItem resultOrNull;

      public Constr() {
        chosen = -1;
        exprConstr = null;
        entityConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// All ChoiceConstr wrappers made here act on this same builder.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new GroupItem.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Valid only after ChoiceConstr.done has stored the result; resultOrNull passes through
      /// SchemaException.errN before being returned.
      /// </summary>
      public virtual GroupItem dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.GroupItem.Constr owner;

        /// <summary>
        /// Fails unless chosen is still -1, so a second variant cannot replace the first; names
        /// other than "expr" and "entity" throw.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "expr")) {
            owner.chosen = 0;
            owner.exprConstr = elmevio.fileformat.types.query.ValueExpr.constructor();
            result = owner.exprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "entity")) {
            owner.chosen = 1;
            owner.entityConstr = elmevio.fileformat.types.query.LinkPath.constructor();
            result = owner.entityConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Untyped selection of a variant is not supported and always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// May run once (resultOrNull must be null); it disposes the inner constructor picked by
        /// chosen, so that constructor must already be complete.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.GroupItem.createExpr(owner.exprConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.GroupItem.createEntity(owner.entityConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(GroupItem.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.GroupItem obj;

      /// <summary>
      /// Returns the held ValueExpr or LinkPath as a traverser, testing the tag in the same order
      /// as getVariantName.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isExpr()) {
          value = obj.asExpr();
        } else if (obj.isEntity()) {
          value = obj.asEntity();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isExpr()) {
          name = "expr";
        } else if (obj.isEntity()) {
          name = "entity";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(GroupItem obj) {
        this.obj = obj;
      }
    }
  }
}
