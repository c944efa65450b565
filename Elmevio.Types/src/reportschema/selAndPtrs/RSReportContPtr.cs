using schema.runtime.datatypes ;
using schema.runtime.err ;
using java.lang ;

namespace elmevio.reportschema.selAndPtrs
{
/**
 *  A pair (content kind, text pointer). 
 *  The content kind is an element of the report content.
 */
public class RSReportContPtr : ImmObject 
{
    /**
     *  RSReportContPtr private constructor.
     */
    private RSReportContPtr ( /*non-null*/ ReportElemPtr kind,
                /*non-null*/ RSContentPtr ptr ) 
    {
        this.kind = kind ;
        this.ptr = ptr ;
    }

    /**
     *  Create a composite object from its attributes.
     */
    public static /*non-null*/ RSReportContPtr create(
              /*non-null*/ ReportElemPtr  kind,
              /*non-null*/ RSContentPtr ptr )
    {
        // Both parts are required. A null raises a schema error, so GetHashCode can use kind and
        // ptr without a null test.
        SchemaException.ensure( kind != null ) ;
        SchemaException.ensure( ptr != null ) ;

        return new RSReportContPtr( kind, ptr ) ;
    }

    /**
     *  Get field <code>kind</code>.
     */
    public virtual /*non-null*/ ReportElemPtr getKind() { return kind; }

    /**
     *  Get field <code>ptr</code>.
     */
    public virtual /*non-null*/ RSContentPtr getPtr() { return ptr; }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>kind</code>.
     */
    public virtual /*non-null*/ RSReportContPtr setKind( /*non-null*/ ReportElemPtr kind ) 
    {
        SchemaException.ensure( kind != null ) ;

        // Returns a new pair and leaves this one unchanged, so its cached hash stays valid.
        return new RSReportContPtr( kind, ptr ) ;
    }

    /**
     *  Create a copy of this object with a new value
     *  for field <code>ptr</code>.
     */
    public virtual /*non-null*/ RSReportContPtr setPtr( /*non-null*/ RSContentPtr ptr ) 
    {
        SchemaException.ensure( ptr != null ) ;

        return new RSReportContPtr( kind, ptr ) ;
    }

    /**
     *  Test for equality with another object.
     */
    public override bool Equals( object obj ) {
        return obj is RSReportContPtr && eq( (RSReportContPtr)obj ) ;
    }

    /**
     *  Test for equality with another well-formed object.
     */
    public virtual bool eq( /*non-null*/ RSReportContPtr obj ) {
        if ( obj == null )
            return false ;
        if ( (object)this == (object)obj )
            return true ;
        // Equal only when both kind and ptr compare eq; neither field is compared by reference.
        return 
            eqKind(this,obj) &&  eqPtr(this,obj) ;
    }


    private static bool eqKind( RSReportContPtr o1, RSReportContPtr o2 )
    {
        return ( o1.getKind() == null ) ?
            o2.getKind() == null
            : o2.getKind() != null && o1.getKind().eq( o2.getKind() ) ;
    }

    private static bool eqPtr( RSReportContPtr o1, RSReportContPtr o2 )
    {
        return ( o1.getPtr() == null ) ?
            o2.getPtr() == null
            : o2.getPtr() != null && o1.getPtr().eq( o2.getPtr() ) ;
    }

    /**
     *  Convert to string.
     */
    public override string ToString() {
        StringBuffer buf = new StringBuffer() ;

        buf.append("{") ;
            buf.append("kind=") ;
            // The cast picks the append(Object) overload, which prints the field's own string
            // form.
            buf.append((object)getKind());
            buf.append(", ") ;

            buf.append("ptr=") ;
            buf.append((object)getPtr()) ;

        buf.append("}") ;
        return buf.ToString() ;
    }

    /**
     *  Get hash code.
     */
    public override int GetHashCode() {
        if ( hash == 0 ) {
            // Kind and ptr each get their own offset before the XOR. The fields are readonly, so
            // the result is computed once.
            int h = TYPE_HASH ;

            // kind
            h ^= kind.GetHashCode() + -605906716 ;
            // ptr
            h ^= ptr.GetHashCode() + 1227385758 ;

            // A computed 0 is stored as TYPE_HASH so that the zero test above still sees it as
            // cached.
            hash = h != 0 ? h : TYPE_HASH ;
        }
        return hash ;
    }

    public new virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone( (object)this ) ;

        // The copy is shallow and keeps the cached hash, which stays correct since neither field
        // can change.
        return base.MemberwiseClone();
    }

    private int hash ; 

    private const int TYPE_HASH = 915815879 ; 

////////////////////////////////////////////////// ADT components

    private readonly /*non-null*/ ReportElemPtr kind;
    private readonly /*non-null*/ RSContentPtr ptr;
}
}
