/*
 * Defines DatePart, an immutable enumeration of ten date and time units, each held as an integer
 * variant from 0 to 9 with no payload. The constructor is private and runs only for the ten static
 * instances, and every create method returns one of them, so equality and hashing depend on the
 * variant number alone. Values are built through Constr and its ChoiceConstr view:
 * untypedVariantConstr records a name, done turns it into the matching instance, and dispose
 * returns it. ChoiceTraverser gives the schema runtime the variant name for reading. The names in
 * ToString, untypedVariantConstr and getVariantName are the same ten strings, so a value written
 * out by name reads back as the same variant.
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
  public class DatePart : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Every type in these files assigns this field from the same MetaSchemaElmevioGrs.SCHEMA
    /// object, in its static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DatePart";

    static DatePart() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Mixed into GetHashCode so that DatePart hashes differ from those of other types that use the
    /// same variant formula.
    /// </summary>
    private const int TYPE_HASH = 1857266913;

    /// <summary>
    /// These ten shared instances are the only DatePart objects the shown code creates, one per
    /// variant from 0 to 9 in declaration order.
    /// </summary>
    private static readonly DatePart CONST_YEAR = new DatePart(0);

    private static readonly DatePart CONST_QUARTER = new DatePart(1);

    private static readonly DatePart CONST_MONTH = new DatePart(2);

    private static readonly DatePart CONST_DAYOFYEAR = new DatePart(3);

    private static readonly DatePart CONST_DAY = new DatePart(4);

    private static readonly DatePart CONST_WEEK = new DatePart(5);

    private static readonly DatePart CONST_HOUR = new DatePart(6);

    private static readonly DatePart CONST_MINUTE = new DatePart(7);

    private static readonly DatePart CONST_SECOND = new DatePart(8);

    private static readonly DatePart CONST_MILIS = new DatePart(9);

    /// <summary>
    /// Variant numbers run 0 year, 1 quarter, 2 month, 3 dayofyear, 4 day, 5 week, 6 hour, 7
    /// minute, 8 second, 9 milis, and every is method, ToString, ChoiceConstr and ChoiceTraverser
    /// must keep this mapping.
    /// </summary>
    private readonly int variant;

    private DatePart(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Returns the shared instance, so two calls give the same reference.
    /// </summary>
    public static elmevio.fileformat.types.query.DatePart createYear() {
      return CONST_YEAR;
    }

    public static elmevio.fileformat.types.query.DatePart createQuarter() {
      return CONST_QUARTER;
    }

    public static elmevio.fileformat.types.query.DatePart createMonth() {
      return CONST_MONTH;
    }

    public static elmevio.fileformat.types.query.DatePart createDayofyear() {
      return CONST_DAYOFYEAR;
    }

    public static elmevio.fileformat.types.query.DatePart createDay() {
      return CONST_DAY;
    }

    public static elmevio.fileformat.types.query.DatePart createWeek() {
      return CONST_WEEK;
    }

    public static elmevio.fileformat.types.query.DatePart createHour() {
      return CONST_HOUR;
    }

    public static elmevio.fileformat.types.query.DatePart createMinute() {
      return CONST_MINUTE;
    }

    public static elmevio.fileformat.types.query.DatePart createSecond() {
      return CONST_SECOND;
    }

    public static elmevio.fileformat.types.query.DatePart createMilis() {
      return CONST_MILIS;
    }

    /// <summary>
    /// Throws through Err.errM only when the variant lies outside 0 to 9; for the ten static
    /// instances it returns without effect.
    /// </summary>
    public virtual void match() {
      if (!isYear() && !isQuarter() && !isMonth() && !isDayofyear() && !isDay() && !isWeek() && !isHour() && !isMinute() && !isSecond() && !isMilis()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isYear() {
      return variant == 0;
    }

    public virtual bool isQuarter() {
      return variant == 1;
    }

    public virtual bool isMonth() {
      return variant == 2;
    }

    public virtual bool isDayofyear() {
      return variant == 3;
    }

    public virtual bool isDay() {
      return variant == 4;
    }

    public virtual bool isWeek() {
      return variant == 5;
    }

    public virtual bool isHour() {
      return variant == 6;
    }

    public virtual bool isMinute() {
      return variant == 7;
    }

    public virtual bool isSecond() {
      return variant == 8;
    }

    public virtual bool isMilis() {
      return variant == 9;
    }

    /// <summary>
    /// Maps the variant to its lowercase name, for example variant 3 gives "dayofyear". The final
    /// else throws SchemaException instead of returning null.
    /// </summary>
    public override string ToString() {
      string name;
      if (isYear()) {
        name = "year";
      } else if (isQuarter()) {
        name = "quarter";
      } else if (isMonth()) {
        name = "month";
      } else if (isDayofyear()) {
        name = "dayofyear";
      } else if (isDay()) {
        name = "day";
      } else if (isWeek()) {
        name = "week";
      } else if (isHour()) {
        name = "hour";
      } else if (isMinute()) {
        name = "minute";
      } else if (isSecond()) {
        name = "second";
      } else if (isMilis()) {
        name = "milis";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variant numbers only, because a DatePart carries no other data; a null argument
    /// gives false instead of throwing.
    /// </summary>
    public virtual bool eq(DatePart obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    /// <summary>
    /// Any object that is not a DatePart, null included, is unequal; everything else goes through
    /// eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is DatePart && eq((DatePart) obj);
    }

    /// <summary>
    /// Because ^ binds more loosely than +, this computes (variant * (variant - 79) + 1601) XOR
    /// TYPE_HASH. For example, variant 2 gives 2 * -77 + 1601 = 1447 before the XOR. The value is
    /// cheap to compute, so it is not cached.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    /// <summary>
    /// Reporting a variant tells generic traversal to call schemaVariantTrav instead of the struct
    /// or simple accessors.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new DatePart.ChoiceTraverser(this);
    }

    public static DatePart.Constr constructor() {
      return new DatePart.Constr();
    }

    /// <summary>
    /// A one-shot builder. chosen is -1 until a variant name is accepted, and resultOrNull stays
    /// null until done succeeds.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.query.DatePart resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      /// <summary>
      /// Each call makes a new ChoiceConstr, but all of them write into this Constr's chosen and
      /// resultOrNull.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DatePart.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is set only by ChoiceConstr.done, and errN is given it before the return.
      /// </summary>
      public virtual DatePart dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.DatePart.Constr owner;

        /// <summary>
        /// Every DatePart variant is payload-free, so no nested builder is offered and this path
        /// always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// The ensure rejects a second name on the same Constr. For example, "week" sets chosen to
        /// 5. An unknown name throws and leaves chosen at -1.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "year")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "quarter")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "month")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dayofyear")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "day")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "week")) {
            owner.chosen = 5;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "hour")) {
            owner.chosen = 6;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "minute")) {
            owner.chosen = 7;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "second")) {
            owner.chosen = 8;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "milis")) {
            owner.chosen = 9;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The ensure makes done run only once per Constr. If no name was accepted, chosen is still
        /// -1, which falls to the default case and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createYear();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createQuarter();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createMonth();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createDayofyear();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createDay();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createWeek();
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createHour();
              break;
            case 7 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createMinute();
              break;
            case 8 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createSecond();
              break;
            case 9 :
              owner.resultOrNull = elmevio.fileformat.types.query.DatePart.createMilis();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(DatePart.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// The read-side counterpart of ChoiceConstr, and it wraps the DatePart given at construction.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.DatePart obj;

      /// <summary>
      /// Returns null because no variant has a payload for the traversal to descend into.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Produces exactly the names untypedVariantConstr accepts, so reading and rebuilding by name
      /// keeps the variant.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isYear()) {
          name = "year";
        } else if (obj.isQuarter()) {
          name = "quarter";
        } else if (obj.isMonth()) {
          name = "month";
        } else if (obj.isDayofyear()) {
          name = "dayofyear";
        } else if (obj.isDay()) {
          name = "day";
        } else if (obj.isWeek()) {
          name = "week";
        } else if (obj.isHour()) {
          name = "hour";
        } else if (obj.isMinute()) {
          name = "minute";
        } else if (obj.isSecond()) {
          name = "second";
        } else if (obj.isMilis()) {
          name = "milis";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(DatePart obj) {
        this.obj = obj;
      }
    }
  }
}
