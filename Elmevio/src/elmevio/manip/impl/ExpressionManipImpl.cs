/*
 * Entry points that check expression text for correctness, parse it into query expressions, print
 * expressions back to text, convert a report's expressions, and remap or inline value expressions.
 * Most methods first turn a caller's ExtendedEnv into the internal DataEnv and NewExprDict with
 * ExprParserHelpers.convert. They then hand these to a new ExprParser or to PrettyExprWriter. Each
 * ExprParser gets the schema, a data environment, a grid environment, the user function names, an
 * empty string and the original expressions; where no separate folio environment is passed in, the
 * same DataEnv serves as both. The tryParse methods narrow a parse result one step at a time. Any
 * known kind that does not match gives null, and a value of no known kind throws
 * inconsistentSchema. The class has no fields, so calls share no state.
 */
namespace elmevio.manip.impl
{
    public class ExpressionManipImpl {
        /// <summary>
        /// Checks expression text against a position in a report. It builds the data environment,
        /// the original expressions and the grid environment from the report itself, then lets a
        /// new parser judge the text.
        /// </summary>
        public static elmevio.manip.intf.types.ExprCorrectOption checkExprCorrect(string expr, elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema ers, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.ufn.intf.types.UFNames ufn) {
            // The selection is validated against the report before anything reads it, so the
            // context pointer and both environments below come only from a selection that passed
            // validate.
            elmevio.manip.impl.validator.Validator.validate(report, sel);
            elmevio.reportschema.selAndPtrs.RSReportContPtr ptr = elmevio.manip.impl.helpers.SelHelper.getContext(sel);
            // The initial environment pairs the ER schema with the data context found at the
            // selected pointer. The grid environment below is built on top of it for the same
            // pointer, so both describe one position.
            elmevio.manip.impl.types.DataEnv env = elmevio.manip.impl.data.DataContextUtil.createInitialEnv(ers, elmevio.manip.impl.data.DataContextUtil.getDataContext(report, ptr));
            elmevio.manip.impl.types.NewExprDict origExprs = elmevio.manip.impl.common.ExpressionExtractor.extract(report, ers);
            elmevio.manip.impl.types.DataEnv gridEnv = elmevio.manip.impl.data.GridEnvExtractor.getGridEnv(ers, env, report, ptr);
            elmevio.manip.impl.expr.ExprParser parser = new elmevio.manip.impl.expr.ExprParser(ers, env, gridEnv, ufn, "", origExprs);
            elmevio.manip.intf.types.ExprCorrectOption res = parser.checkExprCorrect(expr);
            return res;
        }

        /// <summary>
        /// Same check without a report: the caller supplies the environments ready-made. env
        /// provides both the data environment and the original expressions, while folioEnv provides
        /// only the grid environment; folioEnv's own expressions are not read.
        /// </summary>
        public static elmevio.manip.intf.types.ExprCorrectOption checkExprCorrect(string expr, elmevio.odl.intf.types.erschema.ERSchema ers, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv) {
            elmevio.manip.impl.types.NewExprDict origExprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.DataEnv gridEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(folioEnv.getEnv());
            elmevio.manip.impl.expr.ExprParser parser = new elmevio.manip.impl.expr.ExprParser(ers, dataEnv, gridEnv, ufn, "", origExprs);
            elmevio.manip.intf.types.ExprCorrectOption res = parser.checkExprCorrect(expr);
            return res;
        }

        /// <summary>
        /// Parses text with env serving as both data and grid environment and returns the global
        /// value expression that tryGetGlobal extracts from the parsed FormatExpr. Other methods
        /// here treat a null from tryGetGlobal as text with no global value, and this method passes
        /// such a result straight through.
        /// </summary>
        public static elmevio.odl.intf.types.query.ValueExpr tryParseValueExpr(string text, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema er) {
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.NewExprDict origExprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            elmevio.manip.impl.expr.ExprParser parser = new elmevio.manip.impl.expr.ExprParser(er, dataEnv, dataEnv, ufn, "", origExprs);
            elmevio.reportschema.document.FormatExpr expr = parser.parse(text);
            elmevio.odl.intf.types.query.ValueExpr linkExpr = elmevio.manip.impl.expr.ExprParserHelpers.tryGetGlobal(expr);
            return linkExpr;
        }

