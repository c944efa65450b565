/*
 * Reads and rewrites the sort order and filter of the data iteration behind the grid, iterator or
 * chart that a selection belongs to. It also builds the expression environments an editor needs to
 * write expressions at a selection or drop place. Most entry points resolve the selection to a
 * content-element pointer through SelHelper.tryGetGridSuperElemPtr. They then fetch the element
 * through the pointer's content and position. Changes are made by rebuilding values from the
 * inside out: sort order or filter into the for-expression, into the query, into the IterRef, into
 * the element, into the content, and finally into the report, which is returned in an empty
 * manipulation result. Lookups give None options or null when no usable base reference exists, and
 * unexpected element or expression kinds raise ManipErrors.
 */
namespace elmevio.manip.impl.complex.text
{
   using System;
   using elmevio.manip.impl.common;
   using elmevio.odl.intf.types.erschema;
   using elmevio.manip.impl.common.helpers;
   using elmevio.reportschema.document;
   using elmevio.ufn.intf.types;
   using elmevio.odl.intf.types.query;
   using elmevio.manip.impl.types;
   using elmevio.manip.impl.err;
   using elmevio.manip.intf.types;
   using elmevio.manip.impl.data;
   using elmevio.manip.impl.structmanip;
   using elmevio.manip.impl.expr;
   using elmevio.reportschema;
   using elmevio.reportschema.selAndPtrs;
   using elmevio.manip.impl.helpers;
   using elmevio.odl;
   using elmevio.odl.helpers;
   
   /// <summary>
   /// Holds no state: every member is static and works only on the arguments it is given, so calls
   /// can be made in any order.
   /// </summary>
   public class BaseRefFunctions
   {
      /// <summary>
      /// Resolution depends on the selection alone and passes true to tryGetGridSuperElemPtr;
      /// tryGetCurrentGridEnv makes the same call with false.
      /// </summary>
      private static RSContentElemPtr tryGetBaseRefElem(ReportSchema report, RSSel sel)
      {
         return SelHelper.tryGetGridSuperElemPtr(sel, true);
      }
      
      public static RSContentElemPtr tryGetBaseRefElemPtr(ReportSchema report, RSSel sel)
      {
         return tryGetBaseRefElem(report, sel);
      }
      
      /// <summary>
      /// A selection with no grid or iterator raises wrongData here, whereas getBaseRefOrderExpr
      /// returns a None option for the same case.
      /// </summary>
      public static NewManipResult changeBaseRefSortOrder(ERSchema schema, ReportSchema report , RSSel sel, SortOrder order, UFNames ufn)
      {
         RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
         if (ptr == null)
         {
            throw ManipErrors.wrongData();
         }
         
         return changeSortOrder(schema, report, ptr, order, ufn);
      }
      
      /// <summary>
      /// The parser's environment comes from the element's own data context, given as both
      /// environment arguments. The report's extracted expressions are shared by the parser and the
      /// id rewriting in setSortOrderToIterRef. Only grids and iterators are handled; a chart,
      /// although accepted by the filter path, raises internalError here.
      /// </summary>
      private static NewManipResult changeSortOrder(ERSchema schema, ReportSchema report, RSContentElemPtr ptr, SortOrder order, UFNames ufn)
      {
         RSContent content = ReportManip.getContent(report, ptr.getContent());
         RSContentElem elem = content.getElems().get(ptr.getPos());
         DataContext dataContext = DataContextUtil.getElemDataContext(report, elem, ptr.getContent());
         DataEnv env = DataContextUtil.createInitialEnv(schema, dataContext);
         
         NewExprDict exprs = ExpressionExtractor.extract(report, schema);
         ExprParser parser = new ExprParser(schema, env, env, ufn, "", exprs);
         if (elem.isGrid())
         {
            // The rebuilt grid replaces the old element at the same position, so the element's
            // place in the content does not change.
            content = ReportManip.putContentElem(content, ptr.getPos(), RSContentElem.createGrid(setOrderExprToGrid(elem.asGrid(), order, parser, exprs)));
         }
         else if (elem.isIter())
         {
            content = ReportManip.putContentElem(content, ptr.getPos(), RSContentElem.createIter(setOrderExprToIter(elem.asIter(), order, parser, exprs)));
         }
         else
         {
            throw ManipErrors.internalError();
         }
         return ResultHelper.createEmpty(ReportManip.changeRSContent(report, ptr.getContent(), content));
      }
      
      /// <summary>
      /// Only the grid's base reference changes; the rest of the grid is kept from the element read
      /// in changeSortOrder.
      /// </summary>
      private static RSGrid setOrderExprToGrid(RSGrid grid, SortOrder order, ExprParser parser, NewExprDict exprs)
      {
         IterRef bIter = grid.getBaseRef();
         bIter = setSortOrderToIterRef(order, bIter, parser, exprs);
         grid = grid.setBaseRef(bIter);
         return grid;
      }
      
