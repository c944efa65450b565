/*
 * Produces a new node list ordered by display text: the nodes are copied into an array, sorted
 * with the nested comparator, then appended one by one to an empty list.
 */
using System;
using ocean.common;
using elmevio.ui.compLib.types;

namespace elmevio.ui.appLogic.ctrls.exprcreator.helpers {
  public class TreeHelper {
    public static TreeViewNodes sortByName(TreeViewNodes nodes) {
      int n = nodes.size();
      TreeViewNode[] sorted = new TreeViewNode[n];
      for (int i = 0; i < n; i++) {
        sorted[i] = nodes.get(i);
      }
      Sorter.sort(sorted, new TreeHelper.NameComparator());
      TreeViewNodes ret = TreeViewNodes.EMPTY;
      for (int i = 0; i < n; i++) {
        TreeViewNode it = sorted[i];
        Err.errN(it);
        ret = ret.add(it);
      }
      return ret;
    }

    public class NameComparator : FullComparator {
      public virtual int compare(object o1, object o2) {
        TreeViewNode n1 = ((TreeViewNode) o1);
        TreeViewNode n2 = ((TreeViewNode) o2);
        // Both texts are lowercased before the ordinal comparison, so "Beta" and "beta" compare as
        // 0 and their relative order is left to Sorter.
        int result = string.CompareOrdinal(n1.getTextToDisplay().ToLower(), n2.getTextToDisplay().ToLower());
        return result;
      }
    }
  }
}
