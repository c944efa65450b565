/*
 * Turns a formula string into an Expr tagged with idText and reports failures as error values
 * instead of exceptions. parse and checkExprCorrect both tokenize the text and call
 * parseExprPlain, which looks at the first token. A local reference goes to parseLocalRef, which
 * then passes the rest of the stream to parseFolioSum, parseWordy or getLocalKind. Any other text
 * becomes one value expression, parsed by CommonParser and followed by end of input. The instance
 * shares one NewExprDict with CommonParser and FunctionParser, and a successful wordy parse
 * replaces it with a copy that holds new names. Two static helpers build page-number and
 * page-count expressions without any parsing.
 */
using System;
using elmevio.odl.intf.types.erschema;
using elmevio.manip.impl.types;
using elmevio.ufn.intf.types;
using com.ms.vjsharp.lang;
using elmevio.manip.impl.expr.common;
using elmevio.odl.intf.types.query;
using ocean.common;
using elmevio.reportschema.document;
using elmevio.manip.intf.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.expr.parser;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using VarRef = elmevio.reportschema.document.VarRef;


namespace elmevio.manip.impl.expr {
/// <summary>
/// Turns formula text into report expressions. Each result is wrapped with idText as its id, and
/// exprs grows as wordy arguments get fresh names.
/// </summary>
public class ExprParser
{
    /// <summary>
    /// Passed unchanged to every CommonParser and FunctionParser call. Nothing else in this class
    /// reads it.
    /// </summary>
    private readonly ERSchema schema;

    /// <summary>
    /// Resolves every value expression except the summed value of a folio sum, including the wordy
    /// arguments and the For-expression paths.
    /// </summary>
    private readonly DataEnv env;

    /// <summary>
    /// Only passed through to CommonParser and FunctionParser.
    /// </summary>
    private readonly UFNames ufn;

    /// <summary>
    /// Used as the id of every ExprWithId this instance builds, and as the prefix of the names
    /// createVarRef generates. It is assigned only in the constructor.
    /// </summary>
    private string idText;

    /// <summary>
    /// Not readonly because createSimilarId replaces it with the dictionary returned by put. Later
    /// parses on this instance, and the helper parsers called with this field, therefore see the
    /// names already reserved.
    /// </summary>
    private NewExprDict exprs;

    private readonly DataEnv folioEnv;

    /// <summary>
    /// folioEnv is used only for the value inside a folio sum. Every other value expression is
    /// resolved against env.
    /// </summary>
    public ExprParser(ERSchema schema, DataEnv env, DataEnv folioEnv, UFNames ufn, string idText, NewExprDict exprs)
    {
        // Each argument is stored as given and nothing here checks it. The first use of a null
        // argument happens later, inside a parse call.
        this.schema = schema;
        this.env = env;
        this.folioEnv = folioEnv;
        this.ufn = ufn;
        this.idText = idText;
        this.exprs = exprs;
    }

    /// <summary>
    /// Hands the whole token stream to FunctionParser and returns its option unchanged. It does not
    /// use idText or folioEnv, and it does not wrap the result in an ExprWithId.
    /// </summary>
    public virtual ForExprOption parseForExpr(string str)
    {
        // Unlike parse, this method does not trim the input string.
        TokenStream stream = new TokenStream(str);
        ForExprOption forOpt = FunctionParser.parseForExpr(schema, env, stream, ufn, exprs);

        return forOpt;
    }

