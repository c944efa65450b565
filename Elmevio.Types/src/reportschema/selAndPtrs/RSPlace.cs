using schema.runtime.datatypes ;
using schema.runtime.err ;
using ocean.common ;

namespace elmevio.reportschema.selAndPtrs
{
/**
 *  A "place" is something that is selected in a content.
 */
public class RSPlace : ImmObject 
{
    /**
     *  RSPlace private constructor.
     */
    private RSPlace ( int variant, /*non-null*/ object value ) 
    {
        // Every factory funnels through here. A null RSCaret, RSTablePlace, RSGridPlace or
        // RSChartPlace fails at this point.
        SchemaException.ensure( value != null ) ;
        this.variant = variant ;
        this.value = value ;
    }

    /**
     *  Create a composite subtype object.
     */
    public static /*non-null*/ RSPlace createCaret(
        /*non-null*/ RSCaret value ) 
    {
        return new RSPlace( VARTAG_CARET, value ) ;
    }

    /**
     *  Create a composite subtype object.
     */
    public static /*non-null*/ RSPlace createTableVLine(
        /*non-null*/ RSTablePlace value ) 
    {
        return new RSPlace( VARTAG_TABLEVLINE, value ) ;
    }

    /**
     *  Create a composite subtype object.
     */
    public static /*non-null*/ RSPlace createTableCross(
        /*non-null*/ RSTablePlace value ) 
    {
        // TableVLine and TableCross wrap the same RSTablePlace type, so only the tag tells them
        // apart.
        return new RSPlace( VARTAG_TABLECROSS, value ) ;
    }

    /**
     *  Create a composite subtype object.
     */
    public static /*non-null*/ RSPlace createGridVLine(
        /*non-null*/ RSGridPlace value ) 
    {
        return new RSPlace( VARTAG_GRIDVLINE, value ) ;
    }

    /**
     *  Create a composite subtype object.
     */
    public static /*non-null*/ RSPlace createChart(
        /*non-null*/ RSChartPlace value ) 
    {
        return new RSPlace( VARTAG_CHART, value ) ;
    }

    /**
     *  Construct composite subtype object.
     */
    public static /*non-null*/ RSPlace mkCaret(
        /*non-null*/ RSReportContPtr prefix,
        /*non-null*/ RSCaretPtr sufix )
    {
        // This method checks neither argument itself. Both go unchanged to RSCaret.create.
        return createCaret( RSCaret.create( prefix, sufix ) ) ;
    }

    /**
     *  Construct composite subtype object.
     */
    public static /*non-null*/ RSPlace mkTableVLine(
        /*non-null*/ RSContentElemPtr tablePtr, int col, int row )
    {
        // col and row are passed on with no range test in this method.
        return createTableVLine( RSTablePlace.create( tablePtr, col, row ) ) ;
    }

    /**
     *  Construct composite subtype object.
     */
    public static /*non-null*/ RSPlace mkTableCross(
        /*non-null*/ RSContentElemPtr tablePtr, int col, int row )
    {
        // Same arguments as mkTableVLine; only the tag differs.
        return createTableCross( RSTablePlace.create( tablePtr, col, row ) ) ;
    }

    /**
     *  Construct composite subtype object.
     */
    public static /*non-null*/ RSPlace mkGridVLine(
        /*non-null*/ RSContentElemPtr gridPtr, int col )
    {
        return createGridVLine( RSGridPlace.create( gridPtr, col ) ) ;
    }

    /**
     *  Construct composite subtype object.
     */
    public static /*non-null*/ RSPlace mkChart(
        /*non-null*/ RSContentElemPtr chartPtr )
    {
        return createChart( RSChartPlace.create( chartPtr ) ) ;
    }

    /**
     *  Test kind of this.
     */
    public virtual bool isCaret() {
        return variant == VARTAG_CARET ;
    }

    /**
     *  Get value of this.
     */
    public virtual /*non-null*/ RSCaret asCaret() {
        // The tag is checked before the cast, so reading the wrong kind raises a schema error
        // rather than an invalid cast.
        SchemaException.ensure( isCaret() ) ;

        RSCaret  res = (RSCaret)value ;
        return res ;
    }

    /**
     *  Test kind of this.
     */
    public virtual bool isTableVLine() {
        return variant == VARTAG_TABLEVLINE ;
    }

    /**
     *  Get value of this.
     */
    public virtual /*non-null*/ RSTablePlace asTableVLine() {
        SchemaException.ensure( isTableVLine() ) ;

        RSTablePlace  res = (RSTablePlace)value ;
        return res ;
    }

