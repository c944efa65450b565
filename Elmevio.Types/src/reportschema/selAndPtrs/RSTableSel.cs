/*
 * Immutable selection inside one table: the table's content element pointer plus begin and end
 * RSTableSelPtr values that mark the two ends of the selected range. create and each set method
 * require all three parts to be non-null. Each set method returns a new instance and leaves the
 * receiver unchanged. Equality delegates to each part's eq method. The hash mixes the parts'
 * hashes once and caches the result in a mutable field, which stays valid because the parts are
 * readonly. RSSel wraps an instance of this type as its table variant.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema.document;

namespace elmevio.reportschema.selAndPtrs{
  [Serializable]
  public class RSTableSel: ImmObject
  {
    private static readonly int TYPE_HASH = 540109581;
    /// <summary>
    /// Not readonly because GetHashCode fills it on the first call; zero means not yet computed.
    /// </summary>
    private int hash;
    readonly private RSContentElemPtr tablePtr;
    readonly private RSTableSelPtr begin;
    readonly private RSTableSelPtr end;

    ///////////////////////
    //implementace
    ///////////////////////

    // konstrukcni metoda pro storu
    private RSTableSel(RSContentElemPtr tablePtr, RSTableSelPtr begin, RSTableSelPtr end): base()
    {
      hash = 0;
      this.tablePtr = tablePtr;
      this.begin = begin;
      this.end = end;
    }

    ///////////////////////
    // konstrukce pro storu
    ///////////////////////

    public static RSTableSel create(RSContentElemPtr tablePtr, RSTableSelPtr begin, RSTableSelPtr end)
    {
      // All three checks run before the constructor, so a failing argument stops creation before
      // any selection object exists.
      SchemaException.ensure(tablePtr != null);
      SchemaException.ensure(begin != null);
      SchemaException.ensure(end != null);

      RSTableSel result = new RSTableSel(tablePtr, begin, end);
      return result;
    }

    ///////////////////////
    // rozhrani
    ///////////////////////

    public virtual RSContentElemPtr getTablePtr()
    {
      RSContentElemPtr result = tablePtr;
      return result;
    }

    public virtual RSTableSelPtr getBegin()
    {
      RSTableSelPtr result = begin;
      return result;
    }

    public virtual RSTableSelPtr getEnd()
    {
      RSTableSelPtr result = end;
      return result;
    }

    // set pro RS stromy
    public virtual RSTableSel setTablePtr(RSContentElemPtr tablePtr)
    {
      SchemaException.ensure(tablePtr != null);

      RSTableSel result = new RSTableSel(tablePtr, begin, end);
      return result;
    }

    // set pro RS stromy
    public virtual RSTableSel setBegin(RSTableSelPtr begin)
    {
      SchemaException.ensure(begin != null);

      // For example, setBegin(p) on a selection running from q to r yields a selection from p to r
      // on the same table, while the original still runs from q to r.
      RSTableSel result = new RSTableSel(tablePtr, begin, end);
      return result;
    }

    // set pro RS stromy
    public virtual RSTableSel setEnd(RSTableSelPtr end)
    {
      SchemaException.ensure(end != null);

      RSTableSel result = new RSTableSel(tablePtr, begin, end);
      return result;
    }

    public override bool Equals(Object obj)
    {
      bool result = obj is RSTableSel && eq((RSTableSel)obj);
      return result;
    }

    public virtual bool eq(RSTableSel obj)
    {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // Evaluated left to right with short-circuiting, so begin and end are compared only once the
      // table pointers match.
      if (eqTablePtr(this, obj) && eqBegin(this, obj) && eqEnd(this, obj)) {
        return true;
      }
      return false;
    }

    private static bool eqTablePtr(RSTableSel o1, RSTableSel o2)
    {
      RSContentElemPtr l = o1.getTablePtr();
      RSContentElemPtr r = o2.getTablePtr();
      bool result = l == null ? r == null : l.eq(r);
      return result;
    }

    private static bool eqBegin(RSTableSel o1, RSTableSel o2)
    {
      RSTableSelPtr l = o1.getBegin();
      RSTableSelPtr r = o2.getBegin();
      bool result = l == null ? r == null : l.eq(r);
      return result;
    }

    private static bool eqEnd(RSTableSel o1, RSTableSel o2)
    {
      RSTableSelPtr l = o1.getEnd();
      RSTableSelPtr r = o2.getEnd();
      bool result = l == null ? r == null : l.eq(r);
      return result;
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("{");
      sb.Append("tablePtr=");
      sb.Append(getTablePtr());
      sb.Append(", ");
      sb.Append("begin=");
      sb.Append(getBegin());
      sb.Append(", ");
      sb.Append("end=");
      sb.Append(getEnd());
      sb.Append("}");
      string result = sb.ToString();
      return result;
    }

    public override int GetHashCode()
    {
      if (hash == 0) {
        int h = RSTableSel.TYPE_HASH;
        h ^= tablePtr.GetHashCode() + 1900149136;
        // Each part is offset by its own constant before the XOR, so a begin and end with equal
        // hashes do not simply cancel each other out.
        h ^= begin.GetHashCode() + -1611676327;
        h ^= end.GetHashCode() + 1227374987;
        // A zero total would read as an empty cache, so TYPE_HASH is stored instead.
        if (h == 0) {
          hash = RSTableSel.TYPE_HASH;
        }
        else {
          hash = h;
        }
      }
      int result = hash;
      return result;
    }
  }
}
