/*
 * Represents a zoom setting as one of three variants: normal, which carries a double, and
 * pageWidth and allPage, which carry nothing. The variant is stored as an int tag, and only normal
 * fills value with a boxed double; the two payload-free variants are shared static instances.
 * ChoiceTraverser gives the schema runtime the variant name and, for normal, the double. Constr
 * and ChoiceConstr let the runtime pick a variant by name, fill the payload if there is one, and
 * collect the finished value through done and dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Zoom : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Zoom";

    static Zoom() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 2791411;

    private int hash;

    /// <summary>
    /// createPageWidth and createAllPage return these same objects on every call, so two page-width
    /// or two all-page values are also the same reference.
    /// </summary>
    private static readonly Zoom CONST_PAGEWIDTH = new Zoom(1);

    private static readonly Zoom CONST_ALLPAGE = new Zoom(2);

    /// <summary>
    /// Tag with 0 for normal, 1 for pageWidth and 2 for allPage; the private constructors are
    /// called with these three values alone, and the is methods test against them.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// A boxed java.lang.Double for normal and null for the other two variants; eq and GetHashCode
    /// both branch on it.
    /// </summary>
    private readonly object value;

    private Zoom(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null payload, so a normal instance always has a double to unbox.
    /// </summary>
    private Zoom(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.config.Zoom createNormal(double value) {
      return new Zoom(0, new java.lang.Double(value));
    }

    public static elmevio.fileformat.types.config.Zoom createPageWidth() {
      return CONST_PAGEWIDTH;
    }

    public static elmevio.fileformat.types.config.Zoom createAllPage() {
      return CONST_ALLPAGE;
    }

    public virtual bool isNormal() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure for the other variants before the cast, so callers check isNormal first
    /// or accept the exception.
    /// </summary>
    public virtual double asNormal() {
      schema.runtime.err.SchemaException.ensure(isNormal());
      return ((java.lang.Double) value).doubleValue();
    }

    public virtual bool isPageWidth() {
      return variant == 1;
    }

    public virtual bool isAllPage() {
      return variant == 2;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM if the tag is none of the three variants; for instances
    /// built by this class the check passes.
    /// </summary>
    public virtual void match() {
      if (!isNormal() && !isPageWidth() && !isAllPage()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNormal()) {
        asNormal();
      } else if (isPageWidth()) {
      } else if (isAllPage()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// normal prints as "normal(", then the double as StringBuffer.append formats it, then ")"; the
    /// other variants print their bare name.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNormal()) {
        name = new java.lang.StringBuffer().append("normal(").append(asNormal()).append(")").ToString();
      } else if (isPageWidth()) {
        name = "pageWidth";
      } else if (isAllPage()) {
        name = "allPage";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Requires the same tag first. Payloads are then compared with Equals when present, and the
    /// payload-free variants match because both values are null.
    /// </summary>
    public virtual bool eq(Zoom obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Zoom && eq((Zoom) obj);
    }

    /// <summary>
    /// The base comes from the tag: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523 and 2 gives
    /// 2*(2-79)+1601 = 1447. normal then XORs in the boxed double's hash, and the others XOR in
    /// TYPE_HASH. A zero result is replaced by TYPE_HASH so the cache keeps working.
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
      return new Zoom.ChoiceTraverser(this);
    }

    /// <summary>
    /// Each build needs a fresh Constr, because a variant can be chosen only once per Constr.
    /// </summary>
    public static Zoom.Constr constructor() {
      return new Zoom.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until a variant name is accepted, then holds that variant's tag.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Set only when normal is chosen; done reads the double from it.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr normalConstr;

      /// <summary>
      /// Filled by done; dispose checks it with errN and returns it.
      /// </summary>
      private elmevio.fileformat.types.config.Zoom resultOrNull;

      public Constr() {
        chosen = -1;
        normalConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Zoom.Constr.ChoiceConstr(this);
      }

      public virtual Zoom dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.config.Zoom.Constr owner;

        /// <summary>
        /// Only normal carries a payload, so it is the one name accepted here, matched exactly
        /// through StringImpl.equals. The chosen == -1 check rejects a second choice.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "normal")) {
            owner.chosen = 0;
            owner.normalConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.normalConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only the payload-free names. Passing "normal" here throws, since that variant
        /// must come through typedVariantConstr.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pageWidth")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "allPage")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs once, because resultOrNull must still be null. It builds the value from the chosen
        /// tag, and if no variant was chosen, -1 falls to default and throws. Example:
        /// typedVariantConstr("normal"), the payload filled with 1.5, then done gives
        /// createNormal(1.5).
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.config.Zoom.createNormal(owner.normalConstr.dispose().asDouble());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.config.Zoom.createPageWidth();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.config.Zoom.createAllPage();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Zoom.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.config.Zoom obj;

      /// <summary>
      /// Returns null for pageWidth and allPage because they have no payload, so callers must
      /// handle null; only normal gets a child traverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNormal()) {
          value = new Zoom.ChoiceTraverser.NormalTraverser(this);
        } else if (obj.isPageWidth()) {
          value = null;
        } else if (obj.isAllPage()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names that ChoiceConstr accepts, so a value read out by name can be
      /// rebuilt through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNormal()) {
          name = "normal";
        } else if (obj.isPageWidth()) {
          name = "pageWidth";
        } else if (obj.isAllPage()) {
          name = "allPage";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Zoom obj) {
        this.obj = obj;
      }

      public class NormalTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.Zoom.ChoiceTraverser owner;

        /// <summary>
        /// Reads the double through asNormal on each call. tryGetValue creates this traverser for
        /// normal instances alone, so asNormal's check passes.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createDouble(owner.obj.asNormal());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NormalTraverser(Zoom.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
