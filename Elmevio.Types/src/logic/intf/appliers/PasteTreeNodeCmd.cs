/*
 * Immutable command naming two ReposedReportPath values, from and to, both required and checked
 * for null in create and in each set method. A set method returns a new command with one path
 * replaced. Equality compares the paths by their own eq, and the hash mixes both path hashes and
 * is cached after first use.
 */
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
public class PasteTreeNodeCmd : ImmObject
{
  //1: from
  //2: to
  
  //TreeMap:
  //from
  //to
  
  //HashMap:
  //from: not null - by default
  //to: not null - by default

  private const int TYPE_HASH = 480574951;
  private int hash;
  /// <summary>
  /// Never null, so eq and GetHashCode use it without null handling in practice.
  /// </summary>
  private readonly ReposedReportPath from;
  private readonly ReposedReportPath to;

  private PasteTreeNodeCmd( ReposedReportPath from, ReposedReportPath to )
  {
    hash = 0;
    this.from = from;
    this.to = to;
  }

  /// <summary>
  /// from is checked before to. Passing the same path object for both is allowed, since nothing
  /// compares them.
  /// </summary>
  public static PasteTreeNodeCmd create( ReposedReportPath from, ReposedReportPath to )
  {
    SchemaException.ensure( from != null );
    SchemaException.ensure( to != null );
    PasteTreeNodeCmd thiz = new PasteTreeNodeCmd( from,to );
    return thiz;
  }

  //==========================================
  //field: from
 
  public virtual ReposedReportPath getFrom()
  {
    return from;
  }

  /// <summary>
  /// Keeps this command's to path, so chained calls like setFrom(a).setTo(b) each build a new
  /// instance.
  /// </summary>
  public virtual PasteTreeNodeCmd setFrom( ReposedReportPath from )
  {
    SchemaException.ensure( from != null );
    PasteTreeNodeCmd fromCopy = new PasteTreeNodeCmd( from,to );
    return fromCopy;
  }

  //==========================================
  //field: to
 
  public virtual ReposedReportPath getTo()
  {
    return to;
  }

  public virtual PasteTreeNodeCmd setTo( ReposedReportPath to )
  {
    SchemaException.ensure( to != null );
    PasteTreeNodeCmd toCopy = new PasteTreeNodeCmd( from,to );
    return toCopy;
  }

  //==========================================

  public override bool Equals( object obj )
  {
    return obj is PasteTreeNodeCmd && eq( ( PasteTreeNodeCmd )obj );
  }

  public virtual bool eq( PasteTreeNodeCmd obj )
  {
    if ( obj == null ) return false;
    if ( ( object )obj == ( object )this ) return true;
    // from is compared first, and a mismatch there skips the to comparison.
    return
      eqFrom( this, obj ) &&
      eqTo( this, obj );
  }

  private static bool eqFrom( PasteTreeNodeCmd o1, PasteTreeNodeCmd o2 )
  {
    ReposedReportPath v1 = o1.getFrom();
    ReposedReportPath v2 = o2.getFrom();
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  private static bool eqTo( PasteTreeNodeCmd o1, PasteTreeNodeCmd o2 )
  {
    ReposedReportPath v1 = o1.getTo();
    ReposedReportPath v2 = o2.getTo();
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  public override string ToString()
  {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    b.append( "{" );
    b.append( "from=" );
    b.append( ( object )getFrom() );
    b.append( ", " );
    b.append( "to=" );
    b.append( ( object )getTo() );
    b.append( "}" );
    string s = b.ToString();
    return s;
  }

  public override int GetHashCode()
  {
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      // Each path's hash, shifted by a different fixed offset, is XORed into TYPE_HASH, so
      // swapping from and to generally changes the hash. A total of 0 falls back to TYPE_HASH.
      h ^= from.GetHashCode() - 606046982;
      h ^= to.GetHashCode() - 1345880117;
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
