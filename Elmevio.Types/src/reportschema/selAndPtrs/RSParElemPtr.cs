using schema.runtime.datatypes ;
using schema.runtime.err ;
using ocean.common ;

namespace elmevio.reportschema.selAndPtrs
{
/**
 *  A pointer on a paragraph section (or edge).
 */
public class RSParElemPtr : ImmObject 
{
    /**
     *  RSParElemPtr private constructor.
     */
    private RSParElemPtr ( int variant, /*non-null*/ object value ) 
    {
        // Both factories pass through here, so this is the only null check on the wrapped value. A
        // null text pointer or side fails at this point.
        SchemaException.ensure( value != null ) ;
        this.variant = variant ;
        this.value = value ;
    }

    /**
     *  Create a composite subtype object.
     */
    public static /*non-null*/ RSParElemPtr createTextPos(
        /*non-null*/ RSParTextPtr value ) 
    {
        return new RSParElemPtr( VARTAG_TEXTPOS, value ) ;
    }

    /**
     *  Create a composite subtype object.
     */
    public static /*non-null*/ RSParElemPtr createOther(
        /*non-null*/ Side value ) 
    {
        return new RSParElemPtr( VARTAG_OTHER, value ) ;
    }

    /**
     *  Construct composite subtype object.
     */
    public static /*non-null*/ RSParElemPtr mkTextPos( int charPos,
        /*non-null*/ Side side )
    {
        return createTextPos( RSParTextPtr.create( charPos, side ) ) ;
    }

    /**
     *  Test kind of this.
     */
    public virtual bool isTextPos() {
        return variant == VARTAG_TEXTPOS ;
    }

    /**
     *  Get value of this.
     */
    public virtual /*non-null*/ RSParTextPtr asTextPos() {
        // The tag is checked before the cast, so asking for the wrong kind raises a schema error
        // instead of an invalid cast.
        SchemaException.ensure( isTextPos() ) ;

        RSParTextPtr  res = (RSParTextPtr)value ;
        return res ;
    }

    /**
     *  Test kind of this.
     */
    public virtual bool isOther() {
        return variant == VARTAG_OTHER ;
    }

    /**
     *  Get value of this.
     */
    public virtual /*non-null*/ Side asOther() {
        SchemaException.ensure( isOther() ) ;

        Side  res = (Side)value ;
        return res ;
    }
    
    public virtual void match() {
        if ( isTextPos() )
             { return ; }
        if ( isOther() )
             { return ; }
        // Objects from the two factories always pass one of the tests above. This throw fires only
        // for a tag other than 0 or 1.
        throw Err.errM( this );
    }

    public virtual void matchUnpack() {
        if ( isTextPos() )
             { RSParTextPtr   p = asTextPos();
               return ; }
        if ( isOther() )
             { Side   p = asOther();
               return ; }
        throw Err.errM( this );
    }

    /**
     *  Convert to string.
     */
    public override /*non-null*/ string ToString() {
        if ( isTextPos() )
             { return "textPos(" + asTextPos() + ")"; }
        if ( isOther() )
             { return "other(" + asOther() + ")"; }
        throw SchemaException.err() ;
    }

    /**
     *  Test for equality with another object.
     */
    public override bool Equals( object obj ) {
        return obj is RSParElemPtr && eq( (RSParElemPtr)obj ) ;
    }

    public virtual bool eq( RSParElemPtr obj ) {
        if ( obj == null )
             return false ;
        if ( (object)this == (object)obj )
             return true ;
        // The tag is compared as well as the value, so a textPos and an other never compare equal.
        return
            variant == obj.variant
            && ( value == null
                 ? obj.value == null :
                   obj.value != null && value.Equals(obj.value) )
            ;
    }

    /**
     *  Get hash code.
     */
    public override int GetHashCode() {
        if ( hash == 0 )
          { /*cstVariant*/
            // Each tag gets its own seed. Tag 0 gives 1601; tag 1 gives 1*(1-79)+1601 = 1523.
            int h = (variant*(variant-79)+1601) ;
            /*cstValue*/
            if ( value != null ) {
                object o = value ;
                // A string value is hashed through the J# string hash; any other value uses its
                // own GetHashCode.
                h ^= ( o is string
                       ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o)
                       : o.GetHashCode() ) ;
            }
            else h ^= TYPE_HASH ;

            // Zero marks "not computed", so a zero result is stored as TYPE_HASH.
            hash = h != 0 ? h : TYPE_HASH ;
          }
        return hash ;
    }

    public new virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone( (object)this ) ;

        return base.MemberwiseClone();
    }

    private int hash ; 

    private const int TYPE_HASH = -2075149793 ; 

    /**
     *  Variant tag: 0  - TextPos
     */
    private const int VARTAG_TEXTPOS = 0;

    /**
     *  Variant tag: 1  - Other
     */
    private const int VARTAG_OTHER = 1;

///////////////////////////////////////////// ADT components

    // Components marked:
    // kind = constant
    // variability = basic

    /**
     *  Variant tag of the object.
     */
    private readonly int variant;

    /**
     *  The value of the object.
     */
    private readonly /*non-null*/ object value;

}
}
