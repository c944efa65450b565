/*
 * Immutable pair of a non-null string key and a non-null UQEState, stored in UserQueriesDict under
 * that key. Construction goes through create and the setters, which check their argument for null
 * and return a new instance, so key and state are never null here. The hash mixes both fields and
 * is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.impl.utils.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UserQueryEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -439824683;

    private int hash;

    private readonly string key;

    private readonly elmevio.odl.impl.utils.types.UQEState state;

    /// <summary>
    /// Private; create, setKey and setState are the only callers, and they have already done the
    /// null checks.
    /// </summary>
    private UserQueryEntry(string key, elmevio.odl.impl.utils.types.UQEState state) {
      hash = 0;
      this.key = key;
      this.state = state;
    }

    public static elmevio.odl.impl.utils.types.UserQueryEntry create(string key, elmevio.odl.impl.utils.types.UQEState state) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(state != null);
      return new UserQueryEntry(key, state);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl.impl.utils.types.UQEState getState() {
      return state;
    }

    public virtual elmevio.odl.impl.utils.types.UserQueryEntry setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new UserQueryEntry(key, state);
    }

    public virtual elmevio.odl.impl.utils.types.UserQueryEntry setState(elmevio.odl.impl.utils.types.UQEState state) {
      schema.runtime.err.SchemaException.ensure(state != null);
      return new UserQueryEntry(key, state);
    }

    public override bool Equals(object obj) {
      return obj is UserQueryEntry && eq((UserQueryEntry) obj);
    }

    public virtual bool eq(UserQueryEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when keys match by content and states match by variant via UQEState.eq.
      return eqKey(this, obj) && eqState(this, obj);
    }

    private static bool eqKey(elmevio.odl.impl.utils.types.UserQueryEntry o1, elmevio.odl.impl.utils.types.UserQueryEntry o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqState(elmevio.odl.impl.utils.types.UserQueryEntry o1, elmevio.odl.impl.utils.types.UserQueryEntry o2) {
      elmevio.odl.impl.utils.types.UQEState state1 = o1.getState();
      elmevio.odl.impl.utils.types.UQEState state2 = o2.getState();
      if (state1 == null) {
        return state2 == null;
      }
      return state2 != null && state1.eq(state2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("state=");
      // The state's ToString supplies rmFromCurr or cpFromOld, so output reads like {key=q,
      // state=cpFromOld}.
      buffer.append((object) getState());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        // The state's hash, offset by a constant, is XORed in after the key's; state is never null
        // here because create and setState reject null.
        h ^= state.GetHashCode() + -1595535039;
        // A zero result is swapped for TYPE_HASH so the hash field keeps zero as its
        // not-yet-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
