/*
 * Immutable wrapper around a single EnvStack. create and setEnvStack both require a non-null
 * argument and return a fresh instance, so the receiver never changes and the lazily cached hash
 * stays valid. Equality defers to EnvStack.eq, and the hash mixes the EnvStack hash with this
 * type's seed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityStack : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed. It is also stored if the mixed hash works out to 0, keeping the cache marker
    /// distinct.
    /// </summary>
    private const int TYPE_HASH = -1356493755;

    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvStack envStack;

    private EntityStack(elmevio.odl.intf.types.query.EnvStack envStack) {
      hash = 0;
      this.envStack = envStack;
    }

    public static elmevio.odl.intf.types.query.EntityStack create(elmevio.odl.intf.types.query.EnvStack envStack) {
      schema.runtime.err.SchemaException.ensure(envStack != null);
      return new EntityStack(envStack);
    }

    public virtual elmevio.odl.intf.types.query.EnvStack getEnvStack() {
      return envStack;
    }

    /// <summary>
    /// Leaves this instance unmodified and returns a new one around the given stack.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.EntityStack setEnvStack(elmevio.odl.intf.types.query.EnvStack envStack) {
      schema.runtime.err.SchemaException.ensure(envStack != null);
      return new EntityStack(envStack);
    }

    public override bool Equals(object obj) {
      return obj is EntityStack && eq((EntityStack) obj);
    }

    public virtual bool eq(EntityStack obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnvStack(this, obj);
    }

    private static bool eqEnvStack(elmevio.odl.intf.types.query.EntityStack o1, elmevio.odl.intf.types.query.EntityStack o2) {
      elmevio.odl.intf.types.query.EnvStack envStack1 = o1.getEnvStack();
      elmevio.odl.intf.types.query.EnvStack envStack2 = o2.getEnvStack();
      if (envStack1 == null) {
        return envStack2 == null;
      }
      return envStack2 != null && envStack1.eq(envStack2);
    }

    /// <summary>
    /// Produces {envStack=...}, with the stack's own text inside the braces.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("envStack=");
      buffer.append((object) getEnvStack());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once as TYPE_HASH XOR (envStack hash plus a fixed offset). The non-null check in
    /// create and setEnvStack is what keeps the envStack.GetHashCode call off a null field.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= envStack.GetHashCode() + 730401515;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
