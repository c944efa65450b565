/*
 * Exposes a grid content element as a node whose cells are ContentNodeImpl instances over the
 * column detail, header, footer, page header and page footer content. The row count comes from the
 * data array bound to the grid's base reference. Detail cells are evaluated against that array's
 * per-row context, header and footer cells against the grid's own context, and page header and
 * footer cells against a copy with folio rows and the grid iteration identifier set. Each cell
 * pointer is the parent content's pointer extended by an edge built from the parent's content
 * position, column and row. The has... methods report which optional parts exist, and the getters
 * call Err.errN on the part they look up.
 */
using java.lang;
using ocean.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.sybelia.rdom.intf;
using static elmevio.sybelia.rdom.intf.RDOM;
namespace elmevio.sybelia.rdom.impl{
public class GridNodeImpl : GridNode{

    private readonly ContentElemNodeImpl parentNode; // non null
    private readonly RSGrid rs; // non null

    // corresponding to rs.getBaseRef()
    private readonly DataContext data; // non null
    /// <summary>
    /// Per-row data contexts from the array named by the grid's base reference; its size is the
    /// number of detail rows.
    /// </summary>
    private readonly DataContextArray dataArr; // non null


public GridNodeImpl(ContentElemNodeImpl parent, RSGrid rs, DataContext data){
	parentNode = parent;
	this.rs = rs;
	this.data = data;
	
	// Resolved once at construction, so the row count and the row contexts stay tied to the
	// context passed in here.
	dataArr = data.getArray( rs.getBaseRef().getIdent());
	}

public virtual RSGrid getRS(){
	RSGrid result = rs;
	return result;
	}

public virtual int getNumCols(){
	int result = rs.getColumns().size();
	return result;
	}

public virtual int getNumRows(){
	int result = dataArr.size();
	return result;
	}

/// <summary>
/// A detail cell uses the column's detail content and the row's own context, so its expressions see
/// that row's values.
/// </summary>
public virtual ContentNode getDetailCell(int col, int row){
	ContentNode result = new ContentNodeImpl(
		 this.extendPtr( this.mkDetailEdge(col, row) ), this, 
		 this.getDetailContent(col), this.dataArr.get(row));
	return result;
	}

private RSContent getDetailContent(int col){
	RSContent result = rs.getColumns().get(col).getDetail().getContent();
	return result;
	}

private RSContentEdge mkDetailEdge(int col, int row){
	RSContentEdge result = EdgeBuilder.mkGridDetailEdge(parentNode.getContentPos(), col,row);
	return result;
	}

/// <summary>
/// Starts from the pointer of the content node holding the parent element, not from this grid, and
/// appends the cell edge as the last step. ContentNodeImpl.tryGetEdge later returns that edge.
/// </summary>
private RSReportContPtr extendPtr(RSContentEdge edge){
	RSReportContPtr old = parentNode.getParent().getPtr();
	RSReportContPtr result = old.setPtr( old.getPtr().add(edge));
	return result;
	}

/// <summary>
/// Header cells use the grid's own context, not a row context; beforeRow only goes into the edge.
/// </summary>
public virtual ContentNode getHeaderCell(int col, int beforeRow){
	ContentNode result = new ContentNodeImpl(
		 this.extendPtr( this.mkHeaderEdge(col,beforeRow)), this, 
		 this.getHeaderContent(col), this.data);
	return result;
	}

private RSContent getHeaderContent(int col){
	RSGridHeader header = rs.tryGetNormalHeader();
	Err.errN(header);
	RSContent result = header.getCells().get(col).getContent();
	return result;
	}

private RSContentEdge mkHeaderEdge(int col, int beforeRow){
	RSContentEdge result = EdgeBuilder.mkGridHeaderEdge(
			parentNode.getContentPos(), col,beforeRow);
	return result;
	}

/// <summary>
/// The folio flag is false here and true for page footers, followed by the row index and the
/// last-footer row index. The context is also tagged with the grid's base reference identifier.
/// </summary>
public virtual ContentNode getPageHeaderCell(int col, int beforeRow, int lastFooterBeforeRow){
	DataContext data = this.data.setEnv( this.data.getEnv().setFolioRows(
		 false, beforeRow, lastFooterBeforeRow));
	data = data.setGridIterIdent( rs.getBaseRef().getIdent());
	ContentNode result = new ContentNodeImpl(
		 this.extendPtr( this.mkPageHeaderEdge(col, beforeRow)), this, 
		 this.getPageHeaderContent(col), data);
	return result;
	}

private RSContent getPageHeaderContent(int col){
	RSGridPageHeader ph = rs.tryGetPageHeader();
	Err.errN(ph);
	RSContent result = ph.getHeader().getCells().get(col).getContent();	
	return result;
	}

private RSContentEdge mkPageHeaderEdge(int col, int beforeRow){
	RSContentEdge result = EdgeBuilder.mkGridPageHeaderEdge( 
			parentNode.getContentPos(), col,beforeRow);
	return result;
	}

public virtual ContentNode getFooterCell(int col, int afterRow){
	ContentNode result = new ContentNodeImpl(
		 this.extendPtr( this.mkFooterEdge(col,  afterRow)), this, 
		 this.getFooterContent(col), this.data);
	return result;
	}

private RSContent getFooterContent(int col){
	RSGridHeader footer = rs.tryGetNormalFooter();
	Err.errN(footer);
	RSContent result = footer.getCells().get(col).getContent();
	return result;
	}

private RSContentEdge mkFooterEdge(int col, int afterRow){
	RSContentEdge result = EdgeBuilder.mkGridFooterEdge(parentNode.getContentPos(), col,afterRow);
	return result;
	}

public virtual ContentNode getPageFooterCell(int col, int afterRow, int lastFooterAfterRow){
	DataContext data = this.data.setEnv( this.data.getEnv().setFolioRows(
		 true, afterRow, lastFooterAfterRow));
	data = data.setGridIterIdent( rs.getBaseRef().getIdent());
	ContentNode result = new ContentNodeImpl(
		 this.extendPtr( this.mkPageFooterEdge(col, afterRow)), this, 
		 this.getPageFooterContent(col), data);
	return result;
	}

private RSContent getPageFooterContent(int col){
	RSGridPageHeader ph = rs.tryGetPageFooter();
	Err.errN(ph);
	RSContent result = ph.getHeader().getCells().get(col).getContent();	
	return result;
	}

private RSContentEdge mkPageFooterEdge(int col, int afterRow){
	RSContentEdge result = EdgeBuilder.mkGridPageFooterEdge( 
			parentNode.getContentPos(), col,afterRow);
	return result;
	}

/// <summary>
/// Dispatches on row kind. Page header and footer cells are asked for with 0 as the last-footer
/// row, and any other kind throws SybeliaErr.err(). For example, getCell(2, a detail kind, 5)
/// returns the detail cell in column 2 for row 5.
/// </summary>
public virtual ContentNode getCell(int col, RSIterRow rowKind, int rowIx){
	ContentNode result;
	if( rowKind.isDetail()){
		result = getDetailCell(col, rowIx);
		}
	else if( rowKind.isHeader()){
		result = getHeaderCell(col, rowIx);
		}
	else if( rowKind.isPageHeader()){
		result = getPageHeaderCell(col, rowIx, 0);
		}
	else if( rowKind.isFooter()){
		result = getFooterCell(col, rowIx);
		}
	else if( rowKind.isPageFooter()){
		result = getPageFooterCell(col, rowIx, 0);
		}
	else {
		throw SybeliaErr.err();
		}
	return result;
	}

	

/// <summary>
/// Same dispatch as the overload above, but the row index is read through the edge's accessor for
/// its kind.
/// </summary>
public virtual ContentNode getCell(int col, RSIterEdge row){
	ContentNode result;
	if( row.isDetail()){
		result = getDetailCell(col, row.asDetail());
		}
	else if( row.isHeader()){
		result = getHeaderCell(col, row.asHeader());
		}
	else if( row.isPageHeader()){
		result = getPageHeaderCell(col, row.asPageHeader(), 0);
		}
	else if( row.isFooter()){
		result = getFooterCell(col, row.asFooter());
		}
	else if( row.isPageFooter()){
		result = getPageFooterCell(col, row.asPageFooter(), 0);
		}
	else {
		throw SybeliaErr.err();
		}
	return result;
	}

	

public virtual RNodeVariant asVariant(){
	RNodeVariant result = new RNodeVariantImpl(this);
	return result;
	}

public virtual RNode parent(){
	RNode result = parentNode;
	return result;
	}

public virtual ContentElemNode getParent(){
	ContentElemNode result = parentNode;
	return result;
	}

public virtual bool hasHeader(){
	bool result = rs.tryGetNormalHeader() != null;
	return result;
	}

public virtual bool hasPageHeader(bool beforeFirstRow){
	bool result = this.hasPageHF(rs.tryGetPageHeader(), beforeFirstRow);
	return result;
	}

public virtual bool hasFooter(){
	bool result = rs.tryGetNormalFooter() != null;
	return result;
	}

public virtual bool hasPageFooter(bool afterLastRow){
	bool result = this.hasPageHF(rs.tryGetPageFooter(), afterLastRow);
	return result;
	}

/// <summary>
/// A missing part gives false. For a row at the edge of the data (edgeRow true), the part shows
/// only in show-formulas mode or when it is marked always; between rows, any present part counts.
/// Example: a page header with always false outside formulas mode gives hasPageHeader(true) false
/// and hasPageHeader(false) true.
/// </summary>
private bool hasPageHF(RSGridPageHeader hfOrNull, bool edgeRow){
	bool result;
	if( hfOrNull == null){
		result = false;
		}
	else if( edgeRow){
		result = this.data.isShowFormulasMode() || hfOrNull.getAlways();
		}
	else {
		result = true;
		}
	return result;
	}

/// <summary>
/// Builds one GridCellNode per column, 0 to getNumCols()-1, each pairing the schema cell, its
/// content node and a column/row edge.
/// </summary>
public virtual GridCellNode[] getHeaderRow(int rowIx){
	int nc = getNumCols();
	GridCellNode[] result = new GridCellNode[nc];
	for( int col = 0; col < nc; col++){
		result[ col] = this.getHeader( col, rowIx);
		}
	return result;
	}

private GridCellNode getHeader(int colIx, int beforeRow){
	RSGridHeader h = rs.tryGetNormalHeader();
	Err.errN(h);
	// The edge stored in the cell node comes from EdgeBuilder.mkHeaderEdge, which takes no content
	// position. The content pointer's edge comes from mkGridHeaderEdge, which does.
	GridCellNode result = new GridCellNodeImpl(h.getCells().get(colIx), 
			getHeaderCell(colIx, beforeRow), 
			EdgeBuilder.mkHeaderEdge(colIx, beforeRow), this);
	return result;
	}

public virtual GridCellNode[] getPageHeaderRow(int beforeRow, int lastFooterBeforeRow){
	int nc = getNumCols();
	GridCellNode[] result = new GridCellNode[nc];
	for( int col = 0; col < nc; col++){
		result[ col] = this.getPageHeader( col, beforeRow, lastFooterBeforeRow);
		}
	return result;
	}

private GridCellNode getPageHeader(int colIx, int beforeRow, int lastFooterBeforeRow){
	RSGridPageHeader h = rs.tryGetPageHeader();
	Err.errN(h);
	GridCellNode result = new GridCellNodeImpl(h.getHeader().getCells().get(colIx), 
			getPageHeaderCell(colIx, beforeRow, lastFooterBeforeRow), 
			EdgeBuilder.mkPageHeaderEdge(colIx, beforeRow), this);
	return result;
	}

public virtual GridCellNode[] getDetailRow(int rowIx){
	int nc = getNumCols();
	GridCellNode[] result = new GridCellNode[nc];
	for( int col = 0; col < nc; col++){
		result[ col] = this.getDetail( col, rowIx);
		}
	return result;
	}

private GridCellNode getDetail(int colIx, int beforeRow){
	// Detail cells take the column's detail definition as their schema cell; there is no optional
	// part to look up.
	GridCellNode result = new GridCellNodeImpl(this.getRS().getColumns().get(colIx).getDetail(), 
			getDetailCell(colIx, beforeRow), 
			EdgeBuilder.mkDetailEdge(colIx, beforeRow), this);
	return result;
	}

public virtual GridCellNode[] getFooterRow(int rowIx){
	int nc = getNumCols();
	GridCellNode[] result = new GridCellNode[nc];
	for( int col = 0; col < nc; col++){
		result[ col] = this.getFooter( col, rowIx);
		}
	return result;
	}

private GridCellNode getFooter(int colIx, int beforeRow){
	RSGridHeader h = rs.tryGetNormalFooter();
	Err.errN(h);
	GridCellNode result = new GridCellNodeImpl(h.getCells().get(colIx), 
			getFooterCell(colIx, beforeRow), 
			EdgeBuilder.mkFooterEdge(colIx, beforeRow), this);
	return result;
	}

public virtual GridCellNode[] getPageFooterRow(int afterRow, int lastFooterAfterRow){
	int nc = getNumCols();
	GridCellNode[] result = new GridCellNode[nc];
	for( int col = 0; col < nc; col++){
		result[ col] = this.getPageFooter( col, afterRow, lastFooterAfterRow);
		}
	return result;
	}

private GridCellNode getPageFooter(
		int colIx, int afterRow, int lastFooterAfterRow){
	RSGridPageHeader h = rs.tryGetPageFooter();
	Err.errN(h);
	GridCellNode result = new GridCellNodeImpl(h.getHeader().getCells().get(colIx), 
			getPageFooterCell(colIx, afterRow, lastFooterAfterRow), 
			EdgeBuilder.mkPageFooterEdge(colIx, afterRow), this);
	return result;
	}

/// <summary>
/// Hidden checks and expression values use the grid's own context, not a row's.
/// </summary>
public virtual bool isHidden(RSContentModifierArray modifiers, ExprValues selValues){
	bool result = data.haveHiddenEfect(modifiers, selValues);
	return result;
	}

public virtual ExprValues getExprValues(RSContentModifierArray modifiers){
	ExprValues result = data.getExprValues(modifiers);
	return result;
	}

/// <summary>
/// Horizontal border lines of the normal header; the page variants read them from the wrapped
/// header of the page part.
/// </summary>
public virtual RSBorderLines getHeaderHBorders(){
	RSGridHeader h = rs.tryGetNormalHeader();
	Err.errN(h);
	RSBorderLines result = h.getHorizBorders();
	return result;
	}

public virtual RSBorderLines getFooterHBorders(){
	RSGridHeader h = rs.tryGetNormalFooter();
	Err.errN(h);
	RSBorderLines result = h.getHorizBorders();
	return result;
	}

public virtual RSBorderLines getPageHeaderHBorders(){
	RSGridPageHeader h = rs.tryGetPageHeader();
	Err.errN(h);
	RSBorderLines result = h.getHeader().getHorizBorders();
	return result;
	}

public virtual RSBorderLines getPageFooterHBorders(){
	RSGridPageHeader h = rs.tryGetPageFooter();
	Err.errN(h);
	RSBorderLines result = h.getHeader().getHorizBorders();
	return result;
	}
}
}
