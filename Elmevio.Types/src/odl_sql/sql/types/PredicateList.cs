/*
 * Keeps an ordered list of Predicate values in an ObjectArray, and is the payload of conjunctions
 * and alternatives in Predicate. Every edit wraps the ObjectArray returned by the matching
 * ObjectArray call in a new PredicateList. Equality and hashing come straight from that
 * ObjectArray.
 */
using System;

using schema.runtime.@internal.datatypes;

using ocean.common;

using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.datatypes;





namespace elmevio.odl_sql.sql.types {

  public class PredicateList : ImmObject {
    /// <summary>
    /// Shared empty list; the public constructor also starts from ObjectArray.ZERO.
    /// </summary>
    public static readonly PredicateList EMPTY = new PredicateList();

    private readonly ObjectArray arr;

    private PredicateList(ObjectArray arr) {
      this.arr = arr;
    }

    public PredicateList() : this(ObjectArray.ZERO) {
    }

    /// <summary>
    /// obj must not be null here, since obj.arr is read directly; Equals screens out null before
    /// calling this.
    /// </summary>
    public virtual System.Boolean eq(PredicateList obj) {
      System.Boolean val = arr.Equals(obj.arr);
      return (val);
    }

    public override System.Boolean Equals(System.Object obj) {
      System.Boolean val = false;
      if (obj is PredicateList && eq((PredicateList)obj)) {
        val = true;
      }
      else {
        val = false;
      }
      return (val);
    }

    public virtual System.Int32 size() {
      System.Int32 val = arr.size();
      return (val);
    }

    /// <summary>
    /// add, put and insert reject null elements through SchemaException.ensure; remove and move
    /// take only positions and leave index handling to ObjectArray.
    /// </summary>
    public virtual PredicateList @add(Predicate elem) {
      SchemaException.ensure(elem != null);
      PredicateList val = new PredicateList(arr.@add(elem));
      return (val);
    }

    public virtual PredicateList put(System.Int32 i, Predicate elem) {
      SchemaException.ensure(elem != null);
      PredicateList val = new PredicateList(arr.put(i, elem));
      return (val);
    }

    public virtual PredicateList insert(System.Int32 pos, Predicate elem) {
      SchemaException.ensure(elem != null);
      PredicateList val = new PredicateList(arr.insert(pos, elem));
      return (val);
    }

    public virtual PredicateList @remove(System.Int32 index) {
      PredicateList val = new PredicateList(arr.@remove(index));
      return (val);
    }

    public virtual PredicateList move(System.Int32 oldpos, System.Int32 newpos) {
      PredicateList val = new PredicateList(arr.move(oldpos, newpos));
      return (val);
    }

    /// <summary>
    /// Adds obj's elements one at a time in index order through add, so each passes the null check.
    /// When obj is empty, the result is this same instance.
    /// </summary>
    public virtual PredicateList concat(PredicateList obj) {
      PredicateList val = this;
      System.Int32 i = 0;
      for ( ; i < obj.size(); ++ i) {
        val = val.@add(obj.@get(i));
      }
      PredicateList result = val;
      return (result);
    }

    public virtual Predicate @get(System.Int32 ix) {
      Object item = arr.@get(ix);
      Predicate val = (Predicate)item;
      return (val);
    }

    public virtual System.Int32 find(Predicate elem) {
      System.Int32 val = arr.find(elem);
      return (val);
    }

    /// <summary>
    /// Joins the element texts with ", " inside brackets, so an empty list prints [] and one
    /// element prints with no separator.
    /// </summary>
    public override System.String ToString() {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("[");
      System.Int32 i = 0;
      for ( ; i < size(); ++ i) {
        Predicate item = @get(i);
        buf.append(item);
        if (i < size() - 1) {
          buf.append(", ");
        }
      }
      buf.append("]");
      System.String val = buf.ToString();
      return (val);
    }

    /// <summary>
    /// Delegates to the same ObjectArray that eq compares.
    /// </summary>
    public override System.Int32 GetHashCode() {
      System.Int32 val = arr.GetHashCode();
      return (val);
    }

    public virtual System.Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      System.Object val = base.MemberwiseClone();
      return (val);
    }
  }
}
