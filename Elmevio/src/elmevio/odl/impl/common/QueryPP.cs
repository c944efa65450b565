/*
 * Renders query trees as indented text: a query with its parameters, nested nodes, for-expressions
 * and value expressions. Each public static print creates a fresh instance, runs the matching
 * private write overload, then reads the writer's accumulated string, so separate calls never
 * share output. The private overloads dispatch on each element's kind through chained is/as tests
 * and recurse into children, so text appears in tree-walk order. Kinds flagged as error print a
 * "<error>" placeholder, while any unrecognized kind throws the exception built by Err.errM.
 */
using System;
using ocean.common;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using java.lang;



namespace elmevio.odl.impl.common {
    /// <summary> Pretty-printing queries.</summary>
    public class QueryPP {
        private const bool LABELS_ON = false;

        /// <summary>
        /// Sole mutable state, shared by every write overload; each echo appends in call order, and
        /// incIndent/decIndent must stay paired for nested nodes to line up.
        /// </summary>
        private readonly PPWriter @out;

        private QueryPP() {
            // One writer per instance, and one instance per print call.
            @out = new PPWriter("   ", 90);
        }


        /// <summary>--------------------------------------------------------------------------
        /// Public interface
        /// --------------------------------------------------------------------------
        /// </summary>
        public static string print(RSQuery query) {
            // Parameters are written before the root so the GIVEN header, when present, precedes
            // the node's braces.
            QueryPP pp = new QueryPP();
            pp.write(query);
            // Read only after write returns, when the whole tree has been echoed.
            string @out = pp.@out.getString();
            return @out;
        }


        /// <summary>Test/debugging entry point: pretty-print node (w/o query params). </summary>
        public static string print(RSQueryNode node) {
            // Same create-write-read sequence as the query entry point; the argument's static type
            // picks which private write overload runs.
            QueryPP pp = new QueryPP();
            pp.write(node);
            string @out = pp.@out.getString();
            return @out;
        }

        /// <summary>Test/debugging entry point </summary>
        public static string print(QueryVarExpr expr) {
            QueryPP pp = new QueryPP();
            pp.write(expr);
            string @out = pp.@out.getString();
            return @out;
        }

        /// <summary>Test/debugging entry point </summary>
        public static string print(ForExpr fexpr) {
            QueryPP pp = new QueryPP();
            pp.write(fexpr);
            string @out = pp.@out.getString();
            return @out;
        }

        /// <summary>Test/debugging entry point</summary>
        public static string print(OrderedForExpr ofexpr) {
            QueryPP pp = new QueryPP();
            pp.write(ofexpr);
            string @out = pp.@out.getString();
            return @out;
        }
        /// <summary>--------------------------------------------------------------------------
        /// Query, node
        /// --------------------------------------------------------------------------
        /// </summary>
        private void write(RSQuery query) {

            // writeParams ends with a line break, so the root's opening brace starts on its own
            // line; with no parameters nothing at all is printed before it.
            this.writeParams(query.getParams(), query.getValueParams());
            this.write(query.getRoot());
        }

        private void writeParams(RSQueryParams gen_params, RSQueryValueParams vparams) {

            // Returns before echoing anything when both lists are empty, so a parameterless query
            // prints only its root node.
            if ((gen_params.getAll().Length + vparams.getAll().Length) == 0)
                return;

            @out.echo("GIVEN ");

            // Shared by both loops so one comma-separated list spans entity and value parameters,
            // e.g. entity param p of entity Customer plus value param v of 5 gives "GIVEN
            // p:Customer, v:5".
            bool first = true;

            RSQueryParams.Entry[] entries = gen_params.getAll();
            for (int x = 0; x < entries.Length; x++) {
                if (!first) {
                    @out.echo(", ");
                }

                RSQueryParams.Entry entry = entries[x];
                Err.errN(entry);
                // Entity parameters show the entity name; value parameters below show the value
                // through string concatenation.
                @out.echo(entry.key + ":" + entry.value.getEntityName());


                first = false;
            }

            RSQueryValueParams.Entry[] ventries = vparams.getAll();
            for (int x = 0; x < ventries.Length; x++) {
                if (!first) {
                    @out.echo(", ");
                }

                RSQueryValueParams.Entry ventry = ventries[x];
                Err.errN(ventry);
                @out.echo(ventry.key + ":" + ventry.value);
                first = false;
            }
            // Ends the GIVEN line so the following node begins fresh.
            @out.br();

        }

