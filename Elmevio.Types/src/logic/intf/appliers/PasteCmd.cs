/*
 * Immutable command that pairs clipboard data (ClipboardDataToPaste) with a SelectedRemapperArray.
 * Both parts are required: create and both set methods refuse null through SchemaException.ensure.
 * Each set method returns a new command and leaves the receiver as it was. Equality and hashing
 * defer to the two parts' own eq and GetHashCode. The hash is cached after the first call.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
public class PasteCmd : ImmObject
{
  //1: data
  //2: selectedRemapper
  
  //TreeMap:
  //data
  //selectedRemapper
  
  //HashMap:
  //data=__:  (by default)
  //selectedRemapper=__:  (by default)

  private const int TYPE_HASH = 1281974727;
  private int hash;
  /// <summary>
  /// Never null once built, since every path into the constructor checks it first.
  /// </summary>
  private readonly elmevio.convertschema.ClipboardDataToPaste data;
  private readonly elmevio.reportschema.SelectedRemapperArray selectedRemapper;

  private PasteCmd( elmevio.convertschema.ClipboardDataToPaste data, elmevio.reportschema.SelectedRemapperArray selectedRemapper )
  {
    hash = 0;
    this.data = data;
    this.selectedRemapper = selectedRemapper;
  }

  /// <summary>
  /// data is checked before selectedRemapper, so when both are null the failure comes from the data
  /// check.
  /// </summary>
  public static PasteCmd create( elmevio.convertschema.ClipboardDataToPaste data, elmevio.reportschema.SelectedRemapperArray selectedRemapper )
  {
    SchemaException.ensure( data != null );
    SchemaException.ensure( selectedRemapper != null );
    PasteCmd thiz = new PasteCmd( data,selectedRemapper );
    return thiz;
  }

  //==========================================
  //field: data
 
  public virtual elmevio.convertschema.ClipboardDataToPaste getData()
  {
    return data;
  }

  /// <summary>
  /// Keeps this command's selectedRemapper and swaps only data; the new instance computes its own
  /// hash.
  /// </summary>
  public virtual PasteCmd setData( elmevio.convertschema.ClipboardDataToPaste data )
  {
    SchemaException.ensure( data != null );
    PasteCmd dataCopy = new PasteCmd( data,selectedRemapper );
    return dataCopy;
  }

  //==========================================
  //field: selectedRemapper
 
  public virtual elmevio.reportschema.SelectedRemapperArray getSelectedRemapper()
  {
    return selectedRemapper;
  }

  public virtual PasteCmd setSelectedRemapper( elmevio.reportschema.SelectedRemapperArray selectedRemapper )
  {
    SchemaException.ensure( selectedRemapper != null );
    PasteCmd selectedRemapperCopy = new PasteCmd( data,selectedRemapper );
    return selectedRemapperCopy;
  }

  //==========================================

  public override bool Equals( object obj )
  {
    return obj is PasteCmd && eq( ( PasteCmd )obj );
  }

  public virtual bool eq( PasteCmd obj )
  {
    if ( obj == null ) return false;
    if ( ( object )obj == ( object )this ) return true;
    // data is compared first, and a mismatch there skips the selectedRemapper comparison.
    return
      eqData( this, obj ) &&
      eqSelectedRemapper( this, obj );
  }

  private static bool eqData( PasteCmd o1, PasteCmd o2 )
  {
    elmevio.convertschema.ClipboardDataToPaste v1 = o1.getData();
    elmevio.convertschema.ClipboardDataToPaste v2 = o2.getData();
    // Uses ClipboardDataToPaste.eq rather than reference identity, so two commands built from
    // equal but separate data objects are equal.
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  private static bool eqSelectedRemapper( PasteCmd o1, PasteCmd o2 )
  {
    elmevio.reportschema.SelectedRemapperArray v1 = o1.getSelectedRemapper();
    elmevio.reportschema.SelectedRemapperArray v2 = o2.getSelectedRemapper();
    bool b = (v1 == null ? v2 == null : v1.eq( v2 ));
    return b;
  }

  public override string ToString()
  {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    b.append( "{" );
    b.append( "data=" );
    // Both parts are printed through their own ToString inside {data=..., selectedRemapper=...}.
    b.append( ( object )getData() );
    b.append( ", " );
    b.append( "selectedRemapper=" );
    b.append( ( object )getSelectedRemapper() );
    b.append( "}" );
    string s = b.ToString();
    return s;
  }

  public override int GetHashCode()
  {
    // Combines both parts' hashes, each shifted by its own fixed offset, by XOR with TYPE_HASH. 0
    // is replaced by TYPE_HASH so the hash is not recomputed on every call.
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      h ^= data.GetHashCode() - 606122758;
      h ^= selectedRemapper.GetHashCode() - 1025275073;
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
