/*
 * Wraps a group name in an immutable value. create and setGroupName both reject null and return
 * new instances. Equality compares the name by string content. The hash code is computed from the
 * name on first use and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 570993076;

    /// <summary>
    /// Cached hash. A value of 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string groupName;

    private GroupRef(string groupName) {
      hash = 0;
      this.groupName = groupName;
    }

    public static elmevio.odl.intf.types.erschema.GroupRef create(string groupName) {
      schema.runtime.err.SchemaException.ensure(groupName != null);
      return new GroupRef(groupName);
    }

    public virtual string getGroupName() {
      return groupName;
    }

    public virtual elmevio.odl.intf.types.erschema.GroupRef setGroupName(string groupName) {
      schema.runtime.err.SchemaException.ensure(groupName != null);
      return new GroupRef(groupName);
    }

    public override bool Equals(object obj) {
      return obj is GroupRef && eq((GroupRef) obj);
    }

    public virtual bool eq(GroupRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqGroupName(this, obj);
    }

    /// <summary>
    /// Two null names count as equal, and a single null as unequal. Otherwise the names are
    /// compared by string content.
    /// </summary>
    private static bool eqGroupName(elmevio.odl.intf.types.erschema.GroupRef o1, elmevio.odl.intf.types.erschema.GroupRef o2) {
      string groupName1 = o1.getGroupName();
      string groupName2 = o2.getGroupName();
      if (groupName1 == null) {
        return groupName2 == null;
      }
      return groupName2 != null && com.ms.vjsharp.lang.StringImpl.equals(groupName1, (object) groupName2);
    }

    /// <summary>
    /// Renders as {groupName=x}, which is also how the name appears inside GroupOption's group(...)
    /// text.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("groupName=");
      buffer.append(getGroupName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with the name's string hash plus an offset. A result of 0 is replaced by
    /// TYPE_HASH so it is not recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(groupName) + -719453606;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
