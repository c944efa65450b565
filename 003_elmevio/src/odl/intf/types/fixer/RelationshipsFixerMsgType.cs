using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelationshipsFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 935698740;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private RelationshipsFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType createNoRelationship(string value) {
      return new RelationshipsFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType createUnkRelationship(elmevio.odl.intf.types.fixer.RelationshipFixerMsg value) {
      return new RelationshipsFixerMsgType(1, value);
    }

    public static elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType createNoHierarchySupported(string value) {
      return new RelationshipsFixerMsgType(2, value);
    }

    public static elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType createIncorrectJoinColumnsType(elmevio.odl.intf.types.fixer.JoinFixerMsg value) {
      return new RelationshipsFixerMsgType(3, value);
    }

    public virtual bool isNoRelationship() {
      return variant == 0;
    }

    public virtual string asNoRelationship() {
      schema.runtime.err.SchemaException.ensure(isNoRelationship());
      return (string) value;
    }

    public virtual bool isUnkRelationship() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.fixer.RelationshipFixerMsg asUnkRelationship() {
      schema.runtime.err.SchemaException.ensure(isUnkRelationship());
      return (elmevio.odl.intf.types.fixer.RelationshipFixerMsg) value;
    }

    public virtual bool isNoHierarchySupported() {
      return variant == 2;
    }

    public virtual string asNoHierarchySupported() {
      schema.runtime.err.SchemaException.ensure(isNoHierarchySupported());
      return (string) value;
    }

    public virtual bool isIncorrectJoinColumnsType() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.fixer.JoinFixerMsg asIncorrectJoinColumnsType() {
      schema.runtime.err.SchemaException.ensure(isIncorrectJoinColumnsType());
      return (elmevio.odl.intf.types.fixer.JoinFixerMsg) value;
    }

    public virtual void match() {
      if (!isNoRelationship() && !isUnkRelationship() && !isNoHierarchySupported() && !isIncorrectJoinColumnsType()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNoRelationship()) {
        asNoRelationship();
      } else if (isUnkRelationship()) {
        asUnkRelationship();
      } else if (isNoHierarchySupported()) {
        asNoHierarchySupported();
      } else if (isIncorrectJoinColumnsType()) {
        asIncorrectJoinColumnsType();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNoRelationship()) {
        name = new java.lang.StringBuffer().append("noRelationship(").append(asNoRelationship()).append(")").ToString();
      } else if (isUnkRelationship()) {
        name = new java.lang.StringBuffer().append("unkRelationship(").append((object) asUnkRelationship()).append(")").ToString();
      } else if (isNoHierarchySupported()) {
        name = new java.lang.StringBuffer().append("noHierarchySupported(").append(asNoHierarchySupported()).append(")").ToString();
      } else if (isIncorrectJoinColumnsType()) {
        name = new java.lang.StringBuffer().append("incorrectJoinColumnsType(").append((object) asIncorrectJoinColumnsType()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RelationshipsFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RelationshipsFixerMsgType && eq((RelationshipsFixerMsgType) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
