using elmevio.reportschema.document ;
using schema.runtime.datatypes ;
using schema.runtime.err ;
using java.lang ;

namespace elmevio.reportschema.selAndPtrs
{
/**
 *  RowSelection, corresponding to a pair of iterator row pointers.
 *  <p>
 *  No constraints on the pair,
 *  but concrete implementations should assume
 *  that the iterator pointer is valid.
 */
public class RSIterSel : ImmObject 
{
    /**
     *  RSIterSel private constructor.
     */
    private RSIterSel ( /*non-null*/ RSContentElemPtr iterPtr,
        /*non-null*/ RSIterRow begin, /*non-null*/ RSIterRow end )
    {
        // The constructor does no checks of its own; create and the setters test each argument
        // before calling it.
        this.iterPtr = iterPtr ;
        this.begin = begin ;
        this.end = end ;
    }

    /**
     *  Create a composite object from its attributes.
     */
    public static /*non-null*/ RSIterSel create
              ( /*non-null*/ RSContentElemPtr  iterPtr,
                /*non-null*/ RSIterRow begin, 
                /*non-null*/ RSIterRow end ) 
    {
        // All three parts are required. A null raises a schema error, so every instance holds
        // non-null fields and GetHashCode can use them without a null test.
        SchemaException.ensure( iterPtr != null ) ;
        SchemaException.ensure( begin != null ) ;
        SchemaException.ensure( end != null ) ;

        return new RSIterSel( iterPtr, begin, end ) ;
    }

    /**
     *  Get field <code>iterPtr</code>.
     */
    public virtual /*non-null*/ RSContentElemPtr  getIterPtr() { return iterPtr; }

    /**
     *  Get field <code>begin</code>.
     */
    public virtual /*non-null*/ RSIterRow getBegin() { return begin; }

    /**
     *  Get field <code>end</code>.
     */
    public virtual /*non-null*/ RSIterRow getEnd() { return end; }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>iterPtr</code>.
     */
    public virtual /*non-null*/ RSIterSel setIterPtr( /*non-null*/ RSContentElemPtr  iterPtr ) 
    {
        SchemaException.ensure( iterPtr != null ) ;

        // Returns a new object and leaves this one unchanged, so anyone holding it, and its cached
        // hash, stay valid.
        return new RSIterSel( iterPtr, begin, end ) ;
    }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>begin</code>.
     */
    public virtual /*non-null*/ RSIterSel setBegin( /*non-null*/ RSIterRow begin ) 
    {
        SchemaException.ensure( begin != null ) ;

        return new RSIterSel( iterPtr, begin, end ) ;
    }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>end</code>.
     */
    public virtual /*non-null*/ RSIterSel setEnd( /*non-null*/ RSIterRow end ) 
    {
        SchemaException.ensure( end != null ) ;

        return new RSIterSel( iterPtr, begin, end ) ;
    }
    /**
     *  Test for equality with another object.
     */
    public override bool Equals( object obj ) {
        // Equality is by value: two distinct objects are equal when their pointer and both rows
        // compare eq.
        return obj is RSIterSel && eq( (RSIterSel)obj ) ;
    }
    /**
     *  Test for equality with another well-formed object.
     */
    public virtual bool eq( RSIterSel obj ) {
        if ( obj == null )
            return false ;
        if ( (object)this == (object)obj )
            return true ;
        return 
            eqIterPtr(this,obj) &&  eqBegin(this,obj) && eqEnd(this,obj) ;
    }
    private static bool eqIterPtr( RSIterSel o1, RSIterSel o2 )
    {
        return ( o1.getIterPtr() == null ) ?
            o2.getIterPtr() == null
            : o2.getIterPtr() != null && o1.getIterPtr().eq( o2.getIterPtr() ) ;
    }
    private static bool eqBegin( RSIterSel o1, RSIterSel o2 )
    {
        return ( o1.getBegin() == null ) ?
            o2.getBegin() == null
            : o2.getBegin() != null && o1.getBegin().eq( o2.getBegin() ) ;
    }
    private static bool eqEnd( RSIterSel o1, RSIterSel o2 )
    {
        return ( o1.getEnd() == null ) ?
            o2.getEnd() == null
            : o2.getEnd() != null && o1.getEnd().eq( o2.getEnd() ) ;
    }
    /**
     *  Convert to string.
     */
    public override string ToString() {
        StringBuffer buf = new StringBuffer() ;

        buf.append("{") ;
            buf.append("iterPtr=") ;
            // The cast picks the append(Object) overload, which prints the field's own string
            // form.
            buf.append((object)getIterPtr());
            buf.append(", ") ;

            buf.append("begin=") ;
            buf.append((object)getBegin());
            buf.append(", ") ;

            buf.append("end=") ;
            buf.append((object)getEnd()) ;

        buf.append("}") ;
        return buf.ToString() ;
    }
    /**
     *  Get hash code.
     */
    public override int GetHashCode() {
        // Zero means "not yet computed". The fields are readonly, so the hash is worked out once
        // and reused.
        if ( hash == 0 ) {
            // Each field gets its own offset before the XOR, so swapping begin and end usually
            // changes the hash instead of cancelling out.
            int h = TYPE_HASH ;

            // iterPtr
            h ^= iterPtr.GetHashCode() + -287331994 ;
            // begin
            h ^= begin.GetHashCode() + -1611676327 ;
            // end
            h ^= end.GetHashCode() + 1227374987 ;

            // A computed 0 is stored as TYPE_HASH so that the test above sees it as set. Without
            // this, such an object would recompute on every call.
            hash = h != 0 ? h : TYPE_HASH ;
        }
        return hash ;
    }
    public new virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone( (object)this ) ;

        // The copy is shallow and carries the cached hash along, which stays correct because the
        // fields are readonly.
        return base.MemberwiseClone();
    }

    private int hash /* = 0 */ ;

    private const int TYPE_HASH = 222987425 ; 

////////////////////////////////////////////////// ADT components

    private readonly /*non-null*/ RSContentElemPtr  iterPtr;
    private readonly /*non-null*/ RSIterRow begin;
    private readonly /*non-null*/ RSIterRow end;
}
}
