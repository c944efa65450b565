/*
 * Defines DomainExpr, an immutable tagged union of four alternatives: link carries a LinkExpr, all
 * an EntityRef, where a WhereDomain and userFunct a UserFunct. Each value holds a variant number
 * and a non-null payload. Factory methods fix the variant, and each is method pairs with an as
 * method that checks the variant before casting the payload. Building goes through Constr:
 * typedVariantConstr picks the alternative and hands back the nested payload builder, the caller
 * fills it, done disposes it into a DomainExpr, and dispose returns that. ChoiceTraverser reports
 * the variant name and yields the payload for generic traversal. The hash code is computed lazily
 * and cached.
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
  public class DomainExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DomainExpr";

    static DomainExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 749133049;

    /// <summary>
    /// A lazy hash cache where 0 means not yet computed. GetHashCode never stores 0, so once it has
    /// been filled the cache is always reused.
    /// </summary>
    private int hash;

    private readonly int variant;

    /// <summary>
    /// Holds the payload as object. Its runtime type is fixed by variant, and the as methods rely
    /// on that when they cast.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Rejects a null payload, so every DomainExpr built here has a value for the as methods,
    /// ToString and hashing.
    /// </summary>
    private DomainExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Variant numbers follow the order link 0, all 1, where 2, userFunct 3, and the is methods,
    /// ChoiceConstr.done and ChoiceTraverser all assume this order.
    /// </summary>
    public static elmevio.fileformat.types.query.DomainExpr createLink(elmevio.fileformat.types.query.LinkExpr value) {
      return new DomainExpr(0, value);
    }

    public static elmevio.fileformat.types.query.DomainExpr createAll(elmevio.fileformat.types.erschema.EntityRef value) {
      return new DomainExpr(1, value);
    }

    public static elmevio.fileformat.types.query.DomainExpr createWhere(elmevio.fileformat.types.query.WhereDomain value) {
      return new DomainExpr(2, value);
    }

    public static elmevio.fileformat.types.query.DomainExpr createUserFunct(elmevio.fileformat.types.query.UserFunct value) {
      return new DomainExpr(3, value);
    }

    public virtual bool isLink() {
      return variant == 0;
    }

    /// <summary>
    /// The ensure guards the cast. Calling asLink on another variant fails in
    /// SchemaException.ensure instead of with a cast error.
    /// </summary>
    public virtual elmevio.fileformat.types.query.LinkExpr asLink() {
      schema.runtime.err.SchemaException.ensure(isLink());
      return (elmevio.fileformat.types.query.LinkExpr) value;
    }

    public virtual bool isAll() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef asAll() {
      schema.runtime.err.SchemaException.ensure(isAll());
      return (elmevio.fileformat.types.erschema.EntityRef) value;
    }

    public virtual bool isWhere() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.query.WhereDomain asWhere() {
      schema.runtime.err.SchemaException.ensure(isWhere());
      return (elmevio.fileformat.types.query.WhereDomain) value;
    }

    public virtual bool isUserFunct() {
      return variant == 3;
    }

    public virtual elmevio.fileformat.types.query.UserFunct asUserFunct() {
      schema.runtime.err.SchemaException.ensure(isUserFunct());
      return (elmevio.fileformat.types.query.UserFunct) value;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is none of the four.
    /// </summary>
    public virtual void match() {
      if (!isLink() && !isAll() && !isWhere() && !isUserFunct()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current variant only for the variant check inside it, and
    /// discards the result. An unknown variant throws through Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isLink()) {
        asLink();
      } else if (isAll()) {
        asAll();
      } else if (isWhere()) {
        asWhere();
      } else if (isUserFunct()) {
        asUserFunct();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Wraps the payload's own string form in the variant name, for example "all(" followed by the
    /// EntityRef's ToString and ")".
    /// </summary>
    public override string ToString() {
      string name;
      if (isLink()) {
        name = new java.lang.StringBuffer().append("link(").append((object) asLink()).append(")").ToString();
      } else if (isAll()) {
        name = new java.lang.StringBuffer().append("all(").append((object) asAll()).append(")").ToString();
      } else if (isWhere()) {
        name = new java.lang.StringBuffer().append("where(").append((object) asWhere()).append(")").ToString();
      } else if (isUserFunct()) {
        name = new java.lang.StringBuffer().append("userFunct(").append((object) asUserFunct()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// The reference check skips the payload comparison for the same object. Otherwise both the
    /// variant and payload.Equals must agree, so equality is only as deep as the payload types'
    /// Equals.
    /// </summary>
    public virtual bool eq(DomainExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DomainExpr && eq((DomainExpr) obj);
    }

    /// <summary>
    /// Starts from variant * (variant - 79) + 1601, for example 1601 for link and 1447 for where,
    /// then XORs in the payload hash. A string payload would be hashed through StringImpl.hashCode.
    /// A result of 0 is replaced by TYPE_HASH so the cache test still counts it as computed.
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
      return new DomainExpr.ChoiceTraverser(this);
    }

    public static DomainExpr.Constr constructor() {
      return new DomainExpr.Constr();
    }

    /// <summary>
    /// A one-shot builder. chosen is -1 until an alternative is picked, and only the nested builder
    /// for that alternative is ever set.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.query.LinkExpr.Constr linkConstr;

      private elmevio.fileformat.types.erschema.EntityRef.Constr allConstr;

      private elmevio.fileformat.types.query.WhereDomain.Constr whereConstr;

      private elmevio.fileformat.types.query.UserFunct.Constr userFunctConstr;

      private elmevio.fileformat.types.query.DomainExpr resultOrNull;

      public Constr() {
        chosen = -1;
        linkConstr = null;
        allConstr = null;
        whereConstr = null;
        userFunctConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// Each view shares this Constr's state, so picking an alternative through one view holds for
      /// the others.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DomainExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is filled only by ChoiceConstr.done, and errN is given it before it is
      /// returned.
      /// </summary>
      public virtual DomainExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.DomainExpr.Constr owner;

        /// <summary>
        /// Records the alternative and returns the untyped view of its nested builder, which the
        /// caller fills before done. For example, "where" sets chosen to 2 and creates a
        /// WhereDomain builder. An unknown name throws with chosen still at -1, and the ensure
        /// rejects a second pick.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "link")) {
            owner.chosen = 0;
            owner.linkConstr = elmevio.fileformat.types.query.LinkExpr.constructor();
            result = owner.linkConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "all")) {
            owner.chosen = 1;
            owner.allConstr = elmevio.fileformat.types.erschema.EntityRef.constructor();
            result = owner.allConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "where")) {
            owner.chosen = 2;
            owner.whereConstr = elmevio.fileformat.types.query.WhereDomain.constructor();
            result = owner.whereConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "userFunct")) {
            owner.chosen = 3;
            owner.userFunctConstr = elmevio.fileformat.types.query.UserFunct.constructor();
            result = owner.userFunctConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every alternative carries a payload, so the payload-free path always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Disposes the nested builder chosen earlier and wraps its result with the matching
        /// factory, whose constructor rejects a null payload. The ensure allows only one done, and
        /// chosen at -1 reaches the default case and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.DomainExpr.createLink(owner.linkConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.DomainExpr.createAll(owner.allConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.query.DomainExpr.createWhere(owner.whereConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.query.DomainExpr.createUserFunct(owner.userFunctConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(DomainExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.DomainExpr obj;

      /// <summary>
      /// Each payload type is itself a SchemaTraverser, so the payload is returned unwrapped for
      /// traversal to continue into.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isLink()) {
          value = obj.asLink();
        } else if (obj.isAll()) {
          value = obj.asAll();
        } else if (obj.isWhere()) {
          value = obj.asWhere();
        } else if (obj.isUserFunct()) {
          value = obj.asUserFunct();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names typedVariantConstr accepts, so a traversed value can be rebuilt by
      /// name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isLink()) {
          name = "link";
        } else if (obj.isAll()) {
          name = "all";
        } else if (obj.isWhere()) {
          name = "where";
        } else if (obj.isUserFunct()) {
          name = "userFunct";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(DomainExpr obj) {
        this.obj = obj;
      }
    }
  }
}
