/*
 * Optional Underline: variant 0 is the empty case, and variant 1 carries an Underline in value.
 * createNone returns a shared constant. createValue builds a new instance through the two-argument
 * constructor, which rejects null, so a value-variant object always holds a non-null payload.
 * asValue, matchUnpack and ToString read the payload only after checking the variant. eq and
 * GetHashCode combine the variant with the payload, and the hash is cached in the one mutable
 * field.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal; // specific imports for schema library
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using java.io;
using java.util; // imports corresponding to those used in Java declarations
using elmevio.ui.appLogic.dialog.types; // package in this application
namespace elmevio.ui.appLogic.mgrs.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UnderlineOption : ImmObject
  {
    /// <summary>
    /// Cached hash code, where 0 means "not computed yet".
    /// </summary>
    private int hash;
    private readonly int variant;
    /// <summary>
    /// Typed as object. It holds an Underline only for variant 1 and stays null for the none
    /// variant.
    /// </summary>
    private readonly object value;
    private UnderlineOption(int variant) : base()
    {
      {
        hash = 0;
        this.variant = variant;
        this.value = null;
      }
    }
    private UnderlineOption(int variant, object value) : base()
    {
      {
        hash = 0;
        int cond;
        // A null payload fails SchemaException.ensure, which guards createValue, since it does no
        // check of its own.
        cond = value == null?(0):1;
        SchemaException.ensure(cond != 0);
        this.variant = variant;
        this.value = value;
      }
    }
    public static UnderlineOption createNone()
    {
      UnderlineOption _result = CONST_NONE;
      return _result;
    }
    public static UnderlineOption createValue(elmevio.reportschema.@base.Underline value)
    {
      UnderlineOption _result = new UnderlineOption(1, value);
      return _result;
    }
    public virtual bool isNone()
    {
      int cond;
      cond = variant != 0?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    public virtual bool isValue()
    {
      bool _result = (variant == 1)?(true):false;
      return _result;
    }
    /// <summary>
    /// Fails SchemaException.ensure on the none variant, so callers test isValue first.
    /// </summary>
    public virtual elmevio.reportschema.@base.Underline asValue()
    {
      SchemaException.ensure(isValue());
      elmevio.reportschema.@base.Underline _result = (elmevio.reportschema.@base.Underline)value;
      return _result;
    }
    public virtual void match()
    {
                  if (isNone()) 
      {
         // NOP
      }
      else if (isValue()) 
      {
         // NOP
      }
      else 
      {
                        throw Err.errM(this);
      }
    }
    /// <summary>
    /// Works like match, except the value branch calls asValue, so the payload is checked and cast
    /// even though the result is discarded.
    /// </summary>
    public virtual void matchUnpack()
    {
              if (isNone()) 
      {
         // NOP
      }
      else if (isValue()) 
      {
        asValue();
      }
      else 
      {
                        throw Err.errM(this);
      }
    }
    public override string ToString()
    {
      string _result;
      if (isNone())
      {
         _result = "none";
      }
      else if (isValue())
      {
         // String concatenation uses the Underline's ToString, giving "value(...)" around it.
         _result = "value(" + this.asValue() + ")";
      }
      else
      {
        throw SchemaException.err();
      }
      return (_result);
    }
    public virtual bool eq(UnderlineOption obj)
    {
      bool _result;
              if (obj == null)
      {
         _result = false;
      }
      else if (this == obj)
      {
        _result = true;
      }
      else
      {
        int cond;
                // The variants must match first. After that, two null payloads are equal, a single
                // null is unequal, and otherwise the Underline's Equals decides.
                cond = variant == obj.variant?( value == null?( obj.value != null?(0):1):( obj.value != null && value.Equals(obj.value)?(1):0)):0;
        _result = cond != 0;
      }
      return _result;
    }
    public override bool Equals(object obj)
    {
      int cond;
      cond = !(obj is UnderlineOption) || !eq((UnderlineOption)((UnderlineOption)obj))?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    private const int TYPE_HASH = 1393994305;
    public override int GetHashCode()
    {
      int h;
      if (hash == 0)
      {
        // Seeds from the variant: 1601 for none, and 1523 for value, since 1*(1-79)+1601 = 1523.
        h = variant * (variant - 79) + 1601;
        {
          if (value != null) 
          {
            int t = h;
            object v = value;
            // A string payload would be hashed with StringImpl.hashCode. Any other payload,
            // including an Underline, uses its own GetHashCode.
            h = t ^ (((v is string))?(StringImpl.hashCode((string)v)):v.GetHashCode());
          }
          else 
          {
            // Only the none variant gets here, producing 1601 XOR TYPE_HASH.
            h ^= TYPE_HASH;
          }
        }
        // A zero result is replaced by TYPE_HASH, keeping 0 as the "not computed" marker.
        hash = h != 0?h:TYPE_HASH;
      }
      return hash;
    }
    [JavaFlags(4227076)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    private static readonly UnderlineOption CONST_NONE = new UnderlineOption(0);
  }
}
