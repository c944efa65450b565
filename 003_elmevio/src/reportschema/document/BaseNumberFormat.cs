using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BaseNumberFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -162442703;

    private int hash;

    private readonly string digtSep;

    private readonly int digtsAfterSep;

    private readonly elmevio.reportschema.document.GroupFormat grouping;

    private readonly elmevio.reportschema.document.NumberFormat numberFormat;

    private BaseNumberFormat(string digtSep, int digtsAfterSep, elmevio.reportschema.document.GroupFormat grouping, elmevio.reportschema.document.NumberFormat numberFormat) {
      hash = 0;
      this.digtSep = digtSep;
      this.digtsAfterSep = digtsAfterSep;
      this.grouping = grouping;
      this.numberFormat = numberFormat;
    }

    public static elmevio.reportschema.document.BaseNumberFormat create(string digtSep, int digtsAfterSep, elmevio.reportschema.document.GroupFormat grouping, elmevio.reportschema.document.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(digtSep != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(grouping != null);
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual string getDigtSep() {
      return digtSep;
    }

    public virtual int getDigtsAfterSep() {
      return digtsAfterSep;
    }

    public virtual elmevio.reportschema.document.GroupFormat getGrouping() {
      return grouping;
    }

    public virtual elmevio.reportschema.document.NumberFormat getNumberFormat() {
      return numberFormat;
    }

    public virtual elmevio.reportschema.document.BaseNumberFormat setDigtSep(string digtSep) {
      schema.runtime.err.SchemaException.ensure(digtSep != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual elmevio.reportschema.document.BaseNumberFormat setDigtsAfterSep(int digtsAfterSep) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual elmevio.reportschema.document.BaseNumberFormat setGrouping(elmevio.reportschema.document.GroupFormat grouping) {
      schema.runtime.err.SchemaException.ensure(grouping != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual elmevio.reportschema.document.BaseNumberFormat setNumberFormat(elmevio.reportschema.document.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public override bool Equals(object obj) {
      return obj is BaseNumberFormat && eq((BaseNumberFormat) obj);
    }

    public virtual bool eq(BaseNumberFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDigtSep(this, obj) && eqDigtsAfterSep(this, obj) && eqGrouping(this, obj) && eqNumberFormat(this, obj);
    }

    private static bool eqDigtSep(elmevio.reportschema.document.BaseNumberFormat o1, elmevio.reportschema.document.BaseNumberFormat o2) {
      string digtSep1 = o1.getDigtSep();
      string digtSep2 = o2.getDigtSep();
      if (digtSep1 == null) {
        return digtSep2 == null;
      }
      return digtSep2 != null && com.ms.vjsharp.lang.StringImpl.equals(digtSep1, (object) digtSep2);
    }

    private static bool eqDigtsAfterSep(elmevio.reportschema.document.BaseNumberFormat o1, elmevio.reportschema.document.BaseNumberFormat o2) {
      return o1.getDigtsAfterSep() == o2.getDigtsAfterSep();
    }

    private static bool eqGrouping(elmevio.reportschema.document.BaseNumberFormat o1, elmevio.reportschema.document.BaseNumberFormat o2) {
      elmevio.reportschema.document.GroupFormat grouping1 = o1.getGrouping();
      elmevio.reportschema.document.GroupFormat grouping2 = o2.getGrouping();
      if (grouping1 == null) {
        return grouping2 == null;
      }
      return grouping2 != null && grouping1.eq(grouping2);
    }

    private static bool eqNumberFormat(elmevio.reportschema.document.BaseNumberFormat o1, elmevio.reportschema.document.BaseNumberFormat o2) {
      elmevio.reportschema.document.NumberFormat numberFormat1 = o1.getNumberFormat();
      elmevio.reportschema.document.NumberFormat numberFormat2 = o2.getNumberFormat();
      if (numberFormat1 == null) {
        return numberFormat2 == null;
      }
      return numberFormat2 != null && numberFormat1.eq(numberFormat2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("digtSep=");
      buffer.append(getDigtSep());
      buffer.append(", ");
      buffer.append("digtsAfterSep=");
      buffer.append(getDigtsAfterSep());
      buffer.append(", ");
      buffer.append("grouping=");
      buffer.append((object) getGrouping());
      buffer.append(", ");
      buffer.append("numberFormat=");
      buffer.append((object) getNumberFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(digtSep) + -742894724;
        h ^= digtsAfterSep + 370051891;
        h ^= grouping.GetHashCode() + -993013165;
        h ^= numberFormat.GetHashCode() + -2049281552;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
