/*
 * Closed set of five text alignment choices (none, left, center, right, justify), encoded as
 * variant numbers 0 to 4. The constructor is private and the create methods hand out one of five
 * shared constants, so the shown code can produce no other variant. The is methods test the
 * variant. match and ToString walk the variants in the same order and throw on anything outside
 * that set. eq and GetHashCode depend on the variant alone.
 */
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
  public class TextAlignFormatOrNone : ImmObject
  {
    /// <summary>
    /// 0 none, 1 left, 2 center, 3 right, 4 justify, as fixed by the constants at the end of the
    /// class.
    /// </summary>
    private readonly int variant;
    private TextAlignFormatOrNone(int variant)
    {
      this.variant = variant;
    }
    public static TextAlignFormatOrNone createNone()
    {
      // Returns the shared instance instead of allocating one, so repeated calls give the same
      // reference. The other create methods do the same.
      TextAlignFormatOrNone _result = CONST_NONE;
      return _result;
    }
    public static TextAlignFormatOrNone createLeft()
    {
      TextAlignFormatOrNone _result = CONST_LEFT;
      return _result;
    }
    public static TextAlignFormatOrNone createCenter()
    {
      TextAlignFormatOrNone _result = CONST_CENTER;
      return _result;
    }
    public static TextAlignFormatOrNone createRight()
    {
      TextAlignFormatOrNone _result = CONST_RIGHT;
      return _result;
    }
    public static TextAlignFormatOrNone createJustify()
    {
      TextAlignFormatOrNone _result = CONST_JUSTIFY;
      return _result;
    }
    public virtual void match()
    {
                  // Exhaustive check: every valid variant lands in an empty branch, and any other
                  // value reaches Err.errM(this).
                  if (isNone()) 
      {
         // NOP
      }
      else if (isLeft()) 
      {
         // NOP
      }
      else if (isCenter()) 
      {
         // NOP
      }
      else if (isRight()) 
      {
         // NOP
      }
      else if (isJustify()) 
      {
         // NOP
      }
      else 
      {
                        throw Err.errM(this);
      }
    }
    public virtual bool isNone()
    {
      int cond;
      // The none variant is tested as variant == 0. The other is methods compare against 1 to 4.
      cond = variant != 0?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    public virtual bool isLeft()
    {
      bool _result = (variant == 1)?(true):false;
      return _result;
    }
    public virtual bool isCenter()
    {
      bool _result = (variant == 2)?(true):false;
      return _result;
    }
    public virtual bool isRight()
    {
      bool _result = (variant == 3)?(true):false;
      return _result;
    }
    public virtual bool isJustify()
    {
      bool _result = (variant == 4)?(true):false;
      return _result;
    }
    public override string ToString()
    {
      string _result;
      if (isNone())
      {
         _result = "none";
      }
      else if (isLeft())
      {
         _result = "left";
      }
      else if (isCenter())
      {
         _result = "center";
      }
      else if (isRight())
      {
         _result = "right";
      }
      else if (isJustify())
      {
         _result = "justify";
      }
      else
      {
        // Reached only if the variant is outside 0 to 4.
        throw SchemaException.err();
      }
      return (_result);
    }
    public virtual bool eq(TextAlignFormatOrNone obj)
    {
      bool _result;
              if (obj == null)
      {
         _result = false;
      }
      else 
      {
        // Compares variant numbers only, so two distinct objects with the same variant count as
        // equal.
        _result = (variant == obj.variant)?(true):false;
      }
      return _result;
    }
    public override bool Equals(object obj)
    {
      int cond;
      cond = !(obj is TextAlignFormatOrNone) || !eq((TextAlignFormatOrNone)((TextAlignFormatOrNone)obj))?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    private const int TYPE_HASH = 1353223274;
    public override int GetHashCode()
    {
      // + binds tighter than ^, so this computes (variant*(variant-79)+1601) XOR TYPE_HASH. Before
      // the XOR, the five variants give 1601, 1523, 1447, 1373 and 1301 (for example 2*(2-79)+1601
      // = -154+1601 = 1447). These are all distinct, and XORing them with the same constant keeps
      // them distinct.
      int _result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
      return _result;
    }
    [JavaFlags(4227076)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    /// <summary>
    /// Static readonly fields are initialized before they are first read, so the create methods
    /// never return null.
    /// </summary>
    private static readonly TextAlignFormatOrNone CONST_NONE = new TextAlignFormatOrNone(0);
    private static readonly TextAlignFormatOrNone CONST_LEFT = new TextAlignFormatOrNone(1);
    private static readonly TextAlignFormatOrNone CONST_CENTER = new TextAlignFormatOrNone(2);
    private static readonly TextAlignFormatOrNone CONST_RIGHT = new TextAlignFormatOrNone(3);
    private static readonly TextAlignFormatOrNone CONST_JUSTIFY = new TextAlignFormatOrNone(4);
  }
}
