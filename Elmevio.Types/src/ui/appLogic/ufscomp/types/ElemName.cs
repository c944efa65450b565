/*
 * Represents an element name as one of two variants. The custom variant carries a non-null UFName;
 * the default variant carries nothing and is a single shared instance. The variant code and
 * payload are fixed at construction, and isCustom, isDefault, asCustom and the match methods read
 * them. Equality and the cached hash combine both.
 */
using System;
using ocean.common;
using elmevio.ufn.intf.types;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types {

/** An ElemName must be able to tell if the name is custom or is a default
  * value, e.g., Node, NodeFun My.
  * Property: an element name must be either
  * <pre>
  *    custom &lt.name>
  *       is &lt.variStruct>#custom when contains(UFName, name)
  * or
  *    default
  *       is &lt.variStruct>#default
  * </pre>
  */
public class ElemName
   : schema.runtime.datatypes.ImmObject {

  const int TYPE_HASH = 55607002;
  const int custom_V = 0;
  const int default_V = 1;
  int hash = 0;

  /// <summary>
  /// Variant code, either custom_V (0) or default_V (1); these are the only values the factory
  /// methods pass.
  /// </summary>
  readonly int variant;
  /// <summary>
  /// Payload: the UFName for the custom variant, and null for the default variant.
  /// </summary>
  readonly object value;

  ElemName(int variant)
  { hash = 0;
    this.variant = variant;
    this.value = null;
  }
  ElemName(int variant,
      Object/*!*/ value)
  { hash = 0;
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }
  /// <summary>
  /// A null UFName fails the non-null check in the two-argument constructor.
  /// </summary>
  public static ElemName/*!*/ createCustom(UFName/*!*/ value)
  { ElemName/*!*/ result = new ElemName(ElemName.custom_V, value);
    return result;
  }

  public static ElemName/*!*/ createDefault()
  { ElemName/*!*/ result = CONST_DEFAULT;
    return result;
  }
  /// <summary>
  /// Every createDefault call returns this one instance, so default names also compare equal by
  /// reference.
  /// </summary>
  private static readonly ElemName CONST_DEFAULT = new ElemName(ElemName.default_V);

  public virtual bool isCustom()
  { switch(variant)
    { case custom_V: return true;
      default: return false;
    }
  }

  /// <summary>
  /// Requires the custom variant, checked through SchemaException.ensure, and then casts the
  /// payload back to UFName.
  /// </summary>
  public virtual UFName/*!*/ asCustom()
  { SchemaException.ensure(isCustom());
    UFName/*!*/ result = (UFName)(value);
    return result;
  }

  public virtual bool isDefault()
  { bool result = variant == default_V;
    return result;
  }

  public virtual void match()
  { switch(variant)
    { case custom_V:
      case default_V: return ;
      default: throw Err.errM(this);
    }
  }
  /// <summary>
  /// Like match, but for the custom variant it also reads the payload through asCustom, so that
  /// method's precondition and cast are exercised.
  /// </summary>
  public virtual void matchUnpack()
  { switch(variant)
    { case custom_V:
      { asCustom();
        break;
      }
      case default_V:break;
      default: throw Err.errM(this);
    }
  }
  public override String/*!*/ ToString()
  { 
    if (isCustom())
    { String/*!*/ result = "custom(" + asCustom() + ")";
      return result;
    }
    else if (isDefault())
    { String/*!*/ result = "default";
      return result;
    }
    else throw SchemaException.err();
  }
  public virtual bool eq(ElemName obj)
  { bool/*!*/ result;
    if (obj == null)
      result = false;
    else if (this == obj)
      result = true;
    else
      result =
        variant == obj.variant &&
        (value == null && obj.value == null ||
         value != null && obj.value != null && value.Equals(obj.value));
    return result;
  }

  public override bool Equals(Object obj)
  { bool result = obj is ElemName && eq((ElemName)obj);
    return result;
  }

  public override int GetHashCode()
  { if (hash == 0) {
      // Starts from a value fixed by the variant: 0*(0-79)+1601 = 1601 for custom and
      // 1*(1-79)+1601 = 1523 for default. It then XORs in the payload's hash, or TYPE_HASH when
      // there is no payload. A result of 0 is replaced by TYPE_HASH so the cache is not
      // recomputed.
      hash = variant * (variant - 79) + 1601;
      if (value != null)
      { Object/*!*/ z = value;
        hash ^= z is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)z) : z.GetHashCode();
      }
      else
        hash ^= ElemName.TYPE_HASH;
      
      if (hash == 0)
        hash = ElemName.TYPE_HASH;
    }
    return hash;
  }

  public virtual Object/*!*/ MemberwiseClone()
  { com.ms.vjsharp.lang.ObjectImpl.clone(this);
    Object/*!*/ result = base.MemberwiseClone();
    return result;
  }
}

}
