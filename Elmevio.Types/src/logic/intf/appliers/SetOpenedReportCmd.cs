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
public class SetOpenedReportCmd : ImmObject
{
  /// <summary>
  /// Command carrying one report path, which must not be null. Instances never change; setPath
  /// returns a new command instead.
  /// </summary>
  private const int TYPE_HASH = 1165696091;
  /// <summary>
  /// Hash cache, where 0 means not computed yet. Caching is sound because path is readonly and set
  /// only in the private constructor.
  /// </summary>
  private int hash;

  ///----------------------------------
  /// Fields...
  ///----------------------------------
  private readonly elmevio.reportschema.document.ReposedReportPath path;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private SetOpenedReportCmd(elmevio.reportschema.document.ReposedReportPath path) {
    hash = 0;
    this.path = path;
  }

  public static SetOpenedReportCmd create(elmevio.reportschema.document.ReposedReportPath path) {
    // Checked here because GetHashCode calls path.GetHashCode() with no null guard.
    schema.runtime.err.SchemaException.ensure(path != null);
    SetOpenedReportCmd ret = new SetOpenedReportCmd(path);
    return ret;
  }

  public virtual elmevio.reportschema.document.ReposedReportPath getPath() {
    elmevio.reportschema.document.ReposedReportPath __r2 = path;
    return __r2;
  }

  public virtual SetOpenedReportCmd setPath(elmevio.reportschema.document.ReposedReportPath path) {
    schema.runtime.err.SchemaException.ensure(path != null);
    SetOpenedReportCmd __r3 = new SetOpenedReportCmd(path);
    return __r3;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ __r4 = obj is SetOpenedReportCmd && eq((SetOpenedReportCmd)obj);
    return __r4;
  }

  /// For equals and cloneable
  public virtual bool eq(SetOpenedReportCmd obj) {
    bool /* primitive */ __r5;
    if (obj == null) {
      __r5 = false;
    } else if (this == (Object)obj) {
      __r5 = true;
    } else
      __r5 = eqPath(this, obj);

    return __r5;
  }

  private static bool eqPath(SetOpenedReportCmd o1, SetOpenedReportCmd o2) {
    // Treats two nulls as equal, but the path here is never null: the constructor is private and
    // both entry points check.
    bool /* primitive */ __r6 = o1.getPath() == null? o2.getPath() == null: o2.getPath() != null && o1.getPath().eq(o2.getPath());
    return __r6;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("path=");
    buf . append((Object)getPath());
    buf . append("}");
    String __r7 = buf . ToString();
    return __r7;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ __r8;
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      h ^= path.GetHashCode() + -605765259;
      // A computed 0 is stored as TYPE_HASH, so the cache never holds the "not computed" marker
      // and the hash is worked out once.
      hash = h != 0? h: TYPE_HASH;
    }
    __r8 = hash;
    return __r8;
  }
  public virtual Object MemberwiseClone() {
    // The base copy is shallow, so the clone shares the path and keeps the cached hash, which is
    // still correct for identical fields.
    ObjectImpl.clone(this);
    Object __r9 = base.MemberwiseClone();
    return __r9;
  }
}

} // End namespace
