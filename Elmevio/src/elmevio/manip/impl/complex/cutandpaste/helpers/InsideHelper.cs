/// 
/// Represents a insideHelper object.
/// 

namespace elmevio.manip.impl.complex.cutandpaste.helpers
{
    /// <summary>
    /// Index comparisons used by the inside checkers. All of them work on plain integers.
    /// </summary>
    public class InsideHelper
    {
        /// 
        /// Method returns true if pos is inside both posBeg and posEnd, false otherwise.
        /// 
        public static bool isInsidePos(int pos, int begPos, int endPos)
        {
            bool result;
            // Both bounds are inclusive, so pos == begPos and pos == endPos count as inside.
            if (pos < begPos || pos > endPos)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// 
        /// Method returns true, if col is the beginning column (begCol) and row is after the beginning row (begRow), false otherwise.
        /// 
        public static bool isOnBeginPos(int col, int begCol, int row, int begRow)
        {
            bool result;
            // True only on begCol and strictly below begRow; the begin row itself gives false.
            if (col != begCol || row <= begRow)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// 
        /// Method returns true if pos is inside begEndPos, false otherwise.
        /// Begin depends on the checker begin or end.
        /// 
        public static bool isNormalInside(int pos, int begEndPos, bool begin)
        {
            bool result;
            // With begin set, begEndPos is a lower bound (pos >= begEndPos); otherwise it is an
            // upper bound (pos <= begEndPos). Both bounds are inclusive.
            if (begin)
            {
                if (pos < begEndPos)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                if (pos > begEndPos)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }
    }
}
