/*
 * Immutable record that joins adjust (a PageNumberAlign), place (a PageNumberFirstLastInputs), hof
 * (a PageNumberPlace) and a result flag. create rejects null for the three object fields through
 * SchemaException.ensure. Each set method repeats that check for its own field, then builds a new
 * instance with only that field replaced. eq delegates to each field's own eq, and GetHashCode
 * mixes in each field's GetHashCode. So two setups match only when their nested values match, not
 * when they share references.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
public class PageNumberInsertSetup : ImmObject
{
  //1: adjust
  //2: place
  //3: hof
  //4: result
  
  //TreeMap:
  //adjust
  //place
  //hof
  //result
  
  //HashMap:
  //adjust=__:  (by default)
  //place=__:  (by default)
  //hof=__:  (by default)
  //result=__:  (by default)

  private const int TYPE_HASH = 1230710092;
  /// <summary>
  /// Lazily filled hash; 0 means not yet computed, and a new instance from a set method starts
  /// again at 0.
  /// </summary>
  private int hash;
  private readonly elmevio.logic.intf.types.PageNumberAlign adjust;
  private readonly PageNumberFirstLastInputs place;
  private readonly elmevio.logic.intf.types.PageNumberPlace hof;
  private readonly bool result;

  private PageNumberInsertSetup( elmevio.logic.intf.types.PageNumberAlign adjust, PageNumberFirstLastInputs place, elmevio.logic.intf.types.PageNumberPlace hof, bool result )
  {
    hash = 0;
    this.adjust = adjust;
    this.place = place;
    this.hof = hof;
    this.result = result;
  }

  /// <summary>
  /// The arguments are checked in parameter order, so a null adjust fails before place or hof are
  /// looked at. Because null is refused here and in the set methods, GetHashCode calls the fields'
  /// GetHashCode without null tests.
  /// </summary>
  public static PageNumberInsertSetup create( elmevio.logic.intf.types.PageNumberAlign adjust, PageNumberFirstLastInputs place, elmevio.logic.intf.types.PageNumberPlace hof, bool result )
  {
    SchemaException.ensure( adjust != null );
    SchemaException.ensure( place != null );
    SchemaException.ensure( hof != null );
    SchemaException.ensure( true );
    PageNumberInsertSetup thiz = new PageNumberInsertSetup( adjust,place,hof,result );
    return thiz;
  }

  //==========================================
  //field: adjust
 
  public virtual elmevio.logic.intf.types.PageNumberAlign getAdjust()
  {
    return adjust;
  }

  /// <summary>
  /// Only adjust is checked; place, hof and result are carried over from this instance unchanged.
  /// </summary>
  public virtual PageNumberInsertSetup setAdjust( elmevio.logic.intf.types.PageNumberAlign adjust )
  {
    SchemaException.ensure( adjust != null );
    PageNumberInsertSetup adjustCopy = new PageNumberInsertSetup( adjust,place,hof,result );
    return adjustCopy;
  }

  //==========================================
  //field: place
 
  public virtual PageNumberFirstLastInputs getPlace()
  {
    return place;
  }

  public virtual PageNumberInsertSetup setPlace( PageNumberFirstLastInputs place )
  {
    SchemaException.ensure( place != null );
    PageNumberInsertSetup placeCopy = new PageNumberInsertSetup( adjust,place,hof,result );
    return placeCopy;
  }

  //==========================================
  //field: hof
 
  public virtual elmevio.logic.intf.types.PageNumberPlace getHof()
  {
    return hof;
  }

  public virtual PageNumberInsertSetup setHof( elmevio.logic.intf.types.PageNumberPlace hof )
  {
    SchemaException.ensure( hof != null );
    PageNumberInsertSetup hofCopy = new PageNumberInsertSetup( adjust,place,hof,result );
    return hofCopy;
  }

  //==========================================
  //field: result
 
  public virtual bool getResult()
  {
    return result;
  }

  /// <summary>
  /// result is a plain bool, so any value is accepted and copied with the other three fields.
  /// </summary>
  public virtual PageNumberInsertSetup setResult( bool result )
  {
    SchemaException.ensure( true );
    PageNumberInsertSetup resultCopy = new PageNumberInsertSetup( adjust,place,hof,result );
    return resultCopy;
  }

  //==========================================

  public override bool Equals( object obj )
  {
    return obj is PageNumberInsertSetup && eq( ( PageNumberInsertSetup )obj );
  }

  public virtual bool eq( PageNumberInsertSetup obj )
  {
    if ( obj == null ) return false;
    if ( ( object )obj == ( object )this ) return true;
    // Fields are compared in declaration order, and && stops at the first mismatch, so the later
    // nested eq calls are skipped.
    return
      eqAdjust( this, obj ) &&
      eqPlace( this, obj ) &&
      eqHof( this, obj ) &&
      eqResult( this, obj );
  }

  private static bool eqAdjust( PageNumberInsertSetup o1, PageNumberInsertSetup o2 )
  {
    elmevio.logic.intf.types.PageNumberAlign v1 = o1.getAdjust();
    elmevio.logic.intf.types.PageNumberAlign v2 = o2.getAdjust();
    // When v1 is null, the result is whether v2 is null too; otherwise PageNumberAlign.eq decides,
    // so equal but distinct objects count as equal.
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  private static bool eqPlace( PageNumberInsertSetup o1, PageNumberInsertSetup o2 )
  {
    PageNumberFirstLastInputs v1 = o1.getPlace();
    PageNumberFirstLastInputs v2 = o2.getPlace();
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  private static bool eqHof( PageNumberInsertSetup o1, PageNumberInsertSetup o2 )
  {
    elmevio.logic.intf.types.PageNumberPlace v1 = o1.getHof();
    elmevio.logic.intf.types.PageNumberPlace v2 = o2.getHof();
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  private static bool eqResult( PageNumberInsertSetup o1, PageNumberInsertSetup o2 )
  {
    bool v1 = o1.getResult();
    bool v2 = o2.getResult();
    bool b = v1 == v2;
    return b;
  }

  public override string ToString()
  {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    b.append( "{" );
    b.append( "adjust=" );
    // Nested objects are appended through their own ToString, so place shows in its braces form,
    // for example {adjust=..., place={firstPage=..., lastPage=...}, ...}.
    b.append( ( object )getAdjust() );
    b.append( ", " );
    b.append( "place=" );
    b.append( ( object )getPlace() );
    b.append( ", " );
    b.append( "hof=" );
    b.append( ( object )getHof() );
    b.append( ", " );
    b.append( "result=" );
    b.append( getResult() );
    b.append( "}" );
    string s = b.ToString();
    return s;
  }

  public override int GetHashCode()
  {
    // Each object field's hash, shifted by a fixed offset, is XORed into TYPE_HASH, and result
    // adds one of two constants. A total of 0 falls back to TYPE_HASH, so the cache is kept.
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      h ^= adjust.GetHashCode() + 1548189919;
      h ^= place.GetHashCode() - 1598544457;
      h ^= hof.GetHashCode() + 1227377903;
      h ^= (result ? 2036076909 : -2036076910);
      hash = (h != 0) ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    // The caller gets a shallow copy: adjust, place and hof are shared with the original, not
    // cloned.
    com.ms.vjsharp.lang.ObjectImpl.clone( ( object )this );
    return base.MemberwiseClone();
  }
}
}