        private void write(RSQueryNode node) {

            // Braces enclose the node; contents are indented one level deeper than the brace.
            @out.echo("{ ");
            @out.incIndent();

            for (int x = 0; x < node.getVars().size(); x++) {
                QueryVar var = node.getVars().get(x);
                // A line break precedes variables at indices 0, 5, 10 and so on, others get a
                // comma, so at most five share a line; with 7 variables the output is break, v0,
                // v1, v2, v3, v4, break, v5, v6.
                if (x % 5 == 0) {
                    @out.br();
                } else {
                    @out.echo(", ");
                }
                this.write(var.getExpr());
            }
            // Each iterator starts its own line with FOR, then its expression and its child node,
            // which recurses into this same method and so nests another indented brace block.
            for (int i = 0; i < node.getIters().size(); i++) {
                QueryIter iter = node.getIters().get(i);
                @out.br();
                @out.echo("FOR ");
                this.write(iter.getExpr());
                @out.echo(" ");
                this.write(iter.getNode());
            }
            // Indent is restored before the closing brace, which is appended to the current line
            // rather than on a new one.
            @out.decIndent();
            @out.echo(" }");

        }

        /// <summary>--------------------------------------------------------------------------
        /// ForExpr
        /// --------------------------------------------------------------------------
        /// </summary>
        private void write(OrderedForExpr expr) {

            // The iterator is printed first; SORT BY and its comma-separated keys follow only when
            // the sort order has at least one entry.
            this.write(expr.getIter());

            SortOrder order = expr.getSortOrder();
            if (order.size() > 0) {
                @out.echo(" SORT BY ");
                for (int i = 0; i < order.size(); i++) {
                    if (i > 0)
                        @out.echo(", ");
                    this.write(order.get(i));
                }
            }
        }

        private void write(OrderExpr expr) {

            // Prints the expression held two levels inside the order item; ascending keys add
            // nothing and only descending ones append DESC.
            this.write(expr.getExpr().getExpr());
            if (!expr.getAscending()) {
                @out.echo(" DESC");
            }

        }

        private void write(ForExprVal fexprVal) {

            // Either an inline for-expression or a reference, the latter printed as "&" followed
            // by the reference's string form.
            if (fexprVal.isForExpr()) {
                this.write(fexprVal.asForExpr());
            } else if (fexprVal.isRef()) {
                @out.echo("&" + fexprVal.asRef());
            } else {throw Err.errM(fexprVal);}

        }

        /// <summary>--------------------------------------------------------------------------
        /// ForExpr
        /// --------------------------------------------------------------------------
        /// </summary>
        private void write(ForExpr fexpr) {

            // Dispatch over the for-expression kinds; the error kind prints a placeholder instead
            // of throwing, so a tree with error nodes still prints.
            if (fexpr.isForEntity()) {
                this.write(fexpr.asForEntity());
            } else if (fexpr.isForJoin()) {
                this.write(fexpr.asForJoin());
            } else if (fexpr.isGroupBy()) {
                this.write(fexpr.asGroupBy());
            } else if (fexpr.isIterGroup()) {
                this.write(fexpr.asIterGroup());
            } else if (fexpr.isError()) {
                @out.echo("<error>");
            } else {throw Err.errM(fexpr);}
        }

        private void write(IterGroupExpr expr) {

            // Reference is concatenated in its string form inside the parentheses.
            @out.echo("ITER GROUP(" + expr.getRef() + ")");

            ValueExpr filter = expr.getFilter();
            // A filter equal to the constant true filters nothing, so it is left out of the text.
            if (!isTrueConst(filter)) {
                @out.echo(" FILTER ");
                this.write(filter);
            }

        }