      /// <summary>
      /// Builds a whole new sort order rather than editing the stored one, so any earlier entries
      /// are discarded. Each requested entry is reparsed from its text. It is kept only if the
      /// parse yields an expression with an id that, after changeExprId, is global. For example,
      /// for three entries whose second text parses to something without an id, the result holds
      /// entries one and three, in that order.
      /// </summary>
      private static IterRef setSortOrderToIterRef(SortOrder order, IterRef bIter, ExprParser parser, NewExprDict exprs)
      {
         RSQueryBaseRef q = bIter.getQuery();
         OrderedForExpr forExpr = q.getExpr();
         SortOrder newOrder = SortOrder.EMPTY;
         for (int i = 0; i < order.size(); i++)
         {
            String text = order.get(i).getExpr().getText();
            FormatExpr fExpr = parser.parse(text);
            // Entries that fail either check are skipped silently, with no error raised.
            if (! fExpr.getExpr().isExprWithId())
            {
               continue;
            }
            // The id is mapped through the report's extracted expressions before its kind is
            // inspected, so the global check applies to the mapped expression.
            fExpr = ExprHelper.changeExprId(fExpr, exprs);
            ExprKind exprKind = fExpr.getExpr().asExprWithId().getExpr();
            if (! exprKind.isGlobal())
            {
               continue;
            }
            // The entry keeps its other settings; only its expression is swapped for the global's
            // expression, and add appends, preserving the input order.
            newOrder = newOrder.add(order.get(i).setExpr(exprKind.asGlobal().getExpr()));
         }
         // When no entry survives, the sort order becomes EMPTY, which clears sorting on the base
         // reference. The iteration part of the for-expression is left as it was.
         forExpr = forExpr.setSortOrder(newOrder);
         q = q.setExpr(forExpr);
         bIter = bIter.setQuery(q);
         return bIter;
      }
      
      /// <summary>
      /// Same rewrite as setOrderExprToGrid, applied to an iterator's base reference.
      /// </summary>
      private static RSIter setOrderExprToIter(RSIter iter, SortOrder order, ExprParser parser, NewExprDict exprs)
      {
         IterRef bIter = iter.getBaseRef();
         bIter = setSortOrderToIterRef(order, bIter, parser, exprs);
         iter = iter.setBaseRef(bIter);
         return iter;
      }
      
      /// <summary>
      /// Uses the context pointer, which also requires a usable for-expression; an error
      /// for-expression therefore ends in wrongData just like a missing element.
      /// </summary>
      public static NewManipResult changeBaseRefFilterExpr(ReportSchema report, RSSel sel, ValueExpr filter)
      {
         RSContentElemPtr elemPtr = tryGetBaseRefContextPtr(report, sel);
         if (elemPtr == null)
         {
            throw ManipErrors.wrongData();
         }
         return changeFilter(report, elemPtr, filter);
      }
      
      /// <summary>
      /// Works for grids, iterators and charts, since both getElemIterRef and setIterRefToElem
      /// accept all three. The element is written back even when the filter leaves the reference
      /// unchanged.
      /// </summary>
      private static NewManipResult changeFilter(ReportSchema report, RSContentElemPtr ptr, ValueExpr filter)
      {
         RSContent content = ReportManip.getContent(report, ptr.getContent());
         RSContentElem elem = content.getElems().get(ptr.getPos());
         IterRef filterRef = getElemIterRef(elem);
         
         filterRef = setFilterToIterRef(filter, filterRef);
         elem = setIterRefToElem(elem, filterRef);
         content = ReportManip.putContentElem(content, ptr.getPos(), elem);
         
         return ResultHelper.createEmpty(ReportManip.changeRSContent(report, ptr.getContent(), content));
      }
      
      /// <summary>
      /// A null filter returns the reference untouched, so passing null keeps the existing filter
      /// rather than removing it.
      /// </summary>
      private static IterRef setFilterToIterRef(ValueExpr filter, IterRef @ref)
      {
         IterRef ret = null;
         if (filter == null)
         {
            ret = @ref;
         }
         else
         {
            ret = setFilter(@ref, filter);
         }
         return ret;
      }
      
      /// <summary>
      /// Replaces only the iteration part of the ordered for-expression; the sort order stored
      /// beside it is carried over.
      /// </summary>
      private static IterRef setFilter(IterRef @ref, ValueExpr filter)
      {
         RSQueryBaseRef q = @ref.getQuery();
         OrderedForExpr oForExpr = q.getExpr();
         ForExpr forExpr = oForExpr.getIter();
         forExpr = setFilter(forExpr, filter);
         oForExpr = oForExpr.setIter(forExpr);
         q = q.setExpr(oForExpr);
         return @ref.setQuery(q);
      }
      
