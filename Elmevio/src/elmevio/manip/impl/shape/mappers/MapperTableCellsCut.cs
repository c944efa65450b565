/*
 * Updates line breaks and carets in one table element, found at index pos under context, when the
 * cells in columns ixCB..ixCE of rows ixRB..ixRE are cut. tryMap gives MappingWalker a
 * ToplevelMapper, whose tryMap forwards to mapToplevel. mapToplevel rewrites a break inside a row
 * of that element by clearing the column entries of the cut cells. map moves a caret that sat in a
 * cut cell to that cell's edge with empty content. Cells and carets outside the rectangle keep
 * their indexes.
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
 * Map content by cutting cells out of a table.
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
public class MapperTableCellsCut : AllMapper{
	/// <summary>
	/// Column bounds ixCB..ixCE and row bounds ixRB..ixRE are both inclusive: clearCols and map
	/// test them with &lt;= and &gt;=.
	/// </summary>
	private readonly int ixCB;
	private readonly int ixRB;
	private readonly int ixCE;
	private readonly int ixRE;
	/// <summary>
	/// context and pos together locate the table element; map combines them into the
	/// RSContentElemPtr it uses to find a caret's edge in that table.
	/// </summary>
	private readonly RSReportContPtr context;
	private readonly int pos;

	public MapperTableCellsCut(RSReportContPtr context,int pos,int ixCB,int ixRB,int ixCE,int ixRE){
		this.ixCB = ixCB;
		this.ixRB = ixRB;
		this.ixCE = ixCE;
		this.ixRE = ixRE;
		this.context = context;
		this.pos = pos;}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull){
		RSLinePtr pBreak = MappingWalker.map(pBrOrNull,context,new MapperTableCellsCut.ToplevelMapper(this));
		return pBreak;}

	private RSLinePtr mapToplevel(RSLinePtr pBr){
		// Breaks in any other element, or before this element, are returned unchanged.
		if(pBr.getPos() != pos) return pBr;
		LineType line = pBr.getLine();
		if(line.isBeforeElem()) return pBr;
		// The element at pos must be a table here. Grid, iter and paragraph lines raise an
		// internal error, and any other line kind raises inconsistentSchema.
		if(line.isGridLine() || line.isIterLine() || line.isPar()) throw ManipErrors.internalError();
		if(line.isTableLine()){
			RowLinePtr ptr = updateCols(line.asTableLine());
			return pBr.setLine(LineType.createTableLine(ptr));}
		throw ManipErrors.inconsistentSchema();}

	private RowLinePtr updateCols(RowLinePtr ptr){
		if(ptr.isInsideRow()){
			InsideRowPtr pIR = ptr.asInsideRow();
			int row = pIR.getRow();
			// Only rows inside the cut range change. A break inside any other row keeps its column
			// list.
			if(row >= ixRB && row <= ixRE){
				/* we're in a row that is to be removed.
				 * therefore, set all columns that are also to be removed to be removed.
				 */
				RSLinePtrOptions cols = clearCols(pIR.getCols(),ixCB,ixCE);
				return RowLinePtr.createInsideRow(pIR.setCols(cols));}
			return ptr;}
		// A break before a row carries no column list, so nothing in it is cleared.
		if(ptr.isBeforeRow()) return ptr;
		throw ManipErrors.inconsistentSchema();}

	/// <summary>
	/// Overwrites entries fstCol..lastCol with None instead of removing them, so the remaining
	/// entries keep their column numbers. For example, fstCol 1 and lastCol 2 over columns 0..3
	/// leave 0 and 3 as they were, and set 1 and 2 to None.
	/// </summary>
	private static RSLinePtrOptions clearCols(RSLinePtrOptions cols,int fstCol,int lastCol){
		for(int c=fstCol;c <= lastCol;c++) cols = cols.put(c,RSLinePtrOption.createNone());
		return cols;}

	/// <summary>
	/// A caret in a cut cell gets a prefix rebuilt from context plus its own edge, and an empty
	/// suffix. A caret in any other cell is returned as is, because cutting cells shifts no
	/// indexes.
	/// </summary>
	public virtual RSCaret map(RSCaret caret){
		RSReportContPtr sufixContext = caret.getPrefix();
		RSContentElemPtr cep = RSContentElemPtr.create(context,pos);
		RSContentEdge edge = ContextHelper.tryGetEdge(sufixContext,cep);
		/* case not affected. */
		if(edge == null) return caret;
		if(edge.getElemEdge().isTable()){
			RSTableEdge te = edge.getElemEdge().asTable();
			if(ixCB <= te.getCol() && te.getCol() <= ixCE
			&& ixRB <= te.getRow() && te.getRow() <= ixRE){
				/* restore context to the point we left it. */
				sufixContext = context;
				sufixContext = ContextHelper.addEdge(sufixContext,edge);
				/* restore content to the point we left it. */
				caret = caret.setSufix(RSCaretPtr.createEmptyContent(true));
				caret = caret.setPrefix(sufixContext);}
			return caret;}
		// An edge through this element that is not a table edge raises an error, just as
		// mapToplevel does for non-table lines.
		if(edge.getElemEdge().isGrid() || edge.getElemEdge().isIter()) throw ManipErrors.internalError();
		throw ManipErrors.inconsistentSchema();}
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
	/// Lets MappingWalker reach the private mapToplevel of the owning mapper through the
	/// PBreakToplevelMapper interface.
	/// </summary>
	public virtual RSLinePtr tryMap(RSLinePtr pbreak){
		return outer.mapToplevel(pbreak);}

	public ToplevelMapper(MapperTableCellsCut mapper){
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
		private MapperTableCellsCut outer;}}}
