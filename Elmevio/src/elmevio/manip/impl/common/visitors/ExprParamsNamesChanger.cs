/*
 * Renames parameter references inside report expression trees, using one dictionary for
 * entity-parameter names and another for value-parameter names. The public static entry points
 * build a private instance holding both dictionaries and call the matching private overload. Each
 * overload reads a node's children through getters, rewrites them recursively, and returns the
 * result of the node's setters or create factories. Variants that hold no parameter names, such as
 * constants, page or row counters and plain references, are returned as they came in. Names
 * missing from a dictionary are kept, and variants no branch matches throw a manipulation or
 * schema error.
 */
using com.ms.vjsharp.cor;
using elmevio.manip.impl.err;
using elmevio.manip.intf.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using ocean.common;
namespace elmevio.manip.impl.common.visitors
{
    /// <summary>This class renames the parameters in the relevant expressions
    /// 
    /// There is a number of params used across the whole report in some global expressions. These 
    /// params are implied as being used in several other expressions two:
    /// - In ALL local expressions, because all report parent expressions are referenced 
    /// that way. So in fact, all report params of form &amp;&amp;#Pid must also be 
    /// set on all local expressions. To do that - we check, if any global expression uses a param, 
    /// and then rename the param on all local expressions.
    /// - In ALL global expressions, because they all add the appendParams (appended by the frontend to
    /// all global expressions) to their environment.</summary>
    public class ExprParamsNamesChanger
    {
        /// <summary>
        /// Entity-parameter names; looked up only when an environment reference of the param kind
        /// is rewritten.
        /// </summary>
        private readonly NamesDict entNames;
        /// <summary>
        /// Value-parameter names; looked up only when a value expression of the value-param kind is
        /// rewritten.
        /// </summary>
        private readonly NamesDict valNames;

        /// <summary>
        /// Used only by the static entry points, so each walk runs with one fixed pair of read-only
        /// dictionaries that every recursive overload shares.
        /// </summary>
        private ExprParamsNamesChanger(NamesDict entNames, NamesDict valNames)
        {
            this.entNames = entNames;
            this.valNames = valNames;
        }

        /// <summary>This is simple mechanism used to change names in the param entities and params
        /// 
        /// This is used when cleaning the report.</summary>
        public static VarRef change(VarRef expr, NamesDict entNames, NamesDict valNames)
        {
            // The whole walk runs on a fresh instance; for a VarRef only its query is rewritten,
            // reaching the names through the query's expression tree.
            return new ExprParamsNamesChanger(entNames, valNames).change(expr);
        }

        /// <summary>
        /// Same pattern as the other entry points: the private overload of the same type does the
        /// walk and its result is returned unchanged.
        /// </summary>
        public static LocalExpr change(LocalExpr expr, NamesDict entNames, NamesDict valNames)
        {
            return new ExprParamsNamesChanger(entNames, valNames).change(expr);
        }

        public static ExprWithId change(ExprWithId expr, NamesDict entNames, NamesDict valNames)
        {
            return new ExprParamsNamesChanger(entNames, valNames).change(expr);
        }

        public static ForExpr change(ForExpr expr, NamesDict entNames, NamesDict valNames)
        {
            return new ExprParamsNamesChanger(entNames, valNames).change(expr);
        }

        public static IdentExpr change(IdentExpr expr, NamesDict entNames, NamesDict valNames)
        {
            return new ExprParamsNamesChanger(entNames, valNames).change(expr);
        }

        /// <summary>
        /// Only the wrapped expression is rewritten; the identifier of the expression stays as it
        /// was.
        /// </summary>
        private ExprWithId change(ExprWithId expr)
        {
            return expr.setExpr(change(expr.getExpr()));
        }

        private LocalExpr change(LocalExpr expr)
        {
            return expr.setKind(change(expr.getKind()));
        }

        private FolioSum change(FolioSum expr)
        {
            return expr.setExpr(change(expr.getExpr()));
        }

        /// <summary>
        /// Only the folio-sum variant holds an expression that can name parameters; page number,
        /// page count, row number and row count carry no names and are returned as is, while an
        /// unmatched variant throws.
        /// </summary>
        private LocalExprKind change(LocalExprKind expr)
        {
            if (expr.isFolioSum())
            {
                return LocalExprKind.createFolioSum(change(expr.asFolioSum()));
            }
            if (expr.isPageNr())
            {
                return expr;
            }
            if (expr.isPagesCount())
            {
                return expr;
            }
            if (expr.isRowNr())
            {
                return expr;
            }
            if (expr.isRowsCount())
            {
                return expr;
            }
            throw Err.errM(expr);
        }

