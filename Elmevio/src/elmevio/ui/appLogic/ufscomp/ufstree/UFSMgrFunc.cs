/*
 * Wires the models that feed the UFS tree component. ODDL, logic, retrieving and hierarchy-support
 * models are combined by UFSFullViewFilter into a UFSFullView. That view, the options,
 * expanded-node and language models are combined by TreeViewNodesFilter into TreeViewNodes.
 * getTreeModel then joins those nodes with the selection and options into a MultiSelTreeView,
 * dropping selected pointers that no longer resolve. Each filter reads its inputs by array index,
 * so the order of the model arrays and the index casts in the filters must stay in step.
 */
using any = System.Object;
namespace elmevio.ui.appLogic.ufscomp.ufstree {

using ocean.common;
using ocean.models;
using elmevio.logic.intf.appliers;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.ufscomp.types;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.compLib.types;
using elmevio.ui.lang;
using MultiSelTreeView = elmevio.ui.compLib.types.MultiSelTreeView;
using TreeNodePtr = elmevio.ui.compLib.types.TreeNodePtr;
using TreeNodesPtr = elmevio.ui.compLib.types.TreeNodesPtr;
using TreeViewNodes = elmevio.ui.compLib.types.TreeViewNodes;


public class UFSMgrFunc {
  
  /// <summary>
  /// Returns a cached model of TreeViewNodes. Its first input is the cached full-view model built
  /// from the ODDL, logic, retrieving and hierarchy-support models, and the dictionary is fixed for
  /// the life of the filter.
  /// </summary>
  public static Model createTreeViewNodesModel(
                                         Model oddlM, Model logicM, Model expandedM, Model optionsM, Model retrievingM
                                       , Model hierarchySupportM, Dictionary dictionary, Model langM) {
    Model ufsFullViewM = createUFSFullViewM(oddlM, logicM, retrievingM, hierarchySupportM);
    MultiFilter fnc = new TreeViewNodesFilter(dictionary);
    // Array order gives index 0 view, 1 options and 2 expanded nodes, as TreeViewNodesFilter reads
    // them.
    Model rv = new CachedModel(new MultiFilterModel(new Model[]{ufsFullViewM, optionsM, expandedM, langM}, fnc), Comparators.getEqualsComparator());
    return rv;
  }  
  
  private static Model createUFSFullViewM(Model oddlM, Model logicM, Model retrievingM, Model hierarchySupportM) {
    EqualsComparator myLogicCmp = createMyLogicCmp();
    MultiFilter fnc = new UFSFullViewFilter();
    Model logicM_ = new CachedModel(logicM, myLogicCmp);
    // The logic model is wrapped in a CachedModel that uses LogicComparator, so two logic values
    // are judged only on their UFS, entity stack and parameters. Index 1 must stay the logic model
    // because UFSFullViewFilter casts os[1] to ExtLogic.
    Model mm =  new MultiFilterModel(new Model[]{oddlM, logicM_, retrievingM, hierarchySupportM}, fnc) ;
    Model rv = new CachedModel(mm, Comparators.getReferenceComparator());
    return rv;
  }

  private static EqualsComparator createMyLogicCmp() {
    EqualsComparator rv = new LogicComparator();
    return rv;
  }

  /// <summary>
  /// With no logic present, empty value parameters are used instead of failing.
  /// </summary>
  private static RSQueryValueParams getValueParams(LogicOption lo) {
    Logic logic = tryAsLogic(lo);
    if(logic != null) {
      return getValueParams(logic);
    }
    return RSQueryValueParams.EMPTY;
  }

  private static RSQueryValueParams getValueParams(Logic logic) {
    RSQueryValueParams rv = logic.getRs().getValueParams();
    return rv;
  }

  private static RSEntityParams getEntityParams(LogicOption lo) {
    Logic logic = tryAsLogic(lo);
    if(logic != null) {
      return getEntityParams(logic);
    }
    return RSEntityParams.EMPTY;
  }

  private static RSEntityParams getEntityParams(Logic logic) {
    RSEntityParams rv = logic.getRs().getEntityParams();
    return rv;
  }

  /// <summary>
  /// With no logic present, an entity stack built on an empty environment stack is used.
  /// </summary>
  private static EntityStack getEntityStack(LogicOption lo) {
    Logic logic = tryAsLogic(lo);
    if(logic != null) {
      return logic.getEntityStack();
    }
    return EntityStack.create(EnvStack.EMPTY);
  }

  /// <summary>
  /// Maps a LogicOption to its Logic: None gives null and Logic gives the logic. Any other kind
  /// throws, and so do every caller and LogicComparator.
  /// </summary>
  private static Logic tryAsLogic(LogicOption lo) {
    if(lo.isNone())
      return null;
    if(lo.isLogic())
      return lo.asLogic();
    throw Err.errM(lo);
  }

  public static Model getTreeModel(Model treeViewNodesM, Model selM, Model optionsM) {
    MultiFilter fnc = new TreeModelFilter();
    return new MultiFilterModel(new Model[]{treeViewNodesM, selM, optionsM}, fnc);
  }

