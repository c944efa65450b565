/*
 * Holds one of two variants: "auto", which has no payload, or "range", which carries an RSRange.
 * The variant is kept as an integer tag (0 or 1) next to an object slot that stays null for auto.
 * createAuto always hands out the same shared instance, and createRange wraps its argument. Constr
 * and its nested ChoiceConstr build a value from a variant name. ChoiceTraverser reads a value
 * back under the same two names, so construction and traversal agree.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  /// <summary>
  /// Instances are fixed once built; the hash field is only a lazily filled cache.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSValueRange : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from the shared MetaSchemaElmevioGrs.SCHEMA rather than a
    /// schema of its own.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSValueRange";

    static RSValueRange() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// XORed into the hash when there is no payload, and used in place of a computed hash of 0.
    /// </summary>
    private const int TYPE_HASH = -1393967251;

    /// <summary>
    /// Zero means the hash has not been computed yet; GetHashCode never stores 0 here.
    /// </summary>
    private int hash;

    /// <summary>
    /// Because createAuto returns this one object, every auto value is the same reference and eq
    /// settles it on identity.
    /// </summary>
    private static readonly RSValueRange CONST_AUTO = new RSValueRange(0);

    /// <summary>
    /// The tag is 0 for auto and 1 for range; isAuto and isRange test exactly these values.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Only the payload-free auto variant uses this constructor, so value stays null.
    /// </summary>
    private RSValueRange(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSValueRange(int variant, object value) {
      hash = 0;
      // A range must carry a payload; createRange passes its argument straight to this check.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSValueRange createAuto() {
      return CONST_AUTO;
    }

    public static elmevio.fileformat.types.document.RSValueRange createRange(elmevio.fileformat.types.document.RSRange value) {
      return new RSValueRange(1, value);
    }

    public virtual bool isAuto() {
      return variant == 0;
    }

    public virtual bool isRange() {
      return variant == 1;
    }

    /// <summary>
    /// The cast holds because tag 1 is only ever paired with the RSRange passed to createRange.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSRange asRange() {
      schema.runtime.err.SchemaException.ensure(isRange());
      return (elmevio.fileformat.types.document.RSRange) value;
    }

    public virtual void match() {
      if (!isAuto() && !isRange()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// For a range, the payload is read through asRange so that its variant check runs; auto has
    /// nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAuto()) {
      } else if (isRange()) {
        asRange();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isAuto()) {
        name = "auto";
      } else if (isRange()) {
        // A range prints as "range(" followed by the RSRange's own ToString and ")"; auto prints
        // as "auto".
        name = new java.lang.StringBuffer().append("range(").append((object) asRange()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSValueRange obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Values are equal when the tags match and the payloads are both null (auto) or equal by
      // Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSValueRange && eq((RSValueRange) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Worked seeds: auto gives 0*(0-79)+1601 = 1601, then XORed with TYPE_HASH; range gives
        // 1*(1-79)+1601 = 1523, then XORed with the payload's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 is swapped for TYPE_HASH, so the cached 0 still means "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSValueRange.ChoiceTraverser(this);
    }

    public static RSValueRange.Constr constructor() {
      return new RSValueRange.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until a variant is picked, then holds 0 (auto) or 1 (range), the same tags the
      /// outer class uses.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.document.RSRange.Constr rangeConstr;

      private elmevio.fileformat.types.document.RSValueRange resultOrNull;

      public Constr() {
        chosen = -1;
        rangeConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSValueRange.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value that ChoiceConstr.done stored, so done must run first.
      /// </summary>
      public virtual RSValueRange dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSValueRange.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // Requires chosen to still be -1, so only one variant can be picked per constructor.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          // Only "range" has a payload, so it is the only name accepted here; the returned
          // sub-constructor fills in the RSRange.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "range")) {
            owner.chosen = 1;
            owner.rangeConstr = elmevio.fileformat.types.document.RSRange.constructor();
            result = owner.rangeConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          // "auto" carries no payload, so it is selected without any sub-constructor.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "auto")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // The result may be set only once.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSValueRange.createAuto();
              break;
            case 1 :
              // The RSRange sub-constructor is disposed only here, after the caller has finished
              // filling it.
              owner.resultOrNull = elmevio.fileformat.types.document.RSValueRange.createRange(owner.rangeConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSValueRange.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSValueRange obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isAuto()) {
          // Auto has no payload to traverse, so null is returned for it.
          value = null;
        } else if (obj.isRange()) {
          value = obj.asRange();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names match the ones ChoiceConstr accepts, so a traversed value can be rebuilt by
      /// name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isAuto()) {
          name = "auto";
        } else if (obj.isRange()) {
          name = "range";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSValueRange obj) {
        this.obj = obj;
      }
    }
  }
}
