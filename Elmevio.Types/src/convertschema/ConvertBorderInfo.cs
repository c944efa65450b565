/*
 * Holds an immutable record of a row number, an h value and a ConvertCellBorder, compared by value
 * and with a hash that is computed once and then cached. Instances come only from create or the
 * set methods, and each of these builds a fresh object and leaves the receiver unchanged. Every
 * path that sets border rejects null, so GetHashCode can call border.GetHashCode() without a null
 * check.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertBorderInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2059907859;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int row;

    private readonly int h;

    private readonly elmevio.convertschema.ConvertCellBorder border;

    private ConvertBorderInfo(int row, int h, elmevio.convertschema.ConvertCellBorder border) {
      hash = 0;
      this.row = row;
      this.h = h;
      this.border = border;
    }

    /// <summary>
    /// Only border is checked; row and h accept any int, including negatives and zero.
    /// </summary>
    public static elmevio.convertschema.ConvertBorderInfo create(int row, int h, elmevio.convertschema.ConvertCellBorder border) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(border != null);
      return new ConvertBorderInfo(row, h, border);
    }

    public virtual int getRow() {
      return row;
    }

    public virtual int getH() {
      return h;
    }

    public virtual elmevio.convertschema.ConvertCellBorder getBorder() {
      return border;
    }

    /// <summary>
    /// Returns a copy with row replaced and the other two fields shared; the copy starts with an
    /// empty hash cache.
    /// </summary>
    public virtual elmevio.convertschema.ConvertBorderInfo setRow(int row) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ConvertBorderInfo(row, h, border);
    }

    public virtual elmevio.convertschema.ConvertBorderInfo setH(int h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ConvertBorderInfo(row, h, border);
    }

    public virtual elmevio.convertschema.ConvertBorderInfo setBorder(elmevio.convertschema.ConvertCellBorder border) {
      schema.runtime.err.SchemaException.ensure(border != null);
      return new ConvertBorderInfo(row, h, border);
    }

    public override bool Equals(object obj) {
      return obj is ConvertBorderInfo && eq((ConvertBorderInfo) obj);
    }

    /// <summary>
    /// Checks reference identity first, then row, h and border in that order, stopping at the first
    /// mismatch; border goes through ConvertCellBorder.eq, so two distinct but equal borders match.
    /// </summary>
    public virtual bool eq(ConvertBorderInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRow(this, obj) && eqH(this, obj) && eqBorder(this, obj);
    }

    private static bool eqRow(elmevio.convertschema.ConvertBorderInfo o1, elmevio.convertschema.ConvertBorderInfo o2) {
      return o1.getRow() == o2.getRow();
    }

    private static bool eqH(elmevio.convertschema.ConvertBorderInfo o1, elmevio.convertschema.ConvertBorderInfo o2) {
      return o1.getH() == o2.getH();
    }

    private static bool eqBorder(elmevio.convertschema.ConvertBorderInfo o1, elmevio.convertschema.ConvertBorderInfo o2) {
      elmevio.convertschema.ConvertCellBorder border1 = o1.getBorder();
      elmevio.convertschema.ConvertCellBorder border2 = o2.getBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    /// <summary>
    /// Produces text such as {row=3, h=1, border={left=..., right=..., top=..., bottom=...}}, with
    /// the border rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("row=");
      buffer.append(getRow());
      buffer.append(", ");
      buffer.append("h=");
      buffer.append(getH());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) getBorder());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int hc = TYPE_HASH;
        hc ^= row + 1227387530;
        hc ^= h + -874699496;
        hc ^= border.GetHashCode() + 1587199356;
        // If the XOR mix comes out as 0, TYPE_HASH is stored instead, so the cache check above
        // does not mistake the result for a missing value and recompute it on every call.
        hash = hc != 0 ? hc : TYPE_HASH;
      }
      return hash;
    }
  }
}