        private void write(GroupByExpr expr) {
            // Leading space separates GROUP from whatever precedes it on the line.
            @out.echo(" GROUP ");
            // The iterator is converted by ForExprHelpers.toForExpr so it prints through the
            // ForExpr dispatch.
            this.write(ForExprHelpers.toForExpr(expr.getIter()));

            @out.echo(" BY ");
            GroupItems items = expr.getGroupItems();
            for (int i = 0; i < items.size(); i++) {
                if (i > 0) {
                    @out.echo(", ");
                }
                this.write(items.get(i));
            }
            ValueExpr filter = expr.getFilter();
            if (!isTrueConst(filter)) {
                @out.echo(" FILTER ");
                this.write(filter);
            }
        }

        private void write(GroupItem item) {

            if (item.isExpr()) {
                this.write(item.asExpr());
            } else if (item.isEntity()) {
                this.write(item.asEntity());
            } else {throw Err.errM(item);}

        }

        private void write(ForEntity iter) {

            // The domain decides the prefix: a link path, ALL entity, WHERE entity with its
            // condition, or FUNCTION with arguments.
            DomainExpr dexpr = iter.getDomain();
            if (dexpr.isLink()) {
                this.write(dexpr.asLink());
            } else if (dexpr.isAll()) {
                @out.echo("ALL " + dexpr.asAll().getEntityName());
            } else if (dexpr.isWhere()) {
                // The condition is appended through its own string conversion rather than the
                // value-expression writer.
                @out.echo("WHERE " + dexpr.asWhere().getEntity().getEntityName()
                    + " CONDITION " + dexpr.asWhere().getCondition());
            } else if (dexpr.isUserFunct()) {
                UserFunct uf = dexpr.asUserFunct();
                @out.echo("FUNCTION ");
                // Arguments go through the list form of writeFun, giving name(a, b, ...).
                this.writeFun(uf.getName().getFn(), uf.getArgs());
            } else {throw Err.errM(dexpr);}

            // The filter is unwrapped from its holder before the true-constant test.
            ValueExpr filter = iter.getFilter().getExpr();
            if (!isTrueConst(filter)) {
                @out.echo(" FILTER ");
                this.write(filter);
            }

        }

