/*
 * Wraps one schema content block (RSContent) as a report-tree node, pairing it with the pointer
 * that locates it, its parent node and the data context its expressions are evaluated in. Element
 * nodes are built on demand from the content's element list; each gets this node and the same data
 * context. The index equal to size() yields a synthetic empty paragraph built from defaults.
 * Background colour and condition values are worked out by the data context.
 */
using java.lang;
using ocean.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.rdom.intf;
using static elmevio.sybelia.rdom.intf.RDOM;
namespace elmevio.sybelia.rdom.impl{
public class ContentNodeImpl : ContentNode{

    private readonly RSReportContPtr ptr; // non null

    private readonly RNode parentNode; // parent, non null
    private readonly RSContent rs; // non null

    private readonly DataContext data; // non null

    /// <summary>
    /// Built once for the type from the default font, margin, border, alignment, direction, spacing
    /// and indent, and shared by every empty element node.
    /// </summary>
    private static readonly RSContentElem EMPTY_CONTENT_ELEM = getEmptyContentElem();

public ContentNodeImpl(RSReportContPtr ptr, RNode parent, RSContent rs, DataContext data){
	this.ptr = ptr;
	parentNode = parent;
	this.rs = rs;
	this.data = data;
	}
		    
public virtual RSContent getRS(){
	RSContent result = rs;
	return result;
	}

public virtual int size(){
	int result = rs.getElems().size();
	return result;
	}

/// <summary>
/// Accepted indexes run from 0 to size() inclusive. The extra slot at size() gives the empty
/// paragraph: with 3 elements, getElem(3) is the empty node and 0 to 2 wrap real elements.
/// </summary>
public virtual ContentElemNode getElem(int ix){
	ContentElemNode result;
	if( ix == rs.getElems().size()){
		result = getEmptyContentNode();
		}
	else {
		result = new ContentElemNodeImpl(ix, this, rs.getElems().get(ix), data, false);
		}
	return result;
	}

public virtual RSReportContPtr getPtr(){
	RSReportContPtr result = ptr;
	return result;
	}

/// <summary>
/// The last edge of the content pointer is the step from the parent into this content; null when
/// the pointer has no edges.
/// </summary>
public virtual RSContentEdge tryGetEdge(){
	RSContentPtr p = ptr.getPtr();
	RSContentEdge result = p.size( )==0 ? null : p.get(p.size() - 1);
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

public virtual ContentElemNode getEmptyContentNode(){
	// The empty node takes index size(), one past the last real element, and the true flag marks
	// it apart from real elements.
	ContentElemNode result = new ContentElemNodeImpl(size(), this, EMPTY_CONTENT_ELEM, data, true);
	return result;
	}

private static RSContentElem getEmptyContentElem(){
	RSFont font = DefaultsSybelia.getDefaultRSFont();
	RSMargin margin = DefaultsSybelia.getDefaultMargin();
	RSParBorder border = DefaultsSybelia.getDefaultParBorder();
	RSTextAlign textAlign = DefaultsSybelia.getDefaultTextAlign();
	RSDirection direction = DefaultsSybelia.getDefaultTextDirection();
	RSLineSpacing lineSpacing = DefaultsSybelia.getDefaultLineSpacing();
	RSTextIndent indent = DefaultsSybelia.getDefaultTextIndent();
	RSContentElem result = RSContentElem.createPar(
			 RSPar.create( font, new RSHTabPosArray(), margin, 
				border, textAlign, direction, lineSpacing, indent,
				 new RSParElems(), 
				 DefaultsSybelia.getDefaultAddBorderThickness()));
	return result;
	}

/// <summary>
/// Modifiers and values come from the selection, and the data context picks the colour, so the
/// result may be null.
/// </summary>
public virtual Color tryGetBgColor(ContentSelAccessor sel){
	RSContentModifierArray modifiers = sel.getParentModifiers();
	ExprValues values = sel.getSelValues();
	Color result = data.tryFormatBgColor( modifiers, values);
	return result;
	}

/// <summary>
/// The expression is formatted as plain text with no break symbol before its value is read as a
/// string.
/// </summary>
public virtual string getConditionValue(Expr expr){
	string result = data.getValue(
		 FormatExpr.create(expr, Formatting.create(
			 ExprFormat.create(
			 	ExprFormatKind.createPlain(), 
				 BreakSymbolFormat.createNone())))
		);
	return result;
	}
}
}