      /// <summary>
      /// Entity iterations store the filter wrapped with an empty text, while group-by and
      /// iterator-group iterations take the raw ValueExpr. Joins raise notYetImplemented. An error
      /// iteration lands in inconsistentSchema, but callers reach here only after
      /// tryGetBaseRefContextPtr has ruled that kind out.
      /// </summary>
      private static ForExpr setFilter(ForExpr forExpr, ValueExpr filter)
      {
         ForExpr ret = null;
         if (forExpr.isForEntity())
         {
            ret = ForExpr.createForEntity(forExpr.asForEntity().setFilter(ValueExprWithText.create("", filter)));
         }
         else if (forExpr.isForJoin())
         {
            throw ManipErrors.notYetImplemented();
         }
         else if (forExpr.isGroupBy())
         {
            GroupByExpr g = forExpr.asGroupBy();
            g = g.setFilter(filter);
            ret = ForExpr.createGroupBy(g);
         }
         else if (forExpr.isIterGroup())
         {
            IterGroupExpr g = forExpr.asIterGroup();
            g = g.setFilter(filter);
            ret = ForExpr.createIterGroup(g);
         }
         else
         {
            throw ManipErrors.inconsistentSchema();
         }
         return ret;
      }
      
      /// <summary>
      /// Mirrors getElemIterRef case by case. Paragraphs, tables and page breaks have no base
      /// reference and raise internalError, and an unknown kind raises inconsistentSchema.
      /// </summary>
      private static RSContentElem setIterRefToElem(RSContentElem elem, IterRef @ref)
      {
         if (elem.isPar() || elem.isTable()  || elem.isPageBr())
         {
            throw ManipErrors.internalError();
         }
         else if (elem.isGrid())
         {
            return RSContentElem.createGrid(elem.asGrid().setBaseRef(@ref));
         }
         else  if (elem.isIter())
         {
            return RSContentElem.createIter(elem.asIter().setBaseRef(@ref));
         } else if (elem.isChart()) {
            return setIterRefToElem(elem.asChart(), @ref);
         }
         else
         {
            throw ManipErrors.inconsistentSchema();
         }
      }
      
      /// <summary>
      /// Kept as a separate overload so the chart branch above can rewrap the chart after setting
      /// its base reference.
      /// </summary>
      private static RSContentElem setIterRefToElem(RSChart chart, IterRef @ref) {
         return RSContentElem.createChart(chart.setBaseRef(@ref));
      }
      
      /// <summary>
      /// Returns the IterRef of a grid, iterator or chart; the other known kinds raise
      /// internalError and unknown kinds inconsistentSchema.
      /// </summary>
      private static IterRef getElemIterRef(RSContentElem elem)
      {
         if (elem.isPar() || elem.isTable() || elem.isPageBr())
         {
            throw ManipErrors.internalError();
         }
         if (elem.isGrid())
         {
            return elem.asGrid().getBaseRef();
         }
         else if (elem.isIter())
         {
            return elem.asIter().getBaseRef();
         } else if (elem.isChart()) {
            return elem.asChart().getBaseRef();
         }
         else
         {
            throw ManipErrors.inconsistentSchema();
         }
      }
      
      /// <summary>
      /// Gives None when there is no grid or iterator, Empty when the stored sort order has no
      /// entries, and otherwise Sort with the entry texts regenerated for display.
      /// </summary>
      public static SortOrderOption getBaseRefOrderExpr(ReportSchema report, RSSel sel, UFNames ufn, ERSchema er)
      {
         RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
         if (ptr == null)
         {
            return SortOrderOption.createNone();
         }
         
         return getOrderExpr(report, ptr, ufn , er);
      }
      
      /// <summary>
      /// The display environment comes from the detail data context of the pointer, not the element
      /// context used when writing the sort order. A chart falls through to internalError.
      /// </summary>
      private static SortOrderOption getOrderExpr(ReportSchema report, RSContentElemPtr ptr, UFNames ufn, ERSchema er)
      {
         RSContent content = ReportManip.getContent(report, ptr.getContent());
         RSContentElem elem = content.getElems().get(ptr.getPos());
         // The environment is built once here and passed down to the grid or iterator reader.
         DataContext dataContext = DataContextUtil.getDetailDataContext(report, ptr);
         DataEnv env = DataContextUtil.createInitialEnv(er, dataContext);
         
         if (elem.isGrid())
         {
            return getOrderExprFromGrid(report, ptr, ufn, er, env);
         }
         else if (elem.isIter())
         {
            return getOrderExprFromIter(report, ptr, ufn, er, env);
         }
         
         throw ManipErrors.internalError();
      }
      
