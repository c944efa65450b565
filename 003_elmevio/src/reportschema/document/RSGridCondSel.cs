using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSGridCondSel : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -123603279;

    private int hash;

    private readonly int pos;

    private readonly elmevio.reportschema.document.RSGridSelPtr begin;

    private readonly elmevio.reportschema.document.RSGridSelPtr end;

    private RSGridCondSel(int pos, elmevio.reportschema.document.RSGridSelPtr begin, elmevio.reportschema.document.RSGridSelPtr end) {
      hash = 0;
      this.pos = pos;
      this.begin = begin;
      this.end = end;
    }

    public static elmevio.reportschema.document.RSGridCondSel create(int pos, elmevio.reportschema.document.RSGridSelPtr begin, elmevio.reportschema.document.RSGridSelPtr end) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(begin != null);
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSGridCondSel(pos, begin, end);
    }

    public virtual int getPos() {
      return pos;
    }

    public virtual elmevio.reportschema.document.RSGridSelPtr getBegin() {
      return begin;
    }

    public virtual elmevio.reportschema.document.RSGridSelPtr getEnd() {
      return end;
    }

    public virtual elmevio.reportschema.document.RSGridCondSel setPos(int pos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGridCondSel(pos, begin, end);
    }

    public virtual elmevio.reportschema.document.RSGridCondSel setBegin(elmevio.reportschema.document.RSGridSelPtr begin) {
      schema.runtime.err.SchemaException.ensure(begin != null);
      return new RSGridCondSel(pos, begin, end);
    }

    public virtual elmevio.reportschema.document.RSGridCondSel setEnd(elmevio.reportschema.document.RSGridSelPtr end) {
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSGridCondSel(pos, begin, end);
    }

    public override bool Equals(object obj) {
      return obj is RSGridCondSel && eq((RSGridCondSel) obj);
    }

    public virtual bool eq(RSGridCondSel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPos(this, obj) && eqBegin(this, obj) && eqEnd(this, obj);
    }

    private static bool eqPos(elmevio.reportschema.document.RSGridCondSel o1, elmevio.reportschema.document.RSGridCondSel o2) {
      return o1.getPos() == o2.getPos();
    }

    private static bool eqBegin(elmevio.reportschema.document.RSGridCondSel o1, elmevio.reportschema.document.RSGridCondSel o2) {
      elmevio.reportschema.document.RSGridSelPtr begin1 = o1.getBegin();
      elmevio.reportschema.document.RSGridSelPtr begin2 = o2.getBegin();
      if (begin1 == null) {
        return begin2 == null;
      }
      return begin2 != null && begin1.eq(begin2);
    }

    private static bool eqEnd(elmevio.reportschema.document.RSGridCondSel o1, elmevio.reportschema.document.RSGridCondSel o2) {
      elmevio.reportschema.document.RSGridSelPtr end1 = o1.getEnd();
      elmevio.reportschema.document.RSGridSelPtr end2 = o2.getEnd();
      if (end1 == null) {
        return end2 == null;
      }
      return end2 != null && end1.eq(end2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pos=");
      buffer.append(getPos());
      buffer.append(", ");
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
        h ^= pos + 1227385604;
        h ^= begin.GetHashCode() + -1611676327;
        h ^= end.GetHashCode() + 1227374987;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
