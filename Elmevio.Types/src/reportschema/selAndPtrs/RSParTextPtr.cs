using schema.runtime.datatypes ;
using schema.runtime.err ;
using java.lang ;

namespace elmevio.reportschema.selAndPtrs
{
/**
 *  char pos + side.
 */
public class RSParTextPtr : ImmObject 
{
    /**
     *  RSParTextPtr private constructor.
     */
    private RSParTextPtr ( int charPos, /*non-null*/ Side side )
    {
        this.charPos = charPos ;
        this.side = side ;
    }

    /**
     *  Create a composite object from its attributes.
     */
    public static /*non-null*/ RSParTextPtr create( int charPos,
                /*non-null*/ Side side ) 
    {
        // charPos is not range-checked: any int, zero or negative included, is accepted. Only side
        // must be non-null.
        SchemaException.ensure( true ) ;
        SchemaException.ensure( side != null ) ;

        return new RSParTextPtr( charPos, side ) ;
    }

    /**
     *  Get field <code>charPos</code>.
     */
    public virtual int getCharPos() { return charPos; }

    /**
     *  Get field <code>side</code>.
     */
    public virtual /*non-null*/ Side getSide() { return side; }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>charPos</code>.
     */
    public virtual /*non-null*/ RSParTextPtr setCharPos( int charPos ) 
    {
        // As in create, the new charPos is taken without any bound.
        SchemaException.ensure( true ) ;

        return new RSParTextPtr( charPos, side ) ;
    }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>side</code>.
     */
    public virtual /*non-null*/ RSParTextPtr setSide( /*non-null*/ Side side ) 
    {
        SchemaException.ensure( side != null ) ;

        return new RSParTextPtr( charPos, side ) ;
    }

    /**
     *  Test for equality with another object.
     */
    public override bool Equals( object obj ) {
        return obj is RSParTextPtr && eq( (RSParTextPtr)obj ) ;
    }

    /**
     *  Test for equality with another well-formed object.
     */
    public virtual bool eq( RSParTextPtr obj ) {
        if ( obj == null )
            return false ;
        if ( (object)this == (object)obj )
            return true ;
        return 
            eqCharPos(this,obj) &&  eqSide(this,obj) ;
    }

    private static bool eqCharPos( RSParTextPtr o1, RSParTextPtr o2 )
    {
        // A plain integer comparison. Side is compared below through its own eq.
        return o1.getCharPos() == o2.getCharPos() ;
    }

    private static bool eqSide( RSParTextPtr o1, RSParTextPtr o2 )
    {
        return ( o1.getSide() == null ) ?
            o2.getSide() == null
            : o2.getSide() != null && o1.getSide().eq( o2.getSide() ) ;
    }

    /**
     *  Convert to string.
     */
    public override string ToString() {
        StringBuffer buf = new StringBuffer() ;

        buf.append("{") ;
            buf.append("charPos=") ;
            // charPos goes through the int overload and prints as a decimal number.
            buf.append(getCharPos());
            buf.append(", ") ;

            buf.append("side=") ;
            buf.append((object)getSide()) ;

        buf.append("}") ;
        return buf.ToString() ;
    }

    /**
     *  Get hash code.
     */
    public override int GetHashCode() {
        if ( hash == 0 ) {
            // charPos is added straight into the hash and wraps on overflow in the default
            // unchecked context. For example, charPos 5 contributes 5 + -1664630834 = -1664630829
            // before the XOR.
            int h = TYPE_HASH ;

            // charPos
            h ^= charPos + -1664630834 ;
            // side
            h ^= side.GetHashCode() + -605668697 ;

            // A zero result is stored as TYPE_HASH so the cache test above still treats it as set.
            hash = h != 0 ? h : TYPE_HASH ;
        }
        return hash ;
    }


    public new virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone( (object)this ) ;

        return base.MemberwiseClone();
    }

    private int hash /* = 0 */ ;

    private const int TYPE_HASH = -1830145087 ; 

////////////////////////////////////////////////// ADT components

    private readonly int charPos;
    private readonly /*non-null*/ Side side;
}
}
