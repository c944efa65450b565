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
 * return a new shape mapper for adding rows to a table.
 * 
 * @param	context is the prefix of <code>pos</code>
 * @param	pos is the position of the element where we are to add the rows
 * @param	ixCB the row number after which the new rows are counted
 * @param	rowCount	the number of rows to add
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
public class MapperTableRowsAdd : AllMapper{
	private readonly int pos;
	private readonly int ixCB;
	private readonly int rowCount;
	private readonly RSReportContPtr context;

	public MapperTableRowsAdd(RSReportContPtr context,int pos,int ixCB,int rowCount){
		this.pos = pos;
		this.ixCB = ixCB;
		this.rowCount = rowCount;
		this.context = context;}

	/// <summary>
	/// Breaks are remapped in tryMap. A caret in a row below ixCB keeps its cell; its row index
	/// shifts down by the number of added rows. Any other caret is returned as given.
	/// </summary>
	public virtual RSCaret map(RSCaret caret){
		RSContentElemPtr cep = RSContentElemPtr.create(context,pos);
		RSContentEdge edge = ContextHelper.tryGetEdge(caret.getPrefix(),cep);
		if(edge == null || !edge.getElemEdge().isTable() || edge.getElemEdge().asTable().getRow() <= ixCB) return caret;
		RSTableEdge te = edge.getElemEdge().asTable();
		te = te.setRow(te.getRow() + rowCount);
		return caret.setPrefix(ContextHelper.setElemEdge(caret.getPrefix(),cep,edge.setElemEdge(RSContentElemEdge.createTable(te))));}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull){
		return MappingWalker.map(pBrOrNull,context,new MapperTableRowsAdd.ToplevelMapper(this));}

	private RSLinePtr mapToplevel(RSLinePtr pBr){
		/* we're in a different elem. */
		if(pBr.getPos() != pos) return pBr; else if(pBr.getLine().isBeforeElem()) return pBr; else if(pBr.getLine().isGridLine()) return pBr; else if(pBr.getLine().isIterLine()) return pBr; else if(pBr.getLine().isPar()) return pBr; else if(pBr.getLine().isTableLine()){
			RowLinePtr ptr = renumRows(pBr.getLine().asTableLine(),ixCB,rowCount);
			return pBr.setLine(LineType.createTableLine(ptr));}
		throw ManipErrors.inconsistentSchema();}

	private RowLinePtr renumRows(RowLinePtr ptr,int fstRow,int newRowCount){
		// Rows up to and including fstRow keep their number. Later rows move down by newRowCount.
		// For example, with fstRow 3 and newRowCount 2, row 4 becomes row 6 and row 3 stays row 3.
		if(ptr.isBeforeRow()) if(ptr.asBeforeRow() <= fstRow) return ptr; else return RowLinePtr.createBeforeRow(ptr.asBeforeRow() + newRowCount); else if(ptr.isInsideRow()) if(ptr.asInsideRow().getRow() <= fstRow) return ptr; else{
			InsideRowPtr iptr = ptr.asInsideRow();
			// The column pointers are carried over as they are, because adding rows does not
			// change column positions.
			return RowLinePtr.createInsideRow(InsideRowPtr.create(iptr.getRow() + newRowCount,iptr.getCols()));} else throw ManipErrors.inconsistentSchema();}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
		com.ms.vjsharp.cor.JavaFlags(4227076)]
	public virtual Object MemberwiseClone(){
		ObjectImpl.clone(this);
		return base.MemberwiseClone();}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override String ToString(){
		return ObjectImpl.jloToString(this);}
	[com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32),
		com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/shape/intf/PBreakToplevelMapper;")]
	public class ToplevelMapper: PBreakToplevelMapper{

	public virtual RSLinePtr tryMap(RSLinePtr pbreak){
		return outer.mapToplevel(pbreak);}

	public ToplevelMapper(MapperTableRowsAdd mapper){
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
		private MapperTableRowsAdd outer;}}}
