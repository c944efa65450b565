/*
 * Holds an optional expression: either none, with no payload, or expr, carrying an
 * elmevio.reportschema.ExprWithEnvs. The none case is a single shared instance returned by
 * createNone. createExpr wraps a non-null expression in a new instance. Callers test isNone or
 * isExpr and read the expression through asExpr, which fails on none. Equality and hashing follow
 * the tag and the payload, and the hash is cached after its first use.
 */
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
    private const int TYPE_HASH = -434569494;
    /// <summary>
    /// Cached hash code; zero means "not yet computed".
    /// </summary>
    private int hash;
    /// <summary>
    /// Tag: 0 for none and 1 for expr.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Null for none, and the wrapped expression for expr.
    /// </summary>
    private readonly Object value;
    /*----------------------------------------------------------------*/
    private ExprOption(int variant)
    {/*............................................................*/
        this.hash = 0;
          
          this.variant = variant;
          this.value = null;
  }/*............................................................*/
  /// <summary>
  /// Shared none instance, so every none value is the same object.
  /// </summary>
  private static readonly ExprOption CONST_NONE = new ExprOption(0);
    private ExprOption(int variant, Object value)
  {/*............................................................*/
      this.hash = 0;
        // An expr case cannot be built around null; absence is expressed through createNone
        // instead.
        schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
  }/*............................................................*/
  
  /*PATTERN: ExprOption.createNone*/
  
  public static ExprOption createNone()
  {
      ExprOption result = ExprOption.CONST_NONE;
      return result;
  }
  
  /*PATTERN: ExprOption.createExpr*/
  
  public static ExprOption createExpr(elmevio.reportschema.ExprWithEnvs value)
  {
      // Each call returns a new wrapper, so equal expressions give instances that are equal by eq
      // but are distinct references.
      ExprOption result = new ExprOption(
                                              1, value);
      return result;
  }
   /*................................................................*/
  /*PATTERN: ExprOption.isNone*/
  
  public virtual bool isNone()
  {
      bool result = ((this.variant == 0) ? true : false);
      return result;
  }
  /*PATTERN: ExprOption.isExpr*/
  
  public virtual bool isExpr()
  {
      bool result = ((this.variant == 1) ? true : false);
      return result;
  }
  /*PATTERN: ExprOption.asExpr*/
  
  public virtual elmevio.reportschema.ExprWithEnvs asExpr()
  {
      // Reading the expression from none fails at this check.
      schema.runtime.err.SchemaException.ensure(this.isExpr());
      elmevio.reportschema.ExprWithEnvs result = (elmevio.reportschema.ExprWithEnvs)(this.value);
      return result;
  }
   /*................................................................*/
  /*PATTERN: match*/
  
  public virtual void match()
  {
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
      // none has nothing to unpack, so only the expr case reads its payload.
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
  {String result;
      // Output is none, or expr(...) with the expression's own text inside.
      if ((this.isNone()))
      {result = "none";
      }
      else if ((this.isExpr()))
      {result = new StringBuffer().append("expr(").append(this.asExpr()).ToString() + ")";
      }
      else
      {
          // Reached only for a tag outside 0 and 1, which no factory here produces.
          throw schema.runtime.err.SchemaException.err();
      }
      return result;
  }
  /*PATTERN: eq*/
  
  public virtual bool eq(ExprOption obj)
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
          // none equals none through the null-payload branch; expr values match when their
          // expressions report Equals.
          result = ((this.variant == obj.variant) && (this.value == null ? obj.value == null : ((obj.value == null) ? false : (this.value.Equals(obj.value))))) ? true : false;
      }
      return result;
  }
  /*PATTERN: datatypes.cor.eq*/ /*________________________________________________________________*/
  
  public override bool Equals(Object obj)
  {
      bool result =
                   obj is ExprOption && this.eq((ExprOption)obj);
      return result;
  }
  
  /*PATTERN: datatypes.cor.hashCode*/ /*________________________________________________________________*/
  public override int GetHashCode()
  {
      if (this.hash == 0)
      {
          // The starting value is 1601 for none and 1*(1-79)+1601 = 1523 for expr; none then mixes
          // in TYPE_HASH, since it has no payload.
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
                        ExprOption.TYPE_HASH
              ;
          }
          // Zero is replaced by TYPE_HASH so that zero keeps meaning "not computed".
          this.hash = ((h == 0) ? ExprOption.TYPE_HASH : h);
      }
      int result = this.hash;
      return result;
  }
  /*PATTERN: clone*/
  [com.ms.vjsharp.cor.JavaFlags(4227076)]
  [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  
  public virtual Object MemberwiseClone()
  {ObjectImpl.clone(this);
      // ObjectImpl.clone runs first and its result is dropped; the shallow copy shares the wrapped
      // expression and the cached hash.
      return base.MemberwiseClone();
  }
}//End of class ExprOption
/*________________________________________________________________*/
}
