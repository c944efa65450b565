/*
 * Serves a filter editor: lists of entity attributes and relations, expression parsing, type
 * checks, printing and remapping, parameter suggestions, sample field values, and readable labels
 * for filter fields. FilterMgr holds the data source, the document and logic models, two
 * expression helpers, the word dictionary and a crop flag. Callers take an EntityFunc or
 * EntityLabelFunc from it, and those objects hand every call back to FilterMgr's private methods.
 * Each private helper reads the current model value and casts it, the document model to
 * DocumentOption and the logic model to ExtLogic. Both models must hold those kinds of values
 * whenever a helper runs, or the cast throws.
 */
using System;
using com.ms.vjsharp.lang;

using elmevio.odl.intf.types.erschema;
namespace elmevio.ui.appLogic.filter
{
	public class FilterMgr : Object
	{
		
		/// <summary>
		/// Used only to fetch sample values for attribute fields in getFieldValues.
		/// </summary>
		private readonly elmevio.odl.intf.ODDLDataSource dataSource;
		/// <summary>
		/// Each read casts its value to DocumentOption. It is the source of the ODDL schema and
		/// index, the ER schema, the document's data limit and hierarchy support.
		/// </summary>
		private readonly ocean.models.Model documentM;
		/// <summary>
		/// Each read casts its value to ExtLogic. It is the source of the report schema (through
		/// its logic option), the user-facing names and the schema privileges.
		/// </summary>
		private readonly ocean.models.Model logicM;
		/// <summary>
		/// Handles parsing, type resolution, remapping, pretty printing and the current filter
		/// expression environment.
		/// </summary>
		private readonly elmevio.ui.appLogic.intf.ExprTextFunc exprFunc;
		/// <summary>
		/// Used only by tryDoGetErrorDescr to check expression text for errors.
		/// </summary>
		private readonly elmevio.ui.appLogic.intf.ExpressionFunc expressionFunc;
		/// <summary>
		/// Supplies the words that are joined into labels and error descriptions.
		/// </summary>
		private readonly elmevio.ui.lang.Dictionary dictionary;
		/// <summary>
		/// Not read here. It is passed unchanged to EntityUtils when attributes and relations are
		/// listed.
		/// </summary>
		private readonly bool cropToUFN;
		
		/// <summary>
		/// Only stores references. Nothing is read from the models until a method is called.
		/// </summary>
		public FilterMgr(elmevio.odl.intf.ODDLDataSource dataSource, ocean.models.Model documentM, ocean.models.Model logicM, elmevio.ui.appLogic.intf.ExprTextFunc func, elmevio.ui.appLogic.intf.ExpressionFunc expressionFunc, elmevio.ui.lang.Dictionary dictionary, bool cropToUFN): base()
		{
			this.dataSource = dataSource;
			this.documentM = documentM;
			this.logicM = logicM;
			exprFunc = func;
			this.dictionary = dictionary;
			this.expressionFunc = expressionFunc;
			this.cropToUFN = cropToUFN;
		}

        public virtual FilterMgr.EntityFunc getEntityFunc()
        {
            // Privileges and hierarchy support are read once here and fixed in the returned
            // object, so later changes to the models are not seen by it until a new one is
            // requested.
            PrivilegeGroup privileges = this.tryGetGroupPrivileges();
            bool hierarchySupport = this.getHierarchySupport();
            // A new object is built on each call, so each holder keeps its own snapshot of
            // privileges and hierarchy support.
            FilterMgr.EntityFunc EntityFunc = new FilterMgr.EntityFuncImpl(this, hierarchySupport, privileges);
            return EntityFunc;
        }

        public virtual FilterMgr.EntityLabelFunc getEntityLabelFunc()
        {
            // A new label object is made on each call. It captures nothing besides the owner, so
            // its labels always use the names currently in the logic model.
            FilterMgr.EntityLabelFunc EntityLabelFunc = new FilterMgr.EntityLabelFuncImpl(this);
            return EntityLabelFunc;
        }

        private ODDLSchema getODDLSchema()
        {
            // The document model is read again on every call, so the schema returned matches the
            // document loaded at that moment.
            elmevio.logic.intf.appliers.DocumentOption documentOption = (elmevio.logic.intf.appliers.DocumentOption) this.documentM.get();
            // The schema is reached through two getSchema calls: the ODDL value's schema object,
            // then the schema inside it.
            ODDLSchema oDDLValue = elmevio.ui.appLogic.helpers.ODDLHelper.getODDLValue(documentOption).getSchema().getSchema();
            return oDDLValue;
        }

        private ODDLIndex getODDLIndex()
        {
            elmevio.logic.intf.appliers.DocumentOption documentOption = (elmevio.logic.intf.appliers.DocumentOption) this.documentM.get();
            // This takes the same path as getODDLSchema but returns the index part of the ODDL
            // value.
            ODDLIndex index = elmevio.ui.appLogic.helpers.ODDLHelper.getODDLValue(documentOption).getIndex();
            return index;
        }

