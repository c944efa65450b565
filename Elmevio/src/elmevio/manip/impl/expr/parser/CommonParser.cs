/*
 * Parses a token stream into a value-expression tree for the expression language. Most parse
 * failures come back as error options, and exceptions are thrown only for token or option kinds
 * that should never occur. parseValueExpr is the entry point: it reads an operand with parseFirst,
 * then alternates binary operators and operands on two priority stacks. parseFirst dispatches on
 * the token kind, and parentheses, unary operators, variable references and domain-all forms
 * recurse back into the parser; a ':' after a domain pushes a new ForEntity onto the data
 * environment before its filter is parsed. The TokenStream is shared mutable state: helpers
 * consume tokens and push back the one that ends their construct, so the caller can read it next.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using elmevio;
using elmevio.odl;
using elmevio.odl.intf;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;
using elmevio.manip;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.manip.impl;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.manip.impl.expr;
using elmevio.manip.impl.expr.common;
using elmevio.manip.impl.expr.parser;
using StringArray = elmevio.manip.impl.types.StringArray;

namespace elmevio.manip.impl.expr.parser
{
    
    /// <summary>
    /// Holds only static members and a shared constant, so the class keeps no per-parse state; all
    /// progress lives in the TokenStream passed along.
    /// </summary>
    public class CommonParser
    {
        /// <summary>
        /// Always-true filter that each ForEntity built here starts with; setFilter replaces it
        /// when a ':' filter follows the domain.
        /// </summary>
        private static readonly ValueExprWithText TRUE_EXPR = ValueExprWithText.
          create("true", ValueExpr.createConstVal(TypedValue.
            create("true", DataType.createBoolean())));
        
        /// <summary>
        /// Expects the stream at the start of an expression and stops before a ')', ',' or end of
        /// input without consuming it. That lets parsePar and function-argument parsing consume the
        /// terminator themselves. Returns either an error option or an expression option.
        /// </summary>
        public static ValueExprOption parseValueExpr(ERSchema schema, DataEnv env, 
          TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ValueExprOption firstOpt = parseFirst(schema, env, stream, ufn, exprs);
            ValueExprOption resOpt = null;
            if (firstOpt.isError())
            {
                resOpt = firstOpt;
            }
            else if (firstOpt.isExpr())
            {
                // The stacks behave as immutable values: add and remove return new stacks, which
                // is why every change is assigned back to the variable.
                ExprStack exprStack = ExprStack.EMPTY.add(firstOpt.asExpr());
                OperatorStack operatorStack = OperatorStack.EMPTY;
                bool failed = false;
                
                for (;;)
                {
                    // After each operand the next token must be a terminator or a binary operator;
                    // anything else is reported as a missing operator.
                    ExprTokenWithPos tokenWithPos = stream.next();
                    if (tokenWithPos.getToken().isError())
                    {
                        resOpt = ValueExprOption.
                          createError(tokenWithPos.getToken().asError());
                        failed = true;
                        break;
                    }
                    else if (tokenWithPos.getToken().isRPar() ||
                      tokenWithPos.getToken().isEof() || tokenWithPos.getToken().isComma())
                    {
                        // The terminator is pushed back unread so the caller that opened the
                        // parenthesis or argument list can check for it.
                        stream.pushBack(tokenWithPos);
                        break;
                    }
                    else if (tokenWithPos.getToken().isOperator() && 
                      !tokenWithPos.getToken().asOperator().isNot())
                    {
                        ExprOperator oper = tokenWithPos.getToken().asOperator();
                        // Reduces while the top operator binds at least as tightly as the incoming
                        // one, giving left associativity for equal priorities. For a - b - c, the
                        // second '-' finds an equal '-' on top and reduces a - b first, producing
                        // (a - b) - c. For a + b * c, '*' outranks '+', so nothing is reduced and
                        // '*' is pushed.
                        while (operatorStack.size() > 0 && 
                          (ParserHelper.priority(operatorStack.get(operatorStack.size() - 1))
                          >= ParserHelper.priority(oper)))
                        {
                            int exprStackSize = exprStack.size();
                            // Each reduction needs two operands; this guard reports
                            // PARSE_ERR_OPER_LOST_ARGS at the incoming operator instead of
                            // indexing below the stack.
                            if (exprStackSize < 2)
                            {
                                resOpt = ExprCreateHelper.createValueExprOptError(
                                  stream.getString(), tokenWithPos.getIx(), 
                                  ErrorMessages.PARSE_ERR_OPER_LOST_ARGS);
                                failed = true;
                                break;
                            }
                            ValueExprWithPos right = exprStack.get(exprStackSize - 1);
                            ValueExprWithPos left = exprStack.get(exprStackSize - 2);
                            // The higher index is removed first so the lower index still refers to
                            // the same element when it is removed.
                            exprStack = exprStack.remove(exprStackSize - 1).
                              remove(exprStackSize - 2);
                            // firstOpt is reassigned at each operand, so the combined node takes
                            // the position of the latest operand parsed, not the start of the
                            // whole expression.
                            exprStack = exprStack.add(ExprCreateHelper.createExprWithPos(
                              left, operatorStack.get(operatorStack.size() - 1), 
                              right, firstOpt.asExpr().getIx()));
                            operatorStack = operatorStack.remove(operatorStack.size() - 1);
                        }
                        // The inner while loop's break only leaves that loop; this check carries
                        // the failure out of the outer for loop as well.
                        if (failed)
                        {
                            break;
                        }
                        operatorStack = operatorStack.add(oper);
                        // Each operator must be followed by an operand, so parseFirst is called
                        // again here rather than reading a raw token.
                        firstOpt = parseFirst(schema, env, stream, ufn, exprs);
                        if (firstOpt.isError())
                        {
                            resOpt = ValueExprOption.createError(firstOpt.asError());
                            failed = true;
                            break;
                        }
                        else if (firstOpt.isExpr())
                        {
                            exprStack = exprStack.add(firstOpt.asExpr());
                        }
                        else
                        {
                            // parseFirst returns either an error or an expression, so reaching
                            // here means an option kind the parser does not handle.
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                    else
                    {
                        resOpt = ExprCreateHelper.createValueExprOptError(
                          stream.getString(), tokenWithPos.getIx(), 
                          ErrorMessages.PARSE_ERR_EXPECT_OPER);
                        failed = true;
                        break;
                    }
                }
                
                if (!failed)
                {
                    // With valid alternation there is always one more operand than operator. Both
                    // checks report PARSE_ERR_EXPR_BAD_NUMBER_OF_SUBS if that invariant is broken.
                    if (exprStack.size() == 0)
                    {
                        resOpt = ExprCreateHelper.createValueExprOptError(stream.getString(), 
                          firstOpt.asExpr().getIx(), 
                          ErrorMessages.PARSE_ERR_EXPR_BAD_NUMBER_OF_SUBS);
                    }
                    else if (operatorStack.size() != exprStack.size() - 1)
                    {
                        resOpt = ExprCreateHelper.createValueExprOptError(stream.getString(), 
                          firstOpt.asExpr().getIx(), 
                          ErrorMessages.PARSE_ERR_EXPR_BAD_NUMBER_OF_SUBS);
                    }
                    else
                    {
                        // Every push follows popping all operators of equal or higher priority, so
                        // the operator stack's priority strictly rises from bottom to top. Folding
                        // from the right therefore makes later operators bind tighter. For a + b *
                        // c, the leftovers are operands [a, b, c] and operators [+, *]; res
                        // becomes c, then b * c, then a + (b * c).
                        ValueExprWithPos res = exprStack.get(exprStack.size() - 1);
                        for (int i = exprStack.size() - 2; i >= 0; i--)
                        {
                            res = ExprCreateHelper.createExprWithPos(exprStack.get(i), 
                              operatorStack.get(i), res, res.getIx());
                        }
                        resOpt = ValueExprOption.createExpr(res);
                    }
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            return resOpt;
        }
        
        /// <summary>
        /// Reads exactly one operand starting at the next token. For function calls, variable
        /// references and unary operators the token is pushed back so the dedicated parser re-reads
        /// it. A '(' is consumed here before parsePar is called.
        /// </summary>
        private static ValueExprOption parseFirst(ERSchema schema, DataEnv env, 
          TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos tokenWithPos = stream.next();
            // The source string and token position are captured once for the error descriptors
            // built by the branches below.
            String str = stream.getString(); int ix = tokenWithPos.getIx(); 
            ValueExprOption resOpt;
            if (tokenWithPos.getToken().isError())
            {
                resOpt = ValueExprOption.createError(tokenWithPos.getToken().asError());
            }
            else if (tokenWithPos.getToken().isComma())
            {
                // A comma, local reference, ')' or non-unary operator cannot start an operand;
                // each reports PARSE_ERR_EXPECT_BEG_EXPR at this token.
                resOpt = ExprCreateHelper.createValueExprOptError(
                  str, ix, ErrorMessages.PARSE_ERR_EXPECT_BEG_EXPR);
            }
            else if (tokenWithPos.getToken().isConst())
            {
                // Plain constants go through parseConst with isNumber false, so they always become
                // string-typed values.
                resOpt = ValueExprOption.createExpr(ValueExprWithPos.create(
                  ValueExpr.createConstVal(parseConst(
                    tokenWithPos.getToken().asConst(), false)), ix));
            }
            else if (tokenWithPos.getToken().isConstNumber())
            {
                // Number tokens need the stream so a failed conversion can be reported against the
                // source string.
                resOpt = parseConstNumber(tokenWithPos.getToken().asConstNumber(), ix, 
                  stream);
            }
            else if (tokenWithPos.getToken().isConstBool())
            {
                resOpt = ValueExprOption.createExpr(ValueExprWithPos.create(
                  ValueExpr.createConstVal(parseConst(
                    tokenWithPos.getToken().asConstBool())), ix));
            }
            else if (tokenWithPos.getToken().isEof())
            {
                // Running out of input where an operand is required is reported as an unexpected
                // end, at the end-of-input token's position.
                resOpt = ExprCreateHelper.createValueExprOptError(
                  str, ix, ErrorMessages.PARSE_ERR_UNEXPECT_END);
            }
            else if (tokenWithPos.getToken().isFuncCall())
            {
                stream.pushBack(tokenWithPos);
                resOpt = FunctionParser.parseFuncCall(schema, env, stream, ufn, exprs);
            }
            else if (tokenWithPos.getToken().isLocalref())
            {
                resOpt = ExprCreateHelper.createValueExprOptError(
                  str, ix, ErrorMessages.PARSE_ERR_EXPECT_BEG_EXPR);
            }
            else if (tokenWithPos.getToken().isLPar())
            {
                // The '(' has already been consumed; parsePar parses the inside and requires the
                // closing ')'.
                resOpt = parsePar(schema, env, stream, ufn, exprs);
            }
            else if (tokenWithPos.getToken().isOperator())
            {
                if (ParserHelper.isUnary(tokenWithPos.getToken().asOperator()))
                {
                    stream.pushBack(tokenWithPos);
                    resOpt = parseUnaryExpr(schema, env, stream, ufn, exprs);
                }
                else
                {
                    resOpt = ExprCreateHelper.createValueExprOptError(
                      str, ix, ErrorMessages.PARSE_ERR_EXPECT_BEG_EXPR);
                }
            }
            else if (tokenWithPos.getToken().isRPar())
            {
                resOpt = ExprCreateHelper.createValueExprOptError(
                  str, ix, ErrorMessages.PARSE_ERR_EXPECT_BEG_EXPR);
            }
            else if (tokenWithPos.getToken().isVarref())
            {
                stream.pushBack(tokenWithPos);
                resOpt = parseVarRef(schema, env, stream, ufn, exprs);
            }
            else if (tokenWithPos.getToken().isDomainAll())
            {
                // The token's own position is passed so a domain without a filter is placed where
                // the domain token began.
                resOpt = parseDomainAll(schema, env, stream, ufn, exprs, 
                  tokenWithPos.getToken().asDomainAll(), tokenWithPos.getIx());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            return resOpt;
        }
        
        /// <summary>
        /// If the number text cannot be given a numeric or datetime type, parseConst yields a
        /// string-typed value. That case is turned into a syntax error at pos instead of a
        /// constant.
        /// </summary>
        private static ValueExprOption parseConstNumber(String @string, int pos, 
          TokenStream stream)
        {
            TypedValue value = parseConst(@string, true);
            ValueExprOption resOpt;
            if (value.getType().eq(DataType.createString())) 
              // could not convert string to number
            {
                ExprErrorType errType = ErrorMessages.SNTX_ERR_INCORR_DATE;
                ExprErrorDescr descr = ExprErrorDescr.create(stream.getString(), 
                  pos, errType);
                resOpt = ValueExprOption.createError(descr);
            }
            else
            {
                resOpt = ValueExprOption.createExpr(ValueExprWithPos.create(
                  ValueExpr.createConstVal(value), pos));
            }
            return resOpt;
        }
        
        /// <summary>
        /// Maps the lexer's boolean directly to a boolean TypedValue holding the text "true" or
        /// "false".
        /// </summary>
        private static TypedValue parseConst(bool v)
        {
            TypedValue res;
            if (v)
            {
                res = TypedValue.create("true", DataType.createBoolean());
            }
            else
            {
                res = TypedValue.create("false", DataType.createBoolean());
            }
            return res;
        }
        
        /// <summary>
        /// Resolves the entity name through the user-facing names, falling back to the raw name if
        /// that fails. It builds a ForEntity over all of the entity's instances, then looks at the
        /// next token for an optional ':' filter.
        /// </summary>
        private static ValueExprOption parseDomainAll(ERSchema schema, DataEnv env, 
          TokenStream stream, UFNames ufn, NewExprDict exprs, VarRefDomainAll all, int ix)
        {
            EntityRef entRef = UFNParser.tryGetEntityFromUFName(all.getEntity(), 
              ufn);
            if (entRef == null)
            {
                entRef = EntityRef.create(all.getEntity());
            }
            ForEntity forEnt =
              ForEntity.create(DomainExpr.createAll(entRef), TRUE_EXPR);
            // The environment is extended before the filter is parsed so the filter can refer to
            // the entity's attributes. env is a local parameter, so the extension affects only
            // this nested parse.
            env = elmevio.manip.impl.common.helpers.DataEnvManip.push(schema, env, forEnt, FunctionParser.UNKNOWN);
            ExprTokenWithPos tokenWithPos = stream.next();
            ValueExprOption resOpt; 
            if (tokenWithPos.getToken().isError())
            {
                resOpt = ValueExprOption.createError(tokenWithPos.getToken().asError());
            }
            else if (tokenWithPos.getToken().isColon())
            {
                // The filter is a full expression and ends at the first ')', ',' or end of input,
                // like any other parseValueExpr call.
                ValueExprOption filterOpt = parseValueExpr(schema, env, 
                  stream, ufn, exprs); 
                if (filterOpt.isError())
                {
                    resOpt = ValueExprOption.createError(filterOpt.asError());
                }
                else if (filterOpt.isExpr())
                {
                    ValueExpr filter = filterOpt.asExpr().getValExpr();
                    forEnt = forEnt.setFilter(ValueExprWithText.
                      create("??", filter));
                    // With a filter, the resulting expression is positioned at the ':' token.
                    resOpt = ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.
                      createForExpr(ForExpr.createForEntity(forEnt)), tokenWithPos.getIx()));
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                resOpt = ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.
                  createForExpr(ForExpr.createForEntity(forEnt)), ix));
            }
            return resOpt;
        }
        
        /// <summary>
        /// Re-reads the unary operator that parseFirst pushed back, then parses a single operand
        /// with parseFirst rather than parseValueExpr. Unary operators therefore bind tighter than
        /// any binary operator: op a + b becomes (op a) + b, and stacked unary operators nest
        /// through parseFirst's recursion.
        /// </summary>
        private static ValueExprOption parseUnaryExpr(ERSchema schema, DataEnv env, TokenStream stream, 
          UFNames ufn, NewExprDict exprs)
        {
            ExprTokenWithPos tokenWithPos = stream.next();
            ValueExprOption expr = 
              parseFirst(schema, env, stream, ufn, exprs);
            ValueExprOption resOpt;
            if (expr.isError())
            {
                resOpt = expr;
            }
            else if (expr.isExpr())
            {
                // parseFirst only routes operators that ParserHelper.isUnary accepted, so a null
                // kind signals a mismatch between the two helpers and is raised as an internal
                // error.
                UnaryExprKind kind = ParserHelper.tryGetUnaryExprKind(tokenWithPos.getToken());
                if (kind != null)
                {
                    resOpt = ValueExprOption.createExpr(
                      ValueExprWithPos.create(ValueExpr.createUnary(
                        UnaryValueExpr.create(expr.asExpr().getValExpr(), 
                        kind)), tokenWithPos.getIx()));
                }
                else
                {
                    throw ManipErrors.internalError();
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return resOpt;
        }
        
        /// <summary>
        /// Called after '(' is consumed. The inner parseValueExpr stops at its terminator, which
        /// must be ')'; a ',' or end of input there reports PARSE_ERR_EXPECT_RPAR at that token.
        /// </summary>
        private static ValueExprOption parsePar(ERSchema schema, DataEnv env, 
          TokenStream stream, UFNames ufn, NewExprDict exprs)
        {
            ValueExprOption waitForParOpt = parseValueExpr(schema, env, 
              stream, ufn, exprs);
            ValueExprOption resOpt;
            // parseValueExpr returns only errors or expressions, so the else branch can treat
            // waitForParOpt as an expression.
            if (waitForParOpt.isError())
            {
                resOpt = ValueExprOption.createError(waitForParOpt.asError());
            }
            else
            {
                ExprTokenWithPos tokenWithPos = stream.next();
                if (tokenWithPos.getToken().isError())
                {
                    resOpt = ValueExprOption.createError(tokenWithPos.getToken().asError());
                }
                else if (!tokenWithPos.getToken().isRPar())
                {
                    resOpt = ExprCreateHelper.createValueExprOptError(stream.getString(), 
                      tokenWithPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
                }
                else
                {
                    // The ')' has been consumed by this point, so the caller resumes after the
                    // closing parenthesis.
                    resOpt = wrapParenthesis(waitForParOpt);
                }
            }
            return resOpt;
        }
        
        /// <summary>
        /// Requires an expression option. It keeps the existing position and wraps only the inner
        /// expression in a parentheses node.
        /// </summary>
        private static ValueExprOption wrapParenthesis(ValueExprOption exprOpt)
        {
            ValueExprWithPos expr = exprOpt.asExpr();
            ValueExpr val = expr.getValExpr();
            val = ValueExpr.createParentheses(val);
            expr = expr.setValExpr(val);
            ValueExprOption res = ValueExprOption.createExpr(expr);
            return res;
        }
        
        /// <summary>
        /// Consumes the variable-reference token that parseFirst pushed back, then one token of
        /// lookahead: a ':' turns the reference into a filtered domain, and anything else is pushed
        /// back and the path is read as an attribute expression.
        /// </summary>
        private static ValueExprOption parseVarRef(ERSchema schema, DataEnv env, TokenStream stream, UFNames ufn,
          NewExprDict exprs)
        {
            ExprTokenWithPos tokenWithPos = stream.next();
            if (!tokenWithPos.getToken().isVarref())
            {
                throw ManipErrors.internalError();
            }
            VarRefPath path = tokenWithPos.getToken().asVarref();
            // Empty relation steps are dropped before the length check, so a path made only of
            // them becomes PARSE_ERR_EMPTY_VAR_REF.
            path = ParserGetter.removeEmptyRels(path);
            int size = path.getPath().size();
            ValueExprOption resOpt;
            if (size == 0)
            {
                resOpt = ExprCreateHelper.createValueExprOptError(stream.getString(), 
                  tokenWithPos.getIx(), ErrorMessages.PARSE_ERR_EMPTY_VAR_REF);
            }
            else
            {
                // The reference token is saved because tokenWithPos is about to be reused for the
                // lookahead. getDomainExpr receives this original token, not the trimmed path.
                ExprToken token = tokenWithPos.getToken();
                tokenWithPos = stream.next();
                if (tokenWithPos.getToken().isError())
                {
                    resOpt = ValueExprOption.createError(tokenWithPos.getToken().asError());
                }
                else if (tokenWithPos.getToken().isColon())
                {
                    DomainExpr domainExpr = ParserGetter.getDomainExpr(schema, 
                      token, ufn, env);
                    ForEntity forEnt = ForEntity.create(domainExpr, TRUE_EXPR);
                    // As with domain-all, the pushed environment makes the domain's attributes
                    // visible while the filter expression is parsed.
                    env = elmevio.manip.impl.common.helpers.DataEnvManip.push(schema, env, forEnt, FunctionParser.UNKNOWN);
                    ValueExprOption filterOpt = parseValueExpr(schema, env, stream, ufn, 
                      exprs);
                    if (filterOpt.isError())
                    {
                        resOpt = ValueExprOption.createError(filterOpt.asError());
                    }
                    else if (filterOpt.isExpr())
                    {
                        ValueExpr filter = filterOpt.asExpr().getValExpr();
                        forEnt = forEnt.setFilter(ValueExprWithText.
                          create("??", filter));
                        resOpt = ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.
                          createForExpr(ForExpr.createForEntity(forEnt)), tokenWithPos.getIx()));
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
                else
                {
                    // The lookahead token belongs to whatever follows the reference, so it is
                    // returned to the stream for parseValueExpr to read.
                    stream.pushBack(tokenWithPos);
                    ValueExpr varRef = UFNParser.parseAttrExprUFNames(path, schema, env, ufn); 
                    resOpt = ValueExprOption.createExpr(ValueExprWithPos.create(varRef, tokenWithPos.getIx()));
                }
            }
            return resOpt;
        }
        
        /// <summary>
        /// For numbers, ParserGetter picks the data type from the text; every other constant is
        /// treated as a string. The matching ExprCreateHelper method then converts the text into
        /// the value stored in the TypedValue.
        /// </summary>
        private static TypedValue parseConst(String expr, bool isNumber)
        {
            DataType type;
            if (isNumber)
            {
                type = ParserGetter.getDataTypeForNumber(expr);
            }
            else
            {
                type = DataType.createString();
            }
            // Booleans come from their own token kind and the bool overload, so a boolean type
            // here means an unexpected classification.
            if (type.isBoolean())
            {
                throw ManipErrors.internalError();
            }
            TypedValue res;
            if (type.isDatetime())
            {
                res = TypedValue.create(ExprCreateHelper.createDateTimeValue(expr), type);
            }
            else if (type.isDecimal())
            {
                res = TypedValue.create(ExprCreateHelper.createDecimalValue(expr), type);
            }
            else if (type.isInteger())
            {
                res = TypedValue.create(ExprCreateHelper.createIntegerValue(expr), type);
            }
            else if (type.isString())
            {
                res = TypedValue.create(ExprCreateHelper.createStringValue(expr), type);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }
        
        /// <summary>
        /// Builds a ForExpr whose domain is the link reached by following the attribute from its
        /// environment reference. Its filter is always true.
        /// </summary>
        public static ForExpr convertToForExpr(AttrValueExpr attr, DataEnv env, UFNames ufn, ERSchema schema)
        {
            LinkPath path = getLinkPath(attr, env, ufn, schema);
            ForExpr res = ForExpr.createForEntity(ForEntity.create(
              DomainExpr.createLink(LinkExpr.create(attr.getEnvRef(), 
                path)), TRUE_EXPR));
            return res;
        }
        
        /// <summary>
        /// Resolves the entity that owns the attribute and parses the attribute key as a
        /// one-element path relative to that entity. It appends the result to the attribute's
        /// existing link path, so the attribute itself becomes the last step of the link.
        /// </summary>
        private static LinkPath getLinkPath(AttrValueExpr attr, DataEnv env, UFNames ufn, ERSchema schema)
        {
            EntityRef ent = getEntityRef(attr, env, schema);
            StringArray arr = StringArray.EMPTY.add(attr.getAttrRef().getKey());
            LinkPath varRefLink = UFNParser.parseVarRefPath(arr, ufn, ent, schema);
            LinkPath path = attr.getLinkPath().concat(varRefLink);
            return path;
        }
        
        /// <summary>
        /// Returns a reference with an empty name instead of null when the attribute's entity
        /// cannot be resolved or is unknown, so getLinkPath always has a non-null entity to pass
        /// on.
        /// </summary>
        private static EntityRef getEntityRef(AttrValueExpr attr, 
          DataEnv env, ERSchema schema)
        {
            EntityType entTy = 
              ODLFactory.createEnvUtils(schema).tryResolveAttrEntity(attr, env.getEnv());
            EntityRef entRef = null;
            if (entTy != null)
            {
                entRef = tryGetEntRef(entTy);
            }
            EntityRef res = entRef != null ? entRef : EntityRef.create("");
            return res;
        }
        
        /// <summary>
        /// Returns the reference for a known entity and null for an unknown one; any other option
        /// kind is treated as an inconsistent schema.
        /// </summary>
        private static EntityRef tryGetEntRef(EntityType ent)
        {
            EntityRefOption opt = ent.getEntity();
            EntityRef entRef;
            if (opt.isEntity())
            {
                entRef = opt.asEntity();
            }
            else if (opt.isUnknown())
            {
                entRef = null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return entRef;
        }
    }
    
}
