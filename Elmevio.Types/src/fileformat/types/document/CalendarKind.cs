/*
 * Represents a choice between two calendar kinds, gregorian and persian, as an immutable value
 * with exactly two shared instances. Callers get those instances from the create methods and test
 * them with the is methods. The schema runtime reads a value through ChoiceTraverser. It builds
 * one through Constr, whose ChoiceConstr maps a variant name to the matching shared instance when
 * done is called.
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
  public class CalendarKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "CalendarKind";

    static CalendarKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// XORed into every hash this type produces in GetHashCode.
    /// </summary>
    private const int TYPE_HASH = -188600302;

    /// <summary>
    /// Only two instances ever exist, because the constructor is private and is called only here
    /// and just below. The create methods return these, so reference equality and variant equality
    /// agree.
    /// </summary>
    private static readonly CalendarKind CONST_GREGORIAN = new CalendarKind(0);

    private static readonly CalendarKind CONST_PERSIAN = new CalendarKind(1);

    /// <summary>
    /// 0 means gregorian and 1 means persian; the is methods, ToString, eq and GetHashCode all rely
    /// on this numbering.
    /// </summary>
    private readonly int variant;

    private CalendarKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.document.CalendarKind createGregorian() {
      return CONST_GREGORIAN;
    }

    public static elmevio.fileformat.types.document.CalendarKind createPersian() {
      return CONST_PERSIAN;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is neither 0 nor 1, which the private constructor's
    /// two call sites never produce.
    /// </summary>
    public virtual void match() {
      if (!isGregorian() && !isPersian()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isGregorian() {
      return variant == 0;
    }

    public virtual bool isPersian() {
      return variant == 1;
    }

    /// <summary>
    /// Produces the same names that ChoiceConstr accepts and ChoiceTraverser reports.
    /// </summary>
    public override string ToString() {
      string name;
      if (isGregorian()) {
        name = "gregorian";
      } else if (isPersian()) {
        name = "persian";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(CalendarKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is CalendarKind && eq((CalendarKind) obj);
    }

    /// <summary>
    /// Computed on every call with no cache: gregorian gives 0*(0-79)+1601 = 1601 and persian gives
    /// 1*(1-79)+1601 = 1523. Each is XORed with TYPE_HASH; since + binds tighter than ^, the XOR
    /// applies to the whole sum.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new CalendarKind.ChoiceTraverser(this);
    }

    public static CalendarKind.Constr constructor() {
      return new CalendarKind.Constr();
    }

    /// <summary>
    /// Builds a CalendarKind in steps: chosen starts at -1 and untypedVariantConstr sets it from a
    /// name. done turns it into a shared instance stored in resultOrNull, and dispose returns that
    /// instance.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.document.CalendarKind resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new CalendarKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is set only by done, so calling this earlier hands errN a null.
      /// </summary>
      public virtual CalendarKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.CalendarKind.Constr owner;

        /// <summary>
        /// No calendar variant carries a payload, so a typed sub-constructor is refused for every
        /// name.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // A second variant name on the same Constr is refused, since chosen must still be -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "gregorian")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "persian")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Requires that done has not already produced a result. A chosen of -1, meaning no variant
        /// was named, falls to the default branch and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.CalendarKind.createGregorian();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.CalendarKind.createPersian();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(CalendarKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.CalendarKind obj;

      /// <summary>
      /// Returns null because neither variant has a value to traverse; only the name from
      /// getVariantName describes it.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isGregorian()) {
          name = "gregorian";
        } else if (obj.isPersian()) {
          name = "persian";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(CalendarKind obj) {
        this.obj = obj;
      }
    }
  }
}
