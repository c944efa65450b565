/*
 * Builds report-tree nodes from schema elements and a data context. ContentElemNodeImpl picks the
 * node type from the schema element's kind, builds exactly one child node and passes itself in as
 * that node's parent. Its type tests and conversions then inspect the built node. ChartNodeImpl
 * evaluates its data once, when it is built, and keeps the data context for later hidden checks.
 */
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.data;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.rdom.intf;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
using static elmevio.sybelia.rdom.intf.RDOM;

namespace elmevio.sybelia.rdom.impl {
  public class ChartNodeImpl: ChartNode {
    public ChartNodeImpl(ContentElemNodeImpl parent, RSChart chart, DataContext data) {
      this.parentNode = parent;
      this.dataContext = data;
      // The chart is evaluated once here, capped by the chart's own limit, and getData returns
      // this stored result without evaluating it again.
      this.data = data.evaluateChart(chart, chart.getLimit());
      this.rs = chart;
    }

    public RNode parent() {
      return parentNode;
    }

    public ContentElemNode getParent() {
      return parentNode;
    }

    public RNodeVariant asVariant() {
      return new RNodeVariantImpl(this);
    }

    public bool isHidden(RSContentModifierArray currentChartModifiers, elmevio.sybelia.data.types.ExprValues selValues) {
      // Uses the same data context the chart was evaluated in, with the modifiers and selection
      // values supplied by the caller.
      return dataContext.haveHiddenEfect(currentChartModifiers, selValues);        
    }

    public RSChart getRS() {
      return rs;
    }

    public ChartDataOpt getData() {
      return data;
    }

    readonly ContentElemNodeImpl parentNode;
    readonly DataContext dataContext;
    readonly ChartDataOpt data;
    readonly RSChart rs;
  }
}

namespace elmevio.sybelia.rdom.impl {
  public class ContentElemNodeImpl: ContentElemNode {
    public ContentElemNodeImpl(int pos, ContentNodeImpl parent, RSContentElem rs, DataContext data, bool emptyContentPar) {
      this.pos = pos;
      this.parentNode = parent;
      this.rs = rs;
      // The first matching kind wins; emptyContentPar matters only for paragraphs, and an element
      // of any other kind raises an error that carries the element.
      if (rs.isPar()) {
        this.node = new ParNodeImpl(this, rs.asPar(), data, emptyContentPar);
      } else if (rs.isTable()) {
        this.node = new TableNodeImpl(this, rs.asTable(), data);
      } else if (rs.isGrid()) {
        this.node = new GridNodeImpl(this, rs.asGrid(), data);
      } else if (rs.isIter()) {
        this.node = new IterNodeImpl(this, rs.asIter(), data);
      } else if (rs.isPageBr()) {
        this.node = new PageBrNodeImpl(this, data);
      } else if (rs.isChart()) {
        this.node = new ChartNodeImpl(this, rs.asChart(), data);
      } else {
        throw Err.errM(rs);
      }
    }

    public RSContentElem getRS() {
      return rs;
    }

    public RNode getChildNode() {
      return node;
    }

    public bool isTable() {
      // The tests check the constructed node rather than the schema element; the asX casts below
      // throw InvalidCastException when called for the wrong kind.
      return node is TableNode;
    }

    public bool isPar() {
      return node is ParNode;
    }

    public bool isIter() {
      return node is IterNode;
    }

    public bool isGrid() {
      return node is GridNode;
    }

    public bool isPageBr() {
      return node is PageBrNode;
    }

    public bool isChart() {
      return node is ChartNode;
    }

    public ParNode asPar() {
      return (ParNode)node;
    }

    public TableNode asTable() {
      return (TableNode)node;
    }

    public GridNode asGrid() {
      return (GridNode)node;
    }

    public IterNode asIter() {
      return (IterNode)node;
    }

    public PageBrNode asPageBr() {
      return (PageBrNode)node;
    }

    public ChartNode asChart() {
      return (ChartNode)node;
    }

    public ContentNode getParent() {
      return parentNode;
    }

    public int getContentPos() {
      return pos;
    }

    public RSContentElemPtr getPtr() {
      // The pointer is the parent content's pointer extended by this element's position, so
      // pointers chain back through each enclosing content node.
      return RSContentElemPtr.create(parentNode.getPtr(), pos);
    }

    public RNodeVariant asVariant() {
      return new RNodeVariantImpl(this);
    }

    public RNode parent() {
      return parentNode;
    }

    private readonly int pos;
    private readonly ContentNodeImpl parentNode;
    private readonly RSContentElem rs;
    private readonly RNode node;
  }
}
