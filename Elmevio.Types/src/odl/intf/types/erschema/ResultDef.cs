/*
 * Pairs an SPResultDef with a checked flag as an immutable value. create and setResult reject a
 * null result, and every setter returns a new ResultDef instead of changing this one. eq compares
 * the result through SPResultDef.eq and the flag by value. GetHashCode mixes both fields into
 * TYPE_HASH and caches the result in a field whose 0 value means "not computed".
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ResultDef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 184390280;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.SPResultDef result;

    private readonly bool @checked;

    private ResultDef(elmevio.odl.intf.types.erschema.SPResultDef result, bool @checked) {
      hash = 0;
      this.result = result;
      this.@checked = @checked;
    }

    /// <summary>
    /// Factory entry point; throws a SchemaException when result is null.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.ResultDef create(elmevio.odl.intf.types.erschema.SPResultDef result, bool @checked) {
      schema.runtime.err.SchemaException.ensure(result != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ResultDef(result, @checked);
    }

    public virtual elmevio.odl.intf.types.erschema.SPResultDef getResult() {
      return result;
    }

    public virtual bool getChecked() {
      return @checked;
    }

    /// <summary>
    /// Keeps the current flag and swaps only the result; the original instance is left as it was.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.ResultDef setResult(elmevio.odl.intf.types.erschema.SPResultDef result) {
      schema.runtime.err.SchemaException.ensure(result != null);
      return new ResultDef(result, @checked);
    }

    public virtual elmevio.odl.intf.types.erschema.ResultDef setChecked(bool @checked) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ResultDef(result, @checked);
    }

    public override bool Equals(object obj) {
      return obj is ResultDef && eq((ResultDef) obj);
    }

    public virtual bool eq(ResultDef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Field checks run only after the null and same-reference shortcuts, and stop at the first
      // mismatch.
      return eqResult(this, obj) && eqChecked(this, obj);
    }

    /// <summary>
    /// Tolerates null results on either side, though create and setResult never let one in.
    /// </summary>
    private static bool eqResult(elmevio.odl.intf.types.erschema.ResultDef o1, elmevio.odl.intf.types.erschema.ResultDef o2) {
      elmevio.odl.intf.types.erschema.SPResultDef result1 = o1.getResult();
      elmevio.odl.intf.types.erschema.SPResultDef result2 = o2.getResult();
      if (result1 == null) {
        return result2 == null;
      }
      return result2 != null && result1.eq(result2);
    }

    private static bool eqChecked(elmevio.odl.intf.types.erschema.ResultDef o1, elmevio.odl.intf.types.erschema.ResultDef o2) {
      return o1.getChecked() == o2.getChecked();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("result=");
      buffer.append((object) getResult());
      buffer.append(", ");
      buffer.append("checked=");
      buffer.append(getChecked());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The result's hash is shifted by a fixed offset before XOR, so it contributes differently
        // from the flag term.
        h ^= result.GetHashCode() + 2036076909;
        // The two flag constants are bitwise complements of each other, so toggling checked flips
        // every bit of this term.
        h ^= !@checked ? 1661357992 : -1661357993;
        // Zero is replaced by TYPE_HASH to keep the "0 = not cached" convention.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
