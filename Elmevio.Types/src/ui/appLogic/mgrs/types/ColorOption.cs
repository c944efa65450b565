/*
 * Optional color as an immutable two-case value: variant 0 is none, with no payload, and variant 1
 * wraps a non-null Color. createNone always returns one shared none instance, while createValue
 * builds a new instance through the constructor that checks its argument. isNone and isValue test
 * the case, and asValue reads the color only after checking it. Equality and hashing work on the
 * variant and the payload, and the hash is cached after the first call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.lang.reflect;
using java.util;
using schema.runtime;
using elmevio.reportschema.@base;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColorOption : ImmObject
  {
    /// <summary>
    /// XORed into the hash of the payload-free none, and stored instead of a computed hash of 0.
    /// </summary>
    private const int TYPE_HASH = -1763052136;
    private int hash;
    /// <summary>
    /// Shared none instance, built with the payload-free constructor so its value is null;
    /// createNone always hands out this reference.
    /// </summary>
    private static readonly ColorOption CONST_NONE = new ColorOption(0);
    private readonly int variant;
    private readonly object @value;
    public static ColorOption createNone()
    {
      ColorOption option = ColorOption.CONST_NONE;
      return option;
    }

    public static ColorOption createValue(Color value)
    {
      // A null Color is rejected by the ensure in the two-argument constructor; the empty case
      // goes through createNone instead.
      ColorOption option = new ColorOption(1, @value);
      return option;
    }

    private ColorOption(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.@value = null;
    }

    private ColorOption(int variant, object @value)
    {
      this.hash = 0;
      bool hasValue = !(@value == null);
      SchemaException.ensure(hasValue);
      this.variant = variant;
      this.@value = @value;
    }

    /// <summary>
    /// True only for variant 0, which only the shared none instance uses.
    /// </summary>
    public virtual bool isNone()
    {
      int flag;
      if (this.variant != 0)
      {
        flag = 0;
      }
      else
      {
        flag = 1;
      }
      bool result = flag != 0;
      return result;
    }

    public virtual bool isValue()
    {
      bool result = this.variant == 1 ? true : false;
      return result;
    }

    public virtual Color asValue()
    {
      bool matches = this.isValue();
      // The check runs before the cast, so calling asValue on none does not reach the cast to
      // Color.
      SchemaException.ensure(matches);
      Color color = (Color)this.@value;
      Color result = color;
      return result;
    }

    /// <summary>
    /// Throws Err.errM(this) only when the variant is neither 0 nor 1.
    /// </summary>
    public virtual void match()
    {
      bool noneCase = this.isNone();
      if (!noneCase)
      {
        bool valueCase = this.isValue();
        if (!valueCase)
        {
          throw Err.errM(this);
        }
      }
    }

    /// <summary>
    /// Only the value case has a payload to read; none passes without reading anything.
    /// </summary>
    public virtual void matchUnpack()
    {
      bool noneCase = this.isNone();
      if (!noneCase)
      {
        bool valueCase = this.isValue();
        if (valueCase)
        {
          Color color = this.asValue();
        }
        else
        {
          throw Err.errM(this);
        }
      }
    }

    /// <summary>
    /// None prints as none, and a color prints as value( followed by the Color's own text and then
    /// ).
    /// </summary>
    public override string ToString()
    {
      string text;
      bool noneCase = this.isNone();
      if (noneCase)
      {
        text = "none";
      }
      else
      {
        bool valueCase = this.isValue();
        if (valueCase)
        {
          string colorText = this.asValue().ToString();
          text = new StringBuffer().append(new StringBuffer().append("value(").append(colorText).ToString()).append(")").ToString();
        }
        else
        {
          SchemaException exception = SchemaException.err();
          throw exception;
        }
      }
      return text;
    }

    public virtual bool eq(ColorOption obj)
    {
      bool result;
      if (obj == null)
      {
        bool none = false;
        result = none;
      }
      else
      {
        // Identity settles the shared none case. Two value options are equal when their colors are
        // equal by Color.Equals; a null argument gives false.
        bool same = this == ((ImmObject)obj);
        if (same)
        {
          result = true;
        }
        else
        {
          int thisVariant = this.variant;
          int otherVariant = obj.variant;
          bool sameVariant = thisVariant == otherVariant;
          int equal = 0;
          if (sameVariant)
          {
            object thisValue = this.@value;
            object otherValue = obj.@value;
            int valuesEqual;
            if (thisValue == null)
            {
              if (otherValue == null)
              {
                valuesEqual = 1;
              }
              else
              {
                valuesEqual = 0;
              }
            }
            else
            {
              bool matched;
              if (otherValue != null)
              {
                bool compared = thisValue.Equals(otherValue);
                matched = compared;
              }
              else
              {
                matched = false;
              }
              if (matched)
              {
                valuesEqual = 1;
              }
              else
              {
                valuesEqual = 0;
              }
            }
            if (valuesEqual != 0)
            {
              equal = 1;
            }
          }
          result = equal != 0;
        }
      }
      return result;
    }

    public override bool Equals(object obj)
    {
      int flag;
      if (!(obj is ColorOption))
      {
        flag = 0;
      }
      else
      {
        bool equal = this.eq((ColorOption)obj);
        if (equal)
        {
          flag = 1;
        }
        else
        {
          flag = 0;
        }
      }
      bool result = flag != 0;
      return result;
    }

    public override int GetHashCode()
    {
      int code = this.hash;
      bool notCached = code == 0;
      if (notCached)
      {
        // The seed v*(v-79)+1601 is 1601 for none and 1523 for a value. None has no payload and so
        // XORs in TYPE_HASH, while a value XORs in its color's hash.
        int variantValue = this.variant;
        int seed = variantValue * (variantValue - 79) + 1601;
        code = seed;
        bool hasValue = this.@value != null;
        if (hasValue)
        {
          int current = code;
          object content = this.@value;
          bool isString = content is string;
          int contentHash;
          if (isString)
          {
            int stringHash = StringImpl.hashCode((string)content);
            contentHash = stringHash;
          }
          else
          {
            int objectHash = content.GetHashCode();
            contentHash = objectHash;
          }
          int combined = current ^ contentHash;
          code = combined;
        }
        else
        {
          code ^= TYPE_HASH;
        }
        // 0 maps to TYPE_HASH, so the cache field's 0 keeps meaning not computed.
        this.hash = ((code != 0) ? code : TYPE_HASH);
      }
      int result = this.hash;
      return result;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // Shallow copy: the clone shares the Color and keeps any cached hash.
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
