/*
 * Represents an immutable tagged union that holds one payload of five kinds: a single ForEntity, a
 * ForEntities join list, a GroupByExpr, an IterGroupExpr or a DataErrorInfo. The kind is an
 * integer variant from 0 to 4, set by the matching create method, and each isX/asX pair tests it
 * and casts the stored object back. Readers walk the union through ChoiceTraverser, which reports
 * a variant name and the payload. Builders go through Constr and ChoiceConstr, which take a
 * variant name, hand out the nested constructor for that payload and wrap its result on done.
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
  public class ForExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ForExpr";

    static ForExpr() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = 986039870;

    private int hash;

    /// <summary>
    /// Variant index: 0 forEntity, 1 forJoin, 2 groupBy, 3 iterGroup, 4 error. The create methods,
    /// the isX tests and ChoiceConstr all use this same numbering.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload whose runtime type matches the variant; asX casts it back.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Leaves variant at -1 and value null, so no isX test matches, and ToString, match and
    /// matchUnpack throw for such an instance.
    /// </summary>
    protected ForExpr() {
      variant = -1;
    }

    /// <summary>
    /// Requires a non-null payload; each of the five create methods passes the variant number that
    /// matches its payload type.
    /// </summary>
    private ForExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.ForExpr createForEntity(elmevio.odl.intf.types.query.ForEntity value) {
      return new ForExpr(0, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr createForJoin(elmevio.odl.intf.types.query.ForEntities value) {
      return new ForExpr(1, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr createGroupBy(elmevio.odl.intf.types.query.GroupByExpr value) {
      return new ForExpr(2, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr value) {
      return new ForExpr(3, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr createError(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new ForExpr(4, value);
    }

    /// <summary>
    /// Builds the payload with ForEntity.create, so domain and filter must be non-null, then wraps
    /// it as variant 0.
    /// </summary>
    public static elmevio.odl.intf.types.query.ForExpr mkForEntity(elmevio.odl.intf.types.query.DomainExpr domain, elmevio.odl.intf.types.query.ValueExprWithText filter) {
      return createForEntity(elmevio.odl.intf.types.query.ForEntity.create(domain, filter));
    }

    public static elmevio.odl.intf.types.query.ForExpr mkGroupBy(elmevio.odl.intf.types.query.GroupByForExpr iter, elmevio.odl.intf.types.query.GroupItems groupItems, elmevio.odl.intf.types.query.ValueExpr filter) {
      return createGroupBy(elmevio.odl.intf.types.query.GroupByExpr.create(iter, groupItems, filter));
    }

    public static elmevio.odl.intf.types.query.ForExpr mkIterGroup(int @ref, elmevio.odl.intf.types.query.ValueExpr filter) {
      return createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr.create(@ref, filter));
    }

    public virtual bool isForEntity() {
      return variant == 0;
    }

    /// <summary>
    /// Requires the forEntity variant before casting; the other asX accessors follow the same
    /// check-then-cast pattern.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.ForEntity asForEntity() {
      schema.runtime.err.SchemaException.ensure(isForEntity());
      return (elmevio.odl.intf.types.query.ForEntity) value;
    }

    public virtual bool isForJoin() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.ForEntities asForJoin() {
      schema.runtime.err.SchemaException.ensure(isForJoin());
      return (elmevio.odl.intf.types.query.ForEntities) value;
    }

    public virtual bool isGroupBy() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.query.GroupByExpr asGroupBy() {
      schema.runtime.err.SchemaException.ensure(isGroupBy());
      return (elmevio.odl.intf.types.query.GroupByExpr) value;
    }

    public virtual bool isIterGroup() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.query.IterGroupExpr asIterGroup() {
      schema.runtime.err.SchemaException.ensure(isIterGroup());
      return (elmevio.odl.intf.types.query.IterGroupExpr) value;
    }

    public virtual bool isError() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    /// <summary>
    /// Checks only that the instance holds one of the five known variants; the payload is not read.
    /// </summary>
    public virtual void match() {
      if (!isForEntity() && !isForJoin() && !isGroupBy() && !isIterGroup() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor of the active variant, so its check and cast take place; the returned
    /// values are not kept.
    /// </summary>
    public virtual void matchUnpack() {
      if (isForEntity()) {
        asForEntity();
      } else if (isForJoin()) {
        asForJoin();
      } else if (isGroupBy()) {
        asGroupBy();
      } else if (isIterGroup()) {
        asIterGroup();
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Formats the value as the variant name with the payload in parentheses; a ForEntity payload
    /// gives forEntity({domain=..., filter=...}).
    /// </summary>
    public override string ToString() {
      string name;
      if (isForEntity()) {
        name = new java.lang.StringBuffer().append("forEntity(").append((object) asForEntity()).append(")").ToString();
      } else if (isForJoin()) {
        name = new java.lang.StringBuffer().append("forJoin(").append((object) asForJoin()).append(")").ToString();
      } else if (isGroupBy()) {
        name = new java.lang.StringBuffer().append("groupBy(").append((object) asGroupBy()).append(")").ToString();
      } else if (isIterGroup()) {
        name = new java.lang.StringBuffer().append("iterGroup(").append((object) asIterGroup()).append(")").ToString();
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append((object) asError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ForExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal only for the same variant with payloads equal by their Equals. The null branch
      // covers a payload left null by the protected constructor.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ForExpr && eq((ForExpr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed differs per variant: 1601 for forEntity, 1523 for forJoin, 1447 for groupBy,
        // 1373 for iterGroup and 1301 for error. Equal payloads under different variants therefore
        // start from different values.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // A string payload is hashed through StringImpl.hashCode; any other payload uses its own
          // GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is replaced by TYPE_HASH so the cache check above stays valid.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ForExpr.ChoiceTraverser(this);
    }

    public static ForExpr.Constr constructor() {
      return new ForExpr.Constr();
    }

    public class Constr {
      /// <summary>
      /// Variant index picked by typedVariantConstr; it stays -1 until a variant is chosen.
      /// </summary>
      private int chosen;

      private elmevio.odl.intf.types.query.ForEntity.Constr forEntityConstr;

      private elmevio.odl.intf.types.query.ForEntities.Constr forJoinConstr;

      private elmevio.odl.intf.types.query.GroupByExpr.Constr groupByConstr;

      private elmevio.odl.intf.types.query.IterGroupExpr.Constr iterGroupConstr;

      private elmevio.odl.intf.types.datatypes.DataErrorInfo.Constr errorConstr;

      /// <summary>
      /// Finished union, set by ChoiceConstr.done; dispose requires it to be present.
      /// </summary>
      private elmevio.odl.intf.types.query.ForExpr resultOrNull;

      public Constr() {
        chosen = -1;
        forEntityConstr = null;
        forJoinConstr = null;
        groupByConstr = null;
        iterGroupConstr = null;
        errorConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ForExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Call order: asUntyped, then typedVariantConstr with a variant name, then fill and finish
      /// the nested constructor, then ChoiceConstr.done, then dispose.
      /// </summary>
      public virtual ForExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.ForExpr.Constr owner;

        /// <summary>
        /// Only one variant may be chosen per builder. The name must equal one of the five names
        /// that ChoiceTraverser.getVariantName reports, and any other name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "forEntity")) {
            owner.chosen = 0;
            owner.forEntityConstr = elmevio.odl.intf.types.query.ForEntity.constructor();
            result = owner.forEntityConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "forJoin")) {
            owner.chosen = 1;
            owner.forJoinConstr = elmevio.odl.intf.types.query.ForEntities.constructor();
            result = owner.forJoinConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "groupBy")) {
            owner.chosen = 2;
            owner.groupByConstr = elmevio.odl.intf.types.query.GroupByExpr.constructor();
            result = owner.groupByConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "iterGroup")) {
            owner.chosen = 3;
            owner.iterGroupConstr = elmevio.odl.intf.types.query.IterGroupExpr.constructor();
            result = owner.iterGroupConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "error")) {
            owner.chosen = 4;
            owner.errorConstr = elmevio.odl.intf.types.datatypes.DataErrorInfo.constructor();
            result = owner.errorConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every variant carries a payload, so choosing one without a nested constructor is
        /// rejected.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once, because a second call finds resultOrNull already set. It disposes the nested
        /// constructor of the chosen variant, which must already be done, and wraps its result;
        /// with no variant chosen, the switch reaches default and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ForExpr.createForEntity(owner.forEntityConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ForExpr.createForJoin(owner.forJoinConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ForExpr.createGroupBy(owner.groupByConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ForExpr.createIterGroup(owner.iterGroupConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ForExpr.createError(owner.errorConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ForExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.ForExpr obj;

      /// <summary>
      /// Returns the payload of the active variant as a traverser; the names and indexes here must
      /// stay in step with ChoiceConstr.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isForEntity()) {
          value = obj.asForEntity();
        } else if (obj.isForJoin()) {
          value = obj.asForJoin();
        } else if (obj.isGroupBy()) {
          value = obj.asGroupBy();
        } else if (obj.isIterGroup()) {
          value = obj.asIterGroup();
        } else if (obj.isError()) {
          value = obj.asError();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isForEntity()) {
          name = "forEntity";
        } else if (obj.isForJoin()) {
          name = "forJoin";
        } else if (obj.isGroupBy()) {
          name = "groupBy";
        } else if (obj.isIterGroup()) {
          name = "iterGroup";
        } else if (obj.isError()) {
          name = "error";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ForExpr obj) {
        this.obj = obj;
      }
    }
  }
}
