/*
 * Holds an immutable choice used as a group-by source. It is either a ForEntity (variant 0, named
 * "forEntity") or an IterGroupExpr (variant 1, named "iterGroup"), stored untyped, with the
 * variant number telling which cast is valid. Callers can wrap a ready payload with
 * createForEntity or createIterGroup, or build the payload and wrap it in one step with
 * mkForEntity or mkIterGroup. The schema runtime can also build a value through constructor(),
 * asUntyped(), typedVariantConstr and done, followed by Constr.dispose. ChoiceTraverser reports
 * the same variant names and hands out the payload itself, so walking and rebuilding share one
 * naming. Equality and the cached hash combine the variant with the payload.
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
  public class GroupByForExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "GroupByForExpr";

    /// <summary>
    /// SCHEMA is the shared MetaSchemaQuery.SCHEMA, set when this type is first initialised.
    /// </summary>
    static GroupByForExpr() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = -1419620760;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// 0 for a ForEntity payload and 1 for an IterGroupExpr payload, set only through the two
    /// create methods.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// A null payload is rejected here, so the accessors and the traverser can cast value without a
    /// null test.
    /// </summary>
    private GroupByForExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.GroupByForExpr createForEntity(elmevio.odl.intf.types.query.ForEntity value) {
      return new GroupByForExpr(0, value);
    }

    public static elmevio.odl.intf.types.query.GroupByForExpr createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr value) {
      return new GroupByForExpr(1, value);
    }

    /// <summary>
    /// Builds the ForEntity from its domain and filter through ForEntity.create and then wraps it,
    /// so whatever that factory checks applies before the variant exists.
    /// </summary>
    public static elmevio.odl.intf.types.query.GroupByForExpr mkForEntity(elmevio.odl.intf.types.query.DomainExpr domain, elmevio.odl.intf.types.query.ValueExprWithText filter) {
      return createForEntity(elmevio.odl.intf.types.query.ForEntity.create(domain, filter));
    }

    public static elmevio.odl.intf.types.query.GroupByForExpr mkIterGroup(int @ref, elmevio.odl.intf.types.query.ValueExpr filter) {
      return createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr.create(@ref, filter));
    }

    public virtual bool isForEntity() {
      return variant == 0;
    }

    /// <summary>
    /// The cast relies on ensure requiring variant 0, which only createForEntity sets.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.ForEntity asForEntity() {
      schema.runtime.err.SchemaException.ensure(isForEntity());
      return (elmevio.odl.intf.types.query.ForEntity) value;
    }

    public virtual bool isIterGroup() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.IterGroupExpr asIterGroup() {
      schema.runtime.err.SchemaException.ensure(isIterGroup());
      return (elmevio.odl.intf.types.query.IterGroupExpr) value;
    }

    /// <summary>
    /// Passes for either known variant and otherwise throws the error that ocean.common.Err.errM
    /// builds from this instance.
    /// </summary>
    public virtual void match() {
      if (!isForEntity() && !isIterGroup()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor of the current variant only for its variant check and discards the
    /// payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isForEntity()) {
        asForEntity();
      } else if (isIterGroup()) {
        asIterGroup();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces text such as forEntity(...) or iterGroup(...), using the payload's own ToString
    /// inside the parentheses.
    /// </summary>
    public override string ToString() {
      string name;
      if (isForEntity()) {
        name = new java.lang.StringBuffer().append("forEntity(").append((object) asForEntity()).append(")").ToString();
      } else if (isIterGroup()) {
        name = new java.lang.StringBuffer().append("iterGroup(").append((object) asIterGroup()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(GroupByForExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal only when both the variant number and the payload match, so the two variants never
      // compare equal to each other.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is GroupByForExpr && eq((GroupByForExpr) obj);
    }

    /// <summary>
    /// The seed is 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1, and the payload hash
    /// is XORed in. A total of 0 is swapped for TYPE_HASH so that the cache test hash == 0 stays
    /// meaningful.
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
      return new GroupByForExpr.ChoiceTraverser(this);
    }

    public static GroupByForExpr.Constr constructor() {
      return new GroupByForExpr.Constr();
    }

    /// <summary>
    /// Builder for the schema runtime. chosen is -1 until a variant is named, only the sub-builder
    /// for that variant is created, and resultOrNull is filled by ChoiceConstr.done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.odl.intf.types.query.ForEntity.Constr forEntityConstr;

      private elmevio.odl.intf.types.query.IterGroupExpr.Constr iterGroupConstr;

      private elmevio.odl.intf.types.query.GroupByForExpr resultOrNull;

      public Constr() {
        chosen = -1;
        forEntityConstr = null;
        iterGroupConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new GroupByForExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns what done stored, after passing resultOrNull to SchemaException.errN; it is null
      /// until done has run.
      /// </summary>
      public virtual GroupByForExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.GroupByForExpr.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A builder accepts one variant name only, since chosen must still be -1. Both variants
          // get a typed sub-builder from the payload type's constructor().asUntyped(), and an
          // unknown name throws.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "forEntity")) {
            owner.chosen = 0;
            owner.forEntityConstr = elmevio.odl.intf.types.query.ForEntity.constructor();
            result = owner.forEntityConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "iterGroup")) {
            owner.chosen = 1;
            owner.iterGroupConstr = elmevio.odl.intf.types.query.IterGroupExpr.constructor();
            result = owner.iterGroupConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every variant here carries a payload, so the payload-free form throws every time.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once after typedVariantConstr. It disposes the chosen sub-builder, whose value must
        /// therefore be complete, and wraps that value with the matching create method. If no
        /// variant was chosen, the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.GroupByForExpr.createForEntity(owner.forEntityConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.GroupByForExpr.createIterGroup(owner.iterGroupConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(GroupByForExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.GroupByForExpr obj;

      /// <summary>
      /// Both payload types are SchemaTraversers, so the payload is returned directly and needs no
      /// wrapper.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isForEntity()) {
          value = obj.asForEntity();
        } else if (obj.isIterGroup()) {
          value = obj.asIterGroup();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names typedVariantConstr accepts, which keeps traversal and construction
      /// in step.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isForEntity()) {
          name = "forEntity";
        } else if (obj.isIterGroup()) {
          name = "iterGroup";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(GroupByForExpr obj) {
        this.obj = obj;
      }
    }
  }
}
