/*
 * Immutable value holding two flags, firstPage and lastPage. Instances come only from create,
 * because the constructor is private. Each set method returns a new instance with one flag
 * replaced and leaves the receiver as it was. Equality compares both flags. The hash is worked out
 * on first use and kept in the one field that changes after construction.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
public class PageNumberFirstLastInputs : ImmObject
{
  //1: firstPage
  //2: lastPage
  
  //TreeMap:
  //firstPage
  //lastPage
  
  //HashMap:
  //firstPage=__:  (by default)
  //lastPage=__:  (by default)

  private const int TYPE_HASH = -1256326921;
  /// <summary>
  /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so it is worked out
  /// once per instance.
  /// </summary>
  private int hash;
  private readonly bool firstPage;
  private readonly bool lastPage;

  private PageNumberFirstLastInputs( bool firstPage, bool lastPage )
  {
    hash = 0;
    this.firstPage = firstPage;
    this.lastPage = lastPage;
  }

  public static PageNumberFirstLastInputs create( bool firstPage, bool lastPage )
  {
    SchemaException.ensure( true );
    SchemaException.ensure( true );
    PageNumberFirstLastInputs thiz = new PageNumberFirstLastInputs( firstPage,lastPage );
    return thiz;
  }

  //==========================================
  //field: firstPage
 
  public virtual bool getFirstPage()
  {
    return firstPage;
  }

  /// <summary>
  /// Pairs the given firstPage with this object's lastPage; the copy starts with hash 0 and
  /// computes its own.
  /// </summary>
  public virtual PageNumberFirstLastInputs setFirstPage( bool firstPage )
  {
    SchemaException.ensure( true );
    PageNumberFirstLastInputs firstPageCopy = new PageNumberFirstLastInputs( firstPage,lastPage );
    return firstPageCopy;
  }

  //==========================================
  //field: lastPage
 
  public virtual bool getLastPage()
  {
    return lastPage;
  }

  public virtual PageNumberFirstLastInputs setLastPage( bool lastPage )
  {
    SchemaException.ensure( true );
    PageNumberFirstLastInputs lastPageCopy = new PageNumberFirstLastInputs( firstPage,lastPage );
    return lastPageCopy;
  }

  //==========================================

  public override bool Equals( object obj )
  {
    return obj is PageNumberFirstLastInputs && eq( ( PageNumberFirstLastInputs )obj );
  }

  public virtual bool eq( PageNumberFirstLastInputs obj )
  {
    if ( obj == null ) return false;
    // The same reference gives true without comparing flags.
    if ( ( object )obj == ( object )this ) return true;
    return
      eqFirstPage( this, obj ) &&
      eqLastPage( this, obj );
  }

  private static bool eqFirstPage( PageNumberFirstLastInputs o1, PageNumberFirstLastInputs o2 )
  {
    bool v1 = o1.getFirstPage();
    bool v2 = o2.getFirstPage();
    bool b = v1 == v2;
    return b;
  }

  private static bool eqLastPage( PageNumberFirstLastInputs o1, PageNumberFirstLastInputs o2 )
  {
    bool v1 = o1.getLastPage();
    bool v2 = o2.getLastPage();
    bool b = v1 == v2;
    return b;
  }

  public override string ToString()
  {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    b.append( "{" );
    b.append( "firstPage=" );
    b.append( getFirstPage() );
    b.append( ", " );
    b.append( "lastPage=" );
    b.append( getLastPage() );
    b.append( "}" );
    string s = b.ToString();
    return s;
  }

  public override int GetHashCode()
  {
    // Each flag XORs one of two fixed constants into TYPE_HASH, so the result depends only on the
    // two flags. A result of 0 is replaced by TYPE_HASH so that the sentinel is never cached.
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      h ^= (firstPage ? 896615951 : -896615952);
      h ^= (lastPage ? 1336042389 : -1336042390);
      hash = (h != 0) ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    // The value from ObjectImpl.clone is discarded; the caller gets base.MemberwiseClone's shallow
    // copy, which carries the cached hash along.
    com.ms.vjsharp.lang.ObjectImpl.clone( ( object )this );
    return base.MemberwiseClone();
  }
}
}
