/*
 * Wraps the column list of a stored-procedure result, an SPResultColArray, in an immutable value.
 * create and setCols reject null and return new instances. eq compares the column arrays through
 * SPResultColArray.eq. GetHashCode offsets the array's hash, XORs it into TYPE_HASH and caches the
 * result, with 0 meaning "not computed".
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SPResultDef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1474895669;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.SPResultColArray cols;

    /// <summary>
    /// Private so that create and setCols, with their null checks, are the ways in.
    /// </summary>
    private SPResultDef(elmevio.odl.intf.types.erschema.SPResultColArray cols) {
      hash = 0;
      this.cols = cols;
    }

    public static elmevio.odl.intf.types.erschema.SPResultDef create(elmevio.odl.intf.types.erschema.SPResultColArray cols) {
      // Throws a SchemaException when cols is null.
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new SPResultDef(cols);
    }

    public virtual elmevio.odl.intf.types.erschema.SPResultColArray getCols() {
      return cols;
    }

    public virtual elmevio.odl.intf.types.erschema.SPResultDef setCols(elmevio.odl.intf.types.erschema.SPResultColArray cols) {
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new SPResultDef(cols);
    }

    public override bool Equals(object obj) {
      return obj is SPResultDef && eq((SPResultDef) obj);
    }

    public virtual bool eq(SPResultDef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Column comparison is the single criterion, so two definitions with equal column arrays are
      // equal.
      return eqCols(this, obj);
    }

    private static bool eqCols(elmevio.odl.intf.types.erschema.SPResultDef o1, elmevio.odl.intf.types.erschema.SPResultDef o2) {
      elmevio.odl.intf.types.erschema.SPResultColArray cols1 = o1.getCols();
      elmevio.odl.intf.types.erschema.SPResultColArray cols2 = o2.getCols();
      if (cols1 == null) {
        return cols2 == null;
      }
      // Relies on SPResultColArray.eq, which in turn defers to ObjectArray.Equals.
      return cols2 != null && cols1.eq(cols2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("cols=");
      buffer.append((object) getCols());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The column array's hash is not cached at its level, so the first call here walks through
        // ObjectArray.GetHashCode.
        h ^= cols.GetHashCode() + -606139325;
        // A zero result is replaced by TYPE_HASH so the cache is treated as filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
