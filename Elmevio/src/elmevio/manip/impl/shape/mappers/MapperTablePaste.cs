/*
 * Updates line breaks and carets in one table element when cells are pasted into it. tryMap hands
 * MappingWalker a ToplevelMapper that forwards to mapToplevel. A break inside a row of that
 * element becomes a break before that row, which drops its column position. Carets whose edge
 * passes through the element are handled in one of two ways, chosen by cross. In cross mode, a
 * caret inside the rectangle ixCB..ixCE by ixRB..ixRE moves to the start of its cell's content,
 * taken from table. Otherwise, a caret at or right of column ixCB shifts right by the pasted
 * width.
 */
using System;
using com.ms.vjsharp.lang;
using java.io;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.shape.intf;

namespace elmevio.manip.impl.shape.mappers{

/* *
 * Map content by pasting cells into a table.
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
public class MapperTablePaste : AllMapper{
	private readonly int pos;
	private readonly int ixCB;
	private readonly int ixCE;
	private readonly int ixRB;
	private readonly int ixRE;
	private readonly RSReportContPtr context;
	/// <summary>
	/// Selects mapCaretCross when true and mapCaretLine when false. The row bounds are read only in
	/// cross mode.
	/// </summary>
	private readonly bool cross;
	/// <summary>
	/// Read only by getEdgeContent, which is reached only in cross mode.
	/// </summary>
	private readonly RSTable table;

	public MapperTablePaste(RSReportContPtr context,int pos,int ixCB,int ixCE,int ixRB,int ixRE,bool cross,RSTable table){
		this.pos = pos;
		this.ixCB = ixCB;
		this.ixCE = ixCE;
		this.context = context;
		this.ixRB = ixRB;
		this.ixRE = ixRE;
		this.cross = cross;
		this.table = table;}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull){
		return MappingWalker.map(pBrOrNull,context,new MapperTablePaste.ToplevelMapper(this));}

	private RSLinePtr mapToplevel(RSLinePtr pBr){
		// Breaks outside this element, or before it, are not affected by the paste.
		if(pBr.getPos() != pos) return pBr;
		LineType line = pBr.getLine();
		if(line.isBeforeElem()) return pBr;
		if(line.isGridLine() || line.isIterLine() || line.isPar()) throw ManipErrors.internalError();
		if(line.isTableLine()){
			RowLinePtr ptr = map(line.asTableLine());
			return pBr.setLine(LineType.createTableLine(ptr));}
		throw ManipErrors.inconsistentSchema();}

	/// <summary>
	/// Turns a break inside a row into a break before the same row number. The column list is
	/// discarded because column positions in that row no longer hold after the paste.
	/// </summary>
	private RowLinePtr map(RowLinePtr ptr){
		/* We specify how to dump the beginning of a table */
		if(ptr.isInsideRow()){
			/* change to beforeRow. */
			InsideRowPtr pIR = ptr.asInsideRow();
			return RowLinePtr.createBeforeRow(pIR.getRow());}
		/* nothing needs to be modified. */
		if(ptr.isBeforeRow()) return ptr;
		throw ManipErrors.inconsistentSchema();}

	public virtual RSCaret map(RSCaret caret){
		RSReportContPtr sufixContext = caret.getPrefix();
		RSContentElemPtr cep = RSContentElemPtr.create(context,pos);
		RSContentEdge edge = ContextHelper.tryGetEdge(sufixContext,cep);
		/* case not affected. */
		if(edge == null) return caret;
		// Only carets whose prefix passes through this table reach either helper.
		if(cross) caret = mapCaretCross(caret,edge); else caret = mapCaretLine(caret,edge);
		return caret;}

	private RSCaret mapCaretLine(RSCaret caret,RSContentEdge ce){
		if(ce.getElemEdge().isTable()){
			RSTableEdge te = ce.getElemEdge().asTable();
			int c = te.getCol();
			// The test c >= ixCB includes the caret in column ixCB itself.
			if(c >= ixCB){
				// The shift equals the pasted width. For example, ixCB 1 and ixCE 2 add 2, so
				// column 1 becomes 3 and column 0 stays.
				te = te.setCol(c + ixCE - ixCB + 1);
				// A fresh edge is built from pos and the shifted table edge, and then written into
				// the caret's prefix.
				ce = RSContentEdge.create(pos,RSContentElemEdge.createTable(te));
				RSReportContPtr sufixContext = caret.getPrefix();
				sufixContext = ContextHelper.setElemEdge(sufixContext,context,ce);
				caret = caret.setPrefix(sufixContext);}
			return caret;}
		if(ce.getElemEdge().isIter() || ce.getElemEdge().isGrid()) throw ManipErrors.internalError();
		throw ManipErrors.inconsistentSchema();}

	/* when pasting across, we must place the caret at the edge... */
	private RSCaret mapCaretCross(RSCaret caret,RSContentEdge ce){
		if(ce.getElemEdge().isTable()){
			RSTableEdge te = ce.getElemEdge().asTable();
			int r = te.getRow(),c = te.getCol();
			// All four bounds are inclusive. Carets outside the rectangle keep both prefix and
			// suffix.
			if(r >= ixRB && r <= ixRE && c >= ixCB && c <= ixCE){
				/* ... at the beginning of the cell's content ... */
				RSContent ct = getEdgeContent(te);
				/* extend inside of cell. */
				caret = caret.setSufix(CaretHelper.createSuffixAtBeginOfContent(ct));
				/* extend outside of cell. */
				caret = caret.setPrefix(ContextHelper.addEdge(context,ce));}
			// The prefix is rebuilt from context plus the unchanged edge, and the suffix now
			// starts at the beginning of that cell's content.
			return caret;}
		// Non-table edges are rejected in the same way as in mapCaretLine.
		if(ce.getElemEdge().isIter() || ce.getElemEdge().isGrid()) throw ManipErrors.internalError();
		throw ManipErrors.inconsistentSchema();}

	/// <summary>
	/// table must hold a row and a cell at the caret's row and column indexes.
	/// </summary>
	private RSContent getEdgeContent(RSTableEdge te){
		return table.getRows().get(te.getRow()).getCells().get(te.getCol()).getCell().getContent();}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
		com.ms.vjsharp.cor.JavaFlags(4227076)]
	public virtual Object MemberwiseClone(){
		ObjectImpl.clone(this);
		return base.MemberwiseClone();}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override String ToString(){
		return ObjectImpl.jloToString(this);}
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/shape/intf/PBreakToplevelMapper;"),
		com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute]
	public class ToplevelMapper: PBreakToplevelMapper{

	/// <summary>
	/// Forwards to the owning mapper's private mapToplevel through the PBreakToplevelMapper
	/// interface.
	/// </summary>
	public virtual RSLinePtr tryMap(RSLinePtr pbreak){
		return outer.mapToplevel(pbreak);}

	public ToplevelMapper(MapperTablePaste mapper){
		outer = mapper;
		ObjectImpl.getClass(mapper);}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
		com.ms.vjsharp.cor.JavaFlags(4227076)]
	public virtual Object MemberwiseClone(){
		ObjectImpl.clone(this);
		return base.MemberwiseClone();}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override String ToString(){
		return ObjectImpl.jloToString(this);}
		private MapperTablePaste outer;}}}
