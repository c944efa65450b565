/*
 * Evaluates query value expressions against XML tree data and produces one of three outcomes: a
 * string, a null, or an error value. computeValueExpr is the central dispatcher, and every nested
 * evaluation comes back through it. Arithmetic, comparison and date work goes to
 * XmlArithmeticComputer and XmlDateOperationsComputer, types come from XmlDataTypeComputer, entity
 * lookups go through TreeDataWalker, and iterations are expanded by the iteration computer.
 * Iteration-based expressions evaluate a sub-expression once per record, with that record pushed
 * as a new frame at index 0 of the environment stack. Data problems travel as error values, while
 * unknown variants and broken structural assumptions throw through ocean.common.Err.
 */
namespace elmevio.odl_xml.engine {
    public class XmlValueExprComputer {
        /// <summary>
        /// The schema is passed to the tree walker when it follows link paths, and to
        /// XmlDataTypeComputer whenever a type is needed.
        /// </summary>
        private readonly elmevio.odl.intf.types.erschema.ERSchema er;

        /// <summary>
        /// The query arguments are used to resolve environment references and value parameters, and
        /// they are passed to type computation.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.RSQueryArgs args;

        /// <summary>
        /// The query parameters are forwarded to environment-reference resolution and to type
        /// computation, alongside the arguments.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.RSQueryParams @params;

        /// <summary>
        /// The value-parameter definitions are consulted when a value parameter's single value or
        /// value list is looked up, and during type computation.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.RSQueryValueParams valueParams;

        /// <summary>
        /// This is the tree data in which entity keys are searched before a link path is walked,
        /// for both identifier and attribute expressions.
        /// </summary>
        private readonly elmevio.odl.intf.types.datatypes.TreeData tree;

        /// <summary>
        /// The walker locates entity records in the tree, follows link paths to a single position,
        /// and reads attribute values from the node it reaches.
        /// </summary>
        private readonly TreeDataWalker treeWalker;

        /// <summary>
        /// Count, exists, aggregation and compare-many expressions all expand their iteration
        /// through this shared computer, so they see the same data as value evaluation.
        /// </summary>
        private readonly XmlIterExprComputer iterComputer;

        /// <summary>
        /// This is the static entry point. It builds a one-off computer with its own iteration
        /// computer and evaluates a value or identifier expression.
        /// </summary>
        public static elmevio.odl_xml.types.StringNullOrError computeExpr(
            elmevio.odl.intf.types.query.QueryVarExpr expr,
            elmevio.odl.intf.types.erschema.ERSchema er,
            elmevio.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping,
            elmevio.odl.intf.types.datatypes.TreeData tree,
            elmevio.odl.intf.types.query.RSQueryArgs args,
            elmevio.odl.intf.types.query.RSQueryParams @params,
            elmevio.odl.intf.types.query.RSQueryValueParams valueParams,
            elmevio.odl_xml.types.XmlEnvStack stack,
            TreeDataWalker dataWalker,
            XmlQueryComputer computer
        ) {
            XmlValueExprComputer computer2 = new XmlValueExprComputer(er, xmlMapping, tree, args, @params, valueParams, dataWalker, computer);
            // The mapping is passed through because the identifier branch needs it to find the ID
            // attribute name. Value expressions ignore it.
            elmevio.odl_xml.types.StringNullOrError result = computer2.computeExpr(expr, xmlMapping, stack);
            return result;
        }

        /// <summary>
        /// Instances built here reuse the caller's iteration computer and keep no mapping. The
        /// mapping is needed only by computeExpr's identifier branch, which receives it as an
        /// argument rather than from a field.
        /// </summary>
        public static XmlValueExprComputer create(
            elmevio.odl.intf.types.erschema.ERSchema er,
            elmevio.odl.intf.types.datatypes.TreeData tree,
            elmevio.odl.intf.types.query.RSQueryArgs args,
            elmevio.odl.intf.types.query.RSQueryParams @params,
            elmevio.odl.intf.types.query.RSQueryValueParams valueParams,
            TreeDataWalker treeWalker,
            XmlIterExprComputer iterComputer
        ) {
            return new XmlValueExprComputer(er, tree, args, @params, valueParams, treeWalker, iterComputer);
        }

        /// <summary>
        /// Every dependency is stored exactly as given, so the instance shares the walker and the
        /// iteration computer with whoever created them.
        /// </summary>
        XmlValueExprComputer(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.datatypes.TreeData tree, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.odl.intf.types.query.RSQueryParams @params, elmevio.odl.intf.types.query.RSQueryValueParams valueParams, TreeDataWalker treeWalker, XmlIterExprComputer iterComputer) {
            this.er = er;
            this.args = args;
            this.@params = @params;
            this.valueParams = valueParams;
            this.tree = tree;
            this.treeWalker = treeWalker;
            this.iterComputer = iterComputer;
        }

        /// <summary>
        /// Unlike the shared constructor, this one creates its own iteration computer from the
        /// mapping and the query computer.
        /// </summary>
        XmlValueExprComputer(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, elmevio.odl.intf.types.datatypes.TreeData tree, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.odl.intf.types.query.RSQueryParams @params, elmevio.odl.intf.types.query.RSQueryValueParams valueParams, TreeDataWalker dataWalker, XmlQueryComputer computer) {
            this.er = er;
            this.args = args;
            this.@params = @params;
            this.valueParams = valueParams;
            this.tree = tree;
            this.treeWalker = dataWalker;
            // The iteration computer is built from the same schema, tree, arguments and parameters
            // as this instance, so iterations and value evaluation read one consistent data set.
            this.iterComputer = XmlIterExprComputer.create(er, xmlMapping, tree, args, @params, valueParams, dataWalker, computer);
        }

        /// <summary>
        /// A QueryVarExpr here must be either a value expression or an identifier. Any other
        /// variant throws rather than becoming an error value.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeExpr(elmevio.odl.intf.types.query.QueryVarExpr expr, elmevio.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, elmevio.odl_xml.types.XmlEnvStack stack) {
            if (expr.isValueExpr()) {
                elmevio.odl_xml.types.StringNullOrError result = computeValueExpr(expr.asValueExpr(), stack);
                return result;
            } else if (expr.isIdentExpr()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeIdentExpr(expr.asIdentExpr(), xmlMapping, stack);
                return result;
            } else {
                throw ocean.common.Err.errM(expr);
            }
        }