        private elmevio.reportschema.document.ReportSchema tryGetRS()
        {
            // The logic option comes from the logic model's ExtLogic value. Its kind decides
            // whether a report schema exists.
            elmevio.logic.intf.appliers.LogicOption logicOption = ((elmevio.logic.intf.appliers.ExtLogic) this.logicM.get()).getLogicOption();
            elmevio.reportschema.document.ReportSchema oReportSchema;
            // An empty logic option is a normal state and yields null; any other option that is
            // not a logic throws.
            if (logicOption.isNone())
            {
                oReportSchema = null;
            }
            else
            {
                if (!logicOption.isLogic())
                {
                    throw ocean.common.Err.errM(logicOption);
                }
                // The report schema is taken from the logic itself, so it reflects whatever logic
                // the model holds now.
                oReportSchema = logicOption.asLogic().getRs();
            }
            return oReportSchema;
        }

        private elmevio.ufn.intf.types.UFNames getUFNames()
        {
            // User-facing names are rebuilt from the logic model on each call, so labels follow
            // the latest names.
            elmevio.ufn.intf.types.UFNames enhancedUFNames = elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(((elmevio.logic.intf.appliers.ExtLogic) this.logicM.get()).getUfs());
            return enhancedUFNames;
        }

        private ERSchema getERSchema()
        {
            elmevio.logic.intf.appliers.DocumentOption documentOption = (elmevio.logic.intf.appliers.DocumentOption) this.documentM.get();
            // ODDLHelper derives the ER schema from the document option. EntityFuncImpl lists
            // attributes and relations from it.
            ERSchema eRSchema = elmevio.ui.appLogic.helpers.ODDLHelper.getERSchema(documentOption);
            return eRSchema;
        }

        private elmevio.odl.intf.types.query.ExtendedEnv getEnv()
        {
            // The current filter expression environment, if any, comes from exprFunc on every
            // call. Nothing is cached.
            elmevio.odl.intf.types.query.ExtendedEnv extendedEnv = this.exprFunc.tryGetCurrentFilterlExprEnv();
            // A filter expression being edited has its own environment; without one, an empty
            // environment is built that still carries the report schema's value parameters, so
            // parameter references can parse and type-check.
            elmevio.odl.intf.types.query.ExtendedEnv extendedEnv2 = extendedEnv != null ? extendedEnv : elmevio.odl.intf.types.query.ExtendedEnv.create(elmevio.odl.ODLFactory.createEnvHelpers().mkEmptyEnv(elmevio.odl.intf.types.query.RSQueryParams.EMPTY, this.getRSQueryValueParams()), elmevio.odl.intf.types.query.ExprDict.EMPTY);
            return extendedEnv2;
        }

        private elmevio.odl.intf.types.query.RSQueryValueParams getRSQueryValueParams()
        {
            // The report schema is looked up fresh, so parameters added to the logic show up on
            // the next call.
            elmevio.reportschema.document.ReportSchema reportSchema = this.tryGetRS();
            // Without a report schema the empty parameter set is used, so parameter lookups never
            // fail on a missing schema.
            elmevio.odl.intf.types.query.RSQueryValueParams rSQueryValueParams = reportSchema != null ? reportSchema.getValueParams() : elmevio.odl.intf.types.query.RSQueryValueParams.EMPTY;
            return rSQueryValueParams;
        }

        /// <summary>
        /// Picks the data type used to find matching parameters. For example, a month argument is
        /// treated as integer, so only integer-compatible single-valued parameters are offered.
        /// </summary>
        private elmevio.ui.appLogic.filter.types.ParamArgs doGetParamsForArg(elmevio.ui.appLogic.filter.types.ArgType type)
        {
            elmevio.ui.appLogic.filter.types.ParamArgs oParamArgs;
            if (type.isDataType())
            {
                // Data-type arguments are matched with their own type and no conversion.
                oParamArgs = this.getParamsForArg(type.asDataType());
            }
            else
            {
                // Month and year arguments are matched as integers; any other non-data-type kind
                // is rejected by throwing.
                if (!type.isMonth() && !type.isYear())
                {
                    throw ocean.common.Err.errM(type);
                }
                oParamArgs = this.getParamsForArg(elmevio.odl.intf.types.datatypes.DataType.createInteger());
            }
            return oParamArgs;
        }

        private elmevio.ui.appLogic.filter.types.ParamArgs getParamsForArg(elmevio.odl.intf.types.datatypes.DataType type)
        {
            // ParamArgs.add's result is assigned back, so the set grows from EMPTY one key at a
            // time. With no parameters, EMPTY is returned.
            elmevio.ui.appLogic.filter.types.ParamArgs paramArgs = elmevio.ui.appLogic.filter.types.ParamArgs.EMPTY;
            elmevio.odl.intf.types.query.RSQueryValueParams rSQueryValueParams = this.getRSQueryValueParams();

            // Keys are added in the order getAll yields them. For example, with an integer
            // parameter p1, an integer-list parameter p2 and a string parameter p3, asking for
            // integer yields only p1.
            foreach (elmevio.odl.intf.types.query.RSQueryValueParams.Entry entry in rSQueryValueParams.getAll())
            {
                // Entries are checked to be non-null before their value is read.
                ocean.common.Err.errN(entry);
                // List-valued parameters are skipped; only single-valued parameters whose simple
                // type matches the requested type are offered.
                if (!entry.value.getList() && elmevio.odl.ODLFactory.createTypeEval().isMatchingType(entry.value.getSimpleType(), type))
                {
                    paramArgs = paramArgs.add(entry.key);
                }
            }
            elmevio.ui.appLogic.filter.types.ParamArgs result = paramArgs;
            return result;
        }

