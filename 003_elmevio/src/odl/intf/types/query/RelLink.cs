using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelLink : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1540456429;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.RelRef relRef;

    private readonly bool forward;

    private readonly elmevio.odl.intf.types.erschema.UserDefRel userDefRel;

    private readonly bool iterate;

    private RelLink(elmevio.odl.intf.types.erschema.RelRef relRef, bool forward, elmevio.odl.intf.types.erschema.UserDefRel userDefRel, bool iterate) {
      hash = 0;
      this.relRef = relRef;
      this.forward = forward;
      this.userDefRel = userDefRel;
      this.iterate = iterate;
    }

    public static elmevio.odl.intf.types.query.RelLink create(elmevio.odl.intf.types.erschema.RelRef relRef, bool forward, elmevio.odl.intf.types.erschema.UserDefRel userDefRelOrNull, bool iterate) {
      schema.runtime.err.SchemaException.ensure(relRef != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RelLink(relRef, forward, userDefRelOrNull, iterate);
    }

    public virtual elmevio.odl.intf.types.erschema.RelRef getRelRef() {
      return relRef;
    }

    public virtual bool getForward() {
      return forward;
    }

    public virtual elmevio.odl.intf.types.erschema.UserDefRel tryGetUserDefRel() {
      return userDefRel;
    }

    public virtual bool getIterate() {
      return iterate;
    }

    public virtual elmevio.odl.intf.types.query.RelLink setRelRef(elmevio.odl.intf.types.erschema.RelRef relRef) {
      schema.runtime.err.SchemaException.ensure(relRef != null);
      return new RelLink(relRef, forward, userDefRel, iterate);
    }

    public virtual elmevio.odl.intf.types.query.RelLink setForward(bool forward) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RelLink(relRef, forward, userDefRel, iterate);
    }

    public virtual elmevio.odl.intf.types.query.RelLink setUserDefRel(elmevio.odl.intf.types.erschema.UserDefRel userDefRelOrNull) {
      return new RelLink(relRef, forward, userDefRelOrNull, iterate);
    }

    public virtual elmevio.odl.intf.types.query.RelLink setIterate(bool iterate) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RelLink(relRef, forward, userDefRel, iterate);
    }

    public override bool Equals(object obj) {
      return obj is RelLink && eq((RelLink) obj);
    }

    public virtual bool eq(RelLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRelRef(this, obj) && eqForward(this, obj) && eqUserDefRel(this, obj) && eqIterate(this, obj);
    }

    private static bool eqRelRef(elmevio.odl.intf.types.query.RelLink o1, elmevio.odl.intf.types.query.RelLink o2) {
      elmevio.odl.intf.types.erschema.RelRef relRef1 = o1.getRelRef();
      elmevio.odl.intf.types.erschema.RelRef relRef2 = o2.getRelRef();
      if (relRef1 == null) {
        return relRef2 == null;
      }
      return relRef2 != null && relRef1.eq(relRef2);
    }

    private static bool eqForward(elmevio.odl.intf.types.query.RelLink o1, elmevio.odl.intf.types.query.RelLink o2) {
      return o1.getForward() == o2.getForward();
    }

    private static bool eqUserDefRel(elmevio.odl.intf.types.query.RelLink o1, elmevio.odl.intf.types.query.RelLink o2) {
      elmevio.odl.intf.types.erschema.UserDefRel userDefRel1 = o1.tryGetUserDefRel();
      elmevio.odl.intf.types.erschema.UserDefRel userDefRel2 = o2.tryGetUserDefRel();
      if (userDefRel1 == null) {
        return userDefRel2 == null;
      }
      return userDefRel2 != null && userDefRel1.eq(userDefRel2);
    }

    private static bool eqIterate(elmevio.odl.intf.types.query.RelLink o1, elmevio.odl.intf.types.query.RelLink o2) {
      return o1.getIterate() == o2.getIterate();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("relRef=");
      buffer.append((object) getRelRef());
      buffer.append(", ");
      buffer.append("forward=");
      buffer.append(getForward());
      buffer.append(", ");
      buffer.append("userDefRel=");
      buffer.append((object) tryGetUserDefRel());
      buffer.append(", ");
      buffer.append("iterate=");
      buffer.append(getIterate());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= relRef.GetHashCode() + 2035834506;
        h ^= !forward ? -1214149494 : 1214149493;
        h ^= userDefRel != null ? userDefRel.GetHashCode() + -945998001 : -945998001;
        h ^= !iterate ? 287315669 : -287315670;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
