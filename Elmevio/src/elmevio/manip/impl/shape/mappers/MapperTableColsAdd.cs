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
 * return a new shape mapper for adding columns to a table.
 * 
 * @param	context is the prefix of <code>pos</code>
 * @param	pos is the position of the element where we are to add the columns
 * @param	ixCB the column number where the insertion will start
 * @param	colCount	the number of columns to add
 * @pre <code>context != null && pos >= 0 && ixCB >= 0 && colCount >= 0</code>
 * @post <code>result != null</code>
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
public class MapperTableColsAdd : AllMapper{
	private readonly int pos;
	private readonly int ixCB;
	private readonly int colCount;
	private readonly RSReportContPtr context;

	public MapperTableColsAdd(RSReportContPtr context,int pos,int ixCB,int colCount){
		this.context = context;
		this.pos = pos;
		this.ixCB = ixCB;
		this.colCount = colCount;}

	/// <summary>
	/// A caret in a column right of ixCB keeps its cell; its column index shifts right by the
	/// number of added columns. Any other caret is left as it is.
	/// </summary>
	public virtual RSCaret map(RSCaret caret){
		RSContentElemPtr cep = RSContentElemPtr.create(context,pos);
		RSContentEdge edge = ContextHelper.tryGetEdge(caret.getPrefix(),cep);
		if(edge == null || !edge.getElemEdge().isTable() || edge.getElemEdge().asTable().getCol() <= ixCB) return caret;
		RSTableEdge te = edge.getElemEdge().asTable();
		te = te.setCol(te.getCol() + colCount);
		return caret.setPrefix(ContextHelper.setElemEdge(caret.getPrefix(),cep,edge.setElemEdge(RSContentElemEdge.createTable(te))));}

	/// <summary>
	/// The walker descends to the element at pos inside context and applies mapToplevel there. A
	/// null break is passed straight to the walker.
	/// </summary>
	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull){
		return MappingWalker.map(pBrOrNull,context,new MapperTableColsAdd.ToplevelMapper(this));}

	/// <summary>
	/// Breaks at other positions, and breaks before the element, pass unchanged. Grid, iteration
	/// and paragraph lines at this position are an internal error.
	/// </summary>
	private RSLinePtr mapToplevel(RSLinePtr pBr){
		if(pBr.getPos() != pos) return pBr;
		LineType line = pBr.getLine();
		if(line.isBeforeElem()) return pBr;
		if(line.isGridLine() || line.isIterLine() || line.isPar()) throw ManipErrors.internalError();
		if(line.isTableLine()){
			RowLinePtr ptr = addCols(line.asTableLine(),ixCB,colCount);
			return pBr.setLine(LineType.createTableLine(ptr));}
		throw ManipErrors.inconsistentSchema();}

	private RowLinePtr addCols(RowLinePtr ptr,int fstCol,int newColCount){
		if(ptr.isInsideRow()){
			InsideRowPtr pIR = ptr.asInsideRow();
			RSLinePtrOptions cols = pIR.getCols();
			// The new "none" entry is inserted at index fstCol + 1, so later entries shift up by
			// one. For example, with fstCol 2, [a,b,c,d] becomes [a,b,c,none,d].
			cols = cols.insert(fstCol + 1,RSLinePtrOption.createNone());
			return RowLinePtr.createInsideRow(pIR.setCols(cols));}
		// A break before a row has no column part, so adding columns does not change it.
		if(ptr.isBeforeRow()) return ptr;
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

	public virtual RSLinePtr tryMap(RSLinePtr pbreak){
		return outer.mapToplevel(pbreak);}

	public ToplevelMapper(MapperTableColsAdd mapper){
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
		private MapperTableColsAdd outer;}}}
