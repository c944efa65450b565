/*
 * Immutable value describing viewport dimensions: a width and height as longs and a zoom factor as
 * a double. create and the setters accept any values and build a new instance, leaving the
 * receiver unchanged. eq compares all three fields exactly, with zoom compared by double equality,
 * and ToString lists them in field order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.types;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.intf.types;
using elmevio.registration.types;
using elmevio.renderschema;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ViewportDim : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -398511646;

    private int hash;

    private readonly long w;

    private readonly long h;

    /// <summary>
    /// Compared with ==, so equality carries the floating-point edge cases described at eqZoom.
    /// </summary>
    private readonly double zoom;

    private ViewportDim(long w, long h, double zoom) {
      hash = 0;
      this.w = w;
      this.h = h;
      this.zoom = zoom;
    }

    /// <summary>
    /// No range check applies, so zero or negative sizes and any zoom are accepted.
    /// </summary>
    public static elmevio.logic.intf.appliers.ViewportDim create(long w, long h, double zoom) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ViewportDim(w, h, zoom);
    }

    public virtual long getW() {
      return w;
    }

    public virtual long getH() {
      return h;
    }

    public virtual double getZoom() {
      return zoom;
    }

    /// <summary>
    /// Returns a copy with the new width and the current height and zoom.
    /// </summary>
    public virtual elmevio.logic.intf.appliers.ViewportDim setW(long w) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ViewportDim(w, h, zoom);
    }

    public virtual elmevio.logic.intf.appliers.ViewportDim setH(long h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ViewportDim(w, h, zoom);
    }

    public virtual elmevio.logic.intf.appliers.ViewportDim setZoom(double zoom) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ViewportDim(w, h, zoom);
    }

    public override bool Equals(object obj) {
      return obj is ViewportDim && eq((ViewportDim) obj);
    }

    /// <summary>
    /// The reference check runs first, so an instance is eq to itself even when its zoom is NaN.
    /// </summary>
    public virtual bool eq(ViewportDim obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqW(this, obj) && eqH(this, obj) && eqZoom(this, obj);
    }

    private static bool eqW(elmevio.logic.intf.appliers.ViewportDim o1, elmevio.logic.intf.appliers.ViewportDim o2) {
      return o1.getW() == o2.getW();
    }

    private static bool eqH(elmevio.logic.intf.appliers.ViewportDim o1, elmevio.logic.intf.appliers.ViewportDim o2) {
      return o1.getH() == o2.getH();
    }

    /// <summary>
    /// Exact double comparison: 0.0 and -0.0 count as equal, two separate instances with NaN zoom
    /// do not, and 1.0 and 1.0000001 differ.
    /// </summary>
    private static bool eqZoom(elmevio.logic.intf.appliers.ViewportDim o1, elmevio.logic.intf.appliers.ViewportDim o2) {
      return o1.getZoom() == o2.getZoom();
    }

    /// <summary>
    /// For w 800 and h 600 the text begins "{w=800, h=600, zoom=", followed by the zoom as
    /// StringBuffer formats a double.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("w=");
      buffer.append(getW());
      buffer.append(", ");
      buffer.append("h=");
      buffer.append(getH());
      buffer.append(", ");
      buffer.append("zoom=");
      buffer.append(getZoom());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
