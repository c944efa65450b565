/*
 * Tags an element name kind as custom or default, with no payload. The factory methods return one
 * of two shared instances, and equality, text and hash depend only on the variant code.
 */
using System;
using ocean.common;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types {

/** The kind of an element name: either custom or default. */
public class ElemNameKind
   : schema.runtime.datatypes.ImmObject {

  const int TYPE_HASH = -687525490;
  const int custom_V = 0;
  const int default_V = 1;
  readonly int variant;

  ElemNameKind(int variant)
  { this.variant = variant;
  }

  public static ElemNameKind/*!*/ createCustom()
  { ElemNameKind/*!*/ result = CONST_CUSTOM;
    return result;
  }
  private static readonly ElemNameKind CONST_CUSTOM = new ElemNameKind(ElemNameKind.custom_V);

  public static ElemNameKind/*!*/ createDefault()
  { ElemNameKind/*!*/ result = CONST_DEFAULT;
    return result;
  }
  private static readonly ElemNameKind CONST_DEFAULT = new ElemNameKind(ElemNameKind.default_V);

  public virtual void match()
  { switch(variant)
    { case custom_V:
      case default_V: return ;
      default: throw Err.errM(this);
    }
  }
  public virtual bool isCustom()
  { switch(variant)
    { case custom_V: return true;
      default: return false;
    }
  }

  public virtual bool isDefault()
  { bool result = variant == default_V;
    return result;
  }

  public override String/*!*/ ToString()
  { 
    if (isCustom())
    { String/*!*/ result = "custom";
      return result;
    }
    else if (isDefault())
    { String/*!*/ result = "default";
      return result;
    }
    else throw SchemaException.err();
  }
  /// <summary>
  /// Compares variant codes only, and null gives false. Because the factories share one instance
  /// per variant, equal kinds obtained from them are also the same reference.
  /// </summary>
  public virtual bool eq(ElemNameKind obj)
  { bool/*!*/ result;
    if (obj == null)
      result = false;
    else
      result = variant == obj.variant;
    return result;
  }

  public override bool Equals(Object obj)
  { bool result = obj is ElemNameKind && eq((ElemNameKind)obj);
    return result;
  }

  public override int GetHashCode()
  { int/*!*/ result = variant * (variant - 79) + 1601 ^ ElemNameKind.TYPE_HASH;
    return result;
  }

  public virtual Object/*!*/ MemberwiseClone()
  { com.ms.vjsharp.lang.ObjectImpl.clone(this);
    Object/*!*/ result = base.MemberwiseClone();
    return result;
  }
}

}
