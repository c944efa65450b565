namespace elmevio.reportschema
{

/// <summary>
/// Immutable pair of value-parameter mappings and selected remappers, handed to a linked report.
/// Both fields are non-null in every instance built through create or the setters.
/// </summary>
public class ReportParamsSpec : schema.runtime.datatypes.ImmObject
{
  private const int TYPE_HASH = 1740551893;
  private int hash;
  private readonly elmevio.reportschema.ValueParamMappings valueParams;
  private readonly elmevio.reportschema.SelectedRemapperArray entityParams;
  
  /// <summary>
  /// Does no checks of its own, so callers must pass values already checked for null.
  /// </summary>
  private ReportParamsSpec(elmevio.reportschema.ValueParamMappings valueParams, elmevio.reportschema.SelectedRemapperArray entityParams)
  {
    this.hash = 0;
    this.valueParams = valueParams;
    this.entityParams = entityParams;
  }
  
  public static elmevio.reportschema.ReportParamsSpec create(elmevio.reportschema.ValueParamMappings valueParams, elmevio.reportschema.SelectedRemapperArray entityParams)
  {
    schema.runtime.err.SchemaException.ensure(valueParams != null);
    schema.runtime.err.SchemaException.ensure(entityParams != null);
    elmevio.reportschema.ReportParamsSpec new_ = new ReportParamsSpec(valueParams, entityParams);
    return new_;
  }
  
  public virtual elmevio.reportschema.ValueParamMappings getValueParams()
  {
    elmevio.reportschema.ValueParamMappings return_ = this.valueParams;
    return return_;
  }
  
  public virtual elmevio.reportschema.SelectedRemapperArray getEntityParams()
  {
    elmevio.reportschema.SelectedRemapperArray return_ = this.entityParams;
    return return_;
  }
  
  /// <summary>
  /// Copy-with-change: returns a new instance with this field replaced and leaves this one as it
  /// is. The new instance gets a fresh, uncomputed hash.
  /// </summary>
  public virtual elmevio.reportschema.ReportParamsSpec setValueParams(elmevio.reportschema.ValueParamMappings valueParams)
  {
    schema.runtime.err.SchemaException.ensure(valueParams != null);
    elmevio.reportschema.ReportParamsSpec return_ = new ReportParamsSpec(valueParams, this.entityParams);
    return return_;
  }
  
  public virtual elmevio.reportschema.ReportParamsSpec setEntityParams(elmevio.reportschema.SelectedRemapperArray entityParams)
  {
    schema.runtime.err.SchemaException.ensure(entityParams != null);
    elmevio.reportschema.ReportParamsSpec return_ = new ReportParamsSpec(this.valueParams, entityParams);
    return return_;
  }
  
  public override bool Equals(object obj)
  {
    bool return_;
    if (!(obj is elmevio.reportschema.ReportParamsSpec) || !this.eq((elmevio.reportschema.ReportParamsSpec) obj)) {
      return_ = false;
    } else {
      return_ = true;
    }
    return return_;
  }
  
  public virtual bool eq(elmevio.reportschema.ReportParamsSpec obj)
  {
    bool return_;
    if (obj == null) {
      return_ = false;
    } else if ((object) this == (object) obj) {
      return_ = true;
    } else     {
      bool equal;
      if (!elmevio.reportschema.ReportParamsSpec.eqValueParams(this, obj) || !elmevio.reportschema.ReportParamsSpec.eqEntityParams(this, obj)) {
        equal = false;
      } else {
        equal = true;
      }
      return_ = equal;
    }
    return return_;
  }
  
  /// <summary>
  /// The null branches never apply to instances built through create or the setters.
  /// </summary>
  private static bool eqValueParams(elmevio.reportschema.ReportParamsSpec o1, elmevio.reportschema.ReportParamsSpec o2)
  {
    elmevio.reportschema.ValueParamMappings f1 = o1.getValueParams();
    elmevio.reportschema.ValueParamMappings f2 = o2.getValueParams();
    bool return_ = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    return return_;
  }
  
  private static bool eqEntityParams(elmevio.reportschema.ReportParamsSpec o1, elmevio.reportschema.ReportParamsSpec o2)
  {
    elmevio.reportschema.SelectedRemapperArray f1 = o1.getEntityParams();
    elmevio.reportschema.SelectedRemapperArray f2 = o2.getEntityParams();
    bool return_ = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    return return_;
  }
  
  /// <summary>
  /// Output looks like {valueParams=..., entityParams=...}, using each field's own ToString.
  /// </summary>
  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("valueParams=");
    buf.append((object) this.getValueParams());
    buf.append(", ");
    buf.append("entityParams=");
    buf.append((object) this.getEntityParams());
    buf.append("}");
    string return_ = buf.ToString();
    return return_;
  }
  
  /// <summary>
  /// Reads both fields with no null check, relying on the non-null rule. Each field's hash is
  /// offset by its own constant before the XOR, so two equal field hashes do not simply cancel. A
  /// zero result becomes TYPE_HASH, because zero means the hash is not computed yet.
  /// </summary>
  public override int GetHashCode()
  {
    if (this.hash == 0) {
      int tmp = TYPE_HASH;
      tmp ^= this.valueParams.GetHashCode() + -2031687929;
      tmp ^= this.entityParams.GetHashCode() + -2096881511;
      this.hash = tmp != 0 ? tmp : TYPE_HASH;
    }
    int return_ = this.hash;
    return return_;
  }
  
  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object return_ = base.MemberwiseClone();
    return return_;
  }
}

}