    /// <summary>
    /// Reports whether str parses, without building a FormatExpr. Any result that is neither an
    /// error nor an expression is treated as a broken schema and thrown.
    /// </summary>
    public virtual ExprCorrectOption checkExprCorrect(string str)
    {
        // The string is not trimmed here, unlike parse. The full parse runs, so a valid wordy
        // expression still reserves its generated names in exprs even though only a yes/no answer
        // is returned.
        ExprErrorOption exprErr = this.parseExpr(new TokenStream(str));
        ExprCorrectOption option;
        // The error descriptor is passed on as is, so its position and message stay the same as
        // the ones parse would report.
        if (exprErr.isError())
        {
            option = ExprCorrectOption.createError(exprErr.asError());
        }
        else if (exprErr.isExpr())
        {
            option = ExprCorrectOption.createOk();
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        return option;
    }

    /// <summary>
    /// The input is trimmed before parsing, so leading and trailing blanks never cause an
    /// expect-end error. A syntax error does not throw: it comes back as a plain expression whose
    /// kind is the error.
    /// </summary>
    public virtual FormatExpr parse(string str)
    {
        // Trimming happens before the TokenStream is built, so every error index below counts from
        // the trimmed text rather than the caller's string.
        str = StringImpl.trim(str);

        ExprErrorOption exprErr = this.parseExpr(new TokenStream(str));

        FormatExpr fmtExpr;
        if (exprErr.isError())
        {
            // The error is not thrown. Its getExpr value becomes the kind of an ExprWithId tagged
            // idText, so callers always get a FormatExpr and must look at its kind to tell success
            // from failure.
            fmtExpr = ParserHelper.mkPlain(Expr.mkExprWithId(idText, ExprKind.createError(exprErr.asError().getExpr())));
        }
        else if (exprErr.isExpr())
        {
            // A successful parse always yields an ExprWithId, so this call only throws if that
            // rule is broken.
            logErrors(exprErr.asExpr());
            // mkPlain wraps the checked ExprWithId as the final FormatExpr.
            fmtExpr = ParserHelper.mkPlain(exprErr.asExpr());
        }
        else
        {
            // An option that is neither an error nor an expression breaks the option's own
            // contract, so this is treated as an inconsistent schema.
            throw ManipErrors.inconsistentSchema();
        }
        return fmtExpr;
    }

    /**throws Error*/
    private void logErrors(Expr e)
    {
        // Only the shape is checked: an ExprWithId passes silently. A bare error, global or local
        // expression throws wrongData, and any other shape throws inconsistentSchema.
        if (e.isExprWithId())
        { 
        }
        else if (e.isError() || e.isGlobal() || e.isLocal())
        {
            throw ManipErrors.wrongData();
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// A plain pass-through, shared by parse and checkExprCorrect.
    /// </summary>
    private ExprErrorOption parseExpr(TokenStream stream)
    {
        ExprErrorOption ret = this.parseExprPlain(stream);
        return ret;
    }

    /// <summary>
    /// Dispatches on the first token. A local reference goes to parseLocalRef, empty input is an
    /// unexpected-end error, and anything else must be one value expression followed by end of
    /// input.
    /// </summary>
    private ExprErrorOption parseExprPlain(TokenStream stream)
    {
        // One token of lookahead is enough to choose a branch. Every branch except the error and
        // end-of-input ones pushes the token back first.
        ExprTokenWithPos tokPos = stream.next();
        ExprErrorOption opt;
        // A tokenizer error is returned unchanged, keeping the position the tokenizer gave it.
        if (tokPos.getToken().isError())
        {
            opt = ExprErrorOption.createError(tokPos.getToken().asError());
        }
        else if (tokPos.getToken().isLocalref())
        {
            // The token is pushed back because parseLocalRef reads the reference token again
            // itself.
            stream.pushBack(tokPos);
            opt = parseLocalRef(stream);
        }
        else if (tokPos.getToken().isEof())
        {
            // The reported index is that of the end-of-input token itself.
            opt = ExprErrorOption.createError(ExprErrorDescr.create(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_UNEXPECT_END));
        }
        else
        {
            // Pushed back so that CommonParser sees the whole expression from its first token.
            stream.pushBack(tokPos);
            // Value expressions at top level are resolved against env. folioEnv is used only
            // inside a folio sum.
            ValueExprOption parOpt = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
            if (parOpt.isError())
            {
                // The error from CommonParser is passed on unchanged.
                opt = ExprErrorOption.createError(parOpt.asError());
            }
            else if (parOpt.isExpr())
            {
                // CommonParser stops after one complete value expression, so the next token
                // decides whether anything extra follows it.
                tokPos = stream.next();
                if (tokPos.getToken().isError())
                {
                    // A tokenizer error in the trailing position takes priority over the
                    // expect-end check.
                    opt = ExprErrorOption.createError(tokPos.getToken().asError());
                }
                else
                {
                    // Trailing tokens after a complete value expression are rejected at their
                    // position. For example, "a b" fails at "b" with PARSE_ERR_EXPECT_END.
                    if (!tokPos.getToken().isEof())
                    {
                        opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END);
                    }
                    else
                    {
                        // The whole source string is kept with the parsed value, and the result is
                        // a global expression.
                        opt = ExprErrorOption.createExpr(
                            Expr.mkExprWithId(idText,
                                ExprKind.createGlobal(
                                    RSQueryVarRef.create(
                                        ValueExprWithText.create(stream.getString(), parOpt.asExpr().getValExpr()))
                                )
                            )
                        );
                    }
                }
            }
            else
            {
                // An option from CommonParser that is neither an error nor an expression is a
                // broken contract and is thrown.
                throw ManipErrors.inconsistentSchema();
            }
        }
        return opt;
    }

    /// <summary>
    /// Parses the rest of a folio sum after its keyword: "(" kind-constant "," value ")" and then
    /// end of input. Each mismatch reports the index of the offending token.
    /// </summary>
    private ExprErrorOption parseFolioSum(TokenStream stream)
    {
        // When this runs, parseLocalRef has already consumed the folio-sum keyword, so the first
        // token read here must be "(".
        ExprTokenWithPos tokPos = stream.next();
        ExprToken tok = tokPos.getToken();
        ExprErrorOption opt;
        // Each step first passes a tokenizer error through unchanged. Only then does it check the
        // token kind, so a malformed token is reported as its own error rather than as an
        // expect-token error.
        if (tok.isError())
        {
            opt = ExprErrorOption.createError(tok.asError());
        }
        else if (!tok.isLPar())
        {
            opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR);
        }
        else
        {
            tokPos = stream.next();
            tok = tokPos.getToken();
            if (tok.isError())
            {
                opt = ExprErrorOption.createError(tok.asError());
            }
            else if (!tok.isConst())
            {
                opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
            }
            else
            {
                // The kind must be written as a constant token. A bare word or an expression in
                // this place fails earlier with PARSE_ERR_EXPECT_CONST_1_PAR.
                string fstr = tok.asConst();
                FolioSumKind skind = tryGetFolioKind(fstr);
                if (skind == null)
                {
                    // The error index is that of the constant token, not of the opening
                    // parenthesis.
                    opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_UNKNOWN_FOLIO_KIND);
                }
                else
                {
                    tokPos = stream.next();
                    tok = tokPos.getToken();
                    if (tok.isError())
                    {
                        opt = ExprErrorOption.createError(tok.asError());
                    }
                    else if (!tok.isComma())
                    {
                        opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA);
                    }
                    else
                    {
                        // The summed value is resolved against folioEnv, not env.
                        ValueExprOption expr = CommonParser.parseValueExpr(schema, folioEnv, stream, ufn, exprs);
                        // Any error from parsing the summed value is passed on as is, with its own
                        // position.
                        if (expr.isError())
                        {
                            opt = ExprErrorOption.createError(expr.asError());
                        }
                        else
                        {
                            ValueExpr vexpr;
                            if (expr.isExpr())
                            {
                                // Only the ValueExpr is kept from the parsed option.
                                vexpr = expr.asExpr().getValExpr();
                            }
                            else
                            {
                                throw ManipErrors.inconsistentSchema();
                            }

                            // The summed value must be followed directly by ")". A third argument,
                            // for example, fails here with PARSE_ERR_EXPECT_RPAR at the index of
                            // the extra comma.
                            tokPos = stream.next();
                            tok = tokPos.getToken();
                            if (tok.isError())
                            {
                                opt = ExprErrorOption.createError(tok.asError());
                            }
                            else if (!tok.isRPar())
                            {
                                opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
                            }
                            else
                            {
                                // Nothing may follow the closing parenthesis.
                                tokPos = stream.next();
                                tok = tokPos.getToken();
                                if (tok.isError())
                                {
                                    opt = ExprErrorOption.createError(tok.asError());
                                }
                                else
                                {
                                    if (!tok.isEof())
                                    {
                                        opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END);
                                    }
                                    else
                                    {
                                        // The NewLocalExpr keeps the whole source string. The
                                        // summed value is stored with the fixed literal text
                                        // shown, not with its own slice of the source. No names
                                        // are reserved in exprs on this path, unlike wordy.
                                        opt = ExprErrorOption.createExpr(
                                            Expr.mkExprWithId(idText,
                                                ExprKind.createLocal(
                                                    NewLocalExpr.create(stream.getString(),
                                                        NewLocalExprKind.createFolioSum(
                                                            NewFolioSum.create(
                                                                RSQueryVarRef.create(ValueExprWithText.create("!SORRY", vexpr))
                                                                ,
                                                                skind
                                                            )
                                                        )
                                                    )
                                                )
                                            )
                                        );
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return opt;
    }

    /// <summary>
    /// The kind name is matched case-insensitively: "page", "past" or "present". Any other name
    /// returns null, and the caller turns that into PARSE_ERR_UNKNOWN_FOLIO_KIND.
    /// </summary>
    FolioSumKind tryGetFolioKind(string str)
    {
        FolioSumKind ret;
        // Mapping: "page" gives the current-page kind, "past" gives the before-page kind, and
        // "present" gives the before-next-page kind. For example, "PAST" matches the second case.
        if (StringImpl.equalsIgnoreCase(str, "page"))
        {
            ret = FolioSumKind.createCurPage();
        }
        else if (StringImpl.equalsIgnoreCase(str, "past"))
        {
            ret = FolioSumKind.createBeforePage();
        }
        else if (StringImpl.equalsIgnoreCase(str, "present"))
        {
            ret = FolioSumKind.createBeforeNextPage();
        }
        else
        {
            ret = null;
        }
        return ret;
    }

    /// <summary>
    /// Parses "(" number "," gender "," lang-expr ["," format ["," language]] ")" and then end of
    /// input. The first three arguments are required value expressions. The last two are optional
    /// string constants.
    /// </summary>
    private ExprErrorOption parseWordy(TokenStream stream)
    {
        // The wordy keyword was already consumed by parseLocalRef. This token must be "(".
        ExprTokenWithPos tokPos = stream.next();
        ExprToken tok = tokPos.getToken();
        // tryGetError returns a descriptor only for an error token and null otherwise. The same
        // check is repeated after every token read below.
        ExprErrorDescr err = ExprTokenHelper.tryGetError(tok);
        // opt stays null until an error is found. The closing-parenthesis check below runs only
        // while it is still null.
        ExprErrorOption opt = null;
        if (err != null)
        {
            opt = ExprErrorOption.createError(err);
        }
        else if (!ExprTokenHelper.isLPar(tok))
        {
            opt = ExprCreateHelper.createExprError(
                stream.getString(),
                tokPos.getIx(),
                ErrorMessages.PARSE_ERR_EXPECT_LPAR
            );
        }
        else
        {
            // The first argument is the number. Like the next two arguments, it is a full value
            // expression resolved against env.
            ValueExprOption num = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
            if (num.isError())
            {
                opt = ExprErrorOption.createError(num.asError());
            }
            else
            {
                ValueExpr numExpr;
                if (num.isExpr())
                {
                    numExpr = num.asExpr().getValExpr();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }

                // Each required argument must be followed by a comma. So "(n)" or "(n,g)" fail at
                // ")" with PARSE_ERR_EXPECT_COMMA.
                tokPos = stream.next();
                tok = tokPos.getToken();
                err = ExprTokenHelper.tryGetError(tok);
                if (err != null)
                {
                    opt = ExprErrorOption.createError(err);
                }
                else if (!ExprTokenHelper.isComma(tok))
                {
                    opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA);
                }
                else
                {
                    // num is reused as the holder for the second argument, the gender expression.
                    num = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
                    if (num.isError())
                    {
                        opt = ExprErrorOption.createError(num.asError());
                    }
                    else
                    {
                        ValueExpr gender;
                        if (num.isExpr())
                        {
                            gender = num.asExpr().getValExpr();
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }

                        tokPos = stream.next();
                        tok = tokPos.getToken();
                        err = ExprTokenHelper.tryGetError(tok);
                        if (err != null)
                        {
                            opt = ExprErrorOption.createError(err);
                        }
                        else if (!ExprTokenHelper.isComma(tok))
                        {
                            opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA);
                        }
                        else
                        {
                            // num is reused again for the third argument, the language expression.
                            // Both commas are required before it.
                            num = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
                            if (num.isError())
                            {
                                opt = ExprErrorOption.createError(num.asError());
                            }
                            else
                            {
                                ValueExpr lang;
                                if (num.isExpr())
                                {
                                    lang = num.asExpr().getValExpr();
                                }
                                else
                                {
                                    throw ManipErrors.inconsistentSchema();
                                }

                                /// Optionals
                                String fmt = SyntaxConsts.WORDY_DEFAULT_FORMAT;
                                // These defaults stay in place when the optional arguments are
                                // left out: the format stays SyntaxConsts.WORDY_DEFAULT_FORMAT and
                                // the language stays Pl.
                                WordyLang wlang = WordyLang.createPl();

                                tokPos = stream.next();
                                tok = tokPos.getToken();
                                // The token after the language expression is a comma if a format
                                // follows, or otherwise the candidate ")".
                                err =
                                ExprTokenHelper.
                                    tryGetError(tok);
                                if (err != null)
                                {
                                    opt = ExprErrorOption.createError(err);
                                }
                                else
                                {
                                    // If the token is not a comma, it is left in tok for the ")"
                                    // check below. So "(n,g,l)" reaches that check with no
                                    // optional arguments.
                                    if (ExprTokenHelper.isComma(tok))
                                    {
                                        tokPos = stream.next();
                                        tok = tokPos.getToken();
                                        err =
                                        ExprTokenHelper.
                                            tryGetError(tok);
                                        if (err != null)
                                        {
                                            opt = ExprErrorOption.createError(err);
                                        }
                                        else
                                        {
                                            // tryGetConst returns null for any token that is not a
                                            // constant, so an expression in the fourth position is
                                            // rejected.
                                            fmt = ExprTokenHelper.tryGetConst(tok);

                                            if (fmt == null)
                                            {
                                                // The error points at the token that should have
                                                // been the format constant.
                                                opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_4_PAR);
                                            }
                                            else
                                            {
                                                // The format constant is normalized to two
                                                // characters. See tryParseWordyFormat.
                                                fmt = tryParseWordyFormat(fmt);

                                                // A constant that normalizes to an invalid format is
                                                // reported at the position of that constant token.
                                                if (fmt == null)
                                                {
                                                    opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_UNKNOWN_FORMAT);
                                                }
                                                else
                                                {

                                                    // After the format, a comma means a language
                                                    // constant follows. Any other token stays in tok for
                                                    // the shared ")" check.
                                                    tokPos = stream.next();
                                                    tok = tokPos.getToken();
                                                    err = ExprTokenHelper.tryGetError(tok);
                                                    if (err != null)
                                                    {
                                                        opt = ExprErrorOption.createError(err);
                                                    }
                                                    else
                                                    {
                                                        if (ExprTokenHelper.isComma(tok))
                                                        {

                                                            tokPos = stream.next();
                                                            tok = tokPos.getToken();
                                                            err = ExprTokenHelper.tryGetError(tok);
                                                            if (err != null)
                                                            {
                                                                opt = ExprErrorOption.createError(err);
                                                            }
                                                            else
                                                            {
                                                                // The language must also be a constant token. Its
                                                                // text is matched by tryConvertToWordyLang.
                                                                String langstr = ExprTokenHelper.tryGetConst(tok);

                                                                if (langstr == null)
                                                                {
                                                                    opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_5_PAR);
                                                                }
                                                                else
                                                                {
                                                                    // Null means the language is not one of the four
                                                                    // accepted codes.
                                                                    wlang = tryConvertToWordyLang(langstr);

                                                                    if (wlang == null)
                                                                    {
                                                                        opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_UNKNOWN_LANG);
                                                                    }
                                                                    else
                                                                    {
                                                                        // After the language, the next token is read here so
                                                                        // that the shared ")" check sees it. On every path,
                                                                        // tok holds the token that should be ")".
                                                                        tokPos = stream.next();
                                                                        tok = tokPos.getToken();
                                                                        err = ExprTokenHelper.tryGetError(tok);
                                                                        if (err != null)
                                                                        {
                                                                            opt = ExprErrorOption.createError(err);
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
                                    // Still null only if every step so far succeeded. For example,
                                    // in "(n,g,l,'nt')" tok now holds the token after the format,
                                    // which must be ")".
                                    if (opt == null)
                                    {
                                        if (!ExprTokenHelper.isRPar(tok))
                                        {
                                            // This catches, for example, a sixth argument: after
                                            // the language, a comma found here is reported with
                                            // PARSE_ERR_EXPECT_RPAR.
                                            opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
                                        }
                                        else
                                        {
                                            // As with a folio sum, the closing parenthesis must be
                                            // the last token.
                                            tokPos = stream.next();
                                            tok = tokPos.getToken();
                                            err = ExprTokenHelper.tryGetError(tok);
                                            if (err != null)
                                            {
                                                opt = ExprErrorOption.createError(err);
                                            }
                                            else if (!ExprTokenHelper.isEof(tok))
                                            {
                                                opt = ExprCreateHelper.createExprError(stream.getString(), tokPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END);
                                            }
                                            else
                                            {
                                                // Each of the three value arguments is stored under
                                                // a newly reserved name, in the order number,
                                                // gender, language. With idText "x" and no x_n names
                                                // taken yet, they become x_1, x_2 and x_3. Names are
                                                // reserved only on this success path.
                                                opt = ExprErrorOption.createExpr(
                                                    Expr.mkExprWithId(idText,
                                                        ExprKind.createLocal(
                                                            NewLocalExpr.create(stream.getString()
                                                                , NewLocalExprKind.createWordy(
                                                                    Wordy.create(
                                                                        createVarRef(numExpr, idText),
                                                                        createVarRef(gender, idText),
                                                                        createVarRef(lang, idText),
                                                                        fmt, wlang
                                                                        ))
                                                                )
                                                            )
                                                        )
                                                    );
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

        return opt;
    }

    /// <summary>
    /// The stream must start with a local reference token; otherwise this is an internal error.
    /// Folio sum and wordy references take arguments, and every other reference must stand alone.
    /// </summary>
    private ExprErrorOption parseLocalRef(TokenStream stream)
    {
        // Holds the result of whichever branch runs, either a folio sum, a wordy expression or a
        // single local name.
        ExprErrorOption ret;
        ExprTokenWithPos tokPos = stream.next();
        // parseExprPlain pushes the reference token back before calling here, so from that caller
        // this check always passes.
        if (!tokPos.getToken().isLocalref())
        {
            throw ManipErrors.internalError();
        }
        else
        {
            // The reference text decides the branch. After this point the stream is positioned
            // just past the reference token.
            string localRef = tokPos.getToken().asLocalref();

            // Folio sum and wordy take the remaining tokens as their argument list and do all
            // their own end-of-input checks.
            if (ParserHelper.isFolioSum(localRef))
            {
                ret = parseFolioSum(stream);
            }
            else if (ParserHelper.isWordy(localRef))
            {
                ret = parseWordy(stream);
            }
            else
            {

                // A plain local reference takes no arguments, so the very next token must be end
                // of input. For example, "#page 1" fails at "1".
                ExprTokenWithPos expectEofPos = stream.next();
                ExprToken expectEof = expectEofPos.getToken();

                if (TokenHelper.isError(expectEof))
                {
                    ret = ExprErrorOption.createError(TokenHelper.asError(expectEof));
                }
                else if (!TokenHelper.isEof(expectEof))
                {
                    ret = ExprCreateHelper.createExprError(stream.getString(), expectEofPos.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END);
                }
                else
                {
                    // The error position is the reference token's index, not the end-of-input
                    // index.
                    LocalExprKindOption locOpt = getLocalKind(localRef, stream.getString(), tokPos.getIx());
                    // getLocalKind reports an unknown name as an error option at the reference
                    // token's position.
                    if (locOpt.isError())
                    {
                        ret = ExprErrorOption.createError(locOpt.asError());
                    }
                    else if (locOpt.isExpr())
                    {
                        // The whole source string becomes the text of the local expression, tagged
                        // with idText.
                        ret = ExprErrorOption.createExpr(
                            Expr.mkExprWithId(idText, ExprKind.mkLocal(stream.getString(), locOpt.asExpr().getLocalExprKind()))
                        );
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// The reference text is matched case-insensitively against the six fixed names. "#" names mean
    /// the current number or parity, and "@" names mean counts. Any other name is an
    /// unknown-reference error at pos.
    /// </summary>
    private LocalExprKindOption getLocalKind(string @ref, string expr,
        int pos)
    {
        LocalExprKindOption opt;
        // Each name is built by joining a prefix and a word, so this case matches "#page" in any
        // letter case, such as "#Page".
        if (StringImpl.equalsIgnoreCase(@ref, ("#") + ("page")))
        {
            opt = ExprCreateHelper.createLocalExprKindOpt(NewLocalExprKind.createPageNr(), pos);
        }
        else if (StringImpl.equalsIgnoreCase(@ref, ("#") + ("row")))
        {
            opt = ExprCreateHelper.createLocalExprKindOpt(NewLocalExprKind.createRowNr(), pos);
        }
        else if (StringImpl.equalsIgnoreCase(@ref, ("@") + ("page")))
        {
            opt = ExprCreateHelper.createLocalExprKindOpt(NewLocalExprKind.createPagesCount(), pos);
        }
        else if (StringImpl.equalsIgnoreCase(@ref, ("@") + ("row")))
        {
            opt = ExprCreateHelper.createLocalExprKindOpt(NewLocalExprKind.createRowsCount(), pos);
        }
        else if (StringImpl.equalsIgnoreCase(@ref, ("#") + ("evenrow")))
        {
            opt = ExprCreateHelper.createLocalExprKindOpt(NewLocalExprKind.createEvenRow(), pos);
        }
        else if (StringImpl.equalsIgnoreCase(@ref, ("#") + ("oddrow")))
        {
            opt = ExprCreateHelper.createLocalExprKindOpt(NewLocalExprKind.createOddRow(), pos);
        }
        else
        {
            // Unlike the known names, this error is built directly from the source text and the
            // reference position.
            opt = LocalExprKindOption.createError(ExprErrorDescr.create(expr, pos, ErrorMessages.PARSE_ERR_UNKNOWN_LOCAL_REF));
        }
        return opt;
    }

    /// <summary>
    /// Delegates to CommonParser using env, ufn and schema. It does not use exprs, idText or
    /// folioEnv.
    /// </summary>
    public virtual ForExpr convertToForExpr(AttrValueExpr attr)
    {
        ForExpr fe = CommonParser.convertToForExpr(attr, env, ufn, schema);
        return fe;
    }

    /// <summary>
    /// Finds the first free name id_1, id_2, and so on, and reserves it in exprs with an
    /// unsupported placeholder. For example, if "x_1" is taken, the result is "x_2". Since exprs is
    /// replaced on each put, later calls see the names already reserved.
    /// </summary>
    private string createSimilarId(string id)
    {
        // Numbering starts at 1, so the first name tried is id + "_1".
        int i = 1;
        string ret;
        // The loop has no upper bound. It ends at the first suffix not already a key in exprs.
        for (; ; i++)
        {
            ret = id + ("_") + (i);
            if (!exprs.hasKey(ret))
            {
                // The name is claimed right away with an unsupported kind and an empty environment
                // stack. This way the next call inside the same wordy parse skips it.
                exprs = exprs.put(ret, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
                break;
            }
        }
        return ret;
    }

    private VarRef createVarRef(ValueExpr expr, string id)
    {
        // A new name is reserved for each call, even when the same id is passed. That is why the
        // three wordy arguments get different names.
        string varNameS = createSimilarId(id);
        // The VarRef links the reserved name to the parsed value. The value keeps the fixed text
        // literal instead of its source text.
        VarRef varRef = VarRef.create(varNameS, RSQueryVarRef.create(
            ValueExprWithText.create("!SORRY", expr)
        ));
        return varRef;
    }

    /// <summary>
    /// Builds a standalone page-number expression with an empty id and position 0. It returns null
    /// if the kind cannot be created.
    /// </summary>
    public static /*@Nullable*/FormatExpr tryMakePageNumberExpr()
    {
        // There is no source text, so the position passed is 0.
        LocalExprKindOption locOpt = ExprCreateHelper.createLocalExprKindOpt(NewLocalExprKind.createPageNr(), 0);
        FormatExpr fmtExpr;
        if (locOpt.isExpr())
        {
            // The local expression's text is "#page", the same name that getLocalKind accepts for
            // this kind.
            fmtExpr = ParserHelper.mkPlain(Expr.mkExprWithId("",
                ExprKind.mkLocal(("") + ("#") + ("page"), locOpt.asExpr().getLocalExprKind())));
        }
        else if (locOpt.isError())
        {
            // An error from creating the kind gives null instead of an exception. Callers must
            // check for null.
            fmtExpr = null;
        }
        else
        {
            // An option that is neither an expression nor an error is thrown through Err.errM.
            throw Err.errM(locOpt);
        }
        return fmtExpr;
    }

    public static /*@Nullable*/FormatExpr tryMakePageCountExpr()
    {
        LocalExprKindOption locOpt = ExprCreateHelper.createLocalExprKindOpt(NewLocalExprKind.createPagesCount(), 0);
        FormatExpr fmtExpr;
        if (locOpt.isExpr())
        {
            fmtExpr = ParserHelper.mkPlain(Expr.mkExprWithId("",
                ExprKind.mkLocal(("") + ("@") + ("page"), locOpt.asExpr().getLocalExprKind())));
        }
        else if (locOpt.isError())
        {
            fmtExpr = null;
        }
        else
        {
            throw Err.errM(locOpt);
        }
        return fmtExpr;
    }

    /// <summary>
    /// The comparison ignores case because the text is lowercased first. Only "pl", "en", "fr" and
    /// "de" are accepted; anything else returns null.
    /// </summary>
    private WordyLang tryConvertToWordyLang(string lang)
    {
        // Lowercasing first lets "EN" or "En" match the "en" case below.
        lang = StringImpl.toLowerCase(lang);

        WordyLang ret;
        // compareTo returning 0 is used as an exact equality test on the lowercased text.
        if (StringImpl.compareTo(lang, "pl") == 0)
        {
            ret = WordyLang.createPl();
        }
        else if (StringImpl.compareTo(lang, "en") == 0)
        {
            ret = WordyLang.createEn();
        }
        else if (StringImpl.compareTo(lang, "fr") == 0)
        {
            ret = WordyLang.createFr();
        }
        else if (StringImpl.compareTo(lang, "de") == 0)
        {
            ret = WordyLang.createDe();
        }
        else
        {
            ret = null;
        }

        return ret;
    }

    /**
     * Cuts the string to two chars or pads it with '-' on the right;
     * each char must be 'n', 't' or '-'.
     * WORDY_NONE is replaced with the default format.
     * @param str
     * @return null if bad format
     */
    private String tryParseWordyFormat(String str)
    {
        // The input is copied to a local variable and never changed in place, so str still holds
        // the caller's text.
        String s = str;

        // Example: "ntx" is cut to "nt", and "t" is padded to "t-". Each of the two characters
        // must be 't', 'n' or '-', otherwise the result is null.
        if (StringImpl.length(s) > 2)
        {
            // Only the first two characters are kept. Any extra characters are dropped without a
            // check.
            s = StringImpl.substring(s, 0, 2);
        }

        int length = StringImpl.length(s);

        int i1;

        // Runs 2 minus length times. So a one-character input such as "n" gets a single '-' and
        // becomes "n-".
        for (i1 = 0; i1 < (2 - length); i1++)
        {
            s = s + '-';
        }

        String result;
        // Both positions are checked, so "nx" is rejected and returns null even though its first
        // character is valid.
        if (checkWordyFormat(StringImpl.charAt(s, 0)) && checkWordyFormat(StringImpl.charAt(s, 1)))
        {
            // A format of two dashes means no setting was given, so it is replaced with the
            // default format. Every other valid pair is returned as it is.
            if (StringImpl.equals(s, WORDY_NONE))
            {
                result = SyntaxConsts.WORDY_DEFAULT_FORMAT;
            }
            else
            {
                result = s;
            }
        }
        else
        {
            result = null;
        }
        return result;
    }

    private bool checkWordyFormat(char ch)
    {
        // Only lowercase 't', 'n' and '-' pass. Unlike the language and folio-kind names, the
        // format is case-sensitive, so "N" is rejected.
        bool result = (ch == 't') || (ch == 'n') || (ch == '-');
        return result;
    }

    /// <summary>
    /// The all-dash format that tryParseWordyFormat replaces with
    /// SyntaxConsts.WORDY_DEFAULT_FORMAT.
    /// </summary>
    private static readonly string WORDY_NONE = "--";

}

}
