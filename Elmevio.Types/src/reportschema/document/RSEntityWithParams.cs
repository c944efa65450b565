/*
 * Pairs an entity name with its RSEntityParams as an immutable value; create and both setters
 * require the two parts to be non-null. RSEntitiesWithParams keys its elements by this entity name
 * and reads it when put is called. setEntity therefore returns a new object, while a collection
 * keeps holding the old one under the old name until the new one is put. Equality and the cached
 * hash both combine the name and the parameter collection.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSEntityWithParams : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2115922288;

    /// <summary>
    /// Cached hash, where 0 means not computed.
    /// </summary>
    private int hash;

    private readonly string entity;

    private readonly elmevio.reportschema.document.RSEntityParams @params;

    private RSEntityWithParams(string entity, elmevio.reportschema.document.RSEntityParams @params) {
      hash = 0;
      this.entity = entity;
      this.@params = @params;
    }

    public static elmevio.reportschema.document.RSEntityWithParams create(string entity, elmevio.reportschema.document.RSEntityParams @params) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RSEntityWithParams(entity, @params);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.reportschema.document.RSEntityParams getParams() {
      return @params;
    }

    public virtual elmevio.reportschema.document.RSEntityWithParams setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new RSEntityWithParams(entity, @params);
    }

    /// <summary>
    /// Replaces the whole parameter collection. To change one parameter, build a new RSEntityParams
    /// with its put or remove and pass that in here.
    /// </summary>
    public virtual elmevio.reportschema.document.RSEntityWithParams setParams(elmevio.reportschema.document.RSEntityParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RSEntityWithParams(entity, @params);
    }

    public override bool Equals(object obj) {
      return obj is RSEntityWithParams && eq((RSEntityWithParams) obj);
    }

    public virtual bool eq(RSEntityWithParams obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The name is compared first, so the parameter maps are walked only when the names already
      // match.
      return eqEntity(this, obj) && eqParams(this, obj);
    }

    /// <summary>
    /// The null branches accept two nulls as equal, but create and the setters keep both fields
    /// non-null, so the content comparison decides.
    /// </summary>
    private static bool eqEntity(elmevio.reportschema.document.RSEntityWithParams o1, elmevio.reportschema.document.RSEntityWithParams o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqParams(elmevio.reportschema.document.RSEntityWithParams o1, elmevio.reportschema.document.RSEntityWithParams o2) {
      elmevio.reportschema.document.RSEntityParams params1 = o1.getParams();
      elmevio.reportschema.document.RSEntityParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The name is hashed with StringImpl.hashCode and the parameters with
        // RSEntityParams.GetHashCode, each offset by a fixed constant before the XOR. Both fields
        // are non-null by construction, so no null checks are needed.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= @params.GetHashCode() + 1975075542;
        // A mixed result of 0 is stored as TYPE_HASH so that the zero check above still means not
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
