using elmevio.reportschema.document ;
using schema.runtime.datatypes ;
using schema.runtime.err ;
using java.lang ;

namespace elmevio.reportschema.selAndPtrs
{
/**
 *  RowSelection, corresponds to a pair of selection pointers.
 *  <p>
 *  No constraints on pair,
 *  but concrete implementations should assume
 *  that the context pointer is valid.
 */
public class RSNormalSel : ImmObject 
{
    /**
     *  RSNormalSel private constructor.
     */
    private RSNormalSel ( /*non-null*/ RSReportContPtr context,
        /*non-null*/ RSSelPtr begin, /*non-null*/ RSSelPtr end )
    {
        // The constructor does no checks; create and the setters test every argument before
        // calling it.
        this.context = context ;
        this.begin = begin ;
        this.end = end ;
    }

    /**
     *  Create a composite object from its attributes.
     */
    public static /*non-null*/ RSNormalSel create
              ( /*non-null*/ RSReportContPtr  context,
                /*non-null*/ RSSelPtr begin, 
                /*non-null*/ RSSelPtr end ) 
    {
        // Context, begin and end are all required. A null raises a schema error, so GetHashCode
        // may use the fields without a null test.
        SchemaException.ensure( context != null ) ;
        SchemaException.ensure( begin != null ) ;
        SchemaException.ensure( end != null ) ;

        return new RSNormalSel( context, begin, end ) ;
    }

    /**
     *  Get field <code>context</code>.
     */
    public virtual /*non-null*/ RSReportContPtr  getContext() { return context; }

    /**
     *  Get field <code>begin</code>.
     */
    public virtual /*non-null*/ RSSelPtr getBegin() { return begin; }

    /**
     *  Get field <code>end</code>.
     */
    public virtual /*non-null*/ RSSelPtr getEnd() { return end; }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>context</code>.
     */
    public virtual /*non-null*/ RSNormalSel setContext( /*non-null*/ RSReportContPtr  context ) 
    {
        SchemaException.ensure( context != null ) ;

        // A new object is returned and this one is left unchanged, so its cached hash stays valid.
        return new RSNormalSel( context, begin, end ) ;
    }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>begin</code>.
     */
    public virtual /*non-null*/ RSNormalSel setBegin( /*non-null*/ RSSelPtr begin ) 
    {
        SchemaException.ensure( begin != null ) ;

        return new RSNormalSel( context, begin, end ) ;
    }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>end</code>.
     */
    public virtual /*non-null*/ RSNormalSel setEnd( /*non-null*/ RSSelPtr end ) 
    {
        SchemaException.ensure( end != null ) ;

        return new RSNormalSel( context, begin, end ) ;
    }
    /**
     *  Test for equality with another object.
     */
    public override bool Equals( object obj ) {
        // Compares by value: distinct objects are equal when context, begin and end each compare
        // eq.
        return obj is RSNormalSel && eq( (RSNormalSel)obj ) ;
    }
    /**
     *  Test for equality with another well-formed object.
     */
    public virtual bool eq( RSNormalSel obj ) {
        if ( obj == null )
            return false ;
        if ( (object)this == (object)obj )
            return true ;
        return 
            eqContext(this,obj) &&  eqBegin(this,obj) && eqEnd(this,obj) ;
    }
    private static bool eqContext( RSNormalSel o1, RSNormalSel o2 )
    {
        return ( o1.getContext() == null ) ?
            o2.getContext() == null
            : o2.getContext() != null && o1.getContext().eq( o2.getContext() ) ;
    }
    private static bool eqBegin( RSNormalSel o1, RSNormalSel o2 )
    {
        return ( o1.getBegin() == null ) ?
            o2.getBegin() == null
            : o2.getBegin() != null && o1.getBegin().eq( o2.getBegin() ) ;
    }
    private static bool eqEnd( RSNormalSel o1, RSNormalSel o2 )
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
            buf.append("context=") ;
            // The cast selects the append(Object) overload, which prints the field's own string
            // form.
            buf.append((object)getContext());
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
        // Zero is the "not computed" marker. The readonly fields let the hash be computed once and
        // kept.
        if ( hash == 0 ) {
            // Begin and end use the same offsets as in RSIterSel. The different TYPE_HASH gives
            // this type a separate seed.
            int h = TYPE_HASH ;

            // context
            h ^= context.GetHashCode() + -1452140961 ;
            // begin
            h ^= begin.GetHashCode() + -1611676327 ;
            // end
            h ^= end.GetHashCode() + 1227374987 ;

            // A zero result is stored as TYPE_HASH. Otherwise the cache test would treat it as
            // unset and recompute every time.
            hash = h != 0 ? h : TYPE_HASH ;
        }
        return hash ;
    }
    public new virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone( (object)this ) ;

        // Shallow copy. The cached hash is copied too, and stays valid since no field can change.
        return base.MemberwiseClone();
    }

    private int hash /* = 0 */ ;

    private const int TYPE_HASH = 1788680370 ; 

////////////////////////////////////////////////// ADT components

    private readonly /*non-null*/ RSReportContPtr  context;
    private readonly /*non-null*/ RSSelPtr begin;
    private readonly /*non-null*/ RSSelPtr end;
}
}
