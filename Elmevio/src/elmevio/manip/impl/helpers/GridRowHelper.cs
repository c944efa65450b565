/*
 * Orders grid row positions (RSIterRow) and row edges (RSIterEdge) by mapping each to an integer
 * rank with asInt and comparing the ranks. Rows rank header 0, page header 1, detail 2, page
 * footer 3 and footer 4. Edges swap the last two, so there the footer ranks before the page
 * footer. Any other kind throws inconsistentSchema. tryGetNext and tryGetPrev step through the row
 * order one position at a time.
 */
using elmevio.manip.impl.err;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.helpers {
    public class GridRowHelper {
        public static bool isEqual(RSIterRow row1, RSIterRow row2) {
            return asInt(row1) == asInt(row2);
        }
        public static bool isAfter(RSIterRow row1, RSIterRow row2) {
            return asInt(row1) > asInt(row2);
        }
        public static bool isBefore(RSIterRow row1, RSIterRow row2) {
            return asInt(row1) < asInt(row2);
        }
        /// <summary>
        /// Defined as the negation of isBefore, so it is true when row ranks at or after row1.
        /// </summary>
        public static bool isAfterOrEqual(RSIterRow row, RSIterRow row1) {
            bool before = isBefore(row, row1);
            return !before;
        }
        public static bool isBeforeOrEqual(RSIterRow row, RSIterRow row1) {
            bool after = isAfter(row, row1);
            return !after;
        }
        /// <summary>
        /// Inclusive at both ends, e.g. detail (2) between header (0) and page footer (3) is true.
        /// Bounds given in descending order always give false.
        /// </summary>
        public static bool isBetweenOrEqual(RSIterRow what, RSIterRow row1, RSIterRow row2) {
            bool result = asInt(what) >= asInt(row1) && asInt(what) <= asInt(row2);
            return result;
        }
        /// <summary>
        /// Exclusive, so adjacent bounds such as header and page header leave nothing in between.
        /// </summary>
        public static bool isBetween(RSIterRow what, RSIterRow row1, RSIterRow row2) {
            bool result = asInt(what) > asInt(row1) && asInt(what) < asInt(row2);
            return result;
        }
        /// <summary>
        /// Edge comparisons use the edge ranks, in which the footer (3) comes before the page
        /// footer (4).
        /// </summary>
        public static bool isEqual(RSIterEdge row1, RSIterEdge row2) {
            return asInt(row1) == asInt(row2);
        }
        public static bool isAfter(RSIterEdge row1, RSIterEdge row2) {
            return asInt(row1) > asInt(row2);
        }
        public static bool isBefore(RSIterEdge row1, RSIterEdge row2) {
            return asInt(row1) < asInt(row2);
        }
        public static bool isAfterOrEqual(RSIterEdge row, RSIterEdge row1) {
            bool before = isBefore(row, row1);
            return !before;
        }
        public static bool isBeforeOrEqual(RSIterEdge row, RSIterEdge row1) {
            bool after = isAfter(row, row1);
            return !after;
        }
        public static bool isBetweenOrEqual(RSIterEdge what, RSIterEdge row1, RSIterEdge row2) {
            bool result = asInt(what) >= asInt(row1) && asInt(what) <= asInt(row2);
            return result;
        }
        public static bool isBetween(RSIterEdge what, RSIterEdge row1, RSIterEdge row2) {
            bool result = asInt(what) > asInt(row1) && asInt(what) < asInt(row2);
            return result;
        }
        /// <summary>
        /// Follows the row ranks upward. A footer has no next row and gives null, as does any
        /// unrecognised kind, which is not thrown here.
        /// </summary>
        public static RSIterRow tryGetNext(RSIterRow row) {
            if (row.isHeader()) {
                return RSIterRow.createPageHeader();
            }
            else if (row.isPageHeader()) {
                return RSIterRow.createDetail();
            }
            else if (row.isDetail()) {
                return RSIterRow.createPageFooter();
            }
            else if (row.isPageFooter()) {
                return RSIterRow.createFooter();
            }
            else {
                return null;
            }
        }
        /// <summary>
        /// Mirror of tryGetNext. A header, or any unrecognised kind, gives null.
        /// </summary>
        public static RSIterRow tryGetPrev(RSIterRow row) {
            if (row.isPageHeader()) {
                return RSIterRow.createHeader();
            }
            else if (row.isDetail()) {
                return RSIterRow.createPageHeader();
            }
            else if (row.isPageFooter()) {
                return RSIterRow.createDetail();
            }
            else if (row.isFooter()) {
                return RSIterRow.createPageFooter();
            }
            else {
                return null;
            }
        }
        public static int asInt(RSIterRow row) {
            if (row.isHeader()) {
                return 0;
            }
            else if (row.isPageHeader()) {
                return 1;
            }
            else if (row.isDetail()) {
                return 2;
            }
            else if (row.isPageFooter()) {
                return 3;
            }
            else if (row.isFooter()) {
                return 4;
            }
            else { throw ManipErrors.inconsistentSchema(); }
        }
        /// <summary>
        /// Unlike the row ranking, the footer is 3 and the page footer is 4.
        /// </summary>
        public static int asInt(RSIterEdge row) {
            if (row.isHeader()) {
                return 0;
            }
            else if (row.isPageHeader()) {
                return 1;
            }
            else if (row.isDetail()) {
                return 2;
            }
            else if (row.isFooter()) {
                return 3;
            }
            else if (row.isPageFooter()) {
                return 4;
            }
            else { throw ManipErrors.inconsistentSchema(); }
        }
    }
}
