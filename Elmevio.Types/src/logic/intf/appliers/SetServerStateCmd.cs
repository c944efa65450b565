/*
 * Immutable command value wrapping one non-null ServerState. create and setState both check the
 * state for null and then construct a new instance. Equality delegates to ServerState's eq method.
 * The hash code is mixed from a per-class seed and the state's hash, and is cached in hash after
 * the first call.
 */
namespace elmevio.logic.intf.appliers {
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System;
using System.Windows.Forms;

using schema.runtime.datatypes;

// An ImmObject type...
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SetServerStateCmd : ImmObject
{
  /// <summary>
  /// Per-class seed that GetHashCode starts from before XORing in the state's contribution.
  /// </summary>
  private const int TYPE_HASH = -99957714;
  /// <summary>
  /// Lazy hash cache, where 0 means "not yet computed".
  /// </summary>
  private int hash;

  ///----------------------------------
  /// Fields...
  ///----------------------------------
  private readonly elmevio.logic.intf.appliers.ServerState state;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private SetServerStateCmd(elmevio.logic.intf.appliers.ServerState state) {
    hash = 0;
    this.state = state;
  }

  public static SetServerStateCmd create(elmevio.logic.intf.appliers.ServerState state) {
    // Rejects null. The constructor is private and reached only from here and setState, so state
    // is non-null in every instance.
    schema.runtime.err.SchemaException.ensure(state != null);
    SetServerStateCmd ret = new SetServerStateCmd(state);
    return ret;
  }

  public virtual elmevio.logic.intf.appliers.ServerState getState() {
    elmevio.logic.intf.appliers.ServerState result = state;
    return result;
  }

  /// <summary>
  /// Builds and returns a new command holding the given state. The receiver keeps its old state.
  /// </summary>
  public virtual SetServerStateCmd setState(elmevio.logic.intf.appliers.ServerState state) {
    schema.runtime.err.SchemaException.ensure(state != null);
    SetServerStateCmd result = new SetServerStateCmd(state);
    return result;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    // Non-matching types and null give false here, so eq receives only a SetServerStateCmd.
    bool /* primitive */ result = obj is SetServerStateCmd && eq((SetServerStateCmd)obj);
    return result;
  }

  /// For equals and cloneable
  public virtual bool eq(SetServerStateCmd obj) {
    // Returns false for null and true for the same reference. Any other pair is compared by state.
    bool /* primitive */ result;
    if (obj == null) {
      result = false;
    } else if (this == (Object)obj) {
      result = true;
    } else
      result = eqState(this, obj);

    return result;
  }

  private static bool eqState(SetServerStateCmd o1, SetServerStateCmd o2) {
    // Both null counts as equal and exactly one null as unequal. Otherwise ServerState.eq decides.
    bool /* primitive */ result = o1.getState() == null? o2.getState() == null: o2.getState() != null && o1.getState().eq(o2.getState());
    return result;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("state=");
    buf . append((Object)getState());
    buf . append("}");
    String result = buf . ToString();
    return result;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ result;
    // The state's hash plus a fixed offset is XORed into the seed once. Later calls read the
    // cache.
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      h ^= state.GetHashCode() + -1595535039;
      // An exact 0 is swapped for TYPE_HASH so that the cache is not read as empty on the next
      // call.
      hash = h != 0? h: TYPE_HASH;
    }
    result = hash;
    return result;
  }
  public virtual Object MemberwiseClone() {
    // The base copy carries the cached hash along with state.
    ObjectImpl.clone(this);
    Object result = base.MemberwiseClone();
    return result;
  }
}

} // End namespace
