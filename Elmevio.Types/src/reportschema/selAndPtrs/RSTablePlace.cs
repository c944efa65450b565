/*
 * Immutable address of one table cell, made of a pointer to the table's content element plus
 * column and row indices. Both create and setTablePtr reject a null pointer, so every instance
 * carries one; GetHashCode relies on this when it hashes tablePtr without a null check. Equality
 * compares the pointer through its eq method and the two indices by value. The hash is computed on
 * first use and cached.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema.document;

namespace elmevio.reportschema.selAndPtrs{
  [Serializable]
  public class RSTablePlace: ImmObject
  {
    private static readonly int TYPE_HASH = -648304902;
    private int hash;
    readonly private RSContentElemPtr tablePtr;
    readonly private int col;
    readonly private int row;

    ///////////////////////
    //implementace
    ///////////////////////

    // konstrukcni metoda pro storu
    private RSTablePlace(RSContentElemPtr tablePtr, int col, int row): base()
    {
      hash = 0;
      this.tablePtr = tablePtr;
      this.col = col;
      this.row = row;
    }

    ///////////////////////
    // konstrukce pro storu
    ///////////////////////

    public static RSTablePlace create(RSContentElemPtr tablePtr, int col, int row)
    {
      // Parameter order is table, column, row, the reverse of RSTableEdge.create's row-then-column
      // order, so swapped integer arguments still compile without complaint.
      SchemaException.ensure(tablePtr != null);
      SchemaException.ensure(true);
      SchemaException.ensure(true);

      RSTablePlace result = new RSTablePlace(tablePtr, col, row);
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

    public virtual int getCol()
    {
      int result = col;
      return result;
    }

    public virtual int getRow()
    {
      int result = row;
      return result;
    }

    public virtual RSTablePlace setTablePtr(RSContentElemPtr tablePtr)
    {
      // Keeps the non-null invariant that create sets up, which GetHashCode depends on when it
      // dereferences tablePtr.
      SchemaException.ensure(tablePtr != null);

      RSTablePlace result = new RSTablePlace(tablePtr, col, row);
      return result;
    }

    public virtual RSTablePlace setCol(int col)
    {
      SchemaException.ensure(true);

      // Only the column changes: setCol(3) on a place at column 1, row 4 returns a new place at
      // column 3, row 4 on the same table.
      RSTablePlace result = new RSTablePlace(tablePtr, col, row);
      return result;
    }

    public virtual RSTablePlace setRow(int row)
    {
      SchemaException.ensure(true);

      RSTablePlace result = new RSTablePlace(tablePtr, col, row);
      return result;
    }

    public override bool Equals(Object obj)
    {
      bool result = obj is RSTablePlace && eq((RSTablePlace)obj);
      return result;
    }

    public virtual bool eq(RSTablePlace obj)
    {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      if (eqTablePtr(this, obj) && eqCol(this, obj) && eqRow(this, obj)) {
        return true;
      }
      return false;
    }

    private static bool eqTablePtr(RSTablePlace o1, RSTablePlace o2)
    {
      RSContentElemPtr l = o1.getTablePtr();
      RSContentElemPtr r = o2.getTablePtr();
      // A non-null left pointer delegates to RSContentElemPtr.eq; instances built through create
      // never take the null branch.
      bool result = l == null ? r == null : l.eq(r);
      return result;
    }

    private static bool eqCol(RSTablePlace o1, RSTablePlace o2)
    {
      int l = o1.getCol();
      int r = o2.getCol();
      bool result = l == r;
      return result;
    }

    private static bool eqRow(RSTablePlace o1, RSTablePlace o2)
    {
      int l = o1.getRow();
      int r = o2.getRow();
      bool result = l == r;
      return result;
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("{");
      sb.Append("tablePtr=");
      // The pointer is rendered through its own ToString, giving text of the form
      // {tablePtr=<pointer>, col=1, row=4} for column 1, row 4.
      sb.Append(getTablePtr());
      sb.Append(", ");
      sb.Append("col=");
      sb.Append(getCol());
      sb.Append(", ");
      sb.Append("row=");
      sb.Append(getRow());
      sb.Append("}");
      string result = sb.ToString();
      return result;
    }

    public override int GetHashCode()
    {
      if (hash == 0) {
        int h = RSTablePlace.TYPE_HASH;
        h ^= tablePtr.GetHashCode() + 1900149136;
        h ^= col + 1227373104;
        h ^= row + 1227387530;
        // Zero marks the cache as empty, so a zero result is replaced by TYPE_HASH to stop it
        // being recomputed on each call.
        if (h == 0) {
          hash = RSTablePlace.TYPE_HASH;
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
