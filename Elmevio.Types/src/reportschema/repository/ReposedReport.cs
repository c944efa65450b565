/*
 * Bundles a ReportSchema, its TreeData, the RSQueryArgs and an optional ODDLSchema into one
 * immutable value that RRepDataNode refers to. The schema, data and args are required, and create
 * and their setters check them. The ODDL schema may be null, which is why its getter is
 * tryGetOddlSchema and why it is the only field the hash code tests for null. As in the other
 * repository types, the setters return new objects and the hash is cached after first use.
 */
using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;

using StringBuffer = java.lang.StringBuffer;

namespace elmevio.reportschema.repository
{
  public class ReposedReport : ImmObject
  {
    private const  int TYPE_HASH = 1361677524;

    /// <summary>
    /// Hash cache; 0 means not computed yet.
    /// </summary>
    private        int hash;
    private readonly ReportSchema rpt;
    private readonly TreeData data;
    private readonly ODDLSchema oddlSchema;
    private readonly RSQueryArgs args;

    private ReposedReport(ReportSchema rpt, TreeData data, ODDLSchema oddlSchema, RSQueryArgs args)
    {
      hash = 0;
      this.rpt = rpt;
      this.data = data;
      this.oddlSchema = oddlSchema;
      this.args = args;
    }

    /// <summary>
    /// oddlSchemaOrNull is stored as given, without a check; the other three arguments must be
    /// non-null.
    /// </summary>
    public static ReposedReport create(ReportSchema rpt, TreeData data, ODDLSchema oddlSchemaOrNull, RSQueryArgs args)
    {
      SchemaException.ensure(rpt != null);
      SchemaException.ensure(data != null);
      SchemaException.ensure(args != null);

      ReposedReport result = new ReposedReport(rpt, data, oddlSchemaOrNull, args);
      return result;
    }

    public virtual ReportSchema getRpt()
    {
      return rpt;
    }

    public virtual TreeData getData()
    {
      return data;
    }

    /// <summary>
    /// Returns null when no ODDL schema was supplied.
    /// </summary>
    public virtual ODDLSchema tryGetOddlSchema()
    {
      return oddlSchema;
    }

    public virtual RSQueryArgs getArgs()
    {
      return args;
    }

    public virtual ReposedReport setRpt(ReportSchema rpt)
    {
      SchemaException.ensure(rpt != null);
      ReposedReport result = new ReposedReport(rpt, this.data, this.oddlSchema, this.args);
      return result;
    }

    public virtual ReposedReport setData(TreeData data)
    {
      SchemaException.ensure(data != null);
      ReposedReport result = new ReposedReport(this.rpt, data, this.oddlSchema, this.args);
      return result;
    }

    /// <summary>
    /// Unlike the other setters, this one has no null check, so passing null clears the ODDL schema
    /// in the copy.
    /// </summary>
    public virtual ReposedReport setOddlSchema(ODDLSchema oddlSchemaOrNull)
    {
      ReposedReport result = new ReposedReport(this.rpt, this.data, oddlSchemaOrNull, this.args);
      return result;
    }

    public virtual ReposedReport setArgs(RSQueryArgs args)
    {
      SchemaException.ensure(args != null);
      ReposedReport result = new ReposedReport(this.rpt, this.data, this.oddlSchema, args);
      return result;
    }

    public override bool Equals(object obj)
    {
      bool result = obj is ReposedReport && this.eq((ReposedReport)obj);
      return result;
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares rpt, data,
    /// oddlSchema and args with each type's eq, in that order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(ReposedReport obj)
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
        result = ReposedReport.eqRpt(this, obj) && ReposedReport.eqData(this, obj) && ReposedReport.eqOddlSchema(this, obj) && ReposedReport.eqArgs(this, obj);
      }
      return result;
    }

    private static bool eqRpt(ReposedReport o1, ReposedReport o2)
    {
      ReportSchema rpt = o1.getRpt();
      ReportSchema rpt2 = o2.getRpt();
      bool result;
      if (rpt == null)
      {
        result = (rpt2 == null);
      }
      else
      {
        result = (rpt2 != null && rpt.eq(rpt2));
      }
      return result;
    }

    private static bool eqData(ReposedReport o1, ReposedReport o2)
    {
      TreeData data = o1.getData();
      TreeData data2 = o2.getData();
      bool result;
      if (data == null)
      {
        result = (data2 == null);
      }
      else
      {
        result = (data2 != null && data.eq(data2));
      }
      return result;
    }

    /// <summary>
    /// Two nulls count as equal, while one null and one set schema count as different, so a report
    /// with an ODDL schema never equals the same report without one.
    /// </summary>
    private static bool eqOddlSchema(ReposedReport o1, ReposedReport o2)
    {
      ODDLSchema oddlSchema = o1.tryGetOddlSchema();
      ODDLSchema oddlSchema2 = o2.tryGetOddlSchema();
      bool result;
      if (oddlSchema == null)
      {
        result = (oddlSchema2 == null);
      }
      else
      {
        result = (oddlSchema2 != null && oddlSchema.eq(oddlSchema2));
      }
      return result;
    }

    private static bool eqArgs(ReposedReport o1, ReposedReport o2)
    {
      RSQueryArgs args = o1.getArgs();
      RSQueryArgs args2 = o2.getArgs();
      bool result;
      if (args == null)
      {
        result = (args2 == null);
      }
      else
      {
        result = (args2 != null && args.eq(args2));
      }
      return result;
    }

    public override string ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("rpt=");
      stringBuffer.append(this.getRpt());
      stringBuffer.append(", ");
      stringBuffer.append("data=");
      stringBuffer.append(this.getData());
      stringBuffer.append(", ");
      stringBuffer.append("oddlSchema=");
      stringBuffer.append(this.tryGetOddlSchema());
      stringBuffer.append(", ");
      stringBuffer.append("args=");
      stringBuffer.append(this.getArgs());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }

    /// <summary>
    /// XORs the seed with each field's hash plus its own offset and caches the result. A null
    /// oddlSchema contributes only its offset, which avoids calling GetHashCode on null. A zero
    /// total is stored as TYPE_HASH to keep the cache marked as filled.
    /// </summary>
    public override int GetHashCode()
    {
      int num;
      if ((num = this.hash) == 0)
      {
        num = TYPE_HASH;
        num ^= (this.rpt.GetHashCode() + 1227387558);
        num ^= (this.data.GetHashCode() + -606122758);
        num ^= ((this.oddlSchema != null) ? (this.oddlSchema.GetHashCode() + -770100626) : -770100626);
        num ^= (this.args.GetHashCode() + -606196179);
        this.hash = ((num != 0) ? num : TYPE_HASH);
      }
      return this.hash;
    }
  }
}
