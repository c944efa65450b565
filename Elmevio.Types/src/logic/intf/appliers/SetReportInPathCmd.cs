/*
 * Immutable command value that pairs a non-null ReposedReport with a non-null ReposedReportPath.
 * Both create and the two setters check their argument and build a new instance, copying the field
 * that was not passed from the receiver. Equality compares rep first and then path, each through
 * its own eq method. The hash mixes both fields into a per-class seed, and is computed lazily and
 * cached in hash.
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
public class SetReportInPathCmd : ImmObject
{
  /// <summary>
  /// Per-class seed for the hash. Each field's hash is XORed into it together with its own offset.
  /// </summary>
  private const int TYPE_HASH = 1979378298;
  /// <summary>
  /// Hash cache, where 0 means "not computed". GetHashCode never stores 0, so computed values are
  /// never mistaken for this marker.
  /// </summary>
  private int hash;

  ///----------------------------------
  /// Fields...
  ///----------------------------------
  private readonly elmevio.reportschema.repository.ReposedReport rep;
  private readonly elmevio.reportschema.document.ReposedReportPath path;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private SetReportInPathCmd(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path) {
    hash = 0;
    this.rep = rep;
    this.path = path;
  }

  public static SetReportInPathCmd create(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path) {
    // Both fields are checked before construction; the first null found fails its ensure. This is
    // why GetHashCode can call rep and path without null tests.
    schema.runtime.err.SchemaException.ensure(rep != null);
    schema.runtime.err.SchemaException.ensure(path != null);
    SetReportInPathCmd ret = new SetReportInPathCmd(rep, path);
    return ret;
  }

  public virtual elmevio.reportschema.repository.ReposedReport getRep() {
    elmevio.reportschema.repository.ReposedReport result = rep;
    return result;
  }

  public virtual elmevio.reportschema.document.ReposedReportPath getPath() {
    elmevio.reportschema.document.ReposedReportPath result = path;
    return result;
  }

  /// <summary>
  /// Returns a new command with the given rep and this instance's path. The receiver is unchanged.
  /// </summary>
  public virtual SetReportInPathCmd setRep(elmevio.reportschema.repository.ReposedReport rep) {
    schema.runtime.err.SchemaException.ensure(rep != null);
    SetReportInPathCmd result = new SetReportInPathCmd(rep, path);
    return result;
  }

  /// <summary>
  /// Returns a new command with this instance's rep and the given path.
  /// </summary>
  public virtual SetReportInPathCmd setPath(elmevio.reportschema.document.ReposedReportPath path) {
    schema.runtime.err.SchemaException.ensure(path != null);
    SetReportInPathCmd result = new SetReportInPathCmd(rep, path);
    return result;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ result = obj is SetReportInPathCmd && eq((SetReportInPathCmd)obj);
    return result;
  }

  /// For equals and cloneable
  public virtual bool eq(SetReportInPathCmd obj) {
    // Null and identity are settled first. After that, eqRep runs and eqPath runs only if the reps
    // match, because of the short-circuit &&.
    bool /* primitive */ result;
    if (obj == null) {
      result = false;
    } else if (this == (Object)obj) {
      result = true;
    } else
      result = eqRep(this, obj) && eqPath(this, obj);

    return result;
  }

  private static bool eqRep(SetReportInPathCmd o1, SetReportInPathCmd o2) {
    // Null on both sides counts as equal, and null on one side as unequal. Otherwise rep's eq
    // decides.
    bool /* primitive */ result = o1.getRep() == null? o2.getRep() == null: o2.getRep() != null && o1.getRep().eq(o2.getRep());
    return result;
  }

  private static bool eqPath(SetReportInPathCmd o1, SetReportInPathCmd o2) {
    bool /* primitive */ result = o1.getPath() == null? o2.getPath() == null: o2.getPath() != null && o1.getPath().eq(o2.getPath());
    return result;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("rep=");
    buf . append((Object)getRep());
    buf . append(", ");
    buf . append("path=");
    buf . append((Object)getPath());
    buf . append("}");
    String result = buf . ToString();
    return result;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ result;
    // Example: h = TYPE_HASH ^ (repHash + 1227387213) ^ (pathHash + -605765259). Each field's
    // offset is added to its hash before the XOR.
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      h ^= rep.GetHashCode() + 1227387213;
      h ^= path.GetHashCode() + -605765259;
      // An exact 0 result is replaced by TYPE_HASH so the cache marker stays meaningful.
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
