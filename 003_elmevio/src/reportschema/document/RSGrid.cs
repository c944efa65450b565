using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSGrid : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1868496601;

    private int hash;

    private readonly elmevio.reportschema.document.IterRef baseRef;

    private readonly elmevio.reportschema.document.RSHAlign hAlign;

    private readonly elmevio.reportschema.@base.Length indent;

    private readonly elmevio.reportschema.document.RSMargin margin;

    private readonly bool avoidBreakingRows;

    private readonly elmevio.reportschema.document.RSGridBorder border;

    private readonly elmevio.reportschema.document.RSGridColumns columns;

    private readonly elmevio.reportschema.document.RSGridHeader normalHeader;

    private readonly elmevio.reportschema.document.RSGridHeader normalFooter;

    private readonly elmevio.reportschema.document.RSGridPageHeader pageHeader;

    private readonly elmevio.reportschema.document.RSGridPageHeader pageFooter;

    private readonly bool addBorderThickness;

    private RSGrid(elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent, elmevio.reportschema.document.RSMargin margin, bool avoidBreakingRows, elmevio.reportschema.document.RSGridBorder border, elmevio.reportschema.document.RSGridColumns columns, elmevio.reportschema.document.RSGridHeader normalHeader, elmevio.reportschema.document.RSGridHeader normalFooter, elmevio.reportschema.document.RSGridPageHeader pageHeader, elmevio.reportschema.document.RSGridPageHeader pageFooter, bool addBorderThickness) {
      hash = 0;
      this.baseRef = baseRef;
      this.hAlign = hAlign;
      this.indent = indent;
      this.margin = margin;
      this.avoidBreakingRows = avoidBreakingRows;
      this.border = border;
      this.columns = columns;
      this.normalHeader = normalHeader;
      this.normalFooter = normalFooter;
      this.pageHeader = pageHeader;
      this.pageFooter = pageFooter;
      this.addBorderThickness = addBorderThickness;
    }

    public static elmevio.reportschema.document.RSGrid create(elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent, elmevio.reportschema.document.RSMargin margin, bool avoidBreakingRows, elmevio.reportschema.document.RSGridBorder border, elmevio.reportschema.document.RSGridColumns columns, elmevio.reportschema.document.RSGridHeader normalHeaderOrNull, elmevio.reportschema.document.RSGridHeader normalFooterOrNull, elmevio.reportschema.document.RSGridPageHeader pageHeaderOrNull, elmevio.reportschema.document.RSGridPageHeader pageFooterOrNull, bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      schema.runtime.err.SchemaException.ensure(indent != null);
      schema.runtime.err.SchemaException.ensure(margin != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(border != null);
      schema.runtime.err.SchemaException.ensure(columns != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.IterRef getBaseRef() {
      return baseRef;
    }

    public virtual elmevio.reportschema.document.RSHAlign getHAlign() {
      return hAlign;
    }

    public virtual elmevio.reportschema.@base.Length getIndent() {
      return indent;
    }

    public virtual elmevio.reportschema.document.RSMargin getMargin() {
      return margin;
    }

    public virtual bool getAvoidBreakingRows() {
      return avoidBreakingRows;
    }

    public virtual elmevio.reportschema.document.RSGridBorder getBorder() {
      return border;
    }

    public virtual elmevio.reportschema.document.RSGridColumns getColumns() {
      return columns;
    }

    public virtual elmevio.reportschema.document.RSGridHeader tryGetNormalHeader() {
      return normalHeader;
    }

    public virtual elmevio.reportschema.document.RSGridHeader tryGetNormalFooter() {
      return normalFooter;
    }

    public virtual elmevio.reportschema.document.RSGridPageHeader tryGetPageHeader() {
      return pageHeader;
    }

    public virtual elmevio.reportschema.document.RSGridPageHeader tryGetPageFooter() {
      return pageFooter;
    }

    public virtual bool getAddBorderThickness() {
      return addBorderThickness;
    }

    public virtual elmevio.reportschema.document.RSGrid setBaseRef(elmevio.reportschema.document.IterRef baseRef) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setHAlign(elmevio.reportschema.document.RSHAlign hAlign) {
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setIndent(elmevio.reportschema.@base.Length indent) {
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setMargin(elmevio.reportschema.document.RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setAvoidBreakingRows(bool avoidBreakingRows) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setBorder(elmevio.reportschema.document.RSGridBorder border) {
      schema.runtime.err.SchemaException.ensure(border != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setColumns(elmevio.reportschema.document.RSGridColumns columns) {
      schema.runtime.err.SchemaException.ensure(columns != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setNormalHeader(elmevio.reportschema.document.RSGridHeader normalHeaderOrNull) {
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setNormalFooter(elmevio.reportschema.document.RSGridHeader normalFooterOrNull) {
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooterOrNull, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setPageHeader(elmevio.reportschema.document.RSGridPageHeader pageHeaderOrNull) {
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeaderOrNull, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setPageFooter(elmevio.reportschema.document.RSGridPageHeader pageFooterOrNull) {
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooterOrNull, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setAddBorderThickness(bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public override bool Equals(object obj) {
      return obj is RSGrid && eq((RSGrid) obj);
    }

    public virtual bool eq(RSGrid obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBaseRef(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqMargin(this, obj) && eqAvoidBreakingRows(this, obj) && eqBorder(this, obj) && eqColumns(this, obj) && eqNormalHeader(this, obj) && eqNormalFooter(this, obj) && eqPageHeader(this, obj) && eqPageFooter(this, obj) && eqAddBorderThickness(this, obj);
    }

    private static bool eqBaseRef(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.IterRef baseRef1 = o1.getBaseRef();
      elmevio.reportschema.document.IterRef baseRef2 = o2.getBaseRef();
      if (baseRef1 == null) {
        return baseRef2 == null;
      }
      return baseRef2 != null && baseRef1.eq(baseRef2);
    }

    private static bool eqHAlign(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSHAlign hAlign1 = o1.getHAlign();
      elmevio.reportschema.document.RSHAlign hAlign2 = o2.getHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqIndent(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.@base.Length indent1 = o1.getIndent();
      elmevio.reportschema.@base.Length indent2 = o2.getIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    private static bool eqMargin(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSMargin margin1 = o1.getMargin();
      elmevio.reportschema.document.RSMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqAvoidBreakingRows(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      return o1.getAvoidBreakingRows() == o2.getAvoidBreakingRows();
    }

    private static bool eqBorder(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridBorder border1 = o1.getBorder();
      elmevio.reportschema.document.RSGridBorder border2 = o2.getBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    private static bool eqColumns(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridColumns columns1 = o1.getColumns();
      elmevio.reportschema.document.RSGridColumns columns2 = o2.getColumns();
      if (columns1 == null) {
        return columns2 == null;
      }
      return columns2 != null && columns1.eq(columns2);
    }

    private static bool eqNormalHeader(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridHeader normalHeader1 = o1.tryGetNormalHeader();
      elmevio.reportschema.document.RSGridHeader normalHeader2 = o2.tryGetNormalHeader();
      if (normalHeader1 == null) {
        return normalHeader2 == null;
      }
      return normalHeader2 != null && normalHeader1.eq(normalHeader2);
    }

    private static bool eqNormalFooter(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridHeader normalFooter1 = o1.tryGetNormalFooter();
      elmevio.reportschema.document.RSGridHeader normalFooter2 = o2.tryGetNormalFooter();
      if (normalFooter1 == null) {
        return normalFooter2 == null;
      }
      return normalFooter2 != null && normalFooter1.eq(normalFooter2);
    }

    private static bool eqPageHeader(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridPageHeader pageHeader1 = o1.tryGetPageHeader();
      elmevio.reportschema.document.RSGridPageHeader pageHeader2 = o2.tryGetPageHeader();
      if (pageHeader1 == null) {
        return pageHeader2 == null;
      }
      return pageHeader2 != null && pageHeader1.eq(pageHeader2);
    }

    private static bool eqPageFooter(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridPageHeader pageFooter1 = o1.tryGetPageFooter();
      elmevio.reportschema.document.RSGridPageHeader pageFooter2 = o2.tryGetPageFooter();
      if (pageFooter1 == null) {
        return pageFooter2 == null;
      }
      return pageFooter2 != null && pageFooter1.eq(pageFooter2);
    }

    private static bool eqAddBorderThickness(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      return o1.getAddBorderThickness() == o2.getAddBorderThickness();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("baseRef=");
      buffer.append((object) getBaseRef());
      buffer.append(", ");
      buffer.append("hAlign=");
      buffer.append((object) getHAlign());
      buffer.append(", ");
      buffer.append("indent=");
      buffer.append((object) getIndent());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) getMargin());
      buffer.append(", ");
      buffer.append("avoidBreakingRows=");
      buffer.append(getAvoidBreakingRows());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) getBorder());
      buffer.append(", ");
      buffer.append("columns=");
      buffer.append((object) getColumns());
      buffer.append(", ");
      buffer.append("normalHeader=");
      buffer.append((object) tryGetNormalHeader());
      buffer.append(", ");
      buffer.append("normalFooter=");
      buffer.append((object) tryGetNormalFooter());
      buffer.append(", ");
      buffer.append("pageHeader=");
      buffer.append((object) tryGetPageHeader());
      buffer.append(", ");
      buffer.append("pageFooter=");
      buffer.append((object) tryGetPageFooter());
      buffer.append(", ");
      buffer.append("addBorderThickness=");
      buffer.append(getAddBorderThickness());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= baseRef.GetHashCode() + 1558666418;
        h ^= hAlign.GetHashCode() + 1716318413;
        h ^= indent.GetHashCode() + 1786264060;
        h ^= margin.GetHashCode() + 1889193726;
        h ^= !avoidBreakingRows ? 799018558 : -799018559;
        h ^= border.GetHashCode() + 1587199356;
        h ^= columns.GetHashCode() + -1453950835;
        h ^= normalHeader != null ? normalHeader.GetHashCode() + 1388908452 : 1388908452;
        h ^= normalFooter != null ? normalFooter.GetHashCode() + 1341317810 : 1341317810;
        h ^= pageHeader != null ? pageHeader.GetHashCode() + -1136596148 : -1136596148;
        h ^= pageFooter != null ? pageFooter.GetHashCode() + -1184186790 : -1184186790;
        h ^= !addBorderThickness ? 1606209768 : -1606209769;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
