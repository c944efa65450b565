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
public class SetUfnFilePathCmd : ImmObject
{
  /// <summary>
  /// Command that sets or clears the names-file path. Unlike the other commands, a null path is
  /// allowed here and counts as a valid value.
  /// </summary>
  private const int TYPE_HASH = -677208482;
  private int hash;

  ///----------------------------------
  /// Fields...
  ///----------------------------------
  private readonly FSPath path;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  /// @ nullable
  private SetUfnFilePathCmd(FSPath path) {
    hash = 0;
    this.path = path;
  }

  /// @ nullable
  public static SetUfnFilePathCmd create(FSPath pathOrNull) {
    // No null check, on purpose: null is a legitimate path value for this command.
    SetUfnFilePathCmd ret = new SetUfnFilePathCmd(pathOrNull);
    return ret;
  }

  /// @ nullable
  public virtual FSPath tryGetPath() {
    FSPath __r2 = path;
    return __r2;
  }

  /// @ nullable
  public virtual SetUfnFilePathCmd setPath(FSPath pathOrNull) {
    SetUfnFilePathCmd __r3 = new SetUfnFilePathCmd(pathOrNull);
    return __r3;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ __r4 = obj is SetUfnFilePathCmd && eq((SetUfnFilePathCmd)obj);
    return __r4;
  }

  /// For equals and cloneable
  public virtual bool eq(SetUfnFilePathCmd obj) {
    bool /* primitive */ __r5;
    if (obj == null) {
      __r5 = false;
    } else if (this == (Object)obj) {
      __r5 = true;
    } else
      __r5 = eqPath(this, obj);

    return __r5;
  }

  private static bool eqPath(SetUfnFilePathCmd o1, SetUfnFilePathCmd o2) {
    // Two commands that both have a null path are equal. A null path never equals a non-null one.
    bool /* primitive */ __r6 = o1.tryGetPath() == null? o2.tryGetPath() == null: o2.tryGetPath() != null && o1.tryGetPath().eq(o2.tryGetPath());
    return __r6;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("path=");
    buf . append((Object)tryGetPath());
    buf . append("}");
    String __r7 = buf . ToString();
    return __r7;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ __r8;
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      // A null path contributes only the constant. So every null-path command hashes to TYPE_HASH
      // ^ -605765259 (or TYPE_HASH if that is 0), which keeps it consistent with eqPath.
      h ^= path != null? path.GetHashCode() + -605765259: -605765259;
      // Replacing 0 with TYPE_HASH keeps the cache marker free, so the hash is computed only once.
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
