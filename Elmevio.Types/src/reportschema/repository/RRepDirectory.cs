/*
 * Represents one immutable directory in a report repository tree. It holds an id, a label, an
 * RRepDataNodes list of the reports directly inside it, and an RRepDirectories list of child
 * directories, each of which is another RRepDirectory. create and the set methods check that their
 * argument is non-null and return a fresh object that shares the untouched fields with the
 * original. Equality descends into both lists, so comparing two directories compares their
 * subtrees. The hash code is derived from all four fields and cached after the first call.
 */
using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;

using StringBuffer = java.lang.StringBuffer;

namespace elmevio.reportschema.repository
{
  public class RRepDirectory : ImmObject
  {
    /// <summary>
    /// Hash seed, also stored as the fallback when the computed hash comes out as zero.
    /// </summary>
    private const  int TYPE_HASH = -1186115646;

    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed.
    /// </summary>
    private        int hash;
    private readonly string id;
    private readonly RRepDataNodes reports;
    private readonly RRepDirectories subDirs;
    private readonly string label;

    private RRepDirectory(string id, RRepDataNodes reports, RRepDirectories subDirs, string label)
    {
      hash = 0;
      this.id = id;
      this.reports = reports;
      this.subDirs = subDirs;
      this.label = label;
    }

    /// <summary>
    /// All four arguments must be non-null, so a directory with no reports or children takes
    /// RRepDataNodes.EMPTY and RRepDirectories.EMPTY rather than null.
    /// </summary>
    public static RRepDirectory create(string id, RRepDataNodes reports, RRepDirectories subDirs, string label)
    {
      SchemaException.ensure(id != null);
      SchemaException.ensure(reports != null);
      SchemaException.ensure(subDirs != null);
      SchemaException.ensure(label != null);

      RRepDirectory result = new RRepDirectory(id, reports, subDirs, label);
      return result;
    }

    public virtual string getId()
    {
      return id;
    }

    public virtual RRepDataNodes getReports()
    {
      return reports;
    }

    public virtual RRepDirectories getSubDirs()
    {
      return subDirs;
    }

    public virtual string getLabel()
    {
      return label;
    }

    public virtual RRepDirectory setId(string id)
    {
      SchemaException.ensure(id != null);
      RRepDirectory result = new RRepDirectory(id, this.reports, this.subDirs, this.label);
      return result;
    }

    /// <summary>
    /// Returns a copy holding the new reports list while the old directory keeps its own. A caller
    /// adding a report must store the returned directory, and any parent must be rebuilt with
    /// setSubDirs to hold it.
    /// </summary>
    public virtual RRepDirectory setReports(RRepDataNodes reports)
    {
      SchemaException.ensure(reports != null);
      RRepDirectory result = new RRepDirectory(this.id, reports, this.subDirs, this.label);
      return result;
    }

    public virtual RRepDirectory setSubDirs(RRepDirectories subDirs)
    {
      SchemaException.ensure(subDirs != null);
      RRepDirectory result = new RRepDirectory(this.id, this.reports, subDirs, this.label);
      return result;
    }

    public virtual RRepDirectory setLabel(string label)
    {
      SchemaException.ensure(label != null);
      RRepDirectory result = new RRepDirectory(this.id, this.reports, this.subDirs, label);
      return result;
    }

    public override bool Equals(object obj)
    {
      bool result = obj is RRepDirectory && this.eq((RRepDirectory)obj);
      return result;
    }

    /// <summary>
    /// Null gives false and the same reference gives true at once. Otherwise id, reports, subDirs
    /// and label must all match, checked in that order and stopping at the first difference, so a
    /// differing id skips comparing the lists.
    /// </summary>
    public virtual bool eq(RRepDirectory obj)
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
        result = (RRepDirectory.eqId(this, obj) && RRepDirectory.eqReports(this, obj) && RRepDirectory.eqSubDirs(this, obj) && RRepDirectory.eqLabel(this, obj));
      }
      return result;
    }

    private static bool eqId(RRepDirectory o1, RRepDirectory o2)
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

    /// <summary>
    /// Delegates to RRepDataNodes.eq, which compares the backing arrays; two null lists would count
    /// as equal.
    /// </summary>
    private static bool eqReports(RRepDirectory o1, RRepDirectory o2)
    {
      RRepDataNodes rreps = o1.getReports();
      RRepDataNodes rreps2 = o2.getReports();
      bool result;
      if (rreps == null)
      {
        result = (rreps2 == null);
      }
      else
      {
        result = (rreps2 != null && rreps.eq(rreps2));
      }
      return result;
    }

    /// <summary>
    /// Same null rule as eqReports, applied to the child directory lists through
    /// RRepDirectories.eq.
    /// </summary>
    private static bool eqSubDirs(RRepDirectory o1, RRepDirectory o2)
    {
      RRepDirectories subDirs = o1.getSubDirs();
      RRepDirectories subDirs2 = o2.getSubDirs();
      bool result;
      if (subDirs == null)
      {
        result = (subDirs2 == null);
      }
      else
      {
        result = (subDirs2 != null && subDirs.eq(subDirs2));
      }
      return result;
    }

    private static bool eqLabel(RRepDirectory o1, RRepDirectory o2)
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
      stringBuffer.append("reports=");
      stringBuffer.append(this.getReports());
      stringBuffer.append(", ");
      stringBuffer.append("subDirs=");
      stringBuffer.append(this.getSubDirs());
      stringBuffer.append(", ");
      stringBuffer.append("label=");
      stringBuffer.append(this.getLabel());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }

    /// <summary>
    /// XORs the seed with each field's hash plus a fixed per-field offset; the two lists contribute
    /// their ObjectArray hashes. A total of 0 is replaced by TYPE_HASH, so the cache reads as
    /// filled on the next call.
    /// </summary>
    public override int GetHashCode()
    {
      int num;
      if ((num = this.hash) == 0)
      {
        num = TYPE_HASH;
        num ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469);
        num ^= (this.reports.GetHashCode() + -1309068689);
        num ^= (this.subDirs.GetHashCode() + 22282390);
        num ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.label) + -1602565212);
        this.hash = ((num != 0) ? num : TYPE_HASH);
      }
      return this.hash;
    }
  }
}
