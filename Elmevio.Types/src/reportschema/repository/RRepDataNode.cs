/*
 * Holds one immutable entry of a report repository: an id, a label and the ReposedReport it points
 * to. Instances come only from create or the set methods. Each of these checks that its argument
 * is non-null and returns a new object instead of changing this one. Equality compares all three
 * fields, using ReposedReport.eq for the report. The hash code is computed once from the same
 * three fields and then cached.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;

using StringBuffer = java.lang.StringBuffer;

namespace elmevio.reportschema.repository
{
  public class RRepDataNode : ImmObject
  {
    /// <summary>
    /// Seed for the hash, and the value stored instead of a computed zero, so the cache field never
    /// holds zero after the first GetHashCode call.
    /// </summary>
    private const  int TYPE_HASH = -712180521;

    /// <summary>
    /// Cached hash code, where zero means not yet computed; it is not readonly because GetHashCode
    /// fills it lazily.
    /// </summary>
    private        int hash;
    private readonly string id;
    private readonly ReposedReport report;
    private readonly string label;

    private RRepDataNode(string id, ReposedReport report, string label)
    {
      hash = 0;
      this.id = id;
      this.report = report;
      this.label = label;
    }

    /// <summary>
    /// The only public way to build a node: SchemaException.ensure rejects a null id, report or
    /// label before the private constructor runs.
    /// </summary>
    public static RRepDataNode create(string id, ReposedReport report, string label)
    {
      SchemaException.ensure(id != null);
      SchemaException.ensure(report != null);
      SchemaException.ensure(label != null);

      RRepDataNode result = new RRepDataNode(id, report, label);
      return result;
    }

    public virtual string getId()
    {
      return id;
    }

    public virtual ReposedReport getReport()
    {
      return report;
    }

    public virtual string getLabel()
    {
      return label;
    }

    /// <summary>
    /// Returns a copy with the new id. The report and label are shared with this node, and the copy
    /// starts with an empty hash cache.
    /// </summary>
    public virtual RRepDataNode setId(string id)
    {
      SchemaException.ensure(id != null);
      RRepDataNode result = new RRepDataNode(id, this.report, this.label);
      return result;
    }

    public virtual RRepDataNode setReport(ReposedReport report)
    {
      SchemaException.ensure(report != null);
      RRepDataNode result = new RRepDataNode(this.id, report, this.label);
      return result;
    }

    public virtual RRepDataNode setLabel(string label)
    {
      SchemaException.ensure(label != null);
      RRepDataNode result = new RRepDataNode(this.id, this.report, label);
      return result;
    }

    public override bool Equals(object obj)
    {
      bool result = obj is RRepDataNode && this.eq((RRepDataNode)obj);
      return result;
    }

    /// <summary>
    /// Returns false for null and true for the same reference without comparing fields. Otherwise
    /// id, report and label must all match, checked in that order and stopping at the first
    /// mismatch.
    /// </summary>
    public virtual bool eq(RRepDataNode obj)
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
        result = (RRepDataNode.eqId(this, obj) && RRepDataNode.eqReport(this, obj) && RRepDataNode.eqLabel(this, obj));
      }
      return result;
    }

    /// <summary>
    /// Two null ids count as equal; non-null strings are compared by value with Equals.
    /// </summary>
    private static bool eqId(RRepDataNode o1, RRepDataNode o2)
    {
      string text = o1.getId();
      string text2 = o2.getId();
      bool result;
      if (text == null)
      {
        result = (text2 == null);
      }
      else
      {
        result = (text2 != null && text.Equals(text2));
      }
      return result;
    }

    private static bool eqReport(RRepDataNode o1, RRepDataNode o2)
    {
      ReposedReport report = o1.getReport();
      ReposedReport report2 = o2.getReport();
      bool result;
      if (report == null)
      {
        result = (report2 == null);
      }
      else
      {
        result = (report2 != null && report.eq(report2));
      }
      return result;
    }

    private static bool eqLabel(RRepDataNode o1, RRepDataNode o2)
    {
      string text = o1.getLabel();
      string text2 = o2.getLabel();
      bool result;
      if (text == null)
      {
        result = (text2 == null);
      }
      else
      {
        result = (text2 != null && text.Equals(text2));
      }
      return result;
    }

    public override string ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("id=");
      stringBuffer.append(this.getId());
      stringBuffer.append(", ");
      stringBuffer.append("report=");
      stringBuffer.append(this.getReport());
      stringBuffer.append(", ");
      stringBuffer.append("label=");
      stringBuffer.append(this.getLabel());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }

    /// <summary>
    /// Computes the hash once by XORing the seed with each field's hash plus a fixed per-field
    /// offset, then caches it. A result of 0 is stored as TYPE_HASH instead, because 0 marks an
    /// empty cache and would force recomputation on every call.
    /// </summary>
    public override int GetHashCode()
    {
      int num;
      if ((num = this.hash) == 0)
      {
        num = TYPE_HASH;
        num ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469);
        num ^= (this.report.GetHashCode() + 2035981956);
        num ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.label) + -1602565212);
        this.hash = ((num != 0) ? num : TYPE_HASH);
      }
      return this.hash;
    }
  }
}
