using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DatePart : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1857266913;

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

    private readonly int variant;

    private DatePart(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.query.DatePart createYear() {
      return CONST_YEAR;
    }

    public static elmevio.odl.intf.types.query.DatePart createQuarter() {
      return CONST_QUARTER;
    }

    public static elmevio.odl.intf.types.query.DatePart createMonth() {
      return CONST_MONTH;
    }

    public static elmevio.odl.intf.types.query.DatePart createDayofyear() {
      return CONST_DAYOFYEAR;
    }

    public static elmevio.odl.intf.types.query.DatePart createDay() {
      return CONST_DAY;
    }

    public static elmevio.odl.intf.types.query.DatePart createWeek() {
      return CONST_WEEK;
    }

    public static elmevio.odl.intf.types.query.DatePart createHour() {
      return CONST_HOUR;
    }

    public static elmevio.odl.intf.types.query.DatePart createMinute() {
      return CONST_MINUTE;
    }

    public static elmevio.odl.intf.types.query.DatePart createSecond() {
      return CONST_SECOND;
    }

    public static elmevio.odl.intf.types.query.DatePart createMilis() {
      return CONST_MILIS;
    }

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

    public virtual bool eq(DatePart obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is DatePart && eq((DatePart) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
