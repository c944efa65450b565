using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.logic.intf.types
{
  /// <summary>
  /// Immutable description of one base reference a filter may use. Every set method builds a new
  /// instance through the private constructor and leaves this one unchanged, which is what allows
  /// the hash code to be cached. Only type may be null; the other five fields are checked for null
  /// on every path into the constructor.
  /// </summary>
  public class FilterAvailableBaseRef : ImmObject
  {
    /// <summary>
    /// Hash seed for this class. Each class here starts from its own seed, so instances of
    /// different classes whose field hashes match still tend to hash apart.
    /// </summary>
    private static readonly int TYPE_HASH = 1975537841;

    /// <summary>
    /// Hash cache filled on first use, so it cannot be readonly. Zero means "not yet computed", so
    /// GetHashCode never stores zero.
    /// </summary>
    private int hash;
    private readonly String id;
    private readonly EntityRef type;
    private readonly ForExpr forExpr;
    private readonly FilterAvailableVarRefArray detailExprs;
    private readonly FilterAvailableVarRefArray headerFooterExprs;
    private readonly FilterAvailableBaseRefs headerFooterBaseRefs;

    /// <summary>
    /// Does no null checks; create and the set methods do them before calling. Resets the hash
    /// cache, so a modified copy never inherits the old hash.
    /// </summary>
    private FilterAvailableBaseRef (String id, EntityRef type, ForExpr forExpr, FilterAvailableVarRefArray detailExprs, FilterAvailableVarRefArray headerFooterExprs, FilterAvailableBaseRefs headerFooterBaseRefs)
    {
      this.hash = 0;
      this.id = id;
      this.type = type;
      this.forExpr = forExpr;
      this.detailExprs = detailExprs;
      this.headerFooterExprs = headerFooterExprs;
      this.headerFooterBaseRefs = headerFooterBaseRefs;
    }

    /// <summary>
    /// <p>
    /// Static factory method for the FilterAvailableBaseRef class.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The FilterAvailableBaseRef object.
    /// </returns>
    /// 
    /// <param name="id">
    /// The attribute "id".
    /// </param>
    /// 
    /// <param name="typeOrNull">
    /// The attribute "type".
    /// </param>
    /// 
    /// <param name="forExpr">
    /// The attribute "forExpr".
    /// </param>
    /// 
    /// <param name="detailExprs">
    /// The attribute "detailExprs".
    /// </param>
    /// 
    /// <param name="headerFooterExprs">
    /// The attribute "headerFooterExprs".
    /// </param>
    /// 
    /// <param name="headerFooterBaseRefs">
    /// The attribute "headerFooterBaseRefs".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If any parameter is invalid.
    /// </exception>
    public static FilterAvailableBaseRef create (String id, EntityRef typeOrNull, ForExpr forExpr, FilterAvailableVarRefArray detailExprs, FilterAvailableVarRefArray headerFooterExprs, FilterAvailableBaseRefs headerFooterBaseRefs)
    {
      // Every argument except typeOrNull is required. A null in any of these five raises
      // SchemaException before an instance exists.
      SchemaException.ensure(id != null);
      SchemaException.ensure(forExpr != null);
      SchemaException.ensure(detailExprs != null);
      SchemaException.ensure(headerFooterExprs != null);
      SchemaException.ensure(headerFooterBaseRefs != null);
      FilterAvailableBaseRef a = new FilterAvailableBaseRef(id, typeOrNull, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
      return a;
    } // create (String id, EntityRef typeOrNull, ForExpr forExpr, FilterAvailableVarRefArray detailExprs, FilterAvailableVarRefArray headerFooterExprs, FilterAvailableBaseRefs headerFooterBaseRefs)

    /// <summary>
    /// <p>
    /// Gets the attribute "id".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual String getId ()
    {
      String a = id;
      return a;
    } // getId ()

    /// <summary>
    /// <p>
    /// Gets the attribute "type".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual EntityRef tryGetType ()
    {
      EntityRef a = type;
      return a;
    } // tryGetType ()

    /// <summary>
    /// <p>
    /// Gets the attribute "forExpr".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual ForExpr getForExpr ()
    {
      ForExpr a = forExpr;
      return a;
    } // getForExpr ()

    /// <summary>
    /// <p>
    /// Gets the attribute "detailExprs".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual FilterAvailableVarRefArray getDetailExprs ()
    {
      FilterAvailableVarRefArray a = detailExprs;
      return a;
    } // getDetailExprs ()

    /// <summary>
    /// <p>
    /// Gets the attribute "headerFooterExprs".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual FilterAvailableVarRefArray getHeaderFooterExprs ()
    {
      FilterAvailableVarRefArray a = headerFooterExprs;
      return a;
    } // getHeaderFooterExprs ()

    /// <summary>
    /// <p>
    /// Gets the attribute "headerFooterBaseRefs".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual FilterAvailableBaseRefs getHeaderFooterBaseRefs ()
    {
      FilterAvailableBaseRefs a = headerFooterBaseRefs;
      return a;
    } // getHeaderFooterBaseRefs ()

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "id"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="id">
    /// The attribute "id".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterAvailableBaseRef setId (String id)
    {
      SchemaException.ensure(id != null);
      FilterAvailableBaseRef a = new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
      return a;
    } // setId (String id)

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "type"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="typeOrNull">
    /// The attribute "type".
    /// </param>
    public virtual FilterAvailableBaseRef setType (EntityRef typeOrNull)
    {
      // No check here: passing null removes the type, just as create accepts a null type.
      FilterAvailableBaseRef a = new FilterAvailableBaseRef(id, typeOrNull, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
      return a;
    } // setType (EntityRef typeOrNull)

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "forExpr"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="forExpr">
    /// The attribute "forExpr".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterAvailableBaseRef setForExpr (ForExpr forExpr)
    {
      SchemaException.ensure(forExpr != null);
      FilterAvailableBaseRef a = new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
      return a;
    } // setForExpr (ForExpr forExpr)

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "detailExprs"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="detailExprs">
    /// The attribute "detailExprs".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterAvailableBaseRef setDetailExprs (FilterAvailableVarRefArray detailExprs)
    {
      SchemaException.ensure(detailExprs != null);
      FilterAvailableBaseRef a = new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
      return a;
    } // setDetailExprs (FilterAvailableVarRefArray detailExprs)

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "headerFooterExprs"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="headerFooterExprs">
    /// The attribute "headerFooterExprs".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterAvailableBaseRef setHeaderFooterExprs (FilterAvailableVarRefArray headerFooterExprs)
    {
      SchemaException.ensure(headerFooterExprs != null);
      FilterAvailableBaseRef a = new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
      return a;
    } // setHeaderFooterExprs (FilterAvailableVarRefArray headerFooterExprs)

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "headerFooterBaseRefs"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="headerFooterBaseRefs">
    /// The attribute "headerFooterBaseRefs".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterAvailableBaseRef setHeaderFooterBaseRefs (FilterAvailableBaseRefs headerFooterBaseRefs)
    {
      SchemaException.ensure(headerFooterBaseRefs != null);
      FilterAvailableBaseRef a = new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
      return a;
    } // setHeaderFooterBaseRefs (FilterAvailableBaseRefs headerFooterBaseRefs)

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
      // The is test is false for null and for unrelated types, so Equals(null) returns false
      // without calling eq.
      bool a = ((obj is FilterAvailableBaseRef)) && (eq((FilterAvailableBaseRef) obj));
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
    public virtual bool eq (FilterAvailableBaseRef obj)
    {
      bool a;
      if (obj == null)
      {
        a = false;
      }
      else
      {
        // An instance is always equal to itself, so the field comparisons are skipped.
        if(this == obj)
        {
          a = true;
        }
        else
        {
          bool b;
          // Stops at the first field that differs, in the order id, type, forExpr, detailExprs,
          // headerFooterExprs, headerFooterBaseRefs. The fields compared here and the fields
          // hashed in GetHashCode must stay the same set. Hashing a field that eq ignores would
          // let equal objects hash differently.
          if (((!eqId(this, obj) || (!eqType(this, obj))) || (!eqForExpr(this, obj))) || ((!eqDetailExprs(this, obj)) || (!eqHeaderFooterExprs(this, obj)) || (!eqHeaderFooterBaseRefs(this, obj))))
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
    } // eq (FilterAvailableBaseRef obj)

    private static bool eqId (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)
    {
      String a1 = o1.getId();
      String a2 = o2.getId();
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
        // Compares string content. GetHashCode hashes id with the Java string hash, which is also
        // content based, so equal ids hash alike.
        if(a1.Equals((Object)a2))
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
    } // eqId (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)

    private static bool eqType (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)
    {
      EntityRef a1 = o1.tryGetType();
      EntityRef a2 = o2.tryGetType();
      bool a;
      // type is the only optional field. Two missing types are equal; a missing type and a present
      // type are not.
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
    } // eqType (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)

    private static bool eqForExpr (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)
    {
      ForExpr a1 = o1.getForExpr();
      ForExpr a2 = o2.getForExpr();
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
    } // eqForExpr (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)

    private static bool eqDetailExprs (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)
    {
      FilterAvailableVarRefArray a1 = o1.getDetailExprs();
      FilterAvailableVarRefArray a2 = o2.getDetailExprs();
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
    } // eqDetailExprs (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)

    private static bool eqHeaderFooterExprs (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)
    {
      FilterAvailableVarRefArray a1 = o1.getHeaderFooterExprs();
      FilterAvailableVarRefArray a2 = o2.getHeaderFooterExprs();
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
    } // eqHeaderFooterExprs (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)

    private static bool eqHeaderFooterBaseRefs (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)
    {
      FilterAvailableBaseRefs a1 = o1.getHeaderFooterBaseRefs();
      FilterAvailableBaseRefs a2 = o2.getHeaderFooterBaseRefs();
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
    } // eqHeaderFooterBaseRefs (FilterAvailableBaseRef o1, FilterAvailableBaseRef o2)

    /// <summary>
    /// <p>
    /// Converts the object to a nice readable format.
    /// </p>
    /// </summary>
    public override String ToString ()
    {
      StringBuffer a = new StringBuffer();
      a.append("{");
      a.append("id=");
      a.append(getId());
      a.append(", ");
      a.append("type=");
      // A missing type prints as null, following Java StringBuffer.append for a null reference.
      a.append(tryGetType());
      a.append(", ");
      a.append("forExpr=");
      a.append(getForExpr());
      a.append(", ");
      a.append("detailExprs=");
      a.append(getDetailExprs());
      a.append(", ");
      a.append("headerFooterExprs=");
      a.append(getHeaderFooterExprs());
      a.append(", ");
      a.append("headerFooterBaseRefs=");
      a.append(getHeaderFooterBaseRefs());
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
      // Computed once per instance. All fields are readonly, so a second computation, for example
      // from a concurrent call, gives the same value.
      if (hash == 0)
      {
        a = TYPE_HASH;
        // Each field hash gets its own offset before the XOR. Swapping the values of two
        // same-typed fields therefore usually changes the result.
        a = (a) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(id) + (-1345880469));
        // A null type contributes its offset alone, -605623158.
        a = (a) ^ ((type != null)?type.GetHashCode() + (-605623158):-605623158);
        a = (a) ^ (forExpr.GetHashCode() + 1212681998);
        a = (a) ^ (detailExprs.GetHashCode() + 1717374973);
        a = (a) ^ (headerFooterExprs.GetHashCode() + (-25720794));
        a = (a) ^ (headerFooterBaseRefs.GetHashCode() + (-1542208343));
        // A combined value of 0 would look like an empty cache and be recomputed on every call, so
        // the seed 1975537841 is stored instead.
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