  public class TreeViewNodesFilter : MultiFilter {
    public TreeViewNodesFilter(elmevio.ui.lang.Dictionary dictionary) {
      this.dictionary = dictionary;
    }

    public readonly elmevio.ui.lang.Dictionary dictionary;

    /// <summary>
    /// Each of the view, options and expanded nodes must be non-null, or the filter throws before
    /// building nodes.
    /// </summary>
    public virtual any filter(any[] os) {
      UFSFullView ufsFullView = (UFSFullView)os[0];
      UFSCompOptions options = (UFSCompOptions)os[1];
      ExpandedNodes expandedNodes = (ExpandedNodes)os[2];
      if(ufsFullView == null || options == null || expandedNodes == null)
        throw Err.err();
      return UFSFunc.getTreeViewNodes(ufsFullView, options, expandedNodes, this.dictionary);
    }
  }

  public class TreeModelFilter : MultiFilter {
    public virtual any filter(any[] os) {
      TreeViewNodes nodes = (TreeViewNodes)os[0];
      MultiSelection selected = (MultiSelection)os[1];
      UFSCompOptions options = (UFSCompOptions)os[2];
      Err.errN(options);
      if(nodes == null || selected == null)
        throw Err.err();
      // The selection is rebuilt against the freshly computed nodes, so the tree view never
      // receives pointers it cannot find. For a selection [a, b, c] where b is no longer found,
      // the view gets [a, c] and keeps their order.
      selected = this.getSelected(selected, nodes);
      return MultiSelTreeView.create(selected.getNodes(), nodes, new OptionsHelper(options).isTreeEditable());
    }

    private MultiSelection getSelected(MultiSelection selected, TreeViewNodes nodes) {
      TreeNodesPtr nodesPtr = selected.getNodes();
      TreeNodesPtr newNodesPtr = TreeNodesPtr.EMPTY;
      for (int i = 0, sz = nodesPtr.size(); i < sz; ++i) {
        TreeNodePtr ptr = this.tryRepair(nodesPtr.get(i), nodes);
        if(ptr != null)
          newNodesPtr = newNodesPtr.add(ptr);
      }
      return MultiSelection.create(newNodesPtr);
    }

    /// <summary>
    /// The pointer itself is kept unchanged when found; nothing is remapped, only dropped.
    /// </summary>
    private TreeNodePtr tryRepair(TreeNodePtr ptr, TreeViewNodes nodes) {
      return TreeViewHelper.tryFindTreeNode(nodes, ptr) == null ? null : ptr;
    }
  }

  public class UFSFullViewFilter : MultiFilter {
    public virtual any filter(any[] os) {
      // os[1] is the logic value, os[0] the ODDL value, and os[2] and os[3] the boxed flags, which
      // are unboxed with booleanValue only after the null check.
      ExtLogic ext = (ExtLogic)os[1]; // my logic
      ODDLValue oddl = (ODDLValue)os[0];
      java.lang.Boolean retrieving = (java.lang.Boolean)os[2];
      java.lang.Boolean hierarchySupport = (java.lang.Boolean)os[3];
      if(ext == null || oddl == null || retrieving == null || hierarchySupport == null)
        throw Err.err();
      LogicOption logicOption = ext.getLogicOption();
      EntityStack stack = UFSMgrFunc.getEntityStack(logicOption);
      RSEntityParams @params = UFSMgrFunc.getEntityParams(logicOption);
      RSQueryValueParams vParams = UFSMgrFunc.getValueParams(logicOption);
      return UFSFunc.getUFSFullView(oddl, ext.getUfs(), stack, @params, vParams
                                   , retrieving.booleanValue(), hierarchySupport.booleanValue());
    }
  }

  /// <summary>
  /// Two ExtLogic values match when their UFS match and either both carry no logic, or both carry
  /// logic whose entity stacks, entity parameters and value parameters are all equal. One side with
  /// logic and one without never matches. Both arguments are cast to ExtLogic, so any other type
  /// throws.
  /// </summary>
  public class LogicComparator : EqualsComparator {
    public virtual bool compare(any o1, any o2) {
      ExtLogic log1 = (ExtLogic)o1;
      ExtLogic log2 = (ExtLogic)o2;
      if(!log1.getUfs().eq(log2.getUfs()))
        return false;
      Logic logic1 = UFSMgrFunc.tryAsLogic(log1.getLogicOption());
      Logic logic2 = UFSMgrFunc.tryAsLogic(log2.getLogicOption());
      if(logic1 == null && logic2 == null)
        return true;
      if(logic1 == null || logic2 == null)
        return false;
      return logic1.getEntityStack().eq(logic2.getEntityStack()) 
          && UFSMgrFunc.getEntityParams(logic1).eq(UFSMgrFunc.getEntityParams(logic2))
          && UFSMgrFunc.getValueParams (logic1).eq(UFSMgrFunc.getValueParams (logic2))
      ;
    }
  }
}
}
