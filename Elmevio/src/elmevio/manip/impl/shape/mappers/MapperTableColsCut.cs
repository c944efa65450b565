/*
 * Updates line breaks and carets in one table element when columns ixCB..ixCE are removed. tryMap
 * hands MappingWalker a ToplevelMapper that forwards to mapToplevel. mapToplevel deletes the cut
 * entries from the column list of a break inside a row of that element. map shifts carets right of
 * the cut left by the cut width. It moves a caret that was inside the cut to the start of a
 * neighbouring cell in the same row, whose content it reads from table.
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
 * Map content by cutting columns out of a table.
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
public class MapperTableColsCut : AllMapper{
	private readonly int ixCB;
	private readonly int ixCE;
	private readonly int pos;
	/// <summary>
	/// Read only by getEdgeContent. It is indexed with pre-cut column numbers, either ixCB - 1 or
	/// ixCE + 1.
	/// </summary>
	private readonly RSTable table;
	private readonly RSReportContPtr context;

	public MapperTableColsCut(RSReportContPtr context,int pos,RSTable table,int ixCB,int ixCE){
		this.ixCB = ixCB;
		this.ixCE = ixCE;
		this.context = context;
		this.pos = pos;
		this.table = table;}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull){
		return MappingWalker.map(pBrOrNull,context,new MapperTableColsCut.ToplevelMapper(this));}

	private RSLinePtr mapToplevel(RSLinePtr pBr){
		// Breaks in other elements, or before this one, pass through unchanged.
		if(pBr.getPos() != pos) return pBr;
		LineType line = pBr.getLine();
		if(line.isBeforeElem()) return pBr;
		if(line.isGridLine() || line.isIterLine() || line.isPar()) throw ManipErrors.internalError();
		if(line.isTableLine()){
			RowLinePtr ptr = removeCols(line.asTableLine(),ixCB,ixCE);
			return pBr.setLine(LineType.createTableLine(ptr));}
		throw ManipErrors.inconsistentSchema();}

	/// <summary>
	/// Removes index fstCol once per cut column, because each removal shifts the later entries
	/// left. For example, fstCol 1 and lastCol 3 over columns 0..4 make three removals at index 1.
	/// Old columns 1, 2 and 3 go, and old columns 0 and 4 end up at 0 and 1.
	/// </summary>
	private static RowLinePtr removeCols(RowLinePtr ptr,int fstCol,int lastCol){
		if(ptr.isInsideRow()){
			InsideRowPtr pIR = ptr.asInsideRow();
			RSLinePtrOptions cols = pIR.getCols();
			for(int c=fstCol;c <= lastCol;c++) cols = cols.remove(fstCol);
			return RowLinePtr.createInsideRow(pIR.setCols(cols));}
		// A break before a row has no column list to shrink.
		if(ptr.isBeforeRow()) return ptr;
		throw ManipErrors.inconsistentSchema();}

	/// <summary>
	/// Moves a caret that sat in a cut column to the start of a neighbouring cell in the same row.
	/// A caret in a column right of the cut keeps its place; only its column index shifts left by
	/// the number of cut columns. A caret in a column left of the cut is left as it is.
	/// </summary>
	public virtual RSCaret map(RSCaret caret){
		RSReportContPtr sufixContext = caret.getPrefix();
		RSContentElemPtr cep = RSContentElemPtr.create(context,pos);
		RSContentEdge edge = ContextHelper.tryGetEdge(sufixContext,cep);
		/* case not affected. */
		if(edge == null) return caret;
		if(edge.getElemEdge().isTable()){
			RSTableEdge te = edge.getElemEdge().asTable();
			// The caret was inside a removed column, so it needs a surviving cell in the same row.
			if(te.getCol() >= ixCB && te.getCol() <= ixCE){
				int colToChooseSuffix;
				// New index after the cut: the column left of the cut, or 0 when the cut starts at
				// column 0. In that case the first column right of the cut, old ixCE + 1, becomes
				// column 0. For example, ixCB 2 and ixCE 3 move the caret to column 1.
				if(ixCB == 0) colToChooseSuffix = 0; else colToChooseSuffix = ixCB - 1;
				te = te.setCol(colToChooseSuffix);
				RSContent c = getEdgeContent(te.getRow());
				caret = caret.setSufix(CaretHelper.createSuffixAtBeginOfContent(c));
				// The prefix is rebuilt from context plus the updated edge, and the suffix is
				// placed at the start of that cell's content.
				caret = caret.setPrefix(ContextHelper.addEdge(context,edge.setElemEdge(RSContentElemEdge.createTable(te))));}
			else if(te.getCol() > ixCE){
				// For example, cutting 2..3 removes 2 columns, so a caret in column 5 moves to
				// column 3. Only this element's edge in the prefix changes, and the suffix stays.
				te = te.setCol(te.getCol() - (ixCE - ixCB + 1));
				caret = caret.setPrefix(ContextHelper.setElemEdge(sufixContext,cep,edge.setElemEdge(RSContentElemEdge.createTable(te))));}
			return caret;}
		if(edge.getElemEdge().isIter() || edge.getElemEdge().isGrid()) throw ManipErrors.internalError();
		throw ManipErrors.inconsistentSchema();}
	/// <summary>
	/// Looks up the neighbour cell in table by pre-cut indexes. This matches the column chosen in
	/// map: ixCB - 1, or ixCE + 1 when the cut starts at 0.
	/// </summary>
	private RSContent getEdgeContent(int row){
		int colToChooseSuffix;
		if(ixCB == 0) colToChooseSuffix = ixCE + 1; else colToChooseSuffix = ixCB - 1;
		return table.getRows().get(row).getCells().get(colToChooseSuffix).getCell().getContent();}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
		com.ms.vjsharp.cor.JavaFlags(4227076)]
	public virtual Object MemberwiseClone(){
		ObjectImpl.clone(this);
		return base.MemberwiseClone();}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override String ToString(){
		return ObjectImpl.jloToString(this);}
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/shape/intf/PBreakToplevelMapper;"),
		com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32)]
	public class ToplevelMapper: PBreakToplevelMapper{

	/// <summary>
	/// Forwards to the owning mapper's private mapToplevel through the PBreakToplevelMapper
	/// interface.
	/// </summary>
	public virtual RSLinePtr tryMap(RSLinePtr pbreak){
		return outer.mapToplevel(pbreak);}

	public ToplevelMapper(MapperTableColsCut mapper){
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
		private MapperTableColsCut outer;}}}