      private static SortOrderOption getOrderExprFromIter(ReportSchema report, RSContentElemPtr ptr, UFNames ufn, ERSchema er, DataEnv env)
      {
         // Re-reads the iterator through the pointer instead of reusing the element fetched in
         // getOrderExpr.
         RSIter iter = ReportManip.getIter(report, ptr);
         return createSortOrder(iter.getBaseRef().getQuery().getExpr().getSortOrder(), ufn, er, env, report);
      }
      
      /// <summary>
      /// The two branches let the caller tell "no sorting" apart from "no sortable element", which
      /// is reported as None earlier.
      /// </summary>
      private static SortOrderOption createSortOrder(SortOrder sortOrder, UFNames ufn, ERSchema er, DataEnv env, ReportSchema report)
      {
         if(sortOrder.size() == 0)
         {
            return SortOrderOption.createEmpty();
         }
         else
         {
            return SortOrderOption.createSort(prettyPrint(sortOrder, ufn, er, env, report));
         }
      }
      
      private static SortOrderOption getOrderExprFromGrid(ReportSchema report, RSContentElemPtr ptr, UFNames ufn, ERSchema er, DataEnv env)
      {
         RSGrid grid = ReportManip.getGrid(report, ptr);
         return createSortOrder(grid.getBaseRef().getQuery().getExpr().getSortOrder(), ufn, er, env, report);
      }
      
      /// <summary>
      /// True exactly when the filter read and write paths find a target element. A join iteration
      /// still counts here, although reading or writing its filter raises notYetImplemented.
      /// </summary>
      public static bool canFilter(ReportSchema rs, RSSel sel)
      {
         return (tryGetBaseRefContextPtr(rs, sel) != null);
      }
      
      /// <summary>
      /// None is returned both for a missing element and for an error for-expression, because the
      /// context pointer is null in both cases.
      /// </summary>
      public static FilterExprOption getBaseRefFilterExpr(ReportSchema report, RSSel sel, ERSchema er)
      {
         RSContentElemPtr elemPtr = tryGetBaseRefContextPtr(report, sel);
         if (elemPtr == null)
         {
            return FilterExprOption.createNone();
         }
         
         ForExpr expr = getForExpr(report, elemPtr);
         return getBaseRefFilterExpr(report, expr, er);
      }
      
      /// <summary>
      /// First finds the grid or iterator element, then checks that its for-expression is usable.
      /// </summary>
      private static RSContentElemPtr tryGetBaseRefContextPtr(ReportSchema report, RSSel sel)
      {
         RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
         if (ptr == null)
         {
            return null;
         }
         
         return tryGetBaseRefContextPtr(report, ptr);
      }
      
      /// <summary>
      /// Returns the pointer unchanged for entity, join, group-by and iterator-group iterations,
      /// and null for an error iteration. Any other kind raises inconsistentSchema.
      /// </summary>
      private static RSContentElemPtr tryGetBaseRefContextPtr(ReportSchema report, RSContentElemPtr ptr)
      {
         ForExpr expr = getForExpr(report, ptr);
         if (expr.isForEntity() || expr.isForJoin() || expr.isGroupBy() || expr.isIterGroup())
         {
            return ptr;
         }
         else if (expr.isError())
         {
            return null;
         }
         
         throw ManipErrors.inconsistentSchema();
      }
      
      /// <summary>
      /// Returns a variable reference only when three conditions hold: a detail row of a grid or
      /// iterator is selected, the element has a usable for-expression, and the selection's
      /// expression info holds a plain expression. A base-reference holder gives null, and
      /// ExprHelper.tryGetVarRef can itself yield null. Other info shapes raise inconsistentSchema.
      /// </summary>
      public static VarRef tryGetCurrentExpr(ReportSchema report, RSSel sel, ERSchema er)
      {
         if (!isDetailSelected(SelHelper.whatIsSelected(sel)))
         {
            return null;
         }
         RSContentElemPtr elemPtr = tryGetBaseRefContextPtr(report, sel);
         if (elemPtr == null)
         {
            return null;
         }
         ExprOption root = ExprManip.getExprInfo(er, report, sel);
         if (root.isNone())
         {
            return null;
         }
         else if (root.isExpr())
         {
            ExprWithEnvs expr = root.asExpr();
            ExprHolder val = expr.getExpr();
            if (val.isExpr())
            {
               return ExprHelper.tryGetVarRef(val.asExpr().getExpr());
            }
            else if (val.isBaseRef())
            {
               return null;
            }
         }
         
         throw ManipErrors.inconsistentSchema();
      }
      
