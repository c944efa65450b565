using System;
namespace elmevio.manip.intf.types
{


using ocean.common;

using java.lang;

using com.ms.vjsharp.lang;
/*PATTERN: ExprOptionCase*/
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprOption : schema.runtime.datatypes.ImmObject
{/*________________________________________________________________*/
    /// <summary>
    /// XORed into the hash for the payload-free none case, and used in place of a computed hash of
    /// zero.
    /// </summary>
    private const int TYPE_HASH = -434569494;
    private int hash;
    /// <summary>
    /// Variant 0 is none and has no payload. Variant 1 holds an ExprWithEnvs.
    /// </summary>
    private readonly int variant;
    private readonly Object value;
    /*----------------------------------------------------------------*/
    private ExprOption(int variant)
    {/*............................................................*/
        this.hash = 0;
          
          this.variant = variant;
          this.value = null;
  }/*............................................................*/
  /// <summary>
  /// none carries no payload, so createNone always returns this one shared instance.
  /// </summary>
  private static readonly ExprOption CONST_NONE = new ExprOption(0);
    private ExprOption(int variant, Object value)
  {/*............................................................*/
      this.hash = 0;
        // The expr variant must carry a value. Absence is expressed only through createNone, never
        // through a null expression.
        schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
  }/*............................................................*/
  
  /*PATTERN: ExprOption.createNone*/
  
  public static ExprOption createNone()
  {
      ExprOption retval_ = ExprOption.CONST_NONE;
      return retval_;
  }
  
  /*PATTERN: ExprOption.createExpr*/
  
  public static ExprOption createExpr(elmevio.reportschema.ExprWithEnvs value)
  {
      // A null value fails the ensure in the constructor.
      ExprOption retval_ = new ExprOption(
                                              1, value);
      return retval_;
  }
   /*................................................................*/
  /*PATTERN: ExprOption.isNone*/
  
  public virtual bool isNone()
  {
      bool retval_ = ((this.variant == 0) ? true : false);
      return retval_;
  }
  /*PATTERN: ExprOption.isExpr*/
  
  public virtual bool isExpr()
  {
      bool retval_ = ((this.variant == 1) ? true : false);
      return retval_;
  }
  /*PATTERN: ExprOption.asExpr*/
  
  public virtual elmevio.reportschema.ExprWithEnvs asExpr()
  {
      // Throws through SchemaException.ensure when this is none, so test isExpr first.
      schema.runtime.err.SchemaException.ensure(this.isExpr());
      elmevio.reportschema.ExprWithEnvs retval_ = (elmevio.reportschema.ExprWithEnvs)(this.value);
      return retval_;
  }
   /*................................................................*/
  /*PATTERN: match*/
  
  public virtual void match()
  {
      // Accepts none and expr and throws Err.errM for any other variant.
      if ((this.isNone()))
      {return;
      }
      if ((this.isExpr()))
      {return;
      }
      throw Err.errM(this);
  }
  /*PATTERN: match*/
  /*________________________________________________________________*/
  /*PATTERN: ExprOption.matchUnpack*/
  
  public virtual void matchUnpack()
  {
      if ((this.isNone()))
      {return;
      }
      if ((this.isExpr()))
      {this.asExpr();
      return;
      }
      throw Err.errM(this);
  }
  
  
  public override String ToString()
  {String retval_;
      // Prints none, or wraps the expression's text form as expr(...).
      if ((this.isNone()))
      {retval_ = "none";
      }
      else if ((this.isExpr()))
      {retval_ = new StringBuffer().append("expr(").append(this.asExpr()).ToString() + ")";
      }
      else
      {
          throw schema.runtime.err.SchemaException.err();
      }
      return retval_;
  }
  /*PATTERN: eq*/
  
  public virtual bool eq(ExprOption obj)
  {bool retval_;
      if ((obj == null))
      {
          retval_ = false;
      }
      else if (this == obj)
      {
          retval_ = true;
      }
      else
      {
          // Two none values are equal even if they are different objects, because both values are
          // null.
          retval_ = ((this.variant == obj.variant) && (this.value == null ? obj.value == null : ((obj.value == null) ? false : (this.value.Equals(obj.value))))) ? true : false;
      }
      return retval_;
  }
  /*PATTERN: datatypes.cor.eq*/ /*________________________________________________________________*/
  
  public override bool Equals(Object obj)
  {
      bool retval_ =
                   obj is ExprOption && this.eq((ExprOption)obj);
      return retval_;
  }
  
  /*PATTERN: datatypes.cor.hashCode*/ /*________________________________________________________________*/
  public override int GetHashCode()
  {
      if (this.hash == 0)
      {
          // The seed is 1601 for none and 1523 for expr. none has no payload, so it XORs in
          // TYPE_HASH instead.
          int retval_ = this.variant * (this.variant - 79) + 1601;
          if ((this.value != null))
          {
              retval_ = retval_ ^
                        (this.value is String ? StringImpl.hashCode((String)this.value) :
                                                this.value.GetHashCode())
              ;
          }
          else
          {
              retval_ = retval_ ^
                        ExprOption.TYPE_HASH
              ;
          }
          // A computed zero is stored as TYPE_HASH so the cache does not read as empty.
          this.hash = ((retval_ == 0) ? ExprOption.TYPE_HASH : retval_);
      }
      int result = this.hash;
      return result;
  }
  /*PATTERN: clone*/
  [com.ms.vjsharp.cor.JavaFlags(4227076)]
  [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  
  public virtual Object MemberwiseClone()
  {ObjectImpl.clone(this);
      Object clone_ = base.MemberwiseClone();
      return clone_;
  }
}//End of class ExprOption
/*________________________________________________________________*/
}
