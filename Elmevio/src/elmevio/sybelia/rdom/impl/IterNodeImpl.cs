/*
 * Exposes an iteration content element whose single content block repeats once per entry of the
 * data array named by its base reference. getIter builds a ContentNodeImpl over that same content
 * for each edge. Detail edges get that row's data context, while header, footer, page header and
 * page footer edges get the iteration's own context. Pointers extend the parent content node's
 * pointer with an edge made from the parent's content position.
 */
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
public class IterNodeImpl : IterNode{

    private readonly ContentElemNodeImpl parentNode; // non null
    private readonly RSIter rs; // non null

    // corresponding to rs.getBaseRef()
    private readonly DataContext data; // non null
    /// <summary>
    /// Row contexts from the array named by the base reference, resolved once at construction; its
    /// size is the iteration count.
    /// </summary>
    private readonly DataContextArray dataArr; // non null


public IterNodeImpl(ContentElemNodeImpl parent, RSIter rs, DataContext data){
	parentNode = parent;
	this.rs = rs;
	this.data = data;
	
	dataArr = data.getArray( rs.getBaseRef().getIdent());
	}

public virtual RSIter getRS(){
	RSIter result = rs;
	return result;
	}

public virtual int getNumIters(){
	int result = dataArr.size();
	return result;
	}

/// <summary>
/// Every edge uses the same rs.getContent(); only the pointer and the data context differ between
/// repetitions.
/// </summary>
public virtual ContentNode getIter(RSIterEdge edge){
	ContentNode result = new ContentNodeImpl(this.extendPtr(edge), this, 
		 this.rs.getContent(), this.getData(edge));
	return result;
	}

/// <summary>
/// A detail edge with index 2 gets dataArr.get(2). Every other header or footer kind shares this
/// node's context, and an unknown kind throws Err.errM(edge).
/// </summary>
private DataContext getData(RSIterEdge edge){
	DataContext result;
	if( edge.isDetail()){
		result = dataArr.get( edge.asDetail());
		}
	else if( edge.isHeader() || edge.isFooter() ||edge.isPageHeader() ||edge.isPageFooter()){
		result = this.data;
		}
	else {
		throw Err.errM(edge);
		}
	return result;
	}

/// <summary>
/// Appends the iteration edge to the pointer of the content node holding the parent element.
/// </summary>
private RSReportContPtr extendPtr(RSIterEdge edge){
	RSReportContPtr old = parentNode.getParent().getPtr();
	RSReportContPtr result = old.setPtr( old.getPtr().add(this.mkEdge(edge)));
	return result;
	}

private RSContentEdge mkEdge(RSIterEdge edge){
	RSContentEdge result = EdgeBuilder.mkIterEdge(parentNode.getContentPos(), edge);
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
	bool result = rs.getHeaders().getNormal().tryGetHeader() != null;
	return result;
	}

public virtual bool hasPageHeader(){
	bool result = rs.getHeaders().getPage().tryGetHeader() != null;
	return result;
	}

public virtual bool hasFooter(){
	bool result = rs.getHeaders().getNormal().tryGetFooter() != null;
	return result;
	}

public virtual bool hasPageFooter(){
	bool result = rs.getHeaders().getPage().tryGetFooter() != null;
	return result;
	}

/// <summary>
/// Reads the always flag of the page header after passing it through Err.errN; hasPageHeader tells
/// whether one exists.
/// </summary>
public virtual bool isPageHeaderAlways(){
	RSPageHeader header = rs.getHeaders().getPage().tryGetHeader();
	Err.errN(header);
	bool result = header.getAlways();
	return result;
	}

public virtual bool isPageFooterAlways(){
	RSPageHeader footer = rs.getHeaders().getPage().tryGetFooter();
	Err.errN(footer);
	bool result = footer.getAlways();
	return result;
	}

/// <summary>
/// Uses the iteration's own context rather than a row context.
/// </summary>
public virtual bool isHidden(RSContentModifierArray modifiers, ExprValues selValues){
	bool result = data.haveHiddenEfect(modifiers, selValues);
	return result;
	}

public virtual ExprValues getExprValues(RSContentModifierArray modifiers){
	ExprValues result = data.getExprValues(modifiers);
	return result;
	}
	

}
}
