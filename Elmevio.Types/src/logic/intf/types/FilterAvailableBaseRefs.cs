using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
  /// <summary>
  /// Immutable ordered list of FilterAvailableBaseRef. Each modifying method returns a new list
  /// wrapping the array that ObjectArray returns, and this instance keeps its own array. Elements
  /// are never null: add, put and insert reject null, and they are the only ways elements enter.
  /// </summary>
  public class FilterAvailableBaseRefs : ImmObject
  {
    public static readonly FilterAvailableBaseRefs EMPTY = new FilterAvailableBaseRefs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    /// <summary>
    /// Keeps arr as given. It is only called with ObjectArray.ZERO or with arrays produced by this
    /// class's own operations.
    /// </summary>
    private FilterAvailableBaseRefs (schema.runtime.@internal.datatypes.ObjectArray arr)
    {
      this.arr = arr;
    }

    /// <summary>
    /// <p>
    /// Empty constructor.
    /// </p>
    /// </summary>
    public FilterAvailableBaseRefs () : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// <p>
    /// Semantic equivalence test.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// True if the objects are semantically equivalent, false otherwise.
    /// </returns>
    /// 
    /// <param name="obj">
    /// The object of comparison.
    /// </param>
    public virtual bool eq (FilterAvailableBaseRefs obj)
    {
      // Equality and GetHashCode both delegate to the wrapped array, so they stay consistent with
      // each other.
      bool a = arr.Equals(obj.arr);
      return a;
    } // eq (FilterAvailableBaseRefs obj)

    /// <summary>
    /// <p>
    /// Equal object comparison.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// True if this objects are "functionally" equal, false otherwise.
    /// </returns>
    /// 
    /// <param name="obj">
    /// The object of comparison.
    /// </param>
    public override bool Equals (Object obj)
    {
      bool a = ((obj is FilterAvailableBaseRefs)) && (eq((FilterAvailableBaseRefs) obj));
      return a;
    } // Equals (Object obj)

    /// <summary>
    /// <p>
    /// Returns the number of elements contained in the set.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The set size.
    /// </returns>
    public virtual int size ()
    {
      int a = arr.size();
      return a;
    } // size ()

    /// <summary>
    /// <p>
    /// Adds a new element at the end of the array.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// A new set with the new element added.
    /// </returns>
    /// 
    /// <param name="elem">
    /// The element.
    /// </param>
    public virtual FilterAvailableBaseRefs add (FilterAvailableBaseRef elem)
    {
      SchemaException.ensure(elem != null);
      FilterAvailableBaseRefs a = new FilterAvailableBaseRefs(arr.add(elem));
      return a;
    } // add (FilterAvailableBaseRef elem)

    /// <summary>
    /// <p>
    /// Replaces a element in the array.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// A new set with the element replaced.
    /// </returns>
    /// 
    /// <param name="i">
    /// The index of the new element.
    /// </param>
    /// 
    /// <param name="elem">
    /// The element.
    /// </param>
    public virtual FilterAvailableBaseRefs put (int i, FilterAvailableBaseRef elem)
    {
      SchemaException.ensure(elem != null);
      FilterAvailableBaseRefs a = new FilterAvailableBaseRefs(arr.put(i, elem));
      return a;
    } // put (int i, FilterAvailableBaseRef elem)

    /// <summary>
    /// <p>
    /// Inserts a new element into the array.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// A new set with the element inserted.
    /// </returns>
    /// 
    /// <param name="pos">
    /// The index of the new element.
    /// </param>
    /// 
    /// <param name="elem">
    /// The element.
    /// </param>
    public virtual FilterAvailableBaseRefs insert (int pos, FilterAvailableBaseRef elem)
    {
      SchemaException.ensure(elem != null);
      FilterAvailableBaseRefs a = new FilterAvailableBaseRefs(arr.insert(pos, elem));
      return a;
    } // insert (int pos, FilterAvailableBaseRef elem)

    /// <summary>
    /// <p>
    /// Remove a element from the array.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// A new set whith the specified element omitted.
    /// </returns>
    /// 
    /// <param name="index">
    /// The index of the element.
    /// </param>
    public virtual FilterAvailableBaseRefs remove (int index)
    {
      // The index is passed on unchecked; range handling is left to ObjectArray.
      FilterAvailableBaseRefs a = new FilterAvailableBaseRefs(arr.remove(index));
      return a;
    } // remove (int index)

    /// <summary>
    /// <p>
    /// Moves a element inside the set.
    /// </p>
    /// <p>
    /// Can be used to perform sorting operations.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The new set with the element moved to the new position.
    /// </returns>
    /// 
    /// <param name="oldpos">
    /// The old posititon.
    /// </param>
    /// 
    /// <param name="newpos">
    /// The new position.
    /// </param>
    public virtual FilterAvailableBaseRefs move (int oldpos, int newpos)
    {
      // Both positions are passed on unchecked to ObjectArray.
      FilterAvailableBaseRefs a = new FilterAvailableBaseRefs(arr.move(oldpos, newpos));
      return a;
    } // move (int oldpos, int newpos)

    /// <summary>
    /// <p>
    /// Merges this set with the specified set.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// A new set containing the elements of this set along with
    /// the elements of the specified set.
    /// </returns>
    /// 
    /// <param name="obj">
    /// The specified set.
    /// </param>
    public virtual FilterAvailableBaseRefs concat (FilterAvailableBaseRefs obj)
    {
      // Appends obj's elements in order after this list's, one add at a time. Example: [a, b]
      // concat [c, d] gives [a, b, c, d]. An empty obj returns this same instance. Appending n
      // elements creates n intermediate lists.
      FilterAvailableBaseRefs a = this;
      int a0;

      for (a0 = 0; (a0) < (obj.size()); a0++)
      {
        a = a.add(obj.get(a0));
      }
      return a;
    } // concat (FilterAvailableBaseRefs obj)

    /// <summary>
    /// <p>
    /// Retrives a element from the array.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The element.
    /// </returns>
    /// 
    /// <param name="ix">
    /// The index of the element.
    /// </param>
    public virtual FilterAvailableBaseRef get (int ix)
    {
      // The cast only ever sees FilterAvailableBaseRef values, since those are the only values
      // stored.
      FilterAvailableBaseRef a = (FilterAvailableBaseRef) arr.get(ix);
      FilterAvailableBaseRef a0 = a;
      return a0;
    } // get (int ix)

    /// <summary>
    /// <p>
    /// Performs a linear search in the array and returns the
    /// index of the first element matching the semantics of
    /// the eq test operation.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The index of the found element, or -1 if no element was found.
    /// </returns>
    /// 
    /// <param name="elem">
    /// The element to search for.
    /// </param>
    public virtual int find (FilterAvailableBaseRef elem)
    {
      int a = arr.find(elem);
      return a;
    } // find (FilterAvailableBaseRef elem)

    /// <summary>
    /// <p>
    /// Converts the object to a nice readable format.
    /// </p>
    /// </summary>
    public override String ToString ()
    {
      StringBuffer a = new StringBuffer();
      a.append("[");
      int a0;

      for (a0 = 0; (a0) < (size()); a0++)
      {
        a.append(get(a0));
        // The separator goes only between elements: three elements print as "[x, y, z]", an empty
        // list as "[]".
        if((a0) < ((size()) - 1))
        {
          a.append(", ");
        }
      }
      a.append("]");
      String a1 = a.ToString();
      return a1;
    } // ToString ()

    /// <summary>
    /// <p>
    /// Generates hash code for the object.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The hash code. 
    /// </returns>
    public override int GetHashCode ()
    {
      int a = arr.GetHashCode();
      return a;
    } // GetHashCode ()

    public virtual Object MemberwiseClone ()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    } // MemberwiseClone ()
  }
}
