/*
 * Validates a parsed query tree against an entity-relationship schema and optional access
 * privileges, and rewrites the parts that fail into error expressions so the rest of the query is
 * kept. fixQuery walks the root node, checking each variable expression and each iterator
 * recursively. It does this in a query environment that grows as iterators bind entities, and then
 * keeps only the query parameters whose entity exists. Every failed check adds a message to one
 * shared QueryFixerLogger, and the failing part is replaced by an error built from the logger's
 * last message. The logger's location stack is pushed around filter and sort-order checks so those
 * messages are tagged with where they arose. Variants of the query types that the dispatch methods
 * do not list cause a throw.
 */
namespace elmevio.odl.impl {
    /// <summary>
    /// Implements QueryFixerIntf. An instance is bound to one schema, one privilege set, one
    /// hierarchy flag and one logger. Every check writes to that same logger, so messages from all
    /// fixQuery calls on an instance accumulate there, and the error-building helpers read the most
    /// recent one.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/odl/intf/QueryFixerIntf;")]
    public class QueryFixer : elmevio.odl.intf.QueryFixerIntf {
        
        /// <summary>
        /// Shared fallback error for value expressions, carrying unknown error info. Failed checks
        /// return it after logging their message, and getErrorExpr returns it when the logger has
        /// no message to build a fixer error from. Because it is static, every such failure yields
        /// this same instance.
        /// </summary>
        private static readonly elmevio.odl.intf.types.query.ValueExpr VALUE_ERROR = elmevio.odl.intf.types.query.ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createUnknown());
        
