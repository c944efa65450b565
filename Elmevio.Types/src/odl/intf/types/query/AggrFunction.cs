/*
 * Models an aggregate function as one of four payload-free cases, sum, avg, max and min, each a
 * shared singleton selected by variant 0 to 3. Besides the is tests, equality and hashing, it
 * exposes itself to the schema runtime in two ways: as a traverser it reports a variant name, and
 * its Constr builds an instance from a variant name. A builder first obtains a Constr, then uses
 * asUntyped to call untypedVariantConstr with one name, then calls done, and finally calls dispose
 * to get the singleton.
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
  public class AggrFunction : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AggrFunction";

    /// <summary>
    /// Uses the same MetaSchemaQuery schema that AggrLinkPath uses.
    /// </summary>
    static AggrFunction() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = -2108771671;

    private static readonly AggrFunction CONST_SUM = new AggrFunction(0);

    private static readonly AggrFunction CONST_AVG = new AggrFunction(1);

    private static readonly AggrFunction CONST_MAX = new AggrFunction(2);

    private static readonly AggrFunction CONST_MIN = new AggrFunction(3);

    /// <summary>
    /// Case index: 0 sum, 1 avg, 2 max, 3 min.
    /// </summary>
    private readonly int variant;

    private AggrFunction(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.query.AggrFunction createSum() {
      return CONST_SUM;
    }

    public static elmevio.odl.intf.types.query.AggrFunction createAvg() {
      return CONST_AVG;
    }

    public static elmevio.odl.intf.types.query.AggrFunction createMax() {
      return CONST_MAX;
    }

    public static elmevio.odl.intf.types.query.AggrFunction createMin() {
      return CONST_MIN;
    }

    public virtual void match() {
      if (!isSum() && !isAvg() && !isMax() && !isMin()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isSum() {
      return variant == 0;
    }

    public virtual bool isAvg() {
      return variant == 1;
    }

    public virtual bool isMax() {
      return variant == 2;
    }

    public virtual bool isMin() {
      return variant == 3;
    }

    public override string ToString() {
      string name;
      if (isSum()) {
        name = "sum";
      } else if (isAvg()) {
        name = "avg";
      } else if (isMax()) {
        name = "max";
      } else if (isMin()) {
        name = "min";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Only the case index is compared, so any two instances of the same case are equal.
    /// </summary>
    public virtual bool eq(AggrFunction obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is AggrFunction && eq((AggrFunction) obj);
    }

    public override int GetHashCode() {
      // The + binds tighter than ^, so the case formula is computed first and then XORed with
      // TYPE_HASH. For example, sum gives 1601 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Returns a fresh traverser on each call; the traverser only holds a reference to this
    /// instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new AggrFunction.ChoiceTraverser(this);
    }

    public static AggrFunction.Constr constructor() {
      return new AggrFunction.Constr();
    }

    /// <summary>
    /// Collects a variant choice from the schema runtime and turns it into one of the singletons.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Chosen case index, or -1 while no variant name has been given.
      /// </summary>
      private int chosen;

      private elmevio.odl.intf.types.query.AggrFunction resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AggrFunction.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is set only by ChoiceConstr.done, so dispose is meant to follow done. The
      /// value is passed through SchemaException.errN before it is returned.
      /// </summary>
      public virtual AggrFunction dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.AggrFunction.Constr owner;

        /// <summary>
        /// No case of this type carries a value, so asking for a typed sub-constructor always
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // Only one variant name may be chosen; a second call fails this check.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          // The name is compared exactly against sum, avg, max and min in turn, and any other name
          // throws.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sum")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "avg")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "max")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "min")) {
            owner.chosen = 3;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // done may run only once per constructor.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          // If no name was chosen, chosen is still -1 and the default branch throws.
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.AggrFunction.createSum();
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.AggrFunction.createAvg();
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.query.AggrFunction.createMax();
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.query.AggrFunction.createMin();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(AggrFunction.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.AggrFunction obj;

      /// <summary>
      /// No case has a payload, so there is no value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// These names match the ones accepted by ChoiceConstr.untypedVariantConstr, so a traversed
      /// value can be rebuilt by name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isSum()) {
          name = "sum";
        } else if (obj.isAvg()) {
          name = "avg";
        } else if (obj.isMax()) {
          name = "max";
        } else if (obj.isMin()) {
          name = "min";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(AggrFunction obj) {
        this.obj = obj;
      }
    }
  }
}
