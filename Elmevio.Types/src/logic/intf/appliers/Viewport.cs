/*
 * Holds one immutable snapshot of viewport state: a logical rectangle, first page number, zoom and
 * zoom variant, page gaps, visible page count, the render document, caret, mouse cursor, caret
 * page, two flags and an optional rewind point. Instances come only from create, which rejects a
 * null zoomVariant, renderView, caret or mouseCursor, or from a set* method on an existing
 * instance, which returns a fresh Viewport that differs in exactly one field. Because no field
 * changes after construction, a Viewport can be shared freely and compared by value. The eq and
 * Equals methods compare all seventeen fields, and ToString prints them in declaration order.
 */
using System;

using schema.runtime.err;
using schema.runtime.datatypes;

using java.lang;

using elmevio.renderschema;
using elmevio.logic.intf.types;

namespace elmevio.logic.intf.appliers
{
    /// <summary>
    /// Every instance field except the hash cache is readonly and only ever set in the private
    /// constructor, so a Viewport cannot change once built. Code that needs a different value must
    /// keep the Viewport returned by a set* call.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class Viewport : ImmObject
    {
        // type
        private const int TYPE_HASH = 1261329606;
        
        // cache
        private int hash;

        // fields
        private readonly long logX;
        private readonly long logY;
        private readonly long logW;
        private readonly long logH;
        private readonly int firstPageNo;
        /// <summary>
        /// Compared with plain == in eqZoom, so NaN never equals NaN, while 0.0 and -0.0 count as
        /// equal.
        /// </summary>
        private readonly double zoom;
        /// <summary>
        /// Never null on any instance: create and setZoomVariant both check it, and every other
        /// modifier copies the existing value.
        /// </summary>
        private readonly ZoomVariant zoomVariant;
        private readonly long logXGap;
        private readonly long logYGap;	// gap between pages
        private readonly int visiblePages;
        /// <summary>
        /// Never null, for the same reason as zoomVariant: create and setRenderView check it, and
        /// other modifiers copy this.renderView.
        /// </summary>
        private readonly RenderDoc renderView;
        /// <summary>
        /// Never null: create and setCaret check it before any instance is built.
        /// </summary>
        private readonly CaretOption caret;
        /// <summary>
        /// Never null: create and setMouseCursor check it.
        /// </summary>
        private readonly MouseCursor mouseCursor;
        private readonly int caretPage;	// caret page index
        private readonly bool goToCaret;
        private readonly bool updateViewportWindow;
        /// <summary>
        /// Null means no rewind point. Both create and setRewind accept null, and tryGetRewind
        /// hands it back unchanged.
        /// </summary>
        private readonly Pnt rewind;	// not null when used

        // ctor
        private Viewport( long logX, long logY, long logW, long logH,
                          int firstPageNo, double zoom, ZoomVariant zoomVariant, long logXGap, long logYGap, int visiblePages,
                          RenderDoc renderView, CaretOption caret, MouseCursor mouseCursor, int caretPage, bool goToCaret,
                          bool updateViewportWindow, Pnt rewind )
        {
            hash = 0;

            // The constructor stores every argument exactly as given, with no checks of its own.
            // All validation lives in create and the set* methods, so keeping the constructor
            // private is what enforces the non-null rules.
            this.logX = logX;
            this.logY = logY;
            this.logW = logW;
            this.logH = logH;
            this.firstPageNo = firstPageNo;
            this.zoom = zoom;
            this.zoomVariant = zoomVariant;
            this.logXGap = logXGap;
            this.logYGap = logYGap;
            this.visiblePages = visiblePages;
            this.renderView = renderView;
            this.caret = caret;
            this.mouseCursor = mouseCursor;
            this.caretPage = caretPage;
            this.goToCaret = goToCaret;
            this.updateViewportWindow = updateViewportWindow;
            this.rewind = rewind;
        }

        // factory method
        public static Viewport create( long logX, long logY, long logW, long logH,
                                       int firstPageNo, double zoom, ZoomVariant zoomVariant, long logXGap, long logYGap, int visiblePages,
                                       RenderDoc renderView, CaretOption caret, MouseCursor mouseCursor, int caretPage, bool goToCaret,
                                       bool updateViewportWindow, Pnt rewindOrNull )
        {
            // Sixteen ensure calls, one for each parameter except rewindOrNull, in parameter
            // order. The calls that pass a constant true can never fail. Only the checks on
            // zoomVariant, renderView, caret and mouseCursor can reject the call, and they run
            // before anything is allocated.
            SchemaException.ensure( true );
            SchemaException.ensure( true );
            SchemaException.ensure( true );
            SchemaException.ensure( true );
            SchemaException.ensure( true );
            SchemaException.ensure( true );
            SchemaException.ensure( zoomVariant != null );
            SchemaException.ensure( true );
            SchemaException.ensure( true );
            SchemaException.ensure( true );
            SchemaException.ensure( renderView != null );
            SchemaException.ensure( caret != null );
            SchemaException.ensure( mouseCursor != null );
            SchemaException.ensure( true );
            SchemaException.ensure( true );
            SchemaException.ensure( true );

            // rewindOrNull is passed on unchecked, so a null here produces a Viewport with no
            // rewind point.
            return new Viewport( logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages,
                                 renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewindOrNull );
        }

        // getters
        public virtual long getLogX()
        {
            return logX;
        }

        public virtual long getLogY()
        {
            return logY;
        }

        public virtual long getLogW()
        {
            return logW;
        }

        public virtual long getLogH()
        {
            return logH;
        }

        public virtual int getFirstPageNo()
        {
            return firstPageNo;
        }

        public virtual double getZoom()
        {
            return zoom;
        }

        public virtual ZoomVariant getZoomVariant()
        {
            return zoomVariant;
        }

        public virtual long getLogXGap()
        {
            return logXGap;
        }

        public virtual long getLogYGap()
        {
            return logYGap;
        }

        public virtual int getVisiblePages()
        {
            return visiblePages;
        }

        public virtual RenderDoc getRenderView()
        {
            return renderView;
        }

        public virtual CaretOption getCaret()
        {
            return caret;
        }

        public virtual MouseCursor getMouseCursor()
        {
            return mouseCursor;
        }

        public virtual int getCaretPage()
        {
            return caretPage;
        }

        public virtual bool getGoToCaret()
        {
            return goToCaret;
        }

        public virtual bool getUpdateViewportWindow()
        {
            return updateViewportWindow;
        }

        /// <summary>
        /// Callers must handle null, which is the normal "no rewind" value and not an error.
        /// </summary>
        public virtual Pnt tryGetRewind()
        {
            return rewind;
        }

        // modifiers (each returns newly created modified immutable copy)
        public virtual Viewport setLogX( long logX )
        {
            // Every modifier follows the same pattern. It copies the other sixteen fields from
            // this, substitutes the one argument, and returns a new instance, leaving the receiver
            // untouched. For example, v.setLogX(5) returns a copy of v with logX 5, and v itself
            // still has its old logX. The numeric setters accept any value, including negative
            // widths or page numbers.
            SchemaException.ensure( true );
            return new Viewport( logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setLogY( long logY )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setLogW( long logW )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setLogH( long logH )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setFirstPageNo( int firstPageNo )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        /// <summary>
        /// Accepts NaN or infinite zoom values. A NaN zoom would make the copy unequal to any other
        /// Viewport except itself.
        /// </summary>
        public virtual Viewport setZoom( double zoom )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setZoomVariant( ZoomVariant zoomVariant )
        {
            // Keeps the non-null rule for zoomVariant that create establishes, so a null here is
            // rejected before a copy is made.
            SchemaException.ensure( zoomVariant != null );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setLogXGap( long logXGap )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setLogYGap( long logYGap )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setVisiblePages( int visiblePages )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setRenderView( RenderDoc renderView )
        {
            // Rejects null, matching the check in create, so renderView stays non-null on every
            // derived copy.
            SchemaException.ensure( renderView != null );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setCaret( CaretOption caret )
        {
            // Rejects null so the caret rule from create holds on every copy.
            SchemaException.ensure( caret != null );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setMouseCursor( MouseCursor mouseCursor )
        {
            // Rejects null so the mouseCursor rule from create holds on every copy.
            SchemaException.ensure( mouseCursor != null );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setCaretPage( int caretPage )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, caretPage, this.goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setGoToCaret( bool goToCaret )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, goToCaret,
                                 this.updateViewportWindow, this.rewind );
        }

        public virtual Viewport setUpdateViewportWindow( bool updateViewportWindow )
        {
            SchemaException.ensure( true );
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 updateViewportWindow, this.rewind );
        }

        /// <summary>
        /// This is the only modifier with no ensure call. Passing null clears the rewind point, and
        /// passing a Pnt sets it.
        /// </summary>
        public virtual Viewport setRewind( Pnt rewindOrNull )
        {
            return new Viewport( this.logX, this.logY, this.logW, this.logH,
                                 this.firstPageNo, this.zoom, this.zoomVariant, this.logXGap, this.logYGap, this.visiblePages,
                                 this.renderView, this.caret, this.mouseCursor, this.caretPage, this.goToCaret,
                                 this.updateViewportWindow, rewindOrNull );
        }

        // standard Object implementation
        public
        override bool Equals( object obj )
        {
            // The type test returns false for null and for objects of any other type, so the cast
            // below cannot fail. Matching Viewports are then compared field by field through eq.
            return obj is Viewport && eq( (Viewport)obj );
        }

        public virtual bool eq( Viewport obj )
        {
            // Returns false for null, so v.eq(null) is safe and never dereferences its argument.
            if( obj == null ) return false;
            // The reference check comes first. It lets an instance equal itself even when its zoom
            // is NaN, which eqZoom alone would report as unequal.
            if( (object)this == (object)obj ) return true;
            // Fields are compared in declaration order, and && stops at the first mismatch. For
            // example, two viewports that differ only in logX fail at eqLogX, and no later
            // comparer is called.
            return eqLogX( this, obj ) && eqLogY( this, obj ) && eqLogW( this, obj ) && eqLogH( this, obj ) &&
                   eqFirstPageNo( this, obj ) && eqZoom( this, obj ) && eqZoomVariant( this, obj ) && eqLogXGap( this, obj ) &&
                   eqLogYGap( this, obj ) && eqVisiblePages( this, obj ) && eqRenderView( this, obj ) && eqCaret( this, obj ) &&
                   eqMouseCursor( this, obj ) && eqCaretPage( this, obj ) && eqGoToCaret( this, obj ) &&
                   eqUpdateViewportWindow( this, obj ) && eqRewind( this, obj );
        }

        private static bool eqLogX( Viewport o1, Viewport o2 )
        {
            long v1 = o1.getLogX();
            long v2 = o2.getLogX();
            return ( v1 == v2 ) ? true : false;
        }

        private static bool eqLogY( Viewport o1, Viewport o2 )
        {
            long v1 = o1.getLogY();
            long v2 = o2.getLogY();
            return ( v1 == v2 ) ? true : false;
        }

        private static bool eqLogW( Viewport o1, Viewport o2 )
        {
            long v1 = o1.getLogW();
            long v2 = o2.getLogW();
            return ( v1 == v2 ) ? true : false;
        }

        private static bool eqLogH( Viewport o1, Viewport o2 )
        {
            long v1 = o1.getLogH();
            long v2 = o2.getLogH();
            return ( v1 == v2 ) ? true : false;
        }

        private static bool eqFirstPageNo( Viewport o1, Viewport o2 )
        {
            int v1 = o1.getFirstPageNo();
            int v2 = o2.getFirstPageNo();
            return ( v1 == v2 ) ? true : false;
        }

        /// <summary>
        /// Uses double ==, so zooms of 1.0 and 1.0 match and 0.0 matches -0.0. A NaN zoom on two
        /// distinct instances makes them unequal, even if every other field matches.
        /// </summary>
        private static bool eqZoom( Viewport o1, Viewport o2 )
        {
            double v1 = o1.getZoom();
            double v2 = o2.getZoom();
            return ( v1 == v2 ) ? true : false;
        }

        /// <summary>
        /// Reference-valued fields share one null-safe pattern. Two nulls are equal, one null is
        /// unequal, and two non-null values are compared with the field type's own eq.
        /// </summary>
        private static bool eqZoomVariant( Viewport o1, Viewport o2 )
        {
            ZoomVariant v1 = o1.getZoomVariant();
            ZoomVariant v2 = o2.getZoomVariant();
            // v1.eq(v2) runs only after v2 != null is confirmed, so the field type's eq never
            // receives null from here.
            return ( v1 == null ) ? ( ( v2 == null ) ? true : false ) : ( ( v2 != null && v1.eq( v2 ) ) ? true : false );
        }

        private static bool eqLogXGap( Viewport o1, Viewport o2 )
        {
            long v1 = o1.getLogXGap();
            long v2 = o2.getLogXGap();
            return ( v1 == v2 ) ? true : false;
        }

        private static bool eqLogYGap( Viewport o1, Viewport o2 )
        {
            long v1 = o1.getLogYGap();
            long v2 = o2.getLogYGap();
            return ( v1 == v2 ) ? true : false;
        }

        private static bool eqVisiblePages( Viewport o1, Viewport o2 )
        {
            int v1 = o1.getVisiblePages();
            int v2 = o2.getVisiblePages();
            return ( v1 == v2 ) ? true : false;
        }

        /// <summary>
        /// renderView is compared by the RenderDoc eq method, not by reference. Two viewports over
        /// distinct but equal documents therefore compare equal.
        /// </summary>
        private static bool eqRenderView( Viewport o1, Viewport o2 )
        {
            RenderDoc v1 = o1.getRenderView();
            RenderDoc v2 = o2.getRenderView();
            return ( v1 == null ) ? ( ( v2 == null ) ? true : false ) : ( ( v2 != null && v1.eq( v2 ) ) ? true : false );
        }

        private static bool eqCaret( Viewport o1, Viewport o2 )
        {
            CaretOption v1 = o1.getCaret();
            CaretOption v2 = o2.getCaret();
            return ( v1 == null ) ? ( ( v2 == null ) ? true : false ) : ( ( v2 != null && v1.eq( v2 ) ) ? true : false );
        }

        private static bool eqMouseCursor( Viewport o1, Viewport o2 )
        {
            MouseCursor v1 = o1.getMouseCursor();
            MouseCursor v2 = o2.getMouseCursor();
            return ( v1 == null ) ? ( ( v2 == null ) ? true : false ) : ( ( v2 != null && v1.eq( v2 ) ) ? true : false );
        }

        /// <summary>
        /// The int, long and bool comparers all use ==, so they are exact. A caretPage of 3 versus
        /// 4 makes eq return false here.
        /// </summary>
        private static bool eqCaretPage( Viewport o1, Viewport o2 )
        {
            int v1 = o1.getCaretPage();
            int v2 = o2.getCaretPage();
            return ( v1 == v2 ) ? true : false;
        }

        private static bool eqGoToCaret( Viewport o1, Viewport o2 )
        {
            bool v1 = o1.getGoToCaret();
            bool v2 = o2.getGoToCaret();
            return ( v1 == v2 ) ? true : false;
        }

        private static bool eqUpdateViewportWindow( Viewport o1, Viewport o2 )
        {
            bool v1 = o1.getUpdateViewportWindow();
            bool v2 = o2.getUpdateViewportWindow();
            return ( v1 == v2 ) ? true : false;
        }

        /// <summary>
        /// rewind is the field most likely to be null. Two viewports without a rewind point are
        /// equal on this field, while one with a Pnt and one without are unequal, whatever the Pnt
        /// holds.
        /// </summary>
        private static bool eqRewind( Viewport o1, Viewport o2 )
        {
            Pnt v1 = o1.tryGetRewind();
            Pnt v2 = o2.tryGetRewind();
            // Once both values are known to be non-null, equality depends on Pnt.eq rather than on
            // reference identity.
            return ( v1 == null ) ? ( ( v2 == null ) ? true : false ) : ( ( v2 != null && v1.eq( v2 ) ) ? true : false );
        }

        
        public
        override string ToString()
        {
            // Builds text of the form {logX=..., logY=..., ..., rewind=...}, with every field in
            // declaration order, separated by ", ". For example, a viewport at logical origin 0,0
            // starts as {logX=0, logY=0, ....
            StringBuffer sb = new StringBuffer();
            sb.append( "{" );
            sb.append( "logX=" );
            sb.append( getLogX() );
            sb.append( ", " );
            sb.append( "logY=" );
            sb.append( getLogY() );
            sb.append( ", " );
            sb.append( "logW=" );
            sb.append( getLogW() );
            sb.append( ", " );
            sb.append( "logH=" );
            sb.append( getLogH() );
            sb.append( ", " );
            sb.append( "firstPageNo=" );
            sb.append( getFirstPageNo() );
            sb.append( ", " );
            sb.append( "zoom=" );
            sb.append( getZoom() );
            sb.append( ", " );
            sb.append( "zoomVariant=" );
            // The cast to object selects the StringBuffer append overload for objects, which
            // writes the field's own ToString text.
            sb.append( (object)getZoomVariant() );
            sb.append( ", " );
            sb.append( "logXGap=" );
            sb.append( getLogXGap() );
            sb.append( ", " );
            sb.append( "logYGap=" );
            sb.append( getLogYGap() );
            sb.append( ", " );
            sb.append( "visiblePages=" );
            sb.append( getVisiblePages() );
            sb.append( ", " );
            sb.append( "renderView=" );
            // The render document is printed through its own ToString, so its format controls how
            // long this part of the output gets.
            sb.append( (object)getRenderView() );
            sb.append( ", " );
            sb.append( "caret=" );
            sb.append( (object)getCaret() );
            sb.append( ", " );
            sb.append( "mouseCursor=" );
            sb.append( (object)getMouseCursor() );
            sb.append( ", " );
            sb.append( "caretPage=" );
            sb.append( getCaretPage() );
            sb.append( ", " );
            sb.append( "goToCaret=" );
            sb.append( getGoToCaret() );
            sb.append( ", " );
            sb.append( "updateViewportWindow=" );
            sb.append( getUpdateViewportWindow() );
            sb.append( ", " );
            sb.append( "rewind=" );
            // When there is no rewind point, append(Object) writes the text null here, so the
            // output ends with rewind=null}.
            sb.append( (object)tryGetRewind() );
            sb.append( "}" );

            // The buffer is converted once, at the end, after all seventeen fields and both braces
            // have been appended.
            return sb.ToString();
        }

        /// <summary>
        /// The attributes declare that this method can throw CloneNotSupportedException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;" )]
        [com.ms.vjsharp.cor.JavaFlags( 0x408004 )]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone( this );	// trigger CloneNotSupportedException
            // Reached only if the clone call above returns normally. If it throws, no shallow copy
            // is made or returned.
            return base.MemberwiseClone();
        }
    }
}