        /// <summary>
        /// Shared fallback error for for-expressions, carrying unknown error info. It plays the
        /// same role for iterations that VALUE_ERROR plays for values, and getErrorForExpr falls
        /// back to it when no logged message exists.
        /// </summary>
        private static readonly elmevio.odl.intf.types.query.ForExpr FOREXPR_ERROR = elmevio.odl.intf.types.query.ForExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createUnknown());
        
        /// <summary>
        /// Identifier used when extending the environment for iterations nested inside value
        /// expressions: exists, count, aggregations and comparisons over many. Those have no
        /// query-level key. Named iterators in checkIters build an identifier from their own key
        /// instead.
        /// </summary>
        private static readonly elmevio.odl.intf.types.query.EnvIdent UNKNOWN = elmevio.odl.intf.types.query.EnvIdent.createUnknown();
        
        /// <summary>
        /// Schema taken from the constructor's ERSchemaWithPKInfo. It is used for entity, function,
        /// relationship and attribute lookups, and it is handed to the type checker.
        /// </summary>
        private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
        
        /// <summary>
        /// Environment helper built over the same schema. It extends, cuts and resolves query
        /// environments, and its extend methods return null when an extension cannot be made.
        /// </summary>
        private readonly elmevio.odl.impl.common.EnvUtils eu;
        
        /// <summary>
        /// When false, hierarchy expressions and relationship links marked as iterating are
        /// rejected with a message.
        /// </summary>
        private readonly bool hierarchySupport;
        
        /// <summary>
        /// Null when no privileges were given or when PrivilegesChecker.tryCreate returned null.
        /// Every access check treats null as allowing everything, so a null here disables all
        /// privilege enforcement.
        /// </summary>
        private elmevio.odl.impl.utils.PrivilegesChecker checkerOrNull;
        
        /// <summary>
        /// Entities listed here have no primary key. checkEnv rejects any environment that binds
        /// one of them as an entity item.
        /// </summary>
        private readonly elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK;
        
        /// <summary>
        /// Wraps the caller's log. It collects every message and keeps a stack of error locations.
        /// Its tryGetLastMsg is what updExpr, getErrorExpr and getErrorForExpr use to turn a
        /// failure into a fixer error.
        /// </summary>
        private readonly elmevio.odl.impl.common.QueryFixerLogger log;
        
        public QueryFixer(elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo schemaWithInfo, elmevio.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool hierarchySupport, elmevio.odl.intf.QueryFixerLog log) {
            // The logger is created before anything else because checkPrivileges, called later in
            // this constructor, may already add a message.
            this.log = new elmevio.odl.impl.common.QueryFixerLogger(log);
            // Base location for all later messages. Filter and sort-order checks push their own
            // location on top of it and pop it afterwards.
            this.log.pushLocation(elmevio.odl.intf.types.fixer.FixerErrorLocation.createExpression());
            this.schema = schemaWithInfo.getEr();
            this.hierarchySupport = hierarchySupport;
            this.eu = new elmevio.odl.impl.common.EnvUtils(this.schema);
            this.entsWithoutPK = schemaWithInfo.getEntsWithoutPK();
            if (privilegesOrNull == null) {
                this.checkerOrNull = null;
            }
            else {
                // tryCreate may return null, in which case no access checks are enforced at all.
                this.checkerOrNull = elmevio.odl.impl.utils.PrivilegesChecker.tryCreate(privilegesOrNull);
                // checkPrivileges is evaluated first in this condition, so it runs whenever
                // privileges are given and can log a missing-group message. When a usable group is
                // named but no checker could be built, only Err.info is called and construction
                // continues without restrictions.
                if ((this.checkPrivileges(privilegesOrNull) 
                            && (this.checkerOrNull == null))) {
                    ocean.common.Err.info("not enough check for privileges");
                }
            }
        }
        
        /// <summary>
        /// Entry point. It checks the root node in the root environment built from the query, then
        /// filters the parameters. Nodes are checked before parameters, so node messages come first
        /// in the log. The results of setRoot and setParams are reassigned in turn, so the returned
        /// query is the one produced by the last setter.
        /// </summary>
        public virtual elmevio.odl.intf.types.query.RSQuery fixQuery(elmevio.odl.intf.types.query.RSQuery query) {
            elmevio.odl.intf.types.query.RSQueryNode root;
            root = this.checkNode(query.getRoot(), elmevio.odl.impl.common.EnvUtils.mkRootEnv(query));
            query = query.setRoot(root);
            query = query.setParams(this.checkParams(query.getParams()));
            elmevio.odl.intf.types.query.RSQuery returnRef;
            returnRef = query;
            return returnRef;
        }
        
        /// <summary>
        /// Decides whether the privileges name a usable group. No current group gives false. A
        /// group whose name is a key of the privilege groups gives true. A named group missing from
        /// that map logs a no-privilege-group message and gives false. Any other group option
        /// throws. Only the constructor calls this.
        /// </summary>
        private bool checkPrivileges(elmevio.odl.intf.types.erschema.SchemaPrivileges privileges) {
            elmevio.odl.intf.types.erschema.GroupOption currGroup;
            currGroup = privileges.getCurrGroup();
            bool returnRef;
            if (currGroup.isNone()) {
                returnRef = false;
            }
            else {
                if (currGroup.isGroup()) {
                    string groupName;
                    groupName = currGroup.asGroup().getGroupName();
                    if (privileges.getPrivilegeGroups().hasKey(groupName)) {
                        returnRef = true;
                    }
                    else {
                        // addCoreMsg writes to the same logger as addMsg.
                        this.addCoreMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoPrivilegeGroup(groupName));
                        returnRef = false;
                    }
                }
                else {
                    throw ocean.common.Err.err();
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Builds a new parameter map that keeps only entries whose entity name exists in the
        /// schema. Example: entries p1→Customer and p2→Ghost, with no Ghost entity, give a map
        /// holding only p1 and one unknown-parameter-entity message for p2. Later entries are added
        /// with put on the map built so far. An empty parameter list yields EMPTY.
        /// </summary>
        private elmevio.odl.intf.types.query.RSQueryParams checkParams(elmevio.odl.intf.types.query.RSQueryParams @params) {
            elmevio.odl.intf.types.query.RSQueryParams.Entry[] paramsList;
            paramsList = @params.getAll();
            elmevio.odl.intf.types.query.RSQueryParams returnRef;
            returnRef = elmevio.odl.intf.types.query.RSQueryParams.EMPTY;
            elmevio.odl.intf.types.erschema.EntityDefs entities;
            entities = this.schema.getEntities();
            for (int i = 0; (i < paramsList.Length); i++) {
                elmevio.odl.intf.types.query.RSQueryParams.Entry paramsEnt;
                paramsEnt = paramsList[i];
                string entityName;
                entityName = paramsEnt.value.getEntityName();
                if ((entities.tryGet(entityName) == null)) {
                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkUnkParamEntity(paramsEnt.key, entityName));
                }
                else {
                    // Reads the entry again through paramsList[i]; it is the same entry as
                    // paramsEnt.
                    returnRef = returnRef.put(paramsList[i].key, paramsList[i].value);
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks the variables before the iterators, both in the same environment. Iterators
        /// extend the environment only for their own child nodes, so the variables of this node are
        /// checked without the bindings its iterators introduce.
        /// </summary>
        private elmevio.odl.intf.types.query.RSQueryNode checkNode(elmevio.odl.intf.types.query.RSQueryNode node, elmevio.odl.intf.types.query.QueryEnv env) {
            node = node.setVars(this.checkVars(node.getVars(), env));
            node = node.setIters(this.checkIters(node.getIters(), env));
            elmevio.odl.intf.types.query.RSQueryNode returnRef;
            returnRef = node;
            return returnRef;
        }
        
        /// <summary>
        /// Builds a new variable list in the original order, with each expression replaced by its
        /// checked form. Value expressions go through check and then updExpr. Identity expressions
        /// that fail become value error expressions, so a variable's expression kind can change
        /// from identity to value. No variable is ever dropped, so the output has as many entries
        /// as the input.
        /// </summary>
        private elmevio.odl.intf.types.query.QueryVars checkVars(elmevio.odl.intf.types.query.QueryVars vars, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.QueryVars checkedVars;
            checkedVars = elmevio.odl.intf.types.query.QueryVars.EMPTY;
            for (int i = 0; (i < vars.size()); i++) {
                elmevio.odl.intf.types.query.QueryVar var;
                var = vars.get(i);
                elmevio.odl.intf.types.query.QueryVarExpr varExpr;
                varExpr = var.getExpr();
                elmevio.odl.intf.types.query.QueryVarExpr checkedVarExpr;
                if (varExpr.isValueExpr()) {
                    elmevio.odl.intf.types.query.ValueExpr checkedExpr;
                    checkedExpr = this.check(varExpr.asValueExpr(), env);
                    // updExpr turns the result into a fixer error whenever the logger reports a
                    // last message.
                    checkedExpr = this.updExpr(checkedExpr);
                    checkedVarExpr = elmevio.odl.intf.types.query.QueryVarExpr.createValueExpr(checkedExpr);
                }
                else {
                    if (varExpr.isIdentExpr()) {
                        elmevio.odl.intf.types.query.IdentExpr checkedExpr;
                        checkedExpr = this.tryCheck(varExpr.asIdentExpr(), env);
                        if ((checkedExpr == null)) {
                            // getErrorExpr wraps the message that tryCheck has just logged.
                            checkedVarExpr = elmevio.odl.intf.types.query.QueryVarExpr.createValueExpr(this.getErrorExpr());
                        }
                        else {
                            checkedVarExpr = elmevio.odl.intf.types.query.QueryVarExpr.createIdentExpr(checkedExpr);
                        }
                    }
                    else {
                        // Any QueryVarExpr variant other than value or identity throws.
                        throw ocean.common.Err.errM(varExpr);
                    }
                }
                checkedVars = checkedVars.add(var.setExpr(checkedVarExpr));
            }
            return checkedVars;
        }
        
        /// <summary>
        /// Normalises a checked variable expression. When the logger returns a last message, the
        /// result is always a fixer error built from it, and Err.info is called if expr was not
        /// itself an error. With no message, expr is returned as it is, and Err.info is called if
        /// expr is an error that is neither local nor equal to a parser error. Example: a failed
        /// attribute check logs no-attribute and returns VALUE_ERROR, which this method turns into
        /// a fixer error carrying that message.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr updExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
            elmevio.odl.intf.types.datatypes.DataErrorInfo errorInfo;
            errorInfo = QueryFixer.tryGetError(expr);
            elmevio.odl.intf.types.fixer.FixerErrorInfo lastMsg;
            lastMsg = this.log.tryGetLastMsg();
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if ((lastMsg != null)) {
                if ((errorInfo == null)) {
                    ocean.common.Err.info("inconsistent query fixer");
                }
                returnRef = elmevio.odl.intf.types.query.ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createFixer(lastMsg));
            }
            else {
                if ((errorInfo != null)) {
                    if ((!QueryFixer.isFolioError(errorInfo) 
                                && !errorInfo.eq(elmevio.odl.intf.types.datatypes.DataErrorInfo.createParser()))) {
                        ocean.common.Err.info("inconsistent query fixer");
                    }
                    returnRef = expr;
                }
                else {
                    returnRef = expr;
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks each iterator in order, giving it an identifier made from its key. On success the
        /// checked for-expression is bound into a child environment and the child node is checked
        /// recursively in it. If that binding fails, only Err.info is called and the child node is
        /// left as it was. On failure the iterator keeps its key but gets an error for-expression
        /// with an empty sort order and an empty child node, so its nested content is discarded.
        /// Sibling iterators are all checked in the same env.
        /// </summary>
        private elmevio.odl.intf.types.query.QueryIters checkIters(elmevio.odl.intf.types.query.QueryIters iters, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.QueryIters checkedIters;
            checkedIters = elmevio.odl.intf.types.query.QueryIters.EMPTY;
            for (int i = 0; (i < iters.size()); i++) {
                elmevio.odl.intf.types.query.QueryIter iter;
                iter = iters.get(i);
                elmevio.odl.intf.types.query.OrderedForExpr checkedIter;
                checkedIter = this.tryCheckIter(iter.getExpr(), env, elmevio.odl.intf.types.query.EnvIdent.createIdent(iter.getKey()));
                if ((checkedIter != null)) {
                    iter = iter.setExpr(checkedIter);
                    elmevio.odl.intf.types.query.QueryEnv itEnv;
                    // Extends the environment with the checked iterator so the child node can
                    // refer to the new binding through the iterator's key.
                    itEnv = this.eu.tryExtendEnv(env, iter.getExpr().getIter(), elmevio.odl.intf.types.query.EnvIdent.createIdent(iter.getKey()));
                    if ((itEnv == null)) {
                        ocean.common.Err.info("this shouldn\'t happend");
                    }
                    else {
                        elmevio.odl.intf.types.query.RSQueryNode checkedNode;
                        checkedNode = this.checkNode(iter.getNode(), itEnv);
                        iter = iter.setNode(checkedNode);
                    }
                }
                else {
                    // getErrorForExpr uses the message logged while tryCheckIter failed.
                    iter = iter.setExpr(elmevio.odl.intf.types.query.OrderedForExpr.create(this.getErrorForExpr(), elmevio.odl.intf.types.query.SortOrder.EMPTY));
                    iter = iter.setNode(elmevio.odl.intf.types.query.RSQueryNode.create(elmevio.odl.intf.types.query.QueryVars.EMPTY, elmevio.odl.intf.types.query.QueryIters.EMPTY));
                }
                checkedIters = checkedIters.add(iter);
            }
            return checkedIters;
        }
        
        /// <summary>
        /// Builds the error for-expression for a failed iterator. It is a fixer error from the
        /// logger's last message, or the shared FOREXPR_ERROR after Err.info when the logger has
        /// none.
        /// </summary>
        private elmevio.odl.intf.types.query.ForExpr getErrorForExpr() {
            elmevio.odl.intf.types.fixer.FixerErrorInfo lastMsg;
            lastMsg = this.log.tryGetLastMsg();
            elmevio.odl.intf.types.query.ForExpr result;
            if ((lastMsg != null)) {
                result = elmevio.odl.intf.types.query.ForExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createFixer(lastMsg));
            }
            else {
                ocean.common.Err.info("inconsistent query fixer");
                result = QueryFixer.FOREXPR_ERROR;
            }
            return result;
        }
        
        /// <summary>
        /// Builds the error value for a failed identity expression. It is a fixer error from the
        /// logger's last message, or the shared VALUE_ERROR after Err.info when the logger has
        /// none.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr getErrorExpr() {
            elmevio.odl.intf.types.fixer.FixerErrorInfo lastMsg;
            lastMsg = this.log.tryGetLastMsg();
            elmevio.odl.intf.types.query.ValueExpr result;
            if ((lastMsg != null)) {
                result = elmevio.odl.intf.types.query.ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createFixer(lastMsg));
            }
            else {
                ocean.common.Err.info("inconsistent query fixer");
                result = QueryFixer.VALUE_ERROR;
            }
            return result;
        }
        
        /// <summary>
        /// Runs a structural check and then a type check of the whole result in the same
        /// environment. Errors from checkExpr are returned unchanged. A type failure yields
        /// VALUE_ERROR after checkTypes has logged INCORRECT_TYPES. Most sub-expressions are
        /// checked through this method, so type checking repeats at each nesting level.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr check(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            expr = this.checkExpr(expr, env);
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (QueryFixer.isError(expr)) {
                returnRef = expr;
            }
            else {
                if (!this.checkTypes(expr, env)) {
                    returnRef = QueryFixer.VALUE_ERROR;
                }
                else {
                    returnRef = expr;
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Dispatches on the expression variant. Constants pass through unchanged. Every other
        /// known variant has its own checker, and a composite is rebuilt only when its inner check
        /// produced no error; otherwise the inner error is returned. Expression references and bare
        /// for-expressions are rejected with a message. Unary operands use checkExpr and so skip
        /// the per-operand type check, while parenthesised expressions use check. Unknown variants
        /// throw.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr checkExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (expr.isConstVal()) {
                returnRef = expr;
            }
            else {
                if (expr.isValueParam()) {
                    returnRef = this.checkValueParam(expr.asValueParam(), env);
                }
                else {
                    if (expr.isValueRef()) {
                        returnRef = this.checkValueRef(expr.asValueRef(), env);
                    }
                    else {
                        if (expr.isSpecialSql()) {
                            // Special SQL needs only the SQL privilege; its text is not inspected.
                            returnRef = this.check(expr.asSpecialSql());
                        }
                        else {
                            if (expr.isParentheses()) {
                                elmevio.odl.intf.types.query.ValueExpr innerExpr;
                                innerExpr = this.check(expr.asParentheses(), env);
                                returnRef = (QueryFixer.isError(innerExpr) 
                                            ? innerExpr : elmevio.odl.intf.types.query.ValueExpr.createParentheses(innerExpr));
                            }
                            else {
                                if (expr.isUnary()) {
                                    elmevio.odl.intf.types.query.UnaryValueExpr unary;
                                    unary = expr.asUnary();
                                    elmevio.odl.intf.types.query.ValueExpr innerExpr;
                                    innerExpr = this.checkExpr(unary.getExpr(), env);
                                    returnRef = (QueryFixer.isError(innerExpr) 
                                                ? innerExpr : elmevio.odl.intf.types.query.ValueExpr.createUnary(unary.setExpr(innerExpr)));
                                }
                                else {
                                    if (expr.isBinaryExpr()) {
                                        returnRef = this.checkBinaryExpr(expr.asBinaryExpr(), env);
                                    }
                                    else {
                                        if (expr.isMultiExpr()) {
                                            returnRef = this.check(expr.asMultiExpr(), env);
                                        }
                                        else {
                                            if (expr.isAttribute()) {
                                                returnRef = this.check(expr.asAttribute(), env);
                                            }
                                            else {
                                                if (expr.isAggregation()) {
                                                    returnRef = this.check(expr.asAggregation(), env);
                                                }
                                                else {
                                                    if (expr.isCmpMany()) {
                                                        returnRef = this.check(expr.asCmpMany(), env);
                                                    }
                                                    else {
                                                        if (expr.isExists()) {
                                                            elmevio.odl.intf.types.query.ForExpr existsExpr;
                                                            // Exists and count subqueries are checked as
                                                            // for-expressions with the UNKNOWN identity. A
                                                            // for-expression error is re-wrapped as a value
                                                            // error carrying the same info.
                                                            existsExpr = this.check(expr.asExists(), env, QueryFixer.UNKNOWN);
                                                            returnRef = (QueryFixer.isError(existsExpr) 
                                                                        ? QueryFixer.getForExprErrorAsExprError(existsExpr) : elmevio.odl.intf.types.query.ValueExpr.createExists(existsExpr));
                                                        }
                                                        else {
                                                            if (expr.isCount()) {
                                                                elmevio.odl.intf.types.query.ForExpr countExpr;
                                                                countExpr = this.check(expr.asCount(), env, QueryFixer.UNKNOWN);
                                                                returnRef = (QueryFixer.isError(countExpr) 
                                                                            ? QueryFixer.getForExprErrorAsExprError(countExpr) : elmevio.odl.intf.types.query.ValueExpr.createCount(countExpr));
                                                            }
                                                            else {
                                                                if (expr.isExprRef()) {
                                                                    // Expression references are not resolved here, so
                                                                    // any one that is still present is reported and
                                                                    // fails.
                                                                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoExpressionReference(expr.asExprRef()));
                                                                    returnRef = QueryFixer.VALUE_ERROR;
                                                                }
                                                                else {
                                                                    if (expr.isError()) {
                                                                        elmevio.odl.intf.types.datatypes.DataErrorInfo dataError;
                                                                        dataError = expr.asError();
                                                                        // Errors already in the query go through checkError,
                                                                        // which keeps most kinds and logs fixer errors
                                                                        // again.
                                                                        returnRef = this.checkError(expr, dataError);
                                                                    }
                                                                    else {
                                                                        if (expr.isForExpr()) {
                                                                            // A for-expression standing where a value is needed
                                                                            // is not allowed.
                                                                            this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkEntityExpressionNotAllowed());
                                                                            returnRef = QueryFixer.VALUE_ERROR;
                                                                        }
                                                                        else {
                                                                            if (expr.isAggregationWithRef()) {
                                                                                returnRef = this.check(expr.asAggregationWithRef(), env);
                                                                            }
                                                                            else {
                                                                                if (expr.isCmpManyWithRef()) {
                                                                                    returnRef = this.check(expr.asCmpManyWithRef(), env);
                                                                                }
                                                                                else {
                                                                                    if (expr.isExistsWithRef()) {
                                                                                        elmevio.odl.intf.types.query.ForExpr existsExpr;
                                                                                        existsExpr = this.check(expr.asExistsWithRef(), env, QueryFixer.UNKNOWN);
                                                                                        returnRef = (QueryFixer.isError(existsExpr) 
                                                                                                    ? QueryFixer.getForExprErrorAsExprError(existsExpr) : elmevio.odl.intf.types.query.ValueExpr.createExists(existsExpr));
                                                                                    }
                                                                                    else {
                                                                                        if (expr.isCountWithRef()) {
                                                                                            elmevio.odl.intf.types.query.ForExpr countExpr;
                                                                                            countExpr = this.check(expr.asCountWithRef(), env, QueryFixer.UNKNOWN);
                                                                                            returnRef = (QueryFixer.isError(countExpr) 
                                                                                                        ? QueryFixer.getForExprErrorAsExprError(countExpr) : elmevio.odl.intf.types.query.ValueExpr.createCount(countExpr));
                                                                                        }
                                                                                        else {
                                                                                            if (expr.isHierarchyExpr()) {
                                                                                                returnRef = this.check(expr.asHierarchyExpr(), env);
                                                                                            }
                                                                                            else {
                                                                                                // Any variant not listed above throws.
                                                                                                throw ocean.common.Err.errM(expr);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Decides what to do with an error expression already in the query. Unknown, parser, SQL,
        /// XML and local errors are kept unchanged. A fixer error has its message logged again and
        /// is replaced with VALUE_ERROR, so a later updExpr or getErrorExpr can build a new fixer
        /// error from the logger. Any other error kind throws.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr checkError(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.datatypes.DataErrorInfo error) {
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if ((((error.isUnknown() 
                        || error.isParser()) 
                        || error.isSql()) 
                        || error.isXml()) 
                        || error.isLocal()) {
                returnRef = expr;
            }
            else {
                if (error.isFixer()) {
                    this.addMsg(error.asFixer().getMsg());
                    returnRef = QueryFixer.VALUE_ERROR;
                }
                else {
                    throw ocean.common.Err.errM(error);
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// A value parameter is valid only when its name is a key of the environment's value
        /// parameters. Otherwise an unknown-value-param message is logged and VALUE_ERROR is
        /// returned.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr checkValueParam(string vparam, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (env.getVParams().hasKey(vparam)) {
                returnRef = elmevio.odl.intf.types.query.ValueExpr.createValueParam(vparam);
            }
            else {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkUnkValueParam(vparam));
                returnRef = QueryFixer.VALUE_ERROR;
            }
            return returnRef;
        }
        
        /// <summary>
        /// Validates a stack/item reference to a value. The stack index must lie in [0, stack
        /// size). Item index 0 names the stack entry's own item and 1..n name items[ix-1], so an
        /// item index equal to items.size() is valid. Example: with 2 items, item index 2 reads
        /// items.get(1) and index 3 is outside. The referenced item must be a value, not an entity.
        /// A valid reference returns a new value ref, and every failure logs one message.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr checkValueRef(elmevio.odl.intf.types.query.LocalEnvRef @ref, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            elmevio.odl.intf.types.query.EnvStack stack;
            stack = env.getStack();
            if (((@ref.getStackIx() < 0) 
                        || (@ref.getStackIx() >= stack.size()))) {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkVRPosOutsideStack(@ref.getStackIx()));
            }
            else {
                elmevio.odl.intf.types.query.EnvStackItem soruceStackItem;
                soruceStackItem = stack.get(@ref.getStackIx());
                elmevio.odl.intf.types.query.EnvItems items;
                items = soruceStackItem.getItems();
                if (((@ref.getItemIx() < 0) 
                            || (@ref.getItemIx() > items.size()))) {
                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkVRLocalPositionOutside(@ref));
                }
                else {
                    if ((@ref.getItemIx() == 0)) {
                        if (this.isValueItem(soruceStackItem.getItem())) {
                            return elmevio.odl.intf.types.query.ValueExpr.createValueRef(@ref);
                        }
                        else {
                            this.addVRNoValueItemAtItemsPosMsg(@ref);
                        }
                    }
                    else {
                        elmevio.odl.intf.types.query.EnvItem sourceItem;
                        sourceItem = items.get((@ref.getItemIx() - 1));
                        if (this.isValueItem(sourceItem)) {
                            return elmevio.odl.intf.types.query.ValueExpr.createValueRef(@ref);
                        }
                        else {
                            this.addVRNoValueItemAtItemsPosMsg(@ref);
                        }
                    }
                }
            }
            // Reached only from the failure branches, because every success returns early.
            returnRef = QueryFixer.VALUE_ERROR;
            return returnRef;
        }
        
        /// <summary>
        /// Logs the message for a reference whose stack and item positions exist but hold an entity
        /// instead of a value.
        /// </summary>
        private void addVRNoValueItemAtItemsPosMsg(elmevio.odl.intf.types.query.LocalEnvRef @ref) {
            this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkVrNoValueItemAtItemsPos(@ref.getStackIx(), @ref.getItemIx()));
        }
        
        /// <summary>
        /// Entity items are not values and value items are; any other item kind throws.
        /// </summary>
        private bool isValueItem(elmevio.odl.intf.types.query.EnvItem item) {
            bool returnRef;
            if (item.isEntity()) {
                returnRef = false;
            }
            else {
                if (item.isValue()) {
                    returnRef = true;
                }
                else {
                    throw ocean.common.Err.errM(item);
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Both operands are always checked, even when the first fails, so messages for both sides
        /// end up in the log. The first operand's error is returned before the second's. On success
        /// the binary node is rebuilt with both checked operands.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr checkBinaryExpr(elmevio.odl.intf.types.query.BinaryValueExpr binary, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ValueExpr e1Type;
            e1Type = this.check(binary.getE1(), env);
            elmevio.odl.intf.types.query.ValueExpr e2Type;
            e2Type = this.check(binary.getE2(), env);
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (QueryFixer.isError(e1Type)) {
                returnRef = e1Type;
            }
            else {
                if (QueryFixer.isError(e2Type)) {
                    returnRef = e2Type;
                }
                else {
                    returnRef = elmevio.odl.intf.types.query.ValueExpr.createBinaryExpr(binary.setE1(e1Type).setE2(e2Type));
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Hierarchy expressions require hierarchySupport. The environment reference is first
        /// validated as a link with an empty path, then resolved to an entity type that must be
        /// marked as iterating. The environment is then cut at that reference. For the path kind,
        /// the path element is checked in the cut environment; the level kind needs no further
        /// check. The result wraps the expression as it was given.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr check(elmevio.odl.intf.types.query.HierarchyExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (this.hierarchySupport) {
                elmevio.odl.intf.types.query.EnvRef envRef;
                envRef = expr.getEnvRef();
                if (!this.checkLink(elmevio.odl.intf.types.query.LinkExpr.create(envRef, elmevio.odl.intf.types.query.LinkPath.EMPTY), env)) {
                    returnRef = QueryFixer.VALUE_ERROR;
                }
                else {
                    elmevio.odl.intf.types.query.EntityType envType;
                    // A null result gives VALUE_ERROR without adding a message at this step.
                    envType = elmevio.odl.impl.common.EnvUtils.tryResolveEntityRef(envRef, env);
                    if ((envType == null)) {
                        returnRef = QueryFixer.VALUE_ERROR;
                    }
                    else {
                        // Only entity types with iterate set can anchor a hierarchy.
                        if (!envType.getIterate()) {
                            this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoHierarchyEnv());
                            returnRef = QueryFixer.VALUE_ERROR;
                        }
                        else {
                            // The path element is checked against the environment as cut by
                            // tryCutHierarchyEnv at the referenced entry.
                            env = this.tryCutHierarchyEnv(env, envRef);
                            if ((env == null)) {
                                returnRef = QueryFixer.VALUE_ERROR;
                            }
                            else {
                                elmevio.odl.intf.types.query.HierarchyExprKind kind;
                                kind = expr.getKind();
                                if (kind.isPath()) {
                                    elmevio.odl.intf.types.query.ValueExpr checkedElem;
                                    checkedElem = this.check(kind.asPath().getPathElem(), env);
                                    if (QueryFixer.isError(checkedElem)) {
                                        returnRef = checkedElem;
                                    }
                                    else {
                                        returnRef = elmevio.odl.intf.types.query.ValueExpr.createHierarchyExpr(expr);
                                    }
                                }
                                else {
                                    // Kinds other than path or level throw.
                                    if (!kind.isLevel()) {
                                        throw ocean.common.Err.errM(kind);
                                    }
                                    returnRef = elmevio.odl.intf.types.query.ValueExpr.createHierarchyExpr(expr);
                                }
                            }
                        }
                    }
                }
            }
            else {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoHierarchyExpr());
                returnRef = QueryFixer.VALUE_ERROR;
            }
            return returnRef;
        }
        
        /// <summary>
        /// Hierarchies can only be anchored on local stack references. A parameter reference logs a
        /// message and yields null. A local reference is cut by EnvUtils.tryCutEnv, which may also
        /// return null. Other reference kinds throw.
        /// </summary>
        private elmevio.odl.intf.types.query.QueryEnv tryCutHierarchyEnv(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvRef envRef) {
            elmevio.odl.intf.types.query.EnvRefKind refKind;
            refKind = envRef.getRef();
            elmevio.odl.intf.types.query.QueryEnv returnRef;
            if (refKind.isParam()) {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkCannotParamForHierarchy(refKind.asParam()));
                returnRef = null;
            }
            else {
                if (refKind.isLocal()) {
                    returnRef = this.eu.tryCutEnv(env, envRef);
                }
                else {
                    throw ocean.common.Err.errM(refKind);
                }
            }
            return returnRef;
        }
        
        private elmevio.odl.intf.types.query.ValueExpr check(string specialSql) {
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (!this.checkSqlAccess()) {
                returnRef = QueryFixer.VALUE_ERROR;
            }
            else {
                returnRef = elmevio.odl.intf.types.query.ValueExpr.createSpecialSql(specialSql);
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks every argument first. Any argument error gives VALUE_ERROR without running the
        /// per-kind check. Otherwise the argument list is replaced with the checked forms and
        /// validated according to the function kind.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr check(elmevio.odl.intf.types.query.MultiValueExpr mExpr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ValueExprs tryCheckResult;
            tryCheckResult = this.tryCheck(mExpr.getExprs(), env);
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if ((tryCheckResult == null)) {
                returnRef = QueryFixer.VALUE_ERROR;
            }
            else {
                mExpr = mExpr.setExprs(tryCheckResult);
                if (!this.check(mExpr.getExprs(), mExpr.getKind())) {
                    returnRef = QueryFixer.VALUE_ERROR;
                }
                else {
                    returnRef = elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(mExpr);
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks the expressions in order and stops at the first error by returning null. Later
        /// expressions are left unchecked and log nothing. Otherwise it returns the list with each
        /// entry replaced by its checked form. An empty list is returned unchanged.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExprs tryCheck(elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl.intf.types.query.QueryEnv env) {
            for (int i = 0; (i < exprs.size()); i++) {
                elmevio.odl.intf.types.query.ValueExpr tempExpr;
                tempExpr = exprs.get(i);
                tempExpr = this.check(tempExpr, env);
                if (QueryFixer.isError(tempExpr)) {
                    return null;
                }
                exprs = exprs.put(i, tempExpr);
            }
            return exprs;
        }
        
        /// <summary>
        /// Validates a multi-value function by kind. Substring, in-list, if-else and today need
        /// nothing more. User functions need function and entity access and must exist in the
        /// schema. Create-date and create-time throw, with a message saying they must be inlined in
        /// the query retriever. Str-cat with fewer than two arguments logs an
        /// incorrect-number-of-arguments message but still returns true, so the expression is kept
        /// and updExpr later sees the logged message. Unknown kinds throw.
        /// </summary>
        private bool check(elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl.intf.types.query.MultiExprKind kind) {
            bool returnRef;
            if ((((kind.isSubstring() 
                        || kind.isInList()) 
                        || kind.isIfElse()) 
                        || kind.isToday())) {
                returnRef = true;
            }
            else {
                if (kind.isUserFunc()) {
                    elmevio.odl.intf.types.erschema.FunctionRef fn;
                    fn = kind.asUserFunc();
                    if (this.checkFunctionAccess(fn)) {
                        returnRef = this.checkFunc(kind.asUserFunc());
                    }
                    else {
                        returnRef = false;
                    }
                }
                else {
                    if ((kind.isCreateDate() 
                                || kind.isCreateTime())) {
                        throw ocean.common.Err.err("this must be inlined in query retriever");
                    }
                    else {
                        if ((kind.isStrCat() 
                                    || kind.isInfixStrCat())) {
                            if ((exprs.size() < 2)) {
                                this.addMsg(elmevio.odl.intf.types.fixer.QueryFixerMsg.createFunctions(elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.createIncorrectNumberOfArguments("strcat")));
                            }
                            returnRef = true;
                        }
                        else {
                            throw ocean.common.Err.errM(kind);
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// A function needs both the function privilege and access to the entity ref built by
        /// EntityRef.create from the function's name. The checks stop at the first failure, so at
        /// most one access message is logged.
        /// </summary>
        private bool checkFunctionAccess(elmevio.odl.intf.types.erschema.FunctionRef funRef) {
            bool returnRef;
            if (!this.checkFuncAccess(funRef)) {
                returnRef = false;
            }
            else {
                if (!this.checkEntAccess(elmevio.odl.intf.types.erschema.EntityRef.create(funRef.getFn()))) {
                    returnRef = false;
                }
                else {
                    returnRef = true;
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks the left value in the outer env, then the iterator with the UNKNOWN identity,
        /// then the right expression in the env extended with the checked iterator. Errors are
        /// propagated as they are, with for-expression errors converted to value errors. A failed
        /// extension calls Err.info and gives VALUE_ERROR. On success the node is rebuilt with the
        /// iterator stored as a for-expression value.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr check(elmevio.odl.intf.types.query.CmpManyWithRefExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ValueExpr leftExprType;
            leftExprType = this.check(expr.getValueExpr(), env);
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (QueryFixer.isError(leftExprType)) {
                returnRef = leftExprType;
            }
            else {
                elmevio.odl.intf.types.query.ForExpr iterType;
                iterType = this.check(expr.getIter(), env, QueryFixer.UNKNOWN);
                if (QueryFixer.isError(iterType)) {
                    returnRef = QueryFixer.getForExprErrorAsExprError(iterType);
                }
                else {
                    env = this.eu.tryExtendEnv(env, iterType, QueryFixer.UNKNOWN);
                    if ((env == null)) {
                        ocean.common.Err.info("this shouldn\'t happend");
                        returnRef = QueryFixer.VALUE_ERROR;
                    }
                    else {
                        elmevio.odl.intf.types.query.ValueExpr rightExprType;
                        rightExprType = this.check(expr.getExpr(), env);
                        if (QueryFixer.isError(rightExprType)) {
                            returnRef = rightExprType;
                        }
                        else {
                            expr = expr.setExpr(rightExprType);
                            expr = expr.setValueExpr(leftExprType);
                            expr = expr.setIter(elmevio.odl.intf.types.query.ForExprVal.createForExpr(iterType));
                            returnRef = elmevio.odl.intf.types.query.ValueExpr.createCmpManyWithRef(expr);
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks the iterator with the UNKNOWN identity, then the aggregated expression in the env
        /// extended with the checked iterator. Iterator errors are converted to value errors and
        /// inner errors are returned as they are. On success the iterator is stored as a
        /// for-expression value and the expression is replaced by its checked form.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr check(elmevio.odl.intf.types.query.AggregationWithRefExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ForExpr forType;
            forType = this.check(expr.getIter(), env, QueryFixer.UNKNOWN);
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (QueryFixer.isError(forType)) {
                returnRef = QueryFixer.getForExprErrorAsExprError(forType);
            }
            else {
                env = this.eu.tryExtendEnv(env, forType, QueryFixer.UNKNOWN);
                if ((env == null)) {
                    ocean.common.Err.info("this shouldn\'t happend");
                    returnRef = QueryFixer.VALUE_ERROR;
                }
                else {
                    elmevio.odl.intf.types.query.ValueExpr exprType;
                    exprType = this.check(expr.getExpr(), env);
                    if (QueryFixer.isError(exprType)) {
                        returnRef = exprType;
                    }
                    else {
                        expr = expr.setIter(elmevio.odl.intf.types.query.ForExprVal.createForExpr(forType));
                        expr = expr.setExpr(exprType);
                        returnRef = elmevio.odl.intf.types.query.ValueExpr.createAggregationWithRef(expr);
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// An iterator given as a for-expression is checked. One given as a named reference is not
        /// resolved and fails with a no-entity-reference message. Other kinds throw.
        /// </summary>
        private elmevio.odl.intf.types.query.ForExpr check(elmevio.odl.intf.types.query.ForExprVal iter, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
            elmevio.odl.intf.types.query.ForExpr returnRef;
            if (iter.isForExpr()) {
                returnRef = this.check(iter.asForExpr(), env, ident);
            }
            else {
                if (iter.isRef()) {
                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoEntityReference(iter.asRef()));
                    returnRef = QueryFixer.FOREXPR_ERROR;
                }
                else {
                    throw ocean.common.Err.errM(iter);
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Runs the type checker with a new warning stream and the trailing flag set to true. On
        /// failure it logs a single INCORRECT_TYPES message. Individual type problems reported by
        /// the checker go through WarnErrStream as warnings, not into the fixer log.
        /// </summary>
        private bool checkTypes(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            bool returnRef;
            if (elmevio.odl.impl.common.TypeChecker.checkTypes(this.mkStream(), this.schema, expr, env, true)) {
                returnRef = true;
            }
            else {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.INCORRECT_TYPES);
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// Domain overload with the same reporting. It passes the given schema and no trailing
        /// flag.
        /// </summary>
        private bool checkTypes(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.odl.intf.types.query.DomainExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            bool returnRef;
            if (elmevio.odl.impl.common.TypeChecker.checkTypes(this.mkStream(), schema, expr, env)) {
                returnRef = true;
            }
            else {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.INCORRECT_TYPES);
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// An identity expression must resolve to an existing, accessible entity whose link path is
        /// valid and made only of singular links. It returns expr unchanged on success and null on
        /// failure, after the failing step has logged its message.
        /// </summary>
        private elmevio.odl.intf.types.query.IdentExpr tryCheck(elmevio.odl.intf.types.query.IdentExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.erschema.EntityRef rsType;
            rsType = this.tryResolveEntityRef(expr.getEnvRef(), env);
            elmevio.odl.intf.types.query.IdentExpr returnRef;
            if (((rsType == null) 
                        || (!this.checkEntAccess(rsType) || !this.checkEnt(rsType)))) {
                returnRef = null;
            }
            else {
                elmevio.odl.intf.types.query.LinkPath linkPath;
                linkPath = expr.getLinkPath();
                if (!this.checkPath(rsType, linkPath)) {
                    returnRef = null;
                }
                else {
                    if (!this.checkSingular(linkPath)) {
                        returnRef = null;
                    }
                    else {
                        returnRef = expr;
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Validates an attribute access in order: resolve the entity reference, check its access
        /// and existence, check the link path and that all its links are singular, check attribute
        /// access on the entity the path ends at, and finally check that EnvUtils can resolve the
        /// attribute's type. If the source entity cannot be resolved, Err.info is called and
        /// attribute access is not checked. Any failure returns VALUE_ERROR.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr check(elmevio.odl.intf.types.query.AttrValueExpr agr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.erschema.EntityRef entity;
            entity = this.tryResolveEntityRef(agr.getEnvRef(), env);
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if ((entity == null)) {
                returnRef = QueryFixer.VALUE_ERROR;
            }
            else {
                if (!this.checkEntAccess(entity)) {
                    returnRef = QueryFixer.VALUE_ERROR;
                }
                else {
                    if (!this.checkEnt(entity)) {
                        returnRef = QueryFixer.VALUE_ERROR;
                    }
                    else {
                        elmevio.odl.intf.types.query.LinkPath linkPath;
                        linkPath = agr.getLinkPath();
                        if (!this.checkPath(entity, linkPath)) {
                            returnRef = QueryFixer.VALUE_ERROR;
                        }
                        else {
                            if (!this.checkSingular(linkPath)) {
                                returnRef = QueryFixer.VALUE_ERROR;
                            }
                            else {
                                elmevio.odl.intf.types.erschema.EntityRef srcEnt;
                                srcEnt = this.tryResolveAttrEntityRef(agr, env);
                                if ((srcEnt == null)) {
                                    ocean.common.Err.info("this shouldn\'t happend");
                                }
                                if (((srcEnt != null) 
                                            && !this.checkAttrAccess(srcEnt, agr.getAttrRef()))) {
                                    returnRef = QueryFixer.VALUE_ERROR;
                                }
                                else {
                                    if ((this.eu.tryResolveAttrType(agr, env) == null)) {
                                        string entName;
                                        entName = this.tryGetAttrEntityName(agr, env);
                                        if ((entName == null)) {
                                            // A null name is replaced before the no-attribute
                                            // message is built.
                                            entName = "";
                                        }
                                        this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoAttr(entName, agr.getAttrRef().getKey()));
                                        returnRef = QueryFixer.VALUE_ERROR;
                                    }
                                    else {
                                        returnRef = elmevio.odl.intf.types.query.ValueExpr.createAttribute(agr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Resolves the entity the attribute belongs to, after the link path, and converts its type
        /// to an entity ref. It is null when the type cannot be resolved.
        /// </summary>
        private elmevio.odl.intf.types.erschema.EntityRef tryResolveAttrEntityRef(elmevio.odl.intf.types.query.AttrValueExpr agr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.EntityType attrEntity;
            attrEntity = this.eu.tryResolveAttrEntity(agr, env);
            elmevio.odl.intf.types.erschema.EntityRef returnRef;
            returnRef = ((attrEntity != null) 
                        ? elmevio.odl.impl.common.EntityRefHelpers.tryGetEntity(attrEntity) : null);
            return returnRef;
        }
        
        /// <summary>
        /// Returns the name of the entity the attribute belongs to. It is null when the type cannot
        /// be resolved or its entity is unknown, and any other entity option throws.
        /// </summary>
        private string tryGetAttrEntityName(elmevio.odl.intf.types.query.AttrValueExpr agr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.EntityType attrEntity;
            attrEntity = this.eu.tryResolveAttrEntity(agr, env);
            string returnRef;
            if ((attrEntity != null)) {
                elmevio.odl.intf.types.query.EntityRefOption entOption;
                entOption = attrEntity.getEntity();
                if (entOption.isEntity()) {
                    return entOption.asEntity().getEntityName();
                }
                else {
                    if (!entOption.isUnknown()) {
                        throw ocean.common.Err.errM(entOption);
                    }
                }
            }
            returnRef = null;
            return returnRef;
        }
        
        /// <summary>
        /// Resolves an environment reference to an entity. Parameter references are looked up in
        /// the environment's entity parameters. Local references select a stack entry and an item
        /// within it, which must be an entity item with a known entity. Each failure logs a message
        /// and returns null, and unexpected variants throw.
        /// </summary>
        private elmevio.odl.intf.types.erschema.EntityRef tryResolveEntityRef(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.EnvRefKind refKind;
            refKind = envRef.getRef();
            elmevio.odl.intf.types.erschema.EntityRef returnRef;
            if (refKind.isParam()) {
                elmevio.odl.intf.types.erschema.EntityRef check;
                check = env.getParams().tryGet(refKind.asParam());
                if ((check == null)) {
                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkUnkEntityParam(refKind.asParam()));
                    returnRef = null;
                }
                else {
                    returnRef = check;
                }
            }
            else {
                if (refKind.isLocal()) {
                    elmevio.odl.intf.types.query.LocalEnvRef @ref;
                    @ref = refKind.asLocal();
                    elmevio.odl.intf.types.query.EnvStackItem item;
                    // tryGetEnvStackItem and tryGetSubItem log their own out-of-range messages.
                    item = this.tryGetEnvStackItem(env.getStack(), @ref.getStackIx());
                    if ((item == null)) {
                        returnRef = null;
                    }
                    else {
                        elmevio.odl.intf.types.query.EnvItem check;
                        check = this.tryGetSubItem(item, @ref);
                        if ((check == null)) {
                            returnRef = null;
                        }
                        else {
                            if (check.isEntity()) {
                                elmevio.odl.intf.types.query.EntityRefOption entity;
                                entity = check.asEntity().getEntity();
                                if (entity.isEntity()) {
                                    returnRef = entity.asEntity();
                                }
                                else {
                                    if (entity.isUnknown()) {
                                        this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkUnkEntityItemAtPos(@ref.getStackIx(), @ref.getItemIx()));
                                        returnRef = null;
                                    }
                                    else {
                                        throw ocean.common.Err.errM(entity);
                                    }
                                }
                            }
                            else {
                                if (check.isValue()) {
                                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoEntityItemAtItemsPos(@ref.getStackIx(), @ref.getItemIx()));
                                    returnRef = null;
                                }
                                else {
                                    throw ocean.common.Err.errM(item);
                                }
                            }
                        }
                    }
                }
                else {
                    throw ocean.common.Err.err();
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Item index 0 selects the entry's main item, and a positive index n selects items[n-1].
        /// Example: with 3 items, n=3 gives items.get(2), while n=4 or n=-1 logs a local-position
        /// message and returns null.
        /// </summary>
        private elmevio.odl.intf.types.query.EnvItem tryGetSubItem(elmevio.odl.intf.types.query.EnvStackItem item, elmevio.odl.intf.types.query.LocalEnvRef giRef) {
            int num;
            num = giRef.getItemIx();
            elmevio.odl.intf.types.query.EnvItem returnRef;
            if ((num == 0)) {
                returnRef = item.getItem();
            }
            else {
                if (((num >= 0) 
                            && ((num - 1) < item.getItems().size()))) {
                    returnRef = item.getItems().get((num - 1));
                }
                else {
                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkLocalPositionOutside(giRef));
                    returnRef = null;
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// The stack index must lie in [0, size). Otherwise a position-outside-stack message is
        /// logged and null is returned.
        /// </summary>
        private elmevio.odl.intf.types.query.EnvStackItem tryGetEnvStackItem(elmevio.odl.intf.types.query.EnvStack stack, int stackIx) {
            elmevio.odl.intf.types.query.EnvStackItem returnRef;
            if (((stackIx < 0) 
                        || (stackIx >= stack.size()))) {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkPosOutsideStack(stackIx));
                returnRef = null;
            }
            else {
                returnRef = stack.get(stackIx);
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks the iterator, then the inner expression in the env extended with the iterator as
        /// given in expr. Every failure returns the shared VALUE_ERROR rather than the inner error,
        /// so the specific reason survives only in the logger. A null env returns VALUE_ERROR
        /// without adding a message.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr check(elmevio.odl.intf.types.query.AggregationExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ForExpr forTypes;
            forTypes = this.check(expr.getIter(), env, QueryFixer.UNKNOWN);
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (QueryFixer.isError(forTypes)) {
                returnRef = QueryFixer.VALUE_ERROR;
            }
            else {
                env = this.eu.tryExtendEnv(env, expr.getIter(), QueryFixer.UNKNOWN);
                if ((env == null)) {
                    returnRef = QueryFixer.VALUE_ERROR;
                }
                else {
                    elmevio.odl.intf.types.query.ValueExpr exprType;
                    exprType = this.check(expr.getExpr(), env);
                    if (QueryFixer.isError(exprType)) {
                        returnRef = QueryFixer.VALUE_ERROR;
                    }
                    else {
                        expr = expr.setIter(forTypes);
                        expr = expr.setExpr(exprType);
                        returnRef = elmevio.odl.intf.types.query.ValueExpr.createAggregation(expr);
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks the compared value, then the iterator, then the inner expression in the env
        /// extended with the iterator as given in expr. Each failure returns the shared
        /// VALUE_ERROR. On success the value, the iterator and the inner expression are all
        /// replaced by their checked forms.
        /// </summary>
        private elmevio.odl.intf.types.query.ValueExpr check(elmevio.odl.intf.types.query.CmpManyExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.ValueExpr valueExpr;
            valueExpr = this.check(expr.getValueExpr(), env);
            elmevio.odl.intf.types.query.ValueExpr returnRef;
            if (QueryFixer.isError(valueExpr)) {
                returnRef = QueryFixer.VALUE_ERROR;
            }
            else {
                elmevio.odl.intf.types.query.ForExpr iterExpr;
                iterExpr = this.check(expr.getIter(), env, QueryFixer.UNKNOWN);
                if (QueryFixer.isError(iterExpr)) {
                    returnRef = QueryFixer.VALUE_ERROR;
                }
                else {
                    env = this.eu.tryExtendEnv(env, expr.getIter(), QueryFixer.UNKNOWN);
                    if ((env == null)) {
                        returnRef = QueryFixer.VALUE_ERROR;
                    }
                    else {
                        elmevio.odl.intf.types.query.ValueExpr exprType;
                        exprType = this.check(expr.getExpr(), env);
                        if (QueryFixer.isError(exprType)) {
                            returnRef = QueryFixer.VALUE_ERROR;
                        }
                        else {
                            expr = expr.setExpr(exprType);
                            expr = expr.setValueExpr(valueExpr);
                            expr = expr.setIter(iterExpr);
                            returnRef = elmevio.odl.intf.types.query.ValueExpr.createCmpMany(expr);
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Before any for-expression is checked, the whole current environment must pass checkEnv.
        /// Entity iterations, group-by forms and iter-group forms are checked by their own methods
        /// and rebuilt. Joins only call Err.info and fail. Existing errors pass through, and other
        /// kinds throw. Failures return FOREXPR_ERROR, with the actual reason held in the logger.
        /// </summary>
        private elmevio.odl.intf.types.query.ForExpr check(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
            elmevio.odl.intf.types.query.ForExpr returnRef;
            if (!this.checkEnv(env)) {
                returnRef = QueryFixer.FOREXPR_ERROR;
            }
            else {
                if (expr.isForEntity()) {
                    elmevio.odl.intf.types.query.ForEntity checkedAxis;
                    checkedAxis = this.tryCheck(expr.asForEntity(), env, ident);
                    if ((checkedAxis == null)) {
                        returnRef = QueryFixer.FOREXPR_ERROR;
                    }
                    else {
                        returnRef = elmevio.odl.intf.types.query.ForExpr.createForEntity(checkedAxis);
                    }
                }
                else {
                    if (expr.isForJoin()) {
                        ocean.common.Err.info("this shouldn\'t happend");
                        returnRef = QueryFixer.FOREXPR_ERROR;
                    }
                    else {
                        if (expr.isGroupBy()) {
                            elmevio.odl.intf.types.query.GroupByExpr checkedExpr;
                            checkedExpr = this.tryCheck(expr.asGroupBy(), env, ident);
                            if ((checkedExpr == null)) {
                                returnRef = QueryFixer.FOREXPR_ERROR;
                            }
                            else {
                                returnRef = elmevio.odl.intf.types.query.ForExpr.createGroupBy(checkedExpr);
                            }
                        }
                        else {
                            if (expr.isIterGroup()) {
                                elmevio.odl.intf.types.query.IterGroupExpr checkedExpr;
                                checkedExpr = this.tryCheckGroup(expr.asIterGroup(), env, ident);
                                if ((checkedExpr == null)) {
                                    returnRef = QueryFixer.FOREXPR_ERROR;
                                }
                                else {
                                    returnRef = elmevio.odl.intf.types.query.ForExpr.createIterGroup(checkedExpr);
                                }
                            }
                            else {
                                if (expr.isError()) {
                                    returnRef = expr;
                                }
                                else {
                                    throw ocean.common.Err.errM(expr);
                                }
                            }
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks a group-by in three environments. The iterator is checked in env. The group items
        /// are checked in env extended with the checked iterator. The filter is checked in env
        /// extended with the whole group-by expression rather than the raw iterator. Any failure
        /// returns null. On success the expression is rebuilt with the checked iterator, items and
        /// filter.
        /// </summary>
        private elmevio.odl.intf.types.query.GroupByExpr tryCheck(elmevio.odl.intf.types.query.GroupByExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
            elmevio.odl.intf.types.query.GroupByForExpr checkedIter;
            checkedIter = expr.getIter();
            checkedIter = this.tryCheck(checkedIter, env, ident);
            elmevio.odl.intf.types.query.GroupByExpr returnRef;
            if ((checkedIter == null)) {
                returnRef = null;
            }
            else {
                elmevio.odl.intf.types.query.QueryEnv refinedEnv;
                refinedEnv = this.eu.tryExtendEnv(env, elmevio.odl.impl.common.ForExprHelpers.toForExpr(checkedIter), ident);
                if ((refinedEnv == null)) {
                    returnRef = null;
                }
                else {
                    elmevio.odl.intf.types.query.GroupItems checkedItems;
                    checkedItems = this.tryCheck(expr.getGroupItems(), refinedEnv);
                    if ((checkedItems == null)) {
                        returnRef = null;
                    }
                    else {
                        elmevio.odl.intf.types.query.QueryEnv filterEnv;
                        filterEnv = this.eu.tryExtendEnv(env, elmevio.odl.intf.types.query.ForExpr.createGroupBy(expr), ident);
                        if ((filterEnv == null)) {
                            returnRef = null;
                        }
                        else {
                            elmevio.odl.intf.types.query.ValueExpr checkedFilter;
                            checkedFilter = this.check(expr.getFilter(), filterEnv);
                            if (QueryFixer.isError(checkedFilter)) {
                                returnRef = null;
                            }
                            else {
                                returnRef = expr.setIter(checkedIter).setGroupItems(checkedItems).setFilter(checkedFilter);
                            }
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// A group-by source is either an entity iteration or an iteration over an existing group.
        /// Each is checked and rewrapped in the same kind, null is returned on failure, and other
        /// kinds throw.
        /// </summary>
        private elmevio.odl.intf.types.query.GroupByForExpr tryCheck(elmevio.odl.intf.types.query.GroupByForExpr iter, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
            elmevio.odl.intf.types.query.GroupByForExpr returnRef;
            if (iter.isForEntity()) {
                elmevio.odl.intf.types.query.ForEntity checkedEnt;
                checkedEnt = this.tryCheck(iter.asForEntity(), env, ident);
                returnRef = ((checkedEnt == null) 
                            ? null : elmevio.odl.intf.types.query.GroupByForExpr.createForEntity(checkedEnt));
            }
            else {
                if (iter.isIterGroup()) {
                    elmevio.odl.intf.types.query.IterGroupExpr checkedGroup;
                    checkedGroup = this.tryCheckGroup(iter.asIterGroup(), env, ident);
                    returnRef = ((checkedGroup == null) 
                                ? null : elmevio.odl.intf.types.query.GroupByForExpr.createIterGroup(checkedGroup));
                }
                else {
                    throw ocean.common.Err.errM(iter);
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Iterating a group refers to a stack index, which must be in range and must hold a group.
        /// The filter is then checked in env extended with this iter-group. Example: ref 2 with a
        /// stack of size 2 logs position-outside-stack and returns null.
        /// </summary>
        private elmevio.odl.intf.types.query.IterGroupExpr tryCheckGroup(elmevio.odl.intf.types.query.IterGroupExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
            int groupIx;
            groupIx = expr.getRef();
            elmevio.odl.intf.types.query.IterGroupExpr returnRef;
            if (((groupIx < 0) 
                        || (groupIx >= env.getStack().size()))) {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkPosOutsideStack(groupIx));
                returnRef = null;
            }
            else {
                if ((env.getStack().get(groupIx).tryGetGroup() == null)) {
                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoGroupAtStackPos(groupIx));
                    returnRef = null;
                }
                else {
                    elmevio.odl.intf.types.query.QueryEnv filterEnv;
                    filterEnv = this.eu.tryExtendEnv(env, elmevio.odl.intf.types.query.ForExpr.createIterGroup(expr), ident);
                    if ((filterEnv == null)) {
                        returnRef = null;
                    }
                    else {
                        elmevio.odl.intf.types.query.ValueExpr checkedFilter;
                        checkedFilter = this.check(expr.getFilter(), filterEnv);
                        if (QueryFixer.isError(checkedFilter)) {
                            returnRef = null;
                        }
                        else {
                            returnRef = expr.setFilter(checkedFilter);
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks the items in order and returns null at the first failure. Otherwise it returns
        /// the list with each item replaced by its checked form.
        /// </summary>
        private elmevio.odl.intf.types.query.GroupItems tryCheck(elmevio.odl.intf.types.query.GroupItems items, elmevio.odl.intf.types.query.QueryEnv env) {
            for (int i = 0; (i < items.size()); i++) {
                elmevio.odl.intf.types.query.GroupItem item;
                item = items.get(i);
                item = this.tryCheck(item, env);
                if ((item == null)) {
                    return null;
                }
                items = items.put(i, item);
            }
            return items;
        }
        
        /// <summary>
        /// Expression items are checked as values and rewrapped. Entity items are link paths
        /// checked from local position (0,0), which requires an accessible entity, a valid path and
        /// only singular links. Entity items that pass are returned unchanged. Other item kinds
        /// throw.
        /// </summary>
        private elmevio.odl.intf.types.query.GroupItem tryCheck(elmevio.odl.intf.types.query.GroupItem item, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.GroupItem returnRef;
            if (item.isExpr()) {
                elmevio.odl.intf.types.query.ValueExpr checkedExpr;
                checkedExpr = this.check(item.asExpr(), env);
                // Tests isError on the expression directly.
                if (checkedExpr.isError()) {
                    returnRef = null;
                }
                else {
                    returnRef = elmevio.odl.intf.types.query.GroupItem.createExpr(checkedExpr);
                }
            }
            else {
                if (item.isEntity()) {
                    elmevio.odl.intf.types.query.LinkPath path;
                    path = item.asEntity();
                    elmevio.odl.intf.types.query.LinkExpr link;
                    // Anchors the path at local stack index 0, item 0 of the environment passed
                    // in.
                    link = elmevio.odl.intf.types.query.LinkExpr.create(elmevio.odl.intf.types.query.EnvRef.create(elmevio.odl.intf.types.query.EnvRefKind.mkLocal(0, 0), elmevio.odl.intf.types.erschema.EntityRef.create("")), path);
                    if (!this.checkEntityExpr(link, env)) {
                        returnRef = null;
                    }
                    else {
                        returnRef = item;
                    }
                }
                else {
                    throw ocean.common.Err.errM(item);
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// A link used as an entity must pass checkLink, and every link on its path must be
        /// singular.
        /// </summary>
        private bool checkEntityExpr(elmevio.odl.intf.types.query.LinkExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            bool returnRef;
            if (!this.checkLink(expr, env)) {
                returnRef = false;
            }
            else {
                if (!this.checkSingular(expr.getLinkPath())) {
                    returnRef = false;
                }
                else {
                    returnRef = true;
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks an entity iteration. The domain must pass the structural and type checks, then
        /// the filter is checked in the env extended by EnvUtils.tryExtendFilterEnv. The Filter
        /// location is pushed around the filter check so its messages are tagged, and popped right
        /// after. On success the axis is returned as it was given.
        /// </summary>
        private elmevio.odl.intf.types.query.ForEntity tryCheck(elmevio.odl.intf.types.query.ForEntity axis, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
            elmevio.odl.intf.types.query.ForEntity returnRef;
            if (!this.check(axis.getDomain(), env)) {
                returnRef = null;
            }
            else {
                if (!this.checkTypes(this.schema, axis.getDomain(), env)) {
                    returnRef = null;
                }
                else {
                    env = this.eu.tryExtendFilterEnv(env, axis.getDomain(), ident);
                    if ((env == null)) {
                        ocean.common.Err.info("this shouldn\'t happend");
                        returnRef = null;
                    }
                    else {
                        elmevio.odl.intf.types.query.ValueExprWithText filter;
                        filter = axis.getFilter();
                        this.log.pushLocation(elmevio.odl.intf.types.fixer.FixerErrorLocation.createFilter());
                        elmevio.odl.intf.types.query.ValueExpr checkedFilter;
                        checkedFilter = this.check(filter.getExpr(), env);
                        this.log.popLocation();
                        if (QueryFixer.isError(checkedFilter)) {
                            returnRef = null;
                        }
                        else {
                            returnRef = axis;
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Validates a domain by kind. Link domains go through checkLink. An all-of-entity domain
        /// needs access and existence. A where domain needs the where privilege, entity access and
        /// existence, and a valid condition. A user-function domain needs function access and
        /// existence, an existing entity named by the function, and valid arguments. Each check
        /// stops at its first failure, and unknown kinds throw.
        /// </summary>
        private bool check(elmevio.odl.intf.types.query.DomainExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            bool returnRef;
            if (expr.isLink()) {
                returnRef = this.checkLink(expr.asLink(), env);
            }
            else {
                if (expr.isAll()) {
                    if (!this.checkEntAccess(expr.asAll())) {
                        returnRef = false;
                    }
                    else {
                        returnRef = this.checkEnt(expr.asAll());
                    }
                }
                else {
                    if (expr.isWhere()) {
                        if (!this.checkWhereAccess()) {
                            returnRef = false;
                        }
                        else {
                            if (!this.checkEntAccess(expr.asWhere().getEntity())) {
                                returnRef = false;
                            }
                            else {
                                if (!this.checkEnt(expr.asWhere().getEntity())) {
                                    returnRef = false;
                                }
                                else {
                                    elmevio.odl.intf.types.query.ValueExpr condition;
                                    // The condition is checked in the environment passed in.
                                    condition = this.check(expr.asWhere().getCondition(), env);
                                    if (QueryFixer.isError(condition)) {
                                        returnRef = false;
                                    }
                                    else {
                                        returnRef = true;
                                    }
                                }
                            }
                        }
                    }
                    else {
                        if (expr.isUserFunct()) {
                            elmevio.odl.intf.types.query.UserFunct function;
                            function = expr.asUserFunct();
                            if (!this.checkFunctionAccess(function.getName())) {
                                returnRef = false;
                            }
                            else {
                                if (!this.checkFunc(function.getName())) {
                                    returnRef = false;
                                }
                                else {
                                    if (!this.checkEnt(elmevio.odl.intf.types.erschema.EntityRef.create(function.getName().getFn()))) {
                                        returnRef = false;
                                    }
                                    else {
                                        elmevio.odl.intf.types.query.ValueExprs args;
                                        args = this.tryCheck(function.getArgs(), env);
                                        if ((args == null)) {
                                            returnRef = false;
                                        }
                                        else {
                                            returnRef = true;
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            throw ocean.common.Err.errM(expr);
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// A function exists when its name is a key of the schema's functions; otherwise a
        /// no-function message is logged.
        /// </summary>
        private bool checkFunc(elmevio.odl.intf.types.erschema.FunctionRef name) {
            bool returnRef;
            if (this.schema.getFunctions().hasKey(name.getFn())) {
                returnRef = true;
            }
            else {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoFunction(name.getFn()));
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// A link expression is valid when its anchor resolves to an existing, accessible entity
        /// and its path can be walked from that entity.
        /// </summary>
        private bool checkLink(elmevio.odl.intf.types.query.LinkExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.erschema.EntityRef ent;
            ent = this.tryResolveEntityRef(expr.getEnvRef(), env);
            bool returnRef;
            if ((ent == null)) {
                returnRef = false;
            }
            else {
                if (!this.checkEntAccess(ent)) {
                    returnRef = false;
                }
                else {
                    if (!this.checkEnt(ent)) {
                        returnRef = false;
                    }
                    else {
                        returnRef = this.checkPath(ent, expr.getLinkPath());
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks an ordered iterator: its for-expression first, then the sort order in env
        /// extended with the iterator, under the SortOrder location. It returns the original expr
        /// on success and null on any failure. A failed extension also calls Err.info.
        /// </summary>
        private elmevio.odl.intf.types.query.OrderedForExpr tryCheckIter(elmevio.odl.intf.types.query.OrderedForExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
            elmevio.odl.intf.types.query.ForExpr checkedForExpr;
            checkedForExpr = this.check(expr.getIter(), env, ident);
            elmevio.odl.intf.types.query.OrderedForExpr returnRef;
            if (QueryFixer.isError(checkedForExpr)) {
                returnRef = null;
            }
            else {
                env = this.eu.tryExtendEnv(env, expr.getIter(), ident);
                if ((env == null)) {
                    ocean.common.Err.info("this shouldn\'t happend");
                    returnRef = null;
                }
                else {
                    this.log.pushLocation(elmevio.odl.intf.types.fixer.FixerErrorLocation.createSortOrder());
                    elmevio.odl.intf.types.query.SortOrder checkedSortOrder;
                    checkedSortOrder = this.tryCheck(expr.getSortOrder(), env);
                    this.log.popLocation();
                    if ((checkedSortOrder == null)) {
                        returnRef = null;
                    }
                    else {
                        returnRef = expr;
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Checks each order target and writes it back into a new list. The first error returns
        /// null. Empty input gives SortOrder.EMPTY.
        /// </summary>
        private elmevio.odl.intf.types.query.SortOrder tryCheck(elmevio.odl.intf.types.query.SortOrder list, elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.SortOrder checkedList;
            checkedList = elmevio.odl.intf.types.query.SortOrder.EMPTY;
            for (int i = 0; (i < list.size()); i++) {
                elmevio.odl.intf.types.query.OrderExpr orderExpr;
                orderExpr = list.get(i);
                elmevio.odl.intf.types.query.ValueExprWithText target;
                target = orderExpr.getExpr();
                elmevio.odl.intf.types.query.ValueExpr checkedTarget;
                checkedTarget = this.check(target.getExpr(), env);
                if (QueryFixer.isError(checkedTarget)) {
                    return null;
                }
                target = target.setExpr(checkedTarget);
                orderExpr = orderExpr.setExpr(target);
                checkedList = checkedList.add(orderExpr);
            }
            return checkedList;
        }
        
        /// <summary>
        /// Every link must be singular. The loop stops at the first failure, so only one message is
        /// logged. An empty path counts as singular.
        /// </summary>
        private bool checkSingular(elmevio.odl.intf.types.query.LinkPath path) {
            for (int i = 0; (i < path.size()); i++) {
                if (!this.checkSingular(path.get(i))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// A link is singular when the quantity on its far side is exactly one or one-or-none and
        /// the link does not iterate. Example: a forward link whose relation has a to-side quantity
        /// of many fails with a no-singular-link message naming the relation.
        /// </summary>
        private bool checkSingular(elmevio.odl.intf.types.query.RelLink link) {
            elmevio.odl.intf.types.erschema.RelQty qty;
            qty = QueryFixer.getLinkQty(link, this.schema);
            bool returnRef;
            if ((QueryFixer.isSingular(qty) 
                        && !link.getIterate())) {
                returnRef = true;
            }
            else {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoSingularLink(link.getRelRef().getRelName()));
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// Only the quantities One and OneOrNone count as singular.
        /// </summary>
        private static bool isSingular(elmevio.odl.intf.types.erschema.RelQty qty) {
            return (qty.eq(elmevio.odl.intf.types.erschema.RelQty.createOne()) || qty.eq(elmevio.odl.intf.types.erschema.RelQty.createOneOrNone()));
        }
        
        /// <summary>
        /// Forward links use the to-side quantity and backward links the from-side quantity. Every
        /// caller runs checkPath on the same path first, and checkPath logs and stops when a
        /// relationship is missing.
        /// </summary>
        private static elmevio.odl.intf.types.erschema.RelQty getLinkQty(elmevio.odl.intf.types.query.RelLink link, elmevio.odl.intf.types.erschema.ERSchema er) {
            elmevio.odl.intf.types.erschema.Relationship rel;
            rel = elmevio.odl.impl.common.RelLinkHelper.tryGetRelationship(link, er.getRels());
            elmevio.odl.intf.types.erschema.RelQty result;
            result = (link.getForward() ? rel.getQtyTo() : rel.getQtyFrom());
            return result;
        }
        
        /// <summary>
        /// Walks the path starting from ent. Each link must start at the current entity; the
        /// current entity then becomes that link's target and must be accessible. Example: for
        /// Order→Customer→Country, the first link must start at Order, then Customer is
        /// access-checked and becomes the start for the next link. An empty path returns true. The
        /// walk returns at the first failure.
        /// </summary>
        private bool checkPath(elmevio.odl.intf.types.erschema.EntityRef ent, elmevio.odl.intf.types.query.LinkPath path) {
            for (int i = 0; (i < path.size()); i++) {
                if (!this.checkLink(path.get(i), ent)) {
                    return false;
                }
                ent = this.getTarget(path.get(i));
                if (!this.checkEntAccess(ent)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Forward links end at entTo and backward links at entFrom, the opposite of the start side
        /// chosen in checkLink.
        /// </summary>
        private elmevio.odl.intf.types.erschema.EntityRef getTarget(elmevio.odl.intf.types.query.RelLink link) {
            elmevio.odl.intf.types.erschema.Relationship rel;
            rel = elmevio.odl.impl.common.RelLinkHelper.tryGetRelationship(link, this.schema.getRels());
            elmevio.odl.intf.types.erschema.EntityRef returnRef;
            returnRef = (link.getForward() ? rel.getEntTo() : rel.getEntFrom());
            return returnRef;
        }
        
        /// <summary>
        /// The relationship must exist. A user-defined relation must have valid equality conditions
        /// between entFrom and entTo. The link's start side, entFrom when forward and entTo when
        /// backward, must equal begin. An iterating link also needs hierarchySupport. Each failure
        /// logs its own message.
        /// </summary>
        private bool checkLink(elmevio.odl.intf.types.query.RelLink link, elmevio.odl.intf.types.erschema.EntityRef begin) {
            bool forward;
            forward = link.getForward();
            elmevio.odl.intf.types.erschema.RelRef rr;
            rr = link.getRelRef();
            elmevio.odl.intf.types.erschema.Relationship relationship;
            relationship = elmevio.odl.impl.common.RelLinkHelper.tryGetRelationship(link, this.schema.getRels());
            bool returnRef;
            if ((relationship == null)) {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoRelationship(rr.getRelName()));
                returnRef = false;
            }
            else {
                elmevio.odl.intf.types.erschema.UserDefRel userDefined;
                userDefined = link.tryGetUserDefRel();
                if (((userDefined != null) 
                            && !this.checkEqConds(userDefined.getEqConds(), relationship.getEntFrom(), relationship.getEntTo()))) {
                    returnRef = false;
                }
                else {
                    elmevio.odl.intf.types.erschema.EntityRef target;
                    target = (forward ? relationship.getEntFrom() : relationship.getEntTo());
                    if (!target.eq(begin)) {
                        this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkUnkRelationship(begin.getEntityName(), rr.getRelName()));
                        returnRef = false;
                    }
                    else {
                        if ((link.getIterate() 
                                    && !(this.hierarchySupport))) {
                            this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoHierarchyLink(rr.getRelName()));
                            returnRef = false;
                        }
                        else {
                            returnRef = true;
                        }
                    }
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Both entities must exist. Each condition pairs col1 in the from entity with col2 in the
        /// to entity; both attributes must exist, have matching types and be accessible. The check
        /// stops at the first failed condition with its message. With no conditions, the result is
        /// true once both entities exist.
        /// </summary>
        private bool checkEqConds(elmevio.odl.intf.types.erschema.EqConds eqConds, elmevio.odl.intf.types.erschema.EntityRef from, elmevio.odl.intf.types.erschema.EntityRef to) {
            string fromName;
            fromName = from.getEntityName();
            string toName;
            toName = to.getEntityName();
            elmevio.odl.intf.types.erschema.EntityDefs entities;
            entities = this.schema.getEntities();
            elmevio.odl.intf.types.erschema.Entity fromEntity;
            fromEntity = entities.tryGet(fromName);
            elmevio.odl.intf.types.erschema.Entity toEntity;
            toEntity = entities.tryGet(toName);
            bool returnRef;
            if ((fromEntity == null)) {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoEntity(fromName));
                returnRef = false;
            }
            else {
                if ((toEntity == null)) {
                    this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoEntity(toName));
                    returnRef = false;
                }
                else {
                    elmevio.odl.intf.types.erschema.RecAttrType fromAttrs;
                    fromAttrs = fromEntity.getAttr();
                    elmevio.odl.intf.types.erschema.RecAttrType toAttrs;
                    toAttrs = toEntity.getAttr();
                    for (int i = 0; (i < eqConds.size()); i++) {
                        string fromRef;
                        fromRef = eqConds.get(i).getCol1();
                        string toRef;
                        toRef = eqConds.get(i).getCol2();
                        elmevio.odl.intf.types.erschema.FieldAttrType fromAttr;
                        fromAttr = fromAttrs.tryGet(fromRef);
                        elmevio.odl.intf.types.erschema.FieldAttrType toAttr;
                        toAttr = toAttrs.tryGet(toRef);
                        if ((fromAttr == null)) {
                            this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoAttr(fromName, fromRef));
                            return false;
                        }
                        if ((toAttr == null)) {
                            this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoAttr(toName, toRef));
                            return false;
                        }
                        if (!elmevio.odl.impl.common.TypeEval.isMatchingType(fromAttr.getType(), toAttr.getType())) {
                            this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkIncorrectJoinColumnsType(fromRef, fromName, toRef, toName));
                            return false;
                        }
                        if (!this.checkAttrAccess(from, elmevio.odl.intf.types.erschema.AttrRef.create(fromRef))) {
                            return false;
                        }
                        if (!this.checkAttrAccess(to, elmevio.odl.intf.types.erschema.AttrRef.create(toRef))) {
                            return false;
                        }
                    }
                    returnRef = true;
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// A null checker allows every function. A denial logs a no-function-access message.
        /// </summary>
        private bool checkFuncAccess(elmevio.odl.intf.types.erschema.FunctionRef name) {
            bool returnRef;
            elmevio.odl.impl.utils.PrivilegesChecker checker;
            checker = this.checkerOrNull;
            if (((checker == null) 
                        || checker.checkFunction(name))) {
                returnRef = true;
            }
            else {
                this.log.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoFuncAccess(name.getFn()));
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// A null checker allows every entity. A denial logs a no-entity-access message with the
        /// entity name.
        /// </summary>
        private bool checkEntAccess(elmevio.odl.intf.types.erschema.EntityRef entRef) {
            bool returnRef;
            elmevio.odl.impl.utils.PrivilegesChecker checker;
            checker = this.checkerOrNull;
            if (((checker == null) 
                        || checker.checkEntity(entRef.getEntityName()))) {
                returnRef = true;
            }
            else {
                this.log.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoEntityAccess(entRef.getEntityName()));
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// A null checker allows special SQL. A denial logs NO_SQL_ACCESS.
        /// </summary>
        private bool checkSqlAccess() {
            bool returnRef;
            elmevio.odl.impl.utils.PrivilegesChecker checker;
            checker = this.checkerOrNull;
            if (((checker == null) 
                        || checker.checkSQL())) {
                returnRef = true;
            }
            else {
                this.log.addMsg(elmevio.odl.impl.common.QueryFixerHelper.NO_SQL_ACCESS);
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// A null checker allows where domains. A denial logs NO_SQL_WHERE_ACCESS.
        /// </summary>
        private bool checkWhereAccess() {
            bool returnRef;
            elmevio.odl.impl.utils.PrivilegesChecker checker;
            checker = this.checkerOrNull;
            if (((checker == null) 
                        || checker.checkWhere())) {
                returnRef = true;
            }
            else {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.NO_SQL_WHERE_ACCESS);
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// A null checker allows every attribute. A denial logs a no-attribute-access message with
        /// the entity and attribute names.
        /// </summary>
        private bool checkAttrAccess(elmevio.odl.intf.types.erschema.EntityRef entRef, elmevio.odl.intf.types.erschema.AttrRef attr) {
            bool returnRef;
            elmevio.odl.impl.utils.PrivilegesChecker checker;
            checker = this.checkerOrNull;
            if (((checker == null) 
                        || checker.checkAttr(entRef.getEntityName(), attr))) {
                returnRef = true;
            }
            else {
                string entName;
                entName = entRef.getEntityName();
                string attName;
                attName = attr.getKey();
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoAttrAcess(entName, attName));
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// An entity exists when its name is a key of the schema's entities; otherwise a no-entity
        /// message is logged.
        /// </summary>
        private bool checkEnt(elmevio.odl.intf.types.erschema.EntityRef ent) {
            bool returnRef;
            if (this.schema.getEntities().hasKey(ent.getEntityName())) {
                returnRef = true;
            }
            else {
                this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoEntity(ent.getEntityName()));
                returnRef = false;
            }
            return returnRef;
        }
        
        /// <summary>
        /// Validates every entry of the environment stack, bottom to top, and stops at the first
        /// bad item.
        /// </summary>
        private bool checkEnv(elmevio.odl.intf.types.query.QueryEnv env) {
            elmevio.odl.intf.types.query.EnvStack stack;
            stack = env.getStack();
            int limit;
            limit = stack.size();
            for (int i = 0; (i < limit); i++) {
                if (!this.checkStackElem(stack.get(i), i)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Checks the main item at index 0 and the sub-items at i+1, the same indexing
        /// tryGetSubItem uses.
        /// </summary>
        private bool checkStackElem(elmevio.odl.intf.types.query.EnvStackItem stackElem, int stackIx) {
            if (!this.checkItem(stackElem.getItem(), stackIx, 0)) {
                return false;
            }
            else {
                elmevio.odl.intf.types.query.EnvItems envItems;
                envItems = stackElem.getItems();
                int limit;
                limit = envItems.size();
                for (int i = 0; (i < limit); i++) {
                    if (!this.checkItem(envItems.get(i), stackIx, (i + 1))) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Entity items must name a known entity that has a primary key. Entities listed in
        /// entsWithoutPK log a no-PK message with their position, and unknown entities log a
        /// message of their own. Value items always pass, and other item kinds throw.
        /// </summary>
        private bool checkItem(elmevio.odl.intf.types.query.EnvItem item, int stackIx, int itemIx) {
            bool returnRef;
            if (item.isEntity()) {
                elmevio.odl.intf.types.query.EntityRefOption entOption;
                entOption = item.asEntity().getEntity();
                if (entOption.isEntity()) {
                    string entEnv;
                    entEnv = entOption.asEntity().getEntityName();
                    bool entEnvNoPK;
                    entEnvNoPK = this.entsWithoutPK.hasKey(entEnv);
                    if (entEnvNoPK) {
                        this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkNoPkEntityItemAtPos(entEnv, stackIx, itemIx));
                    }
                    returnRef = !(entEnvNoPK);
                }
                else {
                    if (entOption.isUnknown()) {
                        this.addMsg(elmevio.odl.impl.common.QueryFixerHelper.mkUnkEntityItemAtPos(stackIx, itemIx));
                        returnRef = false;
                    }
                    else {
                        throw ocean.common.Err.errM(entOption);
                    }
                }
            }
            else {
                if (item.isValue()) {
                    returnRef = true;
                }
                else {
                    throw ocean.common.Err.errM(item);
                }
            }
            return returnRef;
        }
        
        /// <summary>
        /// Writes to the shared logger.
        /// </summary>
        private void addMsg(elmevio.odl.intf.types.fixer.QueryFixerMsg msg) {
            this.log.addMsg(msg);
        }
        
        /// <summary>
        /// Writes to the same shared logger as addMsg.
        /// </summary>
        private void addCoreMsg(elmevio.odl.intf.types.fixer.QueryFixerMsg msg) {
            this.log.addMsg(msg);
        }
        
        /// <summary>
        /// Each type check gets a new stream bound to this fixer.
        /// </summary>
        private elmevio.odl.intf.ErrStream mkStream() {
            return new QueryFixer.WarnErrStream(this);
        }
        
        /// <summary>
        /// Converts a for-expression error into a value error carrying the same info. Err.errN is
        /// called on the info first.
        /// </summary>
        private static elmevio.odl.intf.types.query.ValueExpr getForExprErrorAsExprError(elmevio.odl.intf.types.query.ForExpr iter) {
            elmevio.odl.intf.types.datatypes.DataErrorInfo error;
            error = QueryFixer.tryGetError(iter);
            ocean.common.Err.errN(error);
            return elmevio.odl.intf.types.query.ValueExpr.createError(error);
        }
        
        /// <summary>
        /// True when the expression is the Error variant.
        /// </summary>
        private static bool isError(elmevio.odl.intf.types.query.ValueExpr expr) {
            return (QueryFixer.tryGetError(expr) != null);
        }
        
        /// <summary>
        /// True when the for-expression is the Error variant.
        /// </summary>
        private static bool isError(elmevio.odl.intf.types.query.ForExpr forExpr) {
            return (QueryFixer.tryGetError(forExpr) != null);
        }
        
        /// <summary>
        /// Only the Error variant carries info, and every other listed variant returns null. A
        /// variant not listed throws, so a new ValueExpr variant must be added here before it can
        /// be checked.
        /// </summary>
        private static elmevio.odl.intf.types.datatypes.DataErrorInfo tryGetError(elmevio.odl.intf.types.query.ValueExpr expr) {
            if ((expr.isConstVal() 
                        || expr.isParentheses() 
                        || expr.isValueParam() 
                        || expr.isUnary() 
                        || expr.isBinaryExpr() 
                        || expr.isMultiExpr() 
                        || expr.isAttribute() 
                        || expr.isValueRef() 
                        || expr.isAggregation() 
                        || expr.isCmpMany() 
                        || expr.isExists() 
                        || expr.isCount() 
                        || expr.isExprRef())) {
                return null;
            }
            if (expr.isError()) {
                return expr.asError();
            }
            if ((expr.isSpecialSql() 
                        || expr.isForExpr() 
                        || expr.isAggregationWithRef() 
                        || expr.isCmpManyWithRef() 
                        || expr.isExistsWithRef() 
                        || expr.isCountWithRef() 
                        || expr.isHierarchyExpr())) {
                return null;
            }
            throw ocean.common.Err.errM(expr);
        }
        
        /// <summary>
        /// Only the Error variant carries info. Entity, join, group-by and iter-group forms return
        /// null, and anything else throws.
        /// </summary>
        private static elmevio.odl.intf.types.datatypes.DataErrorInfo tryGetError(elmevio.odl.intf.types.query.ForExpr forExpr) {
            if ((forExpr.isForEntity() 
                        || forExpr.isForJoin() 
                        || forExpr.isGroupBy() 
                        || forExpr.isIterGroup())) {
                return null;
            }
            if (forExpr.isError()) {
                return forExpr.asError();
            }
            throw ocean.common.Err.errM(forExpr);
        }
        
        /// <summary>
        /// Local errors count as folio errors; unknown, parser, SQL, fixer and XML errors do not.
        /// Anything else throws. updExpr uses this to decide whether an error seen with no logged
        /// message calls Err.info.
        /// </summary>
        private static bool isFolioError(elmevio.odl.intf.types.datatypes.DataErrorInfo derr) {
            if ((derr.isUnknown() 
                        || derr.isParser() 
                        || derr.isSql() 
                        || derr.isFixer() 
                        || derr.isXml())) {
                return false;
            }
            if (derr.isLocal()) {
                return true;
            }
            throw ocean.common.Err.errM(derr);
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this before returning a shallow copy.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Returns the text from ObjectImpl.jloToString for this instance.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        /// <summary>
        /// Error stream handed to the type checker. It forwards each message to ODLErr.warn rather
        /// than to the fixer log, so type problems become warnings while the fixer logs only
        /// INCORRECT_TYPES.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/odl/intf/ErrStream;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class WarnErrStream : elmevio.odl.intf.ErrStream {
            
            /// <summary>
            /// Set by the constructor; err does not read it.
            /// </summary>
            private QueryFixer owner;
            
            public WarnErrStream(QueryFixer owner) {
                this.owner = owner;
                com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
            }
            
            /// <summary>
            /// Reports the message as a warning. The fixer's result and its log are not affected.
            /// </summary>
            public virtual void err(string msg) {
                elmevio.odl.impl.common.ODLErr.warn(msg);
            }
            
            /// <summary>
            /// Calls ObjectImpl.clone on this before returning a shallow copy.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227076)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// Returns the text from ObjectImpl.jloToString for this stream.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
