/*
 * Pairs a SchemaBinary payload with a name in an immutable value. Both must be non-null in create
 * and in each setter, and each setter returns a new instance. Two images are equal when the
 * payloads match through SchemaBinary.eq and the names match by their characters. The hash code
 * mixes both fields, is computed on first request, and is reused from the hash field after that.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTMLImage : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// This seeds the hash mix. It is also what gets stored when the mix would otherwise be zero.
    /// </summary>
    private const int TYPE_HASH = 944360560;

    /// <summary>
    /// Holds the computed hash code, with zero meaning it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly schema.runtime.datatypes.SchemaBinary data;

    private readonly string name;

    private HTMLImage(schema.runtime.datatypes.SchemaBinary data, string name) {
      hash = 0;
      this.data = data;
      this.name = name;
    }

    /// <summary>
    /// A null data or a null name is rejected through ensure. An empty name string passes.
    /// </summary>
    public static elmevio.renderschema.HTMLImage create(schema.runtime.datatypes.SchemaBinary data, string name) {
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new HTMLImage(data, name);
    }

    public virtual schema.runtime.datatypes.SchemaBinary getData() {
      return data;
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.renderschema.HTMLImage setData(schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new HTMLImage(data, name);
    }

    public virtual elmevio.renderschema.HTMLImage setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new HTMLImage(data, name);
    }

    public override bool Equals(object obj) {
      return obj is HTMLImage && eq((HTMLImage) obj);
    }

    public virtual bool eq(HTMLImage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the payload first, then the name, and stops at the first field that differs.
      return eqData(this, obj) && eqName(this, obj);
    }

    private static bool eqData(elmevio.renderschema.HTMLImage o1, elmevio.renderschema.HTMLImage o2) {
      schema.runtime.datatypes.SchemaBinary data1 = o1.getData();
      schema.runtime.datatypes.SchemaBinary data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    private static bool eqName(elmevio.renderschema.HTMLImage o1, elmevio.renderschema.HTMLImage o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Compares the names by content, not by reference.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed lazily from readonly fields, so every call returns the same value as the first one.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Offsetting each field's hash by its own constant before the XOR keeps equal field hashes
        // from cancelling out. The sums wrap on overflow.
        h ^= data.GetHashCode() + -606122758;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // If the mix comes out as 0, TYPE_HASH is stored instead. That keeps the zero sentinel
        // from forcing a recomputation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
