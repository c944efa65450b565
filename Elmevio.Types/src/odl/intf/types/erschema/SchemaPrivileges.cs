/*
 * Immutable pairing of a current GroupOption with a PrivilegeGroups value. create and the two set
 * methods null-check what they are given and build a fresh instance, so an existing object is
 * never changed and a set call leaves the receiver as it was. Equality compares both fields
 * through their own eq methods. The hash XORs each field's hash, offset by a per-field constant,
 * into a type constant and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SchemaPrivileges : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2089721725;

    /// <summary>
    /// Lazily filled hash cache; each copy made by a set method starts again at 0.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.GroupOption currGroup;

    private readonly elmevio.odl.intf.types.erschema.PrivilegeGroups privilegeGroups;

    /// <summary>
    /// The constructor checks nothing; create and the setters do the null checks before calling it.
    /// </summary>
    private SchemaPrivileges(elmevio.odl.intf.types.erschema.GroupOption currGroup, elmevio.odl.intf.types.erschema.PrivilegeGroups privilegeGroups) {
      hash = 0;
      this.currGroup = currGroup;
      this.privilegeGroups = privilegeGroups;
    }

    public static elmevio.odl.intf.types.erschema.SchemaPrivileges create(elmevio.odl.intf.types.erschema.GroupOption currGroup, elmevio.odl.intf.types.erschema.PrivilegeGroups privilegeGroups) {
      schema.runtime.err.SchemaException.ensure(currGroup != null);
      schema.runtime.err.SchemaException.ensure(privilegeGroups != null);
      return new SchemaPrivileges(currGroup, privilegeGroups);
    }

    public virtual elmevio.odl.intf.types.erschema.GroupOption getCurrGroup() {
      return currGroup;
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroups getPrivilegeGroups() {
      return privilegeGroups;
    }

    /// <summary>
    /// Returns a copy with the new group and the same privilege groups, and the receiver keeps its
    /// old value.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.SchemaPrivileges setCurrGroup(elmevio.odl.intf.types.erschema.GroupOption currGroup) {
      schema.runtime.err.SchemaException.ensure(currGroup != null);
      return new SchemaPrivileges(currGroup, privilegeGroups);
    }

    public virtual elmevio.odl.intf.types.erschema.SchemaPrivileges setPrivilegeGroups(elmevio.odl.intf.types.erschema.PrivilegeGroups privilegeGroups) {
      schema.runtime.err.SchemaException.ensure(privilegeGroups != null);
      return new SchemaPrivileges(currGroup, privilegeGroups);
    }

    public override bool Equals(object obj) {
      return obj is SchemaPrivileges && eq((SchemaPrivileges) obj);
    }

    public virtual bool eq(SchemaPrivileges obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both fields must match, and the short circuit skips the second comparison once the first
      // fails.
      return eqCurrGroup(this, obj) && eqPrivilegeGroups(this, obj);
    }

    private static bool eqCurrGroup(elmevio.odl.intf.types.erschema.SchemaPrivileges o1, elmevio.odl.intf.types.erschema.SchemaPrivileges o2) {
      elmevio.odl.intf.types.erschema.GroupOption currGroup1 = o1.getCurrGroup();
      elmevio.odl.intf.types.erschema.GroupOption currGroup2 = o2.getCurrGroup();
      // Treats two nulls as equal and null against non-null as unequal; create and the setters
      // check each field before storing it.
      if (currGroup1 == null) {
        return currGroup2 == null;
      }
      return currGroup2 != null && currGroup1.eq(currGroup2);
    }

    private static bool eqPrivilegeGroups(elmevio.odl.intf.types.erschema.SchemaPrivileges o1, elmevio.odl.intf.types.erschema.SchemaPrivileges o2) {
      elmevio.odl.intf.types.erschema.PrivilegeGroups privilegeGroups1 = o1.getPrivilegeGroups();
      elmevio.odl.intf.types.erschema.PrivilegeGroups privilegeGroups2 = o2.getPrivilegeGroups();
      if (privilegeGroups1 == null) {
        return privilegeGroups2 == null;
      }
      return privilegeGroups2 != null && privilegeGroups1.eq(privilegeGroups2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("currGroup=");
      buffer.append((object) getCurrGroup());
      buffer.append(", ");
      buffer.append("privilegeGroups=");
      buffer.append((object) getPrivilegeGroups());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Field hashes are XORed in one after another, and the added constant means a field whose
        // hash is 0 still changes h.
        h ^= currGroup.GetHashCode() + 1393738781;
        h ^= privilegeGroups.GetHashCode() + -182229867;
        // A result of exactly 0 is replaced by TYPE_HASH, because 0 marks the cache as empty and
        // would force recomputation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
