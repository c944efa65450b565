/*
 * Represents a three-way zoom mode as an integer tag: 0 for normal, 1 for page width and 2 for all
 * page. The constructor is private, so the factories hand out one of three shared constants. The
 * is-methods, match and ToString all test the same tags. Equality and hashing depend only on the
 * tag.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using ocean.common;

namespace elmevio.logic.intf.appliers
{
public class ZoomVariant : ImmObject
{

  const int TYPE_HASH = 975227154;

  static readonly ZoomVariant CONST_NORMAL = new ZoomVariant(0);

  static readonly ZoomVariant CONST_PAGEWIDTH = new ZoomVariant(1);

  static readonly ZoomVariant CONST_ALLPAGE = new ZoomVariant(2);

  readonly int variant;

  /// <summary>
  /// Private, so outside code cannot create tags other than the three constants.
  /// </summary>
  ZoomVariant(int variant)
  {

    this.variant = variant;
  }

  public static ZoomVariant createNormal()
  {

    ZoomVariant obj = CONST_NORMAL;


    return obj;
  }

  public static ZoomVariant createPageWidth()
  {

    ZoomVariant obj = CONST_PAGEWIDTH;


    return obj;
  }

  public static ZoomVariant createAllPage()
  {

    ZoomVariant obj = CONST_ALLPAGE;


    return obj;
  }

  /// <summary>
  /// Only checks that the tag is one of the known modes, because the branches are empty. Any other
  /// tag raises Err.errM.
  /// </summary>
  public virtual void match()
  {

    if (isNormal())
    {

    }
    else if (isPageWidth())
    {

    }
    else if (isAllPage())
    {

    }
    else
    {

      throw Err.errM(this);
    }
  }

  public virtual bool isNormal()
  {

    bool res = variant == 0;

    return res;
  }

  public virtual bool isPageWidth()
  {

    bool res = variant == 1;

    return res;
  }

  public virtual bool isAllPage()
  {

    bool res = variant == 2;

    return res;
  }

  public override string ToString()
  {

    string res;

    if (isNormal())
    {

      res = "normal";
    }
    else if (isPageWidth())
    {

      res = "pageWidth";
    }
    else if (isAllPage())
    {

      res = "allPage";
    }
    else
    {

      throw SchemaException.err();
    }

    return res;
  }

  public virtual bool eq(ZoomVariant obj)
  {

    bool res;

    if (obj == null)
    {

      res = false;
    }
    else
    {

      // Every instance is one of the shared constants, so equal tags here mean the same object.
      res = variant == obj.variant;
    }

    return res;
  }

  public override bool Equals(object obj)
  {

    bool res = obj is ZoomVariant && this.eq((ZoomVariant)obj);

    return res;
  }

  public override int GetHashCode()
  {

    // Because + binds tighter than ^, this computes (variant*(variant-79)+1601) ^ TYPE_HASH. For
    // example, variant 1 gives 1*(-78)+1601 = 1523 before the XOR.
    int res = (variant * (variant - 79) + 1601 ^ TYPE_HASH);

    return res;
  }
}

} // End of namespace elmevio.logic.intf.appliers
