using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSSelTextPtr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1368471016;

    private int hash;

    private readonly int parElemPos;

    private readonly int charPos;

    private RSSelTextPtr(int parElemPos, int charPos) {
      hash = 0;
      this.parElemPos = parElemPos;
      this.charPos = charPos;
    }

    public static elmevio.reportschema.document.RSSelTextPtr create(int parElemPos, int charPos) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSSelTextPtr(parElemPos, charPos);
    }

    public virtual int getParElemPos() {
      return parElemPos;
    }

    public virtual int getCharPos() {
      return charPos;
    }

    public virtual elmevio.reportschema.document.RSSelTextPtr setParElemPos(int parElemPos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSSelTextPtr(parElemPos, charPos);
    }

    public virtual elmevio.reportschema.document.RSSelTextPtr setCharPos(int charPos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSSelTextPtr(parElemPos, charPos);
    }

    public override bool Equals(object obj) {
      return obj is RSSelTextPtr && eq((RSSelTextPtr) obj);
    }

    public virtual bool eq(RSSelTextPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParElemPos(this, obj) && eqCharPos(this, obj);
    }

    private static bool eqParElemPos(elmevio.reportschema.document.RSSelTextPtr o1, elmevio.reportschema.document.RSSelTextPtr o2) {
      return o1.getParElemPos() == o2.getParElemPos();
    }

    private static bool eqCharPos(elmevio.reportschema.document.RSSelTextPtr o1, elmevio.reportschema.document.RSSelTextPtr o2) {
      return o1.getCharPos() == o2.getCharPos();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("parElemPos=");
      buffer.append(getParElemPos());
      buffer.append(", ");
      buffer.append("charPos=");
      buffer.append(getCharPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= parElemPos + -744877644;
        h ^= charPos + -1664630834;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
