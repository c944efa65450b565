/*
 * Immutable pair of query arguments (RSQueryArgs, in argsToSet) and a LogicCmd. create and both
 * set methods refuse null for either part. A set method builds a new instance with one part
 * replaced, and the receiver is left as it was. eq compares the parts through their own eq, and
 * GetHashCode XORs their hashes into a per-type constant and caches the result.
 */
using elmevio.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
public class PasteWithParam : ImmObject
{
  //1: argsToSet
  //2: logicCmd
  
  //TreeMap:
  //argsToSet
  //logicCmd
  
  //HashMap:
  //argsToSet=__:  (by default)
  //logicCmd=__:  (by default)

  private const int TYPE_HASH = -279345612;
  private int hash;
  /// <summary>
  /// Never null after construction; GetHashCode depends on that when it calls argsToSet.GetHashCode
  /// directly.
  /// </summary>
  private readonly RSQueryArgs argsToSet;
  private readonly LogicCmd logicCmd;

  private PasteWithParam( RSQueryArgs argsToSet, LogicCmd logicCmd )
  {
    hash = 0;
    this.argsToSet = argsToSet;
    this.logicCmd = logicCmd;
  }

  /// <summary>
  /// argsToSet is checked first, so a call with both arguments null fails on argsToSet.
  /// </summary>
  public static PasteWithParam create( RSQueryArgs argsToSet, LogicCmd logicCmd )
  {
    SchemaException.ensure( argsToSet != null );
    SchemaException.ensure( logicCmd != null );
    PasteWithParam thiz = new PasteWithParam( argsToSet,logicCmd );
    return thiz;
  }

  //==========================================
  //field: argsToSet
 
  public virtual RSQueryArgs getArgsToSet()
  {
    return argsToSet;
  }

  /// <summary>
  /// Keeps this instance's logicCmd and replaces only argsToSet.
  /// </summary>
  public virtual PasteWithParam setArgsToSet( RSQueryArgs argsToSet )
  {
    SchemaException.ensure( argsToSet != null );
    PasteWithParam argsToSetCopy = new PasteWithParam( argsToSet,logicCmd );
    return argsToSetCopy;
  }

  //==========================================
  //field: logicCmd
 
  public virtual LogicCmd getLogicCmd()
  {
    return logicCmd;
  }

  /// <summary>
  /// Keeps this instance's argsToSet and replaces only logicCmd.
  /// </summary>
  public virtual PasteWithParam setLogicCmd( LogicCmd logicCmd )
  {
    SchemaException.ensure( logicCmd != null );
    PasteWithParam logicCmdCopy = new PasteWithParam( argsToSet,logicCmd );
    return logicCmdCopy;
  }

  //==========================================

  public override bool Equals( object obj )
  {
    return obj is PasteWithParam && eq( ( PasteWithParam )obj );
  }

  public virtual bool eq( PasteWithParam obj )
  {
    if ( obj == null ) return false;
    if ( ( object )obj == ( object )this ) return true;
    // Arguments are compared before the command, and && stops at the first difference.
    return
      eqArgsToSet( this, obj ) &&
      eqLogicCmd( this, obj );
  }

  private static bool eqArgsToSet( PasteWithParam o1, PasteWithParam o2 )
  {
    RSQueryArgs v1 = o1.getArgsToSet();
    RSQueryArgs v2 = o2.getArgsToSet();
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  private static bool eqLogicCmd( PasteWithParam o1, PasteWithParam o2 )
  {
    LogicCmd v1 = o1.getLogicCmd();
    LogicCmd v2 = o2.getLogicCmd();
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  public override string ToString()
  {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    b.append( "{" );
    b.append( "argsToSet=" );
    b.append( ( object )getArgsToSet() );
    b.append( ", " );
    b.append( "logicCmd=" );
    b.append( ( object )getLogicCmd() );
    b.append( "}" );
    string s = b.ToString();
    return s;
  }

  public override int GetHashCode()
  {
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      // Each part is shifted by its own offset before the XOR. A result of 0 is stored as
      // TYPE_HASH so the 0 sentinel is not cached.
      h ^= argsToSet.GetHashCode() - 1351871046;
      h ^= logicCmd.GetHashCode() + 523020876;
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
