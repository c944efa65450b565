/*
 * Bundles a ReportWithData with a PrintingState as one immutable value. Both fields are non-null,
 * because create, setReportWithData and setState are the only ways to build an instance and each
 * checks its argument. A change of state is made by calling setState, which returns a new object
 * sharing the same reportWithData. Equality and the cached hash take both fields into account.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;

namespace elmevio.sybelia.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SybeliaProgressivePrintDoc : schema.runtime.datatypes.ImmObject {
  
  private const int TYPE_HASH = -383314182;
  
  private int hash;
  
  private readonly ReportWithData reportWithData;
  
  private readonly PrintingState state;
  
  /// <summary>
  /// Private, so the null checks in create and the setters cannot be bypassed. hash is reset to 0
  /// for each new instance.
  /// </summary>
  private SybeliaProgressivePrintDoc(ReportWithData reportWithData, PrintingState state) {
    hash = 0;
    this.reportWithData = reportWithData;
    this.state = state;
  }
  
  public static SybeliaProgressivePrintDoc create(ReportWithData reportWithData, PrintingState state) {
    SchemaException.ensure(reportWithData!=null);
    SchemaException.ensure(state!=null);
    return new SybeliaProgressivePrintDoc(reportWithData, state);
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual ReportWithData getReportWithData() {
    return this.reportWithData;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual PrintingState getState() {
    return this.state;
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaProgressivePrintDoc setReportWithData(ReportWithData reportWithData) {
    SchemaException.ensure(reportWithData!=null);
    return new SybeliaProgressivePrintDoc(reportWithData, this.state);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaProgressivePrintDoc setState(PrintingState state) {
    // The receiver is left unchanged, so callers must keep the returned object or the new state is
    // lost.
    SchemaException.ensure(state!=null);
    return new SybeliaProgressivePrintDoc(this.reportWithData, state);
  }
  
  public override bool Equals(object obj) {
    return obj is SybeliaProgressivePrintDoc && eq((SybeliaProgressivePrintDoc)obj);
  }
  
  /// <summary>
  /// Short-circuits: state is compared only when reportWithData matches by its own eq. A null
  /// argument gives false and the same reference gives true.
  /// </summary>
  public virtual bool eq(SybeliaProgressivePrintDoc obj) {
    if (obj==null) return false;
    if (((object)this)==((object)obj)) return true;
    return eqReportWithData(this,obj) && eqState(this,obj);
  }
  
  private static bool eqReportWithData(SybeliaProgressivePrintDoc o1, SybeliaProgressivePrintDoc o2) {
    ReportWithData val1 = o1.getReportWithData();
    ReportWithData val2 = o2.getReportWithData();
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  private static bool eqState(SybeliaProgressivePrintDoc o1, SybeliaProgressivePrintDoc o2) {
    PrintingState val1 = o1.getState();
    PrintingState val2 = o2.getState();
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  /** 
   * Print a human-readable text representation of this object to a string buffer.
   */
  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("reportWithData=");
    buf.append((object)getReportWithData());
    buf.append(", ");
    buf.append("state=");
    buf.append((object)getState());
    buf.append("}");
    string repr = buf.ToString();
    return repr;
  }
  
  public override int GetHashCode() {
    // Computed on the first call and reused afterwards. A computed value of 0 is replaced by
    // TYPE_HASH so that 0 keeps meaning not yet cached.
    if (hash==0) {
      int i = TYPE_HASH;
      i ^= reportWithData.GetHashCode() + -85557196;
      i ^= state.GetHashCode() + -1595535039;
      hash = ((i!=0)?(i):(TYPE_HASH));
    }
    return hash;
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(0x408004)]
  public virtual object MemberwiseClone() {
    // Runs the runtime clone hook before the shallow copy, which shares both fields and the cached
    // hash.
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
} // namespace
