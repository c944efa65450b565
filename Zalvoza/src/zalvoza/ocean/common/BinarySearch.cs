using System;

using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common {

/// <summary>
/// This is a 'constructed' class: object should be constructed
/// from the outside, little or no methods.
/// Searches are done through search(), which builds a
/// BinarySearchResult for the object looked for.
///@last-modified: 15th Aug 2002 (naming conventions compliance, wow.)
/// </summary>
public sealed class BinarySearch {

  private readonly Comparator cmp;
  private readonly RandomAccessor arr;

  public BinarySearch (Comparator cmp, RandomAccessor arr) {
    this.cmp = cmp;
    this.arr = arr;
  }

  public BinarySearchResult search (Object o) {
    BinarySearchResult result = new BinarySearchResult(this, o);
    return result;
  }


  /// <summary>
  /// Now, here is the tean's artwork. The algorithm is lifted
  /// pretty much from Sedgewick's Algorithms book, and just massaged
  /// around to refelct the needs of this bugger.
  /// Since there are constants-named fields and a number of
  /// 'operations', it is never really recommended that
  /// users use search() objects outside of testing
  /// and focused applications.
  /// <p/>
  /// isFound() tells whether the object is in the array; lastLess(),
  /// firstGreater(), lastLessEqual() and firstGreaterEqual() give the
  /// neighbouring indices, or null where there is no such index.
  ///<p/>
  /// Another thing to note is that the internal in the none-exact mode
  /// is actually inconsistent such that depending on which one you get
  /// the number gotten is only approximate to where the element would go
  /// if you were to be inserting it.
  ///<p/>
  /// @see Comparator
  /// @see RandomAccessor
  ///<p/>
  /// @last-modified: 6th Aug 2002
  ///</summary>
  [JavaFlags(49)]
  [InnerAttribute]
  public sealed class BinarySearchResult {

    private BinarySearch owner;

    private readonly int index;
    private readonly bool exact;
    private readonly bool isArrEmpty;


    [JavaFlags(2)]
    public BinarySearchResult(BinarySearch a,  Object o) {
      owner = a; if (a == null) throw new java.lang.NullPointerException();
      // For an empty array, index is 0, the result is inexact, and every neighbour query returns
      // null.
      if (a.arr.size() == 0) {
        index = 0; exact = false; isArrEmpty = true;
      } else {
        isArrEmpty = false;
       int l = 0, r = a.arr.size()-1;
       // e.g. looking for '1' in 0, 1 sized 2 array
       if (a.cmp.compare(o, a.arr.at(0)) < 0) {
         // A target below the first element gives index -1, so lastLess reports none and
         // firstGreater reports index 0.
         index = l-1; exact = false;
       } else if (a.cmp.compare(o, a.arr.at(r)) > 0) {
         // A target above the last element gives index r, so firstGreater reports none.
         index = r; exact = false;
       } else {
         // The loop keeps arr[l] <= o <= arr[r] and stops when l and r are adjacent, or early when
         // arr[mid] equals o.
         while (l+1 < r) {
           int mid = (l+r)/2;
           int res = a.cmp.compare(o, a.arr.at(mid));
           if (res < 0) {
             r = mid;
           } else {
             l = mid;
             if (res == 0) break;
           }
         }
         if (a.cmp.compare(o, a.arr.at(l)) == 0) {
           index = l; exact = true;
         } else if (a.cmp.compare(o, a.arr.at(r)) == 0) {
           index = r; exact = true;
         } else {
           // If the target is between two elements but equal to neither, index is the lower one,
           // which is the last element less than o.
           index = l; exact = false;
         }
       }
      }
    }





    /// <summary>
    /// must be exact.
    ///</summary>
    private int firstEqual () {
      Err.ensure(exact);

      Object found = owner.arr.at(index);
      // This finds the first index whose element is not less than the found one, searching in [0,
      // index]. For 1,2,2,2 with index 3, the result is 1.
      int l = 0, r = index;
      // two iterations needed relative to the other part of the binary search
      // because we have to assume that these are all non-=, whereas in the
      // other case we could ahve stumbled upon one.
      while (l < r) {
        int m = (l+r)/2;
        if (owner.cmp.compare(owner.arr.at(m), found) < 0) {
          l = m+1;
        } else {
          r = m;
        }
      }
      int result = l;
      return result;
    }

    /// <summary>
    /// must be exact.
    ///</summary>
    private int lastEqual () {
      Err.ensure(exact);

      Object found = owner.arr.at(index);
      int l = index, r = owner.arr.size()-1;
      while (l < r) {
        // The midpoint rounds up so that l = m always makes progress. Without it, the loop would
        // never end once r = l+1.
        int m = (l+r+1)/2;
        if (owner.cmp.compare(found, owner.arr.at(m)) < 0) {
          r = m-1;
        } else {
          l = m;
        }
      }
      int result = l;
      return result;
    }



    /// <summary>
    /// Returns true iff the object specified exists in the passed-in
    /// array.
    ///</summary>
    ///@end-natural
    public bool isFound() {
      bool result = exact;
      return result;
    }

    public java.lang.Integer lastLess() {
      java.lang.Integer result;
      if (isArrEmpty) {
        result = null;
      } else {
        int mid;
        if (exact) {
          mid = this.firstEqual()-1;
        } else {
          mid = index;
        }
        if (mid < 0) {
          result = null;
        } else {
          result = new java.lang.Integer(mid);
        }
      }
      return result;
    }

    public java.lang.Integer firstGreater() {
      java.lang.Integer result;
      if (isArrEmpty) {
        result = null;
      } else {
        int mid;
        if (exact) {
          mid = this.lastEqual()+1;
        } else {
          mid = index+1;
        }
        if (mid >= owner.arr.size()) {
          result = null;
        } else {
          result = new java.lang.Integer(mid);
        }
      }
      return result;
    }


    public java.lang.Integer lastLessEqual() {
      java.lang.Integer result;
      if (isArrEmpty) {
        result = null;
      } else {
        int mid;
        if (exact) {
          mid = this.lastEqual();
        } else {
          mid = index;
        }
        if (mid < 0) {
          result = null;
        } else {
          result = new java.lang.Integer(mid);
        }
      }
      return result;
    }

    public java.lang.Integer firstGreaterEqual() {
      java.lang.Integer result;
      if (isArrEmpty) {
        result = null;
      } else {
        int mid;
        if (exact) {
          mid = this.firstEqual();
        } else {
          // When there is no exact match, index is the last element below o, so the next index is
          // the first element above it.
          mid = index+1;
        }
        if (mid >= owner.arr.size()) {
          result = null;
        } else {
          result = new java.lang.Integer(mid);
        }
      }
      return result;
    }
  }
}
}
