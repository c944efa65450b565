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
  /// Command carrying a required server state. setState returns a new command and leaves this one
  /// unchanged.
  /// </summary>
  private const int TYPE_HASH = -99957714;
  /// <summary>
  /// Lazily cached hash, where 0 means not computed. It stays valid because state is readonly.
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
    // Required because GetHashCode calls state.GetHashCode() without a null guard.
    schema.runtime.err.SchemaException.ensure(state != null);
    SetServerStateCmd ret = new SetServerStateCmd(state);
    return ret;
  }

  public virtual elmevio.logic.intf.appliers.ServerState getState() {
    elmevio.logic.intf.appliers.ServerState __r2 = state;
    return __r2;
  }

  public virtual SetServerStateCmd setState(elmevio.logic.intf.appliers.ServerState state) {
    schema.runtime.err.SchemaException.ensure(state != null);
    SetServerStateCmd __r3 = new SetServerStateCmd(state);
    return __r3;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ __r4 = obj is SetServerStateCmd && eq((SetServerStateCmd)obj);
    return __r4;
  }

  /// For equals and cloneable
  public virtual bool eq(SetServerStateCmd obj) {
    bool /* primitive */ __r5;
    if (obj == null) {
      __r5 = false;
    } else if (this == (Object)obj) {
      __r5 = true;
    } else
      __r5 = eqState(this, obj);

    return __r5;
  }

  private static bool eqState(SetServerStateCmd o1, SetServerStateCmd o2) {
    // The null branches treat two nulls as equal. Here state is never null because every path to
    // the private constructor checks it.
    bool /* primitive */ __r6 = o1.getState() == null? o2.getState() == null: o2.getState() != null && o1.getState().eq(o2.getState());
    return __r6;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("state=");
    buf . append((Object)getState());
    buf . append("}");
    String __r7 = buf . ToString();
    return __r7;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ __r8;
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      h ^= state.GetHashCode() + -1595535039;
      // A computed 0 becomes TYPE_HASH, so the cache marker 0 is never stored and the hash is
      // computed once.
      hash = h != 0? h: TYPE_HASH;
    }
    __r8 = hash;
    return __r8;
  }
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object __r9 = base.MemberwiseClone();
    return __r9;
  }
}

} // End namespace