        /// <summary>
        /// The public entry point that EntityFuncImpl.getFieldValues calls. It dispatches on the
        /// field kind.
        /// </summary>
        public virtual elmevio.odl.intf.types.datatypes.DataValueArray doGetFieldValues(elmevio.logic.intf.types.BasicFilterField arg)
        {
            elmevio.odl.intf.types.datatypes.DataValueArray result;
            // Only plain value references can have sample values; aggregations, counts and
            // existence checks get an empty array, and any other field kind throws.
            if (arg.isRefExpr())
            {
                // A reference field may still yield an empty array if it points to a named
                // expression or a user expression.
                result = this.getFieldValues(arg.asRefExpr());
            }
            else if (arg.isAggregation() || arg.isCount() || arg.isExist())
            {
                result = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY;
            }
            else
            {
                throw ocean.common.Err.errM(arg);
            }
            return result;
        }

        private elmevio.odl.intf.types.datatypes.DataValueArray getFieldValues(elmevio.logic.intf.types.ValueRefExpr refExpr)
        {
            elmevio.odl.intf.types.datatypes.DataValueArray result;
            // A reference to a named expression yields no sample values; only attribute references
            // are looked up in the data source.
            if (refExpr.isRefExpr())
            {
                result = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY;
            }
            else
            {
                // Here the value must be an attribute reference; any other reference kind throws.
                if (!refExpr.isAttrRefExpr())
                {
                    throw ocean.common.Err.errM(refExpr);
                }
                elmevio.logic.intf.types.AttrRefExpr attrRefExpr = refExpr.asAttrRefExpr();
                elmevio.logic.intf.types.AttrExpr attrExpr = attrRefExpr.getAttrExpr();
                // Only plain attribute value expressions map to a stored attribute whose values
                // can be fetched.
                if (!attrExpr.isAttrValueExpr())
                {
                    // User-defined expressions have no stored column to sample, so they return an
                    // empty array instead of throwing.
                    if (attrExpr.isUserExpr())
                    {
                        result = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY;
                        return result;
                    }
                    // An attribute expression that is neither a value nor a user expression
                    // throws.
                    throw ocean.common.Err.errM(attrExpr);
                }
                // tryGetDocument is read each time, so the data limit follows the document
                // currently loaded.
                elmevio.logic.intf.appliers.Document oDocument = ((elmevio.logic.intf.appliers.DocumentOption) this.documentM.get()).tryGetDocument();
                // The data limit stays null when no document is loaded, and the value lookup is
                // then made without a limit.
                elmevio.odl.intf.types.query.DataLimit dataLimit = null;
                if (oDocument != null)
                {
                    dataLimit = oDocument.tryGetDataLimit();
                }
                // Values come from the data source for the reference's entity and attribute,
                // checked against the current ODDL schema and limited by the document's data limit
                // when one exists.
                result = elmevio.ui.appLogic.helpers.FieldValueRetriver.getValuesForField(this.dataSource, attrRefExpr.getEntity(), attrExpr.asAttrValueExpr().getAttrRef(), this.getODDLSchema(), dataLimit);
            }
            return result;
        }

        private elmevio.odl.intf.types.query.ValueExpr tryDoParse(string txt)
        {
            // Parsing uses the current user-facing names and the getEnv environment, the same pair
            // that doTryPrint uses.
            elmevio.ufn.intf.types.UFNames oUFNames = this.getUFNames();
            elmevio.odl.intf.types.query.ValueExpr oValueExpr = this.exprFunc.tryParseValueExpr(txt, this.getEnv(), oUFNames);
            return oValueExpr;
        }

        private bool doIsCorrectType(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.ui.appLogic.filter.types.ArgType type)
        {
            // The environment is built once and passed to the two-argument tryResolveType, so
            // resolution and the later match see the same environment.
            elmevio.odl.intf.types.query.ExtendedEnv oEnv = this.getEnv();
            elmevio.odl.intf.types.datatypes.DataType tryResolveType = this.tryResolveType(expr, oEnv);
            bool result;
            // An expression whose type cannot be resolved is treated as not matching rather than
            // raising an error.
            if (tryResolveType == null)
            {
                result = false;
            }
            else
            {
                // The type the argument expects is passed first and the resolved type second. For
                // example, a year argument expects integer, so an expression that resolves to an
                // integer matches.
                result = elmevio.odl.ODLFactory.createTypeEval().isMatchingType(this.toDataType(type), tryResolveType);
            }
            return result;
        }

        private elmevio.odl.intf.types.datatypes.DataType tryResolveType(elmevio.odl.intf.types.query.ValueExpr expr)
        {
            // This overload builds its own environment through getEnv.
            // EntityFuncImpl.tryResolveType uses it.
            elmevio.odl.intf.types.datatypes.DataType oDataType = this.exprFunc.tryGetDataType(expr, this.getEnv());
            return oDataType;
        }

