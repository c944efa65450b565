/*
 * Holds an immutable two-case variant: either a LinkPath under the case name "simple" with tag 0,
 * or an AggrLinkPath under "aggr" with tag 1, stored in one object field. createSimple and
 * createAggr fix the tag. Each is/as pair tests the tag and casts the payload, and the as method
 * rejects the wrong case. Constr lets a generic reader pick a case by name once, fill that case's
 * payload through the payload's own builder, and finish with done, after which dispose returns the
 * result. ChoiceTraverser reports the chosen case name and its payload for traversal.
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
  public class ScalarLinkPath : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ScalarLinkPath";

    static ScalarLinkPath() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 330473323;

    private int hash;

    /// <summary>
    /// 0 means simple and 1 means aggr. Only the two factories call the constructor, so the tag
    /// always matches the runtime type of value.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private ScalarLinkPath(int variant, object value) {
      hash = 0;
      // A null payload is rejected here, so both factories fail on null.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.query.ScalarLinkPath createSimple(elmevio.fileformat.types.query.LinkPath value) {
      return new ScalarLinkPath(0, value);
    }

    public static elmevio.fileformat.types.query.ScalarLinkPath createAggr(elmevio.fileformat.types.query.AggrLinkPath value) {
      return new ScalarLinkPath(1, value);
    }

    public virtual bool isSimple() {
      return variant == 0;
    }

    public virtual elmevio.fileformat.types.query.LinkPath asSimple() {
      schema.runtime.err.SchemaException.ensure(isSimple());
      return (elmevio.fileformat.types.query.LinkPath) value;
    }

    public virtual bool isAggr() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.query.AggrLinkPath asAggr() {
      schema.runtime.err.SchemaException.ensure(isAggr());
      return (elmevio.fileformat.types.query.AggrLinkPath) value;
    }

    /// <summary>
    /// Throws when the tag is neither case, which the two factories never produce.
    /// </summary>
    public virtual void match() {
      if (!isSimple() && !isAggr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but also performs the checked cast for the current case and discards the result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSimple()) {
        asSimple();
      } else if (isAggr()) {
        asAggr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isSimple()) {
        name = new java.lang.StringBuffer().append("simple(").append((object) asSimple()).append(")").ToString();
      } else if (isAggr()) {
        name = new java.lang.StringBuffer().append("aggr(").append((object) asAggr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ScalarLinkPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same tag and payloads equal under Equals. The null branches cover a null
      // payload even though the constructor rejects one.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ScalarLinkPath && eq((ScalarLinkPath) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed is derived from the tag. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
        // gives 1*(1-79)+1601 = 1523, so equal-hashing payloads in different cases still get
        // different seeds.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads would hash through StringImpl.hashCode. The factories accept only path
          // objects, so their GetHashCode is used.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Replaces a computed 0 with TYPE_HASH so the lazy cache check still works.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ScalarLinkPath.ChoiceTraverser(this);
    }

    public static ScalarLinkPath.Constr constructor() {
      return new ScalarLinkPath.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until a case is chosen, then becomes 0 or 1. done uses it to decide which payload
      /// builder to dispose.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.query.LinkPath.Constr simpleConstr;

      private elmevio.fileformat.types.query.AggrLinkPath.Constr aggrConstr;

      /// <summary>
      /// Set by done, and dispose fails while it is still null.
      /// </summary>
      private elmevio.fileformat.types.query.ScalarLinkPath resultOrNull;

      public Constr() {
        chosen = -1;
        simpleConstr = null;
        aggrConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ScalarLinkPath.Constr.ChoiceConstr(this);
      }

      public virtual ScalarLinkPath dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.ScalarLinkPath.Constr owner;

        /// <summary>
        /// A case may be chosen only once, and the name must be exactly "simple" or "aggr"; any
        /// other name throws. The returned payload builder must be filled before done is called.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "simple")) {
            owner.chosen = 0;
            owner.simpleConstr = elmevio.fileformat.types.query.LinkPath.constructor();
            result = owner.simpleConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "aggr")) {
            owner.chosen = 1;
            owner.aggrConstr = elmevio.fileformat.types.query.AggrLinkPath.constructor();
            result = owner.aggrConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both cases carry a payload, so choosing a case without a value is rejected.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Rejects a repeated done, then disposes the chosen payload builder and wraps the result.
        /// If no case was chosen, chosen is still -1 and this throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.ScalarLinkPath.createSimple(owner.simpleConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.ScalarLinkPath.createAggr(owner.aggrConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ScalarLinkPath.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.ScalarLinkPath obj;

      /// <summary>
      /// Returns the payload of whichever case is set, typed as a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isSimple()) {
          value = obj.asSimple();
        } else if (obj.isAggr()) {
          value = obj.asAggr();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isSimple()) {
          name = "simple";
        } else if (obj.isAggr()) {
          name = "aggr";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ScalarLinkPath obj) {
        this.obj = obj;
      }
    }
  }
}