      /// <summary>
      /// An empty selection counts as not in the detail band; kinds other than iterator, grid and
      /// none raise inconsistentSchema.
      /// </summary>
      private static Boolean isDetailSelected(Selected selected)
      {
         if (selected.isIter())
         {
            return isDetailSelected(selected.asIter());
         }
         else if (selected.isGrid())
         {
            return isDetailSelected(selected.asGrid());
         }
         else if (selected.isNone())
         {
            return false;
         }
         throw ManipErrors.inconsistentSchema();
      }
      
      /// <summary>
      /// Compares by value with a freshly created detail selection, so only a detail row qualifies
      /// and header or footer rows return false.
      /// </summary>
      private static Boolean isDetailSelected(RSIterSelection selection)
      {
         return selection.eq(RSIterSelection.createDetail());
      }
      
      /// <summary>
      /// Null covers both a missing element and an error for-expression; otherwise the element's
      /// expressions are read by BaseRefContentExprsGetter.
      /// </summary>
      public static BaseRefContentExprs tryGetBaseRefContextExprs(ReportSchema report, RSSel sel, ERSchema er)
      {
         RSContentElemPtr ptr = tryGetBaseRefContextPtr(report, sel);
         if (ptr == null)
         {
            return null;
         }
         return getBaseRefContentExprs(report, ptr, er);
      }
      
      private static BaseRefContentExprs getBaseRefContentExprs(ReportSchema report, RSContentElemPtr baseRefPtr, ERSchema er)
      {
         RSContent content = ReportManip.getContent(report, baseRefPtr.getContent());
         RSContentElem elem = content.getElems().get(baseRefPtr.getPos());
         return BaseRefContentExprsGetter.getBaseRefContentExprs(elem, er);
      }
      
      /// <summary>
      /// Mirrors setFilter on the read side. For entity iterations only the inner expression is
      /// returned, dropping the stored text. An error iteration raises internalError, since the
      /// public caller has already filtered it out through the context pointer.
      /// </summary>
      private static FilterExprOption getBaseRefFilterExpr(ReportSchema report, ForExpr expr, ERSchema er)
      {
         if (expr.isForEntity())
         {
            return FilterExprOption.createFilter(expr.asForEntity().getFilter().getExpr());
         }
         else if (expr.isForJoin())
         {
            throw ManipErrors.notYetImplemented();
         }
         else if (expr.isGroupBy()) {
            return FilterExprOption.createFilter(expr.asGroupBy().getFilter());
         }
         else if (expr.isIterGroup()) {
            return FilterExprOption.createFilter(expr.asIterGroup().getFilter());
         }
         else if (expr.isError())
         {
            throw ManipErrors.internalError();
         }
         else
         {
            throw ManipErrors.inconsistentSchema();
         }
      }
      
      /// <summary>
      /// Walks IterRef, query, ordered for-expression, then its iteration part, leaving the sort
      /// order aside.
      /// </summary>
      private static ForExpr getForExpr(ReportSchema report, RSContentElemPtr ptr)
      {
         return getIterRef(report, ptr).getQuery().getExpr().getIter();
      }
      
      private static IterRef getIterRef(ReportSchema report, RSContentElemPtr ptr)
      {
         RSContent content = ReportManip.getContent(report, ptr.getContent());
         RSContentElem elem = content.getElems().get(ptr.getPos());
         
         return getElemIterRef(elem);
      }
      
      /// <summary>
      /// Always passes true as the detailInsert flag of the data context and returns the bare query
      /// environment, without an expression dictionary.
      /// </summary>
      public static QueryEnv getCurrentExprEnv(ERSchema er, ReportSchema report, RSSel sel, Boolean isFolio)
      {
         return DataEnvHelpers.toQueryEnv(getDataEnv(er, report, sel, isFolio, true));
      }
      
      /// <summary>
      /// Same environment as the four-argument overload, with detailInsert chosen by the caller and
      /// the report's extracted expressions attached as a dictionary.
      /// </summary>
      public static ExtendedEnv getCurrentExprEnv(ERSchema er, ReportSchema report, RSSel sel, Boolean isFolio, Boolean detailInsert)
      {
         QueryEnv queryEnv = DataEnvHelpers.toQueryEnv(getDataEnv(er, report, sel, isFolio, detailInsert));
         ExprDict dict = DataEnvHelpers.toExprDict(ExpressionExtractor.extract(report, er));
         return ExtendedEnv.create(queryEnv, dict);
      }
      
