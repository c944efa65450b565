/*
 * Immutable record of two required parts, an Entities value and a FunctionRefs value. create
 * checks both for null before building. Each setter returns a new record with one part replaced
 * and leaves the receiver untouched. Equality delegates to each part's eq method. The hash mixes
 * both parts' hashes with per-field offsets and caches the result. ToString prints the form
 * {entities=..., functions=...}, which PrivilegeKind embeds in its own text.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Privileges : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 339065858;

    /// <summary>
    /// Lazily filled hash cache. 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.Entities entities;

    private readonly elmevio.odl.intf.types.erschema.FunctionRefs functions;

    /// <summary>
    /// Performs no checks. Callers go through create or the setters, which reject null parts.
    /// </summary>
    private Privileges(elmevio.odl.intf.types.erschema.Entities entities, elmevio.odl.intf.types.erschema.FunctionRefs functions) {
      hash = 0;
      this.entities = entities;
      this.functions = functions;
    }

    public static elmevio.odl.intf.types.erschema.Privileges create(elmevio.odl.intf.types.erschema.Entities entities, elmevio.odl.intf.types.erschema.FunctionRefs functions) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new Privileges(entities, functions);
    }

    public virtual elmevio.odl.intf.types.erschema.Entities getEntities() {
      return entities;
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRefs getFunctions() {
      return functions;
    }

    public virtual elmevio.odl.intf.types.erschema.Privileges setEntities(elmevio.odl.intf.types.erschema.Entities entities) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      // Builds a fresh record that keeps the current functions part. This instance is not changed.
      return new Privileges(entities, functions);
    }

    public virtual elmevio.odl.intf.types.erschema.Privileges setFunctions(elmevio.odl.intf.types.erschema.FunctionRefs functions) {
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new Privileges(entities, functions);
    }

    public override bool Equals(object obj) {
      return obj is Privileges && eq((Privileges) obj);
    }

    public virtual bool eq(Privileges obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both parts must match. eqEntities is tried first and short-circuits on a mismatch.
      return eqEntities(this, obj) && eqFunctions(this, obj);
    }

    private static bool eqEntities(elmevio.odl.intf.types.erschema.Privileges o1, elmevio.odl.intf.types.erschema.Privileges o2) {
      elmevio.odl.intf.types.erschema.Entities entities1 = o1.getEntities();
      elmevio.odl.intf.types.erschema.Entities entities2 = o2.getEntities();
      // Null on both sides counts as equal, and null on one side as unequal, before Entities.eq is
      // ever called.
      if (entities1 == null) {
        return entities2 == null;
      }
      return entities2 != null && entities1.eq(entities2);
    }

    private static bool eqFunctions(elmevio.odl.intf.types.erschema.Privileges o1, elmevio.odl.intf.types.erschema.Privileges o2) {
      elmevio.odl.intf.types.erschema.FunctionRefs functions1 = o1.getFunctions();
      elmevio.odl.intf.types.erschema.FunctionRefs functions2 = o2.getFunctions();
      if (functions1 == null) {
        return functions2 == null;
      }
      return functions2 != null && functions1.eq(functions2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entities=");
      buffer.append((object) getEntities());
      buffer.append(", ");
      buffer.append("functions=");
      buffer.append((object) getFunctions());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each part's hash gets its own constant before the XOR, so two parts with equal hashes do
        // not simply cancel to zero.
        h ^= entities.GetHashCode() + 693468433;
        h ^= functions.GetHashCode() + 623148107;
        // Zero is kept as the uncomputed marker, so a zero result is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
