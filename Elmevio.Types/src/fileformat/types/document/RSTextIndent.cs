/*
 * Models paragraph indentation as a three-way tagged value: none, firstLine carrying a Length, or
 * hanging carrying a Length. variant holds 0, 1 or 2, and value holds the Length, or null for
 * none, which is a single shared instance. The schema runtime reads it through ChoiceTraverser,
 * which names the variant and hands out the Length as the payload. It builds one through Constr
 * and ChoiceConstr, which take one variant name, fill a Length constructor for the two payload
 * variants and produce the value on done.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTextIndent : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTextIndent";

    static RSTextIndent() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1865116326;

    /// <summary>
    /// Lazily filled hash cache; 0 means not computed yet.
    /// </summary>
    private int hash;

    private static readonly RSTextIndent CONST_NONE = new RSTextIndent(0);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Payload-free form, used only for CONST_NONE, so value stays null.
    /// </summary>
    private RSTextIndent(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload form; ensure checks that value is not null before the fields are set.
    /// </summary>
    private RSTextIndent(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSTextIndent createNone() {
      return CONST_NONE;
    }

    /// <summary>
    /// Allocates a new instance on each call, unlike createNone; two instances with equal lengths
    /// still compare equal through eq.
    /// </summary>
    public static elmevio.fileformat.types.document.RSTextIndent createFirstLine(elmevio.fileformat.types.@base.Length value) {
      return new RSTextIndent(1, value);
    }

    public static elmevio.fileformat.types.document.RSTextIndent createHanging(elmevio.fileformat.types.@base.Length value) {
      return new RSTextIndent(2, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isFirstLine() {
      return variant == 1;
    }

    /// <summary>
    /// Checks the variant before casting value, so calling this on a none or hanging value fails
    /// the ensure check instead of returning a wrong payload.
    /// </summary>
    public virtual elmevio.fileformat.types.@base.Length asFirstLine() {
      schema.runtime.err.SchemaException.ensure(isFirstLine());
      return (elmevio.fileformat.types.@base.Length) value;
    }

    public virtual bool isHanging() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.@base.Length asHanging() {
      schema.runtime.err.SchemaException.ensure(isHanging());
      return (elmevio.fileformat.types.@base.Length) value;
    }

    public virtual void match() {
      if (!isNone() && !isFirstLine() && !isHanging()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Works like match but also runs the accessor for the active payload variant, so that
    /// accessor's variant check and cast are exercised too.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isFirstLine()) {
        asFirstLine();
      } else if (isHanging()) {
        asHanging();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload variants show the Length's own text in parentheses, giving "firstLine(" + length +
    /// ")" or "hanging(...)"; none prints just "none".
    /// </summary>
    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isFirstLine()) {
        name = new java.lang.StringBuffer().append("firstLine(").append((object) asFirstLine()).append(")").ToString();
      } else if (isHanging()) {
        name = new java.lang.StringBuffer().append("hanging(").append((object) asHanging()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSTextIndent obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match. value is then compared with Equals when present, and two nulls
      // count as equal, which covers none.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSTextIndent && eq((RSTextIndent) obj);
    }

    /// <summary>
    /// Starts from a quadratic of the variant, giving 1601, 1523 or 1447 for variants 0, 1 and 2.
    /// It then XORs in the payload's hash, or TYPE_HASH for none. A result of 0 is stored as
    /// TYPE_HASH so that the cache check keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // A string value is hashed with StringImpl.hashCode; a Length payload takes the
          // GetHashCode path.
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
      return new RSTextIndent.ChoiceTraverser(this);
    }

    public static RSTextIndent.Constr constructor() {
      return new RSTextIndent.Constr();
    }

    public class Constr {
      /// <summary>
      /// The variant picked by name (0 none, 1 firstLine, 2 hanging), or -1 until a name is given.
      /// At most one of the two Length constructors is created.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.@base.Length.Constr firstLineConstr;

      private elmevio.fileformat.types.@base.Length.Constr hangingConstr;

      private elmevio.fileformat.types.document.RSTextIndent resultOrNull;

      public Constr() {
        chosen = -1;
        firstLineConstr = null;
        hangingConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTextIndent.Constr.ChoiceConstr(this);
      }

      public virtual RSTextIndent dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSTextIndent.Constr owner;

        /// <summary>
        /// Handles the payload variants: it records the choice, creates a fresh Length constructor
        /// and returns it for the caller to fill before done.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "firstLine")) {
            owner.chosen = 1;
            owner.firstLineConstr = elmevio.fileformat.types.@base.Length.constructor();
            result = owner.firstLineConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "hanging")) {
            owner.chosen = 2;
            owner.hangingConstr = elmevio.fileformat.types.@base.Length.constructor();
            result = owner.hangingConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void untypedVariantConstr(string variantName) {
          // Shares the chosen == -1 check with typedVariantConstr, so a constructor accepts one
          // variant name in total; "none" is the only payload-free name.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          // Turns the recorded choice into a value. For firstLine or hanging, the Length
          // constructor is disposed here, so it must be complete by now; with no choice made, the
          // default branch throws.
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSTextIndent.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSTextIndent.createFirstLine(owner.firstLineConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSTextIndent.createHanging(owner.hangingConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSTextIndent.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSTextIndent obj;

      /// <summary>
      /// none has no payload and yields null; the other variants return their Length directly,
      /// since Length is itself a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNone()) {
          value = null;
        } else if (obj.isFirstLine()) {
          value = obj.asFirstLine();
        } else if (obj.isHanging()) {
          value = obj.asHanging();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names must match the ones ChoiceConstr parses so that a traversed value can be
      /// rebuilt.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isFirstLine()) {
          name = "firstLine";
        } else if (obj.isHanging()) {
          name = "hanging";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSTextIndent obj) {
        this.obj = obj;
      }
    }
  }
}