      /// <summary>
      /// Passes false to tryGetGridSuperElemPtr, unlike tryGetBaseRefElem. The base environment
      /// comes from the content that holds the grid, that is, from outside it. With inside set, the
      /// grid's own iteration is added under its base-reference ident so expressions can address
      /// the grid's rows. asGrid rejects any other element kind.
      /// </summary>
      public static ExtendedEnv tryGetCurrentGridEnv(ERSchema schema, ReportSchema report, RSSel sel, Boolean inside)
      {
         RSContentElemPtr elemPtr = SelHelper.tryGetGridSuperElemPtr(sel, false);
         if (elemPtr == null)
         {
            return null;
         }
         DataContext context = DataContextUtil.getDataContext(report, elemPtr.getContent());
         DataEnv env = DataContextUtil.createInitialEnv(schema, context);
         RSContentElem elem = ReportManip.getContent(report, elemPtr.getContent()).getElems().get(elemPtr.getPos());
         ExprDict exprDict = DataEnvHelpers.toExprDict(ExpressionExtractor.extract(report, schema));
         if (inside)
         {
            return ExtendedEnv.create(extendGridEnv(schema, env, asGrid(elem)), exprDict);
         }
         else
         {
            return ExtendedEnv.create(env.getEnv(), exprDict);
         }
      }
      
      /// <summary>
      /// Adds the grid's for-expression to the outer environment through the schema's env
      /// utilities, naming the new scope with the base reference's ident.
      /// </summary>
      private static QueryEnv extendGridEnv(ERSchema schema, DataEnv dataEnv, RSGrid grid)
      {
         ForExpr forExpr = grid.getBaseRef().getQuery().getExpr().getIter();
         return ODLFactory.createEnvUtils(schema).extendEnv(dataEnv.getEnv(), forExpr, EnvIdent.createIdent(grid.getBaseRef().getIdent()));
      }
      
      /// <summary>
      /// Iterators, charts and the other known kinds raise internalError; only a grid element
      /// passes.
      /// </summary>
      private static RSGrid asGrid(RSContentElem elem)
      {
         if (elem.isGrid())
         {
            return elem.asGrid();
         }
         else if (elem.isTable() || elem.isPar() || elem.isIter() || elem.isPageBr() || elem.isChart())
         {
            throw ManipErrors.internalError();
         }
         else
         {
            throw ManipErrors.inconsistentSchema();
         }
      }
      
      /// <summary>
      /// Builds the outer environment of the containing content, then pushes the element's own
      /// iteration under its ident. A filter expression therefore sees the iterated item on top of
      /// every outer scope. Null is returned when there is no element or its for-expression is an
      /// error.
      /// </summary>
      public static ExtendedEnv tryGetCurrentFilterExprEnv(ERSchema er, ReportSchema report, RSSel sel)
      {
         RSContentElemPtr elemPtr = tryGetBaseRefContextPtr(report, sel);
         if (elemPtr == null)
         {
            return null;
         }
         
         IterRef iterRef = getIterRef(report, elemPtr);
         ForExpr forExpr = iterRef.getQuery().getExpr().getIter();
         DataContext context = DataContextUtil.getDataContext(report, elemPtr.getContent());
         DataEnv env = DataContextUtil.createInitialEnv(er, context);
         env = DataEnvManip.push(er, env, forExpr, EnvIdent.createIdent(iterRef.getIdent()));
         QueryEnv queryEnv = DataEnvHelpers.toQueryEnv(env);
         ExprDict dict = DataEnvHelpers.toExprDict(ExpressionExtractor.extract(report, er));
         return ExtendedEnv.create(queryEnv, dict);
      }
      
      /// <summary>
      /// Uses isFolio false and detailInsert true.
      /// </summary>
      private static DataEnv getDataEnv(ERSchema er, ReportSchema report, RSSel sel)
      {
         return getDataEnv(er, report, sel, false, true);
      }
      
      /// <summary>
      /// The selection kind decides which content pointer the data context is taken from; see
      /// getDataContext.
      /// </summary>
      private static DataEnv getDataEnv(ERSchema er, ReportSchema report, RSSel sel, Boolean isFolio, Boolean detailInsert)
      {
         DataContext context = getDataContext(report, sel, isFolio, detailInsert);
         DataEnv env = DataContextUtil.createInitialEnv(er, context);
         return env;
      }
      
      /// <summary>
      /// Keeps only the stack entries whose items all resolve against the schema; see
      /// filterStackWithSchema.
      /// </summary>
      public static EntityStack getCurrentEntityStack(ERSchema er, ReportSchema report, RSSel sel)
      {
         return EntityStack.create(extractStackNames(er, getDataEnv(er, report, sel)));
      }
      
      /// <summary>
      /// Offers sort fields from the entity at index 0 of the detail environment stack. None is
      /// returned when there is no grid or iterator, the stack is empty, the entry holds a value,
      /// or the entity cannot be resolved.
      /// </summary>
      public static SortAvailableFields getSortAvailableFields(ReportSchema report, RSSel sel, ERSchema er)
      {
         RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
         if (ptr == null)
         {
            return SortAvailableFields.createNone();
         }
         DataContext dataContext = DataContextUtil.getDetailDataContext(report, ptr);
         DataEnv env = DataContextUtil.createInitialEnv(er, dataContext);
         EntityRef entity = tryGetTopEntity(env);
         if (entity == null)
         {
            return SortAvailableFields.createNone();
         }
         return SortAvailableFields.createEntityRef(entity);
      }
      
