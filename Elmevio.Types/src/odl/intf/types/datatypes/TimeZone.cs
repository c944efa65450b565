/*
 * Immutable pair of an hour and a minute stored as plain ints. Changes are made by copying through
 * setHour and setMinute, equality compares both fields, and the hash code is cached after its
 * first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TimeZone : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2012536775;

    private int hash;

    private readonly int hour;

    private readonly int minute;

    private TimeZone(int hour, int minute) {
      hash = 0;
      this.hour = hour;
      this.minute = minute;
    }

    /// <summary>
    /// No range is enforced, because both ensure calls pass true. Any int is accepted, including
    /// negatives or a minute of 75.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.TimeZone create(int hour, int minute) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new TimeZone(hour, minute);
    }

    public virtual int getHour() {
      return hour;
    }

    public virtual int getMinute() {
      return minute;
    }

    /// <summary>
    /// Returns a new TimeZone with the given hour and the current minute. The receiver's fields are
    /// readonly, so it does not change.
    /// </summary>
    public virtual elmevio.odl.intf.types.datatypes.TimeZone setHour(int hour) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TimeZone(hour, minute);
    }

    public virtual elmevio.odl.intf.types.datatypes.TimeZone setMinute(int minute) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TimeZone(hour, minute);
    }

    public override bool Equals(object obj) {
      return obj is TimeZone && eq((TimeZone) obj);
    }

    public virtual bool eq(TimeZone obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when both hour and minute are equal. Minute is compared only if the hours match.
      return eqHour(this, obj) && eqMinute(this, obj);
    }

    private static bool eqHour(elmevio.odl.intf.types.datatypes.TimeZone o1, elmevio.odl.intf.types.datatypes.TimeZone o2) {
      return o1.getHour() == o2.getHour();
    }

    private static bool eqMinute(elmevio.odl.intf.types.datatypes.TimeZone o1, elmevio.odl.intf.types.datatypes.TimeZone o2) {
      return o1.getMinute() == o2.getMinute();
    }

    /// <summary>
    /// Produces text such as {hour=2, minute=30}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("hour=");
      buffer.append(getHour());
      buffer.append(", ");
      buffer.append("minute=");
      buffer.append(getMinute());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field, offset by its own constant, into TYPE_HASH. The result is cached in hash,
    /// and a computed 0 is stored as TYPE_HASH so that the cache marker still works.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= hour + -605990092;
        h ^= minute + 1896476516;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