        /// <summary>
        /// Parses like tryParseValueExpr and then narrows the value to a ForExpr. The parser is
        /// kept and passed on because an attribute result is turned into a ForExpr by that same
        /// parser.
        /// </summary>
        public static elmevio.odl.intf.types.query.ForExpr tryParseForExpr(string text, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema schema) {
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.NewExprDict origExprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            elmevio.manip.impl.expr.ExprParser parser = new elmevio.manip.impl.expr.ExprParser(schema, dataEnv, dataEnv, ufn, "", origExprs);
            elmevio.reportschema.document.FormatExpr expr = parser.parse(text);
            elmevio.odl.intf.types.query.ValueExpr vExpr = elmevio.manip.impl.expr.ExprParserHelpers.tryGetGlobal(expr);
            if (vExpr == null) {
                return null;
            } else {
                return tryAsForExpr(vExpr, parser);
            }
        }

        /// <summary>
        /// Prints an ExprKind. Data and grid environments come from env and folioEnv respectively,
        /// but the expression dictionary comes only from env.
        /// </summary>
        public static string prettyPrintExpr(elmevio.reportschema.document.ExprKind expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema er) {
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.DataEnv gridEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(folioEnv.getEnv());
            elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            string exprText = elmevio.manip.impl.expr.PrettyExprWriter.print(expr, ufn, er, dataEnv, gridEnv, exprs);
            return exprText;
        }

        /// <summary>
        /// Prints a ForExpr. Unlike the ExprKind overload it takes no folio environment, and
        /// PrettyExprWriter is given only the data environment.
        /// </summary>
        public static string prettyPrintForExpr(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema schema) {
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            string exprText = elmevio.manip.impl.expr.PrettyExprWriter.print(expr, ufn, schema, dataEnv, exprs);
            return exprText;
        }