        private elmevio.odl.intf.types.query.ValueExpr doRemapExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path)
        {
            // Remapping is done in the getFilterEnv environment, not the getEnv one used for
            // parsing and typing.
            elmevio.odl.intf.types.query.ValueExpr oValueExpr = this.exprFunc.tryRemapExpr(expr, entityRef, envRef, path, this.getFilterEnv());
            // If the remap cannot be done, the original expression is returned unchanged, so
            // callers always get a non-null expression back when given one.
            elmevio.odl.intf.types.query.ValueExpr result = oValueExpr != null ? oValueExpr : expr;
            return result;
        }

        private elmevio.odl.intf.types.datatypes.DataType tryResolveType(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env)
        {
            // This overload lets a caller that already holds an environment reuse it instead of
            // building a second one.
            elmevio.odl.intf.types.datatypes.DataType oDataType = this.exprFunc.tryGetDataType(expr, env);
            return oDataType;
        }

        /// <summary>
        /// Uses the same mapping as doGetParamsForArg: data types pass through unchanged, month and
        /// year become integer, and any other kind throws.
        /// </summary>
        private elmevio.odl.intf.types.datatypes.DataType toDataType(elmevio.ui.appLogic.filter.types.ArgType type)
        {
            elmevio.odl.intf.types.datatypes.DataType result;
            if (type.isDataType())
            {
                result = type.asDataType();
            }
            else
            {
                if (!type.isMonth() && !type.isYear())
                {
                    throw ocean.common.Err.errM(type);
                }
                result = elmevio.odl.intf.types.datatypes.DataType.createInteger();
            }
            return result;
        }

        private string tryDoGetErrorDescr(string txt)
        {
            // The text is checked with expressionFunc, not exprFunc. ExprErrorHelper turns the
            // check result into a description using the dictionary's words.
            string text = elmevio.ui.appLogic.helpers.ExprErrorHelper.tryGetErrorDescr(this.expressionFunc.checkExprCorrect(txt), this.dictionary);
            return text;
        }

        private string doTryPrint(elmevio.odl.intf.types.query.ValueExpr arg)
        {
            // Printing uses the current user-facing names and the getEnv environment, so parameter
            // references print as the editor parses them.
            string value = this.exprFunc.tryPrettyPrintValueExpr(arg, this.getUFNames(), this.getEnv());
            // A failed pretty print yields an empty string, never null.
            string result = (value != null ? value : "");
            return result;
        }

        private string doGetLabelForAttr(elmevio.odl.intf.types.query.AttrValueExpr v, EntityRef type)
        {
            elmevio.ufn.intf.types.UFNames oUFNames = this.getUFNames();
            // The label is the attribute's user-facing name as seen from the given entity.
            string attrUFName = elmevio.ufn.UFNFactory.create().getAttrUFName(oUFNames, type, v.getAttrRef());
            return attrUFName;
        }

        private string doGetLabelForUserExpr(elmevio.ufn.intf.types.ExprWithName ewn, EntityRef type)
        {
            elmevio.ufn.intf.types.UFNames oUFNames = this.getUFNames();
            // A user expression is labelled by looking up its name as if it were an attribute of
            // the entity.
            string attrUFName = elmevio.ufn.UFNFactory.create().getAttrUFName(oUFNames, type, AttrRef.create(ewn.getName()));
            return attrUFName;
        }

        private string doGetLinkUFName(elmevio.ui.appLogic.erschema.types.ToEntityRel ent)
        {
            // The link's relation and direction pick the name. Unlike getLabel for link paths, no
            // arrow prefix is added.
            elmevio.odl.intf.types.query.RelLink oRelLink = ent.getLink();
            string linkUFName = elmevio.ufn.UFNFactory.create().getLinkUFName(this.getUFNames(), oRelLink.getRelRef(), oRelLink.getForward());
            return linkUFName;
        }

        private string doGetFilterName(elmevio.logic.intf.types.BasicFilterField arg)
        {
            string result;
            // Reference fields get the full label with its origin suffix through getRefFilterName.
            // Aggregations get their label through getLabelForAggreg.
            if (arg.isRefExpr())
            {
                result = this.getRefFilterName(arg.asRefExpr());
            }
            else
            {
                if (arg.isAggregation())
                {
                    result = this.getLabelForAggreg(arg.asAggregation());
                }
                else
                {
                    if (arg.isCount())
                    {
                        // Count label shape is "<number of records> <in> <for expression>".
                        result = (string) this.dictionary.getNumberOfRecord().get() + " " + (string) this.dictionary.getIn().get() + " " + this.getLabelForForExpr(arg.asCount());
                    }
                    else
                    {
                        if (!arg.isExist())
                        {
                            throw ocean.common.Err.errM(arg);
                        }
                        // Existence label shape is "<exist record> <in> <for expression>"; any
                        // field kind other than reference, aggregation, count or existence throws.
                        result = (string) this.dictionary.getExistRecord().get() + " " + (string) this.dictionary.getIn().get() + " " + this.getLabelForForExpr(arg.asExist());
                    }
                }
            }
            return result;
        }

