/*
 * Holds three required values, entity params, query value params and an iterator-reference stack,
 * as one immutable value. Instances come only from create or from the set methods. Each of these
 * requires its argument to be non-null through SchemaException.ensure and returns a fresh
 * DataContext that keeps the other two fields, so a context is never altered in place. Equality
 * compares the three fields pairwise through their own eq methods. GetHashCode mixes their hash
 * codes once and caches the result in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.manip.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataContext : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1138193029;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly RSEntityParams @params;

    private readonly RSQueryValueParams vparams;

    private readonly RSIterRefArray stack;

    /// <summary>
    /// Private, so every instance passes through create or a setter and carries three non-null
    /// fields; hash starts at 0 so the first GetHashCode call computes it.
    /// </summary>
    private DataContext(RSEntityParams @params, RSQueryValueParams vparams, RSIterRefArray stack) {
      hash = 0;
      this.@params = @params;
      this.vparams = vparams;
      this.stack = stack;
    }

    public static elmevio.manip.impl.types.DataContext create(RSEntityParams @params, RSQueryValueParams vparams, RSIterRefArray stack) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(vparams != null);
      schema.runtime.err.SchemaException.ensure(stack != null);
      return new DataContext(@params, vparams, stack);
    }

    public virtual RSEntityParams getParams() {
      return @params;
    }

    public virtual RSQueryValueParams getVparams() {
      return vparams;
    }

    public virtual RSIterRefArray getStack() {
      return stack;
    }

    /// <summary>
    /// Copy-on-write: the receiver stays as it is and the result differs only in params, with a
    /// fresh hash cache; setVparams and setStack follow the same pattern.
    /// </summary>
    public virtual elmevio.manip.impl.types.DataContext setParams(RSEntityParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new DataContext(@params, vparams, stack);
    }

    public virtual elmevio.manip.impl.types.DataContext setVparams(RSQueryValueParams vparams) {
      schema.runtime.err.SchemaException.ensure(vparams != null);
      return new DataContext(@params, vparams, stack);
    }

    public virtual elmevio.manip.impl.types.DataContext setStack(RSIterRefArray stack) {
      schema.runtime.err.SchemaException.ensure(stack != null);
      return new DataContext(@params, vparams, stack);
    }

    public override bool Equals(object obj) {
      return obj is DataContext && eq((DataContext) obj);
    }

    /// <summary>
    /// Reference identity short-circuits before any field is read; the &amp;&amp; chain compares
    /// params, then vparams, then stack, and stops at the first field that differs.
    /// </summary>
    public virtual bool eq(DataContext obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParams(this, obj) && eqVparams(this, obj) && eqStack(this, obj);
    }

    private static bool eqParams(elmevio.manip.impl.types.DataContext o1, elmevio.manip.impl.types.DataContext o2) {
      RSEntityParams params1 = o1.getParams();
      RSEntityParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqVparams(elmevio.manip.impl.types.DataContext o1, elmevio.manip.impl.types.DataContext o2) {
      RSQueryValueParams vparams1 = o1.getVparams();
      RSQueryValueParams vparams2 = o2.getVparams();
      if (vparams1 == null) {
        return vparams2 == null;
      }
      return vparams2 != null && vparams1.eq(vparams2);
    }

    private static bool eqStack(elmevio.manip.impl.types.DataContext o1, elmevio.manip.impl.types.DataContext o2) {
      RSIterRefArray stack1 = o1.getStack();
      RSIterRefArray stack2 = o2.getStack();
      if (stack1 == null) {
        return stack2 == null;
      }
      return stack2 != null && stack1.eq(stack2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append(", ");
      buffer.append("vparams=");
      buffer.append((object) getVparams());
      buffer.append(", ");
      buffer.append("stack=");
      buffer.append((object) getStack());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once: the seed is XORed with each field's hash plus a fixed offset, in field order.
    /// If the mix gives 0, TYPE_HASH is stored instead so that 0 keeps meaning "not computed" and
    /// later calls do not redo the work. The fields are dereferenced without null checks because
    /// create and the setters have required them.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @params.GetHashCode() + 1975075542;
        h ^= vparams.GetHashCode() + -1752880596;
        h ^= stack.GetHashCode() + -1595535560;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
