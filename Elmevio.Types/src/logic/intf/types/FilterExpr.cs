using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.query;

namespace elmevio.logic.intf.types
{
  /// <summary>
  /// Immutable filter expression made of a basic part and an extended part, both required. Set
  /// methods return new instances and leave this one unchanged; the constructor resets the hash
  /// cache for each copy.
  /// </summary>
  public class FilterExpr : ImmObject
  {
    /// <summary>
    /// Hash seed for this class, distinct from the seeds of the other classes here.
    /// </summary>
    private static readonly int TYPE_HASH = 439966125;

    /// <summary>
    /// Hash cache filled on first use; zero means "not yet computed".
    /// </summary>
    private int hash;
    private readonly BasicFilterExprs basic;
    private readonly ValueExprs extended;

    private FilterExpr (BasicFilterExprs basic, ValueExprs extended)
    {
      this.hash = 0;
      this.basic = basic;
      this.extended = extended;
    }

    /// <summary>
    /// <p>
    /// Static factory method for the FilterExpr class.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The FilterExpr object.
    /// </returns>
    /// 
    /// <param name="basic">
    /// The attribute "basic".
    /// </param>
    /// 
    /// <param name="extended">
    /// The attribute "extended".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If any parameter is invalid.
    /// </exception>
    public static FilterExpr create (BasicFilterExprs basic, ValueExprs extended)
    {
      // Both parts are required. A null in either raises SchemaException, so getBasic and
      // getExtended never return null.
      SchemaException.ensure(basic != null);
      SchemaException.ensure(extended != null);
      FilterExpr a = new FilterExpr(basic, extended);
      return a;
    } // create (BasicFilterExprs basic, ValueExprs extended)

    /// <summary>
    /// <p>
    /// Gets the attribute "basic".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual BasicFilterExprs getBasic ()
    {
      BasicFilterExprs a = basic;
      return a;
    } // getBasic ()

    /// <summary>
    /// <p>
    /// Gets the attribute "extended".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual ValueExprs getExtended ()
    {
      ValueExprs a = extended;
      return a;
    } // getExtended ()

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "basic"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="basic">
    /// The attribute "basic".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterExpr setBasic (BasicFilterExprs basic)
    {
      SchemaException.ensure(basic != null);
      FilterExpr a = new FilterExpr(basic, extended);
      return a;
    } // setBasic (BasicFilterExprs basic)

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "extended"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="extended">
    /// The attribute "extended".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterExpr setExtended (ValueExprs extended)
    {
      SchemaException.ensure(extended != null);
      FilterExpr a = new FilterExpr(basic, extended);
      return a;
    } // setExtended (ValueExprs extended)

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
      // The is test is false for null and for other types, so Equals(null) returns false without
      // calling eq.
      bool a = ((obj is FilterExpr)) && (eq((FilterExpr) obj));
      return a;
    } // Equals (Object obj)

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
    public virtual bool eq (FilterExpr obj)
    {
      bool a;
      if (obj == null)
      {
        a = false;
      }
      else
      {
        // An instance is always equal to itself, so the part comparisons are skipped.
        if(this == obj)
        {
          a = true;
        }
        else
        {
          bool b;
          // Stops at the first differing part. These two parts must stay the same set as those
          // hashed in GetHashCode, or equal expressions could hash differently.
          if ((!eqBasic(this, obj)) || (!eqExtended(this, obj)))
          {
            b = false;
          }
          else
          {
            b = true;
          }
          a = b;
        }
      }
      return a;
    } // eq (FilterExpr obj)

    private static bool eqBasic (FilterExpr o1, FilterExpr o2)
    {
      BasicFilterExprs a1 = o1.getBasic();
      BasicFilterExprs a2 = o2.getBasic();
      bool a;
      if (a1 == null)
      {
        if (a2 != null)
        {
          a = false;
        }
        else
        {
          a = true;
        }
      }
      else if (a2 == null)
      {
        a = false;
      }
      else
      {
        if(a1.eq(a2))
        {
          a = true;
        }
        else
        {
          a = false;
        }
      }
      bool a0 = a;
      return a0;
    } // eqBasic (FilterExpr o1, FilterExpr o2)

    private static bool eqExtended (FilterExpr o1, FilterExpr o2)
    {
      ValueExprs a1 = o1.getExtended();
      ValueExprs a2 = o2.getExtended();
      bool a;
      if (a1 == null)
      {
        if (a2 != null)
        {
          a = false;
        }
        else
        {
          a = true;
        }
      }
      else if (a2 == null)
      {
        a = false;
      }
      else
      {
        if(a1.eq(a2))
        {
          a = true;
        }
        else
        {
          a = false;
        }
      }
      bool a0 = a;
      return a0;
    } // eqExtended (FilterExpr o1, FilterExpr o2)

    /// <summary>
    /// <p>
    /// Converts the object to a nice readable format.
    /// </p>
    /// </summary>
    public override String ToString ()
    {
      StringBuffer a = new StringBuffer();
      a.append("{");
      a.append("basic=");
      a.append(getBasic());
      a.append(", ");
      a.append("extended=");
      a.append(getExtended());
      a.append("}");
      String a0 = a.ToString();
      return a0;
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
      int a;
      // Computed once per instance. Both parts are readonly, so every computation gives the same
      // value.
      if (hash == 0)
      {
        a = TYPE_HASH;
        // Each part gets its own offset before the XOR, so swapping equal-hash values between the
        // parts usually changes the result.
        a = (a) ^ (basic.GetHashCode() + (-1611783970));
        a = (a) ^ (extended.GetHashCode() + 974693001);
        // A combined 0 would read as "not computed" and be recomputed on every call, so the seed
        // 439966125 is stored instead.
        hash = (a == 0?TYPE_HASH:a);
      }
      return hash;
    } // GetHashCode ()

    public virtual Object MemberwiseClone ()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    } // MemberwiseClone ()
  }
}
