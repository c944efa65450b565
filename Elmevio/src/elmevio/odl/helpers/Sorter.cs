/*
 * Sorts an object array in place with a top-down merge sort and a caller-supplied comparator. One
 * scratch array of the same length is allocated when sorting starts, and every merge reuses it.
 * When two elements compare equal, the element from the left half goes first, so equal elements
 * keep their input order.
 */
using java.lang;

namespace elmevio.odl.helpers {

    public class Sorter {

        private readonly Comparator comparator;
        private readonly object[] array;
        private readonly object[] tmp;

        public static void sort(object[] array, Comparator comparator) {
            Sorter sorter = new Sorter(array, comparator);
            sorter.doMergeSort();
        }

        private Sorter(object[] array, Comparator comparator) {
            int length = array.Length;
            this.array = array;
            int int0 = length;
            if (int0 < 0) {
                throw new NegativeArraySizeException();
            }
            tmp = new object[int0];
            this.comparator = comparator;
        }

        /// <summary>
        /// For an empty array the range is 0 to -1, so mergeSort returns at once and nothing is
        /// compared.
        /// </summary>
        private void doMergeSort() {
            mergeSort(0, array.Length-1);
        }

        /// <summary>
        /// Sorts the inclusive range d to g by sorting both halves and then merging them.
        /// </summary>
        private void mergeSort(int d, int g) {
            if (d >= g) {
                return;
            }
            int s = (d + g) / 2;
            mergeSort(d, s);
            mergeSort(s+1, g);
            merge(d, s, g);
        }

        /// <summary>
        /// Example: with [3,5] in 0..1 and [2] at 2, comparing 3 and 2 gives a positive result, so
        /// 2 is taken first. The left half is then copied after it, giving [2,3,5], which is
        /// written back over 0..2.
        /// </summary>
        private void merge(int d, int s, int g) {
            int i0 = d;
            int i1 = s + 1;
            int i = 0;
            while (i0 <= s && i1 <= g) {
                int comp = comparator.compare(array[i0], array[i1]);
                // Only a strictly positive result takes from the right half; this keeps ties in
                // input order.
                tmp[i++] = comp > 0 ? array[i1++] : array[i0++];
            }
            while (i0 <= s) {
                tmp[i++] = array[i0++];
            }
            while (i1 <= g) {
                tmp[i++] = array[i1++];
            }
            i0 = d;
            i = 0;
            while (i0 <= g) {
                array[i0++] = tmp[i++];
            }
        }

        public interface Comparator {
            int compare(object o1, object o2);
        }
    }
}
