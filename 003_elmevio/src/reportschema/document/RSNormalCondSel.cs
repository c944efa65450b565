using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSNormalCondSel : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -216720848;

    private int hash;

    private readonly elmevio.reportschema.document.RSSelPtr begin;

    private readonly elmevio.reportschema.document.RSSelPtr end;

    private RSNormalCondSel(elmevio.reportschema.document.RSSelPtr begin, elmevio.reportschema.document.RSSelPtr end) {
      hash = 0;
      this.begin = begin;
      this.end = end;
    }

    public static elmevio.reportschema.document.RSNormalCondSel create(elmevio.reportschema.document.RSSelPtr begin, elmevio.reportschema.document.RSSelPtr end) {
      schema.runtime.err.SchemaException.ensure(begin != null);
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSNormalCondSel(begin, end);
    }

    public virtual elmevio.reportschema.document.RSSelPtr getBegin() {
      return begin;
    }

    public virtual elmevio.reportschema.document.RSSelPtr getEnd() {
      return end;
    }

    public virtual elmevio.reportschema.document.RSNormalCondSel setBegin(elmevio.reportschema.document.RSSelPtr begin) {
      schema.runtime.err.SchemaException.ensure(begin != null);
      return new RSNormalCondSel(begin, end);
    }

    public virtual elmevio.reportschema.document.RSNormalCondSel setEnd(elmevio.reportschema.document.RSSelPtr end) {
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSNormalCondSel(begin, end);
    }

    public override bool Equals(object obj) {
      return obj is RSNormalCondSel && eq((RSNormalCondSel) obj);
    }

    public virtual bool eq(RSNormalCondSel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBegin(this, obj) && eqEnd(this, obj);
    }

    private static bool eqBegin(elmevio.reportschema.document.RSNormalCondSel o1, elmevio.reportschema.document.RSNormalCondSel o2) {
      elmevio.reportschema.document.RSSelPtr begin1 = o1.getBegin();
      elmevio.reportschema.document.RSSelPtr begin2 = o2.getBegin();
      if (begin1 == null) {
        return begin2 == null;
      }
      return begin2 != null && begin1.eq(begin2);
    }

    private static bool eqEnd(elmevio.reportschema.document.RSNormalCondSel o1, elmevio.reportschema.document.RSNormalCondSel o2) {
      elmevio.reportschema.document.RSSelPtr end1 = o1.getEnd();
      elmevio.reportschema.document.RSSelPtr end2 = o2.getEnd();
      if (end1 == null) {
        return end2 == null;
      }
      return end2 != null && end1.eq(end2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("begin=");
      buffer.append((object) getBegin());
      buffer.append(", ");
      buffer.append("end=");
      buffer.append((object) getEnd());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= begin.GetHashCode() + -1611676327;
        h ^= end.GetHashCode() + 1227374987;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
