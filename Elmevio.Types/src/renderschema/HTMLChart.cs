/*
 * Pairs an ImageDesc chart with a name in an immutable value. Both fields must be non-null in
 * create and in each setter, and each setter returns a new instance. Equality compares the chart
 * through ImageDesc.eq and the name by its characters. The hash code mixes both fields, is
 * computed on first request, and is then kept in the hash field for later calls.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTMLChart : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// This is the starting value for the hash mix. It is also what gets stored when the mix comes
    /// out as zero.
    /// </summary>
    private const int TYPE_HASH = 938670835;

    /// <summary>
    /// Caches GetHashCode. Zero means not yet computed, which is why a computed zero is never
    /// stored here.
    /// </summary>
    private int hash;

    private readonly elmevio.renderschema.ImageDesc chart;

    private readonly string name;

    private HTMLChart(elmevio.renderschema.ImageDesc chart, string name) {
      hash = 0;
      this.chart = chart;
      this.name = name;
    }

    /// <summary>
    /// A null chart or a null name is rejected through ensure. An empty name string passes.
    /// </summary>
    public static elmevio.renderschema.HTMLChart create(elmevio.renderschema.ImageDesc chart, string name) {
      schema.runtime.err.SchemaException.ensure(chart != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new HTMLChart(chart, name);
    }

    public virtual elmevio.renderschema.ImageDesc getChart() {
      return chart;
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.renderschema.HTMLChart setChart(elmevio.renderschema.ImageDesc chart) {
      schema.runtime.err.SchemaException.ensure(chart != null);
      return new HTMLChart(chart, name);
    }

    public virtual elmevio.renderschema.HTMLChart setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new HTMLChart(chart, name);
    }

    public override bool Equals(object obj) {
      return obj is HTMLChart && eq((HTMLChart) obj);
    }

    public virtual bool eq(HTMLChart obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The chart is compared before the name, so a chart mismatch skips the string comparison.
      return eqChart(this, obj) && eqName(this, obj);
    }

    private static bool eqChart(elmevio.renderschema.HTMLChart o1, elmevio.renderschema.HTMLChart o2) {
      elmevio.renderschema.ImageDesc chart1 = o1.getChart();
      elmevio.renderschema.ImageDesc chart2 = o2.getChart();
      if (chart1 == null) {
        return chart2 == null;
      }
      return chart2 != null && chart1.eq(chart2);
    }

    private static bool eqName(elmevio.renderschema.HTMLChart o1, elmevio.renderschema.HTMLChart o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Compares by content, not by reference, so two separately built strings with the same
      // characters count as equal.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("chart=");
      buffer.append((object) getChart());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The value depends only on readonly fields, so computing it once and reusing it gives the
    /// same result as recomputing it.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash gets its own constant offset before the XOR, so equal hashes in the
        // two fields do not simply cancel out. The addition wraps on overflow in the default
        // unchecked context.
        h ^= chart.GetHashCode() + -1610668914;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // If the XOR chain happens to give 0, TYPE_HASH is stored instead. Without this, zero
        // would keep meaning "not computed" and the mix would rerun on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
