/*
 * Links a ReposedReportPath to the ReportParamsSpec that supplies its parameters, in an immutable
 * record with both fields required. create and the two set methods assert that their arguments are
 * non-null before building an instance, and every set method returns a new record. eq compares the
 * path first and the parameter mappings second, each through its own eq. GetHashCode folds both
 * fields' hashes into a value cached on first use. RptLinkDest.mkRepository builds its repository
 * case through create.
 */
namespace elmevio.reportschema
{

public class RepositoryLink : schema.runtime.datatypes.ImmObject
{
  private const int TYPE_HASH = -1210116476;
  /// <summary>
  /// Cached hash code. 0 means it has not been computed yet.
  /// </summary>
  private int hash;
  private readonly elmevio.reportschema.document.ReposedReportPath path;
  private readonly elmevio.reportschema.ReportParamsSpec paramMappings;
  
  private RepositoryLink(elmevio.reportschema.document.ReposedReportPath path, elmevio.reportschema.ReportParamsSpec paramMappings)
  {
    this.hash = 0;
    this.path = path;
    this.paramMappings = paramMappings;
  }
  
  public static elmevio.reportschema.RepositoryLink create(elmevio.reportschema.document.ReposedReportPath path, elmevio.reportschema.ReportParamsSpec paramMappings)
  {
    // Both fields are asserted non-null here and in the set methods, and GetHashCode relies on
    // that.
    schema.runtime.err.SchemaException.ensure(path != null);
    schema.runtime.err.SchemaException.ensure(paramMappings != null);
    elmevio.reportschema.RepositoryLink new_ = new RepositoryLink(path, paramMappings);
    return new_;
  }
  
  public virtual elmevio.reportschema.document.ReposedReportPath getPath()
  {
    elmevio.reportschema.document.ReposedReportPath result = this.path;
    return result;
  }
  
  public virtual elmevio.reportschema.ReportParamsSpec getParamMappings()
  {
    elmevio.reportschema.ReportParamsSpec result = this.paramMappings;
    return result;
  }
  
  /// <summary>
  /// Returns a copy with a new path and the same paramMappings. This instance is left unchanged.
  /// </summary>
  public virtual elmevio.reportschema.RepositoryLink setPath(elmevio.reportschema.document.ReposedReportPath path)
  {
    schema.runtime.err.SchemaException.ensure(path != null);
    elmevio.reportschema.RepositoryLink result = new RepositoryLink(path, this.paramMappings);
    return result;
  }
  
  public virtual elmevio.reportschema.RepositoryLink setParamMappings(elmevio.reportschema.ReportParamsSpec paramMappings)
  {
    schema.runtime.err.SchemaException.ensure(paramMappings != null);
    elmevio.reportschema.RepositoryLink result = new RepositoryLink(this.path, paramMappings);
    return result;
  }
  
  public override bool Equals(object obj)
  {
    bool result;
    if (!(obj is elmevio.reportschema.RepositoryLink) || !this.eq((elmevio.reportschema.RepositoryLink) obj)) {
      result = false;
    } else {
      result = true;
    }
    return result;
  }
  
  public virtual bool eq(elmevio.reportschema.RepositoryLink obj)
  {
    bool result;
    if (obj == null) {
      result = false;
    } else if ((object) this == (object) obj) {
      result = true;
    } else     {
      bool equal;
      // Short-circuits, so paramMappings is compared only when the paths are equal.
      if (!elmevio.reportschema.RepositoryLink.eqPath(this, obj) || !elmevio.reportschema.RepositoryLink.eqParamMappings(this, obj)) {
        equal = false;
      } else {
        equal = true;
      }
      result = equal;
    }
    return result;
  }
  
  private static bool eqPath(elmevio.reportschema.RepositoryLink o1, elmevio.reportschema.RepositoryLink o2)
  {
    elmevio.reportschema.document.ReposedReportPath f1 = o1.getPath();
    elmevio.reportschema.document.ReposedReportPath f2 = o2.getPath();
    // Null-tolerant comparison: both null is equal, one null is unequal, and otherwise
    // ReposedReportPath.eq decides.
    bool result = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    return result;
  }
  
  private static bool eqParamMappings(elmevio.reportschema.RepositoryLink o1, elmevio.reportschema.RepositoryLink o2)
  {
    elmevio.reportschema.ReportParamsSpec f1 = o1.getParamMappings();
    elmevio.reportschema.ReportParamsSpec f2 = o2.getParamMappings();
    bool result = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    return result;
  }
  
  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("path=");
    buf.append((object) this.getPath());
    buf.append(", ");
    buf.append("paramMappings=");
    buf.append((object) this.getParamMappings());
    buf.append("}");
    string result = buf.ToString();
    return result;
  }
  
  public override int GetHashCode()
  {
    if (this.hash == 0) {
      int tmp = TYPE_HASH;
      // The path hash plus -605765259 and then the paramMappings hash plus -1589756478 are each
      // XORed into TYPE_HASH.
      tmp ^= this.path.GetHashCode() + -605765259;
      tmp ^= this.paramMappings.GetHashCode() + -1589756478;
      // 0 is reserved as the uncached marker, so a computed 0 is stored as TYPE_HASH.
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
