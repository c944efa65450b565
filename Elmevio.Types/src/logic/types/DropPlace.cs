/*
 * An immutable value that pairs a required RSPlace with a canDrop flag. create and the two set
 * methods check that place is not null and return a new instance, leaving the receiver as it was.
 * eq compares the places with RSPlace.eq and the flags with ==. GetHashCode computes its value
 * from both fields once and caches it, and ToString prints both fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DropPlace : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1476384568;

    /// <summary>
    /// Cached hash code; 0 marks "not yet computed".
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.selAndPtrs.RSPlace place;

    private readonly bool canDrop;

    private DropPlace(elmevio.reportschema.selAndPtrs.RSPlace place, bool canDrop) {
      hash = 0;
      this.place = place;
      this.canDrop = canDrop;
    }

    /// <summary>
    /// The place must be non-null; this guarantee is what lets GetHashCode call place.GetHashCode
    /// without a null test.
    /// </summary>
    public static elmevio.logic.types.DropPlace create(elmevio.reportschema.selAndPtrs.RSPlace place, bool canDrop) {
      schema.runtime.err.SchemaException.ensure(place != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new DropPlace(place, canDrop);
    }

    public virtual elmevio.reportschema.selAndPtrs.RSPlace getPlace() {
      return place;
    }

    public virtual bool getCanDrop() {
      return canDrop;
    }

    /// <summary>
    /// Returns a copy with the new place and the same flag.
    /// </summary>
    public virtual elmevio.logic.types.DropPlace setPlace(elmevio.reportschema.selAndPtrs.RSPlace place) {
      schema.runtime.err.SchemaException.ensure(place != null);
      return new DropPlace(place, canDrop);
    }

    /// <summary>
    /// Returns a copy with the new flag and the same place.
    /// </summary>
    public virtual elmevio.logic.types.DropPlace setCanDrop(bool canDrop) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DropPlace(place, canDrop);
    }

    public override bool Equals(object obj) {
      return obj is DropPlace && eq((DropPlace) obj);
    }

    public virtual bool eq(DropPlace obj) {
      if (obj == null) {
        return false;
      }
      // Identity check first, so comparing an instance with itself skips both field checks.
      if ((object) this == (object) obj) {
        return true;
      }
      // Both the place and the flag must match; the place is checked first.
      return eqPlace(this, obj) && eqCanDrop(this, obj);
    }

    private static bool eqPlace(elmevio.logic.types.DropPlace o1, elmevio.logic.types.DropPlace o2) {
      elmevio.reportschema.selAndPtrs.RSPlace place1 = o1.getPlace();
      elmevio.reportschema.selAndPtrs.RSPlace place2 = o2.getPlace();
      if (place1 == null) {
        return place2 == null;
      }
      return place2 != null && place1.eq(place2);
    }

    private static bool eqCanDrop(elmevio.logic.types.DropPlace o1, elmevio.logic.types.DropPlace o2) {
      return o1.getCanDrop() == o2.getCanDrop();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("place=");
      buffer.append((object) getPlace());
      buffer.append(", ");
      buffer.append("canDrop=");
      buffer.append(getCanDrop());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The place hash is shifted by a fixed offset before it is XORed in.
        h ^= place.GetHashCode() + -1598544457;
        // The two flag values contribute 1854366832 and its bitwise complement -1854366833, so the
        // flag changes every bit of its share of the hash.
        h ^= !canDrop ? 1854366832 : -1854366833;
        // A computed 0 is replaced by TYPE_HASH so that the cache test above stays valid.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