    /**
     *  Test kind of this.
     */
    public virtual bool isTableCross() {
        return variant == VARTAG_TABLECROSS ;
    }

    /**
     *  Get value of this.
     */
    public virtual /*non-null*/ RSTablePlace asTableCross() {
        SchemaException.ensure( isTableCross() ) ;

        RSTablePlace  res = (RSTablePlace)value ;
        return res ;
    }

    /**
     *  Test kind of this.
     */
    public virtual bool isGridVLine() {
        return variant == VARTAG_GRIDVLINE ;
    }

    /**
     *  Get value of this.
     */
    public virtual /*non-null*/ RSGridPlace asGridVLine() {
        SchemaException.ensure( isGridVLine() ) ;

        RSGridPlace  res = (RSGridPlace)value ;
        return res ;
    }

    /**
     *  Test kind of this.
     */
    public virtual bool isChart() {
        return variant == VARTAG_CHART ;
    }

    /**
     *  Get value of this.
     */
    public virtual /*non-null*/ RSChartPlace asChart() {
        SchemaException.ensure( isChart() ) ;

        RSChartPlace  res = (RSChartPlace)value ;
        return res ;
    }

    public virtual void match() {
        if ( isCaret() )
             { return ; }
        if ( isTableVLine() )
             { return ; }
        if ( isTableCross() )
             { return ; }
        if ( isGridVLine() )
             { return ; }
        if ( isChart() )
             { return ; }
        // The factories only set tags 0 to 4, so this throw fires only for a tag outside that
        // range.
        throw Err.errM( this );
    }

    public virtual void matchUnpack() {
        if ( isCaret() )
             { RSCaret   p = asCaret();
               return ; }
        if ( isTableVLine() )
             { RSTablePlace   p = asTableVLine();
               return ; }
        if ( isTableCross() )
             { RSTablePlace   p = asTableCross();
               return ; }
        if ( isGridVLine() )
             { RSGridPlace   p = asGridVLine();
               return ; }
        if ( isChart() )
             { RSChartPlace   p = asChart();
               return ; }
        throw Err.errM( this );
    }

    /**
     *  Convert to string.
     */
    public override /*non-null*/ string ToString() {
        if ( isCaret() )
             { return "caret(" + asCaret() + ")"; }
        if ( isTableVLine() )
             { return "tableVLine(" + asTableVLine() + ")"; }
        if ( isTableCross() )
             { return "tableCross(" + asTableCross() + ")"; }
        if ( isGridVLine() )
             { return "gridVLine(" + asGridVLine() + ")"; }
        if ( isChart() )
             { return "chart(" + asChart() + ")"; }
        // This is unreachable for objects built by the factories above, which always set one of
        // the five tags.
        throw SchemaException.err() ;
    }

    /**
     *  Test for equality with another object.
     */
    public override bool Equals( object obj ) {
        return obj is RSPlace && eq( (RSPlace)obj ) ;
    }

    public virtual bool eq( RSPlace obj ) {
        if ( obj == null )
             return false ;
        if ( (object)this == (object)obj )
             return true ;
        // The tag is compared first, so a table line and a table crossing holding equal
        // RSTablePlace values stay unequal.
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
            // Seeds per tag: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives 1373, 4 gives 1301.
            // Because they differ, one RSTablePlace wrapped as TableVLine or as TableCross hashes
            // differently.
            int h = (variant*(variant-79)+1601) ;
            /*cstValue*/
            if ( value != null ) {
                object o = value ;
                h ^= ( o is string
                       ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o)
                       : o.GetHashCode() ) ;
            }
            else h ^= TYPE_HASH ;

            // Zero is the "not computed" marker, so a zero result is stored as TYPE_HASH.
            hash = h != 0 ? h : TYPE_HASH ;
          }
        return hash ;
    }

    public new virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone( (object)this ) ;

        // Shallow copy. The cached hash and the shared wrapped value are carried over, which is
        // sound since both are immutable here.
        return base.MemberwiseClone();
    }

    private int hash ; 

    private const int TYPE_HASH = -2080694458 ; 

    /**
     *  Variant tag: 0  - Caret
     */
    private const int VARTAG_CARET = 0;

    /**
     *  Variant tag: 1  - TableVLine
     */
    private const int VARTAG_TABLEVLINE = 1;

    /**
     *  Variant tag: 2  - TableCross
     */
    private const int VARTAG_TABLECROSS = 2;

    /**
     *  Variant tag: 3  - GridVLine
     */
    private const int VARTAG_GRIDVLINE = 3;

    /**
     *  Variant tag: 4  - Chart
     */
    private const int VARTAG_CHART = 4;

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
