/*
 * Represents a page break element as a leaf node holding only its parent element and a data
 * context. It has no content of its own and answers only parent, variant and hidden queries.
 */
using ocean.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.sybelia.rdom.intf;
using static elmevio.sybelia.rdom.intf.RDOM;
namespace elmevio.sybelia.rdom.impl{
public class PageBrNodeImpl : PageBrNode{
    private readonly DataContext data; // non null

    private readonly ContentElemNodeImpl parentNode; // parent

public PageBrNodeImpl(ContentElemNodeImpl parent, DataContext data){
	parentNode = parent;
	this.data = data;
	}

public virtual RNode parent(){
	RNode result = parentNode;
	return result;
	}

public virtual ContentElemNode getParent(){
	ContentElemNode result = parentNode;
	return result;
	}

public virtual RNodeVariant asVariant(){
	RNodeVariant result = new RNodeVariantImpl(this);
	return result;
	}

/// <summary>
/// Whether the break is hidden is decided by the data context from the given modifiers and
/// selection values.
/// </summary>
public virtual bool isHidden(RSContentModifierArray modifiers, ExprValues selValues){
	bool result = data.haveHiddenEfect(modifiers, selValues);
	return result;
	}
}
}