        private string getRefFilterName(elmevio.logic.intf.types.ValueRefExpr expr)
        {
            string result;
            if (expr.isRefExpr())
            {
                // A reference to a named expression is labelled by its id alone.
                result = expr.asRefExpr().getId();
            }
            else
            {
                if (!expr.isAttrRefExpr())
                {
                    throw ocean.common.Err.errM(expr);
                }
                elmevio.logic.intf.types.AttrRefExpr attrRefExpr = expr.asAttrRefExpr();
                // An id set on the reference takes precedence over any generated label.
                string oString = attrRefExpr.tryGetId();
                if (oString != null)
                {
                    result = oString;
                }
                else
                {
                    elmevio.logic.intf.types.AttrExpr attrExpr = attrRefExpr.getAttrExpr();
                    if (attrExpr.isAttrValueExpr())
                    {
                        elmevio.odl.intf.types.query.AttrValueExpr attrValueExpr = attrExpr.asAttrValueExpr();
                        // Label shape is "<attribute name> <from> [<env ref label><link path
                        // label>]", for example an attribute reached two levels up through one
                        // forward link prints as "Name from [../../->Orders]".
                        result = this.doGetLabelForAttr(attrValueExpr, attrRefExpr.getEntity()) + " " + (string) this.dictionary.getFrom().get() + " [" + this.getLabel(attrValueExpr.getEnvRef()) + this.getLabel(attrValueExpr.getLinkPath()) + "]";
                    }
                    else
                    {
                        if (!attrExpr.isUserExpr())
                        {
                            throw ocean.common.Err.errM(attrExpr);
                        }
                        // A user expression gets no origin suffix, only its looked-up name.
                        result = this.doGetLabelForUserExpr(attrExpr.asUserExpr(), attrRefExpr.getEntity());
                    }
                }
            }
            return result;
        }

        private string getLabel(elmevio.odl.intf.types.query.EnvRef envRef)
        {
            elmevio.odl.intf.types.query.EnvRefKind oRef = envRef.getRef();
            string result;
            // A parameter reference is labelled by the parameter name as it stands, with no slash
            // after it.
            if (oRef.isParam())
            {
                // An environment reference whose kind is neither parameter nor local throws.
                result = oRef.asParam();
            }
            else
            {
                if (!oRef.isLocal())
                {
                    throw ocean.common.Err.errM(oRef);
                }
                elmevio.odl.intf.types.query.LocalEnvRef localEnvRef = oRef.asLocal();
                // Builds a relative path label: one "../" per stack level (or "./" at depth zero),
                // then the item index and a slash unless the item index is 0. Example: stack index
                // 2, item index 3 gives "../../3/"; stack index 0, item index 0 gives "./".
                result = FilterMgr.printEnvRefPrefix(localEnvRef.getStackIx()) + ((localEnvRef.getItemIx() != 0) ? (this.printInt(localEnvRef.getItemIx()) + "/") : "");
            }
            return result;
        }

        /// <summary>
        /// Returns "./" for a depth of zero or below, otherwise "../" repeated depth times, so
        /// depth 3 gives "../../../".
        /// </summary>
        private static string printEnvRefPrefix(int depth)
        {
            string result = "";
            for (int i = 0; i < depth; i++)
            {
                // The loop runs depth times. A depth of zero or below skips it and falls through
                // to "./".
                result = String.Concat(result, "../");
            }
            if (result.Length == 0)
            {
                result = "./";
            }
            return result;
        }

        /// <summary>
        /// Converts by string concatenation, so 3 gives "3" and -1 gives "-1".
        /// </summary>
        private string printInt(int ix)
        {
            string result = "" + ix;
            return result;
        }

        private string getLabel(elmevio.odl.intf.types.query.LinkPath linkPath)
        {
            // Names are fetched once for the whole path, not once per link.
            elmevio.ufn.intf.types.UFNames uFNames = this.getUFNames();
            string text = "";
            int i = 0;
            int num = linkPath.size();
            while (i < num)
            {
                // Links are read in path order. For example, a forward link named A followed by a
                // backward link named B gives "->A<-B".
                elmevio.odl.intf.types.query.RelLink relLink = linkPath.get(i);
                // Each link is prefixed by its direction, "->" for forward and "<-" for backward,
                // then its user-facing name; an empty path yields an empty string.
                string value = !relLink.getForward() ? "<-" : "->";
                text = String.Concat(text, value);
                text = String.Concat(text, elmevio.ufn.UFNFactory.create().getLinkUFName(uFNames, relLink.getRelRef(), relLink.getForward()));
                i++;
            }
            string result = text;
            return result;
        }

