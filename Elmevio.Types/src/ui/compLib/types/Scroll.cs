/*
 * Holds four integers, total, offset, amount and change, as an immutable value. New values come
 * only from create or from a set method, and each set method builds a new Scroll with one field
 * replaced and leaves the receiver unchanged. Equality compares all four fields through the
 * getters. The hash code is computed on first request and cached in the one mutable field.
 */
using System;

using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.compLib.types
{
  public class Scroll : ImmObject
  {
    private const int TYPE_HASH = -1823812883;
    /// <summary>
    /// Cached hash code, where zero means not yet computed; for that reason GetHashCode never
    /// stores zero.
    /// </summary>
    private int      hash;
    private readonly int total;
    private readonly int offset;
    private readonly int amount;
    private readonly int change;
    private Scroll
      ( int total,
        int offset,
        int amount,
        int change )
      {
        this.hash   = 0;
        this.total  = total;
        this.offset = offset;
        this.amount = amount;
        this.change = change; }
    /// <summary>
    /// The constructor stores each argument unchanged, and nothing ties offset or amount to total.
    /// </summary>
    public static Scroll create( int total, int offset, int amount, int change )
      {  SchemaException.ensure(true);
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         return new Scroll(total,offset,amount,change); }
    public virtual int getTotal() { return this.total; }
    public virtual int getOffset() { return this.offset; }
    public virtual int getAmount() { return this.amount; }
    public virtual int getChange() { return this.change; }
    /// <summary>
    /// Returns a copy with total replaced. The copy starts with hash 0, so a cached code never
    /// carries over from the receiver.
    /// </summary>
    public virtual Scroll setTotal( int total )
      {  SchemaException.ensure(true);
         return new Scroll(total,this.offset,this.amount,this.change); }
    public virtual Scroll setOffset( int offset )
      {  SchemaException.ensure(true);
         return new Scroll(this.total,offset,this.amount,this.change); }
    public virtual Scroll setAmount( int amount )
      {  SchemaException.ensure(true);
         return new Scroll(this.total,this.offset,amount,this.change); }
    public virtual Scroll setChange( int change )
      {  SchemaException.ensure(true);
         return new Scroll(this.total,this.offset,this.amount,change); }
    /// <summary>
    /// A null or non-Scroll argument fails the is test and yields false before eq is reached.
    /// </summary>
    public override bool Equals( System.Object obj )
      { return obj is Scroll && this.eq((Scroll)obj); }
    /// <summary>
    /// Checks identity first, then the four fields in order, and stops at the first field that
    /// differs.
    /// </summary>
    public virtual bool eq( Scroll obj ) 
      { if (obj==null) return false;
        else if ((System.Object)this == (System.Object)obj) return true;
        else return
          Scroll.eqTotal(this,obj) &&
          Scroll.eqOffset(this,obj) &&
          Scroll.eqAmount(this,obj) &&
          Scroll.eqChange(this,obj); }
    /// <summary>
    /// Reads through the virtual getters rather than the fields, so a subclass that overrides a
    /// getter changes what counts as equal.
    /// </summary>
    private static bool eqTotal( Scroll o1, Scroll o2 )
      { int x1 = o1.getTotal();
        int x2 = o2.getTotal();
        return (x1 == x2); }
    private static bool eqOffset( Scroll o1, Scroll o2 )
      { int x1 = o1.getOffset();
        int x2 = o2.getOffset();
        return (x1 == x2); }
    private static bool eqAmount( Scroll o1, Scroll o2 )
      { int x1 = o1.getAmount();
        int x2 = o2.getAmount();
        return (x1 == x2); }
    private static bool eqChange( Scroll o1, Scroll o2 )
      { int x1 = o1.getChange();
        int x2 = o2.getChange();
        return (x1 == x2); }
    /// <summary>
    /// Prints the fields in a fixed order. For example, total 10, offset 0, amount 5 and change 1
    /// give {total=10, offset=0, amount=5, change=1}.
    /// </summary>
    public override string ToString() 
      { StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("total=");
        buf.append(this.getTotal());
        buf.append(", ");
        buf.append("offset=");
        buf.append(this.getOffset());
        buf.append(", ");
        buf.append("amount=");
        buf.append(this.getAmount());
        buf.append(", ");
        buf.append("change=");
        buf.append(this.getChange());
        buf.append("}");
        return buf.ToString(); }
    /// <summary>
    /// XORs each field, plus its own constant, into TYPE_HASH, so equal Scrolls always get equal
    /// codes.
    /// </summary>
    public override int GetHashCode()
      { if (this.hash==0)
          { int h = TYPE_HASH;
            h ^= this.total + -1594742796;
            h ^= this.offset + 1950723555;
            h ^= this.amount + 1556650408;
            h ^= this.change + 1608867072;
            // A zero result would look uncomputed and be recomputed on every call, so TYPE_HASH is
            // stored in its place.
            this.hash = (h!=0 ? h : TYPE_HASH); }
        return this.hash; }
  }
}
