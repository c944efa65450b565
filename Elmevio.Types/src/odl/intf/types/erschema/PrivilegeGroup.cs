/*
 * An immutable record for one named privilege group. It holds a group name, a PrivilegeKind, a
 * Privileges value kept as negativeP and a DangerousFuncs value kept as forbidden. create and the
 * four setters all refuse null, and each setter returns a copy with only its own field changed.
 * PrivilegeGroups uses the group name as its map key, so inside that collection the name is what
 * identifies a group. Equality compares the four fields in order, and the hash code is cached
 * after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrivilegeGroup : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1222468206;

    /// <summary>
    /// The cached hash. It stays 0 until GetHashCode runs and is never set back to 0 after that.
    /// </summary>
    private int hash;

    private readonly string groupName;

    private readonly elmevio.odl.intf.types.erschema.PrivilegeKind privilegeKind;

    private readonly elmevio.odl.intf.types.erschema.Privileges negativeP;

    private readonly elmevio.odl.intf.types.erschema.DangerousFuncs forbidden;

    /// <summary>
    /// Private, so every instance first passes the null checks in create or a setter. GetHashCode
    /// relies on this when it calls methods on all four fields without checking for null.
    /// </summary>
    private PrivilegeGroup(string groupName, elmevio.odl.intf.types.erschema.PrivilegeKind privilegeKind, elmevio.odl.intf.types.erschema.Privileges negativeP, elmevio.odl.intf.types.erschema.DangerousFuncs forbidden) {
      hash = 0;
      this.groupName = groupName;
      this.privilegeKind = privilegeKind;
      this.negativeP = negativeP;
      this.forbidden = forbidden;
    }

    /// <summary>
    /// All four arguments are required, so even a group with nothing forbidden still needs a
    /// DangerousFuncs instance rather than null.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.PrivilegeGroup create(string groupName, elmevio.odl.intf.types.erschema.PrivilegeKind privilegeKind, elmevio.odl.intf.types.erschema.Privileges negativeP, elmevio.odl.intf.types.erschema.DangerousFuncs forbidden) {
      schema.runtime.err.SchemaException.ensure(groupName != null);
      schema.runtime.err.SchemaException.ensure(privilegeKind != null);
      schema.runtime.err.SchemaException.ensure(negativeP != null);
      schema.runtime.err.SchemaException.ensure(forbidden != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public virtual string getGroupName() {
      return groupName;
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeKind getPrivilegeKind() {
      return privilegeKind;
    }

    public virtual elmevio.odl.intf.types.erschema.Privileges getNegativeP() {
      return negativeP;
    }

    public virtual elmevio.odl.intf.types.erschema.DangerousFuncs getForbidden() {
      return forbidden;
    }

    /// <summary>
    /// Renaming yields a copy under the new name. If the group sits in a PrivilegeGroups, this call
    /// does not change the collection's entry under the old name. The renamed copy has to be put,
    /// and the old key removed, separately.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroup setGroupName(string groupName) {
      schema.runtime.err.SchemaException.ensure(groupName != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroup setPrivilegeKind(elmevio.odl.intf.types.erschema.PrivilegeKind privilegeKind) {
      schema.runtime.err.SchemaException.ensure(privilegeKind != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroup setNegativeP(elmevio.odl.intf.types.erschema.Privileges negativeP) {
      schema.runtime.err.SchemaException.ensure(negativeP != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroup setForbidden(elmevio.odl.intf.types.erschema.DangerousFuncs forbidden) {
      schema.runtime.err.SchemaException.ensure(forbidden != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public override bool Equals(object obj) {
      return obj is PrivilegeGroup && eq((PrivilegeGroup) obj);
    }

    public virtual bool eq(PrivilegeGroup obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Group names are compared first, then kind, negativeP and forbidden. The && chain stops at
      // the first mismatch, so the later eq calls are skipped.
      return eqGroupName(this, obj) && eqPrivilegeKind(this, obj) && eqNegativeP(this, obj) && eqForbidden(this, obj);
    }

    private static bool eqGroupName(elmevio.odl.intf.types.erschema.PrivilegeGroup o1, elmevio.odl.intf.types.erschema.PrivilegeGroup o2) {
      string groupName1 = o1.getGroupName();
      string groupName2 = o2.getGroupName();
      if (groupName1 == null) {
        return groupName2 == null;
      }
      return groupName2 != null && com.ms.vjsharp.lang.StringImpl.equals(groupName1, (object) groupName2);
    }

    private static bool eqPrivilegeKind(elmevio.odl.intf.types.erschema.PrivilegeGroup o1, elmevio.odl.intf.types.erschema.PrivilegeGroup o2) {
      elmevio.odl.intf.types.erschema.PrivilegeKind privilegeKind1 = o1.getPrivilegeKind();
      elmevio.odl.intf.types.erschema.PrivilegeKind privilegeKind2 = o2.getPrivilegeKind();
      if (privilegeKind1 == null) {
        return privilegeKind2 == null;
      }
      return privilegeKind2 != null && privilegeKind1.eq(privilegeKind2);
    }

    private static bool eqNegativeP(elmevio.odl.intf.types.erschema.PrivilegeGroup o1, elmevio.odl.intf.types.erschema.PrivilegeGroup o2) {
      elmevio.odl.intf.types.erschema.Privileges negativeP1 = o1.getNegativeP();
      elmevio.odl.intf.types.erschema.Privileges negativeP2 = o2.getNegativeP();
      if (negativeP1 == null) {
        return negativeP2 == null;
      }
      return negativeP2 != null && negativeP1.eq(negativeP2);
    }

    private static bool eqForbidden(elmevio.odl.intf.types.erschema.PrivilegeGroup o1, elmevio.odl.intf.types.erschema.PrivilegeGroup o2) {
      elmevio.odl.intf.types.erschema.DangerousFuncs forbidden1 = o1.getForbidden();
      elmevio.odl.intf.types.erschema.DangerousFuncs forbidden2 = o2.getForbidden();
      if (forbidden1 == null) {
        return forbidden2 == null;
      }
      return forbidden2 != null && forbidden1.eq(forbidden2);
    }

    /// <summary>
    /// The output shape is {groupName=..., privilegeKind=..., negativeP=..., forbidden=...}. The
    /// name is appended as a string and the other three through their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("groupName=");
      buffer.append(getGroupName());
      buffer.append(", ");
      buffer.append("privilegeKind=");
      buffer.append((object) getPrivilegeKind());
      buffer.append(", ");
      buffer.append("negativeP=");
      buffer.append((object) getNegativeP());
      buffer.append(", ");
      buffer.append("forbidden=");
      buffer.append((object) getForbidden());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The name uses StringImpl.hashCode, which pairs with the StringImpl.equals test in eq. The
    /// other three fields contribute their GetHashCode, each shifted by a distinct constant before
    /// the XOR.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(groupName) + -719453606;
        h ^= privilegeKind.GetHashCode() + -120749419;
        h ^= negativeP.GetHashCode() + -746590357;
        h ^= forbidden.GetHashCode() + -2027679575;
        // A zero result would look like an empty cache, so TYPE_HASH is stored in its place. Any
        // groups whose mix lands on 0 then all hash to TYPE_HASH, which stays consistent with eq.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