        private string getLabelForForExpr(elmevio.logic.intf.types.ForExprFilterExpr expr)
        {
            string result;
            if (expr.isForEntity())
            {
                elmevio.odl.intf.types.query.ForEntity forEntity = expr.asForEntity();
                // The entity form is wrapped in a ForExpr before printing. The environment is
                // passed before the names here, the reverse of tryPrettyPrintValueExpr's order.
                string value = this.exprFunc.tryPrettyPrintForExpr(elmevio.odl.intf.types.query.ForExpr.createForEntity(forEntity), this.getEnv(), this.getUFNames());
                // A for-expression that cannot be printed shows "???" so the label is still
                // complete.
                result = ((value != null) ? value : "???");
            }
            else
            {
                if (!expr.isExprId())
                {
                    throw ocean.common.Err.errM(expr);
                }
                // An id form is labelled by the id itself. Any other form throws.
                result = expr.asExprId();
            }
            return result;
        }

        /// <summary>
        /// Public so code outside this class can label an aggregation directly. doGetFilterName
        /// also uses it. For example, sum over a value labelled Amount for an entity printed as
        /// Orders reads "&lt;sum&gt; Amount &lt;from&gt; Orders &lt;is&gt;".
        /// </summary>
        public virtual string getLabelForAggreg(elmevio.logic.intf.types.AggregationFilterExp exp)
        {
            elmevio.odl.intf.types.query.AggrFunction oFun = exp.getFun();
            string value;
            if (oFun.isSum())
            {
                value = (string) this.dictionary.getSumFilterLabel().get();
            }
            else if (oFun.isAvg())
            {
                value = (string) this.dictionary.getAvgFilterLabel().get();
            }
            else if (oFun.isMax())
            {
                value = (string) this.dictionary.getMaxFilterLabel().get();
            }
            else if (oFun.isMin())
            {
                value = (string) this.dictionary.getMinFilterLabel().get();
            }
            else
            {
                throw ocean.common.Err.errM(oFun);
            }
            // The aggregation argument supplies the value being aggregated and the for-expression
            // it ranges over.
            elmevio.logic.intf.types.AggregationFilterArg arg = exp.getAttr();
            // Aggregation label shape is "<function> <value label> <from> <for expression> <is>";
            // only sum, avg, max and min are accepted and anything else throws.
            string text = value + " " + this.getLabel(arg.getExpr()) + " " + (string) this.dictionary.getFrom().get() + " " + this.getLabelForForExpr(arg.getForEntity()) + " " + (string) this.dictionary.getIs().get();
            return text;
        }

        /// <summary>
        /// Same as getRefFilterName except that attribute labels omit the "from [...]" origin
        /// suffix; an explicit id always wins over a generated label.
        /// </summary>
        private string getLabel(elmevio.logic.intf.types.ValueRefExpr expr)
        {
            string result;
            if (expr.isRefExpr())
            {
                result = expr.asRefExpr().getId();
            }
            else
            {
                if (!expr.isAttrRefExpr())
                {
                    throw ocean.common.Err.errM(expr);
                }
                elmevio.logic.intf.types.AttrRefExpr attrRefExpr = expr.asAttrRefExpr();
                string oString = attrRefExpr.tryGetId();
                if (oString != null)
                {
                    result = oString;
                }
                else
                {
                    elmevio.logic.intf.types.AttrExpr attrExpr = attrRefExpr.getAttrExpr();
                    if (attrExpr.isAttrValueExpr())
                    {
                        // The attribute label here has no origin suffix, unlike the one built in
                        // getRefFilterName.
                        result = this.doGetLabelForAttr(attrExpr.asAttrValueExpr(), attrRefExpr.getEntity());
                    }
                    else
                    {
                        if (!attrExpr.isUserExpr())
                        {
                            throw ocean.common.Err.errM(attrExpr);
                        }
                        result = this.doGetLabelForUserExpr(attrExpr.asUserExpr(), attrRefExpr.getEntity());
                    }
                }
            }
            return result;
        }

        private PrivilegeGroup tryGetGroupPrivileges()
        {
            // Privileges come from the logic's user-facing name set. The factory then picks the
            // group that applies.
            SchemaPrivileges oSchemaPrivileges = ((elmevio.logic.intf.appliers.ExtLogic) this.logicM.get()).getUfs().tryGetPrivileges();
            // Whatever tryGetGroup returns is stored in EntityFuncImpl unchanged and passed to
            // EntityUtils.
            PrivilegeGroup privilegeGroups = elmevio.ufn.UFNFactory.create().tryGetGroup(oSchemaPrivileges);
            return privilegeGroups;
        }

        private bool getHierarchySupport()
        {
            elmevio.logic.intf.appliers.DocumentOption documentOption = (elmevio.logic.intf.appliers.DocumentOption) this.documentM.get();
            // Hierarchy support is read from the server state of the document's store.
            bool hierarchySupport = documentOption.getStore().getServerState().getHierarchySupport();
            return hierarchySupport;
        }

        /// <summary>
        /// Public, and the environment used by doRemapExpr. The current filter environment wins
        /// when one exists.
        /// </summary>
        public virtual elmevio.odl.intf.types.query.ExtendedEnv getFilterEnv()
        {
            elmevio.odl.intf.types.query.ExtendedEnv eEnv = this.exprFunc.tryGetCurrentFilterlExprEnv();
            // Unlike getEnv, this fallback carries no value parameters at all, so a remap done
            // with no current filter environment sees an empty parameter set.
            elmevio.odl.intf.types.query.ExtendedEnv result = eEnv != null ? eEnv : elmevio.odl.intf.types.query.ExtendedEnv.create(elmevio.odl.intf.types.query.QueryEnv.create(elmevio.odl.intf.types.query.EnvStack.EMPTY, elmevio.odl.intf.types.query.RSQueryParams.EMPTY, elmevio.odl.intf.types.query.RSQueryValueParams.EMPTY), elmevio.odl.intf.types.query.ExprDict.EMPTY);
            return result;
        }
		
