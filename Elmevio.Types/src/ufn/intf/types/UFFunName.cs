/*
 * Holds an immutable pairing of a FunctionRef with a string name. create and both setters reject
 * nulls and return new instances, so both fields are set on every instance they build. Two values
 * are equal when the function references match under FunctionRef.eq and the names match as
 * strings. The hash mixes both parts into a seed and is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFFunName : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, also stored when the mixed value is zero.
    /// </summary>
    private const int TYPE_HASH = -417768231;

    /// <summary>
    /// Cached hash, zero until computed.
    /// </summary>
    private int hash;

    private readonly FunctionRef fn;

    private readonly string name;

    private UFFunName(FunctionRef fn, string name) {
      hash = 0;
      this.fn = fn;
      this.name = name;
    }

    public static elmevio.ufn.intf.types.UFFunName create(FunctionRef fn, string name) {
      schema.runtime.err.SchemaException.ensure(fn != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFFunName(fn, name);
    }

    public virtual FunctionRef getFn() {
      return fn;
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.ufn.intf.types.UFFunName setFn(FunctionRef fn) {
      schema.runtime.err.SchemaException.ensure(fn != null);
      return new UFFunName(fn, name);
    }

    /// <summary>
    /// Returns a copy, so the original and any collection holding it keep the old name.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFFunName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFFunName(fn, name);
    }

    public override bool Equals(object obj) {
      return obj is UFFunName && eq((UFFunName) obj);
    }

    public virtual bool eq(UFFunName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The function reference is compared before the name.
      return eqFn(this, obj) && eqName(this, obj);
    }

    private static bool eqFn(elmevio.ufn.intf.types.UFFunName o1, elmevio.ufn.intf.types.UFFunName o2) {
      FunctionRef fn1 = o1.getFn();
      FunctionRef fn2 = o2.getFn();
      if (fn1 == null) {
        return fn2 == null;
      }
      return fn2 != null && fn1.eq(fn2);
    }

    private static bool eqName(elmevio.ufn.intf.types.UFFunName o1, elmevio.ufn.intf.types.UFFunName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Names compare by content, not by reference, through StringImpl.equals.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Prints as {fn=..., name=...} using FunctionRef's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fn=");
      buffer.append((object) getFn());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each part's hash is offset by its own constant before being XORed into the seed; the
        // name is hashed by StringImpl.hashCode to agree with the content-based name comparison.
        h ^= fn.GetHashCode() + -1345880552;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // A zero mix is replaced by the seed so the cache test does not recompute.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
