/*
 * Wraps one ColorChooserContent in an immutable command, and create refuses a null content.
 * Equality and hashing delegate to the wrapped content's eq and GetHashCode, and the hash is
 * cached after the first request.
 */
using System;

using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.compLib.types
{
  public class SetContentCmd : ImmObject
  {
    private const int TYPE_HASH = 1539869667;
    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int      hash;
    private readonly ColorChooserContent content;
    private SetContentCmd
      ( ColorChooserContent content )
      {
        this.hash= 0;
        this.content = content; }
    public static SetContentCmd create( ColorChooserContent content )
      {  SchemaException.ensure(content!=null);
         return new SetContentCmd(content); }
    public virtual ColorChooserContent getContent() { return this.content; }
    /// <summary>
    /// Builds a new command from the argument alone, because there is no other field to carry over
    /// from the receiver.
    /// </summary>
    public virtual SetContentCmd setContent( ColorChooserContent content )
      {  SchemaException.ensure(content!=null);
         return new SetContentCmd(content); }
    public override bool Equals( System.Object obj )
      { return obj is SetContentCmd && this.eq((SetContentCmd)obj); }
    public virtual bool eq( SetContentCmd obj ) 
      { if (obj==null) return false;
        else if ((System.Object)this == (System.Object)obj) return true;
        else return SetContentCmd.eqContent(this,obj); }
    private static bool eqContent( SetContentCmd o1, SetContentCmd o2 )
      { ColorChooserContent x1 = o1.getContent();
        ColorChooserContent x2 = o2.getContent();
        // Handles a null content on either side, even though create and setContent reject null.
        return (x1==null ? x2==null : x2!=null && x1.eq(x2)); }
    public override string ToString() 
      { StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("content=");
        buf.append((System.Object)this.getContent());
        buf.append("}");
        return buf.ToString(); }
    /// <summary>
    /// Equal commands share a code only as far as ColorChooserContent's GetHashCode agrees with its
    /// eq. A zero result is replaced by TYPE_HASH so that the cache is not mistaken for empty.
    /// </summary>
    public override int GetHashCode()
      { if (this.hash == 0)
          { int h = TYPE_HASH;
            h ^= this.content.GetHashCode() + -1452141271;
            this.hash = (h!=0 ? h : TYPE_HASH); }
        return this.hash; }
  }
}