      /// <summary>
      /// Only the first stack entry is inspected; an entry that is neither entity nor value raises
      /// inconsistentSchema.
      /// </summary>
      private static EntityRef tryGetTopEntity(DataEnv dataEnv)
      {
         QueryEnv qEnv = dataEnv.getEnv();
         if (qEnv.getStack().size() == 0)
         {
            return null;
         }
         EnvItem item = qEnv.getStack().get(0).getItem();
         if (item.isEntity())
         {
            return EntityRefHelpers.tryGetEntity(item.asEntity());
         }
         else if (item.isValue())
         {
            return null;
         }
         throw ManipErrors.inconsistentSchema();
      }

      /// <summary>
      /// Grid and iterator selections get an edge for the selected row band added to their content
      /// pointer. A caret uses its prefix, a normal selection its context, and a table selection
      /// the content that holds the table. Any other selection kind raises inconsistentSchema.
      /// </summary>
      private static DataContext getDataContext(ReportSchema report, RSSel sel, Boolean isFolio, Boolean detailInsert)
      {
         if (sel.isGrid())
         {
            return DataContextUtil.getDataContext(report, createGridContentPtr(sel.asGrid()), isFolio, detailInsert);
         }
         else if (sel.isCaret())
         {
            return DataContextUtil.getDataContext(report, sel.asCaret().getPrefix(), isFolio, detailInsert);
         }
         else if (sel.isIter())
         {
            return DataContextUtil.getDataContext(report, createIterContentPtr(sel.asIter()), isFolio, detailInsert);
         }
         else if (sel.isNormal())
         {
            return DataContextUtil.getDataContext(report, sel.asNormal().getContext(), isFolio, detailInsert);
         }
         else if (sel.isTable())
         {
            return DataContextUtil.getDataContext(report, sel.asTable().getTablePtr().getContent(), isFolio, detailInsert);
         }
         throw ManipErrors.inconsistentSchema();
      }
      
      /// <summary>
      /// Appends an edge at the grid's position to the pointer of the content holding it, so the
      /// data context is taken inside the grid.
      /// </summary>
      private static RSReportContPtr createGridContentPtr(RSGridSel sel)
      {
         return ContextHelper.addEdge(sel.getGridPtr().getContent(), RSContentEdge.create(sel.getGridPtr().getPos(), getEdge(sel)));
      }

