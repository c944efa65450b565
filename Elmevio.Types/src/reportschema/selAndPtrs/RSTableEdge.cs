/*
 * Immutable value pairing a row index with a column index, with field-wise equality and a hash
 * that is computed once and cached. Instances come from create, and setRow or setCol return a new
 * instance instead of changing the current one. Because nothing changes after construction, an
 * edge can be shared freely and used as a dictionary key.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.reportschema.selAndPtrs{
  [Serializable]
  public class RSTableEdge: ImmObject
  {
    private static readonly int TYPE_HASH = -436890262;
    /// <summary>
    /// Lazily filled hash cache, where zero means not yet computed; this is why GetHashCode never
    /// stores zero.
    /// </summary>
    private int hash;
    readonly private int row;
    readonly private int col;

    ///////////////////////
    //implementace
    ///////////////////////

    // konstrukcni metoda pro storu
    private RSTableEdge(int row, int col): base()
    {
      hash = 0;
      this.row = row;
      this.col = col;
    }

    ///////////////////////
    // konstrukce pro storu
    ///////////////////////

    public static RSTableEdge create(int row, int col)
    {
      SchemaException.ensure(true);
      SchemaException.ensure(true);

      // No bound is placed on row or col, so negative values are accepted.
      RSTableEdge result = new RSTableEdge(row, col);
      return result;
    }

    ///////////////////////
    // rozhrani
    ///////////////////////

    public virtual int getRow()
    {
      int result = row;
      return result;
    }

    public virtual int getCol()
    {
      int result = col;
      return result;
    }

    public virtual RSTableEdge setRow(int row)
    {
      SchemaException.ensure(true);

      // Copies col unchanged: an edge {row=2, col=5} after setRow(7) yields a new {row=7, col=5},
      // and the original still reads row 2.
      RSTableEdge result = new RSTableEdge(row, col);
      return result;
    }

    public virtual RSTableEdge setCol(int col)
    {
      SchemaException.ensure(true);

      RSTableEdge result = new RSTableEdge(row, col);
      return result;
    }

    public override bool Equals(Object obj)
    {
      bool result = obj is RSTableEdge && eq((RSTableEdge)obj);
      return result;
    }

    public virtual bool eq(RSTableEdge obj)
    {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // Both coordinates must match, while the cached hash field takes no part in the comparison.
      if (eqRow(this, obj) && eqCol(this, obj)) {
        return true;
      }
      return false;
    }

    private static bool eqRow(RSTableEdge o1, RSTableEdge o2)
    {
      int l = o1.getRow();
      int r = o2.getRow();
      bool result = l == r;
      return result;
    }

    private static bool eqCol(RSTableEdge o1, RSTableEdge o2)
    {
      int l = o1.getCol();
      int r = o2.getCol();
      bool result = l == r;
      return result;
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("{");
      sb.Append("row=");
      sb.Append(getRow());
      sb.Append(", ");
      sb.Append("col=");
      sb.Append(getCol());
      sb.Append("}");
      string result = sb.ToString();
      return result;
    }

    public override int GetHashCode()
    {
      if (hash == 0) {
        int h = RSTableEdge.TYPE_HASH;
        h ^= row + 1227387530;
        h ^= col + 1227373104;
        // A combined value of zero would look like an empty cache and be recomputed on every call,
        // so TYPE_HASH is stored instead.
        if (h == 0) {
          hash = RSTableEdge.TYPE_HASH;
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