        /// <summary>
        /// Dispatches on the holder's kind. Expression holders are printed through their ExprKind
        /// with both environments, and base-reference holders through the iteration ForExpr of
        /// their query.
        /// </summary>
        public static string prettyPrintExpr(elmevio.reportschema.ExprHolder eh, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema er) {
            if (eh.isExpr()) {
                elmevio.reportschema.document.Expr e = eh.asExpr().getExpr();
                // Only an ExprWithId can be printed. Error, local and global expressions raise
                // internalError, while a kind outside all of these raises inconsistentSchema.
                if (e.isExprWithId()) {
                    elmevio.reportschema.document.ExprKind exprKind = e.asExprWithId().getExpr();
                    return prettyPrintExpr(exprKind, env, folioEnv, ufn, er);
                } else if (e.isError() || e.isLocal() || e.isGlobal()) {
                    throw elmevio.manip.impl.err.ManipErrors.internalError();
                } else {
                    // we don't expect Expr to be unknown
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            } else if (eh.isBaseRef()) {
                elmevio.odl.intf.types.query.RSQueryBaseRef baseRef = eh.asBaseRef().getQuery();
                // On this path folioEnv is not used, because prettyPrintForExpr takes only one
                // environment.
                elmevio.odl.intf.types.query.ForExpr forExpr = baseRef.getExpr().getIter();
                return prettyPrintForExpr(forExpr, env, ufn, er);
            } else {
                // we don't expect ExprHolder to be unknown
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Prints a ValueExpr using env for both the data environment and the expression
        /// dictionary.
        /// </summary>
        public static string prettyPrintExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema schema) {
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            string exprText = elmevio.manip.impl.expr.PrettyExprWriter.print(expr, ufn, schema, dataEnv, exprs);
            return exprText;
        }

        /// <summary>
        /// Differs from the ValueExpr prettyPrintExpr only in calling printNice instead of print,
        /// with the same arguments.
        /// </summary>
        public static string prettyNicePrintExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema schema) {
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            string exprText = elmevio.manip.impl.expr.PrettyExprWriter.printNice(expr, ufn, schema, dataEnv, exprs);
            return exprText;
        }

        /// <summary>
        /// Rewrites every expression conversion the ExpressionConverter performs on the report,
        /// using the user function expressions. OldReportFixer makes the same converter call when
        /// updating old reports.
        /// </summary>
        public static elmevio.reportschema.document.ReportSchema convertExpressions(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFExprs exprs) {
            elmevio.reportschema.document.ReportSchema ret = elmevio.manip.impl.expr.ExpressionConverter.convert(report, schema, exprs);
            return ret;
        }

        /// <summary>
        /// Returns a report whose expressions ExprPrettyPrinter has printed using the schema and
        /// user function names.
        /// </summary>
        public static elmevio.reportschema.document.ReportSchema print(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFNames ufn) {
            elmevio.reportschema.document.ReportSchema res = elmevio.manip.impl.expr.ExprPrettyPrinter.print(report, schema, ufn);
            return res;
        }

        /// <summary>
        /// Prints a LinkExpr with env's data environment and expressions, through the same
        /// PrettyExprWriter.print name as the other printers.
        /// </summary>
        public static string prettyPrintLinkExpr(elmevio.odl.intf.types.query.LinkExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema schema) {
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            string text = elmevio.manip.impl.expr.PrettyExprWriter.print(expr, ufn, schema, dataEnv, exprs);
            return text;
        }

        /// <summary>
        /// A null from the link-expression parse is passed through as null; otherwise only the
        /// link's path is returned.
        /// </summary>
        public static elmevio.odl.intf.types.query.LinkPath tryParseLinkPath(string text, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema er) {
            elmevio.odl.intf.types.query.LinkExpr expr = tryParseLinkExpr(text, env, ufn, er);
            return (expr == null) ? null : expr.getLinkPath();
        }

        /// <summary>
        /// Narrows parsed text through a fixed chain: global ValueExpr, then ForExpr, then
        /// ForEntity, then its domain as a LinkExpr. The first step that does not match returns
        /// null. For example, text that parses to an attribute is converted to a ForExpr by the
        /// parser. If that ForExpr is a ForEntity whose domain is a link, the link is returned; if
        /// the domain is All, UserFunct or Where, the result is null.
        /// </summary>
        private static elmevio.odl.intf.types.query.LinkExpr tryParseLinkExpr(string text, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema er) {
            elmevio.manip.impl.types.DataEnv gridEnv = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getEnv());
            elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            // The variable named gridEnv is passed as both the data and grid environment, as in
            // the other tryParse methods.
            elmevio.manip.impl.expr.ExprParser parser = new elmevio.manip.impl.expr.ExprParser(er, gridEnv, gridEnv, ufn, "", exprs);
            elmevio.odl.intf.types.query.ValueExpr expr = elmevio.manip.impl.expr.ExprParserHelpers.tryGetGlobal(parser.parse(text));
            if (expr == null) {
                return null;
            }
            elmevio.odl.intf.types.query.ForExpr forExpr = tryAsForExpr(expr, parser);
            if (forExpr == null) {
                return null;
            }
            elmevio.odl.intf.types.query.ForEntity forEntity = tryAsForEntity(forExpr);
            if (forEntity == null) {
                return null;
            }
            return tryAsLink(forEntity.getDomain());
        }

