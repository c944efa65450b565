/*
 * Classifies an expression error as one of three cases. internalError has no payload, syntaxError
 * carries an ExprSyntaxErrorType, and parseError carries an ExprParseErrorType. The payload-free
 * case is one shared instance, while the other two are built fresh and must have a non-null
 * payload. Callers test the case with isInternalError, isSyntaxError or isParseError, and read a
 * payload through the matching as method, which checks the tag first. Equality compares the tag,
 * then the payload, and the hash is computed once from both and then cached.
 */
using System;
namespace elmevio.manip.intf.types
{



using ocean.common;

using java.lang;

using com.ms.vjsharp.lang;
/*PATTERN: ExprErrorTypeCase*/
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprErrorType : schema.runtime.datatypes.ImmObject
{/*________________________________________________________________*/
    private const int TYPE_HASH = 1550813901;
    /// <summary>
    /// Cached hash code; zero means "not yet computed".
    /// </summary>
    private int hash;
    /// <summary>
    /// Tag: 0 for internalError, 1 for syntaxError, 2 for parseError.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Null for internalError; otherwise it is the payload whose type matches variant.
    /// </summary>
    private readonly Object value;
    /*----------------------------------------------------------------*/
    private ExprErrorType(int variant)
    {/*............................................................*/
        this.hash = 0;
          
          this.variant = variant;
          this.value = null;
  }/*............................................................*/
  /// <summary>
  /// Shared internalError instance; eq on two internalError values succeeds at the reference check.
  /// </summary>
  private static readonly ExprErrorType CONST_INTERNALERROR = new ExprErrorType(0);
    private ExprErrorType(int variant, Object value)
  {/*............................................................*/
      this.hash = 0;
        // Makes sure syntaxError and parseError carry a payload, which the casts in the as methods
        // rely on.
        schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
  }/*............................................................*/
  
  /*PATTERN: ExprErrorType.createInternalError*/
  
  public static ExprErrorType createInternalError()
  {
      ExprErrorType result = ExprErrorType.CONST_INTERNALERROR;
      return result;
  }
  
  /*PATTERN: ExprErrorType.createSyntaxError*/
  
  public static ExprErrorType createSyntaxError(ExprSyntaxErrorType value)
  {
      ExprErrorType result = new ExprErrorType(
                                                    1, value);
      return result;
  }
  
  /*PATTERN: ExprErrorType.createParseError*/
  
  public static ExprErrorType createParseError(ExprParseErrorType value)
  {
      // Tag 2 is the value that isParseError and asParseError test for.
      ExprErrorType result = new ExprErrorType(
                                                    2, value);
      return result;
  }
   /*................................................................*/
  /*PATTERN: ExprErrorType.isInternalError*/
  
  public virtual bool isInternalError()
  {
      bool result = ((this.variant == 0) ? true : false);
      return result;
  }
  /*PATTERN: ExprErrorType.isSyntaxError*/
  
  public virtual bool isSyntaxError()
  {
      bool result = ((this.variant == 1) ? true : false);
      return result;
  }
  /*PATTERN: ExprErrorType.asSyntaxError*/
  
  public virtual ExprSyntaxErrorType asSyntaxError()
  {
      // Reading a syntax payload from another case fails at this check rather than at the cast.
      schema.runtime.err.SchemaException.ensure(this.isSyntaxError());
      ExprSyntaxErrorType result = (ExprSyntaxErrorType)(this.value);
      return result;
  }
   /*................................................................*/
  /*PATTERN: ExprErrorType.isParseError*/
  
  public virtual bool isParseError()
  {
      bool result = ((this.variant == 2) ? true : false);
      return result;
  }
  /*PATTERN: ExprErrorType.asParseError*/
  
  public virtual ExprParseErrorType asParseError()
  {
      // The same guard for the parse payload; internalError has no payload to read.
      schema.runtime.err.SchemaException.ensure(this.isParseError());
      ExprParseErrorType result = (ExprParseErrorType)(this.value);
      return result;
  }
   /*................................................................*/
  /*PATTERN: match*/
  
  public virtual void match()
  {
      // Accepts the three known tags and throws the exception built by Err.errM for any other.
      if ((this.isInternalError()))
      {return;
      }
      if ((this.isSyntaxError()))
      {return;
      }
      if ((this.isParseError()))
      {return;
      }
      throw Err.errM(this);
  }
  /*PATTERN: match*/
  /*________________________________________________________________*/
  /*PATTERN: ExprErrorType.matchUnpack*/
  
  public virtual void matchUnpack()
  {
      // internalError returns without reading anything, because it has no payload.
      if ((this.isInternalError()))
      {return;
      }
      if ((this.isSyntaxError()))
      {this.asSyntaxError();
      return;
      }
      if ((this.isParseError()))
      {this.asParseError();
      return;
      }
      throw Err.errM(this);
  }
  
  
  public override String ToString()
  {String result;
      // Output is internalError, or the payload wrapped as syntaxError(...) or parseError(...).
      if ((this.isInternalError()))
      {result = "internalError";
      }
      else if ((this.isSyntaxError()))
      {result = new StringBuffer().append("syntaxError(").append(this.asSyntaxError()).ToString() + ")";
      }
      else if ((this.isParseError()))
      {result = new StringBuffer().append("parseError(").append(this.asParseError()).ToString() + ")";
      }
      else
      {
          // Reached only for a tag outside 0 to 2, which no factory here produces.
          throw schema.runtime.err.SchemaException.err();
      }
      return result;
  }
  /*PATTERN: eq*/
  
  public virtual bool eq(ExprErrorType obj)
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
          // Two internalError values both have null payloads and compare equal; for the other
          // cases, equality depends on the payload's Equals.
          result = ((this.variant == obj.variant) && (this.value == null ? obj.value == null : ((obj.value == null) ? false : (this.value.Equals(obj.value))))) ? true : false;
      }
      return result;
  }
  /*PATTERN: datatypes.cor.eq*/ /*________________________________________________________________*/
  
  public override bool Equals(Object obj)
  {
      bool result =
                   obj is ExprErrorType && this.eq((ExprErrorType)obj);
      return result;
  }
  
  /*PATTERN: datatypes.cor.hashCode*/ /*________________________________________________________________*/
  public override int GetHashCode()
  {
      if (this.hash == 0)
      {
          // Starting values per tag: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives
          // 2*(2-79)+1601 = 1447.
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
                        ExprErrorType.TYPE_HASH
              ;
          }
          // Zero is replaced by TYPE_HASH so the sentinel stays unambiguous.
          this.hash = ((h == 0) ? ExprErrorType.TYPE_HASH : h);
      }
      int result = this.hash;
      return result;
  }
  /*PATTERN: clone*/
  [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [com.ms.vjsharp.cor.JavaFlags(4227076)]
  
  public virtual Object MemberwiseClone()
  {ObjectImpl.clone(this);
      // ObjectImpl.clone runs first and its result is dropped; the shallow copy shares the
      // payload.
      return base.MemberwiseClone();
  }
}//End of class ExprErrorType
/*________________________________________________________________*/
}
