/*
 * Holds an immutable tagged union of six variants chosen by an int tag. The tags are forEntity 0,
 * forJoin 1 (a ForEntities list), groupBy 2, iterGroup 3, iterGroupExt 4 and error 5. Variants 3
 * and 5 carry no payload and are shared singletons; the other variants wrap a non-null payload.
 * Each is/as pair tests the tag, and an as accessor throws on the wrong tag. Constr builds a value
 * from a variant name: names with a payload open a nested constructor, while iterGroup and error
 * only set the tag, and done assembles the result. ChoiceTraverser maps a value back to the same
 * names and payloads.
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
  public class ForExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ForExpr";

    static ForExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Mixed into the hash of the payload-free variants, and stored in place of a computed hash of
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 986039870;

    private int hash;

    /// <summary>
    /// Payload-free variants are shared, so every iterGroup or error value is the same object and
    /// eq succeeds through the reference check.
    /// </summary>
    private static readonly ForExpr CONST_ITERGROUP = new ForExpr(3);

    private static readonly ForExpr CONST_ERROR = new ForExpr(5);

    /// <summary>
    /// Tag from 0 to 5. Only the factories below set it, and each factory pairs its tag with one
    /// payload type.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for tags 0, 1, 2 and 4; null only for the two singletons, which are built through
    /// the one-argument constructor.
    /// </summary>
    private readonly object value;

    private ForExpr(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload variants must carry a value, so for example createForEntity(null) throws here.
    /// </summary>
    private ForExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.query.ForExpr createForEntity(elmevio.fileformat.types.query.ForEntity value) {
      return new ForExpr(0, value);
    }

    public static elmevio.fileformat.types.query.ForExpr createForJoin(elmevio.fileformat.types.query.ForEntities value) {
      return new ForExpr(1, value);
    }

    public static elmevio.fileformat.types.query.ForExpr createGroupBy(elmevio.fileformat.types.query.GroupByExpr value) {
      return new ForExpr(2, value);
    }

    public static elmevio.fileformat.types.query.ForExpr createIterGroup() {
      return CONST_ITERGROUP;
    }

    public static elmevio.fileformat.types.query.ForExpr createIterGroupExt(elmevio.fileformat.types.query.IterGroupExpr value) {
      return new ForExpr(4, value);
    }

    public static elmevio.fileformat.types.query.ForExpr createError() {
      return CONST_ERROR;
    }

    public virtual bool isForEntity() {
      return variant == 0;
    }

    /// <summary>
    /// ensure throws on a tag mismatch. After that the cast holds, because the tag was set together
    /// with the payload type.
    /// </summary>
    public virtual elmevio.fileformat.types.query.ForEntity asForEntity() {
      schema.runtime.err.SchemaException.ensure(isForEntity());
      return (elmevio.fileformat.types.query.ForEntity) value;
    }

    public virtual bool isForJoin() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.query.ForEntities asForJoin() {
      schema.runtime.err.SchemaException.ensure(isForJoin());
      return (elmevio.fileformat.types.query.ForEntities) value;
    }

    public virtual bool isGroupBy() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.query.GroupByExpr asGroupBy() {
      schema.runtime.err.SchemaException.ensure(isGroupBy());
      return (elmevio.fileformat.types.query.GroupByExpr) value;
    }

    public virtual bool isIterGroup() {
      return variant == 3;
    }

    public virtual bool isIterGroupExt() {
      return variant == 4;
    }

    public virtual elmevio.fileformat.types.query.IterGroupExpr asIterGroupExt() {
      schema.runtime.err.SchemaException.ensure(isIterGroupExt());
      return (elmevio.fileformat.types.query.IterGroupExpr) value;
    }

    public virtual bool isError() {
      return variant == 5;
    }

    public virtual void match() {
      // Throws errM unless the tag is one of the six known variants.
      if (!isForEntity() && !isForJoin() && !isGroupBy() && !isIterGroup() && !isIterGroupExt() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current variant, which checks the tag again, and discards the
    /// result; the two payload-free variants have nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isForEntity()) {
        asForEntity();
      } else if (isForJoin()) {
        asForJoin();
      } else if (isGroupBy()) {
        asGroupBy();
      } else if (isIterGroup()) {
      } else if (isIterGroupExt()) {
        asIterGroupExt();
      } else if (isError()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload variants print as name(payload), for example "forJoin([a, b])"; the two payload-free
    /// variants print just their name.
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
        name = "iterGroup";
      } else if (isIterGroupExt()) {
        name = new java.lang.StringBuffer().append("iterGroupExt(").append((object) asIterGroupExt()).append(")").ToString();
      } else if (isError()) {
        name = "error";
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
      // Tags must match and payloads must be Equal. For iterGroup and error both payloads are
      // null, so matching tags are enough.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ForExpr && eq((ForExpr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed comes from the tag: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 = 1523 and tag
        // 3 gives 3*(3-79)+1601 = 1373.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads use StringImpl.hashCode; all other payloads use their own GetHashCode.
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
      return new ForExpr.ChoiceTraverser(this);
    }

    public static ForExpr.Constr constructor() {
      return new ForExpr.Constr();
    }

    public class Constr {
      /// <summary>
      /// -1 until a variant name is accepted. Afterwards only the nested constructor that matches
      /// chosen is set.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.query.ForEntity.Constr forEntityConstr;

      private elmevio.fileformat.types.query.ForEntities.Constr forJoinConstr;

      private elmevio.fileformat.types.query.GroupByExpr.Constr groupByConstr;

      private elmevio.fileformat.types.query.IterGroupExpr.Constr iterGroupExtConstr;

      private elmevio.fileformat.types.query.ForExpr resultOrNull;

      public Constr() {
        chosen = -1;
        forEntityConstr = null;
        forJoinConstr = null;
        groupByConstr = null;
        iterGroupExtConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ForExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value assembled by ChoiceConstr.done, after passing it through errN.
      /// </summary>
      public virtual ForExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.ForExpr.Constr owner;

        /// <summary>
        /// Accepts only the four variants that carry a payload, and returns the nested constructor
        /// that fills it. The ensure allows just one choice per Constr.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "forEntity")) {
            owner.chosen = 0;
            owner.forEntityConstr = elmevio.fileformat.types.query.ForEntity.constructor();
            result = owner.forEntityConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "forJoin")) {
            owner.chosen = 1;
            owner.forJoinConstr = elmevio.fileformat.types.query.ForEntities.constructor();
            result = owner.forJoinConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "groupBy")) {
            owner.chosen = 2;
            owner.groupByConstr = elmevio.fileformat.types.query.GroupByExpr.constructor();
            result = owner.groupByConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "iterGroupExt")) {
            owner.chosen = 4;
            owner.iterGroupExtConstr = elmevio.fileformat.types.query.IterGroupExpr.constructor();
            result = owner.iterGroupExtConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only the payload-free names, iterGroup and error, and sets the tag alone.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "iterGroup")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "error")) {
            owner.chosen = 5;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // Blocks a second done. The switch then finishes the chosen nested constructor, or
          // reuses the singleton for tags 3 and 5. If no variant was chosen (-1), the default
          // branch throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.ForExpr.createForEntity(owner.forEntityConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.ForExpr.createForJoin(owner.forJoinConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.query.ForExpr.createGroupBy(owner.groupByConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.query.ForExpr.createIterGroup();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.query.ForExpr.createIterGroupExt(owner.iterGroupExtConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.query.ForExpr.createError();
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
      private elmevio.fileformat.types.query.ForExpr obj;

      /// <summary>
      /// Returns the payload of the current variant, or null for iterGroup and error.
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
          value = null;
        } else if (obj.isIterGroupExt()) {
          value = obj.asIterGroupExt();
        } else if (obj.isError()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names match the ones that ChoiceConstr accepts, so a value read by this traverser
      /// can be rebuilt through Constr with the same tag.
      /// </summary>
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
        } else if (obj.isIterGroupExt()) {
          name = "iterGroupExt";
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
