/*
 * Represents a two-case value: none, or ident carrying a TailIdentWithItemIx. The case lives in
 * variant (0 for none, 1 for ident) and the payload in value, which is null only for none;
 * createNone always hands out the shared CONST_NONE. The schema runtime reads the value through
 * ChoiceTraverser, which reports the case name and payload. It builds the value through Constr,
 * whose ChoiceConstr takes exactly one case name and then done, after which dispose returns the
 * result. Equality compares case and payload, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TailIdent : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "TailIdent";

    static TailIdent() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 1907609440;

    /// <summary>
    /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private static readonly TailIdent CONST_NONE = new TailIdent(0);

    private readonly int variant;

    private readonly object value;

    private TailIdent(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used for the case with a payload; the payload is checked non-null, so value is null only for
    /// the none case.
    /// </summary>
    private TailIdent(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.clipboard.TailIdent createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.clipboard.TailIdent createIdent(elmevio.reportschema.clipboard.TailIdentWithItemIx value) {
      return new TailIdent(1, value);
    }

    /// <summary>
    /// Shortcut over createIdent that builds the pair from its two parts, with create checking that
    /// ident is non-null.
    /// </summary>
    public static elmevio.reportschema.clipboard.TailIdent mkIdent(string ident, int itemIx) {
      return createIdent(elmevio.reportschema.clipboard.TailIdentWithItemIx.create(ident, itemIx));
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isIdent() {
      return variant == 1;
    }

    /// <summary>
    /// Only valid for the ident case; on none it fails the ensure check instead of returning null.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.TailIdentWithItemIx asIdent() {
      schema.runtime.err.SchemaException.ensure(isIdent());
      return (elmevio.reportschema.clipboard.TailIdentWithItemIx) value;
    }

    /// <summary>
    /// Fails on any variant other than none and ident; matchUnpack does the same while also reading
    /// the ident payload through asIdent.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isIdent()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isIdent()) {
        asIdent();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders none as "none" and ident as "ident(" + payload text + ")", e.g. "ident({ident=x,
    /// itemIx=2})".
    /// </summary>
    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isIdent()) {
        name = new java.lang.StringBuffer().append("ident(").append((object) asIdent()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TailIdent obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Same case and equal payloads. For none both values are null, so two none values compare
      // equal even when they are distinct objects.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is TailIdent && eq((TailIdent) obj);
    }

    /// <summary>
    /// Mixes a per-case seed with the payload hash. For none the seed is 0 * (0 - 79) + 1601 =
    /// 1601, XORed with TYPE_HASH because value is null. For ident the seed is 1 * (1 - 79) + 1601
    /// = 1523, XORed with the payload's GetHashCode. A result of 0 is replaced by TYPE_HASH so the
    /// cache check stays valid.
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
      return new TailIdent.ChoiceTraverser(this);
    }

    public static TailIdent.Constr constructor() {
      return new TailIdent.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a case is named, then holds 0 or 1. identConstr is set only for the
    /// ident case, and resultOrNull only by done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.clipboard.TailIdentWithItemIx.Constr identConstr;

      private elmevio.reportschema.clipboard.TailIdent resultOrNull;

      public Constr() {
        chosen = -1;
        identConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new TailIdent.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value built by done; resultOrNull is passed through SchemaException.errN
      /// first.
      /// </summary>
      public virtual TailIdent dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.clipboard.TailIdent.Constr owner;

        /// <summary>
        /// Only "ident" carries a payload here, so this creates the TailIdentWithItemIx constructor
        /// that done later disposes. Any other name, or a second choice, fails.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "ident")) {
            owner.chosen = 1;
            owner.identConstr = elmevio.reportschema.clipboard.TailIdentWithItemIx.constructor();
            result = owner.identConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only "none" is accepted as a payload-free case; choosing twice fails the chosen == -1
        /// check.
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
        /// Builds the result from the chosen case, so the payload constructor must already be
        /// complete when done runs. done without a choice falls to default and fails, and a second
        /// done fails the null check on resultOrNull.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.clipboard.TailIdent.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.clipboard.TailIdent.createIdent(owner.identConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(TailIdent.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.clipboard.TailIdent obj;

      /// <summary>
      /// Returns null for none, which has no payload. For ident it returns the TailIdentWithItemIx
      /// itself, since that type is its own traverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNone()) {
          value = null;
        } else if (obj.isIdent()) {
          value = obj.asIdent();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isIdent()) {
          name = "ident";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(TailIdent obj) {
        this.obj = obj;
      }
    }
  }
}