		/// <summary>
		/// Returns a shallow copy, so the copy shares the data source, models, helpers and
		/// dictionary with the original.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
            // The clone call runs first so the runtime's clone rules apply before the shallow copy
            // is made.
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
		}
		
		public override System.String ToString()
		{
            // The text form comes from ObjectImpl.jloToString and not from the base ToString.
            System.String result = ObjectImpl.jloToString(this);
            return result;
		}
		
        /// <summary>
        /// Editor-facing operations bound to one FilterMgr; schema, names and index are re-read
        /// from the models on every call, while privileges and hierarchy support stay as captured
        /// at construction.
        /// </summary>
        public class EntityFuncImpl : FilterMgr.EntityFunc
        {
            /// <summary>
            /// The FilterMgr every call is handed to. Schema, names and index are read through it
            /// at call time.
            /// </summary>
            private FilterMgr owner;
            /// <summary>
            /// Captured once when getEntityFunc runs and used for every attribute and relation
            /// listing this object makes.
            /// </summary>
            public readonly PrivilegeGroup privileges;
            /// <summary>
            /// Captured once from the document's server state and passed to every EntityUtils call.
            /// </summary>
            public readonly bool hierarchySupport;

            public virtual elmevio.ui.appLogic.erschema.types.EntityAttrOrExprArray getAllAttrs(EntityRef entity)
            {
                // Combines the snapshot privileges and hierarchy flag with the current ER schema,
                // names, index and the owner's crop flag.
                elmevio.ui.appLogic.erschema.types.EntityAttrOrExprArray attrOrExprArray = elmevio.ui.appLogic.ufscomp.EntityUtils.getAttrOrExprArray(entity, owner.getERSchema(), owner.getUFNames(), owner.getODDLIndex(), hierarchySupport, privileges, owner.cropToUFN);
                return attrOrExprArray;
            }

            public virtual elmevio.ui.appLogic.erschema.types.EntityRelArray getAllRelFromEntity(EntityRef entity)
            {
                // Uses the same inputs as getAllAttrs, but EntityUtils builds the relations
                // leaving the entity instead of its attributes.
                elmevio.ui.appLogic.erschema.types.EntityRelArray entityRelArray = elmevio.ui.appLogic.ufscomp.EntityUtils.getEntityRelArray(entity, owner.getERSchema(), owner.getUFNames(), owner.getODDLIndex(), hierarchySupport, privileges, owner.cropToUFN);
                return entityRelArray;
            }

            public virtual elmevio.odl.intf.types.query.ValueExpr tryParse(string txt)
            {
                // Parsing uses the owner's current names and environment at the moment of the
                // call.
                elmevio.odl.intf.types.query.ValueExpr query_ValueExpr = owner.tryDoParse(txt);
                return query_ValueExpr;
            }

            public virtual string print(elmevio.odl.intf.types.query.ValueExpr arg)
            {
                // Never returns null; a failed print comes back as an empty string.
                string result = owner.doTryPrint(arg);
                return result;
            }

            public virtual elmevio.ui.appLogic.filter.types.ParamArgs getParamsForArg(elmevio.ui.appLogic.filter.types.ArgType type)
            {
                // Month and year arguments are matched as integer parameters; other non-data kinds
                // throw.
                elmevio.ui.appLogic.filter.types.ParamArgs types_ParamArgs = owner.doGetParamsForArg(type);
                return types_ParamArgs;
            }

            public virtual elmevio.odl.intf.types.datatypes.DataValueArray getFieldValues(elmevio.logic.intf.types.BasicFilterField arg)
            {
                // Aggregation, count and existence fields give an empty array; only attribute
                // references reach the data source.
                elmevio.odl.intf.types.datatypes.DataValueArray datatypes_DataValueArray = owner.doGetFieldValues(arg);
                return datatypes_DataValueArray;
            }

            public virtual bool isCorrectType(elmevio.odl.intf.types.query.ValueExpr e, elmevio.ui.appLogic.filter.types.ArgType type)
            {
                // An unresolvable expression gives false, not an exception.
                bool result = owner.doIsCorrectType(e, type);
                return result;
            }

            public virtual string tryGetErrorDescr(string txt)
            {
                // The check is done by the owner's expressionFunc, not by the parser used in
                // tryParse.
                string result = owner.tryDoGetErrorDescr(txt);
                return result;
            }

            public virtual elmevio.odl.intf.types.datatypes.DataType tryResolveType(elmevio.odl.intf.types.query.ValueExpr expr)
            {
                // Resolves in the getEnv environment, the same one that tryParse and print use.
                elmevio.odl.intf.types.datatypes.DataType datatypes_DataType = owner.tryResolveType(expr);
                return datatypes_DataType;
            }

            public virtual elmevio.odl.intf.types.query.ValueExpr remapExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path)
            {
                // If the remap fails, the given expression comes back unchanged.
                elmevio.odl.intf.types.query.ValueExpr query_ValueExpr = owner.doRemapExpr(expr, entityRef, envRef, path);
                return query_ValueExpr;
            }

            /// <summary>
            /// Stores the owner and the two snapshot values. Nothing is read from the models here.
            /// </summary>
            public EntityFuncImpl(FilterMgr owner, bool hierarchySupport, PrivilegeGroup privileges): base()
            {
                this.owner = owner;
                ObjectImpl.getClass(owner);
                this.hierarchySupport = hierarchySupport;
                this.privileges = privileges;
            }
			
			/// <summary>
			/// The copy shares the owner and the captured privileges and hierarchy flag with the
			/// original.
			/// </summary>
			public virtual System.Object MemberwiseClone()
			{
                ObjectImpl.clone(this);
                System.Object result = base.MemberwiseClone();
                return result;
			}
			
			public override System.String ToString()
			{
                System.String result = ObjectImpl.jloToString(this);
                return result;
			}
		}
        /// <summary>
        /// Label operations bound to one FilterMgr; every call reads current names from the logic
        /// model.
        /// </summary>
        public class EntityLabelFuncImpl : FilterMgr.EntityLabelFunc
        {
            /// <summary>
            /// The FilterMgr that builds every label, reading names from its logic model on each
            /// call.
            /// </summary>
            private FilterMgr owner;

            public virtual string getLabelForAttr(elmevio.odl.intf.types.query.AttrValueExpr attrExpr, EntityRef entity)
            {
                // Gives only the attribute's user-facing name, with no origin suffix.
                string result = owner.doGetLabelForAttr(attrExpr, entity);
                return result;
            }

            public virtual string getLabelForRel(elmevio.ui.appLogic.erschema.types.ToEntityRel ent)
            {
                // The relation's user-facing name, with no direction arrow.
                string result = owner.doGetLinkUFName(ent);
                return result;
            }

            public virtual string getFilterName(elmevio.logic.intf.types.BasicFilterField arg)
            {
                // Dispatches on the field kind; kinds other than reference, aggregation, count and
                // existence throw.
                string result = owner.doGetFilterName(arg);
                return result;
            }

            public virtual string getLabelForUserExpr(elmevio.ufn.intf.types.ExprWithName ewn, EntityRef entity)
            {
                // The expression's name is looked up as an attribute of the entity.
                string result = owner.doGetLabelForUserExpr(ewn, entity);
                return result;
            }

            /// <summary>
            /// Keeps only the owner; no names are captured, so labels follow later model changes.
            /// </summary>
            public EntityLabelFuncImpl(FilterMgr owner): base()
            {
                this.owner = owner;
                ObjectImpl.getClass(owner);
            }
			
			public virtual System.Object MemberwiseClone()
			{
                // The copy shares the same owner as the original.
                ObjectImpl.clone(this);
                System.Object result = base.MemberwiseClone();
                return result;
			}
			
			public override System.String ToString()
			{
                System.String result = ObjectImpl.jloToString(this);
                return result;
			}
		}
        /// <summary>
        /// Implemented here by EntityFuncImpl, which getEntityFunc returns.
        /// </summary>
        public interface EntityFunc
        {
            elmevio.ui.appLogic.erschema.types.EntityAttrOrExprArray getAllAttrs(EntityRef entity);

            elmevio.ui.appLogic.erschema.types.EntityRelArray getAllRelFromEntity(EntityRef entity);

            elmevio.odl.intf.types.query.ValueExpr tryParse(string txt);

            string tryGetErrorDescr(string txt);

            string print(elmevio.odl.intf.types.query.ValueExpr arg);

            elmevio.ui.appLogic.filter.types.ParamArgs getParamsForArg(elmevio.ui.appLogic.filter.types.ArgType type);

            elmevio.odl.intf.types.datatypes.DataValueArray getFieldValues(elmevio.logic.intf.types.BasicFilterField arg);

            bool isCorrectType(elmevio.odl.intf.types.query.ValueExpr e, elmevio.ui.appLogic.filter.types.ArgType type);

            elmevio.odl.intf.types.datatypes.DataType tryResolveType(elmevio.odl.intf.types.query.ValueExpr expr);

            elmevio.odl.intf.types.query.ValueExpr remapExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path);
        }
        /// <summary>
        /// Implemented here by EntityLabelFuncImpl, which getEntityLabelFunc returns. Every method
        /// returns a display string built from the current user-facing names.
        /// </summary>
        public interface EntityLabelFunc
        {
            string getLabelForAttr(elmevio.odl.intf.types.query.AttrValueExpr attrExpr, EntityRef entity);

            string getLabelForUserExpr(elmevio.ufn.intf.types.ExprWithName ewn, EntityRef entity);

            string getLabelForRel(elmevio.ui.appLogic.erschema.types.ToEntityRel ent);

            string getFilterName(elmevio.logic.intf.types.BasicFilterField arg);
        }
	}
}
