using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
  /// <summary>
  /// Immutable set of what a filter may reference: variable references, base references and an
  /// optional entity. Set methods return new instances, and the constructor resets the hash cache
  /// so each copy computes its own.
  /// </summary>
  public class FilterAvailableFields : ImmObject
  {
    /// <summary>
    /// Hash seed for this class, distinct from the seeds of the other classes here.
    /// </summary>
    private static readonly int TYPE_HASH = 1432148010;

    /// <summary>
    /// Hash cache filled on first use; zero means "not yet computed".
    /// </summary>
    private int hash;
    private readonly FilterAvailableVarRefArray varRefs;
    private readonly FilterAvailableBaseRefs baseRefs;
    private readonly EntityField entity;

    private FilterAvailableFields (FilterAvailableVarRefArray varRefs, FilterAvailableBaseRefs baseRefs, EntityField entity)
    {
      this.hash = 0;
      this.varRefs = varRefs;
      this.baseRefs = baseRefs;
      this.entity = entity;
    }

    /// <summary>
    /// <p>
    /// Static factory method for the FilterAvailableFields class.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The FilterAvailableFields object.
    /// </returns>
    /// 
    /// <param name="varRefs">
    /// The attribute "varRefs".
    /// </param>
    /// 
    /// <param name="baseRefs">
    /// The attribute "baseRefs".
    /// </param>
    /// 
    /// <param name="entityOrNull">
    /// The attribute "entity".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If any parameter is invalid.
    /// </exception>
    public static FilterAvailableFields create (FilterAvailableVarRefArray varRefs, FilterAvailableBaseRefs baseRefs, EntityField entityOrNull)
    {
      // varRefs and baseRefs are required. entityOrNull may be null and is stored as given.
      SchemaException.ensure(varRefs != null);
      SchemaException.ensure(baseRefs != null);
      FilterAvailableFields a = new FilterAvailableFields(varRefs, baseRefs, entityOrNull);
      return a;
    } // create (FilterAvailableVarRefArray varRefs, FilterAvailableBaseRefs baseRefs, EntityField entityOrNull)

    /// <summary>
    /// <p>
    /// Gets the attribute "varRefs".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual FilterAvailableVarRefArray getVarRefs ()
    {
      FilterAvailableVarRefArray a = varRefs;
      return a;
    } // getVarRefs ()

    /// <summary>
    /// <p>
    /// Gets the attribute "baseRefs".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual FilterAvailableBaseRefs getBaseRefs ()
    {
      FilterAvailableBaseRefs a = baseRefs;
      return a;
    } // getBaseRefs ()

    /// <summary>
    /// <p>
    /// Gets the attribute "entity".
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The attribute value.
    /// </returns>
    public virtual EntityField tryGetEntity ()
    {
      EntityField a = entity;
      return a;
    } // tryGetEntity ()

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "varRefs"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="varRefs">
    /// The attribute "varRefs".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterAvailableFields setVarRefs (FilterAvailableVarRefArray varRefs)
    {
      SchemaException.ensure(varRefs != null);
      FilterAvailableFields a = new FilterAvailableFields(varRefs, baseRefs, entity);
      return a;
    } // setVarRefs (FilterAvailableVarRefArray varRefs)

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "baseRefs"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="baseRefs">
    /// The attribute "baseRefs".
    /// </param>
    /// 
    /// <exception cref="SchemaException">
    /// If the new value is invalid.
    /// </exception>
    public virtual FilterAvailableFields setBaseRefs (FilterAvailableBaseRefs baseRefs)
    {
      SchemaException.ensure(baseRefs != null);
      FilterAvailableFields a = new FilterAvailableFields(varRefs, baseRefs, entity);
      return a;
    } // setBaseRefs (FilterAvailableBaseRefs baseRefs)

    /// <summary>
    /// <p>
    /// Returns a copy if the Object with the attribute "entity"
    /// being set to the new value.
    /// </p>
    /// </summary>
    /// 
    /// <returns>
    /// The copied object with the new value.
    /// </returns>
    /// 
    /// <param name="entityOrNull">
    /// The attribute "entity".
    /// </param>
    public virtual FilterAvailableFields setEntity (EntityField entityOrNull)
    {
      // No check: passing null clears the entity.
      FilterAvailableFields a = new FilterAvailableFields(varRefs, baseRefs, entityOrNull);
      return a;
    } // setEntity (EntityField entityOrNull)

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
      bool a = ((obj is FilterAvailableFields)) && (eq((FilterAvailableFields) obj));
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
    public virtual bool eq (FilterAvailableFields obj)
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
          // Stops at the first differing field. The fields compared here must stay the same set as
          // those hashed in GetHashCode, or equal objects could hash differently.
          if ((!eqVarRefs(this, obj) || (!eqBaseRefs(this, obj))) || (!eqEntity(this, obj)))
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
    } // eq (FilterAvailableFields obj)

    private static bool eqVarRefs (FilterAvailableFields o1, FilterAvailableFields o2)
    {
      FilterAvailableVarRefArray a1 = o1.getVarRefs();
      FilterAvailableVarRefArray a2 = o2.getVarRefs();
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
    } // eqVarRefs (FilterAvailableFields o1, FilterAvailableFields o2)

    private static bool eqBaseRefs (FilterAvailableFields o1, FilterAvailableFields o2)
    {
      FilterAvailableBaseRefs a1 = o1.getBaseRefs();
      FilterAvailableBaseRefs a2 = o2.getBaseRefs();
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
    } // eqBaseRefs (FilterAvailableFields o1, FilterAvailableFields o2)

    private static bool eqEntity (FilterAvailableFields o1, FilterAvailableFields o2)
    {
      EntityField a1 = o1.tryGetEntity();
      EntityField a2 = o2.tryGetEntity();
      bool a;
      // entity is the only optional field. Two missing entities are equal; a missing entity and a
      // present one are not.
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
    } // eqEntity (FilterAvailableFields o1, FilterAvailableFields o2)

    /// <summary>
    /// <p>
    /// Converts the object to a nice readable format.
    /// </p>
    /// </summary>
    public override String ToString ()
    {
      StringBuffer a = new StringBuffer();
      a.append("{");
      a.append("varRefs=");
      a.append(getVarRefs());
      a.append(", ");
      a.append("baseRefs=");
      a.append(getBaseRefs());
      a.append(", ");
      a.append("entity=");
      // A missing entity prints as null, following Java StringBuffer.append.
      a.append(tryGetEntity());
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
      // Computed once per instance. The fields are readonly, so every computation gives the same
      // value.
      if (hash == 0)
      {
        a = TYPE_HASH;
        // Each field hash gets its own offset before the XOR, so swapping equal-hash values
        // between fields usually changes the result.
        a = (a) ^ (varRefs.GetHashCode() + 2127399607);
        a = (a) ^ (baseRefs.GetHashCode() + 1074018817);
        // A null entity contributes its offset alone, 1672228147.
        a = (a) ^ ((entity != null)?entity.GetHashCode() + 1672228147:1672228147);
        // A combined 0 would read as "not computed" and be recomputed on every call, so the seed
        // 1432148010 is stored instead.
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
