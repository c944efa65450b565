/*
 * Immutable optional holder for a Pnt, the one type here whose field may be null. It runs no null
 * check anywhere. Equality treats two empty holders as equal. The hash gives an empty holder a
 * fixed value derived from constants alone.
 */
using elmevio.logic.intf.types;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.appliers
{
public class PntOption : ImmObject
{
  //1: pnt
  
  //TreeMap:
  //pnt
  
  //HashMap:
  //pnt=null:

  private const int TYPE_HASH = 2108048939;
  private int hash;
  private readonly Pnt pnt;

  private PntOption( Pnt pnt )
  {
    hash = 0;
    this.pnt = pnt;
  }

  /// <summary>
  /// Any value, null included, is accepted; null stands for no point.
  /// </summary>
  public static PntOption create( /*Null*/Pnt pntOrNull )
  {
    PntOption thiz = new PntOption( pntOrNull );
    return thiz;
  }

  //==========================================
  //field: pnt
 
  public virtual /*Null*/Pnt tryGetPnt()
  {
    return pnt;
  }

  public virtual PntOption setPnt( /*Null*/Pnt pntOrNull )
  {
    PntOption pntOrNullCopy = new PntOption( pntOrNull );
    return pntOrNullCopy;
  }

  //==========================================

  public override bool Equals( object obj )
  {
    return obj is PntOption && eq( ( PntOption )obj );
  }

  public virtual bool eq( PntOption obj )
  {
    if ( obj == null ) return false;
    if ( ( object )obj == ( object )this ) return true;
    return
      eqPnt( this, obj );
  }

  private static bool eqPnt( PntOption o1, PntOption o2 )
  {
    Pnt v1 = o1.tryGetPnt();
    Pnt v2 = o2.tryGetPnt();
    // If the first point is null, the result is whether the second is also null. Otherwise Pnt.eq
    // decides.
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  public override string ToString()
  {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    b.append( "{" );
    b.append( "pnt=" );
    b.append( ( object )tryGetPnt() );
    b.append( "}" );
    string s = b.ToString();
    return s;
  }

  public override int GetHashCode()
  {
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      // With pnt null, h is TYPE_HASH ^ 1227385574. With a point, that point's hash is added to
      // the same offset before the XOR.
      h ^= (pnt != null ? pnt.GetHashCode() + 1227385574 : 1227385574);
      hash = (h != 0) ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone( ( object )this );
    return base.MemberwiseClone();
  }
}
}