        private RSQueryVarRef change(RSQueryVarRef expr)
        {
            return expr.setExpr(change(expr.getExpr()));
        }

        private ValueExprWithText change(ValueExprWithText expr)
        {
            return expr.setExpr(change(expr.getExpr()));
        }

        private NewLocalExpr change(NewLocalExpr expr)
        {
            return expr.setKind(change(expr.getKind()));
        }

        private VarRef change(VarRef expr)
        {
            return expr.setQuery(change(expr.getQuery()));
        }

        /// <summary>
        /// Global and local kinds are rewritten and rewrapped with the matching create call, an
        /// error kind passes through unchanged, and any other kind is treated as an inconsistent
        /// schema.
        /// </summary>
        private ExprKind change(ExprKind expr)
        {
            if (expr.isGlobal())
            {
                return ExprKind.createGlobal(change(expr.asGlobal()));
            }
            if (expr.isLocal())
            {
                return ExprKind.createLocal(change(expr.asLocal()));
            }
            if (expr.isError())
            {
                return expr;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// The folio-sum and wordy variants hold subexpressions and are rewritten; the counter and
        /// even- or odd-row variants carry no names and are returned unchanged.
        /// </summary>
        private NewLocalExprKind change(NewLocalExprKind expr)
        {
            if (expr.isFolioSum())
            {
                return NewLocalExprKind.createFolioSum(change(expr.asFolioSum()));
            }
            if (expr.isPageNr())
            {
                return expr;
            }
            if (expr.isPagesCount())
            {
                return expr;
            }
            if (expr.isRowNr())
            {
                return expr;
            }
            if (expr.isRowsCount())
            {
                return expr;
            }
            if (expr.isWordy())
            {
                return NewLocalExprKind.createWordy(change(expr.asWordy()));
            }
            if (expr.isEvenRow())
            {
                return expr;
            }
            if (expr.isOddRow())
            {
                return expr;
            }
            throw ManipErrors.inconsistentSchema();
        }

        private NewFolioSum change(NewFolioSum expr)
        {
            return expr.setExpr(change(expr.getExpr()));
        }

        private Wordy change(Wordy expr)
        {
            // The major text, the minor text and the value are each rewritten in turn, and each
            // setter is applied to the result of the previous one.
            return expr.setMajorText(change(expr.getMajorText())).setMinorText(change(expr.getMinorText())).setValue(change(expr.getValue()));
        }

        /// <summary>
        /// Composite variants recurse into their parts and are rewrapped with their create factory;
        /// constants, value refs, expression refs and special SQL carry no parameter names and pass
        /// through, an error variant throws wrongData, and any unmatched variant throws
        /// inconsistentSchema.
        /// </summary>
        private ValueExpr change(ValueExpr expr)
        {
            if (expr.isAggregation())
            {
                return ValueExpr.createAggregation(change(expr.asAggregation()));
            }
            if (expr.isAttribute())
            {
                return ValueExpr.createAttribute(change(expr.asAttribute()));
            }
            if (expr.isBinaryExpr())
            {
                return ValueExpr.createBinaryExpr(change(expr.asBinaryExpr()));
            }
            if (expr.isCmpMany())
            {
                throw ManipErrors.notYetImplemented();
            }
            if (expr.isConstVal())
            {
                return expr;
            }
            if (expr.isCount())
            {
                return ValueExpr.createCount(change(expr.asCount()));
            }
            if (expr.isExists())
            {
                return ValueExpr.createExists(change(expr.asExists()));
            }
            if (expr.isMultiExpr())
            {
                return ValueExpr.createMultiExpr(change(expr.asMultiExpr()));
            }
            if (expr.isSpecialSql())
            {
                return expr;
            }
            if (expr.isUnary())
            {
                return ValueExpr.createUnary(change(expr.asUnary()));
            }
            if (expr.isValueRef())
            {
                return expr;
            }
            if (expr.isParentheses())
            {
                return ValueExpr.createParentheses(change(expr.asParentheses()));
            }
            if (expr.isExprRef())
            {
                return expr;
            }
            if (expr.isError())
            {
                throw ManipErrors.wrongData();
            }
            if (expr.isForExpr())
            {
                return ValueExpr.createForExpr(change(expr.asForExpr()));
            }
            if (expr.isAggregationWithRef())
            {
                return ValueExpr.createAggregationWithRef(change(expr.asAggregationWithRef()));
            }
            if (expr.isCmpManyWithRef())
            {
                throw ManipErrors.notYetImplemented();
            }
            if (expr.isExistsWithRef())
            {
                return ValueExpr.createExistsWithRef(change(expr.asExistsWithRef()));
            }
            if (expr.isCountWithRef())
            {
                return ValueExpr.createCountWithRef(change(expr.asCountWithRef()));
            }
            if (expr.isValueParam())
            {
                // This is the only place the value-name dictionary is used: for example, a value
                // param named "p1" becomes the entry's name when valNames holds "p1", and stays
                // "p1" otherwise.
                return ValueExpr.createValueParam(change(expr.asValueParam(), valNames));
            }
            if (expr.isHierarchyExpr())
            {
                return ValueExpr.createHierarchyExpr(change(expr.asHierarchyExpr()));
            }
            throw ManipErrors.inconsistentSchema();
        }

        private PathExpr change(PathExpr expr)
        {
            return expr.setPathElem(change(expr.getPathElem()));
        }

        private HierarchyExprKind change(HierarchyExprKind expr)
        {
            if (expr.isPath())
            {
                return HierarchyExprKind.createPath(change(expr.asPath()));
            }
            if (expr.isLevel())
            {
                return expr;
            }
            // Only path kinds contain an element that can hold a parameter; level kinds pass
            // through, and anything else throws.
            throw Err.errM(expr);
        }

        private HierarchyExpr change(HierarchyExpr expr)
        {
            // The environment reference is rewritten first, which may rename an entity parameter,
            // and then the kind is rewritten and set on that result.
            return expr.setEnvRef(change(expr.getEnvRef())).setKind(change(expr.getKind()));
        }

        private AggregationWithRefExpr change(AggregationWithRefExpr expr)
        {
            // Both the aggregated expression and its iteration are rewritten, so a parameter used
            // on either side is renamed.
            return expr.setExpr(change(expr.getExpr())).setIter(change(expr.getIter()));
        }

        private ForExprVal change(ForExprVal expr)
        {
            // Nested for-expressions are rewritten; a plain reference holds no parameter names and
            // is returned as is.
            if (expr.isForExpr())
            {
                return ForExprVal.createForExpr(change(expr.asForExpr()));
            }
            if (expr.isRef())
            {
                return expr;
            }
            throw ManipErrors.inconsistentSchema();
        }

        private UnaryValueExpr change(UnaryValueExpr expr)
        {
            return expr.setExpr(change(expr.getExpr()));
        }

        private ValueExprs change(ValueExprs @params)
        {
            // A new list is built from EMPTY by appending each rewritten item in index order, so
            // order and count are kept, and an empty input yields EMPTY.
            var exprs = ValueExprs.EMPTY;
            for (var i = 0; i < @params.size(); i++)
            {
                exprs = exprs.add(change(@params.get(i)));
            }
            return exprs;
        }

        private MultiValueExpr change(MultiValueExpr expr)
        {
            return expr.setExprs(change(expr.getExprs()));
        }

        private ForEntity change(ForEntity expr)
        {
            // The domain and the filter are rewritten separately, because a parameter may appear
            // in either.
            return expr.setDomain(change(expr.getDomain())).setFilter(change(expr.getFilter()));
        }

        private System.String change(System.String name, NamesDict dict)
        {
            // Returns the dictionary entry's name when tryGet finds one and the original name when
            // it returns null, so with a dictionary that maps "a" to "b", "a" becomes "b" and "c"
            // stays "c".
            var newName = dict.tryGet(name);
            return newName == null ? name : newName.getName();
        }

        private EnvRefKind change(EnvRefKind expr)
        {
            // The only place entity names are used: a param reference is renamed through entNames.
            if (expr.isParam())
            {
                return EnvRefKind.createParam(change(expr.asParam(), entNames));
            }
            // Local references name no report parameter and are returned unchanged; any other kind
            // throws.
            if (expr.isLocal() || expr.isLocal())
            {
                return expr;
            }
            throw Err.errM(expr);
        }

        private EnvRef change(EnvRef envRef)
        {
            return envRef.setRef(change(envRef.getRef()));
        }

        private BinaryValueExpr change(BinaryValueExpr expr)
        {
            // Both operands are rewritten, first operand before second, and each setter is applied
            // to the result of the previous one.
            return expr.setE1(change(expr.getE1())).setE2(change(expr.getE2()));
        }

        private AttrValueExpr change(AttrValueExpr expr)
        {
            return expr.setEnvRef(change(expr.getEnvRef()));
        }

        private AggregationExpr change(AggregationExpr expr)
        {
            return expr.setExpr(change(expr.getExpr())).setIter(change(expr.getIter()));
        }

        private ForExpr change(ForExpr expr)
        {
            // Entity, join, group-by and iter-group variants are each rewritten and rewrapped; the
            // error variant throws wrongData, and anything unmatched throws inconsistentSchema.
            if (expr.isForEntity())
            {
                return ForExpr.createForEntity(change(expr.asForEntity()));
            }
            if (expr.isForJoin())
            {
                return ForExpr.createForJoin(change(expr.asForJoin()));
            }
            if (expr.isGroupBy())
            {
                return ForExpr.createGroupBy(change(expr.asGroupBy()));
            }
            if (expr.isIterGroup())
            {
                return ForExpr.createIterGroup(change(expr.asIterGroup()));
            }
            if (expr.isError())
            {
                throw ManipErrors.wrongData();
            }
            throw ManipErrors.inconsistentSchema();
        }

        private IterGroupExpr change(IterGroupExpr expr)
        {
            return expr.setFilter(change(expr.getFilter()));
        }

        private GroupItem change(GroupItem expr)
        {
            if (expr.isExpr())
            {
                return GroupItem.createExpr(change(expr.asExpr()));
            }
            if (expr.isEntity())
            {
                return expr;
            }
            throw ManipErrors.inconsistentSchema();
        }

        private GroupByExpr change(GroupByExpr expr)
        {
            // The filter, then the group items, then the inner iteration are rewritten, each
            // applied to the result of the previous setter.
            return expr.setFilter(change(expr.getFilter())).setGroupItems(change(expr.getGroupItems())).setIter(change(expr.getIter()));
        }

        private GroupByForExpr change(GroupByForExpr iter)
        {
            // Converting to a ForExpr and back lets the general for-expression dispatch handle
            // group-by iterations instead of a separate set of branches.
            return ForExprHelpers.toGroupByForExpr(change(ForExprHelpers.toForExpr(iter)));
        }

        private GroupItems change(GroupItems items)
        {
            // Each item is replaced at its own index through put, with the returned collection
            // reassigned each time, so count and order stay the same.
            for (var i = 0; i < items.size(); i++)
            {
                items = items.put(i, change(items.get(i)));
            }
            return items;
        }

        private ForEntities change(ForEntities entities)
        {
            // Built from EMPTY by appending in index order, so the entity order is kept and an
            // empty input yields EMPTY.
            var newEntities = ForEntities.EMPTY;
            for (var i = 0; i < entities.size(); i++)
            {
                newEntities = newEntities.add(change(entities.get(i)));
            }
            return newEntities;
        }

        private WhereDomain change(WhereDomain expr)
        {
            return expr.setCondition(change(expr.getCondition()));
        }

        private UserFunct change(UserFunct expr)
        {
            return expr.setArgs(change(expr.getArgs()));
        }

        private DomainExpr change(DomainExpr expr)
        {
            // Link, where and user-function domains hold expressions and are rewritten; the all
            // domain has nothing to rename and passes through.
            if (expr.isLink())
            {
                return DomainExpr.createLink(change(expr.asLink()));
            }
            if (expr.isAll())
            {
                return expr;
            }
            if (expr.isWhere())
            {
                return DomainExpr.createWhere(change(expr.asWhere()));
            }
            if (expr.isUserFunct())
            {
                return DomainExpr.createUserFunct(change(expr.asUserFunct()));
            }
            throw ManipErrors.inconsistentSchema();
        }

        private LinkExpr change(LinkExpr expr)
        {
            // A link can only reach a parameter through its environment reference, so that
            // reference is the only part rewritten.
            return expr.setEnvRef(change(expr.getEnvRef()));
        }

        private IdentExpr change(IdentExpr expr)
        {
            // An identifier expression is rewritten only through its environment reference, where
            // a param kind is renamed with the entity dictionary.
            return expr.setEnvRef(change(expr.getEnvRef()));
        }

        [JavaFlags(0x408004)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(0x408001)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
