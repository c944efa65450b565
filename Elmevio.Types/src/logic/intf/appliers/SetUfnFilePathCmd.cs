/*
 * Immutable command value holding a file path that may be null. Unlike the other commands here,
 * neither create nor setPath checks its argument, and the getter is tryGetPath to show it may
 * return null. Equality treats two null paths as equal. The hash code gives null a fixed
 * contribution and is cached in hash.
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
public class SetUfnFilePathCmd : ImmObject
{
  private const int TYPE_HASH = -677208482;
  /// <summary>
  /// Lazy hash cache, where 0 means "not computed".
  /// </summary>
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
    // Accepts null without any check. The instance then stands for the absence of a path.
    SetUfnFilePathCmd ret = new SetUfnFilePathCmd(pathOrNull);
    return ret;
  }

  /// @ nullable
  public virtual FSPath tryGetPath() {
    // Returns null when the command was built without a path, so callers must test the result.
    FSPath result = path;
    return result;
  }

  /// @ nullable
  public virtual SetUfnFilePathCmd setPath(FSPath pathOrNull) {
    // Returns a new instance with the given path, which may be null. The receiver is unchanged.
    SetUfnFilePathCmd result = new SetUfnFilePathCmd(pathOrNull);
    return result;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ result = obj is SetUfnFilePathCmd && eq((SetUfnFilePathCmd)obj);
    return result;
  }

  /// For equals and cloneable
  public virtual bool eq(SetUfnFilePathCmd obj) {
    bool /* primitive */ result;
    if (obj == null) {
      result = false;
    } else if (this == (Object)obj) {
      result = true;
    } else
      result = eqPath(this, obj);

    return result;
  }

  private static bool eqPath(SetUfnFilePathCmd o1, SetUfnFilePathCmd o2) {
    // Two null paths are equal, and null against a non-null path is unequal. Otherwise FSPath.eq
    // decides.
    bool /* primitive */ result = o1.tryGetPath() == null? o2.tryGetPath() == null: o2.tryGetPath() != null && o1.tryGetPath().eq(o2.tryGetPath());
    return result;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("path=");
    buf . append((Object)tryGetPath());
    buf . append("}");
    String result = buf . ToString();
    return result;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ result;
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      // A null path contributes just the offset -605765259. A non-null path whose own hash is 0
      // contributes the same value, so the two hash alike while eq still tells them apart.
      h ^= path != null? path.GetHashCode() + -605765259: -605765259;
      // A result of exactly 0 is replaced by TYPE_HASH so the cache marker stays meaningful.
      hash = h != 0? h: TYPE_HASH;
    }
    result = hash;
    return result;
  }
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object result = base.MemberwiseClone();
    return result;
  }
}

} // End namespace
