/*
 * Sorts an object array in place with a Java-style comparator by adapting it to IComparer for
 * Array.Sort, which is not stable, so equal items may reorder.
 */
using System;
using System.Collections;
using com.ms.vjsharp.lang;
using java.util;

namespace ocean.common
{
public class Sorter
{
  public static void sort(Object[] arr, FullComparator comp)
  {
    Array.Sort(arr, new ComparatorAdapter(comp));
  }

  public class ComparatorAdapter : IComparer
  {
    public readonly FullComparator comp;

    public virtual int Compare(Object arg0, Object arg1)
    {
      return this.comp.compare(arg0, arg1);
    }

    public ComparatorAdapter(FullComparator comp)
    {
      this.comp = comp;
    }
  }
}
}
