/*
 * Pairs a ValueParamMappings with a SelectedRemapperArray in an immutable record whose two fields
 * are both required. create and each set method assert that their arguments are non-null with
 * SchemaException.ensure before calling the private constructor. The set methods return a new
 * record instead of changing this one. Equality compares the two fields in turn through their own
 * eq methods, and GetHashCode combines their hash codes into a value cached after the first call.
 */
namespace elmevio.reportschema
{

public class ReportParamsSpec : schema.runtime.datatypes.ImmObject
{
  private const int TYPE_HASH = 1740551893;
  /// <summary>
  /// Cached hash code. 0 means it has not been computed yet.
  /// </summary>
  private int hash;
  private readonly elmevio.reportschema.ValueParamMappings valueParams;
  private readonly elmevio.reportschema.SelectedRemapperArray entityParams;
  
  /// <summary>
  /// Does no checking itself. The class's own callers check arguments first, and GetHashCode
  /// depends on that.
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
    elmevio.reportschema.ValueParamMappings result = this.valueParams;
    return result;
  }
  
  public virtual elmevio.reportschema.SelectedRemapperArray getEntityParams()
  {
    elmevio.reportschema.SelectedRemapperArray result = this.entityParams;
    return result;
  }
  
  /// <summary>
  /// Returns a copy with valueParams replaced and entityParams shared. The copy's hash is
  /// recomputed on demand.
  /// </summary>
  public virtual elmevio.reportschema.ReportParamsSpec setValueParams(elmevio.reportschema.ValueParamMappings valueParams)
  {
    schema.runtime.err.SchemaException.ensure(valueParams != null);
    elmevio.reportschema.ReportParamsSpec result = new ReportParamsSpec(valueParams, this.entityParams);
    return result;
  }
  
  public virtual elmevio.reportschema.ReportParamsSpec setEntityParams(elmevio.reportschema.SelectedRemapperArray entityParams)
  {
    schema.runtime.err.SchemaException.ensure(entityParams != null);
    elmevio.reportschema.ReportParamsSpec result = new ReportParamsSpec(this.valueParams, entityParams);
    return result;
  }
  
  public override bool Equals(object obj)
  {
    bool result;
    if (!(obj is elmevio.reportschema.ReportParamsSpec) || !this.eq((elmevio.reportschema.ReportParamsSpec) obj)) {
      result = false;
    } else {
      result = true;
    }
    return result;
  }
  
  public virtual bool eq(elmevio.reportschema.ReportParamsSpec obj)
  {
    bool result;
    if (obj == null) {
      result = false;
    } else if ((object) this == (object) obj) {
      result = true;
    } else     {
      bool equal;
      // Stops at the first mismatch, so entityParams is compared only when valueParams already
      // match.
      if (!elmevio.reportschema.ReportParamsSpec.eqValueParams(this, obj) || !elmevio.reportschema.ReportParamsSpec.eqEntityParams(this, obj)) {
        equal = false;
      } else {
        equal = true;
      }
      result = equal;
    }
    return result;
  }
  
  private static bool eqValueParams(elmevio.reportschema.ReportParamsSpec o1, elmevio.reportschema.ReportParamsSpec o2)
  {
    elmevio.reportschema.ValueParamMappings f1 = o1.getValueParams();
    elmevio.reportschema.ValueParamMappings f2 = o2.getValueParams();
    // Both null counts as equal and one null as unequal. Otherwise ValueParamMappings.eq decides.
    bool result = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    return result;
  }
  
  private static bool eqEntityParams(elmevio.reportschema.ReportParamsSpec o1, elmevio.reportschema.ReportParamsSpec o2)
  {
    elmevio.reportschema.SelectedRemapperArray f1 = o1.getEntityParams();
    elmevio.reportschema.SelectedRemapperArray f2 = o2.getEntityParams();
    // Same null rules as eqValueParams, with SelectedRemapperArray.eq deciding when both values
    // are present.
    bool result = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    return result;
  }
  
  public override string ToString()
  {
    // Produces {valueParams=..., entityParams=...} using each field's own string form.
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("valueParams=");
    buf.append((object) this.getValueParams());
    buf.append(", ");
    buf.append("entityParams=");
    buf.append((object) this.getEntityParams());
    buf.append("}");
    string result = buf.ToString();
    return result;
  }
  
  public override int GetHashCode()
  {
    if (this.hash == 0) {
      int tmp = TYPE_HASH;
      // No null checks are needed here, since every public path that builds an instance asserts
      // that both fields are non-null. Each field's hash is offset by its own constant before the
      // XOR.
      tmp ^= this.valueParams.GetHashCode() + -2031687929;
      tmp ^= this.entityParams.GetHashCode() + -2096881511;
      // A computed 0 is swapped for TYPE_HASH, because 0 marks an uncached hash.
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
