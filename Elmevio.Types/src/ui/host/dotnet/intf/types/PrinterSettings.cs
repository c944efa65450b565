/*
 * Holds one immutable set of print options: a required job name plus an optional device name, page
 * range, duplex flag, copy count and copy-sorting flag, each optional one null when not given.
 * Instances come only from create, and each set method builds a new instance through the private
 * constructor with one field swapped, so a value never changes once made. Equality compares the
 * seven fields one by one, and GetHashCode mixes the same seven fields and caches the result, so
 * equal instances always hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.host.dotnet.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrinterSettings : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash mix, and also the value stored whenever the mix comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 64546365;

    /// <summary>
    /// Cached hash, 0 until GetHashCode first runs; it is the only field written after
    /// construction, and rewriting it gives the same value because every input is readonly.
    /// </summary>
    private int hash;

    /// <summary>
    /// Never null: create and setJob pass job != null to SchemaException.ensure, and every other
    /// setter copies the current job unchanged.
    /// </summary>
    private readonly string job;

    private readonly string deviceName;

    /// <summary>
    /// The page, duplex and copy fields are boxed so that null can mean not set; nothing checks
    /// that the from page is at most the to page or bounds the copy count.
    /// </summary>
    private readonly java.lang.Long printFromPage;

    private readonly java.lang.Long printToPage;

    private readonly java.lang.Boolean duplex;

    private readonly java.lang.Long copies;

    private readonly java.lang.Boolean sortCopies;

    /// <summary>
    /// Stores the arguments as given; being private, it is reached only through create or a setter,
    /// which is where the job check lives.
    /// </summary>
    private PrinterSettings(string job, string deviceName, java.lang.Long printFromPage, java.lang.Long printToPage, java.lang.Boolean duplex, java.lang.Long copies, java.lang.Boolean sortCopies) {
      hash = 0;
      this.job = job;
      this.deviceName = deviceName;
      this.printFromPage = printFromPage;
      this.printToPage = printToPage;
      this.duplex = duplex;
      this.copies = copies;
      this.sortCopies = sortCopies;
    }

    /// <summary>
    /// Only job is checked; every OrNull argument may be null and is stored as is.
    /// </summary>
    public static elmevio.ui.host.dotnet.intf.types.PrinterSettings create(string job, string deviceNameOrNull, java.lang.Long printFromPageOrNull, java.lang.Long printToPageOrNull, java.lang.Boolean duplexOrNull, java.lang.Long copiesOrNull, java.lang.Boolean sortCopiesOrNull) {
      schema.runtime.err.SchemaException.ensure(job != null);
      return new PrinterSettings(job, deviceNameOrNull, printFromPageOrNull, printToPageOrNull, duplexOrNull, copiesOrNull, sortCopiesOrNull);
    }

    public virtual string getJob() {
      return job;
    }

    /// <summary>
    /// Each tryGet method returns null when that option was never set or was cleared.
    /// </summary>
    public virtual string tryGetDeviceName() {
      return deviceName;
    }

    public virtual java.lang.Long tryGetPrintFromPage() {
      return printFromPage;
    }

    public virtual java.lang.Long tryGetPrintToPage() {
      return printToPage;
    }

    public virtual java.lang.Boolean tryGetDuplex() {
      return duplex;
    }

    public virtual java.lang.Long tryGetCopies() {
      return copies;
    }

    public virtual java.lang.Boolean tryGetSortCopies() {
      return sortCopies;
    }

    public virtual elmevio.ui.host.dotnet.intf.types.PrinterSettings setJob(string job) {
      schema.runtime.err.SchemaException.ensure(job != null);
      return new PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copies, sortCopies);
    }

    /// <summary>
    /// Every setter except setJob accepts null to clear its field, for example s.setCopies(null)
    /// returns a copy of s with copies unset while s keeps its old count.
    /// </summary>
    public virtual elmevio.ui.host.dotnet.intf.types.PrinterSettings setDeviceName(string deviceNameOrNull) {
      return new PrinterSettings(job, deviceNameOrNull, printFromPage, printToPage, duplex, copies, sortCopies);
    }

    public virtual elmevio.ui.host.dotnet.intf.types.PrinterSettings setPrintFromPage(java.lang.Long printFromPageOrNull) {
      return new PrinterSettings(job, deviceName, printFromPageOrNull, printToPage, duplex, copies, sortCopies);
    }

    public virtual elmevio.ui.host.dotnet.intf.types.PrinterSettings setPrintToPage(java.lang.Long printToPageOrNull) {
      return new PrinterSettings(job, deviceName, printFromPage, printToPageOrNull, duplex, copies, sortCopies);
    }

    public virtual elmevio.ui.host.dotnet.intf.types.PrinterSettings setDuplex(java.lang.Boolean duplexOrNull) {
      return new PrinterSettings(job, deviceName, printFromPage, printToPage, duplexOrNull, copies, sortCopies);
    }

    public virtual elmevio.ui.host.dotnet.intf.types.PrinterSettings setCopies(java.lang.Long copiesOrNull) {
      return new PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copiesOrNull, sortCopies);
    }

    public virtual elmevio.ui.host.dotnet.intf.types.PrinterSettings setSortCopies(java.lang.Boolean sortCopiesOrNull) {
      return new PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copies, sortCopiesOrNull);
    }

    public override bool Equals(object obj) {
      return obj is PrinterSettings && eq((PrinterSettings) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true at once; otherwise all seven fields must
    /// match, checked in declaration order and stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(PrinterSettings obj) {
      if (obj == null) {
        return false;
      }
      // Casting both sides to object makes this a plain reference comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqJob(this, obj) && eqDeviceName(this, obj) && eqPrintFromPage(this, obj) && eqPrintToPage(this, obj) && eqDuplex(this, obj) && eqCopies(this, obj) && eqSortCopies(this, obj);
    }

    /// <summary>
    /// Null matches only null, and two strings match when StringImpl.equals reports them equal; the
    /// other eq helpers follow the same pattern, using Equals on the boxed values.
    /// </summary>
    private static bool eqJob(elmevio.ui.host.dotnet.intf.types.PrinterSettings o1, elmevio.ui.host.dotnet.intf.types.PrinterSettings o2) {
      string job1 = o1.getJob();
      string job2 = o2.getJob();
      if (job1 == null) {
        return job2 == null;
      }
      return job2 != null && com.ms.vjsharp.lang.StringImpl.equals(job1, (object) job2);
    }

    private static bool eqDeviceName(elmevio.ui.host.dotnet.intf.types.PrinterSettings o1, elmevio.ui.host.dotnet.intf.types.PrinterSettings o2) {
      string deviceName1 = o1.tryGetDeviceName();
      string deviceName2 = o2.tryGetDeviceName();
      if (deviceName1 == null) {
        return deviceName2 == null;
      }
      return deviceName2 != null && com.ms.vjsharp.lang.StringImpl.equals(deviceName1, (object) deviceName2);
    }

    private static bool eqPrintFromPage(elmevio.ui.host.dotnet.intf.types.PrinterSettings o1, elmevio.ui.host.dotnet.intf.types.PrinterSettings o2) {
      java.lang.Long printFromPage1 = o1.tryGetPrintFromPage();
      java.lang.Long printFromPage2 = o2.tryGetPrintFromPage();
      if (printFromPage1 == null) {
        return printFromPage2 == null;
      }
      return printFromPage2 != null && printFromPage1.Equals((object) printFromPage2);
    }

    private static bool eqPrintToPage(elmevio.ui.host.dotnet.intf.types.PrinterSettings o1, elmevio.ui.host.dotnet.intf.types.PrinterSettings o2) {
      java.lang.Long printToPage1 = o1.tryGetPrintToPage();
      java.lang.Long printToPage2 = o2.tryGetPrintToPage();
      if (printToPage1 == null) {
        return printToPage2 == null;
      }
      return printToPage2 != null && printToPage1.Equals((object) printToPage2);
    }

    private static bool eqDuplex(elmevio.ui.host.dotnet.intf.types.PrinterSettings o1, elmevio.ui.host.dotnet.intf.types.PrinterSettings o2) {
      java.lang.Boolean duplex1 = o1.tryGetDuplex();
      java.lang.Boolean duplex2 = o2.tryGetDuplex();
      if (duplex1 == null) {
        return duplex2 == null;
      }
      return duplex2 != null && duplex1.Equals((object) duplex2);
    }

    private static bool eqCopies(elmevio.ui.host.dotnet.intf.types.PrinterSettings o1, elmevio.ui.host.dotnet.intf.types.PrinterSettings o2) {
      java.lang.Long copies1 = o1.tryGetCopies();
      java.lang.Long copies2 = o2.tryGetCopies();
      if (copies1 == null) {
        return copies2 == null;
      }
      return copies2 != null && copies1.Equals((object) copies2);
    }

    private static bool eqSortCopies(elmevio.ui.host.dotnet.intf.types.PrinterSettings o1, elmevio.ui.host.dotnet.intf.types.PrinterSettings o2) {
      java.lang.Boolean sortCopies1 = o1.tryGetSortCopies();
      java.lang.Boolean sortCopies2 = o2.tryGetSortCopies();
      if (sortCopies1 == null) {
        return sortCopies2 == null;
      }
      return sortCopies2 != null && sortCopies1.Equals((object) sortCopies2);
    }

    /// <summary>
    /// Lists all seven fields in declaration order, for example {job=Invoice, deviceName=null,
    /// printFromPage=1, ...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("job=");
      buffer.append(getJob());
      buffer.append(", ");
      buffer.append("deviceName=");
      buffer.append(tryGetDeviceName());
      buffer.append(", ");
      buffer.append("printFromPage=");
      buffer.append((object) tryGetPrintFromPage());
      buffer.append(", ");
      buffer.append("printToPage=");
      buffer.append((object) tryGetPrintToPage());
      buffer.append(", ");
      buffer.append("duplex=");
      buffer.append((object) tryGetDuplex());
      buffer.append(", ");
      buffer.append("copies=");
      buffer.append((object) tryGetCopies());
      buffer.append(", ");
      buffer.append("sortCopies=");
      buffer.append((object) tryGetSortCopies());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached; 0 in hash means not yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // job is hashed without a null test because create and setJob guarantee it is set.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(job) + 1227379821;
        // An unset field adds only its offset, so null and a value whose own hash is 0 add the
        // same term; equal instances still always get equal hashes.
        h ^= deviceName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(deviceName) + -1313467567 : -1313467567;
        h ^= printFromPage != null ? printFromPage.GetHashCode() + 131121110 : 131121110;
        h ^= printToPage != null ? printToPage.GetHashCode() + -813932185 : -813932185;
        h ^= duplex != null ? duplex.GetHashCode() + 1649946896 : 1649946896;
        h ^= copies != null ? copies.GetHashCode() + 1615773731 : 1615773731;
        h ^= sortCopies != null ? sortCopies.GetHashCode() + 1024543585 : 1024543585;
        // A mix of 0 would look uncomputed and be redone on every call, so TYPE_HASH is stored in
        // its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
