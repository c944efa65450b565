/*
 * Immutable page geometry for a document: width and height as longs, an orientation, margins, and
 * a logical-pixel DPI value. Orientation and margins must be non-null, while the three numeric
 * fields accept any value. Each setter returns a copy with one field replaced and leaves the
 * receiver as it is. Equality compares all five fields, comparing the objects through their eq
 * methods and the numbers with ==.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderDocDim : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 471618950;

    private int hash;

    /// <summary>
    /// Any long is accepted. Zero and negative widths are stored as given.
    /// </summary>
    private readonly long pageWidth;

    private readonly long pageHeight;

    private readonly elmevio.renderschema.RenderPageOrient orient;

    private readonly elmevio.renderschema.RenderPageMargin pageMargin;

    /// <summary>
    /// Any double is accepted, including zero, negative values and NaN.
    /// </summary>
    private readonly double logPxDpi;

    private RenderDocDim(long pageWidth, long pageHeight, elmevio.renderschema.RenderPageOrient orient, elmevio.renderschema.RenderPageMargin pageMargin, double logPxDpi) {
      hash = 0;
      this.pageWidth = pageWidth;
      this.pageHeight = pageHeight;
      this.orient = orient;
      this.pageMargin = pageMargin;
      this.logPxDpi = logPxDpi;
    }

    /// <summary>
    /// Only orient and pageMargin are checked for null. Width, height and DPI are stored without
    /// range checks, so zero or negative sizes pass.
    /// </summary>
    public static elmevio.renderschema.RenderDocDim create(long pageWidth, long pageHeight, elmevio.renderschema.RenderPageOrient orient, elmevio.renderschema.RenderPageMargin pageMargin, double logPxDpi) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(orient != null);
      schema.runtime.err.SchemaException.ensure(pageMargin != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderDocDim(pageWidth, pageHeight, orient, pageMargin, logPxDpi);
    }

    public virtual long getPageWidth() {
      return pageWidth;
    }

    public virtual long getPageHeight() {
      return pageHeight;
    }

    public virtual elmevio.renderschema.RenderPageOrient getOrient() {
      return orient;
    }

    public virtual elmevio.renderschema.RenderPageMargin getPageMargin() {
      return pageMargin;
    }

    public virtual double getLogPxDpi() {
      return logPxDpi;
    }

    /// <summary>
    /// Returns a copy with the new width. The other four fields are carried over unchanged.
    /// </summary>
    public virtual elmevio.renderschema.RenderDocDim setPageWidth(long pageWidth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderDocDim(pageWidth, pageHeight, orient, pageMargin, logPxDpi);
    }

    public virtual elmevio.renderschema.RenderDocDim setPageHeight(long pageHeight) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderDocDim(pageWidth, pageHeight, orient, pageMargin, logPxDpi);
    }

    /// <summary>
    /// Rejects null, so the copy keeps the rule that orient is always set.
    /// </summary>
    public virtual elmevio.renderschema.RenderDocDim setOrient(elmevio.renderschema.RenderPageOrient orient) {
      schema.runtime.err.SchemaException.ensure(orient != null);
      return new RenderDocDim(pageWidth, pageHeight, orient, pageMargin, logPxDpi);
    }

    /// <summary>
    /// Rejects null, so the copy keeps the rule that pageMargin is always set.
    /// </summary>
    public virtual elmevio.renderschema.RenderDocDim setPageMargin(elmevio.renderschema.RenderPageMargin pageMargin) {
      schema.runtime.err.SchemaException.ensure(pageMargin != null);
      return new RenderDocDim(pageWidth, pageHeight, orient, pageMargin, logPxDpi);
    }

    /// <summary>
    /// Returns a copy with the new DPI. The value is not checked.
    /// </summary>
    public virtual elmevio.renderschema.RenderDocDim setLogPxDpi(double logPxDpi) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RenderDocDim(pageWidth, pageHeight, orient, pageMargin, logPxDpi);
    }

    public override bool Equals(object obj) {
      return obj is RenderDocDim && eq((RenderDocDim) obj);
    }

    public virtual bool eq(RenderDocDim obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are checked in order, and comparison stops at the first difference. Width and
      // height are compared before the object fields.
      return eqPageWidth(this, obj) && eqPageHeight(this, obj) && eqOrient(this, obj) && eqPageMargin(this, obj) && eqLogPxDpi(this, obj);
    }

    private static bool eqPageWidth(elmevio.renderschema.RenderDocDim o1, elmevio.renderschema.RenderDocDim o2) {
      return o1.getPageWidth() == o2.getPageWidth();
    }

    private static bool eqPageHeight(elmevio.renderschema.RenderDocDim o1, elmevio.renderschema.RenderDocDim o2) {
      return o1.getPageHeight() == o2.getPageHeight();
    }

    /// <summary>
    /// The null branch keeps the comparison total. create and setOrient refuse a null orient, so it
    /// is not reached for instances built through them.
    /// </summary>
    private static bool eqOrient(elmevio.renderschema.RenderDocDim o1, elmevio.renderschema.RenderDocDim o2) {
      elmevio.renderschema.RenderPageOrient orient1 = o1.getOrient();
      elmevio.renderschema.RenderPageOrient orient2 = o2.getOrient();
      if (orient1 == null) {
        return orient2 == null;
      }
      return orient2 != null && orient1.eq(orient2);
    }

    /// <summary>
    /// The same rule as eqOrient applies: create and setPageMargin refuse null, so only the eq path
    /// runs for instances built through them.
    /// </summary>
    private static bool eqPageMargin(elmevio.renderschema.RenderDocDim o1, elmevio.renderschema.RenderDocDim o2) {
      elmevio.renderschema.RenderPageMargin pageMargin1 = o1.getPageMargin();
      elmevio.renderschema.RenderPageMargin pageMargin2 = o2.getPageMargin();
      if (pageMargin1 == null) {
        return pageMargin2 == null;
      }
      return pageMargin2 != null && pageMargin1.eq(pageMargin2);
    }

    /// <summary>
    /// This is an exact double comparison. For example, 96.0 and 96.0000001 differ, 0.0 equals
    /// -0.0, and NaN equals nothing, so two dims that both hold NaN are never eq.
    /// </summary>
    private static bool eqLogPxDpi(elmevio.renderschema.RenderDocDim o1, elmevio.renderschema.RenderDocDim o2) {
      return o1.getLogPxDpi() == o2.getLogPxDpi();
    }

    /// <summary>
    /// Renders as {pageWidth=..., pageHeight=..., orient=..., pageMargin=..., logPxDpi=...}. The
    /// numbers go through StringBuffer's primitive append overloads.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pageWidth=");
      buffer.append(getPageWidth());
      buffer.append(", ");
      buffer.append("pageHeight=");
      buffer.append(getPageHeight());
      buffer.append(", ");
      buffer.append("orient=");
      buffer.append((object) getOrient());
      buffer.append(", ");
      buffer.append("pageMargin=");
      buffer.append((object) getPageMargin());
      buffer.append(", ");
      buffer.append("logPxDpi=");
      buffer.append(getLogPxDpi());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
