/*
 * Represents vertical alignment as an immutable choice among top, bottom and middle, none of which
 * carries a payload. Each variant is one shared instance, so the create methods never allocate and
 * equality compares only variant codes. Constr with its ChoiceConstr builds a value from a variant
 * name, and ChoiceTraverser reports the name back, using the same three strings.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSVAlign : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVAlign";

    static RSVAlign() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// XORed into every hash value this type returns.
    /// </summary>
    private const int TYPE_HASH = 55378384;

    /// <summary>
    /// One shared instance per variant; the private constructor is called only for these three, so
    /// these three objects are the only RSVAlign instances.
    /// </summary>
    private static readonly RSVAlign CONST_TOP = new RSVAlign(0);

    private static readonly RSVAlign CONST_BOTTOM = new RSVAlign(1);

    private static readonly RSVAlign CONST_MIDDLE = new RSVAlign(2);

    /// <summary>
    /// 0 = top, 1 = bottom, 2 = middle; the builder's chosen field uses the same codes.
    /// </summary>
    private readonly int variant;

    private RSVAlign(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSVAlign createTop() {
      return CONST_TOP;
    }

    public static elmevio.reportschema.document.RSVAlign createBottom() {
      return CONST_BOTTOM;
    }

    public static elmevio.reportschema.document.RSVAlign createMiddle() {
      return CONST_MIDDLE;
    }

    /// <summary>
    /// Throws through errM if the variant code is none of 0, 1 or 2.
    /// </summary>
    public virtual void match() {
      if (!isTop() && !isBottom() && !isMiddle()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isTop() {
      return variant == 0;
    }

    public virtual bool isBottom() {
      return variant == 1;
    }

    public virtual bool isMiddle() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isTop()) {
        name = "top";
      } else if (isBottom()) {
        name = "bottom";
      } else if (isMiddle()) {
        name = "middle";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variant codes only, since no variant carries a value; a null argument gives false.
    /// </summary>
    public virtual bool eq(RSVAlign obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSVAlign && eq((RSVAlign) obj);
    }

    /// <summary>
    /// XOR binds more loosely than +, so this computes (variant * (variant - 79) + 1601) ^
    /// TYPE_HASH. That is 1601 ^ TYPE_HASH for top, 1523 ^ TYPE_HASH for bottom and 1447 ^
    /// TYPE_HASH for middle, recomputed on each call.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSVAlign.ChoiceTraverser(this);
    }

    public static RSVAlign.Constr constructor() {
      return new RSVAlign.Constr();
    }

    /// <summary>
    /// One-shot builder: name one variant through the ChoiceConstr, call done, then dispose to get
    /// the shared instance.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Stays -1 until a variant name is accepted, then holds the matching variant code.
      /// </summary>
      private int chosen;

      private elmevio.reportschema.document.RSVAlign resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVAlign.Constr.ChoiceConstr(this);
      }

      public virtual RSVAlign dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.RSVAlign.Constr owner;

        /// <summary>
        /// Every variant here is payload-free, so any request for a typed variant constructor
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// The ensure makes a second choice fail, and an unknown name throws without changing
        /// chosen.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "top")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "bottom")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "middle")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Maps the chosen code to its shared instance. done may run once, and with no variant
        /// chosen the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.RSVAlign.createTop();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.RSVAlign.createBottom();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.document.RSVAlign.createMiddle();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSVAlign.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.RSVAlign obj;

      /// <summary>
      /// Returns null in every case because no variant carries a value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Returns the same strings untypedVariantConstr accepts, so a traversed value can be rebuilt
      /// through the builder.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isTop()) {
          name = "top";
        } else if (obj.isBottom()) {
          name = "bottom";
        } else if (obj.isMiddle()) {
          name = "middle";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSVAlign obj) {
        this.obj = obj;
      }
    }
  }
}