      /// <summary>
      /// Every band maps to an edge with index 0, both for the grid edge and for the row edge
      /// inside it.
      /// </summary>
      private static RSContentElemEdge getEdge(RSGridSel sel)
      {
         RSIterRow s = getSel(sel.getBegin().getRow(), sel.getEnd().getRow());
         if (s.isHeader())
         {
            return RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createHeader(0)));
         }
         else if (s.isPageHeader())
         {
            return RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createPageHeader(0)));
         }
         else if (s.isDetail())
         {
            return RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createDetail(0)));
         }
         else if (s.isPageFooter())
         {
            return RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createPageFooter(0)));
         }
         else if (s.isFooter())
         {
            return RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createFooter(0)));
         }
         throw ManipErrors.inconsistentSchema();
      }
      
      /// <summary>
      /// The begin row is checked first for header and page header, then the end row for page
      /// footer and footer, and anything else is detail. For example, a selection from a detail row
      /// to the footer gives footer, while one from the header to the footer gives header.
      /// </summary>
      private static RSIterRow getSel(RSIterRow beg, RSIterRow end)
      {
         if (beg.isHeader())
         {
            return RSIterRow.createHeader();
         }
         else if (beg.isPageHeader())
         {
            return RSIterRow.createPageHeader();
         }
         else if (end.isPageFooter())
         {
            return RSIterRow.createPageFooter();
         }
         else if (end.isFooter())
         {
            return RSIterRow.createFooter();
         }
         else
         {
            return RSIterRow.createDetail();
         }
      }

      /// <summary>
      /// Iterator counterpart of createGridContentPtr: the edge is added at the iterator's
      /// position.
      /// </summary>
      private static RSReportContPtr createIterContentPtr(RSIterSel sel)
      {
         return ContextHelper.addEdge(sel.getIterPtr().getContent(), RSContentEdge.create(sel.getIterPtr().getPos(), getEdge(sel)));
      }
      
      /// <summary>
      /// Same band mapping as the grid version, but the edge wraps an iterator edge directly, again
      /// with index 0.
      /// </summary>
      private static RSContentElemEdge getEdge(RSIterSel sel)
      {
         RSIterRow s = getSel(sel.getBegin(), sel.getEnd());
         if (s.isHeader())
         {
            return RSContentElemEdge.createIter(RSIterEdge.createHeader(0));
         }
         else if (s.isPageHeader())
         {
            return RSContentElemEdge.createIter(RSIterEdge.createPageHeader(0));
         }
         else if (s.isDetail())
         {
            return RSContentElemEdge.createIter(RSIterEdge.createDetail(0));
         }
         else if (s.isPageFooter())
         {
            return RSContentElemEdge.createIter(RSIterEdge.createPageFooter(0));
         }
         else if (s.isFooter())
         {
            return RSContentElemEdge.createIter(RSIterEdge.createFooter(0));
         }
         throw ManipErrors.inconsistentSchema();
      }

      private static EnvStack extractStackNames(ERSchema schema, elmevio.manip.impl.types.DataEnv env)
      {
         return filterStackWithSchema(env.getEnv().getStack(), schema);
      }
      
      /// <summary>
      /// Keeps the original order of the entries that pass and drops the rest; each add returns a
      /// new stack, which is reassigned.
      /// </summary>
      private static EnvStack filterStackWithSchema(EnvStack stack, ERSchema schema)
      {
         EnvStack ret = EnvStack.EMPTY;
         for (int i = 0; i < stack.size(); i++)
         {
            EnvItems items = getItems(stack.get(i));
            if (isValid(items, schema))
            {
               ret = ret.add(stack.get(i));
            }
         }
         return ret;
      }
      
      /// <summary>
      /// Puts the entry's main item in front of its other items so that isValid checks all of them
      /// together.
      /// </summary>
      private static EnvItems getItems(elmevio.odl.intf.types.query.EnvStackItem elem)
      {
         return elem.getItems().insert(0, elem.getItem());
      }
      
      /// <summary>
      /// Every item must pass; an empty list would count as valid, although getItems always
      /// supplies at least the main item.
      /// </summary>
      private static bool isValid(EnvItems items, ERSchema schema)
      {
         for (int i = 0; i < items.size(); i++)
         {
            if (!isValid(items.get(i), schema))
            {
               return false;
            }
         }
         return true;
      }
      
      /// <summary>
      /// An entity item is valid only if it resolves and its name is a key among the schema's
      /// entities. Value items always pass, and any other kind raises inconsistentSchema.
      /// </summary>
      private static bool isValid(EnvItem item, ERSchema schema)
      {
         if (item.isEntity())
         {
            EntityRef entity = EntityRefHelpers.tryGetEntity(item.asEntity());
            if (entity == null)
            {
               return false;
            }
            return schema.getEntities().hasKey(entity.getEntityName());
         }
         else if (item.isValue())
         {
            return true;
         }
         throw ManipErrors.inconsistentSchema();
      }
      
      /// <summary>
      /// Replaces the stored text with the printed form of the expression; when the printer returns
      /// null, the original text is kept.
      /// </summary>
      private static OrderExpr prettyPrint(OrderExpr expr, UFNames ufn, ERSchema er, DataEnv env, NewExprDict exprDict)
      {
         ValueExprWithText ev = expr.getExpr();
         String str = PrettyExprWriter.print(ev.getExpr(), ufn, er, env, exprDict);
         if (str != null)
         {
            ev = ev.setText(str);
            expr = expr.setExpr(ev);
         }
         return expr;
      }
      
      /// <summary>
      /// The expression dictionary is extracted once and reused for every entry. Each put returns a
      /// new sort order, which is reassigned.
      /// </summary>
      private static SortOrder prettyPrint(SortOrder so, UFNames ufn, ERSchema er, DataEnv env, ReportSchema report)
      {
         NewExprDict exprDict = ExpressionExtractor.extract(report, er);
         for (int i=0; i<so.size(); i++)
         {
            so = so.put(i, prettyPrint(so.get(i), ufn, er, env, exprDict));
         }
         return so;
      }

      /// <summary>
      /// Takes its data context from a place in the report rather than from a selection. No
      /// base-reference iteration is pushed, so only the scopes active at that place are visible.
      /// </summary>
      public static ExtendedEnv getDropExprEnv(ERSchema schema, ReportSchema report, RSPlace place)
      {
         DataContext dataContext = DataContextUtil.getDataContextAtPlace(report, place);
         
         DataEnv dataEnv = DataContextUtil.createInitialEnv(schema, dataContext);
         QueryEnv env = DataEnvHelpers.toQueryEnv(dataEnv);
         
         ExprDict exprsDict = DataEnvHelpers.toExprDict(ExpressionExtractor.extract(report, schema));
         return ExtendedEnv.create(env, exprsDict);
      }
   }
}
