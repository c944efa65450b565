using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
    /// <summary>
    /// Immutable record of a table's overall width, its column widths and its rows of cells. All
    /// three fields are required; setters return a modified copy.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptTableData : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Hash seed, also used whenever the computed hash is 0, because 0 means "not yet
        /// computed".
        /// </summary>
        private const int TYPE_HASH = 906733381;

        /// <summary>
        /// Cached hash, filled on the first GetHashCode call, which is why it is not readonly.
        /// </summary>
        private int hash;

        readonly private ColOptTableWidthOrPct tableWidth;

        readonly private ColOptWidthOrPctArray colWidths;

        readonly private OptDataCells cells;

        /** Private constructor. */
        private OptTableData(ColOptTableWidthOrPct tableWidth, ColOptWidthOrPctArray colWidths, OptDataCells cells)
        {
            // Each copy starts with an empty cache, as its field values may differ from the
            // source's.
            hash = 0;
            this.tableWidth = tableWidth;
            this.colWidths = colWidths;
            this.cells = cells;
        }

        /** Factory method. */

        public static OptTableData create
            (ColOptTableWidthOrPct tableWidth, ColOptWidthOrPctArray colWidths, OptDataCells cells)
        {
            // All construction passes through create or a setter, and each refuses null, so no
            // field is ever null; GetHashCode relies on that.
            SchemaException.ensure((tableWidth != null));
            SchemaException.ensure((colWidths != null));
            SchemaException.ensure((cells != null));
            return new OptTableData(tableWidth, colWidths, cells);
        }

        /** Returns the value of the 'table_width' field. */

        public virtual ColOptTableWidthOrPct getTableWidth()
        {
            ColOptTableWidthOrPct result = tableWidth;
            return result;
        }

        /** Returns the value of the 'col_widths' field. */

        public virtual ColOptWidthOrPctArray getColWidths()
        {
            ColOptWidthOrPctArray result = colWidths;
            return result;
        }

        /** Returns the value of the 'cells' field. */

        public virtual OptDataCells getCells()
        {
            OptDataCells result = cells;
            return result;
        }

        /** Returns a copy of this object with the 'table_width' field changed to
            the specified value. */

        public virtual OptTableData setTableWidth(ColOptTableWidthOrPct tableWidth)
        {
            SchemaException.ensure((tableWidth != null));
            return new OptTableData(tableWidth, colWidths, cells);
        }

        /** Returns a copy of this object with the 'col_widths' field changed to
            the specified value. */

        public virtual OptTableData setColWidths(ColOptWidthOrPctArray colWidths)
        {
            SchemaException.ensure((colWidths != null));
            return new OptTableData(tableWidth, colWidths, cells);
        }

        /** Returns a copy of this object with the 'cells' field changed to
            the specified value. */

        public virtual OptTableData setCells(OptDataCells cells)
        {
            SchemaException.ensure((cells != null));
            return new OptTableData(tableWidth, colWidths, cells);
        }

        /** Returns true iff the specified object is an OptTableData that is
            value equal, at all levels of nesting, to this object (implements
            Object.equals()). */

        public override Boolean Equals(Object obj)
        {
            return ((obj is OptTableData) && eq((OptTableData)obj));
        }

        /** Returns true iff this object is value equal, at all levels of nesting,
            to the specified object. */

        public virtual bool eq(
            OptTableData obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Fields are compared in this order, and evaluation stops at the first mismatch.
            return
                eqTableWidth(this, obj) &&
                eqColWidths(this, obj) &&
                eqCells(this, obj);
        }

        /** Utility. */

        private static bool eqTableWidth(
            OptTableData o1, OptTableData o2)
        {
            ColOptTableWidthOrPct f1 = o1.getTableWidth();
            ColOptTableWidthOrPct f2 = o2.getTableWidth();
            // The null branches allow for a null field even though construction never stores one;
            // two nulls count as equal.
            return
                (f1 == null)
                ? (f2 == null)
                : (f2 != null && f1.eq(f2));
        }

        /** Utility. */

        private static bool eqColWidths(
            OptTableData o1, OptTableData o2)
        {
            ColOptWidthOrPctArray f1 = o1.getColWidths();
            ColOptWidthOrPctArray f2 = o2.getColWidths();
            return
                (f1 == null)
                ? (f2 == null)
                : (f2 != null && f1.eq(f2));
        }

        /** Utility. */

        private static bool eqCells(
            OptTableData o1, OptTableData o2)
        {
            OptDataCells f1 = o1.getCells();
            OptDataCells f2 = o2.getCells();
            return
                (f1 == null)
                ? (f2 == null)
                : (f2 != null && f1.eq(f2));
        }

        /** Returns string representation for debugging only; exact output
            format is unspecified. */

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();

            buf.Append("{");

            buf.Append("tableWidth=");
            buf.Append(getTableWidth());
            buf.Append(", ");

            buf.Append("colWidths=");
            buf.Append(getColWidths());
            buf.Append(", ");

            buf.Append("cells=");
            buf.Append(getCells());

            buf.Append("}");

            return buf.ToString();
        }

        /** Returns hashcode for this object, which has the same value as that
            returned by hashcode for any object eq to this object. (This
            implements Object.hashcode().) */

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field hash is shifted by its own offset before the XOR, so identical field
                // hashes do not cancel out.
                h
                    = h ^
                        ((tableWidth.GetHashCode()) + 688346088);
                h
                    = h ^
                        ((colWidths.GetHashCode()) + 2049723837);
                h
                    = h ^
                        ((cells.GetHashCode()) + -1610747903);
                // A zero result is replaced by TYPE_HASH so the cache does not look empty and get
                // recomputed on each call. The remap is deterministic, so objects that are eq
                // still hash the same.
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }

    }

}
