using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSSelPtr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2714069;

    private int hash;

    private readonly int pos;

    private readonly elmevio.reportschema.document.RSSelElemPtr elemPtr;

    private RSSelPtr(int pos, elmevio.reportschema.document.RSSelElemPtr elemPtr) {
      hash = 0;
      this.pos = pos;
      this.elemPtr = elemPtr;
    }

    public static elmevio.reportschema.document.RSSelPtr create(int pos, elmevio.reportschema.document.RSSelElemPtr elemPtr) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(elemPtr != null);
      return new RSSelPtr(pos, elemPtr);
    }

    public virtual int getPos() {
      return pos;
    }

    public virtual elmevio.reportschema.document.RSSelElemPtr getElemPtr() {
      return elemPtr;
    }

    public virtual elmevio.reportschema.document.RSSelPtr setPos(int pos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSSelPtr(pos, elemPtr);
    }

    public virtual elmevio.reportschema.document.RSSelPtr setElemPtr(elmevio.reportschema.document.RSSelElemPtr elemPtr) {
      schema.runtime.err.SchemaException.ensure(elemPtr != null);
      return new RSSelPtr(pos, elemPtr);
    }

    public override bool Equals(object obj) {
      return obj is RSSelPtr && eq((RSSelPtr) obj);
    }

    public virtual bool eq(RSSelPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPos(this, obj) && eqElemPtr(this, obj);
    }

    private static bool eqPos(elmevio.reportschema.document.RSSelPtr o1, elmevio.reportschema.document.RSSelPtr o2) {
      return o1.getPos() == o2.getPos();
    }

    private static bool eqElemPtr(elmevio.reportschema.document.RSSelPtr o1, elmevio.reportschema.document.RSSelPtr o2) {
      elmevio.reportschema.document.RSSelElemPtr elemPtr1 = o1.getElemPtr();
      elmevio.reportschema.document.RSSelElemPtr elemPtr2 = o2.getElemPtr();
      if (elemPtr1 == null) {
        return elemPtr2 == null;
      }
      return elemPtr2 != null && elemPtr1.eq(elemPtr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pos=");
      buffer.append(getPos());
      buffer.append(", ");
      buffer.append("elemPtr=");
      buffer.append((object) getElemPtr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= pos + 1227385604;
        h ^= elemPtr.GetHashCode() + 228438415;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