        private static bool isTrueConst(ValueExpr expr) {
            // Builds a boolean constant from the text "true" on each call and compares with eq, so
            // only a filter equal to that constant is suppressed; an expression such as 1 == 1
            // still prints.
            bool @out = expr.eq(ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
            return @out;
        }

        /// <summary>--------------------------------------------------------------------------
        /// LinkExpr
        /// --------------------------------------------------------------------------
        /// </summary>
        private void write(LinkExpr expr) {
            // The environment reference prints bare, without the "@" that attribute and identity
            // expressions add.
            @out.echo(QueryPP.getString(expr.getEnvRef()));
            this.write(expr.getLinkPath());
        }

        private void write(ForEntities iters) {

            for (int x = 0; x < iters.size(); x++) {
                if (x > 0) {
                    @out.echo(", ");
                }
                this.write(iters.get(x));
            }

        }

        /// <summary>--------------------------------------------------------------------------
        /// QueryVarExpr
        /// --------------------------------------------------------------------------
        /// </summary>
        private void write(QueryVarExpr expr) {

            // Query variables are either a value expression or an identity expression; anything
            // else throws.
            if (expr.isValueExpr()) {
                this.write(expr.asValueExpr());
            } else if (expr.isIdentExpr()) {
                this.write(expr.asIdentExpr());
            } else {throw Err.errM(expr);}
        }

        private void write(IdentExpr expr) {

            // Prints "@", the reference, the link path and ".PRIMARY KEY"; param p over forward
            // relation R gives "@p/->R.PRIMARY KEY".
            @out.echo("@" + QueryPP.getString(expr.getEnvRef()));
            this.write(expr.getLinkPath());
            @out.echo(".PRIMARY KEY");

        }

        /// <summary>--------------------------------------------------------------------------
        /// ValueExpr
        /// --------------------------------------------------------------------------
        /// </summary>
        private void write(ValueExpr expr) {

            // Single dispatch over every value-expression kind; a kind matched by none of the
            // tests throws.
            if (expr.isConstVal()) {
                this.write(expr.asConstVal());
            } else if (expr.isParentheses()) {
                // Only explicit parentheses nodes produce brackets; infix and prefix operators add
                // none, so grouping is visible only where the tree holds such a node.
                @out.echo("(");
                this.write(expr.asParentheses());
                @out.echo(")");
            } else if (expr.isValueParam()) {
                // Value parameters carry a "$" prefix to tell them from entity parameter
                // references.
                @out.echo("$" + expr.asValueParam());
            } else if (expr.isUnary()) {
                UnaryValueExpr me = expr.asUnary();
                this.write(me.getKind(), me.getExpr());
            } else if (expr.isBinaryExpr()) {
                BinaryValueExpr me = expr.asBinaryExpr();
                this.write(me.getKind(), me.getE1(), me.getE2());
            } else if (expr.isMultiExpr()) {
                this.write(expr.asMultiExpr());
            } else if (expr.isAttribute()) {
                this.write(expr.asAttribute());
            } else if (expr.isValueRef()) {
                LocalEnvRef @ref = expr.asValueRef();
                // Value references print as $^(stack,item); stack 1, item 2 gives "$^(1,2)".
                @out.echo("$^(" + @ref.getStackIx() + "," + @ref.getItemIx() + ")");
            } else if (expr.isAggregation()) {
                this.write(expr.asAggregation());
            } else if (expr.isCmpMany()) {
                this.write(expr.asCmpMany());
            } else if (expr.isExists()) {
                this.writeExists(expr.asExists());
            } else if (expr.isCount()) {
                this.writeCount(expr.asCount());
            } else if (expr.isSpecialSql()) {
                // The string form is wrapped in %SQL("...") as is, without going through quote.
                @out.echo("%SQL(\"" + expr.asSpecialSql() + "\")");


            } else if (expr.isAggregationWithRef()) {
                this.write(expr.asAggregationWithRef());
            } else if (expr.isCmpManyWithRef()) {
                this.write(expr.asCmpManyWithRef());
            } else if (expr.isCountWithRef()) {
                this.writeCount(expr.asCountWithRef());
            } else if (expr.isError()) {
                @out.echo("<error>");
            } else if (expr.isExistsWithRef()) {
                this.writeExists(expr.asExistsWithRef());
            } else if (expr.isExprRef()) {
                @out.echo("&" + expr.asExprRef());
            } else if (expr.isForExpr()) {
                // Nested for-expressions are wrapped in %FOR(...) to mark where the inner
                // iteration starts and ends.
                @out.echo("%FOR(");
                this.write(expr.asForExpr());
                @out.echo(")");
            } else if (expr.isHierarchyExpr()) {
                this.writeHierarchy(expr.asHierarchyExpr());
            } else {throw Err.errM(expr);}

        }

        private void writeHierarchy(HierarchyExpr expr) {

            // Path hierarchies print the element, the quoted separator and the environment
            // reference; level hierarchies print "level()" with no arguments.
            HierarchyExprKind kind = expr.getKind();

            bool hasLinkPath = false;

            if (kind.isPath()) {
                @out.echo("path(");
                PathExpr path = kind.asPath();
                this.write(path.getPathElem());
                @out.echo(", \"" + path.getSep() + "\"");
                hasLinkPath = true;
            } else if (kind.isLevel()) {
                @out.echo("level(");
            } else {throw Err.errM(kind);}

            // An empty link path makes write(LinkExpr) print just the environment reference; for a
            // local ref at stack 0, item 1 with separator "/" the result is path(elem, "/",
            // ^(0,1)).
            LinkExpr le = LinkExpr.create(expr.getEnvRef(), LinkPath.EMPTY);

            if (hasLinkPath) {
                @out.echo(", ");
                this.write(le);
            }

            @out.echo(")");


        }

        private void write(UnaryExprKind kind, ValueExpr expr) {

            // Negation and not print as bare prefixes; the remaining unary kinds print as function
            // calls with one argument.
            if (kind.isNeg()) {
                @out.echo("-");
                this.write(expr);
            } else if (kind.isNot()) {
                @out.echo("!");
                this.write(expr);
            } else if (kind.isStrLen()) {
                this.writeFun("len", expr);
            } else if (kind.isToString()) {
                this.writeFun("cast<string>", expr);
            } else if (kind.isRound()) {
                this.writeFun("round", expr);
            } else if (kind.isToDecimal()) {
                this.writeFun("cast<decimal>", expr);
            } else if (kind.isToInteger()) {
                this.writeFun("cast<integer>", expr);
            } else if (kind.isDatePart()) {
                // The date part is printed through its string form as the first argument.
                @out.echo("datepart(" + kind.asDatePart() + ", ");
                this.write(expr);
                @out.echo(")");
            } else if (kind.isIsNull()) {
                this.writeFun("isnull", expr);
            } else if (kind.isExtractDate()) {
                this.writeFun("extractdate", expr);
            } else if (kind.isExtractTime()) {
                this.writeFun("extracttime", expr);
            } else {throw Err.errM(kind);}

        }

        private void writeFun(string @string, ValueExpr expr) {

            @out.echo(@string + "(");
            this.write(expr);
            @out.echo(")");
        }

        private void write(BinaryExprKind kind, ValueExpr e1, ValueExpr e2) {

            // Arithmetic and logical operators are written with no spaces, e.g. a+b, while
            // comparisons below are padded, e.g. a == b.
            if (kind.isAdd()) {
                this.writeInfix("+", e1, e2);
            } else if (kind.isSub()) {
                this.writeInfix("-", e1, e2);
            } else if (kind.isMul()) {
                this.writeInfix("*", e1, e2);
            } else if (kind.isDiv()) {
                this.writeInfix("/", e1, e2);
            } else if (kind.isAnd()) {
                this.writeInfix("&&", e1, e2);
            } else if (kind.isOr()) {
                this.writeInfix("||", e1, e2);
            } else if (kind.isNvl()) {
                this.writeFun("nvl", e1, e2);
            } else if (kind.isCmp()) {
                this.writeInfix(" " + getString(kind.asCmp()) + " ", e1, e2);
            } else if (kind.isStrPrefix()) {
                this.writeFun("left", e1, e2);
            } else if (kind.isStrSuffix()) {
                this.writeFun("right", e1, e2);
            } else if (kind.isStrPos()) {
                this.writeFun("strpos", e1, e2);
            } else if (kind.isDateDiff()) {
                this.writeFun("datediff", kind.asDateDiff(), e1, e2);
            } else if (kind.isDateAdd()) {
                this.writeFun("dateadd", kind.asDateAdd(), e1, e2);
            } else {throw Err.errM(kind);}
        }

        /// <summary>
        /// Date functions put the date part first, then both operands: dateadd(part, e1, e2).
        /// </summary>
        private void writeFun(string @string, DatePart part, ValueExpr e1, ValueExpr e2) {
            @out.echo(@string + "(" + part + ", ");
            this.write(e1);
            @out.echo(", ");
            this.write(e2);
            @out.echo(")");
        }

        /// <summary>
        /// Two-argument call form, comma-separated; used for nvl, left, right and strpos.
        /// </summary>
        private void writeFun(string @string, ValueExpr e1, ValueExpr e2) {

            @out.echo(@string + "(");
            this.write(e1);
            @out.echo(", ");
            this.write(e2);
            @out.echo(")");
        }

        /// <summary>
        /// An empty list prints just the name and "()".
        /// </summary>
        private void writeFun(string @string, ValueExprs exprs) {

            @out.echo(@string + "(");
            for (int x = 0; x < exprs.size(); x++) {
                if (x > 0) {
                    @out.echo(", ");
                }
                this.write(exprs.get(x));
            }
            @out.echo(")");

        }

        /// <summary>
        /// No brackets are added around either operand.
        /// </summary>
        private void writeInfix(string @string, ValueExpr e1, ValueExpr e2) {

            this.write(e1);
            @out.echo(@string);
            this.write(e2);

        }

        private void write(MultiValueExpr expr) {

            MultiExprKind kind = expr.getKind();
            ValueExprs exprs = expr.getExprs();

            if (kind.isSubstring()) {
                this.writeFun("substr", exprs);
            } else if (kind.isInList()) {
                // The first expression is the tested value; the remaining items, taken through
                // exprs.remove(0), are printed as the parenthesized list after " IN ".
                this.write(exprs.get(0));
                this.writeFun(" IN ", exprs.remove(0));
            } else if (kind.isIfElse()) {
                // Expects at least three expressions: condition, then-branch and else-branch at
                // indices 0, 1 and 2.
                @out.echo("if ");
                this.write(exprs.get(0));
                @out.echo(" then ");
                this.write(exprs.get(1));
                @out.echo(" else ");
                this.write(exprs.get(2));
            } else if (kind.isUserFunc()) {
                this.writeFun(kind.asUserFunc().getFn(), exprs);
            } else if (kind.isToday()) {
                this.writeFun("today", exprs);
            } else if (kind.isCreateDate()) {
                this.writeFun("createdate", exprs);
            } else if (kind.isCreateTime()) {
                this.writeFun("createtime", exprs);
            } else if (kind.isStrCat() || kind.isInfixStrCat()) {
                this.writeFun("concat", exprs);

            } else {throw Err.errM(kind);}

        }

        private void write(AttrValueExpr expr) {

            // Prints "@", the reference, the link path and "." with the attribute key; local ref
            // stack 0, item 1 with attribute name gives "@^(0,1).name".
            @out.echo("@" + QueryPP.getString(expr.getEnvRef()));
            this.write(expr.getLinkPath());
            @out.echo("." + expr.getAttrRef().getKey());

        }

        private void write(LinkPath path) {

            for (int i = 0; i < path.size(); i++) {
                RelLink relLink = path.get(i);

                // Each link adds "/" then "->" for forward or "<-" for backward traversal, then
                // the relation name; an empty path prints nothing.
                @out.echo("/" + (relLink.getForward() ? "->" : "<-")
                    + relLink.getRelRef().getRelName());

                // A user-defined relation is appended between tags after the relation name.
                if (relLink.tryGetUserDefRel() != null) {
                    @out.echo("<userdefRel>" + relLink.tryGetUserDefRel() + "</userdefRel>");
                }

            }

        }

        private static string getString(EnvRef @ref) {
            EnvRefKind kind = @ref.getRef();
            string @out;
            // Parameter references print as their name; local references print as ^(stack,item);
            // anything else throws.
            if (kind.isParam()) {
                @out = kind.asParam();
            } else if (kind.isLocal()) {
                LocalEnvRef localRef = kind.asLocal();
                @out = "^(" + localRef.getStackIx() + "," + localRef.getItemIx() + ")";
            } else {throw Err.errM(kind);}
            return @out;
        }

        private void write(AggregationWithRefExpr expr) {

            // Output has the form NAME[iter](expr), with the name taken from the enum's own text,
            // uppercased.
            @out.echo(this.getString(expr.getAggrFunc()) + "[");
            this.write(expr.getIter());
            @out.echo("](");
            this.write(expr.getExpr());
            @out.echo(")");
        }

        private void write(AggregationExpr expr) {

            @out.echo(this.getString(expr.getAggrFunc()) + "[");
            this.write(expr.getIter());
            @out.echo("](");
            this.write(expr.getExpr());
            @out.echo(")");

        }

        private string getString(AggrFunction aggr) {
            // Follows the enum member's name, so a member named max prints MAX.
            string @out = aggr.ToString().ToUpper();
            return @out;
        }

        private void write(CmpManyWithRefExpr expr) {

            this.write(expr.getValueExpr());
            // Output has the form value OP KIND[iter](expr), e.g. x == ANY[iter](y) if the kind's
            // name is any.
            @out.echo(" " + QueryPP.getString(expr.getCmpKind()) + " " + this.getString(expr.getKind()) + "[");
            this.write(expr.getIter());
            @out.echo("](");
            this.write(expr.getExpr());
            @out.echo(")");

        }

        private void write(CmpManyExpr expr) {

            this.write(expr.getValueExpr());
            @out.echo(" " + QueryPP.getString(expr.getCmpKind()) + " " + this.getString(expr.getKind()) + "[");
            this.write(expr.getIter());
            @out.echo("](");
            this.write(expr.getExpr());
            @out.echo(")");

        }

        /// <summary>
        /// Maps each comparison kind to its operator symbol; an unrecognized kind throws.
        /// </summary>
        private static string getString(CmpExprKind kind) {
            string @out;
            if (kind.isEq()) {
                @out = "==";
            } else if (kind.isNeq()) {
                @out = "!=";
            } else if (kind.isGt()) {
                @out = ">";
            } else if (kind.isLt()) {
                @out = "<";
            } else if (kind.isGeq()) {
                @out = ">=";
            } else if (kind.isLeq()) {
                @out = "<=";
            } else {throw Err.errM(kind);}

            return @out;

        }

        private string getString(CmpManyKind kind) {
            string @out = kind.ToString().ToUpper();
            return @out;
        }

        /// <summary>
        /// COUNT and EXISTS each take either a ForExprVal or a ForExpr; the brackets are the same
        /// and only the inner dispatch differs.
        /// </summary>
        private void writeCount(ForExprVal expr) {

            @out.echo("COUNT[");
            this.write(expr);
            @out.echo("]");
        }

        private void writeExists(ForExprVal expr) {

            @out.echo("EXISTS[");
            this.write(expr);
            @out.echo("]");
        }

        private void writeExists(ForExpr expr) {

            @out.echo("EXISTS[");
            this.write(expr);
            @out.echo("]");

        }

        private void writeCount(ForExpr expr) {

            @out.echo("COUNT[");
            this.write(expr);
            @out.echo("]");
        }

        private void write(TypedValue value) {
            // The value may be absent, which the next method prints as NULL.
            @out.echo(getString(value.getType(), value.tryGetValue()));
        }

        private static string getString(DataType type, string strOrNull) {
            string @out;
            // Null is checked before the type, so a null of any type, strings included, prints as
            // the bare word NULL.
            if (strOrNull == null) {
                @out = "NULL";
            } else if (type.isInteger()) {
                // Integer, boolean and decimal values print their text unchanged.
                @out = strOrNull;
            } else if (type.isBoolean()) {
                @out = strOrNull;
            } else if (type.isDecimal()) {
                @out = strOrNull;
            } else if (type.isString()) {
                // quote only escapes the text and adds no surrounding quote marks.
                @out = quote(strOrNull);
            } else if (type.isDatetime()) {
                // Datetimes get a DATETIME keyword before their text.
                @out = "DATETIME " + strOrNull;
            } else if (type.isError()) {
                @out = "<error>";
            } else {throw Err.errM(type);


            }
            return @out;
        }

        private static string quote(string strOrNull) {
            string @out;
            if (strOrNull == null) {
                @out = "NULL";
            } else {
                StringBuffer sb = new StringBuffer();
                for (int x = 0; x < strOrNull.Length; x++) {
                    char ch = strOrNull[x];
                    // Backslashes and double quotes each get a backslash in front, so a"b becomes
                    // a\"b and a\b becomes a\\b.
                    if (ch == '\\' || ch == '\"') {
                        sb.append('\\');
                    }
                    sb.append(ch);
                }
                @out = sb.ToString();
            }
            return @out;
        }
    }
}
