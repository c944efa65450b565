/*
 * View is an immutable value object that holds one snapshot of paged document display state: page
 * size and gaps, scroll position, zoom and dpi, the rendered pages, the caret, the mouse cursor,
 * page counts and first visible page data, plus an optional rewind point. Instances come from the
 * static create method, which requires pages, caret and mouseCursor to be non-null, and every
 * setter copies all other fields into a new View rather than changing this one. Equality runs
 * through eq, which compares fields one at a time in declaration order through static helpers that
 * call the getters. GetHashCode combines all eighteen fields once and caches the result in the
 * only mutable field, hash.
 */
using System;
using com.ms.vjsharp.cor;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.elmevioCompLib.types{
	/**
		<pre>
		type View = ImmObject {
		   pageWidth : int, pageHeight : int, pageNo : int, xGap : int, yGap : int,
		   x : int, y : int, zoom : double, dpi : double, pages : RenderDocPages,
		   caret : RectOption, mouseCursor : MouseCursor, pagesCount : int, visPages : int,
		   firstPageOffset : int, firstVisPageNo : int, firstVisPageOffset : int, rewind : Pnt?
		}
		</pre>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class View:schema.runtime.datatypes.ImmObject{
		/** Type name hash streamer */
		private const  int TYPE_HASH = 2666181;
		/// <summary>
		/// Cache for GetHashCode. Zero means "not computed yet"; GetHashCode never stores zero, so
		/// a stored value is always a finished result.
		/// </summary>
		private  int hash;
		/**
		 Member variables for struct type <code>View</code>
		 */
		private readonly  int pageWidth;
		private readonly  int pageHeight;
		private readonly  int pageNo;
		private readonly  int xGap;
		private readonly  int yGap;
		private readonly  int x;
		private readonly  int y;
		/// <summary>
		/// zoom and dpi are compared with == in eqZoom and eqDpi, so a NaN here makes two distinct
		/// Views unequal even when every field matches; only the same reference still compares
		/// equal.
		/// </summary>
		private readonly  double zoom;
		private readonly  double dpi;
		/// <summary>
		/// create and setPages, setCaret and setMouseCursor all reject null for these three fields,
		/// and GetHashCode relies on that by calling GetHashCode on them without a null check.
		/// </summary>
		private readonly  elmevio.renderschema.RenderDocPages pages;
		private readonly  elmevio.ui.framework.types.RectOption caret;
		private readonly  elmevio.logic.intf.types.MouseCursor mouseCursor;
		private readonly  int pagesCount;
		private readonly  int visPages;
		private readonly  int firstPageOffset;
		private readonly  int firstVisPageNo;
		private readonly  int firstVisPageOffset;
		/// <summary>
		/// The only reference field that may be null; tryGetRewind returns it as is, and eqRewind,
		/// ToString and GetHashCode all accept null here.
		/// </summary>
		private readonly  elmevio.logic.intf.types.Pnt rewind;
		/** Initializing constructor
		*/
		private  View(int pageWidth
			, int pageHeight
			, int pageNo
			, int xGap
			, int yGap
			, int x
			, int y
			, double zoom
			, double dpi
			, elmevio.renderschema.RenderDocPages pages
			, elmevio.ui.framework.types.RectOption caret
			, elmevio.logic.intf.types.MouseCursor mouseCursor
			, int pagesCount
			, int visPages
			, int firstPageOffset
			, int firstVisPageNo
			, int firstVisPageOffset
			, elmevio.logic.intf.types.Pnt rewind){
			
			// Starts the cache at the "not computed" marker; every new View, including one
			// returned by a setter, computes its hash again on first use.
			hash=0;
			
			this.pageWidth = pageWidth;
			this.pageHeight = pageHeight;
			this.pageNo = pageNo;
			this.xGap = xGap;
			this.yGap = yGap;
			this.x = x;
			this.y = y;
			this.zoom = zoom;
			this.dpi = dpi;
			this.pages = pages;
			this.caret = caret;
			this.mouseCursor = mouseCursor;
			this.pagesCount = pagesCount;
			this.visPages = visPages;
			this.firstPageOffset = firstPageOffset;
			this.firstVisPageNo = firstVisPageNo;
			this.firstVisPageOffset = firstVisPageOffset;
			this.rewind = rewind;
		}
		/** Constructor <code>View</code>. Field contract check is performed before construction. Throws
		[schema.runtime.err.SchemaException] exception if some condition is not held.
		*/
		public static View create(int pageWidth
			, int pageHeight
			, int pageNo
			, int xGap
			, int yGap
			, int x
			, int y
			, double zoom
			, double dpi
			, elmevio.renderschema.RenderDocPages pages
			, elmevio.ui.framework.types.RectOption caret
			, elmevio.logic.intf.types.MouseCursor mouseCursor
			, int pagesCount
			, int visPages
			, int firstPageOffset
			, int firstVisPageNo
			, int firstVisPageOffset
			, elmevio.logic.intf.types.Pnt rewindOrNull){
			
			// Only the pages, caret and mouseCursor arguments carry a contract; the int and double
			// arguments accept any value, so no range, sign or page count consistency is enforced
			// here.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Checks run in argument order, so with several null arguments the SchemaException is
			// thrown for pages first, and no View is built when any check fails.
			SchemaException.ensure(pages != null);
			SchemaException.ensure(caret != null);
			SchemaException.ensure(mouseCursor != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// rewindOrNull is passed without a check, so a View may be created with no rewind
			// point.
			View tmpVar = new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewindOrNull);
			return tmpVar;
		}
		
		/// <summary>
		/// Getters return the stored readonly values, so repeated calls on one instance always give
		/// the same result. They are virtual, and the eq helpers read through them, while
		/// GetHashCode reads the fields directly.
		/// </summary>
		public virtual int getPageWidth(){
			int tmpVar = this.pageWidth;
			return tmpVar;
		}
		public virtual int getPageHeight(){
			int tmpVar = this.pageHeight;
			return tmpVar;
		}
		public virtual int getPageNo(){
			int tmpVar = this.pageNo;
			return tmpVar;
		}
		public virtual int getXGap(){
			int tmpVar = this.xGap;
			return tmpVar;
		}
		public virtual int getYGap(){
			int tmpVar = this.yGap;
			return tmpVar;
		}
		public virtual int getX(){
			int tmpVar = this.x;
			return tmpVar;
		}
		public virtual int getY(){
			int tmpVar = this.y;
			return tmpVar;
		}
		public virtual double getZoom(){
			double tmpVar = this.zoom;
			return tmpVar;
		}
		public virtual double getDpi(){
			double tmpVar = this.dpi;
			return tmpVar;
		}
		public virtual elmevio.renderschema.RenderDocPages getPages(){
			elmevio.renderschema.RenderDocPages tmpVar = this.pages;
			return tmpVar;
		}
		public virtual elmevio.ui.framework.types.RectOption getCaret(){
			elmevio.ui.framework.types.RectOption tmpVar = this.caret;
			return tmpVar;
		}
		public virtual elmevio.logic.intf.types.MouseCursor getMouseCursor(){
			elmevio.logic.intf.types.MouseCursor tmpVar = this.mouseCursor;
			return tmpVar;
		}
		public virtual int getPagesCount(){
			int tmpVar = this.pagesCount;
			return tmpVar;
		}
		public virtual int getVisPages(){
			int tmpVar = this.visPages;
			return tmpVar;
		}
		public virtual int getFirstPageOffset(){
			int tmpVar = this.firstPageOffset;
			return tmpVar;
		}
		public virtual int getFirstVisPageNo(){
			int tmpVar = this.firstVisPageNo;
			return tmpVar;
		}
		public virtual int getFirstVisPageOffset(){
			int tmpVar = this.firstVisPageOffset;
			return tmpVar;
		}
		/// <summary>
		/// Returns null when the View has no rewind point; callers must check before use.
		/// </summary>
		public virtual elmevio.logic.intf.types.Pnt tryGetRewind(){
			elmevio.logic.intf.types.Pnt tmpVar = this.rewind;
			return tmpVar;
		}
		
		/// <summary>
		/// Each setter leaves this instance unchanged and returns a new View with one field
		/// replaced. Chaining, as in v.setX(10).setY(20), builds one intermediate View per call.
		/// </summary>
		public virtual View setPageWidth(int pageWidth){
			SchemaException.ensure(true);
			View tmpVar = new View(pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return tmpVar;
		}
		public virtual View setPageHeight(int pageHeight){
			SchemaException.ensure(true);
			View result = new View(this.pageWidth, pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setPageNo(int pageNo){
			SchemaException.ensure(true);
			View result = new View(this.pageWidth, this.pageHeight, pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setXGap(int xGap){
			SchemaException.ensure(true);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setYGap(int yGap){
			SchemaException.ensure(true);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setX(int x){
			SchemaException.ensure(true);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setY(int y){
			SchemaException.ensure(true);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setZoom(double zoom){
			SchemaException.ensure(true);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setDpi(double dpi){
			SchemaException.ensure(true);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		/// <summary>
		/// Keeps the non-null rule of create: a null argument throws SchemaException, and the
		/// original View stays in use unchanged.
		/// </summary>
		public virtual View setPages(elmevio.renderschema.RenderDocPages pages){
			SchemaException.ensure(pages != null);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		/// <summary>
		/// Same non-null rule as create; the RectOption itself must be present, whatever option it
		/// holds.
		/// </summary>
		public virtual View setCaret(elmevio.ui.framework.types.RectOption caret){
			SchemaException.ensure(caret != null);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setMouseCursor(elmevio.logic.intf.types.MouseCursor mouseCursor){
			SchemaException.ensure(mouseCursor != null);
			View result = new View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		/// <summary>
		/// pagesCount, visPages and the first page fields are set independently, so nothing here
		/// keeps them consistent with each other or with pages.
		/// </summary>
		public virtual View setPagesCount(int pagesCount){
			SchemaException.ensure(true);
			View result = new elmevio.ui.elmevioCompLib.types.View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setVisPages(int visPages){
			SchemaException.ensure(true);
			View result = new elmevio.ui.elmevioCompLib.types.View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setFirstPageOffset(int firstPageOffset){
			SchemaException.ensure(true);
			View result = new elmevio.ui.elmevioCompLib.types.View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setFirstVisPageNo(int firstVisPageNo){
			SchemaException.ensure(true);
			View result = new elmevio.ui.elmevioCompLib.types.View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, firstVisPageNo, this.firstVisPageOffset, this.rewind);
			return result;
		}
		public virtual View setFirstVisPageOffset(int firstVisPageOffset){
			SchemaException.ensure(true);
			View result = new elmevio.ui.elmevioCompLib.types.View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, firstVisPageOffset, this.rewind);
			return result;
		}
		/// <summary>
		/// The only setter without a check; passing null clears the rewind point in the returned
		/// View.
		/// </summary>
		public virtual View setRewind(elmevio.logic.intf.types.Pnt rewindOrNull){
			View result = new elmevio.ui.elmevioCompLib.types.View(this.pageWidth, this.pageHeight, this.pageNo, this.xGap, this.yGap, this.x, this.y, this.zoom, this.dpi, this.pages, this.caret, this.mouseCursor, this.pagesCount, this.visPages, this.firstPageOffset, this.firstVisPageNo, this.firstVisPageOffset, rewindOrNull);
			return result;
		}
		
		/** Structural equality checking method.
		*	Returns true if <code>this == o<code>. Validates that <code>o<code> is an instance of View.
		*	Then iterates through component fields and checks that each of these fields 
		*	has equal values in both objects.
		*	Returns true if all the fields are equal
		*	in both objects and false if any field differ.
		*/
		public override bool Equals(object obj){
			// The is test fails for null and for any non-View object, so both give false. A
			// subclass instance passes and is compared field by field through eq.
			bool tmpVar = obj is View?this.eq((elmevio.ui.elmevioCompLib.types.View)obj):false;
			return tmpVar;
		}
		/// <summary>
		/// Null gives false and the same reference gives true without reading fields. Otherwise the
		/// &amp;&amp; chain stops at the first field that differs, in declaration order, so a
		/// differing pageWidth is found before any nested object is compared.
		/// </summary>
		public virtual bool eq(View obj){
			bool tmpVar;
			if(obj == null)
				tmpVar = false;
			else if(this == obj)
				tmpVar = true;
			else
				tmpVar = eqPageWidth(this, obj) && eqPageHeight(this, obj) && eqPageNo(this, obj) && eqXGap(this, obj) && eqYGap(this, obj) && eqX(this, obj) && eqY(this, obj) && eqZoom(this, obj) && eqDpi(this, obj) && eqPages(this, obj) && eqCaret(this, obj) && eqMouseCursor(this, obj) && eqPagesCount(this, obj) && eqVisPages(this, obj) && eqFirstPageOffset(this, obj) && eqFirstVisPageNo(this, obj) && eqFirstVisPageOffset(this, obj) && eqRewind(this, obj);
			return tmpVar;
		}
		/// <summary>
		/// Each helper reads both values through the getters. For primitive fields it is a plain
		/// ==; the reference field helpers below use the nested type's eq instead.
		/// </summary>
		private static bool eqPageWidth(View o1, View o2){
			int ov1 = o1.getPageWidth();
			int ov2 = o2.getPageWidth();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqPageHeight(View o1, View o2){
			int ov1 = o1.getPageHeight();
			int ov2 = o2.getPageHeight();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqPageNo(View o1, View o2){
			int ov1 = o1.getPageNo();
			int ov2 = o2.getPageNo();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqXGap(View o1, View o2){
			int ov1 = o1.getXGap();
			int ov2 = o2.getXGap();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqYGap(View o1, View o2){
			int ov1 = o1.getYGap();
			int ov2 = o2.getYGap();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqX(View o1, View o2){
			int ov1 = o1.getX();
			int ov2 = o2.getX();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqY(View o1, View o2){
			int ov1 = o1.getY();
			int ov2 = o2.getY();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		/// <summary>
		/// Exact double comparison: 1.0 and 1.0000001 are unequal. 0.0 and -0.0 compare equal.
		/// </summary>
		private static bool eqZoom(View o1, View o2){
			double ov1 = o1.getZoom();
			double ov2 = o2.getZoom();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqDpi(View o1, View o2){
			double ov1 = o1.getDpi();
			double ov2 = o2.getDpi();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqPages(View o1, View o2){
			elmevio.renderschema.RenderDocPages ov1 = o1.getPages();
			elmevio.renderschema.RenderDocPages ov2 = o2.getPages();
			
			// Null on both sides counts as equal and null on one side as unequal; otherwise
			// equality is delegated to RenderDocPages.eq. Null does not arise for instances built
			// through create or the setters.
			bool tmpVar = ov1 == null?ov2 == null:ov2 != null && ov1.eq(ov2);
			return tmpVar;
		}
		private static bool eqCaret(View o1, View o2){
			elmevio.ui.framework.types.RectOption ov1 = o1.getCaret();
			elmevio.ui.framework.types.RectOption ov2 = o2.getCaret();
			
			bool tmpVar = ov1 == null?ov2 == null:ov2 != null && ov1.eq(ov2);
			return tmpVar;
		}
		private static bool eqMouseCursor(View o1, View o2){
			elmevio.logic.intf.types.MouseCursor ov1 = o1.getMouseCursor();
			elmevio.logic.intf.types.MouseCursor ov2 = o2.getMouseCursor();
			
			bool tmpVar = ov1 == null?ov2 == null:ov2 != null && ov1.eq(ov2);
			return tmpVar;
		}
		private static bool eqPagesCount(View o1, View o2){
			int ov1 = o1.getPagesCount();
			int ov2 = o2.getPagesCount();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqVisPages(View o1, View o2){
			int ov1 = o1.getVisPages();
			int ov2 = o2.getVisPages();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqFirstPageOffset(View o1, View o2){
			int ov1 = o1.getFirstPageOffset();
			int ov2 = o2.getFirstPageOffset();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqFirstVisPageNo(View o1, View o2){
			int ov1 = o1.getFirstVisPageNo();
			int ov2 = o2.getFirstVisPageNo();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		private static bool eqFirstVisPageOffset(View o1, View o2){
			int ov1 = o1.getFirstVisPageOffset();
			int ov2 = o2.getFirstVisPageOffset();
			
			bool tmpVar = ov1 == ov2;
			return tmpVar;
		}
		/// <summary>
		/// Two Views with no rewind point compare equal here; a View with a point never equals one
		/// without.
		/// </summary>
		private static bool eqRewind(View o1, View o2){
			elmevio.logic.intf.types.Pnt ov1 = o1.tryGetRewind();
			elmevio.logic.intf.types.Pnt ov2 = o2.tryGetRewind();
			
			bool tmpVar = ov1 == null?ov2 == null:ov2 != null && ov1.eq(ov2);
			return tmpVar;
		}
		/** Readable representation of a value. For debugging purposes.
		*/
		public override System.String ToString(){
			// Produces one line in declaration order, for example "{pageWidth=..., pageHeight=...,
			// ..., rewind=...}", reading every value through the getters.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("pageWidth=");
			sb.append(getPageWidth());
			sb.append(", ");
			sb.append("pageHeight=");
			sb.append(getPageHeight());
			sb.append(", ");
			sb.append("pageNo=");
			sb.append(getPageNo());
			sb.append(", ");
			sb.append("xGap=");
			sb.append(getXGap());
			sb.append(", ");
			sb.append("yGap=");
			sb.append(getYGap());
			sb.append(", ");
			sb.append("x=");
			sb.append(getX());
			sb.append(", ");
			sb.append("y=");
			sb.append(getY());
			sb.append(", ");
			sb.append("zoom=");
			sb.append(getZoom());
			sb.append(", ");
			sb.append("dpi=");
			sb.append(getDpi());
			sb.append(", ");
			sb.append("pages=");
			// The cast to System.Object picks the object overload of append, so the nested value's
			// own ToString form is written.
			sb.append((System.Object) getPages());
			sb.append(", ");
			sb.append("caret=");
			sb.append((System.Object) getCaret());
			sb.append(", ");
			sb.append("mouseCursor=");
			sb.append((System.Object) getMouseCursor());
			sb.append(", ");
			sb.append("pagesCount=");
			sb.append(getPagesCount());
			sb.append(", ");
			sb.append("visPages=");
			sb.append(getVisPages());
			sb.append(", ");
			sb.append("firstPageOffset=");
			sb.append(getFirstPageOffset());
			sb.append(", ");
			sb.append("firstVisPageNo=");
			sb.append(getFirstVisPageNo());
			sb.append(", ");
			sb.append("firstVisPageOffset=");
			sb.append(getFirstVisPageOffset());
			sb.append(", ");
			sb.append("rewind=");
			
			// rewind may be null here, unlike the other reference fields; it is passed through the
			// same object overload.
			sb.append((System.Object) tryGetRewind());
			
			sb.append("}");
			return sb.ToString();
		}
		/** Returns the hash code for this View.
		*	The hash code is calculated as follows:
		*	First a value is initialized:
		*	<code>
			TYPE_HASH		
			</code>
			For each component field in the structure the component field's hash code
			value is summed with a constant value specific to the given component field,
			and the hash code is XORed with that sum.
			At the end the value is set to the hash field, or TYPE_HASH if it is zero. Next time
			the hash code is returned the calculated value is not re-calculated but
			the hash field value is returned instead.
		*/
		public override int GetHashCode(){
			// Computes only while the cache holds zero. Each field's hash is offset by its own
			// constant before being XORed in, so equal values in two different fields, such as x=5
			// and y=5, feed different terms. For example, pageWidth 0 contributes exactly
			// 1639878951.
			if(hash == 0){
				int tmp = TYPE_HASH;
				// The int additions are not wrapped in checked, so in the default unchecked
				// context they wrap on overflow instead of throwing.
				tmp ^= pageWidth + 1639878951;
				tmp ^= pageHeight + -1136354842;
				tmp ^= pageNo + 1974750720;
				tmp ^= xGap + -605552498;
				tmp ^= yGap + -605522707;
				tmp ^= x + -874699480;
				tmp ^= y + -874699479;
				// A double does not fit one int, so it is converted twice, once as is and once
				// scaled by -2147483648.0; the two ints are XORed and then offset like the other
				// fields.
				tmp ^= (com.ms.vjsharp.util.Utilities.doubleToInt(zoom) ^ com.ms.vjsharp.util.Utilities.doubleToInt(zoom * -2147483648.0000)) + -605454045;
				tmp ^= (com.ms.vjsharp.util.Utilities.doubleToInt(dpi) ^ com.ms.vjsharp.util.Utilities.doubleToInt(dpi * -2147483648.0000)) + 1227374093;
				// No null checks: create and the setters keep these three fields non-null, so the
				// nested hash codes can be called directly.
				tmp ^= pages.GetHashCode() + -1598866316;
				tmp ^= caret.GetHashCode() + -1610861517;
				tmp ^= mouseCursor.GetHashCode() + -126782197;
				tmp ^= pagesCount + 63491323;
				tmp ^= visPages + 61636820;
				tmp ^= firstPageOffset + 922652546;
				tmp ^= firstVisPageNo + 723742064;
				tmp ^= firstVisPageOffset + -382380862;
				// A null rewind contributes the bare constant, the same as a Pnt whose hash code
				// is 0.
				tmp ^= (rewind == null?2036184587:rewind.GetHashCode() + 2036184587);
				// A zero result is replaced by TYPE_HASH so that zero keeps meaning "not
				// computed"; without this, a View whose terms cancel out to zero would recompute
				// on every call.
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}
		/** Creates a copy of this View. Called from clone().
		*/
		[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone(){
			// The copy comes from base.MemberwiseClone, a shallow copy: it shares the pages,
			// caret, mouseCursor and rewind objects and carries over any hash already cached.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
