/*
 * Immutable record holding an EntityRef, an entity name and a LinkPath path, all required. The
 * factory and the three setters reject null through SchemaException.ensure; each setter returns a
 * new record that takes the other two fields from the receiver. Equality goes field by field, and
 * the hash mixes all three fields and is cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AddParamAction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -90824222;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntityRef @ref;

    private readonly string entity;

    private readonly elmevio.odl.intf.types.query.LinkPath path;

    private AddParamAction(elmevio.odl.intf.types.erschema.EntityRef @ref, string entity, elmevio.odl.intf.types.query.LinkPath path) {
      hash = 0;
      this.@ref = @ref;
      this.entity = entity;
      this.path = path;
    }

    /// <summary>
    /// Each of the three arguments must be non-null; a failed check throws before any record
    /// exists.
    /// </summary>
    public static elmevio.reportschema.AddParamAction create(elmevio.odl.intf.types.erschema.EntityRef @ref, string entity, elmevio.odl.intf.types.query.LinkPath path) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(path != null);
      return new AddParamAction(@ref, entity, path);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getRef() {
      return @ref;
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getPath() {
      return path;
    }

    public virtual elmevio.reportschema.AddParamAction setRef(elmevio.odl.intf.types.erschema.EntityRef @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new AddParamAction(@ref, entity, path);
    }

    public virtual elmevio.reportschema.AddParamAction setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new AddParamAction(@ref, entity, path);
    }

    /// <summary>
    /// Swaps in a new path; ref and entity are copied from this record.
    /// </summary>
    public virtual elmevio.reportschema.AddParamAction setPath(elmevio.odl.intf.types.query.LinkPath path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new AddParamAction(@ref, entity, path);
    }

    public override bool Equals(object obj) {
      return obj is AddParamAction && eq((AddParamAction) obj);
    }

    /// <summary>
    /// Rejects null, short-cuts on the same reference, then requires ref, entity and path to match
    /// in that order.
    /// </summary>
    public virtual bool eq(AddParamAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRef(this, obj) && eqEntity(this, obj) && eqPath(this, obj);
    }

    private static bool eqRef(elmevio.reportschema.AddParamAction o1, elmevio.reportschema.AddParamAction o2) {
      elmevio.odl.intf.types.erschema.EntityRef ref1 = o1.getRef();
      elmevio.odl.intf.types.erschema.EntityRef ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    /// <summary>
    /// Null matches only null; otherwise the names must be equal as strings via StringImpl.equals.
    /// eqRef and eqPath apply the same null rule with eq on their own types.
    /// </summary>
    private static bool eqEntity(elmevio.reportschema.AddParamAction o1, elmevio.reportschema.AddParamAction o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqPath(elmevio.reportschema.AddParamAction o1, elmevio.reportschema.AddParamAction o2) {
      elmevio.odl.intf.types.query.LinkPath path1 = o1.getPath();
      elmevio.odl.intf.types.query.LinkPath path2 = o2.getPath();
      if (path1 == null) {
        return path2 == null;
      }
      return path2 != null && path1.eq(path2);
    }

    /// <summary>
    /// Produces "{ref=..., entity=..., path=...}" with each field's string form in that fixed
    /// order.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("path=");
      buffer.append((object) getPath());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a constant per field; the string is
    /// hashed with StringImpl.hashCode. A zero result is replaced by TYPE_HASH because 0 marks the
    /// cache as empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= path.GetHashCode() + -605765259;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
