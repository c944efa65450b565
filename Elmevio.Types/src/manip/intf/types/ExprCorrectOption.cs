/*
 * Models the outcome of checking an expression: either ok, with no payload, or error, carrying an
 * ExprErrorDescr. The ok case is one shared instance returned by createOk. Each error is a new
 * instance built by createError, or by mkError, which first assembles the descriptor. Callers test
 * isOk or isError and read the descriptor through asError, which rejects the ok case. Equality and
 * hashing follow the tag and, for errors, the descriptor, and the hash is cached after it is first
 * computed.
 */
using System;
namespace elmevio.manip.intf.types
{

  
  
using ocean.common;
  
using java.lang;
  
  using com.ms.vjsharp.lang;
  /*PATTERN: ExprCorrectOptionCase*/
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprCorrectOption : schema.runtime.datatypes.ImmObject
  {/*________________________________________________________________*/
    private const int TYPE_HASH = 1751052650;
    /// <summary>
    /// Cached hash code; zero means "not yet computed".
    /// </summary>
    private int hash;
    private readonly int variant;
    /// <summary>
    /// Null for ok, and an ExprErrorDescr for error.
    /// </summary>
    private readonly Object value;
    /*----------------------------------------------------------------*/
    private ExprCorrectOption(int variant)
    {/*............................................................*/
        this.hash = 0;
          
          this.variant = variant;
          this.value = null;
  }/*............................................................*/
  /// <summary>
  /// Single shared ok instance, so every ok value is the same object and eq returns true at its
  /// reference check.
  /// </summary>
  private static readonly ExprCorrectOption CONST_OK = new ExprCorrectOption(0);
  private ExprCorrectOption(int variant, Object value)
  {/*............................................................*/
      this.hash = 0;
        schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
  }/*............................................................*/
  
  /*PATTERN: ExprCorrectOption.createOk*/
  
  public static ExprCorrectOption createOk()
  {
      ExprCorrectOption result = ExprCorrectOption.CONST_OK;
      return result;
  }
  
  /*PATTERN: ExprCorrectOption.createError*/
  
  public static ExprCorrectOption createError(ExprErrorDescr value)
  {
      // Each call makes a new instance, so two errors with equal descriptors are equal by eq but
      // are not the same reference.
      ExprCorrectOption result = new ExprCorrectOption(
                                                            1, value);
      return result;
  }
  
  /*PATTERN: ExprCorrectOption.mkError*/
  
  public static ExprCorrectOption mkError(String expr, int ix, ExprErrorType errType)
  {
      // ExprErrorDescr.create rejects a null expr or errType before the error is wrapped.
      ExprCorrectOption result = ExprCorrectOption.
                                    createError(ExprErrorDescr.create(expr, ix, errType));
      return result;
  }
   /*................................................................*/
  /*PATTERN: ExprCorrectOption.isOk*/
  
  public virtual bool isOk()
  {
      bool result = ((this.variant == 0) ? true : false);
      return result;
  }
  /*PATTERN: ExprCorrectOption.isError*/
  
  public virtual bool isError()
  {
      bool result = ((this.variant == 1) ? true : false);
      return result;
  }
  /*PATTERN: ExprCorrectOption.asError*/
  
  public virtual ExprErrorDescr asError()
  {
      // The ok case carries no descriptor, so asking for one there fails at this check.
      schema.runtime.err.SchemaException.ensure(this.isError());
      ExprErrorDescr result = (ExprErrorDescr)(this.value);
      return result;
  }
   /*................................................................*/
  /*PATTERN: match*/
  
  public virtual void match()
  {
      if ((this.isOk()))
      {return;
      }
      if ((this.isError()))
      {return;
      }
      throw Err.errM(this);
  }
  /*PATTERN: match*/
  /*________________________________________________________________*/
  /*PATTERN: ExprCorrectOption.matchUnpack*/
  
  public virtual void matchUnpack()
  {
      // The ok case has no payload to read, so it returns without calling an accessor.
      if ((this.isOk()))
      {return;
      }
      if ((this.isError()))
      {this.asError();
      return;
      }
      throw Err.errM(this);
  }
  
  
  public override String ToString()
  {String result;
      // Yields "ok" or a wrapped descriptor such as error({expr=a+, ix=2, errType=internalError}).
      if ((this.isOk()))
      {result = "ok";
      }
      else if ((this.isError()))
      {result = new StringBuffer().append("error(").append(this.asError()).ToString() + ")";
      }
      else
      {
          // Reached only for a tag outside 0 and 1, which no factory here produces.
          throw schema.runtime.err.SchemaException.err();
      }
      return result;
  }
  /*PATTERN: eq*/
  
  public virtual bool eq(ExprCorrectOption obj)
  {bool result;
      if ((obj == null))
      {
          result = false;
      }
      else if (this == obj)
      {
          result = true;
      }
      else
      {
          // Two ok values both have null payloads and compare equal, while an error and an ok
          // already differ on the tag.
          result = ((this.variant == obj.variant) && (this.value == null ? obj.value == null : ((obj.value == null) ? false : (this.value.Equals(obj.value))))) ? true : false;
      }
      return result;
  }
  /*PATTERN: datatypes.cor.eq*/ /*________________________________________________________________*/
  
  public override bool Equals(Object obj)
  {
      bool result =
                   obj is ExprCorrectOption && this.eq((ExprCorrectOption)obj);
      return result;
  }
  
  /*PATTERN: datatypes.cor.hashCode*/ /*________________________________________________________________*/
  public override int GetHashCode()
  {
      if (this.hash == 0)
      {
          // The starting value is 1601 for ok and 1*(1-79)+1601 = 1523 for error; ok then mixes in
          // TYPE_HASH, since it has no payload.
          int h = this.variant * (this.variant - 79) + 1601;
          if ((this.value != null))
          {
              h = h ^
                        (this.value is String ? StringImpl.hashCode((String)this.value) :
                                                this.value.GetHashCode())
              ;
          }
          else
          {
              h = h ^
                        ExprCorrectOption.TYPE_HASH
              ;
          }
          // Zero is swapped for TYPE_HASH so the cache's sentinel is never stored as a real value.
          this.hash = ((h == 0) ? ExprCorrectOption.TYPE_HASH : h);
      }
      int result = this.hash;
      return result;
  }
  /*PATTERN: clone*/
  [com.ms.vjsharp.cor.JavaFlags(4227076)]
  [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  
  public virtual Object MemberwiseClone()
  {ObjectImpl.clone(this);
      // ObjectImpl.clone runs first and its result is dropped; the shallow copy of an error shares
      // its descriptor.
      return base.MemberwiseClone();
  }
}//End of class ExprCorrectOption
/*________________________________________________________________*/
}
