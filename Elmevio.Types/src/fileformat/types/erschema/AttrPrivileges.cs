/*
 * Immutable two-case value for attribute privileges. The case "all" has no payload and a single
 * shared instance, while the case "some" carries an AttrRefs value that the constructor requires
 * to be non-null. The variant number, 0 for all and 1 for some, drives the case queries, the
 * string form, equality and the hash. Constr builds a value through the generic VariantConstr
 * interface by picking one case by name. ChoiceTraverser exposes the chosen case name and payload
 * to generic traversal code.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrPrivileges : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttrPrivileges";

    static AttrPrivileges() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1262184659;

    private int hash;

    /// <summary>
    /// Shared instance for "all"; createAll returns it every time.
    /// </summary>
    private static readonly AttrPrivileges CONST_ALL = new AttrPrivileges(0);

    private readonly int variant;

    private readonly object value;

    private AttrPrivileges(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload-carrying constructor; the value != null condition is passed to ensure, so
    /// createSome(null) is checked here.
    /// </summary>
    private AttrPrivileges(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.erschema.AttrPrivileges createAll() {
      return CONST_ALL;
    }

    public static elmevio.fileformat.types.erschema.AttrPrivileges createSome(elmevio.fileformat.types.erschema.AttrRefs value) {
      return new AttrPrivileges(1, value);
    }

    public virtual bool isAll() {
      return variant == 0;
    }

    public virtual bool isSome() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.erschema.AttrRefs asSome() {
      schema.runtime.err.SchemaException.ensure(isSome());
      return (elmevio.fileformat.types.erschema.AttrRefs) value;
    }

    /// <summary>
    /// Throws for any variant number other than 0 or 1; the public factories produce only those
    /// two.
    /// </summary>
    public virtual void match() {
      if (!isAll() && !isSome()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isAll()) {
      } else if (isSome()) {
        asSome();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isAll()) {
        name = "all";
      } else if (isSome()) {
        name = new java.lang.StringBuffer().append("some(").append((object) asSome()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(AttrPrivileges obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when the variant numbers match and the payloads are either both absent or equal by
      // Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is AttrPrivileges && eq((AttrPrivileges) obj);
    }

    /// <summary>
    /// Variant seed: variant 0 gives 0 * -79 + 1601 = 1601, and variant 1 gives 1 * -78 + 1601 =
    /// 1523. The payload hash is XORed in, or TYPE_HASH when there is no payload. A zero result is
    /// replaced by TYPE_HASH so the cache field is non-zero once set.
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
      return new AttrPrivileges.ChoiceTraverser(this);
    }

    public static AttrPrivileges.Constr constructor() {
      return new AttrPrivileges.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a case is picked; someConstr is used only for "some", and
    /// ChoiceConstr.done fills resultOrNull.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.erschema.AttrRefs.Constr someConstr;

      private elmevio.fileformat.types.erschema.AttrPrivileges resultOrNull;

      public Constr() {
        chosen = -1;
        someConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttrPrivileges.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Call only after done; the result is passed to errN before being returned.
      /// </summary>
      public virtual AttrPrivileges dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.erschema.AttrPrivileges.Constr owner;

        /// <summary>
        /// Only "some" has a payload, so only that name is accepted here, and the returned builder
        /// fills the AttrRefs value. Choosing again after a case is set fails the chosen == -1
        /// check.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "some")) {
            owner.chosen = 1;
            owner.someConstr = elmevio.fileformat.types.erschema.AttrRefs.constructor();
            result = owner.someConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only the payload-free case "all", under the same one-choice rule.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "all")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result once. For "some" it disposes the AttrRefs builder, so that builder
        /// must be complete by this point. Calling done before any case is chosen hits default and
        /// throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.AttrPrivileges.createAll();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.AttrPrivileges.createSome(owner.someConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(AttrPrivileges.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.erschema.AttrPrivileges obj;

      /// <summary>
      /// Returns null for "all", which has no payload, and the AttrRefs value itself for "some".
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isAll()) {
          value = null;
        } else if (obj.isSome()) {
          value = obj.asSome();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isAll()) {
          name = "all";
        } else if (obj.isSome()) {
          name = "some";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(AttrPrivileges obj) {
        this.obj = obj;
      }
    }
  }
}
