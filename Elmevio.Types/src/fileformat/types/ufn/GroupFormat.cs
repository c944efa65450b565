/*
 * Represents an immutable two-case value: "none", with no payload, or "group", carrying an int
 * boxed as java.lang.Integer. The variant numbers 0 and 1 and the labels "none" and "group" are
 * used together in ToString, in the builder and in the traverser, and match the GroupFormat
 * definition in MetaSchemaUfnFormats. Constr.ChoiceConstr builds an instance from a variant name,
 * with a payload constructor for "group". ChoiceTraverser reports the variant name and the
 * payload, if there is one.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "GroupFormat";

    static GroupFormat() {
      SCHEMA = elmevio.fileformat.types.ufn.MetaSchemaUfnFormats.SCHEMA;
    }

    private const int TYPE_HASH = 2050385718;

    /// <summary>
    /// Lazy hash cache where 0 means "not computed", using the same scheme as the other schema
    /// types.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared instance for "none"; createNone hands it out every time, so the reference check in eq
    /// usually decides equality for "none".
    /// </summary>
    private static readonly GroupFormat CONST_NONE = new GroupFormat(0);

    /// <summary>
    /// 0 means none, with a null value; 1 means group, with a non-null Integer value.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private GroupFormat(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private GroupFormat(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.ufn.GroupFormat createNone() {
      return CONST_NONE;
    }

    /// <summary>
    /// Accepts any int, including zero and negatives, and boxes it for the payload constructor,
    /// which rejects a null value.
    /// </summary>
    public static elmevio.fileformat.types.ufn.GroupFormat createGroup(int value) {
      return new GroupFormat(1, new java.lang.Integer(value));
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isGroup() {
      return variant == 1;
    }

    /// <summary>
    /// Fails the isGroup check when called on "none" instead of unboxing a null payload.
    /// </summary>
    public virtual int asGroup() {
      schema.runtime.err.SchemaException.ensure(isGroup());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual void match() {
      if (!isNone() && !isGroup()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the same variant check as match, and also unpacks the group payload and discards it.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isGroup()) {
        asGroup();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isGroup()) {
        // For example, createGroup(3) prints as "group(3)", and createNone as "none".
        name = new java.lang.StringBuffer().append("group(").append(asGroup()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(GroupFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same variant, then compares payloads with Equals; two "none" values match
      // through their null payloads.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is GroupFormat && eq((GroupFormat) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds the hash from the variant: 0 gives 0*(0-79)+1601 = 1601, and 1 gives 1*(1-79)+1601
        // = 1523. The payload's hash is XORed in, or TYPE_HASH when there is no payload, and a 0
        // result is replaced by TYPE_HASH.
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
      return new GroupFormat.ChoiceTraverser(this);
    }

    public static GroupFormat.Constr constructor() {
      return new GroupFormat.Constr();
    }

    /// <summary>
    /// chosen stays -1 until one variant is picked. groupConstr receives the int payload for
    /// "group", and resultOrNull is filled only by done().
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr groupConstr;

      private elmevio.fileformat.types.ufn.GroupFormat resultOrNull;

      public Constr() {
        chosen = -1;
        groupConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new GroupFormat.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the built value only once done() has produced it.
      /// </summary>
      public virtual GroupFormat dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.ufn.GroupFormat.Constr owner;

        /// <summary>
        /// Only "group" carries a payload, so only it is accepted here, and only once. The returned
        /// SimpleConstr must be filled with an int before done().
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "group")) {
            owner.chosen = 1;
            owner.groupConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.groupConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only the payload-free "none", and only if no variant was chosen yet.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs at most once. It builds the shared "none", or a group from the filled payload
        /// constructor read as an int. If no variant was chosen, chosen is still -1 and this
        /// throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.GroupFormat.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.GroupFormat.createGroup(owner.groupConstr.dispose().asInt());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(GroupFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.ufn.GroupFormat obj;

      /// <summary>
      /// Returns null for "none" because it has no payload; for "group" it returns a traverser that
      /// yields the int as a simple value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNone()) {
          value = null;
        } else if (obj.isGroup()) {
          value = new GroupFormat.ChoiceTraverser.GroupTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isGroup()) {
          name = "group";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(GroupFormat obj) {
        this.obj = obj;
      }

      public class GroupTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.GroupFormat.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asGroup());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public GroupTraverser(GroupFormat.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
