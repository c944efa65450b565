/*
 * Exposes an object array through RandomAccessor, with size as its length and at as plain
 * indexing; the array reference itself is kept, not copied.
 */
using System;

using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common {


/// <summary>
/// Array accessor.
///@last-modified: 25th Jul 2002
/// </summary>
[JavaInterfaces("1;zalvoza/ocean/common/RandomAccessor;")]
public sealed class ArrayAccessor : RandomAccessor {

  private readonly Object[] array;

  public ArrayAccessor (Object[] array) { this.array = array; }

  public int size () {
    int result = array.Length;
    return result;
  }

  public Object at (int index) {
    Object result = array[index];
    return result;
  }
}
}
