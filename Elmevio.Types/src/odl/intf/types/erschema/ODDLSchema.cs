/*
 * An immutable pair of an ERSchema and a Mapping. Both must be non-null at create and in each
 * setter. Each setter copies the untouched field into a new instance, so anyone holding the old
 * value still sees it unchanged. eq compares er first and mapping second, and GetHashCode folds
 * both fields into a value it caches.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ODDLSchema : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1538848482;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.ERSchema er;

    private readonly elmevio.odl.intf.types.erschema.Mapping mapping;

    private ODDLSchema(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.erschema.Mapping mapping) {
      hash = 0;
      this.er = er;
      this.mapping = mapping;
    }

    public static elmevio.odl.intf.types.erschema.ODDLSchema create(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.erschema.Mapping mapping) {
      schema.runtime.err.SchemaException.ensure(er != null);
      schema.runtime.err.SchemaException.ensure(mapping != null);
      return new ODDLSchema(er, mapping);
    }

    public virtual elmevio.odl.intf.types.erschema.ERSchema getEr() {
      return er;
    }

    public virtual elmevio.odl.intf.types.erschema.Mapping getMapping() {
      return mapping;
    }

    /// <summary>
    /// The current mapping is kept, and only er is replaced in the returned copy.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.ODDLSchema setEr(elmevio.odl.intf.types.erschema.ERSchema er) {
      schema.runtime.err.SchemaException.ensure(er != null);
      return new ODDLSchema(er, mapping);
    }

    public virtual elmevio.odl.intf.types.erschema.ODDLSchema setMapping(elmevio.odl.intf.types.erschema.Mapping mapping) {
      schema.runtime.err.SchemaException.ensure(mapping != null);
      return new ODDLSchema(er, mapping);
    }

    public override bool Equals(object obj) {
      return obj is ODDLSchema && eq((ODDLSchema) obj);
    }

    public virtual bool eq(ODDLSchema obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && short-circuits, so Mapping.eq runs only when the ER schemas already match.
      return eqEr(this, obj) && eqMapping(this, obj);
    }

    private static bool eqEr(elmevio.odl.intf.types.erschema.ODDLSchema o1, elmevio.odl.intf.types.erschema.ODDLSchema o2) {
      elmevio.odl.intf.types.erschema.ERSchema er1 = o1.getEr();
      elmevio.odl.intf.types.erschema.ERSchema er2 = o2.getEr();
      if (er1 == null) {
        return er2 == null;
      }
      return er2 != null && er1.eq(er2);
    }

    private static bool eqMapping(elmevio.odl.intf.types.erschema.ODDLSchema o1, elmevio.odl.intf.types.erschema.ODDLSchema o2) {
      elmevio.odl.intf.types.erschema.Mapping mapping1 = o1.getMapping();
      elmevio.odl.intf.types.erschema.Mapping mapping2 = o2.getMapping();
      if (mapping1 == null) {
        return mapping2 == null;
      }
      return mapping2 != null && mapping1.eq(mapping2);
    }

    /// <summary>
    /// Produces text of the form {er=..., mapping=...}. Each part is rendered by the field's own
    /// ToString through StringBuffer.append(object).
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("er=");
      buffer.append((object) getEr());
      buffer.append(", ");
      buffer.append("mapping=");
      buffer.append((object) getMapping());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field hash gets its own additive constant before the XOR, so two fields with equal hash
    /// codes do not simply cancel out. A sum can overflow, and in C#'s default unchecked context it
    /// wraps around.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= er.GetHashCode() + -1345880579;
        h ^= mapping.GetHashCode() + -1566115458;
        // Falls back to TYPE_HASH when the XOR lands on 0, because 0 is the "not computed" marker
        // and would force a recomputation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
