/*
 * Defines an immutable two-way variant. It is either path, which carries a PathExpr, or level,
 * which carries nothing. The variant is stored as an int tag next to an untyped payload. The is
 * and as methods check the tag, and the as methods refuse the wrong variant. The schema runtime
 * reads a value through ChoiceTraverser by variant name and payload. It builds one through Constr
 * and its ChoiceConstr, which pick exactly one variant by name and then produce the value in done.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HierarchyExprKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "HierarchyExprKind";

    static HierarchyExprKind() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = -2122999714;

    private int hash;

    /// <summary>
    /// The single shared level instance. createLevel and ChoiceConstr.done both return it, so every
    /// level value is this one object with a null payload.
    /// </summary>
    private static readonly HierarchyExprKind CONST_LEVEL = new HierarchyExprKind(1);

    /// <summary>
    /// Tag: 0 means path and 1 means level. isPath, isLevel, eq and the hash all depend on this
    /// numbering.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Payload-free form, used only for the level singleton.
    /// </summary>
    private HierarchyExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload form. The non-null check means a path variant always carries a PathExpr.
    /// </summary>
    private HierarchyExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.HierarchyExprKind createPath(elmevio.odl.intf.types.query.PathExpr value) {
      return new HierarchyExprKind(0, value);
    }

    public static elmevio.odl.intf.types.query.HierarchyExprKind createLevel() {
      return CONST_LEVEL;
    }

    /// <summary>
    /// Builds the PathExpr from an element expression and a separator, then wraps it as the path
    /// variant in a single step.
    /// </summary>
    public static elmevio.odl.intf.types.query.HierarchyExprKind mkPath(elmevio.odl.intf.types.query.ValueExpr pathElem, string sep) {
      return createPath(elmevio.odl.intf.types.query.PathExpr.create(pathElem, sep));
    }

    public virtual bool isPath() {
      return variant == 0;
    }

    /// <summary>
    /// Refuses to cast unless the tag is path, so a level value never reaches the cast.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.PathExpr asPath() {
      schema.runtime.err.SchemaException.ensure(isPath());
      return (elmevio.odl.intf.types.query.PathExpr) value;
    }

    public virtual bool isLevel() {
      return variant == 1;
    }

    /// <summary>
    /// Accepts only the two known tags and raises an error naming this value for any other tag.
    /// </summary>
    public virtual void match() {
      if (!isPath() && !isLevel()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but also calls asPath on a path value, so the payload cast is checked as part of
    /// the match.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPath()) {
        asPath();
      } else if (isLevel()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isPath()) {
        name = new java.lang.StringBuffer().append("path(").append((object) asPath()).append(")").ToString();
      } else if (isLevel()) {
        name = "level";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(HierarchyExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal only if the tags match and the payloads are equal. Two level values have null
      // payloads and compare equal. Path payloads are compared with PathExpr's Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is HierarchyExprKind && eq((HierarchyExprKind) obj);
    }

    /// <summary>
    /// The seed comes from the tag alone. For path, 0*(0-79)+1601 gives 1601, which is then XORed
    /// with the PathExpr hash. For level, 1*(1-79)+1601 gives 1523, which is XORed with TYPE_HASH.
    /// A result of 0 is replaced by TYPE_HASH so the cache stays filled.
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
      return new HierarchyExprKind.ChoiceTraverser(this);
    }

    public static HierarchyExprKind.Constr constructor() {
      return new HierarchyExprKind.Constr();
    }

    public class Constr {
      /// <summary>
      /// -1 until a variant is picked, then 0 for path or 1 for level. This matches the tag
      /// numbering used by done.
      /// </summary>
      private int chosen;

      private elmevio.odl.intf.types.query.PathExpr.Constr pathConstr;

      private elmevio.odl.intf.types.query.HierarchyExprKind resultOrNull;

      public Constr() {
        chosen = -1;
        pathConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new HierarchyExprKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value built by ChoiceConstr.done and rejects a call made before done has run.
      /// </summary>
      public virtual HierarchyExprKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.HierarchyExprKind.Constr owner;

        /// <summary>
        /// Only path has a payload, so it is the only name accepted here. The check on chosen
        /// allows a variant to be picked only once.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "path")) {
            owner.chosen = 0;
            owner.pathConstr = elmevio.odl.intf.types.query.PathExpr.constructor();
            result = owner.pathConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Payload-free variants are chosen here, and level is the only one. Any other name, or a
        /// second choice, fails.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "level")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result once. For path it disposes the nested PathExpr constructor. For level
        /// it returns the shared instance. If no variant was chosen, it fails.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.HierarchyExprKind.createPath(owner.pathConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.HierarchyExprKind.createLevel();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(HierarchyExprKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.HierarchyExprKind obj;

      /// <summary>
      /// Returns the PathExpr for path and null for level, since level has no payload to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isPath()) {
          value = obj.asPath();
        } else if (obj.isLevel()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isPath()) {
          name = "path";
        } else if (obj.isLevel()) {
          name = "level";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(HierarchyExprKind obj) {
        this.obj = obj;
      }
    }
  }
}