        /// <summary>
        /// Only link domains yield a result. The other known domain kinds give null, and an
        /// unlisted kind throws instead of returning null.
        /// </summary>
        private static elmevio.odl.intf.types.query.LinkExpr tryAsLink(elmevio.odl.intf.types.query.DomainExpr expr) {
            if (expr.isLink()) {
                return expr.asLink();
            } else if (expr.isAll() || expr.isUserFunct() || expr.isWhere()) {
                return null;
            } else {
                // we don't expect DomainExpr to be unknown
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Only a ForEntity yields a result. Error, join, group-by and iter-group forms give null,
        /// and an unlisted kind throws.
        /// </summary>
        private static elmevio.odl.intf.types.query.ForEntity tryAsForEntity(elmevio.odl.intf.types.query.ForExpr expr) {
            if (expr.isForEntity()) {
                return expr.asForEntity();
            } else if (expr.isError() || expr.isForJoin() || expr.isGroupBy() || expr.isIterGroup()) {
                return null;
            } else {
                // we don't expect ForExpr to be unknown
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// A ForExpr is returned as it is, and an attribute is converted by the parser that
        /// produced it. Every other known ValueExpr kind gives null. A kind missing from these
        /// branches throws inconsistentSchema, so a new ValueExpr kind has to be added to one of
        /// them before it can pass through.
        /// </summary>
        private static elmevio.odl.intf.types.query.ForExpr tryAsForExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.manip.impl.expr.ExprParser parser) {
            if (expr.isForExpr()) {
                return expr.asForExpr();
            } else if (expr.isAttribute()) {
                return parser.convertToForExpr(expr.asAttribute());
            } else if (expr.isConstVal() || expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isValueRef() || expr.isAggregation() || expr.isCmpMany() || expr.isExists() || expr.isCount() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isCmpManyWithRef() || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isHierarchyExpr()) {
                return null;
            } else {
                // we don't expect ValueExpr to be unknown
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Rewrites expr by applying a single link-to remapper through DataMapper. The QueryEnv is
        /// wrapped with DataEnv.create rather than converted with ExprParserHelpers. The result
        /// replaces the expr parameter and is returned.
        /// </summary>
        public static elmevio.odl.intf.types.query.ValueExpr remapExpr(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path) {
            elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.types.DataEnv.create(env);
            elmevio.reportschema.SelectedRemapperArray remappers = createExprRemapperArray(entityRef, envRef, path, dataEnv);
            expr = elmevio.manip.impl.data.DataMapper.mapValueExpr(er, dataEnv, expr, remappers);
            return expr;
        }

        /// <summary>
        /// Builds a one-entry remapper array. Its action links to entityRef along path, using the
        /// identifier that envRef has in env. The key is built from its own EnvRefKind, not from
        /// envRef, so envRef affects only the action and not which references the remapper selects.
        /// </summary>
        private static elmevio.reportschema.SelectedRemapperArray createExprRemapperArray(elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path, elmevio.manip.impl.types.DataEnv env) {
            elmevio.odl.intf.types.query.EnvIdent idSelectedEx = elmevio.manip.impl.common.helpers.DataEnvHelpers.getIdent(envRef, env);
            elmevio.reportschema.RemapperAction action = elmevio.reportschema.RemapperAction.mkLinkTo(entityRef, envRef, path, idSelectedEx);
            elmevio.odl.intf.types.query.EnvRefKind erk = elmevio.odl.intf.types.query.EnvRefKind.mkLocal(0, 0);
            elmevio.reportschema.SelectedRemapper exprSelRemapper = elmevio.reportschema.SelectedRemapper.create(
                elmevio.reportschema.RemapperKey.createEnvRef(elmevio.reportschema.EnvRefKey.create(erk, false)), action);
            elmevio.reportschema.SelectedRemapperArray remappers = new elmevio.reportschema.SelectedRemapperArray();
            remappers = remappers.add(exprSelRemapper);
            return remappers;
        }

        /// <summary>
        /// Inlines through Inliner, passing env's converted expressions both as the original and as
        /// the current dictionary. Its environment is made with DataEnv.create rather than
        /// ExprParserHelpers.convert.
        /// </summary>
        public static elmevio.odl.intf.types.query.ValueExpr inline(elmevio.odl.intf.types.query.ValueExpr vExpr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.erschema.ERSchema schema) {
            elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.expr.ExprParserHelpers.convert(env.getExprs());
            elmevio.odl.intf.types.query.ValueExpr res = elmevio.manip.impl.common.visitors.Inliner.inline(vExpr, elmevio.manip.impl.types.DataEnv.create(env.getEnv()), exprs, exprs, schema);
            return res;
        }
    }
}
