/*
 * Immutable record of three required fields: an EntityRef, an entity name string and a LinkPath
 * named substPath. create and each setter check that their arguments are non-null before building
 * a new record, and setters copy the untouched fields from the receiver. Equality compares field
 * by field with each type's own eq or string equality, and the hash combines all three fields and
 * is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AddOptParamAction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1345890479;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntityRef @ref;

    private readonly string entity;

    private readonly elmevio.odl.intf.types.query.LinkPath substPath;

    private AddOptParamAction(elmevio.odl.intf.types.erschema.EntityRef @ref, string entity, elmevio.odl.intf.types.query.LinkPath substPath) {
      hash = 0;
      this.@ref = @ref;
      this.entity = entity;
      this.substPath = substPath;
    }

    /// <summary>
    /// Any null argument fails through SchemaException.ensure, so every record built here holds
    /// three non-null fields.
    /// </summary>
    public static elmevio.reportschema.AddOptParamAction create(elmevio.odl.intf.types.erschema.EntityRef @ref, string entity, elmevio.odl.intf.types.query.LinkPath substPath) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(substPath != null);
      return new AddOptParamAction(@ref, entity, substPath);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getRef() {
      return @ref;
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getSubstPath() {
      return substPath;
    }

    /// <summary>
    /// Returns a new record with ref replaced; entity and substPath come from this record, which
    /// stays as it was.
    /// </summary>
    public virtual elmevio.reportschema.AddOptParamAction setRef(elmevio.odl.intf.types.erschema.EntityRef @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new AddOptParamAction(@ref, entity, substPath);
    }

    public virtual elmevio.reportschema.AddOptParamAction setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new AddOptParamAction(@ref, entity, substPath);
    }

    public virtual elmevio.reportschema.AddOptParamAction setSubstPath(elmevio.odl.intf.types.query.LinkPath substPath) {
      schema.runtime.err.SchemaException.ensure(substPath != null);
      return new AddOptParamAction(@ref, entity, substPath);
    }

    public override bool Equals(object obj) {
      return obj is AddOptParamAction && eq((AddOptParamAction) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise ref, entity and substPath must
    /// all match, checked in that order and stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(AddOptParamAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRef(this, obj) && eqEntity(this, obj) && eqSubstPath(this, obj);
    }

    /// <summary>
    /// Two null refs count as equal and one null ref as unequal; otherwise EntityRef.eq decides.
    /// The entity and substPath helpers follow the same null rule.
    /// </summary>
    private static bool eqRef(elmevio.reportschema.AddOptParamAction o1, elmevio.reportschema.AddOptParamAction o2) {
      elmevio.odl.intf.types.erschema.EntityRef ref1 = o1.getRef();
      elmevio.odl.intf.types.erschema.EntityRef ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqEntity(elmevio.reportschema.AddOptParamAction o1, elmevio.reportschema.AddOptParamAction o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      // Compares the strings by content through StringImpl.equals, not by reference.
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqSubstPath(elmevio.reportschema.AddOptParamAction o1, elmevio.reportschema.AddOptParamAction o2) {
      elmevio.odl.intf.types.query.LinkPath substPath1 = o1.getSubstPath();
      elmevio.odl.intf.types.query.LinkPath substPath2 = o2.getSubstPath();
      if (substPath1 == null) {
        return substPath2 == null;
      }
      return substPath2 != null && substPath1.eq(substPath2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("substPath=");
      buffer.append((object) getSubstPath());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field's hash, each first offset by its own constant. A 0 result is
    /// stored as TYPE_HASH to keep the cache field's not-computed marker distinct. The fields are
    /// dereferenced directly, which relies on create and the setters having kept them non-null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= substPath.GetHashCode() + 1293242646;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
