/*
 * Represents a link destination as a two-case tagged union: tag 0 holds a RepositoryLink and tag 1
 * an external string. The create methods set the tag, and mkRepository builds and validates a
 * RepositoryLink first. The is methods read the tag, and the as methods assert it before casting.
 * Equality and hashing use both the tag and the value, and within a case the value's own Equals
 * and hash decide.
 */
namespace elmevio.reportschema
{

public class RptLinkDest : schema.runtime.datatypes.ImmObject
{
  private const int TYPE_HASH = 191235506;
  /// <summary>
  /// Cached hash code. 0 means it has not been computed yet.
  /// </summary>
  private int hash;
  /// <summary>
  /// Case tag, either 0 or 1, fixed by the create methods.
  /// </summary>
  private readonly int variant;
  private readonly object value;
  
  private RptLinkDest(int variant, object value)
  {
    this.hash = 0;
    // The value is asserted non-null before it is stored.
    schema.runtime.err.SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }
  
  public static RptLinkDest createRepository(elmevio.reportschema.RepositoryLink value)
  {
    elmevio.reportschema.RptLinkDest new_ = new RptLinkDest(0, value);
    return new_;
  }
  
  public static RptLinkDest createExternal(string value)
  {
    elmevio.reportschema.RptLinkDest new_ = new RptLinkDest(1, value);
    return new_;
  }
  
  public static RptLinkDest mkRepository(elmevio.reportschema.document.ReposedReportPath path, elmevio.reportschema.ReportParamsSpec paramMappings)
  {
    // Goes through RepositoryLink.create, so a null path or paramMappings fails its ensure checks
    // before this wrapper is built.
    elmevio.reportschema.RptLinkDest new_ = createRepository(elmevio.reportschema.RepositoryLink.create(path, paramMappings));
    return new_;
  }
  
  public virtual bool isRepository()
  {
    bool result = this.variant == 0;
    return result;
  }
  
  public virtual elmevio.reportschema.RepositoryLink asRepository()
  {
    schema.runtime.err.SchemaException.ensure(this.isRepository());
    elmevio.reportschema.RepositoryLink result = (elmevio.reportschema.RepositoryLink) this.value;
    return result;
  }
  
  public virtual bool isExternal()
  {
    bool result = this.variant == 1;
    return result;
  }
  
  public virtual string asExternal()
  {
    // Calling asExternal on a repository case fails this check before the string cast.
    schema.runtime.err.SchemaException.ensure(this.isExternal());
    string result = (string) this.value;
    return result;
  }
  
  public virtual void match()
  {
    if (this.isRepository()) {
      return;
    }
    if (this.isExternal()) {
      return;
    }
    // Any tag other than the two known cases reaches Err.errM(this).
    throw ocean.common.Err.errM(this);
  }
  
  public virtual void matchUnpack()
  {
    if (this.isRepository()) {
      this.asRepository();
    } else if (this.isExternal()) {
      this.asExternal();
    } else {
      throw ocean.common.Err.errM(this);
    }
  }
  
  public override string ToString()
  {
    string result;
    if (this.isRepository()) {
      result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("repository(").append((object) this.asRepository()).ToString()).append(")").ToString();
    } else if (this.isExternal()) {
      // createExternal(s) prints external(s), with the string unquoted.
      result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("external(").append(this.asExternal()).ToString()).append(")").ToString();
    } else {
      throw schema.runtime.err.SchemaException.err();
    }
    return result;
  }
  
  public virtual bool eq(elmevio.reportschema.RptLinkDest obj)
  {
    bool result;
    if (obj == null) {
      result = false;
    } else if ((object) this == (object) obj) {
      result = true;
    } else     {
      bool equal;
      // RepositoryLink values compare through RepositoryLink.Equals, which defers to its eq.
      // External strings compare by content.
      if (this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value))) {
        equal = true;
      } else {
        equal = false;
      }
      result = equal;
    }
    return result;
  }
  
  public override bool Equals(object obj)
  {
    bool result;
    if (!(obj is elmevio.reportschema.RptLinkDest) || !this.eq((elmevio.reportschema.RptLinkDest) obj)) {
      result = false;
    } else {
      result = true;
    }
    return result;
  }
  
  public override int GetHashCode()
  {
    if (this.hash == 0) {
      // The seed is 1601 for tag 0 and 1523 for tag 1, before the value's hash is XORed in.
      int tmp = this.variant * (this.variant - 79) + 1601;
      if (this.value != null) {
        // Strings use StringImpl.hashCode, and RepositoryLink values use their cached GetHashCode.
        tmp ^= (!(this.value is string) ? this.value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
      } else {
        tmp ^= TYPE_HASH;
      }
      // 0 means uncached, so a computed 0 is stored as TYPE_HASH.
      this.hash = tmp != 0 ? tmp : TYPE_HASH;
    }
    int result = this.hash;
    return result;
  }
  
  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result = base.MemberwiseClone();
    return result;
  }
}

}
