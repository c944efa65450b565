/*
 * Pairs a required EntityRef with a required NodeInfoType as an immutable value, and is the
 * element type that NodeMap stores. create, setEntity and setType each require their argument to
 * be non-null, and the setters return a new NodeInfo with the other field carried over. Equality
 * compares entity and then type through their eq methods. The hash combines both once and is
 * cached.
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
  public class NodeInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1187387888;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly EntityRef entity;

    private readonly elmevio.manip.impl.types.NodeInfoType type;

    private NodeInfo(EntityRef entity, elmevio.manip.impl.types.NodeInfoType type) {
      hash = 0;
      this.entity = entity;
      this.type = type;
    }

    public static elmevio.manip.impl.types.NodeInfo create(EntityRef entity, elmevio.manip.impl.types.NodeInfoType type) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new NodeInfo(entity, type);
    }

    public virtual EntityRef getEntity() {
      return entity;
    }

    public virtual elmevio.manip.impl.types.NodeInfoType getType() {
      return type;
    }

    public virtual elmevio.manip.impl.types.NodeInfo setEntity(EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new NodeInfo(entity, type);
    }

    public virtual elmevio.manip.impl.types.NodeInfo setType(elmevio.manip.impl.types.NodeInfoType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new NodeInfo(entity, type);
    }

    public override bool Equals(object obj) {
      return obj is NodeInfo && eq((NodeInfo) obj);
    }

    /// <summary>
    /// Identity returns true at once. Otherwise entity is compared before type, and the type
    /// comparison goes through NodeInfoType.eq, which checks both the variant and the payload.
    /// </summary>
    public virtual bool eq(NodeInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqType(this, obj);
    }

    private static bool eqEntity(elmevio.manip.impl.types.NodeInfo o1, elmevio.manip.impl.types.NodeInfo o2) {
      EntityRef entity1 = o1.getEntity();
      EntityRef entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqType(elmevio.manip.impl.types.NodeInfo o1, elmevio.manip.impl.types.NodeInfo o2) {
      elmevio.manip.impl.types.NodeInfoType type1 = o1.getType();
      elmevio.manip.impl.types.NodeInfoType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Both fields are non-null by construction, so their hashes are taken directly, each offset by
    /// its own constant and XORed into TYPE_HASH. A zero result is stored as TYPE_HASH so the hash
    /// == 0 test does not repeat the work.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= type.GetHashCode() + -605623158;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
