/*
 * Maintains arrays of horizontal tab stops kept in ascending position order. Positions are
 * compared as logical pixels from LengthHelper.calcLogPx when searching or removing. It supports
 * exact lookup, tolerance-based removal, sorted insertion and element-wise equality.
 */
using System;

using com.ms.vjsharp.util;
using java.lang;

using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.manip.impl.helpers {
    public class HTabPosHelper {
        /// <summary>
        /// A linear scan that relies on the ascending order; it returns -1 when every stop lies
        /// before pos.
        /// </summary>
        private static int findFirstWithGrEqPos(RSHTabPosArray arrSorted, Length pos) {
            long posAsLog = LengthHelper.calcLogPx(pos);
            for (int i=0; i < arrSorted.size(); i++) {
                long curPos = LengthHelper.calcLogPx(arrSorted.get(i).getPos());
                if (curPos >= posAsLog) { return i; }
            }
            return -1;
        }
        /** returns -1 if not found */
        public static int findInSorted(RSHTabPosArray arrSorted, Length pos) {
            int found = findFirstWithGrEqPos(arrSorted, pos);
            return found != -1 && LengthHelper.cmp(pos, arrSorted.get(found).getPos()) == 0 ?
                found : -1;
        }

        /// <summary>
        /// Each requested position removes at most one stop, the nearest within tolerance. Ties go
        /// to the later index because of &lt;=, e.g. with tol 2, stops at 10 and 12 and a request
        /// for 11, the stop at 12 goes. Later requests see the already shrunk array.
        /// </summary>
        public static RSHTabPosArray removeAtPos(
            RSHTabPosArray arr, LengthArray posToDelArr,
            Length tolerance)
        {
            int size = posToDelArr.size();
            if (size < 0) { throw new NegativeArraySizeException(); }
            long[] posToDel = new long[size];
            for (int i=0; i < posToDelArr.size(); i++) {
                posToDel[i] = LengthHelper.calcLogPx(posToDelArr.get(i));
            }
            long tol = LengthHelper.calcLogPx(tolerance);

            RSHTabPosArray result = arr;
            for (int i=0; i < posToDel.Length; i++) {
                int found = -1; long min = tol;
                for (int j=0; j < result.size(); j++) {
                    long curPos = LengthHelper.calcLogPx(result.get(j).getPos());
                    if (java.lang.Math.abs(curPos-posToDel[i]) <= min) {
                        min = java.lang.Math.abs(curPos-posToDel[i]);
                        found = j;
                    }
                }
                if (found != -1) { result = result.remove(found); }
            }

            return result;
        }

        /// <summary>
        /// Each new stop goes before the first stop at or beyond its position, so it lands ahead of
        /// equal positions; one beyond all stops is appended. toAdd itself need not be sorted.
        /// </summary>
        public static RSHTabPosArray addToSorted(
            RSHTabPosArray arrSorted, RSHTabPosArray toAdd)
        {
            RSHTabPosArray res = arrSorted;
            for (int i=0; i < toAdd.size(); i++) {
                int pos = findFirstWithGrEqPos(res, toAdd.get(i).getPos());
                if (pos == -1) {
                    res = res.add(toAdd.get(i));
                } else {
                    res = res.insert(pos, toAdd.get(i));
                }
            }
            return res;
        }

        public static bool equal(RSHTabPos pos1, RSHTabPos pos2) {
            return pos1.getKind().Equals(pos2.getKind()) &&
                LengthHelper.cmp(pos1.getPos(), pos2.getPos()) == 0;
        }

        /// <summary>
        /// Returns false if either array is null, even when both are. Otherwise it compares pairs
        /// in order, so the same stops in a different order are not equal.
        /// </summary>
        public static bool equal(RSHTabPosArray arr1, RSHTabPosArray arr2) {
            if (arr1 == null || arr2 == null || arr1.size() != arr2.size()) {
                return false;
            }
            for (int i=0; i < arr1.size(); i++) {
                if (!equal(arr1.get(i), arr2.get(i))) { return false; }
            }
            return true;
        }
    }
}
