/*
 * An immutable list kept as a chain of entries linked backward from the last element, so appending
 * creates one entry and shares the whole old chain. put and insert copy only the entries from the
 * end down to the affected index and share the rest. get builds an index array lazily on first use
 * and keeps it on that instance. Changes are made only to freshly copied entries, so entries
 * reachable from an existing list are not altered.
 */
using zalvoza.ocean.common;


namespace zalvoza.ocean.datatypes {

  public sealed class ListObjectArray {

    public static readonly ListObjectArray ZERO = new ListObjectArray();

    /// <summary>
    /// Lazily filled index cache; null until get first needs it.
    /// </summary>
    object[] arr;

    /// <summary>
    /// Entry of the last element; each entry's prev points to the element before it, and null ends
    /// the chain.
    /// </summary>
    ListEntry head;

    /// <summary>
    /// Element count.
    /// </summary>
    int fe;

    ListObjectArray() {
      arr = null;
      head = null;
      fe = 0;
    }

    ListObjectArray(ListEntry head, int size) {
      arr = null;
      this.head = head;
      fe = size;
    }

    ///expensive!
    public static ListObjectArray fromJavaArray(object arr) {
      ListObjectArray u = ZERO;
      // Reflection reads any array, including primitive ones, and appends each element in source
      // order.
      for (int i = 0, e = global::java.lang.reflect.Array.getLength(arr); i < e; i++) {
        u = u.add(global::java.lang.reflect.Array.get(arr, i));
      }

      return u;
    }

    public int size() {
      return fe;
    }

    ///expensive!
    public object get(int i) {
      OceanException.ensure(i >= 0 && i < fe);
      if (arr == null) {
        buildArray();
      }

      return arr[i];
    }

    private void buildArray() {
      arr = new object[fe];
      ListEntry e = head;
      // Walks from the last entry back, filling slots from fe-1 down to 0.
      for (int i = fe - 1; i >= 0; i--) {
        arr[i] = e.o;
        e = e.prev;
      }
    }

    ///optimized for adding at last but expensive when adding somewhere else!
    public ListObjectArray put(int i, object v) {
      if (i < 0 || i >= fe) {
        string msg = "ListObjectArray.put index=" + i + ", range = [0," + fe + ")";
        throw new global::java.lang.ArrayIndexOutOfBoundsException(msg);
      }

      // Copies entries from the end down to index i and overwrites the copy at i; earlier entries
      // stay shared. For fe = 5 and i = 3, the last entry is copied, copyTail takes one step to
      // copy index 3, and indexes 0 to 2 remain shared.
      ListEntry newHead = copy(head);
      ListEntry n = copyTail(newHead, fe - i - 1);
      n.o = v;
      return new ListObjectArray(newHead, fe);
    }

    public ListObjectArray add(object o) {
      // The old chain becomes the new entry's prev, so this list and the result share every old
      // entry.
      ListObjectArray result = new ListObjectArray(new ListEntry(this, head, o), fe + 1);
      return result;
    }

    ///expensive!
    public ListObjectArray insert(int i, object o) {
      if (i < 0 || i > fe) {
        string msg = "ListObjectArray.insert index=" + i + ", range = [0," + fe + "]";
        throw new global::java.lang.ArrayIndexOutOfBoundsException(msg);
      }

      // Appending at the end needs no copying.
      if (i == fe) {
        //last, optimized
        return add(o);
      }

      ListEntry newHead = copy(head);
      ListEntry n = copyTail(newHead, fe - i - 1);
      // The new entry goes between the copy of index i and its predecessor, taking index i. For
      // [a, b, c] and i = 1, c and b are copied and x is linked after a, giving [a, x, b, c].
      ListEntry nn = new ListEntry(this, n.prev, o);
      n.prev = nn;
      return new ListObjectArray(newHead, fe + 1);
    }

    private ListEntry copy(ListEntry entry) {
      return new ListEntry(this, entry.prev, entry.o);
    }

    /// <summary>
    /// Replaces last.prev with a copy numElems times, stepping onto each copy, and returns the copy
    /// numElems positions before last. last must already be a fresh copy, since its prev is
    /// overwritten.
    /// </summary>
    private ListEntry copyTail(ListEntry last, int numElems) {
      for (int i = 0; i < numElems; i++) {
        ListEntry e = copy(last.prev);
        last.prev = e;
        last = e;
      }

      return last;
    }

    public override bool Equals(object obj) {
      return ((obj == (object) this) || (obj != null && obj is ListObjectArray
            && ((ListObjectArray) obj).fe == fe
            && equalsAllElem((ListObjectArray) obj)));
    }

    bool equalsAllElem(ListObjectArray arr) {
      // Compares from the last element backward, treating two nulls as equal. The loop stops when
      // either chain runs out, and le == obj then holds only if both ran out together.
      ListEntry le = head;
      ListEntry obj = arr.head;
      while (le != null && obj != null) {
        if (le.o == null) {
          if (obj.o != null) {
            return false;
          }
        } else if (!le.o.Equals(obj.o)) {
          return false;
        }

        le = le.prev;
        obj = obj.prev;
      }

      return le == obj;
    }

    private class ListEntry {
      public ListEntry prev;
      public object o;
      private ListObjectArray owner;

      public ListEntry(ListObjectArray owner, ListEntry prev, object o) {
        this.owner = owner;
        this.prev = prev;
        this.o = o;
      }
    }
  }
}