        elmevio.odl_xml.types.StringNullOrError computeIdentExpr(elmevio.odl.intf.types.query.IdentExpr expr, elmevio.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, elmevio.odl_xml.types.XmlEnvStack stack)
        {
            // The environment reference names which bound variable the identifier starts from. It
            // is resolved against the arguments, the current stack and the parameters.
            elmevio.odl.intf.types.query.EnvRef envRef = expr.getEnvRef();
            elmevio.odl_xml.types.XmlEnvElem elementInStack = this.resolveEnvRef(envRef, stack);
            elmevio.odl.intf.types.query.LinkPath linkPath = expr.getLinkPath();
            elmevio.odl_xml.types.EnvElemType envValue = elementInStack.getValue();
            // An identifier evaluates to the ID attribute of the entity reached by walking the
            // link path from the referenced entity. It is defined only for entity references. A
            // scalar reference throws.
            if (envValue.isEntity()) {
                // The entity name and its key together identify the record the link path starts
                // from.
                string entityName = envValue.asEntity().getEntity();

                // An entity key missing from the tree data is a no-data error, not a null. A path
                // that ends at nothing gives null.
                elmevio.odl_xml.types.TreePosition treePosition = this.treeWalker.tryFindInTreeData(this.tree, entityName, envValue.asEntity().getKey());
                if (treePosition == null) {
                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.mkNoDataForEntity(entityName));
                    return result;
                } else {
                    // The walk follows the link path from the found record and must end at a
                    // single position, at nothing (null), or at an error value.
                    elmevio.odl_xml.types.TreePositionNullOrError walkResult = this.treeWalker.walkPathSingleValue(this.er, treePosition, linkPath);
                    if (walkResult.isPos()) {
                        // The attribute name comes from the mapping for entityName, the entity the
                        // reference holds. Its value is read from the tree node the walk reached,
                        // and whatever getAttributeValue yields is returned as is.
                        elmevio.odl_xml.types.StringNullOrError result = TreeDataWalker.getAttributeValue(walkResult.asPos().getTree(), elmevio.odl_xml.helpers.XMLSchemaHelper.getID(entityName, xmlMapping));
                        return result;
                    } else if (walkResult.isNull()) {
                        elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createNull();
                        return result;
                    } else if (walkResult.isError()) {
                        elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(walkResult.asError());
                        return result;
                    } else {
                        // A walk result that is none of the three known outcomes throws.
                        throw ocean.common.Err.errM(walkResult);
                    }
                }
            } else if (envValue.isScalar()) {
                throw ocean.common.Err.err();
            } else {
                throw ocean.common.Err.errM(envValue);
            }
        }

        /// <summary>
        /// Identifier and attribute evaluation share this lookup. The helper resolves the reference
        /// from the arguments, the current stack and the parameters, and returns the bound element
        /// whose value is either an entity or a scalar.
        /// </summary>
        elmevio.odl_xml.types.XmlEnvElem resolveEnvRef(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl_xml.types.XmlEnvStack stack) {
            elmevio.odl_xml.types.XmlEnvElem result = elmevio.odl_xml.engine.helpers.XmlEnvRefHelper.resolveEnvRef(envRef, this.args, stack, this.@params);
            return result;
        }

        /// <summary>
        /// This method is public and virtual, and every recursive call in this class goes through
        /// this.computeValueExpr. An override therefore changes nested evaluation too, including
        /// branches, operands and per-record values inside aggregations.
        /// </summary>
        public virtual elmevio.odl_xml.types.StringNullOrError computeValueExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl_xml.types.XmlEnvStack stack)
        {
            if (expr.isConstVal()) {
                // A constant is formatted according to its declared type by
                // DataTypesTranslation.formatConst. The helper then turns that string-or-error
                // into the three-way result.
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.engine.helpers.StringNullOrErrorHelper.convert(DataTypesTranslation.formatConst(expr.asConstVal().tryGetValue(), expr.asConstVal().getType()));
                return result;
            } else if (expr.isParentheses()) {
                // Parentheses carry no meaning of their own. The inner expression is evaluated
                // with the same stack.
                elmevio.odl_xml.types.StringNullOrError result = this.computeValueExpr(expr.asParentheses(), stack);
                return result;
            } else if (expr.isValueParam()) {
                // A missing parameter value gives null rather than an error.
                string value = elmevio.odl_xml.engine.helpers.XmlEnvRefHelper.tryFindValueArgValue(expr.asValueParam(), this.args, this.valueParams);
                // The helper looks the parameter up in both the arguments and the value-parameter
                // definitions and returns a plain string or null.
                if (value != null) {
                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString(value);
                    return result;
                } else {
                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createNull();
                    return result;
                }
            } else if (expr.isUnary()) {
                // Unary operations first evaluate their operand and then choose behaviour by the
                // operand's state and the operation kind.
                elmevio.odl_xml.types.StringNullOrError result = this.computeUnaryValueExpr(expr.asUnary(), stack);
                return result;
            } else if (expr.isBinaryExpr()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeBinaryValueExpr(expr.asBinaryExpr(), stack);
                return result;
            } else if (expr.isMultiExpr()) {
                // Multi-argument expressions are evaluated in two phases: the leading value when
                // the kind needs one, and then the kind-specific handler.
                elmevio.odl_xml.types.StringNullOrError result = this.computeMultiExpr(expr.asMultiExpr(), stack);
                return result;
            } else if (expr.isAttribute()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeAttribute(expr.asAttribute(), stack);
                return result;
            } else if (expr.isValueRef()) {
                elmevio.odl.intf.types.query.LocalEnvRef envRef = expr.asValueRef();
                // The stack index must be inside the stack. Index 0 is the innermost frame pushed
                // by pushStack.
                if (envRef.getStackIx() >= stack.size()) throw ocean.common.Err.err();
                // The frame is picked by stack index. Because pushStack inserts at 0, index 1 is
                // the iteration one level further out, and so on.
                elmevio.odl_xml.types.XmlEnvStackElem env = stack.get(envRef.getStackIx());
                // The item index selects one element of the chosen frame's items. Only that
                // element's value is converted, not the element itself.
                elmevio.odl_xml.types.XmlEnvElem elem = env.getItems().get(envRef.getItemIx());
                // An entity binding evaluates to its key, and a scalar binding to its stored
                // value, through computeValue.
                elmevio.odl_xml.types.StringNullOrError result = this.computeValue(elem.getValue());
                return result;
            } else if (expr.isAggregation()) {
                // The aggregation's iteration, per-record expression and aggregate function are
                // passed separately, so the WithRef form can reuse the same method after
                // unwrapping its iteration.
                elmevio.odl_xml.types.StringNullOrError result = this.computeAggregation(expr.asAggregation().getIter(), expr.asAggregation().getExpr(), expr.asAggregation().getAggrFunc(), stack);
                return result;
            } else if (expr.isCmpMany()) {
                // The argument order is the left value, the per-record right expression, the
                // iteration, the comparison operator and the ALL/ANY kind.
                elmevio.odl_xml.types.StringNullOrError result = this.computeCmpManyExpr(expr.asCmpMany().getValueExpr(), expr.asCmpMany().getExpr(), expr.asCmpMany().getIter(), expr.asCmpMany().getCmpKind(), expr.asCmpMany().getKind(), stack);
                return result;
            } else if (expr.isExists()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeExists(expr.asExists(), stack);
                return result;
            } else if (expr.isCount()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeCount(expr.asCount(), stack);
                return result;
            } else if (expr.isExprRef()) {
                // Unsupported expression kinds become error values instead of exceptions, so
                // evaluation can continue around them.
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo.createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo.createUnsupportedExpression("expression reference")));
                return result;
            } else if (expr.isError()) {
                // An error expression already carries its error information, which becomes the
                // result unchanged.
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(expr.asError());
                return result;
            } else if (expr.isSpecialSql()) {
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo.createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo.createUnsupportedExpression("sql expression")));
                return result;
            } else if (expr.isForExpr()) {
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo.createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo.createUnsupportedExpression("entity expression")));
                return result;
            } else if (expr.isAggregationWithRef()) {
                // The "WithRef" variants are evaluated like their plain forms once their iteration
                // is unwrapped. An iteration given only as a reference throws in getForExpr.
                elmevio.odl_xml.types.StringNullOrError result = this.computeAggregation(getForExpr(expr.asAggregationWithRef().getIter()), expr.asAggregationWithRef().getExpr(), expr.asAggregationWithRef().getAggrFunc(), stack);
                return result;
            } else if (expr.isCmpManyWithRef()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeCmpManyExpr(expr.asCmpManyWithRef().getValueExpr(), expr.asCmpManyWithRef().getExpr(), getForExpr(expr.asCmpManyWithRef().getIter()), expr.asCmpManyWithRef().getCmpKind(), expr.asCmpManyWithRef().getKind(), stack);
                return result;
            } else if (expr.isExistsWithRef()) {
                // For these WithRef variants the whole expression is itself the iteration value
                // passed to getForExpr, not a sub-part of it.
                elmevio.odl_xml.types.StringNullOrError result = this.computeExists(getForExpr(expr.asExistsWithRef()), stack);
                return result;
            } else if (expr.isCountWithRef()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeCount(getForExpr(expr.asCountWithRef()), stack);
                return result;
            } else if (expr.isHierarchyExpr()) {
                // Hierarchy expressions always yield the fixed NO_HIERARCHY error value rather
                // than being evaluated.
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.NO_HIERARCHY);
                return result;
            } else {
                // A kind outside every listed branch throws, so a new expression variant must be
                // added here explicitly.
                throw ocean.common.Err.errM(expr);
            }
        }

        /// <summary>
        /// An entity value becomes its key string, not any attribute of the entity. A scalar goes
        /// through the helper's conversion, and any other variant throws.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeValue(elmevio.odl_xml.types.EnvElemType r) {
            if (r.isEntity()) {
                // An entity value evaluates to its key string.
                return elmevio.odl_xml.types.StringNullOrError.createString(r.asEntity().getKey());
            } else if (r.isScalar()) {
                return elmevio.odl_xml.engine.helpers.StringNullOrErrorHelper.convert(r.asScalar());
            } else {
                throw ocean.common.Err.errM(r);
            }
        }

        elmevio.odl_xml.types.StringNullOrError computeCount(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl_xml.types.XmlEnvStack stack) {
            // The iteration is expanded against the current stack, so references from inside the
            // iteration to outer frames resolve as usual.
            elmevio.odl_xml.types.XmlForResultOrError result = this.iterComputer.computeForExprRecords(stack, expr);
            if (result.isOk()) {
                // The count is the number of records the iteration yields, as decimal text. An
                // iteration error is returned instead.
                string @string = java.lang.Integer.toString(result.asOk().getRecords().size());
                ocean.common.Err.errN(@string);
                return elmevio.odl_xml.types.StringNullOrError.createString(@string);
            } else if (result.isError()) {
                return elmevio.odl_xml.types.StringNullOrError.createErr(result.asError());
            } else {
                throw ocean.common.Err.errM(result);
            }
        }

        elmevio.odl_xml.types.StringNullOrError computeExists(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl_xml.types.XmlEnvStack stack)
        {
            // The whole iteration is expanded even though only whether it is empty matters.
            elmevio.odl_xml.types.XmlForResultOrError result = this.iterComputer.computeForExprRecords(stack, expr);
            if (result.isOk()) {
                // The result is "false" for zero records and "true" otherwise, and an iteration
                // error is returned instead.
                if (result.asOk().getRecords().size() == 0) {
                    return elmevio.odl_xml.types.StringNullOrError.createString("false");
                } else {
                    return elmevio.odl_xml.types.StringNullOrError.createString("true");
                }
            } else if (result.isError()) {
                return elmevio.odl_xml.types.StringNullOrError.createErr(result.asError());
            } else {
                throw ocean.common.Err.errM(result);
            }
        }

        /// <summary>
        /// The operand is evaluated exactly once, before the operation kind is inspected. The three
        /// branches below cover a string operand, an error operand and a null operand.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeUnaryValueExpr(elmevio.odl.intf.types.query.UnaryValueExpr unary, elmevio.odl_xml.types.XmlEnvStack stack) {
            {
                // XOR with true negates the boolean, so NOT "true" gives "false".
                bool invert = true;
                elmevio.odl_xml.types.StringNullOrError right = this.computeValueExpr(unary.getExpr(), stack);
                elmevio.odl.intf.types.query.UnaryExprKind kind = unary.getKind();
                if (right.isString()) {
                    if (kind.isNeg()) {
                        // Negation is delegated, and its result may itself be an error value when
                        // the operand cannot be read as a number.
                        return XmlArithmeticComputer.computeNeg(right.asString());
                    } else if (kind.isNot()) {
                        // The operand is parsed as a boolean and flipped: "true" gives false, and
                        // DataTypesTranslation.toString then renders that value back as text.
                        bool t = DataTypesTranslation.toBoolean(right.asString()) ^ invert;
                        return elmevio.odl_xml.types.StringNullOrError.createString(DataTypesTranslation.toString(t));
                    } else if (kind.isStrLen()) {
                        // This is the character count of the string, as decimal text.
                        string result = java.lang.Integer.toString(com.ms.vjsharp.lang.StringImpl.length(right.asString()));
                        ocean.common.Err.errN(result);
                        return elmevio.odl_xml.types.StringNullOrError.createString(result);
                    } else if (kind.isToString()) {
                        // Values are already strings, so the conversion returns the operand as is.
                        return right;
                    } else if (kind.isRound()) {
                        // Rounding and the two numeric conversions are delegated and return the
                        // three-way result directly, so a parse failure surfaces as whatever those
                        // helpers return.
                        return XmlArithmeticComputer.computeRound(right.asString());
                    } else if (kind.isToDecimal()) {
                        return XmlArithmeticComputer.computeDecimal(right.asString());
                    } else if (kind.isToInteger()) {
                        return XmlArithmeticComputer.computeTruncate(right.asString());
                    } else if (kind.isDatePart()) {
                        // The date part comes back as an int and is wrapped as its decimal text
                        // through computeDatePart.
                        return elmevio.odl_xml.types.StringNullOrError.createString(this.computeDatePart(kind.asDatePart(), right.asString()));
                    } else if (kind.isIsNull()) {
                        // IS NULL on a present value is always false. On a null value it is true.
                        return elmevio.odl_xml.types.StringNullOrError.createString(DataTypesTranslation.toString(false));
                    } else if (kind.isExtractDate()) {
                        // Date and time extraction return plain strings, which are wrapped as
                        // string results.
                        return elmevio.odl_xml.types.StringNullOrError.createString(XmlDateOperationsComputer.computeExtractDate(right.asString()));
                    } else if (kind.isExtractTime()) {
                        return elmevio.odl_xml.types.StringNullOrError.createString(XmlDateOperationsComputer.computeExtractTime(right.asString()));
                    } else throw ocean.common.Err.errM(kind);
                } else if (right.isErr()) {
                    // An error operand wins for every kind, IS NULL included, so IS NULL on a
                    // failing operand yields the error, not "true" or "false".
                    return right;
                } else if (right.isNull()) {
                    // Every other unary operation turns a null operand into null. An error operand
                    // is passed through unchanged.
                    if (
                        kind.isNeg()
                        || kind.isNot()
                        || kind.isStrLen()
                        || kind.isToString()
                        || kind.isRound()
                        || kind.isToDecimal()
                        || kind.isToInteger()
                        || kind.isDatePart()
                        || kind.isExtractDate()
                        || kind.isExtractTime()
                    ) {
                        return elmevio.odl_xml.types.StringNullOrError.createNull();
                    } else if (kind.isIsNull()) {
                        // Null is the only operand state for which IS NULL gives "true".
                        return elmevio.odl_xml.types.StringNullOrError.createString(DataTypesTranslation.toString(true));
                    } else {
                        throw ocean.common.Err.errM(kind);
                    }
                } else {
                    throw ocean.common.Err.errM(right);
                }
            }
        }

        /// <summary>
        /// The int from XmlDateOperationsComputer is rendered as decimal text. Computing a month
        /// part, for instance, yields digits such as "7".
        /// </summary>
        string computeDatePart(elmevio.odl.intf.types.query.DatePart datePart, string value) {
            string result = java.lang.Integer.toString(XmlDateOperationsComputer.computeDatePart(datePart, value));
            ocean.common.Err.errN(result);
            return result;
        }

        elmevio.odl_xml.types.StringNullOrError computeBinaryValueExpr(elmevio.odl.intf.types.query.BinaryValueExpr binary, elmevio.odl_xml.types.XmlEnvStack stack) {
            {
                elmevio.odl.intf.types.query.BinaryExprKind kind = binary.getKind();
                // The left operand is always evaluated first. If it fails, its error is returned
                // before the right operand is ever evaluated.
                elmevio.odl_xml.types.StringNullOrError left = this.computeValueExpr(binary.getE1(), stack);
                if (
                    left.isString()
                    || left.isNull()
                ) {
                    // ok
                } else if (left.isErr()) {
                    return elmevio.odl_xml.types.StringNullOrError.createErr(left.asErr());
                } else {
                    throw ocean.common.Err.errM(left);
                }

                // After errors are excluded, the left value is narrowed to string-or-null for the
                // short-circuit check and for the final computation.
                elmevio.odl_xml.types.StringOrNull v1 = elmevio.odl_xml.engine.helpers.StringNullOrErrorHelper.convert(left);
                // This short-circuits AND and OR on the left value alone. A false left side of AND
                // returns "false", and a true left side of OR returns "true", without evaluating
                // the right side or its errors. A null left side never short-circuits.
                string lazy = this.tryComputeLazyOr_And(v1, kind);
                if (lazy != null) {
                    return elmevio.odl_xml.types.StringNullOrError.createString(lazy);
                } else {
                    // The right operand is evaluated only when no short-circuit applied, so its
                    // errors and costs appear only in that case.
                    elmevio.odl_xml.types.StringNullOrError right = this.computeValueExpr(binary.getE2(), stack);
                    if (
                         right.isString()
                         || right.isNull()
                    ) {
                        // ok
                    } else if (right.isErr()) {
                        return elmevio.odl_xml.types.StringNullOrError.createErr(right.asErr());
                    } else {
                        throw ocean.common.Err.errM(right);
                    }
                    // Both operands are now known to be a string or null. An error from either
                    // side has already returned.
                    elmevio.odl_xml.types.StringOrNull v2 = elmevio.odl_xml.engine.helpers.StringNullOrErrorHelper.convert(right);
                    {
                        // Types are computed only after both operands have evaluated without
                        // error. An untypable whole expression or left operand becomes a data-kind
                        // mismatch error. The left operand's type drives comparisons.
                        elmevio.odl.intf.types.datatypes.DataType type = XmlDataTypeComputer.tryComputeDataType(elmevio.odl.intf.types.query.ValueExpr.createBinaryExpr(binary), this.valueParams, this.er, this.args, stack, this.@params);
                        if (type == null) {
                            return elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo.createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo.createDataKindMismatch()));
                        } else {
                            elmevio.odl.intf.types.datatypes.DataType leftType = XmlDataTypeComputer.tryComputeDataType(binary.getE1(), this.valueParams, this.er, this.args, stack, this.@params);
                            if (leftType == null) {
                                return elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo.createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo.createDataKindMismatch()));
                            } else {
                                // The left operand's type goes along separately because
                                // comparisons decide how to compare by the left side, while
                                // arithmetic uses the overall type.
                                return this.computeBinary(v1, v2, binary.getKind(), type, leftType);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This returns the short-circuit result text, or null when the right side must still be
        /// evaluated. Every non-logical kind is listed explicitly so that an unknown kind throws.
        /// For example, AND with a left value "false" gives "false", while AND with "true" gives
        /// null and evaluation continues.
        /// </summary>
        string tryComputeLazyOr_And(elmevio.odl_xml.types.StringOrNull V1, elmevio.odl.intf.types.query.BinaryExprKind kind) {
            {
                string result = null;
                if (
                    kind.isAdd()
                    || kind.isSub()
                    || kind.isMul()
                    || kind.isDiv()
                    || kind.isNvl()
                    || kind.isCmp()
                    || kind.isStrPrefix()
                    || kind.isStrSuffix()
                    || kind.isStrPos()
                    || kind.isDateDiff()
                    || kind.isDateAdd()
                ) {
                    // no
                } else if (kind.isAnd()) {
                    if (V1.isString()) {
                        if (
                            !DataTypesTranslation.toBoolean(V1.asString())
                        ) {
                            result = DataTypesTranslation.toString(false);
                        }
                    } else if (V1.isNull()) {
                        // no
                    } else {
                        throw ocean.common.Err.errM(V1);
                    }
                } else if (kind.isOr()) {
                    if (V1.isString()) {
                        if (
                            DataTypesTranslation.toBoolean(V1.asString())
                        ) {
                            result = DataTypesTranslation.toString(true);
                        }
                    } else if (V1.isNull()) {
                        // no
                    } else {
                        throw ocean.common.Err.errM(V1);
                    }
                } else {
                    throw ocean.common.Err.errM(kind);
                }
                return result;
            }
        }

        elmevio.odl_xml.types.StringNullOrError computeBinary(elmevio.odl_xml.types.StringOrNull v1, elmevio.odl_xml.types.StringOrNull v2, elmevio.odl.intf.types.query.BinaryExprKind kind, elmevio.odl.intf.types.datatypes.DataType type, elmevio.odl.intf.types.datatypes.DataType leftType) {
            // tryConvert yields null for a null value, so a null check on these two strings
            // decides which path runs.
            string v1or = elmevio.odl_xml.engine.helpers.StringNullOrErrorHelper.tryConvert(v1);
            string v2or = elmevio.odl_xml.engine.helpers.StringNullOrErrorHelper.tryConvert(v2);
            if (v1or == null || v2or == null) {
                // At least one side is null here. The helper classifies the pair as first-present,
                // second-present or both-null for the null-handling rules.
                elmevio.odl_xml.types.StringNullOrError result = this.computeBinaryWhenOneArgIsNull(elmevio.odl_xml.engine.helpers.StringNullOrErrorHelper.convert(v1or, v2or), kind);
                return result;
            } else {
                // Both values are present, and this overload returns only a string or an error.
                // Null can therefore arise only from the null path above.
                elmevio.odl_xml.types.StringOrError result = this.computeBinary(v1or, v2or, kind, type, leftType);
                if (result.isString()) {
                    return elmevio.odl_xml.types.StringNullOrError.createString(result.asString());
                } else if (result.isErr()) {
                    return elmevio.odl_xml.types.StringNullOrError.createErr(result.asErr());
                } else {
                    throw ocean.common.Err.errM(result);
                }
            }
        }

        /// <summary>
        /// The result depends only on which operand is missing and on the operation kind. No
        /// operand text is parsed on this path.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeBinaryWhenOneArgIsNull(elmevio.odl_xml.types.FirstSecondOrBothNull r, elmevio.odl.intf.types.query.BinaryExprKind kind) {
            if (
                kind.isAdd()
                || kind.isSub()
                || kind.isMul()
                || kind.isAnd()
                || kind.isOr()
                || kind.isDiv()
                || kind.isDateDiff()
                || kind.isDateAdd()
            ) {
                // Any null operand makes arithmetic, AND, OR and date operations null. Because the
                // left side of AND/OR cannot short-circuit when it is null, null AND false gives
                // null, not false.
                return elmevio.odl_xml.types.StringNullOrError.createNull();
            } else if (kind.isNvl()) {
                // NVL returns whichever value is present, preferring the first. Two nulls stay
                // null.
                if (r.isString1()) {
                    return elmevio.odl_xml.types.StringNullOrError.createString(r.asString1());
                } else if (r.isString2()) {
                    return elmevio.odl_xml.types.StringNullOrError.createString(r.asString2());
                } else if (r.isBothNull()) {
                    return elmevio.odl_xml.types.StringNullOrError.createNull();
                } else {
                    throw ocean.common.Err.errM(r);
                }
            } else if (kind.isCmp()) {
                // A comparison with a null operand is null, not false, so callers that treat only
                // "true" as a match treat it as no match.
                return elmevio.odl_xml.types.StringNullOrError.createNull();
            } else if (
                kind.isStrPrefix()
                || kind.isStrSuffix()
                || kind.isStrPos()
            ) {
                // Per the helper's classification, a present first value with a null second value
                // gives a null-argument error. So does two nulls. A null first value with a
                // present second value gives null.
                if (r.isString1() || r.isBothNull()) {
                    return elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.NULL_ARGUMENT);
                } else if (r.isString2()) {
                    return elmevio.odl_xml.types.StringNullOrError.createNull();
                } else {
                    throw ocean.common.Err.errM(r);
                }
            } else {
                throw ocean.common.Err.errM(kind);
            }
        }

        /// <summary>
        /// Both operands are present strings. Arithmetic receives the overall expression type,
        /// comparison receives the left type, and the string and date operations parse V2
        /// themselves where they need a number.
        /// </summary>
        elmevio.odl_xml.types.StringOrError computeBinary(string V1, string V2, elmevio.odl.intf.types.query.BinaryExprKind kind, elmevio.odl.intf.types.datatypes.DataType type, elmevio.odl.intf.types.datatypes.DataType leftType) {
            if (kind.isAdd()) {
                return XmlArithmeticComputer.computeAdd(V1, V2, type);
            } else if (kind.isSub()) {
                return XmlArithmeticComputer.computeSub(V1, V2, type);
            } else if (kind.isMul()) {
                return XmlArithmeticComputer.computeMul(V1, V2, type);
            } else if (kind.isDiv()) {
                return XmlArithmeticComputer.computeDiv(V1, V2, type);
            } else if (kind.isAnd()) {
                // AND and OR reach this point only when the left side did not short-circuit and
                // both sides are present, for example "true" AND "false".
                return mkStr(XmlArithmeticComputer.computeAnd(V1, V2));
            } else if (kind.isOr()) {
                return mkStr(XmlArithmeticComputer.computeOr(V1, V2));
            } else if (kind.isNvl()) {
                // Both values are present here, so NVL returns the first.
                return mkStr(V1);
            } else if (kind.isCmp()) {
                return XmlArithmeticComputer.computeCmp(V1, V2, kind.asCmp(), leftType);
            } else if (kind.isStrPrefix()) {
                // This takes the first N characters: "abcdef" with 3 gives "abc".
                return mkStr(com.ms.vjsharp.lang.StringImpl.substring(V1, 0, this.getNum((int) DataTypesTranslation.toLong(V2), 0, com.ms.vjsharp.lang.StringImpl.length(V1))));
            } else if (kind.isStrSuffix()) {
                // This takes the last N characters: "abcdef" with 2 starts at 6-2 = 4 and gives
                // "ef". When N exceeds the length, the result is "".
                if (com.ms.vjsharp.lang.StringImpl.length(V1) - (int) DataTypesTranslation.toLong(V2) < 0) {
                    return mkStr("");
                } else {
                    return mkStr(com.ms.vjsharp.lang.StringImpl.substring(V1, com.ms.vjsharp.lang.StringImpl.length(V1) - (int) DataTypesTranslation.toLong(V2)));
                }
            } else if (kind.isStrPos()) {
                // This searches for the first value inside the second and gives a 1-based
                // position, or 0 when it is absent. With the first value "c" and the second "abc",
                // the result is 3.
                return mkStr(com.ms.vjsharp.lang.StringImpl.valueOf(com.ms.vjsharp.lang.StringImpl.indexOf(V2, V1) + 1));
            } else if (kind.isDateDiff()) {
                // The date difference is computed by XmlDateOperationsComputer for the requested
                // part, and its numeric result is rendered as text.
                return mkStr(com.ms.vjsharp.lang.StringImpl.valueOf(XmlDateOperationsComputer.computeDateDiff(kind.asDateDiff(), V1, V2)));
            } else if (kind.isDateAdd()) {
                // The first operand and the second operand are passed in order to addToDatePart
                // with the requested date part.
                return mkStr(XmlDateOperationsComputer.addToDatePart(kind.asDateAdd(), V1, V2));
            } else {
                throw ocean.common.Err.errM(kind);
            }
        }

        /// <summary>
        /// Wraps a plain string as the string case of the two-way result used by the binary
        /// computations.
        /// </summary>
        private elmevio.odl_xml.types.StringOrError mkStr(string @string) {
            return elmevio.odl_xml.types.StringOrError.createString(@string);
        }

        elmevio.odl_xml.types.StringNullOrError computeMultiExpr(elmevio.odl.intf.types.query.MultiValueExpr multi, elmevio.odl_xml.types.XmlEnvStack stack) {
            {
                elmevio.odl.intf.types.query.ValueExprs exprs = multi.getExprs();
                // val0 starts as null. Kinds that read no leading value keep it null, and their
                // handlers in the second phase ignore it.
                elmevio.odl_xml.types.StringOrNull val0 = elmevio.odl_xml.types.StringOrNull.createNull();
                elmevio.odl.intf.types.query.MultiExprKind kind = multi.getKind();
                // These kinds read their first expression as the main value. A failing first value
                // stops here before any other argument is evaluated.
                if (
                    kind.isSubstring()
                    || kind.isIfElse()
                    || kind.isInList()
                    || kind.isUserFunc()
                ) {
                    // These kinds require at least one expression, since index 0 is read
                    // unconditionally.
                    elmevio.odl_xml.types.StringNullOrError val0Or = this.computeValueExpr(exprs.get(0), stack);
                    if (val0Or.isString() || val0Or.isNull()) {
                        // ok
                    } else if (val0Or.isErr()) {
                        return elmevio.odl_xml.types.StringNullOrError.createErr(val0Or.asErr());
                    } else {
                        throw ocean.common.Err.errM(val0Or);
                    }
                    val0 = elmevio.odl_xml.engine.helpers.StringNullOrErrorHelper.convert(val0Or);
                } else if (
                    kind.isToday()
                    || kind.isCreateDate()
                    || kind.isCreateTime()
                    || kind.isStrCat()
                    || kind.isInfixStrCat()
                ) {
                    // no-op
                } else {
                    // An unknown kind throws before any argument is evaluated.
                    throw ocean.common.Err.errM(kind);
                }

                // The second phase receives the already evaluated leading value, so index 0 is
                // never evaluated twice.
                elmevio.odl_xml.types.StringNullOrError result = this.computeMultiExpr(val0, multi, stack, exprs);
                return result;
            }
        }

        /// <summary>
        /// The handlers here read further arguments from exprs by index and use val0 as the already
        /// computed first argument where they need one.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeMultiExpr(elmevio.odl_xml.types.StringOrNull val0, elmevio.odl.intf.types.query.MultiValueExpr multi, elmevio.odl_xml.types.XmlEnvStack stack, elmevio.odl.intf.types.query.ValueExprs exprs)
        {
            elmevio.odl.intf.types.query.MultiExprKind kind = multi.getKind();
            if (kind.isSubstring()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeSubstringExpr(val0, exprs, stack);
                return result;
            } else if (kind.isInList()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeInListExpr(val0, exprs, stack);
                return result;
            } else if (kind.isIfElse()) {
                elmevio.odl_xml.types.StringNullOrError result = this.computeIfElseExpr(val0, exprs, stack);
                return result;
            } else if (kind.isUserFunc()) {
                // User functions always evaluate to an error.
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.mkUserFunction());
                return result;
            } else if (kind.isToday()) {
                // Today reads the clock and ignores every argument expression.
                elmevio.odl_xml.types.StringNullOrError result = this.computeNewDate();
                return result;
            } else if (kind.isCreateDate() || kind.isCreateTime()) {
                // Date and time construction is not evaluated here. Reaching it throws.
                throw ocean.common.Err.err("this must be inlined in query retriever");
            } else if (kind.isStrCat() || kind.isInfixStrCat()) {
                // The function form and the infix form of concatenation behave identically and
                // share one implementation.
                elmevio.odl_xml.types.StringNullOrError result = this.computeStrCat(exprs, stack);
                return result;
            } else {
                throw ocean.common.Err.errM(kind);
            }
        }

        elmevio.odl_xml.types.StringNullOrError computeStrCat(elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl_xml.types.XmlEnvStack stack) {
            ocean.common.StringBuild builder = new ocean.common.StringBuild();
            // This records that at least one part was null. Parts are still appended as long as
            // they are strings, but the text is discarded if this flag or an error is set.
            bool nullable = false;
            // This holds the first error seen. Later errors are ignored so that the reported error
            // matches the leftmost failing part.
            elmevio.odl.intf.types.datatypes.DataErrorInfo errorOrNull = null;
            int i;
            // Every part is evaluated even after a null or an error. The first error wins over
            // everything, any null then makes the whole result null, and only an all-string list
            // is concatenated. For ("a", null, "b") the result is null. An empty list gives the
            // empty string.
            for (i = 0; i < exprs.size(); i++) {
                elmevio.odl_xml.types.StringNullOrError value = this.computeValueExpr(exprs.get(i), stack);
                if (value.isString()) {
                    builder.append(value.asString());
                } else if (value.isNull()) {
                    nullable = true;
                } else if (value.isErr()) {
                    // Only the first error is kept. With ("a", error1, error2) the result is
                    // error1.
                    if (this.isNull(errorOrNull)) {
                        errorOrNull = value.asErr();
                    }
                } else {
                    throw ocean.common.Err.errM(value);
                }
            }

            // Collecting all parts first and deciding afterwards is what lets an error in a later
            // part override an earlier null.
            elmevio.odl_xml.types.StringNullOrError result = this.computeStrCatResult(nullable, errorOrNull, builder);
            return result;
        }

        /// <summary>
        /// The precedence is error, then null, then string.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeStrCatResult(bool nullable, elmevio.odl.intf.types.datatypes.DataErrorInfo errorOrNull, ocean.common.StringBuild builder) {
            if (errorOrNull != null) {
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(errorOrNull);
                return result;
            } else if (nullable) {
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createNull();
                return result;
            }
            else {
                // With no error and no null, the text returned by builder.dispose is the result,
                // for example "ab" for ("a", "b").
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString(builder.dispose());
                return result;
            }
        }

        /// <summary>
        /// This is a plain reference-null test, used to decide whether an error has already been
        /// recorded.
        /// </summary>
        bool isNull(object objOrNull) {
            return objOrNull == null;
        }

        elmevio.odl_xml.types.StringNullOrError computeNewDate() {
            // All fields are read from this one Date object, so year through seconds describe the
            // same instant. Two evaluations of the same expression can still differ.
            java.util.Date today = new java.util.Date();
            // java.util.Date counts years from 1900 and months from 0, hence the +1900 and +1. The
            // result is local time as "yyyy-MM-dd HH:mm:ss.000", with milliseconds always written
            // as 000.
            elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString((this.pad(4, 1900 + today.getYear()) + "-" + this.pad(2, today.getMonth() + 1) + "-" + this.pad(2, today.getDate()) + " " + this.pad(2, today.getHours()) + ":" + this.pad(2, today.getMinutes()) + ":" + this.pad(2, today.getSeconds()) + ".000"));
            return result;
        }

        /// <summary>
        /// This left-pads with zeros to at least the given length and never truncates: pad(2, 7) is
        /// "07", and pad(2, 123) is "123".
        /// </summary>
        string pad(int length, int n) {
            // String concatenation renders n in decimal, for example 7 becomes "7".
            string result = "" + n;
            // Zeros are prepended one at a time until the minimum length is reached. A value
            // already that long or longer is left untouched.
            for (; com.ms.vjsharp.lang.StringImpl.length(result) < length; result = "0" + result) {
            }
            return result;
        }

        /// <summary>
        /// A null condition gives null without evaluating either branch. An error condition never
        /// reaches here, because the first phase returned it.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeIfElseExpr(elmevio.odl_xml.types.StringOrNull val0, elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl_xml.types.XmlEnvStack stack) {
            if (val0.isString()) {
                // The condition counts as true only if it compares equal to "true" as a boolean.
                // Otherwise the else branch runs. Only the chosen branch is evaluated. Index 1 is
                // the then branch and index 2 is the else branch.
                elmevio.odl_xml.types.BoolOrError cmp = XmlArithmeticComputer.computeCmpBoolean(val0.asString(), "true", elmevio.odl.intf.types.query.CmpExprKind.createEq(), elmevio.odl.intf.types.datatypes.DataType.createBoolean());
                if (cmp.isBool()) {
                    if (cmp.asBool()) {
                        elmevio.odl_xml.types.StringNullOrError result = this.computeValueExpr(exprs.get(1), stack);
                        return result;
                    } else {
                        elmevio.odl_xml.types.StringNullOrError result = this.computeValueExpr(exprs.get(2), stack);
                        return result;
                    }
                } else if (cmp.isErr()) {
                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(cmp.asErr());
                    return result;
                } else {
                    throw ocean.common.Err.errM(cmp);
                }
            } else if (val0.isNull()) {
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createNull();
                return result;
            } else {
                throw ocean.common.Err.errM(val0);
            }
        }

        /// <summary>
        /// Index 0 is the tested value and every later expression is a candidate. The first equal
        /// candidate returns "true", and the first comparison or evaluation error returns that
        /// error. Null candidates are skipped.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeInListExpr(elmevio.odl_xml.types.StringOrNull val0, elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl_xml.types.XmlEnvStack stack) {
            // The tested value's type is computed before its value is checked, so an untypable
            // tested value gives the mismatch error even when it is null.
            elmevio.odl.intf.types.datatypes.DataType leftType = XmlDataTypeComputer.tryComputeDataType(exprs.get(0), this.valueParams, this.er, this.args, stack, this.@params);

            if (leftType == null) {
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.DATA_KIND_MISMATCH);
                return result;
            } else if (val0.isString()) {
                string valStr = val0.asString();
                {
                    int i;
                    // Candidates start at index 1 and are tried in order, and the loop stops at
                    // the first match or the first error.
                    for (i = 1; i < exprs.size(); i++) {
                        elmevio.odl.intf.types.query.ValueExpr expr = exprs.get(i);
                        {
                            // A candidate that is a value parameter may stand for a list of
                            // values, so it is expanded and each element is compared, instead of
                            // evaluating it as one value.
                            string valueParam = this.tryAsValueParam(expr);
                            if (valueParam != null) {
                                // The parameter's values are looked up as a list and compared one
                                // by one with the same equality and left type used for ordinary
                                // candidates.
                                elmevio.odl_xml.types.BoolOrError cmp = this.computeInForValueParam(expr, valStr, leftType);
                                if (cmp.isBool()) {
                                    if (cmp.asBool()) {
                                        elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString("true");
                                        return result;
                                    }
                                } else if (cmp.isErr()) {
                                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(cmp.asErr());
                                    return result;
                                } else {
                                    throw ocean.common.Err.errM(cmp);
                                }
                            } else {
                                // An ordinary candidate is evaluated against the current stack,
                                // with no frame pushed.
                                elmevio.odl_xml.types.StringNullOrError cmpValidationfrom = this.computeValueExpr(expr, stack);
                                if (cmpValidationfrom.isString()) {
                                    // Equality uses the tested value's type, so the candidate text
                                    // is interpreted as that type. A candidate that cannot be read
                                    // as that type can yield an error.
                                    elmevio.odl_xml.types.BoolOrError cmp = XmlArithmeticComputer.computeCmpBoolean(valStr, cmpValidationfrom.asString(), elmevio.odl.intf.types.query.CmpExprKind.createEq(), leftType);
                                    if (cmp.isBool()) {
                                        if (cmp.asBool()) {
                                            elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString("true");
                                            return result;
                                        }
                                    } else if (cmp.isErr()) {
                                        elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(cmp.asErr());
                                        return result;
                                    } else {
                                        throw ocean.common.Err.errM(cmp);
                                    }
                                } else if (cmpValidationfrom.isNull()) {
                                    // no-op
                                } else if (cmpValidationfrom.isErr()) {
                                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(cmpValidationfrom.asErr());
                                    return result;
                                } else {
                                    throw ocean.common.Err.errM(cmpValidationfrom);
                                }
                            }
                        }
                    }
                }
            } else if (val0.isNull()) {
                // no-op
            } else {
                throw ocean.common.Err.errM(val0);
            }

            {
                // This point is reached when no candidate matched, when there were no candidates,
                // or when the tested value was null. A null tested value therefore gives "false",
                // not null.
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString("false");
                return result;
            }

        }

        /// <summary>
        /// This returns true on the first equal element, returns the first comparison error, and
        /// gives false when the parameter has no list or no element matches.
        /// </summary>
        elmevio.odl_xml.types.BoolOrError computeInForValueParam(elmevio.odl.intf.types.query.ValueExpr expr, string leftVal, elmevio.odl.intf.types.datatypes.DataType leftType) {
            {
                // The parameter name is derived again from the expression. Calling this with
                // anything other than a value parameter throws.
                string param = this.tryAsValueParam(expr);
                if (param == null) {
                    throw ocean.common.Err.err();
                } else {
                    // The helper returns the parameter's value list or null. A null list skips the
                    // loop and gives false.
                    elmevio.odl.intf.types.datatypes.DataValueArray values = elmevio.odl_xml.engine.helpers.XmlEnvRefHelper.tryFindValueArgValueList(param, this.args, this.valueParams);
                    if (values != null) {
                        int i;
                        for (i = 0; i < values.size(); i++) {
                            // Each element is raw parameter text and may need formatting before
                            // comparison.
                            string value = values.get(i);
                            // Raw parameter values are first formatted as datetime constants when
                            // the left side is a datetime, so both sides compare in the same
                            // textual form. A formatting failure returns its error at once.
                            if (this.isDateTime(leftType)) {
                                // Formatting uses the datetime type regardless of how the
                                // parameter is declared, because only the left side's type is
                                // known here.
                                elmevio.odl_xml.types.StringOrError result = DataTypesTranslation.formatConst(value, elmevio.odl.intf.types.datatypes.DataType.createDatetime());
                                if (result.isString()) {
                                    value = result.asString();
                                } else if (result.isErr()) {
                                    return elmevio.odl_xml.types.BoolOrError.createErr(result.asErr());
                                } else {
                                    throw ocean.common.Err.errM(result);
                                }
                            }
                            // The tested value is always the left operand, so the comparison is
                            // driven by leftType.
                            elmevio.odl_xml.types.BoolOrError cmp = XmlArithmeticComputer.computeCmpBoolean(leftVal, value, elmevio.odl.intf.types.query.CmpExprKind.createEq(), leftType);
                            if (cmp.isBool()) {
                                if (cmp.asBool()) {
                                    return cmp;
                                }
                            } else if (cmp.isErr()) {
                                return cmp;
                            } else {
                                throw ocean.common.Err.errM(cmp);
                            }
                        }
                    }
                    {
                        elmevio.odl_xml.types.BoolOrError result = elmevio.odl_xml.types.BoolOrError.createBool(false);
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// This lists every known kind explicitly, so that an unknown kind throws instead of
        /// silently counting as not a parameter.
        /// </summary>
        string tryAsValueParam(elmevio.odl.intf.types.query.ValueExpr expr) {
            // The parameter name is returned as the string asValueParam gives. Every non-parameter
            // kind returns null.
            if (
                expr.isConstVal()
                || expr.isParentheses()
                || expr.isUnary()
                || expr.isBinaryExpr()
                || expr.isMultiExpr()
                || expr.isAttribute()
                || expr.isValueRef()
                || expr.isAggregation()
                || expr.isCmpMany()
                || expr.isExists()
                || expr.isCount()
                || expr.isExprRef()
                || expr.isError()
                || expr.isSpecialSql()
                || expr.isForExpr()
                || expr.isAggregationWithRef()
                || expr.isCmpManyWithRef()
                || expr.isExistsWithRef()
                || expr.isCountWithRef()
                || expr.isHierarchyExpr()
            ) {
                return null;
            }
            else if (expr.isValueParam()) {
                return expr.asValueParam();
            }
            else {
                throw ocean.common.Err.errM(expr);
            }
        }

        /// <summary>
        /// This applies the same kind classification as tryAsValueParam but answers only yes or no.
        /// Only the value-parameter kind returns true.
        /// </summary>
        bool isValueParam(elmevio.odl.intf.types.query.ValueExpr expr) {
            if (expr.isConstVal()) {
            } else if (expr.isParentheses()) {
            } else if (expr.isValueParam()) {
                return true;
            } else if (expr.isUnary()) {
            } else if (expr.isBinaryExpr()) {
            } else if (expr.isMultiExpr()) {
            } else if (expr.isAttribute()) {
            } else if (expr.isValueRef()) {
            } else if (expr.isAggregation()) {
            } else if (expr.isCmpMany()) {
            } else if (expr.isExists()) {
            } else if (expr.isCount()) {
            } else if (expr.isExprRef()) {
            } else if (expr.isError()) {
            } else if (expr.isSpecialSql()) {
            } else if (expr.isForExpr()) {
            } else if (expr.isAggregationWithRef()) {
            } else if (expr.isCmpManyWithRef()) {
            } else if (expr.isExistsWithRef()) {
            } else if (expr.isCountWithRef()) {
            } else if (expr.isHierarchyExpr()) {
            } else {
                throw ocean.common.Err.errM(expr);
            }
            return false;
        }

        /// <summary>
        /// Only datetime gives true. Every other known type, including error, gives false, and an
        /// unknown type throws.
        /// </summary>
        bool isDateTime(elmevio.odl.intf.types.datatypes.DataType type) {
            if (type.isInteger()) {
            } else if (type.isBoolean()) {
            } else if (type.isDecimal()) {
            } else if (type.isString()) {
            } else if (type.isDatetime()) {
                return true;
            } else if (type.isError()) {
            } else throw ocean.common.Err.errM(type);
            return false;
        }

        /// <summary>
        /// The leading value is the source string, index 1 is the 1-based start and index 2 is the
        /// length.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeSubstringExpr(elmevio.odl_xml.types.StringOrNull val0, elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl_xml.types.XmlEnvStack stack)
        {
            {
                // Start and length are evaluated before the source string is checked, so a null or
                // failing start or length gives an error even when the source string is null.
                elmevio.odl_xml.types.StringNullOrError start = this.computeValueExpr(exprs.get(1), stack);

                int startVal;
                if (start.isString()) {
                    // The start text is parsed as a long and cast to int before it is clamped.
                    startVal = (int) DataTypesTranslation.toLong(start.asString());
                } else if (start.isNull()) {
                    // A null start or length is an error here, not a null result. Only a null
                    // source string gives null.
                    return elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.NULL_ARGUMENT);
                } else if (start.isErr()) {
                    return elmevio.odl_xml.types.StringNullOrError.createErr(start.asErr());
                } else {
                    throw ocean.common.Err.errM(start);
                }

                // The length is evaluated only after the start has succeeded, so an error in the
                // start hides any error in the length.
                elmevio.odl_xml.types.StringNullOrError len = this.computeValueExpr(exprs.get(2), stack);

                int lenVal;
                if (len.isString()) {
                    // Like the start, the length is parsed as a long and cast to int.
                    lenVal = (int) DataTypesTranslation.toLong(len.asString());
                } else if (len.isNull()) {
                    return elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.NULL_ARGUMENT);
                } else if (len.isErr()) {
                    return elmevio.odl_xml.types.StringNullOrError.createErr(len.asErr());
                } else {
                    throw ocean.common.Err.errM(start);
                }

                if (val0.isString()) {
                    string str = val0.asString();
                    // Start is 1-based, and the end is start plus length. Both are clamped to [1,
                    // length+1] before they become 0-based substring bounds. For "abcdef" with
                    // start 2 and length 3, the positions are 2 and 5, so the result is
                    // substring(1, 4) = "bcd". A start of 0 with length 3 gives the positions 1
                    // and 3, so the result is "ab". A start past the end gives "".
                    int startPos = this.getNum(startVal, 1, com.ms.vjsharp.lang.StringImpl.length(str) + 1);
                    // The end position is derived from start plus length and clamped the same way.
                    // A length running past the end stops at length+1: "abcdef" with start 5 and
                    // length 10 gives "ef".
                    int endPos = this.getNum(startVal + lenVal, 1, com.ms.vjsharp.lang.StringImpl.length(str) + 1);
                    // The 1-based clamped positions become 0-based bounds by subtracting 1 from
                    // each.
                    return elmevio.odl_xml.types.StringNullOrError.createString(com.ms.vjsharp.lang.StringImpl.substring(val0.asString(), startPos - 1, endPos - 1));
                } else if (val0.isNull()) {
                    return elmevio.odl_xml.types.StringNullOrError.createNull();
                } else {
                    throw ocean.common.Err.errM(val0);
                }
            }
        }

        /// <summary>
        /// This clamps a value into [min, max].
        /// </summary>
        int getNum(int value, int min, int max) {
            if (value < min) {
                return min;
            } else if (value > max) {
                return max;
            } else {
                return value;
            }
        }

        elmevio.odl_xml.types.StringNullOrError computeAttribute(elmevio.odl.intf.types.query.AttrValueExpr attrExpr, elmevio.odl_xml.types.XmlEnvStack stack)
        {
            elmevio.odl.intf.types.query.EnvRef envRef = attrExpr.getEnvRef();
            elmevio.odl_xml.types.XmlEnvElem elementInStack = this.resolveEnvRef(envRef, stack);
            // The attribute name is taken from the attribute reference's key. The lookup itself
            // happens on whatever node the link path reaches.
            string attrName = attrExpr.getAttrRef().getKey();
            elmevio.odl.intf.types.query.LinkPath linkPath = attrExpr.getLinkPath();
            elmevio.odl_xml.types.EnvElemType envValue = elementInStack.getValue();
            // This follows the same lookup and walk rules as computeIdentExpr, but reads the named
            // attribute instead of the ID.
            if (envValue.isEntity()) {
                string entityName = envValue.asEntity().getEntity();
                string entityKey = envValue.asEntity().getKey();
                // The same entity-key search as for identifiers. A key absent from the tree
                // becomes a no-data error for that entity name.
                elmevio.odl_xml.types.TreePosition treePosition = this.treeWalker.tryFindInTreeData(this.tree, entityName, entityKey);
                if (treePosition == null) {
                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.mkNoDataForEntity(entityName));
                    return result;
                } else {
                    elmevio.odl_xml.types.TreePositionNullOrError walkResult = this.treeWalker.walkPathSingleValue(this.er, treePosition, linkPath);
                    if (walkResult.isPos()) {
                        // The attribute value is read from the node reached by the walk. Whatever
                        // getAttributeValue yields, string, null or error, is returned as is.
                        elmevio.odl_xml.types.StringNullOrError result = TreeDataWalker.getAttributeValue(walkResult.asPos().getTree(), attrName);
                        return result;
                    } else if (walkResult.isNull()) {
                        elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createNull();
                        return result;
                    } else if (walkResult.isError()) {
                        elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(walkResult.asError());
                        return result;
                    } else {
                        throw ocean.common.Err.errM(walkResult);
                    }
                }
            } else if (envValue.isScalar()) {
                // A scalar binding has no attributes to read, so an attribute expression on it
                // throws instead of producing an error value.
                throw ocean.common.Err.err();
            } else {
                throw ocean.common.Err.errM(envValue);
            }
        }

        /// <summary>
        /// Records from the iteration are evaluated one by one, each with its record pushed onto
        /// the stack. Null values are skipped, and the first error is returned at once without
        /// aggregating. With no records or only nulls, an empty value list goes to the aggregate
        /// function.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeAggregation(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggr, elmevio.odl_xml.types.XmlEnvStack stack)
        {
            // An iteration error is returned before any per-record evaluation.
            elmevio.odl_xml.types.XmlForResultOrError iterRecordsOrError = this.iterComputer.computeForExprRecords(stack, iter);
            elmevio.odl_xml.types.XmlForResult iterRecordsOrNull;
            if (iterRecordsOrError.isOk()) {
                iterRecordsOrNull = iterRecordsOrError.asOk();
            } else if (iterRecordsOrError.isError()) {
                elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(iterRecordsOrError.asError());
                return result;
            } else {
                throw ocean.common.Err.errM(iterRecordsOrError);
            }
            elmevio.odl_xml.types.XmlEnvStackRecords iterRecords = iterRecordsOrNull.getRecords();
            // The values collection is extended through add, whose result is assigned back, so
            // only string values ever reach the aggregate function.
            elmevio.odl_xml.types.XmlValues values = elmevio.odl_xml.types.XmlValues.EMPTY;
            // This is reassigned for every record. After the loop it is replaced by the stack
            // built for type computation.
            elmevio.odl_xml.types.XmlEnvStack newStack = elmevio.odl_xml.types.XmlEnvStack.EMPTY;
            // Groups are present only for grouped iterations. Otherwise this is null and each
            // pushed frame carries no group.
            elmevio.odl_xml.types.XmlForResultGroup groups = iterRecordsOrNull.tryGetGroups();
            int i;
            for (i = 0; i < iterRecords.size(); i++) {
                elmevio.odl_xml.types.XmlEnvElems record = iterRecords.get(i);
                elmevio.odl_xml.types.XmlEnvGroup group = this.tryGetGroup(groups, record);
                // Each record is pushed onto the caller's stack, not onto the previous record's
                // stack, so frames never accumulate across records.
                newStack = this.pushStack(stack, record, group);
                elmevio.odl_xml.types.StringNullOrError value = this.computeValueExpr(expr, newStack);
                if (value.isString()) {
                    values = values.add(value.asString());
                } else if (value.isErr()) {
                    return value;
                } else if (value.isNull()) {
                    // no-op
                } else {
                    throw ocean.common.Err.errM(this);
                }
            }

            {
                // The value type comes from a stack built for type computation, not from any
                // per-record stack, so it is found even when there were no records. An untypable
                // iteration gives the no-data-for-iteration error.
                newStack = XmlDataTypeComputer.tryComputeForExprStack(stack, iter, this.valueParams, this.er, this.args, this.@params);
                if (newStack == null) {
                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.NO_DATA_FOR_ITER);
                    return result;
                } else {
                    // The type is computed against the stack built for type computation, so it
                    // exists even when there were no records.
                    elmevio.odl.intf.types.datatypes.DataType type = XmlDataTypeComputer.tryComputeDataType(expr, this.valueParams, this.er, this.args, newStack, this.@params);
                    if (type == null) {
                        elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo.createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo.createDataKindMismatch()));
                        return result;
                    } else {
                        // Sum, average, maximum and minimum receive the collected values and the
                        // type. Any other aggregate function throws.
                        if (aggr.isSum()) {
                            elmevio.odl_xml.types.StringNullOrError result = XmlArithmeticComputer.computeSum(values, type);
                            return result;
                        } else if (aggr.isAvg()) {
                            elmevio.odl_xml.types.StringNullOrError result = XmlArithmeticComputer.computeAvg(values, type);
                            return result;
                        } else if (aggr.isMax()) {
                            elmevio.odl_xml.types.StringNullOrError result = XmlArithmeticComputer.computeMax(values, type);
                            return result;
                        } else if (aggr.isMin()) {
                            elmevio.odl_xml.types.StringNullOrError result = XmlArithmeticComputer.computeMin(values, type);
                            return result;
                        } else {
                            throw ocean.common.Err.errM(aggr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Group information exists only for grouped iterations. Otherwise the pushed frame has no
        /// group.
        /// </summary>
        elmevio.odl_xml.types.XmlEnvGroup tryGetGroup(elmevio.odl_xml.types.XmlForResultGroup groupsOrNull, elmevio.odl_xml.types.XmlEnvElems record)
        {
            // With groups present, the record's group is looked up through
            // XmlIterExprComputer.tryGetGroup. That lookup may itself yield null.
            elmevio.odl_xml.types.XmlEnvGroup result = (groupsOrNull != null ? XmlIterExprComputer.tryGetGroup(groupsOrNull, record) : null);
            return result;
        }

        elmevio.odl_xml.types.XmlEnvStack pushStack(elmevio.odl_xml.types.XmlEnvStack stack, elmevio.odl_xml.types.XmlEnvElems items, elmevio.odl_xml.types.XmlEnvGroup groupOrNull)
        {
            // The new frame goes in at index 0, so the innermost iteration is always stack index 0
            // and outer frames shift up by one. Value references depend on this order.
            elmevio.odl_xml.types.XmlEnvStack result = stack.insert(0, elmevio.odl_xml.types.XmlEnvStackElem.create(items, groupOrNull));
            return result;
        }

        /// <summary>
        /// The left side is evaluated once against the outer stack. The right side is evaluated per
        /// record. Null right values are skipped, and a comparison error or right-side error stops
        /// with that error.
        /// </summary>
        elmevio.odl_xml.types.StringNullOrError computeCmpManyExpr(elmevio.odl.intf.types.query.ValueExpr left, elmevio.odl.intf.types.query.ValueExpr right, elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.CmpExprKind exprKind, elmevio.odl.intf.types.query.CmpManyKind manyKind, elmevio.odl_xml.types.XmlEnvStack stack) {
            {
                // The left value is computed once, before the iteration is expanded, and is reused
                // for every record.
                elmevio.odl_xml.types.StringNullOrError left1 = this.computeValueExpr(left, stack);

                if (left1.isString()) {
                    // The left expression's type decides how every comparison in the loop reads
                    // both sides.
                    elmevio.odl.intf.types.datatypes.DataType leftType = XmlDataTypeComputer.tryComputeDataType(left, this.valueParams, this.er, this.args, stack, this.@params);
                    if (leftType == null) {
                        elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo.createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo.createDataKindMismatch()));
                        return result;
                    } else {
                        // The iteration is expanded against the outer stack. Only the right
                        // expression sees the pushed record frames.
                        elmevio.odl_xml.types.XmlForResultOrError records = this.iterComputer.computeForExprRecords(stack, iter);
                        elmevio.odl_xml.types.XmlForResult recordsOrNull;
                        if (records.isOk()) {
                            recordsOrNull = records.asOk();
                        } else if (records.isError()) {
                            elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(records.asError());
                            return result;
                        } else {
                            throw ocean.common.Err.errM(records);
                        }
                        elmevio.odl_xml.types.XmlEnvStackRecords envelopes = recordsOrNull.getRecords();
                        elmevio.odl_xml.types.XmlForResultGroup groupsOrNull = recordsOrNull.tryGetGroups();
                        int i;
                        for (i = 0; i < envelopes.size(); i++) {
                            elmevio.odl_xml.types.XmlEnvElems record = envelopes.get(i);
                            elmevio.odl_xml.types.XmlEnvGroup group = this.tryGetGroup(groupsOrNull, record);
                            // Each record frame is pushed onto the outer stack, so the right
                            // expression refers to the current record through stack index 0.
                            elmevio.odl_xml.types.XmlEnvStack newStack = this.pushStack(stack, record, group);
                            elmevio.odl_xml.types.StringNullOrError right1 = this.computeValueExpr(right, newStack);
                            if (right1.isString()) {
                                // The left value is always the first comparison operand: for "5" >
                                // ALL records, each record's value appears on the right.
                                elmevio.odl_xml.types.BoolOrError cmp1 = XmlArithmeticComputer.computeCmpBoolean(left1.asString(), right1.asString(), exprKind, leftType);
                                if (cmp1.isBool()) {
                                    // ALL fails on the first false comparison and ANY succeeds on
                                    // the first true one, so the remaining records are not
                                    // evaluated.
                                    if (manyKind.isAll()) {
                                        if (!cmp1.asBool()) {
                                            elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString("false");
                                            return result;
                                        }
                                    } else if (manyKind.isAny()) {
                                        if (cmp1.asBool()) {
                                            elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString("true");
                                            return result;
                                        }
                                    } else {
                                        throw ocean.common.Err.errM(manyKind);
                                    }
                                } else if (cmp1.isErr()) {
                                    elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createErr(cmp1.asErr());
                                    return result;
                                } else {
                                    throw ocean.common.Err.errM(cmp1);
                                }
                            } else if (right1.isErr()) {
                                // The first right-side error stops the loop and is returned, even
                                // for ALL or ANY results that were already decided by earlier
                                // records.
                                return right1;
                            } else if (right1.isNull()) {
                                // no-op
                            } else {
                                throw ocean.common.Err.errM(right1);
                            }
                        }

                        // After the loop, which also covers no records at all, ALL gives "true"
                        // and ANY gives "false".
                        if (manyKind.isAll()) {
                            elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString("true");
                            return result;
                        } else if (manyKind.isAny()) {
                            elmevio.odl_xml.types.StringNullOrError result = elmevio.odl_xml.types.StringNullOrError.createString("false");
                            return result;
                        } else {
                            throw ocean.common.Err.errM(manyKind);
                        }
                    }
                } else if (left1.isErr()) {
                    // A failing left value is returned before the iteration is expanded.
                    return left1;
                } else if (left1.isNull()) {
                    // A null left value yields null for both ALL and ANY, and the iteration is
                    // never expanded.
                    return left1;
                } else {
                    throw ocean.common.Err.errM(left1);
                }
            }
        }

        /// <summary>
        /// Only inline iterations are accepted. A reference throws.
        /// </summary>
        static elmevio.odl.intf.types.query.ForExpr getForExpr(elmevio.odl.intf.types.query.ForExprVal val) {
            // The iteration must be given inline. A reference form throws, and any unknown form
            // throws with the value attached.
            if (val.isForExpr()) {
                return val.asForExpr();
            } else if (val.isRef()) {
                throw ocean.common.Err.err();
            } else {
                throw ocean.common.Err.errM(val);
            }
        }
    }
}
