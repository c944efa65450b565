/*
 * Pairs a report schema with the data mode it is to be printed with, as an immutable value. create
 * and both set methods require non-null arguments, and each set method builds a new instance that
 * keeps the other field. Equality compares both parts through their own eq, and the hash code is
 * computed lazily and cached in the hash field.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.intf.types
{


/// <summary> Class ReportWithData associates the report to be printed to the data
/// which is to be associated with. 
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ReportWithData : schema.runtime.datatypes.ImmObject
{
    
                                                                private const int TYPE_HASH = 588600068;
    /// <summary>
    /// Cache for GetHashCode, where zero means not yet computed.
    /// </summary>
    private  int hash;
    
    private readonly elmevio.reportschema.document.ReportSchema report;
    private readonly DataMode data;
    
    private ReportWithData(elmevio.reportschema.document.ReportSchema report,DataMode data)
    {
        hash = 0;
        this.report = report;
        this.data = data;
    }
    
    /// <summary>
    /// Both arguments are checked for null through ensure before the private constructor runs, so
    /// no instance ever holds a null report or data.
    /// </summary>
    public static ReportWithData create(elmevio.reportschema.document.ReportSchema report,DataMode data)
    {
        schema.runtime.err.SchemaException.ensure(report != null);
        schema.runtime.err.SchemaException.ensure(data != null);
        ReportWithData result = new ReportWithData(report,data);
        return result;
    }
    
    public virtual elmevio.reportschema.document.ReportSchema getReport()
    {
        elmevio.reportschema.document.ReportSchema result = report;
        return result;
    }
    
    public virtual DataMode getData()
    {
        DataMode result = data;
        return result;
    }
    
    /// <summary>
    /// Keeps the current data and replaces only the report. The caller must use the returned
    /// object.
    /// </summary>
    public virtual ReportWithData setReport(elmevio.reportschema.document.ReportSchema report)
    {
        schema.runtime.err.SchemaException.ensure(report != null);
        ReportWithData result = new ReportWithData(report,this.data);
        return result;
    }
    
    public virtual ReportWithData setData(DataMode data)
    {
        schema.runtime.err.SchemaException.ensure(data != null);
        ReportWithData result = new ReportWithData(report,data);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        bool result = obj is ReportWithData && eq((ReportWithData) obj);
        return result;
    }
    
    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise the report and data must
    /// both match under their eq methods, with the report checked first.
    /// </summary>
    public virtual bool eq(ReportWithData obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else if (this == obj)
        {
            result = true;
        }
        else
        {
            result = eqReport(this,obj) && eqData(this,obj);
        }
        return result;
    }
    
    private static  bool eqReport(ReportWithData o1,ReportWithData o2)
    {
        elmevio.reportschema.document.ReportSchema p1 = o1.getReport();
        elmevio.reportschema.document.ReportSchema p2 = o2.getReport();
        // Two nulls match and one null does not; otherwise ReportSchema.eq decides. Instances from
        // create always take the eq path.
        bool result = ((p1 == null)?(p2 == null):(p2 != null && p1.eq(p2)));
        return result;
    }
    
    private static  bool eqData(ReportWithData o1,ReportWithData o2)
    {
        DataMode p1 = o1.getData();
        DataMode p2 = o2.getData();
        bool result = ((p1 == null)?(p2 == null):(p2 != null && p1.eq(p2)));
        return result;
    }
    
    /// <summary>
    /// Produces text of the form {report=..., data=...}, with each part rendered by its own
    /// ToString.
    /// </summary>
    public override System.String ToString()
    {
        StringBuffer buffer = new StringBuffer();
        buffer.append("{");
        buffer.append("report=");
        buffer.append(getReport());
        buffer.append(", ");
        buffer.append("data=");
        buffer.append(getData());
        buffer.append("}");
        System.String result = buffer.ToString();
        return result;
    }
    
    public override int GetHashCode()
    {
        int h;
        if (hash == 0)
        {
            h = TYPE_HASH;
            // Starts from TYPE_HASH and XORs in each field's hash plus its own offset. The fields
            // are dereferenced without a check, which relies on create and the setters rejecting
            // null.
            h ^= report.GetHashCode() + 2035981956;
            h ^= data.GetHashCode() + - 606122758;
            // Stores TYPE_HASH instead of a computed zero, because zero in the cache means "not
            // computed yet".
            hash = h != 0?h:TYPE_HASH;
        }
        int result = hash;
        return result;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}
