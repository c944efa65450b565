namespace elmevio.manip.impl.expr.parser
{
    using elmevio.manip.impl.common.helpers;
    using elmevio.manip.impl.err;
    using elmevio.manip.impl.expr.common;
    using elmevio.manip.impl.types;
    using elmevio.manip.intf.types;
    using elmevio.odl.helpers;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.odl.intf.types.erschema;
    using elmevio.odl.intf.types.query;
    using elmevio.ufn.intf.types;

    public partial class FunctionParser
    {
        /// <summary>
        /// Shared unknown environment identifier that parseAggregationParams uses when it pushes
        /// the iterated domain; the other push sites each create a fresh unknown identifier
        /// instead.
        /// </summary>
        public static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();
        /// <summary>
        /// Default target for level() and path() when no variable reference is given: an empty link
        /// path over an environment reference built with EnvRefKind.mkLocal(0, 0), so the later "no
        /// link steps" check passes on it.
        /// </summary>
        private static readonly LinkExpr EMPTY_LINK_EXPR = LinkExpr.create(EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("")), LinkPath.EMPTY);
        /// <summary>
        /// Condition used for a for-entity when no ": condition" clause follows; parseForEntity and
        /// parseFilter start from it and rebuild the for-entity only if a colon is found.
        /// </summary>
        private static readonly ValueExprWithText TRUE_EXPR_WITH_TEXT = ValueExprWithText.create("true", ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
        /// <summary>
        /// Condition used for iter-group and group-by for-expressions when no ": condition" clause
        /// follows.
        /// </summary>
        private static readonly ValueExpr TRUE_EXPR = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));

        /// <summary>
        /// Entry point for a function-call token. The next token must be a function call; otherwise
        /// the caller broke that precondition and an internal error is thrown. A following left
        /// parenthesis decides between a call and a bare name. For example, "strlen(a)" goes
        /// through parseFuncParams and createFunctionExpr, "count(...)" goes to parseSpecialFunc,
        /// and a lone "total" becomes an expression reference to a named expression. String
        /// comparisons in the dispatchers use Equals, so names are matched case-sensitively.
        /// </summary>
        public static ValueExprOption parseFuncCall(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos pos = stream.next();
            if (!pos.getToken().isFuncCall())
            {
                throw ManipErrors.internalError();
            }
            string func = pos.getToken().asFuncCall();
            // Peek only: the token is pushed straight back, so the left parenthesis stays in the
            // stream for parseFuncParams or the special-form parser, which each read it
            // themselves.
            ExprTokenWithPos pos2 = stream.next();
            stream.pushBack(pos2);
            if (isLPar(pos2.getToken()))
            {
                ValueExprsOption option;
                // Simple functions take a plain argument list. The special forms need their own
                // grammar because their first argument is an iteration expression, not a value.
                if (ParserHelper.isSimpleFunc(func))
                {
                    option = parseFuncParams(schema, env, stream, ufn, exprs);
                    if (option.isError())
                    {
                        return ValueExprOption.createError(option.asError());
                    }
                    if (option.isExprs())
                    {
                        return createFunctionExpr(schema, env, stream, ufn, exprs, func, option.asExprs(), pos.getIx());
                    }
                    // parseFuncParams only produces an error or an argument list, so reaching this
                    // point means an unexpected option kind.
                    throw ManipErrors.inconsistentSchema();
                }
                return parseSpecialFunc(schema, env, func, pos.getIx(), stream, ufn, exprs);
            }
            // With no parenthesis, the name refers to a named expression. The recorded position is
            // that of the token after the name, not of the name itself.
            return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createExprRef(func), pos2.getIx()));
        }

        /// <summary>
        /// Builds max(forExpr, valueExpr). parseAggregationParams does all the token work with the
        /// max aggregator, and the result is wrapped as an aggregation-with-reference value. Its
        /// position comes from the value argument, not from the function name.
        /// </summary>
        private static ValueExprOption createMaxFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            AggregationExprOption option = parseAggregationParams(schema, env, stream, AggrFunction.createMax(), ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createAggregationWithRef(option.asExpr().getAggregExpr()), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Same as createMaxFunc but with the min aggregator.
        /// </summary>
        private static ValueExprOption createMinFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            AggregationExprOption option = parseAggregationParams(schema, env, stream, AggrFunction.createMin(), ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createAggregationWithRef(option.asExpr().getAggregExpr()), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        private static ValueExprOption createSubStringFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("???"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createMultiExpr(MultiValueExpr.create(@params.getValExprs(), MultiExprKind.createSubstring())), @params.getIx());
        }

        /// <summary>
        /// dateadd(part, a, b). The count is checked by hand rather than through
        /// tryVerifyFunctionParams, so the first argument is never retyped and must already be a
        /// constant. ExprCreateHelper.createDatePart turns its text into a date-part, or an error
        /// option. The date-adding binary node then takes the second and third arguments in that
        /// order.
        /// </summary>
        private static ValueExprOption createDateAddFunc(ValueExprsWithPos @params, string expr)
        {
            if (@params.getValExprs().size() != 3)
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
            }
            if (!@params.getValExprs().get(0).isConstVal())
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
            }
            string text = @params.getValExprs().get(0).asConstVal().tryGetValue();
            DatePartOption option = ExprCreateHelper.createDatePart(text, expr, @params.getIx());
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createBinaryExpr(BinaryValueExpr.create(@params.getValExprs().get(1), @params.getValExprs().get(2), BinaryExprKind.createDateAdd(option.asExpr().getDatePart()))), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Dispatches the special forms by exact name. Each handler starts reading at the left
        /// parenthesis that parseFuncCall left in the stream. An unmatched name yields an
        /// unknown-function error carrying the whole stream text and the index of the function-name
        /// token.
        /// </summary>
        private static ValueExprOption parseSpecialFunc(ERSchema schema, DataEnv env, string func, int pos, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            if (func.Equals("min"))
            {
                return createMinFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("max"))
            {
                return createMaxFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("avg"))
            {
                return createAvgFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("sum"))
            {
                return createSumFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("exists"))
            {
                return createExistsFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("count"))
            {
                return createCountFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("groupby"))
            {
                return createGroupByFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("details"))
            {
                return createIterDetailsFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("where"))
            {
                return createWhereFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("level"))
            {
                return createLevelFunc(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("path"))
            {
                return createPathFunc(schema, env, stream, ufn, exprs);
            }
            return ExprCreateHelper.createValueExprOptError(stream.getString(), pos, ErrorMessages.PARSE_ERR_UNKNOWN_FUNCTION);
        }

        /// <summary>
        /// path(valueExpr, constant[, varref]). The value expression is parsed in the caller's
        /// environment. The second argument must be a single constant token, not an expression. The
        /// optional reference must name a local environment with no link steps; without one,
        /// EMPTY_LINK_EXPR is used. The result is a hierarchy path expression positioned at the
        /// closing parenthesis.
        /// </summary>
        private static ValueExprOption createPathFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            LinkExpr linkExpr = EMPTY_LINK_EXPR;
            ValueExpr expr = null;
            string constVal = null;
            ExprTokenWithPos pos = stream.next();
            if (TokenHelper.isError(pos.getToken()))
            {
                return ValueExprOption.createError(TokenHelper.asError(pos.getToken()));
            }
            if (!TokenHelper.isLPar(pos.getToken()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
            }
            // Any option that is neither an expression nor an error is treated as a broken
            // invariant. An error option is handed back unchanged, keeping the inner parser's
            // position and message.
            ValueExprOption option = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
            if (option.isExpr())
            {
                expr = option.asExpr().getValExpr();
            }
            else
            {
                if (!option.isError())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                return option;
            }
            ExprTokenWithPos pos2 = stream.next();
            // An error token after the first argument is reported as an unexpected end at its
            // index, rather than as the token's own error.
            if (TokenHelper.isError(pos2.getToken()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos2.getIx(), ErrorMessages.PARSE_ERR_UNEXPECT_END);
            }
            if (!TokenHelper.isComma(pos2.getToken()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos2.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA);
            }
            ExprTokenWithPos pos3 = stream.next();
            if (TokenHelper.isError(pos3.getToken()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos3.getIx(), ErrorMessages.PARSE_ERR_UNEXPECT_END);
            }
            if (TokenHelper.isConst(pos3.getToken()))
            {
                constVal = TokenHelper.asConst(pos3.getToken());
            }
            else
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos3.getIx(), ErrorMessages.PARSE_ERR_EXPECT_STRING);
            }
            ExprTokenWithPos pos4 = stream.next();
            if (TokenHelper.isError(pos4.getToken()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos4.getIx(), ErrorMessages.PARSE_ERR_UNEXPECT_END);
            }
            // After a second comma, a variable reference is optional. If something else follows,
            // that token is left in pos4 and must itself be the closing parenthesis.
            if (TokenHelper.isComma(pos4.getToken()))
            {
                pos4 = stream.next();
                if (TokenHelper.isError(pos4.getToken()))
                {
                    return ValueExprOption.createError(TokenHelper.asError(pos4.getToken()));
                }
                if (TokenHelper.isVarref(pos4.getToken()))
                {
                    VarRefPath varref = TokenHelper.asVarref(pos4.getToken());
                    linkExpr = ParserGetter.parseLinkExpr(schema, ufn, varref, env);
                    pos4 = stream.next();
                }
            }
            if (TokenHelper.isError(pos4.getToken()))
            {
                return ValueExprOption.createError(TokenHelper.asError(pos4.getToken()));
            }
            if (!TokenHelper.isRPar(pos4.getToken()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos4.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
            }
            // The reference must name an environment directly. For example, a reference that
            // resolves to a one-step link path is rejected with the environment-reference error.
            if (linkExpr.getLinkPath().size() > 0)
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos4.getIx(), ErrorMessages.PARSE_ERR_EXPECT_ENVREF);
            }
            // Parameter references are rejected; only local environments qualify.
            if (!isLocal(linkExpr.getEnvRef().getRef()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos4.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LOCAL);
            }
            return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.mkHierarchyExpr(linkExpr.getEnvRef(), HierarchyExprKind.mkPath(expr, constVal)), pos4.getIx()));
        }

        /// <summary>
        /// Classifies an environment reference kind: a parameter gives false, a local gives true,
        /// and any other kind throws.
        /// </summary>
        private static bool isLocal(EnvRefKind @ref)
        {
            if (@ref.isParam())
            {
                return false;
            }
            if (@ref.isLocal())
            {
                return true;
            }
            if (@ref.isLocal())
            {
                return false;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// level() or level(varref). The same rules as path apply to the optional reference: no
        /// link steps and local only. Without a reference, EMPTY_LINK_EXPR is used. The result is a
        /// hierarchy level expression positioned at the closing parenthesis.
        /// </summary>
        private static ValueExprOption createLevelFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            LinkExpr linkExpr = EMPTY_LINK_EXPR;
            ExprTokenWithPos pos = stream.next();
            if (TokenHelper.isError(pos.getToken()))
            {
                return ValueExprOption.createError(TokenHelper.asError(pos.getToken()));
            }
            if (!TokenHelper.isLPar(pos.getToken()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
            }
            pos = stream.next();
            if (TokenHelper.isError(pos.getToken()))
            {
                return ValueExprOption.createError(TokenHelper.asError(pos.getToken()));
            }
            // The reference is optional. If the token is not a variable reference, it stays in pos
            // and is checked below as the closing parenthesis.
            if (TokenHelper.isVarref(pos.getToken()))
            {
                VarRefPath varref = TokenHelper.asVarref(pos.getToken());
                linkExpr = ParserGetter.parseLinkExpr(schema, ufn, varref, env);
                pos = stream.next();
            }
            if (TokenHelper.isError(pos.getToken()))
            {
                return ValueExprOption.createError(TokenHelper.asError(pos.getToken()));
            }
            if (!TokenHelper.isRPar(pos.getToken()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
            }
            if (linkExpr.getLinkPath().size() > 0)
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_ENVREF);
            }
            if (!isLocal(linkExpr.getEnvRef().getRef()))
            {
                return ExprCreateHelper.createValueExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LOCAL);
            }
            return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.mkHierarchyExpr(linkExpr.getEnvRef(), HierarchyExprKind.createLevel()), pos.getIx()));
        }

        /// <summary>
        /// param(name): exactly one argument, which must already be a constant. Its text becomes
        /// the name of a value-parameter expression.
        /// </summary>
        private static ValueExprOption createParamFunc(ValueExprsWithPos @params, string expr)
        {
            if (@params.getValExprs().size() != 1)
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            if (!@params.getValExprs().get(0).isConstVal())
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
            }
            string text = @params.getValExprs().get(0).asConstVal().tryGetValue();
            ManipErrors.errN(text);
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createValueParam(text), @params.getIx());
        }

        /// <summary>
        /// valueref(a) or valueref(a, b). Each argument must be a constant, and its text is turned
        /// into an int by java.lang.Integer.parseInt. That call throws on text that is not an
        /// integer instead of returning an error option. For example, valueref(3) gives
        /// mkValueRef(3, 0) and valueref(3, 7) gives mkValueRef(3, 7).
        /// </summary>
        private static ValueExprOption createValueRefFunc(ValueExprsWithPos @params, string expr)
        {
            ValueExprs valExprs = @params.getValExprs();
            if (valExprs.size() != 1 && valExprs.size() != 2)
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_OR_2_PAR);
            }
            ValueExpr expr2 = valExprs.get(0);
            if (!expr2.isConstVal())
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
            }
            string constVal = expr2.asConstVal().tryGetValue();
            ManipErrors.errN(constVal);
            int parId = java.lang.Integer.parseInt(constVal);
            if (valExprs.size() == 2)
            {
                ValueExpr expr4 = valExprs.get(1);
                if (!expr4.isConstVal())
                {
                    return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_2_PAR);
                }
                string val = expr4.asConstVal().tryGetValue();
                ManipErrors.errN(val);
                int valueId = java.lang.Integer.parseInt(val);
                return ExprCreateHelper.createValueExprOpt(ValueExpr.mkValueRef(parId, valueId), @params.getIx());
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.mkValueRef(parId, 0), @params.getIx());
        }

        /// <summary>
        /// if/ifElse. The descriptor "b??" wants three arguments and retypes only the condition to
        /// boolean. A boolean condition passes as is, and one of unknown type also passes. A
        /// constant of another type cannot be retyped, because tryParseConstWithType refuses
        /// boolean, so it is reported with the same three-argument message.
        /// </summary>
        private static ValueExprOption createIfElseFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("b??"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createMultiExpr(MultiValueExpr.create(@params.getValExprs(), MultiExprKind.createIfElse())), @params.getIx());
        }

        /// <summary>
        /// in(value, candidate, ...): at least two arguments and no type checks. All arguments go
        /// in order into an in-list multi-expression.
        /// </summary>
        private static ValueExprOption createINFunc(ValueExprsWithPos @params, string expr)
        {
            if (@params.getValExprs().size() <= 1)
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_AT_LEAST_2_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createMultiExpr(MultiValueExpr.create(@params.getValExprs(), MultiExprKind.createInList())), @params.getIx());
        }

        /// <summary>
        /// sql(text). The descriptor "s" wants one argument retyped to string, and after that it
        /// must be a constant. A non-constant with unknown type passes retyping but fails the
        /// constant check. The constant's text becomes a special SQL expression.
        /// </summary>
        private static ValueExprOption createSQLFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("s"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            ValueExpr expr2 = @params.getValExprs().get(0);
            if (!expr2.isConstVal())
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
            }
            string str = expr2.asConstVal().tryGetValue();
            ManipErrors.errN(str);
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createSpecialSql(str), @params.getIx());
        }

        /// <summary>
        /// count(forExpr). parseForExprParam reads the parenthesised iteration expression, and the
        /// result, which may still be a reference to a named for-expression, is wrapped as a
        /// count-with-reference value.
        /// </summary>
        private static ValueExprOption createCountFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ForExprOption option = parseForExprParam(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createCountWithRef(option.asExpr().getForExpr()), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Parses "varref" or a domain-all token, optionally followed by ": condition". It first
        /// builds a for-entity with the true condition, which also resolves and checks the domain.
        /// If a colon follows, that for-expression is pushed onto the environment so the condition
        /// can refer to the iterated entity. The for-entity is then rebuilt from the same token,
        /// resolving the domain a second time in the original environment.
        /// </summary>
        private static ForExprOption parseForEntity(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos pos = stream.next();
            if (pos.getToken().isError())
            {
                return ForExprOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isVarref() && !pos.getToken().isDomainAll())
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_VAR_REF);
            }
            ForExprOption option = createForExpr(schema, pos.getToken(), TRUE_EXPR_WITH_TEXT, pos.getIx(), ufn, env);
            if (option.isError())
            {
                return option;
            }
            ExprTokenWithPos pos2 = stream.next();
            if (pos2.getToken().isError())
            {
                return ForExprOption.createError(pos2.getToken().asError());
            }
            // No colon: the token is returned to the stream for the caller, and the true-condition
            // for-entity stands.
            if (!pos2.getToken().isColon())
            {
                stream.pushBack(pos2);
                return option;
            }
            // The option built above always holds a real for-expression, never a reference, so
            // asForExpr is valid here.
            DataEnv env2 = DataEnvManip.push(schema, env, option.asExpr().getForExpr().asForExpr(), EnvIdent.createUnknown());
            ValueExprOption option2 = CommonParser.parseValueExpr(schema, env2, stream, ufn, exprs);
            if (option2.isError())
            {
                return ForExprOption.createError(option2.asError());
            }
            if (option2.isExpr())
            {
                // The ValueExprWithText carries a fixed text; the condition itself travels only as
                // the parsed expression.
                return createForExpr(schema, pos.getToken(), ValueExprWithText.create("ValueExprWithText.text is deprecated", option2.asExpr().getValExpr()), pos.getIx(), ufn, env);
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Public parser for an iteration expression. A variable reference or domain-all token
        /// becomes an entity iteration. A bare function name with no parenthesis becomes a
        /// reference to a named for-expression. details(...), groupby(...) and where(...) have
        /// their own grammars. Any other name with a parenthesis is treated as a table-returning
        /// user function. Callers such as count, exists, the aggregates and groupby rely on this
        /// for their first argument.
        /// </summary>
        public static ForExprOption parseForExpr(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos pos = stream.next();
            if (pos.getToken().isError())
            {
                return ForExprOption.createError(pos.getToken().asError());
            }
            if (pos.getToken().isVarref() || pos.getToken().isDomainAll())
            {
                // The token is pushed back because parseForEntity reads the reference token
                // itself.
                stream.pushBack(pos);
                return parseForEntity(schema, env, stream, ufn, exprs);
            }
            if (!pos.getToken().isFuncCall())
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_FOR_EXPR);
            }
            string func = pos.getToken().asFuncCall();
            ExprTokenWithPos pos2 = stream.next();
            stream.pushBack(pos2);
            if (!isLPar(pos2.getToken()))
            {
                return ForExprOption.mkExpr(ForExprVal.createRef(func), pos.getIx());
            }
            // Inline details(...) grammar. It accepts details() or details(n) where n is a numeric
            // constant token, followed by an optional ": condition". The number goes straight to
            // Integer.parseInt, which throws on non-integer text. The condition is parsed in the
            // unchanged environment. For example, details(2) with no colon gives mkIterGroup(2,
            // TRUE_EXPR) at the function token's index.
            if (func.Equals("details"))
            {
                // Consumes the left parenthesis that was only peeked above.
                ExprTokenWithPos pos3 = stream.next();
                if (!isLPar(pos3.getToken()))
                {
                    return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
                }
                int num = 0;
                ExprTokenWithPos pos4 = stream.next();
                if (isRPar(pos4.getToken()))
                {
                    num = 0;
                }
                else
                {
                    if (!TokenHelper.isConstNumber(pos4.getToken()))
                    {
                        return ExprCreateHelper.createForExprOptError(stream.getString(), pos4.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
                    }
                    string constant = TokenHelper.asConstNumber(pos4.getToken());
                    num = java.lang.Integer.parseInt(constant);
                    if (!isRPar(stream.next().getToken()))
                    {
                        return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
                    }
                }
                ExprTokenWithPos pos5 = stream.next();
                if (pos5.getToken().isError())
                {
                    return ForExprOption.createError(pos5.getToken().asError());
                }
                // Without a colon, the following token is returned to the stream and the group
                // iteration gets the true condition.
                if (!pos5.getToken().isColon())
                {
                    stream.pushBack(pos5);
                    return ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkIterGroup(num, TRUE_EXPR)), pos.getIx());
                }
                ValueExprOption option = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
                if (option.isError())
                {
                    return ForExprOption.createError(option.asError());
                }
                if (option.isExpr())
                {
                    return ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkIterGroup(num, option.asExpr().getValExpr())), pos.getIx());
                }
                throw ManipErrors.inconsistentSchema();
            }
            if (func.Equals("groupby"))
            {
                return parseGroupBy(schema, env, stream, ufn, exprs);
            }
            if (func.Equals("where"))
            {
                return parseWhere(schema, env, stream, ufn, exprs);
            }
            // Any other parenthesised name in for-expression position is handled as a user
            // function that returns rows.
            return parseUserFuncForExpr(func, pos.getIx(), schema, env, stream, ufn, exprs);
        }

        /// <summary>
        /// Handles a user function used as an iteration source. Its argument list is parsed, the
        /// name is mapped through the user-facing name table, and createUserFuncForExpr builds the
        /// filtered domain, consuming an optional ": condition". Unlike createUserFunc, this path
        /// neither looks the function up in the schema nor checks its argument count or return
        /// type. The position is that of the function-name token.
        /// </summary>
        private static ForExprOption parseUserFuncForExpr(string func, int tokenIx, ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ValueExprsOption option2 = parseFuncParams(schema, env, stream, ufn, exprs);
            if (option2.isError())
            {
                return ForExprOption.createError(option2.asError());
            }
            if (option2.isExprs())
            {
                FunctionRef ref2 = getFuncRef(func, ufn);
                ValueExprOption option = createUserFuncForExpr(schema, env, stream, ufn, exprs, ref2, option2.asExprs());
                if (option.isExpr())
                {
                    ValueExprWithPos expr = option.asExpr();
                    // Recovers the for-expression from the value wrapper. tryAsForExpr gives null
                    // for any other value kind.
                    ForExpr forExpr = tryAsForExpr(expr.getValExpr());
                    ManipErrors.errN(forExpr);
                    return ForExprOption.mkExpr(ForExprVal.createForExpr(forExpr), tokenIx);
                }
                if (option.isError())
                {
                    return ForExprOption.createError(option.asError());
                }
                throw ManipErrors.inconsistentSchema();
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Returns the for-expression inside a value expression, or null for each of the other
        /// listed value kinds. A kind not in the list reaches the throw.
        /// </summary>
        private static ForExpr tryAsForExpr(ValueExpr expr)
        {
            if (expr.isForExpr())
            {
                return expr.asForExpr();
            }
            if (expr.isConstVal() || expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isValueRef() || expr.isAggregation() || expr.isCmpMany() || expr.isExists() || expr.isCount() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAttribute() || expr.isAggregationWithRef() || expr.isCmpManyWithRef() || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isHierarchyExpr())
            {
                return null;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Standalone details(...) in value position. The iteration is wrapped as a for-expression
        /// value and recorded at position 0. The option is assumed to be an expression once it is
        /// not an error, and parseIterDetails only ever builds real for-expressions.
        /// </summary>
        private static ValueExprOption createIterDetailsFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ForExprOption option = parseIterDetails(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createForExpr(option.asExpr().getForExpr().asForExpr()), 0));
        }

        /// <summary>
        /// details() or details(n), then an optional ": condition" parsed in the unchanged
        /// environment. The closing parenthesis is consumed before n is checked with
        /// ParserHelper.isInteger, so a bad number is reported at the number token. Neither a
        /// number nor a right parenthesis is a group-item error. The result is positioned at the
        /// last token read inside the parentheses. For example, details(3): cond gives
        /// mkIterGroup(3, cond) at the index of "3".
        /// </summary>
        private static ForExprOption parseIterDetails(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos pos = stream.next();
            if (pos.getToken().isError())
            {
                return ForExprOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isLPar())
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
            }
            int num = 0;
            pos = stream.next();
            if (pos.getToken().isError())
            {
                return ForExprOption.createError(pos.getToken().asError());
            }
            if (pos.getToken().isConstNumber())
            {
                string constant = pos.getToken().asConstNumber();
                if (!stream.next().getToken().isRPar())
                {
                    return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
                }
                if (!ParserHelper.isInteger(constant))
                {
                    return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_ITEM);
                }
                num = java.lang.Integer.parseInt(constant);
            }
            else if (!pos.getToken().isRPar())
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_ITEM);
            }
            ExprTokenWithPos pos2 = stream.next();
            if (pos2.getToken().isError())
            {
                return ForExprOption.createError(pos2.getToken().asError());
            }
            if (!pos2.getToken().isColon())
            {
                stream.pushBack(pos2);
                return ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkIterGroup(num, TRUE_EXPR)), pos.getIx());
            }
            ValueExprOption option = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return ForExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkIterGroup(num, option.asExpr().getValExpr())), pos.getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// groupby(...) in value position. parseGroupBy does the parsing, and the for-expression is
        /// wrapped as a value at position 0, just as createIterDetailsFunc does.
        /// </summary>
        private static ValueExprOption createGroupByFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ForExprOption option = parseGroupBy(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createForExpr(option.asExpr().getForExpr().asForExpr()), 0));
        }

        /// <summary>
        /// where(...) in value position. getForExpr is used here, so a reference result would raise
        /// an internal error instead of being wrapped.
        /// </summary>
        private static ValueExprOption createWhereFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ForExprOption option = parseWhere(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createForExpr(getForExpr(option.asExpr().getForExpr())), 0));
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Strict unwrap: a real for-expression is returned, a reference raises an internal error,
        /// and any other kind throws. Compare tryGetForExpr, which returns null for references.
        /// </summary>
        private static ForExpr getForExpr(ForExprVal forExpr)
        {
            if (forExpr.isForExpr())
            {
                return forExpr.asForExpr();
            }
            if (forExpr.isRef())
            {
                throw ManipErrors.internalError();
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// where(Table, condition) followed by an optional ": filter". The table name arrives as a
        /// function-call token and is resolved to an entity reference by ParserGetter.getEntityRef.
        /// The condition is parsed in the caller's environment, so it cannot refer to the iterated
        /// rows. The where-domain is then handed to parseFilter at the index of the closing
        /// parenthesis.
        /// </summary>
        private static ForExprOption parseWhere(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos pos = stream.next();
            if (TokenHelper.isError(pos.getToken()))
            {
                return ForExprOption.createError(TokenHelper.asError(pos.getToken()));
            }
            if (!TokenHelper.isLPar(pos.getToken()))
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
            }
            pos = stream.next();
            if (!TokenHelper.isFuncCall(pos.getToken()))
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_TABLE_NAME);
            }
            EntityRef dataSetRef = ParserGetter.getEntityRef(schema, TokenHelper.asFuncCall(pos.getToken()), ufn);
            pos = stream.next();
            if (!TokenHelper.isComma(pos.getToken()))
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA);
            }
            ValueExpr whereExpr = null;
            // Only expression and error options are expected from the value parser. An error is
            // converted from a value option into a for-expression option.
            ValueExprOption option = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
            if (option.isExpr())
            {
                whereExpr = option.asExpr().getValExpr();
            }
            else
            {
                if (!option.isError())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                return ForExprOption.createError(option.asError());
            }
            DomainExpr domainExpr = DomainExpr.mkWhere(dataSetRef, whereExpr);
            pos = stream.next();
            if (!TokenHelper.isRPar(pos.getToken()))
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
            }
            return parseFilter(schema, env, stream, ufn, exprs, domainExpr, pos.getIx());
        }

        /// <summary>
        /// Wraps a domain as a for-entity with the true condition, then looks for a colon. With no
        /// colon, the token goes back to the stream and that for-entity is returned at idx. With a
        /// colon, the for-expression is pushed onto a local copy of the environment, the condition
        /// is parsed, and the for-entity is rebuilt with it at the colon's index.
        /// </summary>
        private static ForExprOption parseFilter(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs, DomainExpr domainExpr, int idx)
        {
            ForExprOption option = createForExpr(domainExpr, TRUE_EXPR_WITH_TEXT, idx);
            if (option.isExpr())
            {
                ExprTokenWithPos pos = stream.next();
                if (TokenHelper.isError(pos.getToken()))
                {
                    return ForExprOption.createError(TokenHelper.asError(pos.getToken()));
                }
                if (!TokenHelper.isColon(pos.getToken()))
                {
                    stream.pushBack(pos);
                    return option;
                }
                // env is a parameter, so the pushed environment affects only the condition parsed
                // here, not the caller.
                env = DataEnvManip.push(schema, env, getForExpr(option.asExpr().getForExpr()), EnvIdent.createUnknown());
                ValueExprOption option2 = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
                if (option2.isError())
                {
                    return ForExprOption.createError(option2.asError());
                }
                if (option2.isExpr())
                {
                    return createForExpr(domainExpr, ValueExprWithText.create("ValueExprWithText.text is deprecated", option2.asExpr().getValExpr()), pos.getIx());
                }
                throw ManipErrors.inconsistentSchema();
            }
            if (option.isError())
            {
                return option;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// groupby(forExpr, item, ...) followed by an optional ": condition". The inner
        /// for-expression must be a real one that ForExprHelpers.tryToGroupByForExpr accepts. Each
        /// item is either "link" with a variable reference, resolved in the outer environment, or
        /// "expr" with a value expression, parsed with the inner iteration pushed. At least one
        /// item is required. For example, "groupby(Orders)" stops at the right parenthesis with no
        /// items and gets the comma error.
        /// </summary>
        private static ForExprOption parseGroupBy(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos pos = stream.next();
            if (pos.getToken().isError())
            {
                return ForExprOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isLPar())
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
            }
            // The first token of the inner for-expression is remembered without being consumed, so
            // both group-by errors below point at where that expression starts.
            pos = peekToken(stream);
            ForExprOption option = parseForExpr(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return option;
            }
            ForExpr forExpr = null;
            if (option.isExpr())
            {
                ForExprWithPos pos3 = option.asExpr();
                // A reference to a named for-expression cannot be grouped, because tryGetForExpr
                // gives null for it.
                forExpr = tryGetForExpr(pos3.getForExpr());
                if (forExpr == null)
                {
                    return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR);
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            GroupByForExpr groupBy = ForExprHelpers.tryToGroupByForExpr(forExpr);
            if (groupBy == null)
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR);
            }
            // Environment for "expr" items and the trailing condition: the inner iteration is
            // pushed so these can refer to the iterated entity.
            DataEnv dataEnv = DataEnvManip.push(schema, env, forExpr, EnvIdent.createUnknown());
            GroupItems items = GroupItems.EMPTY;
            // Each pass reads either the closing parenthesis, which ends the list, or a comma
            // followed by one item introduced by a function-name token. The item keywords are
            // matched by exact name.
            while (true)
            {
                pos = stream.next();
                if (pos.getToken().isError())
                {
                    return ForExprOption.createError(pos.getToken().asError());
                }
                if (pos.getToken().isRPar())
                {
                    break;
                }
                if (!pos.getToken().isComma())
                {
                    return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA);
                }
                pos = stream.next();
                if (pos.getToken().isError())
                {
                    return ForExprOption.createError(pos.getToken().asError());
                }
                if (!pos.getToken().isFuncCall())
                {
                    return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_ITEM);
                }
                string func = pos.getToken().asFuncCall();
                if (func.Equals("link"))
                {
                    // The token right after "link" must be a variable reference. Empty relation
                    // steps are removed before it is resolved as a link path against the outer
                    // env, not dataEnv.
                    pos = stream.next();
                    if (!pos.getToken().isVarref())
                    {
                        return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_VAR_REF);
                    }
                    LinkExpr expr3 = ParserGetter.parseLinkExpr(schema, ufn, ParserGetter.removeEmptyRels(pos.getToken().asVarref()), env);
                    items = items.add(GroupItem.createEntity(expr3.getLinkPath()));
                }
                else
                {
                    if (!func.Equals("expr"))
                    {
                        return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_ITEM);
                    }
                    ValueExprOption option3 = CommonParser.parseValueExpr(schema, dataEnv, stream, ufn, exprs);
                    if (option3.isError())
                    {
                        ExprErrorDescr descr = option3.asError();
                        return ForExprOption.createError(ExprErrorDescr.create(descr.getExpr(), descr.getIx(), descr.getErrType()));
                    }
                    if (!option3.isExpr())
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                    ValueExprWithPos pos4 = option3.asExpr();
                    items = items.add(GroupItem.createExpr(pos4.getValExpr()));
                }
            }
            // pos is the closing parenthesis here, so an empty item list is reported at that
            // token.
            if (items.size() == 0)
            {
                return ForExprOption.createError(ExprErrorDescr.create(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA));
            }
            ExprTokenWithPos pos2 = stream.next();
            if (pos2.getToken().isError())
            {
                return ForExprOption.createError(pos2.getToken().asError());
            }
            if (!pos2.getToken().isColon())
            {
                stream.pushBack(pos2);
                // The result is positioned at the closing parenthesis of the item list.
                return ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkGroupBy(groupBy, items, TRUE_EXPR)), pos.getIx());
            }
            ValueExprOption option2 = CommonParser.parseValueExpr(schema, dataEnv, stream, ufn, exprs);
            if (option2.isError())
            {
                return ForExprOption.createError(option2.asError());
            }
            if (option2.isExpr())
            {
                return ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkGroupBy(groupBy, items, option2.asExpr().getValExpr())), pos.getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Returns the next token without consuming it.
        /// </summary>
        private static ExprTokenWithPos peekToken(TokenStream stream)
        {
            ExprTokenWithPos pos = stream.next();
            stream.pushBack(pos);
            return pos;
        }

        /// <summary>
        /// Lenient unwrap: a reference gives null so that the caller can report a grammar error.
        /// Other unexpected kinds throw.
        /// </summary>
        private static ForExpr tryGetForExpr(ForExprVal forExpr)
        {
            if (forExpr.isForExpr())
            {
                return forExpr.asForExpr();
            }
            if (forExpr.isRef())
            {
                return null;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Reads "( forExpr )" for count and exists. The inner option is returned unchanged, so the
        /// position is the one parseForExpr recorded, not the closing parenthesis.
        /// </summary>
        private static ForExprOption parseForExprParam(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos pos = stream.next();
            if (pos.getToken().isError())
            {
                return ForExprOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isLPar())
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
            }
            ForExprOption option = parseForExpr(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return option;
            }
            pos = stream.next();
            if (pos.getToken().isError())
            {
                return ForExprOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isRPar())
            {
                return ExprCreateHelper.createForExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
            }
            return option;
        }

        /// <summary>
        /// Maps simple-function names to builders, mostly under a lower-case and a camelCase
        /// spelling. Any name not matched falls through to createUserFunc, which resolves it
        /// against the schema. expr is the whole source text from the stream, used only in error
        /// descriptors.
        /// </summary>
        private static ValueExprOption createFunctionExpr(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs, string func, ValueExprsWithPos @params, int pos)
        {
            string expr = stream.getString();
            if (func.Equals("strlen"))
            {
                return createStrLenFunc(@params, expr);
            }
            if (func.Equals("strLen"))
            {
                return createStrLenFunc(@params, expr);
            }
            if (func.Equals("nvl"))
            {
                return createNVLFunc(@params, expr);
            }
            if (func.Equals("string"))
            {
                return createToStringFunc(@params, expr);
            }
            if (func.Equals("toString"))
            {
                return createToStringFunc(@params, expr);
            }
            if (func.Equals("round"))
            {
                return createRoundFunc(@params, expr);
            }
            if (func.Equals("decimal"))
            {
                return createToDecimalFunc(@params, expr);
            }
            if (func.Equals("toDecimal"))
            {
                return createToDecimalFunc(@params, expr);
            }
            if (func.Equals("int"))
            {
                return createToIntegerFunc(@params, expr);
            }
            if (func.Equals("toInteger"))
            {
                return createToIntegerFunc(@params, expr);
            }
            if (func.Equals("datepart"))
            {
                return createDatePartFunc(@params, expr);
            }
            if (func.Equals("datePart"))
            {
                return createDatePartFunc(@params, expr);
            }
            if (func.Equals("strcat"))
            {
                return createStrCatFunc(@params, expr);
            }
            if (func.Equals("strCat"))
            {
                return createStrCatFunc(@params, expr);
            }
            if (func.Equals("strprefix"))
            {
                return createStrPrefixFunc(@params, expr);
            }
            if (func.Equals("strPrefix"))
            {
                return createStrPrefixFunc(@params, expr);
            }
            if (func.Equals("strsuffix"))
            {
                return createStrSuffixFunc(@params, expr);
            }
            if (func.Equals("strSuffix"))
            {
                return createStrSuffixFunc(@params, expr);
            }
            if (func.Equals("strpos"))
            {
                return createStrPosFunc(@params, expr);
            }
            if (func.Equals("strPos"))
            {
                return createStrPosFunc(@params, expr);
            }
            if (func.Equals("datediff"))
            {
                return createDateDiffFunc(@params, expr);
            }
            if (func.Equals("dateDiff"))
            {
                return createDateDiffFunc(@params, expr);
            }
            if (func.Equals("dateadd"))
            {
                return createDateAddFunc(@params, expr);
            }
            if (func.Equals("dateAdd"))
            {
                return createDateAddFunc(@params, expr);
            }
            if (func.Equals("substr"))
            {
                return createSubStringFunc(@params, expr);
            }
            if (func.Equals("subString"))
            {
                return createSubStringFunc(@params, expr);
            }
            if (func.Equals("sql"))
            {
                return createSQLFunc(@params, expr);
            }
            if (func.Equals("in"))
            {
                return createINFunc(@params, expr);
            }
            if (func.Equals("if"))
            {
                return createIfElseFunc(@params, expr);
            }
            if (func.Equals("ifElse"))
            {
                return createIfElseFunc(@params, expr);
            }
            if (func.Equals("param"))
            {
                return createParamFunc(@params, expr);
            }
            if (func.Equals("valueref"))
            {
                return createValueRefFunc(@params, expr);
            }
            if (func.Equals("isnull"))
            {
                return createIsNullFunc(@params, expr);
            }
            if (func.Equals("isNull"))
            {
                return createIsNullFunc(@params, expr);
            }
            if (func.Equals("extractdate"))
            {
                return createExtractDateFunc(@params, expr);
            }
            if (func.Equals("extractDate"))
            {
                return createExtractDateFunc(@params, expr);
            }
            if (func.Equals("extracttime"))
            {
                return createExtractTimeFunc(@params, expr);
            }
            if (func.Equals("extractTime"))
            {
                return createExtractTimeFunc(@params, expr);
            }
            if (func.Equals("today"))
            {
                return createTodayFunc(@params, expr);
            }
            if (func.Equals("createdate"))
            {
                return createDate(@params, expr);
            }
            if (func.Equals("createDate"))
            {
                return createDate(@params, expr);
            }
            if (func.Equals("createtime"))
            {
                return createTime(@params, expr);
            }
            if (func.Equals("createTime"))
            {
                return createTime(@params, expr);
            }
            return createUserFunc(schema, env, stream, ufn, exprs, func, @params);
        }

        /// <summary>
        /// createDate: exactly three arguments with no type coercion, collected in order into a
        /// date-creating multi-expression.
        /// </summary>
        private static ValueExprOption createDate(ValueExprsWithPos @params, string expr)
        {
            if (@params.getValExprs().size() != 3)
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
            }
            MultiValueExpr expr2 = MultiValueExpr.create(@params.getValExprs(), MultiExprKind.createCreateDate());
            ValueExpr expr3 = ValueExpr.createMultiExpr(expr2);
            return ValueExprOption.createExpr(ValueExprWithPos.create(expr3, @params.getIx()));
        }

        /// <summary>
        /// createTime: exactly four arguments with no type coercion, collected in order into a
        /// time-creating multi-expression.
        /// </summary>
        private static ValueExprOption createTime(ValueExprsWithPos @params, string expr)
        {
            if (@params.getValExprs().size() != 4)
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_4_PARS);
            }
            MultiValueExpr expr2 = MultiValueExpr.create(@params.getValExprs(), MultiExprKind.createCreateTime());
            ValueExpr expr3 = ValueExpr.createMultiExpr(expr2);
            return ValueExprOption.createExpr(ValueExprWithPos.create(expr3, @params.getIx()));
        }

        /// <summary>
        /// today() takes no arguments. For "today()", parseFuncParams sees the right parenthesis at
        /// once and returns an empty list, so this passes.
        /// </summary>
        private static ValueExprOption createTodayFunc(ValueExprsWithPos @params, string expr)
        {
            if (@params.getValExprs().size() != 0)
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_0_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createMultiExpr(MultiValueExpr.create(@params.getValExprs(), MultiExprKind.createToday())), @params.getIx());
        }

        /// <summary>
        /// strpos(a, b): two arguments with no coercion, passed in order to the string-position
        /// binary node.
        /// </summary>
        private static ValueExprOption createStrPosFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("??"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createBinaryExpr(BinaryValueExpr.create(@params.getValExprs().get(0), @params.getValExprs().get(1), BinaryExprKind.createStrPos())), @params.getIx());
        }

        /// <summary>
        /// Resolves a non-built-in name first through the user-facing name table and then in the
        /// schema's function list. An unknown function is an error. The argument count must equal
        /// the declared parameter count, but argument types are not checked. A table-returning
        /// function becomes a for-expression through createUserFuncForExpr, which may also consume
        /// a following ": condition". Anything else becomes a user-function multi-expression.
        /// </summary>
        private static ValueExprOption createUserFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs, string func, ValueExprsWithPos @params)
        {
            int ix = @params.getIx();
            FunctionRef ref2 = getFuncRef(func, ufn);
            Function function = schema.getFunctions().tryGet(ref2.getFn());
            if (function != null)
            {
                if (function.getParams().size() != @params.getValExprs().size())
                {
                    return ExprCreateHelper.createValueExprOptError(stream.getString(), ix, ErrorMessages.PARSE_ERR_EXPECT_PARAMS);
                }
                if (isTable(function.getReturnType()))
                {
                    return createUserFuncForExpr(schema, env, stream, ufn, exprs, ref2, @params);
                }
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createMultiExpr(MultiValueExpr.create(@params.getValExprs(), MultiExprKind.createUserFunc(ref2))), @params.getIx());
            }
            return ExprCreateHelper.createValueExprOptError(stream.getString(), ix, ErrorMessages.PARSE_ERR_UNKNOWN_FUNCTION);
        }

        /// <summary>
        /// Uses the function that UFNParser maps the user-facing name to, if there is one.
        /// Otherwise the raw name is used as the function reference.
        /// </summary>
        private static FunctionRef getFuncRef(string func, UFNames ufn)
        {
            FunctionRef ref2 = FunctionRef.create(func);
            FunctionRef ref3 = UFNParser.tryGetFunFromUFName(ref2, ufn);
            return ((ref3 == null) ? ref2 : ref3);
        }

        /// <summary>
        /// Wraps a user-function call as an iteration domain and lets parseFilter read an optional
        /// ": condition". The next token is peeked only for its index, which becomes the position
        /// of the result. getForExpr is safe here because parseFilter builds real for-expressions.
        /// </summary>
        private static ValueExprOption createUserFuncForExpr(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs, FunctionRef func, ValueExprsWithPos @params)
        {
            DomainExpr domainExpr = DomainExpr.mkUserFunct(func, @params.getValExprs());
            ExprTokenWithPos pos = stream.next();
            stream.pushBack(pos);
            ForExprOption option = parseFilter(schema, env, stream, ufn, exprs, domainExpr, pos.getIx());
            if (option.isExpr())
            {
                return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createForExpr(getForExpr(option.asExpr().getForExpr())), pos.getIx()));
            }
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Only a table return type counts as a row source. Simple and unknown return types are
        /// both treated as scalar, and any other kind throws.
        /// </summary>
        private static bool isTable(ReturnType returnType)
        {
            if (returnType.isSimple() || returnType.isUnknown())
            {
                return false;
            }
            if (returnType.isTable())
            {
                return true;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Reads "(forExpr, valueExpr)" for the aggregates. The value argument is parsed in an
        /// environment extended with the iterated domain. For a real for-expression, that
        /// expression is pushed. For a reference, the name is looked up in exprs, and the
        /// environment is pushed only if the named expression is a base reference. Otherwise the
        /// value is parsed in the unchanged environment. The aggregate is positioned at its value
        /// argument.
        /// </summary>
        private static AggregationExprOption parseAggregationParams(ERSchema schema, DataEnv env, TokenStream stream, AggrFunction function, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos pos = stream.next();
            if (pos.getToken().isError())
            {
                return AggregationExprOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isLPar())
            {
                return ExprCreateHelper.createAggrExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
            }
            ForExprOption option = parseForExpr(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return AggregationExprOption.createError(option.asError());
            }
            // Once the option is not an error, it is taken to be an expression.
            ForExprVal forExpr = option.asExpr().getForExpr();
            if (forExpr.isForExpr())
            {
                env = DataEnvManip.push(schema, env, forExpr.asForExpr(), UNKNOWN);
            }
            else if (forExpr.isRef())
            {
                NamedExpr expr = exprs.tryGet(forExpr.asRef());
                if (expr != null)
                {
                    NamedExprKind kind = expr.getKind();
                    if (kind.isBaseRef())
                    {
                        env = DataEnvManip.push(schema, env, kind.asBaseRef(), UNKNOWN);
                    }
                }
            }
            pos = stream.next();
            if (pos.getToken().isError())
            {
                return AggregationExprOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isComma())
            {
                return ExprCreateHelper.createAggrExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA);
            }
            // The value argument may be any value expression; it is not required to be numeric.
            ValueExprOption option2 = parseFuncParam(schema, env, stream, ufn, exprs);
            if (option2.isError())
            {
                return AggregationExprOption.createError(option2.asError());
            }
            pos = stream.next();
            if (pos.getToken().isError())
            {
                return AggregationExprOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isRPar())
            {
                return ExprCreateHelper.createAggrExprOptError(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
            }
            return AggregationExprOption.createExpr(AggregationExprWithPos.create(AggregationWithRefExpr.create(forExpr, option2.asExpr().getValExpr(), function), option2.asExpr().getIx()));
        }

        /// <summary>
        /// sum(forExpr, valueExpr), built like max with the sum aggregator.
        /// </summary>
        private static ValueExprOption createSumFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            AggregationExprOption option = parseAggregationParams(schema, env, stream, AggrFunction.createSum(), ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createAggregationWithRef(option.asExpr().getAggregExpr()), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// avg(forExpr, valueExpr), built like max with the avg aggregator.
        /// </summary>
        private static ValueExprOption createAvgFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            AggregationExprOption option = parseAggregationParams(schema, env, stream, AggrFunction.createAvg(), ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createAggregationWithRef(option.asExpr().getAggregExpr()), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// exists(forExpr). It is read like count and wrapped as an exists-with-reference value,
        /// which may still hold a reference to a named for-expression.
        /// </summary>
        private static ValueExprOption createExistsFunc(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ForExprOption option = parseForExprParam(schema, env, stream, ufn, exprs);
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createExistsWithRef(option.asExpr().getForExpr()), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Reads a parenthesised, comma-separated list of value expressions. If the first token is
        /// not a left parenthesis, that token is consumed and an empty list is returned. "f()"
        /// gives an empty list positioned at the right parenthesis. "f(a, b)" gives [a, b], also
        /// positioned at the closing parenthesis. Any separator other than a comma or a right
        /// parenthesis is an error.
        /// </summary>
        private static ValueExprsOption parseFuncParams(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ValueExprs valExprs = ValueExprs.EMPTY;
            ExprTokenWithPos pos = stream.next();
            if (pos.getToken().isError())
            {
                return ValueExprsOption.createError(pos.getToken().asError());
            }
            if (!pos.getToken().isLPar())
            {
                return ExprCreateHelper.createValueExprsOpt(valExprs, pos.getIx());
            }
            pos = stream.next();
            if (pos.getToken().isError())
            {
                return ValueExprsOption.createError(pos.getToken().asError());
            }
            if (pos.getToken().isRPar())
            {
                return ExprCreateHelper.createValueExprsOpt(valExprs, pos.getIx());
            }
            // The token is pushed back because it begins the first argument, which the value
            // parser must read whole.
            stream.pushBack(pos);
            while (true)
            {
                ValueExprOption option = parseFuncParam(schema, env, stream, ufn, exprs);
                if (option.isError())
                {
                    return ValueExprsOption.createError(option.asError());
                }
                if (!option.isExpr())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                valExprs = valExprs.add(option.asExpr().getValExpr());
                pos = stream.next();
                if (pos.getToken().isError())
                {
                    return ValueExprsOption.createError(pos.getToken().asError());
                }
                if (pos.getToken().isComma())
                {
                    continue;
                }
                if (pos.getToken().isRPar())
                {
                    break;
                }
                return ValueExprsOption.createError(ExprErrorDescr.create(stream.getString(), pos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR_OR_COMMA));
            }
            return ExprCreateHelper.createValueExprsOpt(valExprs, pos.getIx());
        }

        /// <summary>
        /// Each argument is a full value expression parsed in the given environment. Aggregates
        /// call this too, after pushing the iterated domain.
        /// </summary>
        private static ValueExprOption parseFuncParam(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            return CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
        }

        /// <summary>
        /// datediff(part, a, b). The descriptor "s??" retypes the first argument to string, and
        /// after that it must be a constant. ExprCreateHelper.createDatePart resolves its text. The
        /// date-difference binary node takes the second and third arguments, positioned where the
        /// date-part option says.
        /// </summary>
        private static ValueExprOption createDateDiffFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("s??"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
            }
            if (!@params.getValExprs().get(0).isConstVal())
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
            }
            string text = @params.getValExprs().get(0).asConstVal().tryGetValue();
            DatePartOption option = ExprCreateHelper.createDatePart(text, expr, @params.getIx());
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createBinaryExpr(BinaryValueExpr.create(@params.getValExprs().get(1), @params.getValExprs().get(2), BinaryExprKind.createDateDiff(option.asExpr().getDatePart()))), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// strsuffix(a, b): two arguments with no coercion, kept in order.
        /// </summary>
        private static ValueExprOption createStrSuffixFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("??"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createBinaryExpr(BinaryValueExpr.create(@params.getValExprs().get(0), @params.getValExprs().get(1), BinaryExprKind.createStrSuffix())), @params.getIx());
        }

        /// <summary>
        /// strprefix(a, b): two arguments with no coercion, kept in order.
        /// </summary>
        private static ValueExprOption createStrPrefixFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("??"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createBinaryExpr(BinaryValueExpr.create(@params.getValExprs().get(0), @params.getValExprs().get(1), BinaryExprKind.createStrPrefix())), @params.getIx());
        }

        /// <summary>
        /// strcat needs at least two arguments and has no upper bound. All of them are concatenated
        /// in order as one multi-expression.
        /// </summary>
        private static ValueExprOption createStrCatFunc(ValueExprsWithPos @params, string expr)
        {
            if (@params.getValExprs().size() <= 1)
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_AT_LEAST_2_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createMultiExpr(MultiValueExpr.create(@params.getValExprs(), MultiExprKind.createStrCat())), @params.getIx());
        }

        /// <summary>
        /// datepart(part, value). The descriptor "s?" retypes the part to string, and it must then
        /// be a constant whose text createDatePart resolves. The result is a unary date-part node
        /// over the second argument.
        /// </summary>
        private static ValueExprOption createDatePartFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("s?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            if (!@params.getValExprs().get(0).isConstVal())
            {
                return ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
            }
            string text = @params.getValExprs().get(0).asConstVal().tryGetValue();
            DatePartOption option = ExprCreateHelper.createDatePart(text, expr, @params.getIx());
            if (option.isError())
            {
                return ValueExprOption.createError(option.asError());
            }
            if (option.isExpr())
            {
                return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(1), UnaryExprKind.createDatePart(option.asExpr().getDatePart()))), option.asExpr().getIx());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// The one-argument conversions below share one pattern. The descriptor "?" only checks
        /// that there is exactly one argument, which is wrapped in the named unary node with its
        /// type unchanged.
        /// </summary>
        private static ValueExprOption createToIntegerFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(0), UnaryExprKind.createToInteger())), @params.getIx());
        }

        private static ValueExprOption createToDecimalFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(0), UnaryExprKind.createToDecimal())), @params.getIx());
        }

        private static ValueExprOption createRoundFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(0), UnaryExprKind.createRound())), @params.getIx());
        }

        private static ValueExprOption createToStringFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(0), UnaryExprKind.createToString())), @params.getIx());
        }

        /// <summary>
        /// isnull(x): a single untyped argument wrapped in a null-test unary node.
        /// </summary>
        private static ValueExprOption createIsNullFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(0), UnaryExprKind.createIsNull())), @params.getIx());
        }

        private static ValueExprOption createExtractTimeFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(0), UnaryExprKind.createExtractTime())), @params.getIx());
        }

        private static ValueExprOption createExtractDateFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(0), UnaryExprKind.createExtractDate())), @params.getIx());
        }

        /// <summary>
        /// nvl(a, b): two untyped arguments. Type inference later takes the result type from the
        /// first one only.
        /// </summary>
        private static ValueExprOption createNVLFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("??"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createBinaryExpr(BinaryValueExpr.create(@params.getValExprs().get(0), @params.getValExprs().get(1), BinaryExprKind.createNvl())), @params.getIx());
        }

        /// <summary>
        /// strlen(x): a single untyped argument. Inference types the result as integer whatever x
        /// is.
        /// </summary>
        private static ValueExprOption createStrLenFunc(ValueExprsWithPos @params, string expr)
        {
            int ix = @params.getIx();
            @params = tryVerifyFunctionParams(@params, createParamsTypesMap("?"));
            if (@params == null)
            {
                return ExprCreateHelper.createValueExprOptError(expr, ix, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
            }
            return ExprCreateHelper.createValueExprOpt(ValueExpr.createUnary(UnaryValueExpr.create(@params.getValExprs().get(0), UnaryExprKind.createStrLen())), @params.getIx());
        }

        /// <summary>
        /// Checks and retypes arguments against a descriptor array. A count mismatch gives null.
        /// Each typed slot goes through tryConvertExprType, and a null there rejects the whole
        /// call; untyped slots keep their expression. Accepted expressions are written back by
        /// index. For example, with "s??" and an integer constant as the first argument, the
        /// constant comes back retyped as string and the other two are unchanged.
        /// </summary>
        private static ValueExprsWithPos tryVerifyFunctionParams(ValueExprsWithPos @params, ParamsTypesArray types)
        {
            ValueExprs valExprs = @params.getValExprs();
            if (types.size() != valExprs.size())
            {
                return null;
            }
            for (int i = 0; i < types.size(); i++)
            {
                DataTypeOption option = types.get(i);
                ValueExpr expr = valExprs.get(i);
                if (!option.isNone())
                {
                    // Descriptor entries are built only as none or type, so any other option kind
                    // throws.
                    if (!option.isType())
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                    expr = tryConvertExprType(expr, option.asType());
                }
                if (expr == null)
                {
                    return null;
                }
                valExprs = valExprs.put(i, expr);
            }
            return @params.setValExprs(valExprs);
        }

        /// <summary>
        /// An expression whose type cannot be inferred, or whose type already matches, is returned
        /// as is. Only a known, mismatching type leads to a retyping attempt.
        /// </summary>
        private static ValueExpr tryConvertExprType(ValueExpr expr, DataType type)
        {
            DataType type2 = tryGetExprType(expr);
            if ((type2 != null) && !DatatypeComparator.isMatchingType(type, type2))
            {
                return tryChangeExprType(expr, type);
            }
            return expr;
        }

        /// <summary>
        /// Only constants can be retyped, including constants inside any number of parentheses,
        /// which are rewrapped around the result. Every other listed kind gives null, so a mistyped
        /// non-constant argument fails verification. Unlisted kinds throw.
        /// </summary>
        private static ValueExpr tryChangeExprType(ValueExpr expr, DataType type)
        {
            if (expr.isConstVal())
            {
                return tryParseConstWithType(expr.asConstVal(), type);
            }
            if (expr.isParentheses())
            {
                ValueExpr expr2 = tryChangeExprType(expr.asParentheses(), type);
                if (expr2 == null)
                {
                    return null;
                }
                return ValueExpr.createParentheses(expr2);
            }
            if (expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isAttribute() || expr.isValueRef() || expr.isAggregation() || expr.isCmpMany() || expr.isExists() || expr.isCount() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isCmpManyWithRef() || expr.isCountWithRef() || expr.isExistsWithRef() || expr.isExprRef() || expr.isForExpr() || expr.isHierarchyExpr())
            {
                return null;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Retypes a constant if its text suits the target type. Integer text must pass
        /// ParserHelper.isInteger, decimal text isNumber, datetime text isDatetime. Boolean targets
        /// are always refused. String and error targets take any text. Other types throw. On
        /// success, the same text is kept with the new type.
        /// </summary>
        private static ValueExpr tryParseConstWithType(TypedValue value, DataType type)
        {
            if (type.isInteger())
            {
                if (!ParserHelper.isInteger(value.tryGetValue()))
                {
                    return null;
                }
            }
            else if (type.isBoolean())
            {
                return null;
            }
            else if (type.isDecimal())
            {
                if (!ParserHelper.isNumber(value.tryGetValue()))
                {
                    return null;
                }
            }
            else if (!type.isString())
            {
                if (type.isDatetime())
                {
                    if (!ParserHelper.isDatetime(value.tryGetValue()))
                    {
                        return null;
                    }
                }
                else if (!type.isError())
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return ValueExpr.createConstVal(value.setType(type));
        }

        /// <summary>
        /// Static type inference, where null means unknown. Constants and attributes give their own
        /// type, and parentheses are looked through. Comparisons against many values and exists
        /// give boolean, count gives integer, and hierarchy expressions give string or integer.
        /// Value parameters, value refs, expression refs, errors, SQL, for-expressions and every
        /// with-reference kind are unknown. Unary, binary, multi and aggregation nodes are inferred
        /// by their helpers.
        /// </summary>
        private static DataType tryGetExprType(ValueExpr expr)
        {
            if (expr.isConstVal())
            {
                return expr.asConstVal().getType();
            }
            if (expr.isParentheses())
            {
                return tryGetExprType(expr.asParentheses());
            }
            if (expr.isValueParam())
            {
                return null;
            }
            if (!expr.isUnary())
            {
                if (expr.isBinaryExpr())
                {
                    return tryGetTypeFromBinaryExpr(expr.asBinaryExpr());
                }
                if (expr.isMultiExpr())
                {
                    return tryGetTypeFromMultiExpr(expr.asMultiExpr());
                }
                if (expr.isAttribute())
                {
                    return expr.asAttribute().getType();
                }
                if (!expr.isValueRef())
                {
                    if (expr.isAggregation())
                    {
                        return tryGetTypeFromAggregation(expr.asAggregation());
                    }
                    if (expr.isCmpMany())
                    {
                        return DataType.createBoolean();
                    }
                    if (expr.isExists())
                    {
                        return DataType.createBoolean();
                    }
                    if (expr.isCount())
                    {
                        return DataType.createInteger();
                    }
                    if (!expr.isExprRef())
                    {
                        if (expr.isError())
                        {
                            return null;
                        }
                        if (expr.isSpecialSql())
                        {
                            return null;
                        }
                        if (!expr.isForExpr())
                        {
                            if (expr.isAggregationWithRef())
                            {
                                return null;
                            }
                            if (expr.isCmpManyWithRef())
                            {
                                return null;
                            }
                            if (expr.isExistsWithRef())
                            {
                                return null;
                            }
                            if (expr.isCountWithRef())
                            {
                                return null;
                            }
                            if (expr.isHierarchyExpr())
                            {
                                return getTypeFromHierarchyExpr(expr.asHierarchyExpr());
                            }
                            throw ManipErrors.inconsistentSchema();
                        }
                        return null;
                    }
                }
                return null;
            }
            return tryGetTypeFromUnaryExpr(expr.asUnary());
        }

        /// <summary>
        /// Path expressions give text, level expressions give an integer, and any other hierarchy
        /// kind throws.
        /// </summary>
        private static DataType getTypeFromHierarchyExpr(HierarchyExpr expr)
        {
            HierarchyExprKind kind = expr.getKind();
            if (kind.isPath())
            {
                return DataType.createString();
            }
            if (kind.isLevel())
            {
                return DataType.createInteger();
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// An aggregate takes the type of the aggregated expression, without consulting the
        /// aggregate function.
        /// </summary>
        private static DataType tryGetTypeFromAggregation(AggregationExpr expr)
        {
            return tryGetExprType(expr.getExpr());
        }

        /// <summary>
        /// Result type of a multi-expression. Substring and the string concatenations give string,
        /// in-lists give boolean, and today and the date/time constructors give datetime. User
        /// functions are unknown. For if/else, the types of the then and else branches are combined
        /// by the same rule as arithmetic: an unknown side defers to the known one, and mismatching
        /// types give unknown. Other kinds throw.
        /// </summary>
        private static DataType tryGetTypeFromMultiExpr(MultiValueExpr expr)
        {
            MultiExprKind kind = expr.getKind();
            if (kind.isSubstring())
            {
                return DataType.createString();
            }
            if (kind.isInList())
            {
                return DataType.createBoolean();
            }
            if (kind.isIfElse())
            {
                // Index 0 is the condition, so the branch values are at indexes 1 and 2.
                DataType type = tryGetExprType(expr.getExprs().get(1));
                DataType type2 = tryGetExprType(expr.getExprs().get(2));
                if ((type == null) && (type2 == null))
                {
                    return null;
                }
                if ((type == null) && (type2 != null))
                {
                    return type2;
                }
                if ((type != null) && (type2 == null))
                {
                    return type;
                }
                if (DatatypeComparator.isMatchingType(type, type2))
                {
                    return type;
                }
                return null;
            }
            if (kind.isUserFunc())
            {
                return null;
            }
            if (!kind.isToday() && !kind.isCreateDate() && !kind.isCreateTime())
            {
                if (kind.isStrCat() || kind.isInfixStrCat())
                {
                    return DataType.createString();
                }
                throw ManipErrors.inconsistentSchema();
            }
            return DataType.createDatetime();
        }

        /// <summary>
        /// Result type of a binary node. The four arithmetic kinds combine their operand types
        /// through tryGetArtmeticType. Logic and comparison give boolean, nvl takes its first
        /// operand's type, prefix and suffix give string, position and date difference give
        /// integer, and date addition gives datetime. Other kinds throw.
        /// </summary>
        private static DataType tryGetTypeFromBinaryExpr(BinaryValueExpr expr)
        {
            BinaryExprKind kind = expr.getKind();
            if (kind.isAdd())
            {
                return tryGetArtmeticType(tryGetExprType(expr.getE1()), tryGetExprType(expr.getE2()));
            }
            if (kind.isSub())
            {
                return tryGetArtmeticType(tryGetExprType(expr.getE1()), tryGetExprType(expr.getE2()));
            }
            if (kind.isMul())
            {
                return tryGetArtmeticType(tryGetExprType(expr.getE1()), tryGetExprType(expr.getE2()));
            }
            if (kind.isDiv())
            {
                return tryGetArtmeticType(tryGetExprType(expr.getE1()), tryGetExprType(expr.getE2()));
            }
            if (kind.isAnd())
            {
                return DataType.createBoolean();
            }
            if (kind.isOr())
            {
                return DataType.createBoolean();
            }
            if (kind.isNvl())
            {
                return tryGetExprType(expr.getE1());
            }
            if (kind.isCmp())
            {
                return DataType.createBoolean();
            }
            if (kind.isStrPrefix())
            {
                return DataType.createString();
            }
            if (kind.isStrSuffix())
            {
                return DataType.createString();
            }
            if (kind.isStrPos())
            {
                return DataType.createInteger();
            }
            if (kind.isDateDiff())
            {
                return DataType.createInteger();
            }
            if (kind.isDateAdd())
            {
                return DataType.createDatetime();
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Combines two operand types where null means unknown. If both are unknown the result is
        /// unknown, and if one is known that one wins. Two known types give the first only when
        /// DatatypeComparator.isMatchingType accepts the pair, and unknown otherwise. For example,
        /// decimal with unknown gives decimal.
        /// </summary>
        private static DataType tryGetArtmeticType(DataType type1, DataType type2)
        {
            if ((type1 == null) && (type2 == null))
            {
                return null;
            }
            if ((type1 == null) && (type2 != null))
            {
                return type2;
            }
            if ((type1 != null) && (type2 == null))
            {
                return type1;
            }
            if (DatatypeComparator.isMatchingType(type1, type2))
            {
                return type1;
            }
            return null;
        }

        /// <summary>
        /// Result type of a unary node. Negation and logical not keep their operand's type. Length,
        /// round, integer conversion and date-part give integer. String conversion gives string,
        /// decimal conversion gives decimal, the null test gives boolean, and date or time
        /// extraction gives datetime. Other kinds throw.
        /// </summary>
        private static DataType tryGetTypeFromUnaryExpr(UnaryValueExpr expr)
        {
            UnaryExprKind kind = expr.getKind();
            if (kind.isNeg())
            {
                return tryGetExprType(expr.getExpr());
            }
            if (kind.isNot())
            {
                return tryGetExprType(expr.getExpr());
            }
            if (kind.isStrLen())
            {
                return DataType.createInteger();
            }
            if (kind.isToString())
            {
                return DataType.createString();
            }
            if (kind.isRound())
            {
                return DataType.createInteger();
            }
            if (kind.isToDecimal())
            {
                return DataType.createDecimal();
            }
            if (kind.isToInteger())
            {
                return DataType.createInteger();
            }
            if (kind.isDatePart())
            {
                return DataType.createInteger();
            }
            if (kind.isIsNull())
            {
                return DataType.createBoolean();
            }
            if (kind.isExtractDate())
            {
                return DataType.createDatetime();
            }
            if (kind.isExtractTime())
            {
                return DataType.createDatetime();
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Builds the expected argument types from one letter per argument: i integer, b boolean, f
        /// decimal, s string, d datetime, and ? untyped. Any other character is an internal error.
        /// The string's length is the exact argument count that tryVerifyFunctionParams enforces.
        /// For example, "b??" gives [boolean, none, none].
        /// </summary>
        private static ParamsTypesArray createParamsTypesMap(string desc)
        {
            ParamsTypesArray array = ParamsTypesArray.EMPTY;
            for (int i = 0; i < desc.Length; i++)
            {
                if (desc[i] == 'i')
                {
                    array = array.add(DataTypeOption.createType(DataType.createInteger()));
                }
                else if (desc[i] == 'b')
                {
                    array = array.add(DataTypeOption.createType(DataType.createBoolean()));
                }
                else if (desc[i] == 'f')
                {
                    array = array.add(DataTypeOption.createType(DataType.createDecimal()));
                }
                else if (desc[i] == 's')
                {
                    array = array.add(DataTypeOption.createType(DataType.createString()));
                }
                else if (desc[i] == 'd')
                {
                    array = array.add(DataTypeOption.createType(DataType.createDatetime()));
                }
                else
                {
                    if (desc[i] != '?')
                    {
                        throw ManipErrors.internalError();
                    }
                    array = array.add(DataTypeOption.createNone());
                }
            }
            return array;
        }

        /// <summary>
        /// Resolves the domain from a reference or domain-all token in the given environment, then
        /// builds the for-entity through the overload below.
        /// </summary>
        private static ForExprOption createForExpr(ERSchema schema, ExprToken token, ValueExprWithText expr, int pos, UFNames ufn, DataEnv env)
        {
            DomainExpr de = ParserGetter.getDomainExpr(schema, token, ufn, env);
            return createForExpr(de, expr, pos);
        }

        /// <summary>
        /// Always yields an expression option holding a real for-entity for-expression, never a
        /// reference or an error. parseForEntity and parseFilter depend on this when they unwrap
        /// the result.
        /// </summary>
        private static ForExprOption createForExpr(DomainExpr de, ValueExprWithText expr, int pos)
        {
            ForExpr forExpr = ForExpr.createForEntity(ForEntity.create(de, expr));
            ForExprWithPos forExprWithPos = ForExprWithPos.create(ForExprVal.createForExpr(forExpr), pos);
            ForExprOption option = ForExprOption.createExpr(forExprWithPos);
            return option;
        }

        /// <summary>
        /// Lookahead test for a left parenthesis. Each token kind in the two lists gives false,
        /// including end of input and error tokens, so a bare name followed by anything else is
        /// read as a reference. A token kind outside both lists throws.
        /// </summary>
        private static bool isLPar(ExprToken token)
        {
            if (token.isLPar())
            {
                return true;
            }
            if ((((!token.isEof() && !token.isVarref()) && (!token.isDomainAll() && !token.isLocalref())) && (!token.isOperator() && !token.isConst())) && (!token.isConstNumber() && !token.isFuncCall()))
            {
                if ((((token.isConstBool() || token.isColon()) || token.isComma()) || token.isRPar()) || token.isError())
                {
                    return false;
                }
                throw ManipErrors.inconsistentSchema();
            }
            return false;
        }

        /// <summary>
        /// Compares against a freshly created right-parenthesis token using the token's own
        /// equality.
        /// </summary>
        private static bool isRPar(ExprToken token)
        {
            return token.eq(ExprToken.createRPar());
        }
    }
}
