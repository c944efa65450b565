/*
 * Immutable wrapper around a PntOption that must itself be present, though the PntOption inside
 * may hold no point. It shares the pattern of its neighbours: create and setPnt check for null,
 * setPnt returns a new wrapper, and eq and the cached GetHashCode defer to the wrapped PntOption.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
public class PntOptionWrap : ImmObject
{
  //1: pnt
  
  //TreeMap:
  //pnt
  
  //HashMap:
  //pnt=__:  (by default)

  private const int TYPE_HASH = 396000533;
  private int hash;
  private readonly PntOption pnt;

  private PntOptionWrap( PntOption pnt )
  {
    hash = 0;
    this.pnt = pnt;
  }

  /// <summary>
  /// Rejects a null PntOption; an empty one, as from PntOption.create(null), is accepted.
  /// </summary>
  public static PntOptionWrap create( PntOption pnt )
  {
    SchemaException.ensure( pnt != null );
    PntOptionWrap thiz = new PntOptionWrap( pnt );
    return thiz;
  }

  //==========================================
  //field: pnt
 
  public virtual PntOption getPnt()
  {
    return pnt;
  }

  public virtual PntOptionWrap setPnt( PntOption pnt )
  {
    SchemaException.ensure( pnt != null );
    PntOptionWrap pntCopy = new PntOptionWrap( pnt );
    return pntCopy;
  }

  //==========================================

  public override bool Equals( object obj )
  {
    return obj is PntOptionWrap && eq( ( PntOptionWrap )obj );
  }

  public virtual bool eq( PntOptionWrap obj )
  {
    if ( obj == null ) return false;
    if ( ( object )obj == ( object )this ) return true;
    return
      eqPnt( this, obj );
  }

  private static bool eqPnt( PntOptionWrap o1, PntOptionWrap o2 )
  {
    PntOption v1 = o1.getPnt();
    PntOption v2 = o2.getPnt();
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  public override string ToString()
  {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    b.append( "{" );
    b.append( "pnt=" );
    b.append( ( object )getPnt() );
    b.append( "}" );
    string s = b.ToString();
    return s;
  }

  public override int GetHashCode()
  {
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      // Calls pnt.GetHashCode with no null test, relying on the check in create and setPnt. A 0
      // result falls back to TYPE_HASH.
      h ^= pnt.GetHashCode() + 1227385574;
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
