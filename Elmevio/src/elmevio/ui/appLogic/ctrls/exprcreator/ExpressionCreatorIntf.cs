/*
 * Gives the expression-editor UI everything it asks about the current report: which entities,
 * attributes, functions and parameters it may offer, whether typed text is a valid expression of
 * the wanted type, and how references, types and procedures are shown as labels. Most state is
 * read on every call from Model objects given to the constructor (document, logic, privilege
 * group, query environment, folio environment, entity parameters). So answers follow whatever
 * those models hold at that moment, and nothing is cached. The parse, type and print work goes to
 * the ExprTextFunc and ExpressionFunc delegates. Privilege checks and user-facing names come from
 * a UFN interface that the constructor builds itself.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator
{
	using exprcreator = elmevio.ui.appLogic.ctrls.exprcreator;
	using document = elmevio.reportschema.document;
	using Model = ocean.models.Model;

	/// <summary>
	/// Works as a facade: public methods answer questions from the expression-creator controls, and
	/// private helpers read and cast the current model values.
	/// </summary>
	public class ExpressionCreatorIntf
	{
		/// <summary>
		/// Does the text-level expression work: parsing, typing, remapping and pretty-printing.
		/// </summary>
		private readonly elmevio.ui.appLogic.intf.ExprTextFunc textExpr;
		/// <summary>
		/// Holds the constructor's checkExpr argument; it runs the syntax check and lists the
		/// fields the grid can reach.
		/// </summary>
		private readonly elmevio.ui.appLogic.intf.ExpressionFunc exprFunc;
		private readonly Model documentM;
		private readonly Model privilegeGroupM;
		/// <summary>
		/// Localised strings; each entry is itself a Model whose value is read as a string by
		/// getStr.
		/// </summary>
		private readonly elmevio.ui.lang.Dictionary dict;
		/// <summary>
		/// Checks privileges and resolves user-facing names for entities, attributes, links and
		/// functions.
		/// </summary>
		private readonly elmevio.ufn.intf.UFNIntf ufnIntf;
		private readonly Model logicM;
		private readonly Model envM;
		private readonly Model folioEnvM;
		/// <summary>
		/// Passed on to EntityUtils when building attribute and relation lists, and returned by
		/// getUserMode.
		/// </summary>
		private readonly bool userMode;
		/// <summary>
		/// Holds an entity-parameters option; when it has a value it takes precedence over the
		/// parameters of the loaded logic.
		/// </summary>
		private readonly Model entityParamsM;
		/// <summary>
		/// When false, getEntities returns an empty set, so no data-set entities are offered;
		/// getFunctions ignores this flag.
		/// </summary>
		private readonly bool showDataSet;
		public ExpressionCreatorIntf(Model documentM, Model logicM, Model privilegeGroupM, Model envM, Model folioEnvM, elmevio.ui.appLogic.intf.ExpressionFunc checkExpr, elmevio.ui.appLogic.intf.ExprTextFunc textExpr, elmevio.ui.lang.Dictionary dict, bool userMode, Model entityParamsM, bool showDataSet)
		{
			this.documentM = documentM;
			this.dict = dict;
			this.exprFunc = checkExpr;
			this.textExpr = textExpr;
			// The UFN interface comes from the factory here rather than from the caller, so every
			// instance gets its own.
			this.ufnIntf = elmevio.ufn.UFNFactory.create();
			this.logicM = logicM;
			this.privilegeGroupM = privilegeGroupM;
			this.envM = envM;
			this.folioEnvM = folioEnvM;
			this.userMode = userMode;
			this.entityParamsM = entityParamsM;
			this.showDataSet = showDataSet;
		}


		/// <summary>
		/// Rebuilds the user-facing name tables from the logic model's current ufs each time it is
		/// called; many label methods call it again and again rather than keeping a copy.
		/// </summary>
		public virtual elmevio.ufn.intf.types.UFNames getUFNames()
		{
			elmevio.ufn.intf.types.UFNames ufNames = elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(((elmevio.logic.intf.appliers.ExtLogic)logicM.get()).getUfs());
			return ufNames;
		}

		/// <summary>
		/// Reads the current document from its model and derives the ER schema from it; entity,
		/// function, privilege and attribute queries all go through this.
		/// </summary>
		private elmevio.odl.intf.types.erschema.ERSchema getERSchema()
		{
			elmevio.logic.intf.appliers.DocumentOption doc = (elmevio.logic.intf.appliers.DocumentOption)documentM.get();
			elmevio.odl.intf.types.erschema.ERSchema schema = elmevio.ui.appLogic.helpers.ODDLHelper.getERSchema(doc);
			return schema;
		}

		private elmevio.odl.intf.types.erschema.ODDLIndex getODDLIndex()
		{
			elmevio.odl.intf.types.erschema.ODDLIndex ix = this.getODDLValue().getIndex();
			return ix;
		}

		/// <summary>
		/// Gives the ODDL value of the current document; getODDLIndex and isUserQuery both build on
		/// it.
		/// </summary>
		private elmevio.logic.intf.appliers.ODDLValue getODDLValue()
		{
			elmevio.logic.intf.appliers.DocumentOption doc = (elmevio.logic.intf.appliers.DocumentOption)documentM.get();
			elmevio.logic.intf.appliers.ODDLValue oddl = elmevio.ui.appLogic.helpers.ODDLHelper.getODDLValue(doc);
			return oddl;
		}

		/// <summary>
		/// The report's query environment; used for parsing, typing, parameter listing and stack
		/// building.
		/// </summary>
		private elmevio.odl.intf.types.query.ExtendedEnv getEnv()
		{
			elmevio.odl.intf.types.query.ExtendedEnv env = (elmevio.odl.intf.types.query.ExtendedEnv)envM.get();
			return env;
		}

		/// <summary>
		/// The folio environment; only the syntax check and the grid-field lookup need it beside
		/// the main environment.
		/// </summary>
		private elmevio.odl.intf.types.query.ExtendedEnv getFolioEnv()
		{
			elmevio.odl.intf.types.query.ExtendedEnv folioEnv = (elmevio.odl.intf.types.query.ExtendedEnv)folioEnvM.get();
			return folioEnv;
		}

		/// <summary>
		/// Returns EntityDefs.EMPTY instead of reading the schema when showDataSet is false.
		/// </summary>
		public virtual elmevio.odl.intf.types.erschema.EntityDefs getEntities()
		{
			elmevio.odl.intf.types.erschema.EntityDefs entities;
			if (!showDataSet)
			{
				entities = elmevio.odl.intf.types.erschema.EntityDefs.EMPTY;
			}
			else
			{
				elmevio.odl.intf.types.erschema.ERSchema schema = this.getERSchema();
				entities = schema.getEntities();
			}
			return entities;
		}

		public virtual elmevio.odl.intf.types.erschema.FunctionDefs getFunctions()
		{
			elmevio.odl.intf.types.erschema.FunctionDefs functions = this.getERSchema().getFunctions();
			return functions;
		}

		/// <summary>
		/// All the check methods below read the current privilege group and ask the UFN interface
		/// whether the item is allowed under it.
		/// </summary>
		public virtual bool checkEntity(elmevio.odl.intf.types.erschema.EntityRef entity)
		{
			elmevio.odl.intf.types.erschema.PrivilegeGroup group = (elmevio.odl.intf.types.erschema.PrivilegeGroup)privilegeGroupM.get();
			bool res = ufnIntf.checkEntity(group, entity);
			return res;
		}

		public virtual bool checkProcedure(elmevio.odl.intf.types.erschema.FunctionRef function)
		{
			elmevio.odl.intf.types.erschema.PrivilegeGroup group = (elmevio.odl.intf.types.erschema.PrivilegeGroup)privilegeGroupM.get();
			bool res = ufnIntf.checkFunction(group, function);
			return res;
		}

		public virtual bool checkAttr(elmevio.odl.intf.types.erschema.EntityRef ent, elmevio.odl.intf.types.erschema.AttrRef attr)
		{
			elmevio.odl.intf.types.erschema.PrivilegeGroup group = (elmevio.odl.intf.types.erschema.PrivilegeGroup)privilegeGroupM.get();
			bool res = ufnIntf.checkAttr(group, ent, attr);
			return res;
		}

		/// <summary>
		/// Unlike the other checks, this one also passes a fresh UFExprs set from the factory and
		/// the current ER schema.
		/// </summary>
		public virtual bool checkExpr(elmevio.ufn.intf.types.UFExpr expr)
		{
			elmevio.odl.intf.types.erschema.PrivilegeGroup group = (elmevio.odl.intf.types.erschema.PrivilegeGroup)privilegeGroupM.get();
			bool res = ufnIntf.checkExpr(group, expr, elmevio.ufn.UFNFactory.createUFExprs(), this.getERSchema());
			return res;
		}

		/// <summary>
		/// Only checks the syntax, against both the report and folio environments; type agreement
		/// is handled by checkSemanticExprCorrect.
		/// </summary>
		public virtual elmevio.logic.intf.types.ExprCorrectOption checkSyntaxExprCorrect(string expr)
		{
			elmevio.logic.intf.types.ExprCorrectOption res = exprFunc.checkExprCorrect(expr, this.getEnv(), this.getFolioEnv());
			return res;
		}

		/// <summary>
		/// The expression the text gives in the report environment, or null when it does not
		/// parse; the sort dialog keeps it beside the text.
		/// </summary>
		public virtual elmevio.odl.intf.types.query.ValueExpr tryParseValueExpr(string expr)
		{
			// Each call reads the current environment and rebuilds the user-facing names.
			elmevio.odl.intf.types.query.ValueExpr res = textExpr.tryParseValueExpr(expr, getEnv(), getUFNames());
			return res;
		}

		/// <summary>
		/// Returns true when the text is acceptable for the wanted return type. Text that parses is
		/// typed and matched against the type through isType. Text that does not parse is still
		/// accepted if it is one of the built-in row, page, folio or wordy tokens and the token's
		/// own type matches.
		/// </summary>
		public virtual bool checkSemanticExprCorrect(string expr, elmevio.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType type)
		{
			bool res = true;
			elmevio.odl.intf.types.query.ExtendedEnv env = this.getEnv();
			elmevio.ufn.intf.types.UFNames ufnames = getUFNames();
			elmevio.odl.intf.types.query.ValueExpr ve = textExpr.tryParseValueExpr(expr, env, ufnames);
			// Parse failed: the text is now only checked against the built-in hash and at-sign
			// tokens.
			if (ve == null)
			{
				// Trimming lets " #page " match; only the local copy is changed.
				expr = expr.Trim();
				// Exact matches only, so "#evenrow2" fails here and falls through to the prefix
				// tests, where it also matches none and ends as false.
				if (expr.Equals("#evenrow") || expr.Equals("#oddrow"))
				{
					res = isType(elmevio.odl.intf.types.datatypes.DataType.createBoolean(), type);
				}
				else if (expr.StartsWith("#row", System.StringComparison.Ordinal) || expr.StartsWith("@row", System.StringComparison.Ordinal) || expr.StartsWith("#folio", System.StringComparison.Ordinal) || expr.StartsWith("#page", System.StringComparison.Ordinal) || expr.StartsWith("@page", System.StringComparison.Ordinal))
				{
					res = isType(elmevio.odl.intf.types.datatypes.DataType.createInteger(), type);
				}
				else if (expr.StartsWith("#wordy", System.StringComparison.Ordinal))
				{
					res = isType(elmevio.odl.intf.types.datatypes.DataType.createString(), type);
				}
				else
				{
					// Any other text that does not parse is rejected.
					res = false;
				}
			}
			else
			{
				// Only a parsed error node counts as an error here; every other node kind goes on
				// to typing.
				bool err = this.ifValueExprError(ve);
				if (!err)
				{
					elmevio.odl.intf.types.datatypes.DataType dt = textExpr.tryGetDataType(ve, env);
					// A missing or error type is accepted only when the caller wants an entity or
					// any expression. Example: an Entity request with a null type gives err false
					// and therefore true. The same request with a real Integer type goes to
					// isType, which rejects every Entity request.
					if (dt == null || dt.eq(elmevio.odl.intf.types.datatypes.DataType.createError()))
					{
						err = type.eq(exprcreator.types.ExpressionCreatorReturnType.createEntity()) || type.eq(exprcreator.types.ExpressionCreatorReturnType.createExpr()) ? false : true;
					}
					else
					{
						err = isType(dt, type) ? false : true;
					}
				}
				res = err ? false : true;
			}
			return res;
		}

		/// <summary>
		/// Maps a wanted return type to the data types it accepts. Entity accepts none. Expr and
		/// Nonentity accept anything except the error type. Integer and Decimal each accept both
		/// integer and decimal. Boolean, String and Datetime need an exact match. Any other kind
		/// throws.
		/// </summary>
		private static bool isType(elmevio.odl.intf.types.datatypes.DataType dt, exprcreator.types.ExpressionCreatorReturnType type)
		{
			bool ok;
			if (type.isEntity())
			{
				ok = false;
			}
			else if (type.isExpr())
			{
				ok = dt.eq(elmevio.odl.intf.types.datatypes.DataType.createError()) ? false : true;
			}
			else if (type.isNonentity())
			{
				ok = dt.eq(elmevio.odl.intf.types.datatypes.DataType.createError()) ? false : true;
			}
			else if (type.isInteger())
			{
				ok = dt.eq(elmevio.odl.intf.types.datatypes.DataType.createInteger()) || dt.eq(elmevio.odl.intf.types.datatypes.DataType.createDecimal()) ? true : false;
			}
			else if (type.isBoolean())
			{
				ok = dt.eq(elmevio.odl.intf.types.datatypes.DataType.createBoolean());
			}
			else if (type.isDecimal())
			{
				ok = dt.eq(elmevio.odl.intf.types.datatypes.DataType.createInteger()) || dt.eq(elmevio.odl.intf.types.datatypes.DataType.createDecimal()) ? true : false;
			}
			else if (type.isString())
			{
				ok = dt.eq(elmevio.odl.intf.types.datatypes.DataType.createString());
			}
			else if (type.isDatetime())
			{
				ok = dt.eq(elmevio.odl.intf.types.datatypes.DataType.createDatetime());
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return ok;
		}

		/// <summary>
		/// May return null; the name marks it as a try-call, and the value is passed on unchanged.
		/// </summary>
		public virtual elmevio.logic.intf.types.GridAccessibleExprs tryGetAvlFields()
		{
			elmevio.logic.intf.types.GridAccessibleExprs gae = exprFunc.tryGetGridAccessibleExprs(this.getEnv(), this.getFolioEnv());
			return gae;
		}

		/// <summary>
		/// Turns the query environment's stack into the editor's Stack, one StackElem per stack
		/// level in the same order.
		/// </summary>
		public virtual exprcreator.types.Stack getStack()
		{
			elmevio.odl.intf.types.query.QueryEnv env = this.getEnv().getEnv();
			elmevio.odl.intf.types.query.EnvStack stack = env.getStack();
			exprcreator.types.Stack res = exprcreator.types.Stack.EMPTY;
			for (int i = 0; i < stack.size(); i++)
			{
				elmevio.odl.intf.types.query.EnvStackItem item = stack.get(i);
				// Puts the level's main item in front of its extra items, so index 0 of each
				// element is always the main item.
				elmevio.odl.intf.types.query.EnvItems items = item.getItems().insert(0, item.getItem());
				// A level is flagged as grouped when it has a group.
				res = res.add(this.getStackElem(items, item.getIdent(), item.tryGetGroup() != null));
			}
			return res;
		}

		private exprcreator.types.StackElem getStackElem(elmevio.odl.intf.types.query.EnvItems items, elmevio.odl.intf.types.query.EnvIdent ident, bool group)
		{
			exprcreator.types.StackItems arr = exprcreator.types.StackItems.EMPTY;
			for (int i = 0; i < items.size(); i++)
			{
				arr = arr.add(this.getStackItem(items.get(i)));
			}
			exprcreator.types.StackElem elem = exprcreator.types.StackElem.create(ident, group, arr);
			return elem;
		}

		/// <summary>
		/// Entity items keep their entity reference and value items keep only their data type; any
		/// other kind throws.
		/// </summary>
		private exprcreator.types.StackItem getStackItem(elmevio.odl.intf.types.query.EnvItem item)
		{
			exprcreator.types.StackItem res;
			if (item.isEntity())
			{
				elmevio.odl.intf.types.query.EntityRefOption entRef = item.asEntity().getEntity();
				res = exprcreator.types.StackItem.createEntity(entRef);
			}
			else if (item.isValue())
			{
				elmevio.odl.intf.types.query.DataItem data = item.asValue();
				res = exprcreator.types.StackItem.createValue(data.getType());
			}
			else
			{
				throw ocean.common.Err.errM(item);
			}
			return res;
		}

		/// <summary>
		/// Builds "name : type" from getName and the localised type label; ref and attribute-ref
		/// expressions are the only kinds handled, and others throw.
		/// </summary>
		public virtual string getLabel(elmevio.logic.intf.types.ValueRefExpr expr)
		{
			string name = getName(expr);
			string label;
			if (expr.isRefExpr())
			{
				label = this.getLabelDesc(name, expr.asRefExpr().getType());
			}
			else if (expr.isAttrRefExpr())
			{
				label = this.getLabelDesc(name, expr.asAttrRefExpr().getType());
			}
			else
			{
				throw ocean.common.Err.errM(expr);
			}
			return label;
		}

		/// <summary>
		/// Ref expressions use their id. Attribute refs use their explicit id when there is one.
		/// Otherwise they use the user-facing name of the attribute, or of the user expression's
		/// name, on the owning entity.
		/// </summary>
		public virtual string getName(elmevio.logic.intf.types.ValueRefExpr expr)
		{
			string name;
			if (expr.isRefExpr())
			{
				elmevio.logic.intf.types.RefFilterExpr rfe = expr.asRefExpr();
				name = rfe.getId();
			}
			else if (expr.isAttrRefExpr())
			{
				elmevio.logic.intf.types.AttrRefExpr refExpr = expr.asAttrRefExpr();
				string id = refExpr.tryGetId();
				if (id != null)
				{
					name = id;
				}
				else
				{
					elmevio.logic.intf.types.AttrExpr attrE = refExpr.getAttrExpr();
					if (attrE.isAttrValueExpr())
					{
						name = this.getLabelForAttr(attrE.asAttrValueExpr(), refExpr.getEntity());
					}
					else if (attrE.isUserExpr())
					{
						name = this.getLabelForUserExpr(attrE.asUserExpr(), refExpr.getEntity());
					}
					else
					{
						throw ocean.common.Err.errM(attrE);
					}
				}
			}
			else
			{
				throw ocean.common.Err.errM(expr);
			}
			return name;
		}

		/// <summary>
		/// Gives the expression text to insert, unlike getName, which gives the display name: ref
		/// ids as they are, attribute refs bracketed with their environment and link path.
		/// </summary>
		public virtual string getExpr(elmevio.logic.intf.types.ValueRefExpr expr)
		{
			string res;
			if (expr.isRefExpr())
			{
				elmevio.logic.intf.types.RefFilterExpr rfe = expr.asRefExpr();
				res = rfe.getId();
			}
			else if (expr.isAttrRefExpr())
			{
				elmevio.logic.intf.types.AttrRefExpr refExpr = expr.asAttrRefExpr();
				res = this.getExprForAttr(refExpr);
			}
			else
			{
				throw ocean.common.Err.errM(expr);
			}
			return res;
		}

		/// <summary>
		/// Looks up the user-facing name under the raw entity name and falls back to the raw name
		/// when there is none.
		/// </summary>
		public virtual string getEntityLabel(elmevio.odl.intf.types.erschema.EntityRef entity)
		{
			string label = entity.getEntityName();
			elmevio.ufn.intf.types.UFEntityName en = getUFNames().getEnt().getByEnt().tryGet(label);
			label = en != null ? en.getName() : label;
			return label;
		}

		/// <summary>
		/// Unknown entities get the localised "unknown entity" string rather than a name.
		/// </summary>
		private string getEntityLabel(elmevio.odl.intf.types.query.EntityRefOption entRef)
		{
			string label;
			if (entRef.isEntity())
			{
				label = getEntityLabel(entRef.asEntity());
			}
			else if (entRef.isUnknown())
			{
				label = getStr(dict.getUnknownEntity());
			}
			else
			{
				throw ocean.common.Err.errM(entRef);
			}
			return label;
		}

		/// <summary>
		/// Passes the current schema, names, index, hierarchy support, privilege group and user
		/// mode, so the list follows the current privileges and mode.
		/// </summary>
		public virtual elmevio.ui.appLogic.erschema.types.EntityAttrOrExprArray getAttrOrExprArray(elmevio.odl.intf.types.erschema.EntityRef entity)
		{
			elmevio.ui.appLogic.erschema.types.EntityAttrOrExprArray res = elmevio.ui.appLogic.ufscomp.EntityUtils.getAttrOrExprArray(entity, this.getERSchema(), getUFNames(), this.getODDLIndex(), this.getHierarchySupport(), (elmevio.odl.intf.types.erschema.PrivilegeGroup)privilegeGroupM.get(), userMode);
			return res;
		}

		/// <summary>
		/// Same inputs as getAttrOrExprArray; the result is converted into the editor's own
		/// relation type.
		/// </summary>
		public virtual exprcreator.types.EntityRelArray getRefs(elmevio.odl.intf.types.erschema.EntityRef entity)
		{
			exprcreator.types.EntityRelArray eras = convert(elmevio.ui.appLogic.ufscomp.EntityUtils.getEntityRelArray(entity, this.getERSchema(), getUFNames(), this.getODDLIndex(), this.getHierarchySupport(), (elmevio.odl.intf.types.erschema.PrivilegeGroup)privilegeGroupM.get(), userMode));
			return eras;
		}

		private static exprcreator.types.EntityRelArray convert(elmevio.ui.appLogic.erschema.types.EntityRelArray era)
		{
			exprcreator.types.EntityRelArray res = exprcreator.types.EntityRelArray.EMPTY;
			for (int i = 0; i < era.size(); i++)
			{
				elmevio.ui.appLogic.erschema.types.EntityRel rel = era.get(i);
				res = res.add(convert(rel));
			}
			return res;
		}

		/// <summary>
		/// To-many and to-one relations both shrink to their link and target entity, so the
		/// editor's relation no longer says which kind it was.
		/// </summary>
		private static exprcreator.types.EntityRel convert(elmevio.ui.appLogic.erschema.types.EntityRel rel)
		{
			elmevio.ui.appLogic.erschema.types.ToEntityRel toE;
			if (rel.isToMany())
			{
				toE = rel.asToMany();
			}
			else if (rel.isToOne())
			{
				toE = rel.asToOne();
			}
			else
			{
				throw ocean.common.Err.errM(rel);
			}
			exprcreator.types.EntityRel res = exprcreator.types.EntityRel.create(toE.getLink(), toE.getToEntity());
			return res;
		}

		/// <summary>
		/// Asks the UFN interface for the link's name in the direction it points.
		/// </summary>
		public virtual string getRelLabel(elmevio.odl.intf.types.query.RelLink link)
		{
			string res = ufnIntf.getLinkUFName(getUFNames(), link.getRelRef(), link.getForward());
			return res;
		}

		public virtual string getValueLabel(elmevio.odl.intf.types.query.EnvIdent ident, elmevio.odl.intf.types.datatypes.DataType type)
		{
			string valLabel = this.getLabelDesc(getIdentLabel(ident), type);
			return valLabel;
		}

		public virtual string getEntityLabel(elmevio.odl.intf.types.query.EnvIdent ident, elmevio.odl.intf.types.query.EntityRefOption entRef)
		{
			// Gives "ident : entity", for example "x : Customer", or the localised unknowns when
			// either side is unknown.
			string label = getIdentLabel(ident) + " : " + this.getEntityLabel(entRef);
			return label;
		}

		/// <summary>
		/// A named identifier is shown as it is; an unknown one uses the localised "unknown
		/// identifier" text.
		/// </summary>
		public virtual string getIdentLabel(elmevio.odl.intf.types.query.EnvIdent ident)
		{
			string label;
			if (ident.isIdent())
			{
				label = ident.asIdent();
			}
			else if (ident.isUnknown())
			{
				label = getStr(dict.getUnknownIdent());
			}
			else
			{
				throw ocean.common.Err.errM(ident);
			}
			return label;
		}

		/// <summary>
		/// Shared "id : type" format used by the value, parameter and ref labels.
		/// </summary>
		private string getLabelDesc(string id, elmevio.odl.intf.types.datatypes.DataType type)
		{
			string label = id + " : " + this.getTypeLabel(type);
			return label;
		}

		/// <summary>
		/// Only the six simple types, error included, have labels; any other type throws.
		/// </summary>
		private string getTypeLabel(elmevio.odl.intf.types.datatypes.DataType type)
		{
			string label;
			if (type.isInteger())
			{
				label = getStr(dict.getInteger());
			}
			else if (type.isBoolean())
			{
				label = getStr(dict.getBoolean());
			}
			else if (type.isDecimal())
			{
				label = getStr(dict.getDecimal());
			}
			else if (type.isString())
			{
				label = getStr(dict.getString());
			}
			else if (type.isDatetime())
			{
				label = getStr(dict.getDateTime());
			}
			else if (type.isError())
			{
				label = getStr(dict.getErrorType());
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return label;
		}

		/// <summary>
		/// Same lookup as doGetLabelForAttr; one feeds display names and the other feeds expression
		/// text.
		/// </summary>
		private string getLabelForAttr(elmevio.odl.intf.types.query.AttrValueExpr v, elmevio.odl.intf.types.erschema.EntityRef type)
		{
			elmevio.ufn.intf.types.UFNames ufnames = getUFNames();
			string attrLabel = ufnIntf.getAttrUFName(ufnames, type, v.getAttrRef());
			return attrLabel;
		}

		/// <summary>
		/// User expressions are named like attributes: their name is wrapped in an AttrRef and
		/// looked up on the owning entity.
		/// </summary>
		private string getLabelForUserExpr(elmevio.ufn.intf.types.ExprWithName ewn, elmevio.odl.intf.types.erschema.EntityRef type)
		{
			elmevio.ufn.intf.types.UFNames ufnames = getUFNames();
			string attrLabel = ufnIntf.getAttrUFName(ufnames, type, elmevio.odl.intf.types.erschema.AttrRef.create(ewn.getName()));
			return attrLabel;
		}

		/// <summary>
		/// Pretty-prints the user expression's body against an empty environment: empty stack,
		/// empty parameters, empty expression dictionary. If printing gives null, the user-facing
		/// name is used instead.
		/// </summary>
		private string getExprForUserExpr(elmevio.ufn.intf.types.ExprWithName ewn, elmevio.odl.intf.types.erschema.EntityRef type)
		{
			elmevio.ufn.intf.types.UFNames ufnames = getUFNames();
			elmevio.odl.intf.types.query.ExtendedEnv querryEnv = elmevio.odl.intf.types.query.ExtendedEnv.create(elmevio.odl.intf.types.query.QueryEnv.create(elmevio.odl.intf.types.query.EnvStack.EMPTY, elmevio.odl.intf.types.query.RSQueryParams.EMPTY, elmevio.odl.intf.types.query.RSQueryValueParams.EMPTY), elmevio.odl.intf.types.query.ExprDict.EMPTY);
			string label = textExpr.tryPrettyPrintValueExpr(ewn.getExpr(), ufnames, querryEnv);
			string res;
			if (label != null)
			{
				res = label;
			}
			else
			{
				res = this.getLabelForUserExpr(ewn, type);
			}
			return res;
		}

		/// <summary>
		/// Attribute values become "[" + environment ref + link path + attribute name + "]"; for
		/// example local stack index 1, item index 2 and one forward link L give
		/// "[./../2/-&gt;L/Attr]".
		/// </summary>
		private string getExprForAttr(elmevio.logic.intf.types.AttrRefExpr attr)
		{
			elmevio.logic.intf.types.AttrExpr attrE = attr.getAttrExpr();
			if (attrE.isAttrValueExpr())
			{
				elmevio.odl.intf.types.query.AttrValueExpr v = attrE.asAttrValueExpr();
				string attrLabel = this.doGetLabelForAttr(v, attr.getEntity());
				string envRefLabel = this.getLabel(v.getEnvRef());
				string linkPathLabel = this.getLabel(v.getLinkPath());
				string lab = "[" + envRefLabel + linkPathLabel + attrLabel + "]";
                return lab;
			}
			else if (attrE.isUserExpr())
			{
				string lab = this.getExprForUserExpr(attrE.asUserExpr(), attr.getEntity());
				return lab;
			}
			else
			{
				throw ocean.common.Err.errM(attrE);
			}
		}

		/// <summary>
		/// Shown as a bare attribute name; getExprForAttr adds the brackets, environment and path
		/// around it.
		/// </summary>
		private string doGetLabelForAttr(elmevio.odl.intf.types.query.AttrValueExpr v, elmevio.odl.intf.types.erschema.EntityRef type)
		{
			elmevio.ufn.intf.types.UFNames ufnames = getUFNames();
			string attrLabel = ufnIntf.getAttrUFName(ufnames, type, v.getAttrRef());
			return attrLabel;
		}

		/// <summary>
		/// Parameters become "/name/". Local refs start with "./", add one "../" per stack level
		/// up, and add "n/" only when the item index is above zero. Example: stack index 2 and item
		/// index 0 give "./../../". Other ref kinds throw.
		/// </summary>
		private string getLabel(elmevio.odl.intf.types.query.EnvRef envRef)
		{
			elmevio.odl.intf.types.query.EnvRefKind refKind = envRef.getRef();
			string label;
			if (refKind.isParam())
			{
				label = "/" + refKind.asParam() + "/";
			}
			else if (refKind.isLocal())
			{
				elmevio.odl.intf.types.query.LocalEnvRef loc = refKind.asLocal();
				string relStr = "./";
				for (int i = 0, cnt = loc.getStackIx(); i < cnt; i++)
				{
					relStr += "../";
				}
				if (loc.getItemIx() > 0)
				{
					relStr += loc.getItemIx() + "/";
				}
				label = relStr;
			}
			else
			{
				throw ocean.common.Err.errM(refKind);
			}
			return label;
		}

		/// <summary>
		/// Each link adds "-&gt;" when forward or "&lt;-" when backward, then its user-facing name
		/// and "/"; an empty path gives "".
		/// </summary>
		private string getLabel(elmevio.odl.intf.types.query.LinkPath linkPath)
		{
			elmevio.ufn.intf.types.UFNames ufnames = getUFNames();
			string linkPathLabel = "";
			for (int i = 0, cnt = linkPath.size(); i < cnt; i++)
			{
				elmevio.odl.intf.types.query.RelLink link = linkPath.get(i);
				string backward = !link.getForward() ? "<-" : "->";
				linkPathLabel += backward;
				linkPathLabel += ufnIntf.getLinkUFName(ufnames, link.getRelRef(), link.getForward());
				linkPathLabel += "/";
			}
			return linkPathLabel;
		}

		/// <summary>
		/// Entity parameters come first, then the environment's value parameters.
		/// </summary>
		public virtual exprcreator.types.VEParams getParams()
		{
			elmevio.odl.intf.types.query.QueryEnv env = this.getEnv().getEnv();
			exprcreator.types.VEParams @params = exprcreator.types.VEParams.EMPTY;
			@params = this.addEntityParams(@params, this.getEntityParams());
			@params = this.addValueParams(@params, env.getVParams());
			return @params;
		}

		/// <summary>
		/// The chosen source wins outright: passed parameters, then the loaded logic's report
		/// parameters, then an empty set when no logic is loaded.
		/// </summary>
		private document.RSEntityParams getEntityParams()
		{
			document.RSEntityParams eparams = this.tryGetPassedEntityParams();
			document.RSEntityParams res;
			if (eparams != null)
			{
				res = eparams;
			}
			else
			{
				elmevio.logic.intf.appliers.Logic logic = this.tryGetLogic();
				if (logic == null)
				{
					res = document.RSEntityParams.EMPTY;
				}
				else
				{
					res = logic.getRs().getEntityParams();
				}
			}
			return res;
		}

		/// <summary>
		/// Returns null for an empty option, which tells getEntityParams to fall back; unknown
		/// option kinds throw.
		/// </summary>
		private document.RSEntityParams tryGetPassedEntityParams()
		{
			document.RSEntityParamsOption eparams = (document.RSEntityParamsOption)entityParamsM.get();
			document.RSEntityParams res;
			if (eparams.isNone())
			{
				res = null;
			}
			else if (eparams.isValue())
			{
				res = eparams.asValue();
			}
			else
			{
				throw ocean.common.Err.errM(eparams);
			}
			return res;
		}

		/// <summary>
		/// Returns null when the logic model holds no logic.
		/// </summary>
		private elmevio.logic.intf.appliers.Logic tryGetLogic()
		{
			elmevio.logic.intf.appliers.LogicOption lopt = ((elmevio.logic.intf.appliers.ExtLogic)logicM.get()).getLogicOption();
			elmevio.logic.intf.appliers.Logic logic;
			if (lopt.isNone())
			{
				logic = null;
			}
			else if (lopt.isLogic())
			{
				logic = lopt.asLogic();
			}
			else
			{
				throw ocean.common.Err.errM(lopt);
			}
			return logic;
		}

		/// <summary>
		/// Only entity parameters whose entity passes the privilege check are offered; the others
		/// are left out and no error is raised.
		/// </summary>
		private exprcreator.types.VEParams addEntityParams(exprcreator.types.VEParams @params, document.RSEntityParams entityParams)
		{
			foreach (document.RSEntityParams.Entry e in entityParams.getAll())
			{
				ocean.common.Err.errN(e);
				if (checkEntity(e.value.getRef()))
				{
					@params = @params.add(exprcreator.types.VEParam.mkEntity(e.value.getTitle(), e.key, e.value.getRef()));
				}
			}
			return @params;
		}

		private exprcreator.types.VEParams addValueParams(exprcreator.types.VEParams @params, elmevio.odl.intf.types.query.RSQueryValueParams valueParams)
		{
			foreach (elmevio.odl.intf.types.query.RSQueryValueParams.Entry e in valueParams.getAll())
			{
				ocean.common.Err.errN(e);
				// The title shows the parameter's simple type, for example "p : Integer"; the list
				// value is passed on with it.
				string title = getLabelDesc(e.key, e.value.getSimpleType());
				@params = @params.add(exprcreator.types.VEParam.mkValue(title, e.key,e.value.getSimpleType(), e.value.getList()));
			}
			return @params;
		}

		/// <summary>
		/// Expects the model to hold a string; any other value makes the cast fail.
		/// </summary>
		private static string getStr(Model strModel)
		{
			string str = (string)strModel.get();
			return str;
		}

		/// <summary>
		/// Read from the current document's store and server state on every call, then passed to
		/// the EntityUtils lists.
		/// </summary>
		private bool getHierarchySupport()
		{
			elmevio.logic.intf.appliers.DocumentOption doc = (elmevio.logic.intf.appliers.DocumentOption)documentM.get();
			bool sup = doc.getStore().getServerState().getHierarchySupport();
			return sup;
		}

		/// <summary>
		/// Remaps in the current report environment; the name marks it as a try-call, and the
		/// result is passed on unchanged.
		/// </summary>
		public virtual elmevio.odl.intf.types.query.ValueExpr tryRemapExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path)
		{
			elmevio.odl.intf.types.query.ValueExpr res = textExpr.tryRemapExpr(expr, entityRef, envRef, path, this.getEnv());
			return res;
		}

		public virtual elmevio.odl.intf.types.datatypes.DataType tryGetDataType(elmevio.odl.intf.types.query.ValueExpr expr)
		{
			elmevio.odl.intf.types.query.ExtendedEnv querry = this.getEnv();
			elmevio.odl.intf.types.datatypes.DataType dt = textExpr.tryGetDataType(expr, querry);
			return dt;
		}

		/// <summary>
		/// Only SQL mappings have entity table definitions; XML mappings give null, and other kinds
		/// throw.
		/// </summary>
		private static elmevio.odl.intf.types.erschema.EntitiesSQLMapping tryGetEntitiesSQLMapping(elmevio.logic.intf.appliers.ODDLValue oddl)
		{
			elmevio.odl.intf.types.erschema.Mapping mapp = oddl.getSchema().getSchema().getMapping();
			elmevio.odl.intf.types.erschema.EntitiesSQLMapping res;
			if (mapp.isSql())
			{
				res = mapp.asSql().getEntities();
			}
			else if (mapp.isXml())
			{
				res = null;
			}
			else
			{
				throw ocean.common.Err.errM(mapp);
			}
			return res;
		}

		/// <summary>
		/// True only when the key names an entity whose SQL table definition is a query. XML
		/// mappings, missing keys and null entries all give false.
		/// </summary>
		public virtual bool isUserQuery(string key)
		{
			elmevio.odl.intf.types.erschema.EntitiesSQLMapping emap = tryGetEntitiesSQLMapping(this.getODDLValue());
			bool res;
			if (emap == null)
			{
				res = false;
			}
			else if (!emap.hasKey(key))
			{
				res = false;
			}
			else
			{
				elmevio.odl.intf.types.erschema.EntitiesSQLMapping.Entry e = emap.tryGetEntry(key);
				if (e == null)
				{
					res = false;
				}
				else
				{
					res = this.isUserQuery(e.value.getSqlTable());
				}
			}
			return res;
		}

		/// <summary>
		/// A plain table name gives false and a query gives true; any other kind throws.
		/// </summary>
		private bool isUserQuery(elmevio.odl.intf.types.erschema.SQLTableDef sqlTableDef)
		{
			bool res;
			if (sqlTableDef.isSqlTableName())
			{
				res = false;
			}
			else if (sqlTableDef.isSqlQuery())
			{
				res = true;
			}
			else
			{
				throw ocean.common.Err.errM(sqlTableDef);
			}
			return res;
		}

		public virtual bool getUserMode()
		{
			bool res = userMode;
			return res;
		}

		/// <summary>
		/// Each flag passed is the negation of the privilege group's forbidden flag, so a forbidden
		/// SQL setting gives false in the first argument. The SQL flag comes first, then the where
		/// flag.
		/// </summary>
		public virtual exprcreator.types.SpecialFunctionsAccess getSpecialFunctionsAccess()
		{
			elmevio.odl.intf.types.erschema.PrivilegeGroup priv = (elmevio.odl.intf.types.erschema.PrivilegeGroup)privilegeGroupM.get();
			bool forbWhere = priv.getForbidden().getWhere() ? false : true;
			bool forbSql = priv.getForbidden().getSql() ? false : true;
			exprcreator.types.SpecialFunctionsAccess acc = exprcreator.types.SpecialFunctionsAccess.create(forbSql, forbWhere);
			return acc;
		}

		/// <summary>
		/// Returns the text unchanged when it fails to parse or the nice printer gives null, so
		/// callers can always put the result back in the editor.
		/// </summary>
		public virtual string reformatExpression(string expr)
		{
			elmevio.odl.intf.types.query.ExtendedEnv env = this.getEnv();
			elmevio.ufn.intf.types.UFNames ufnames = getUFNames();
			elmevio.odl.intf.types.query.ValueExpr ve = textExpr.tryParseValueExpr(expr, env, ufnames);
			string result;
			if (ve == null)
			{
				result = expr;
			}
			else
			{
				string niceResult = textExpr.tryNicePrettyPrintValueExpr(ve, ufnames, env);
				result = niceResult != null ? niceResult : expr;
			}
			return result;
		}

		/// <summary>
		/// Gives "name : return type"; table results show the localised data-set text and unknown
		/// ones the "unknown type" text.
		/// </summary>
		public virtual string getProcedureLabel(elmevio.odl.intf.types.erschema.FunctionRef funRef, elmevio.odl.intf.types.erschema.ReturnType ret)
		{
			string label = getProcedureLabel(funRef);
			string retLabel = this.getProcedureType(ret);
			string res = label + " : " + retLabel;
			return res;
		}

		/// <summary>
		/// Falls back to the raw function name when there is no user-facing one.
		/// </summary>
		public virtual string getProcedureLabel(elmevio.odl.intf.types.erschema.FunctionRef funRef)
		{
			string retLabel = ufnIntf.tryGetFunUFName(getUFNames(), funRef);
			string res = retLabel != null ? retLabel : funRef.getFn();
			return res;
		}

		private string getProcedureType(elmevio.odl.intf.types.erschema.ReturnType ret)
		{
			string retLabel;
			if (ret.isSimple())
			{
				retLabel = this.getTypeLabel(ret.asSimple());
			}
			else if (ret.isTable())
			{
				retLabel = getStr(dict.getDataSetType());
			}
			else if (ret.isUnknown())
			{
				retLabel = getStr(dict.getUnknownType());
			}
			else
			{
				throw ocean.common.Err.errM(ret);
			}
			return retLabel;
		}

		/// <summary>
		/// Parameters are shown by their own name, not a user-facing one.
		/// </summary>
		public virtual string getProcedureParamLabel(elmevio.odl.intf.types.erschema.FunctionParam param)
		{
			string label = param.getName() + " : " + this.getTypeLabel(param.getType());
			return label;
		}

		/// <summary>
		/// Return columns are shown by their raw attribute key and the localised type.
		/// </summary>
		public virtual string getProcedureReturnValueLabel(elmevio.odl.intf.types.erschema.AttrRef attrRef, elmevio.odl.intf.types.erschema.FieldAttrType value)
		{
			string label = attrRef.getKey() + " : " + this.getTypeLabel(value.getType());
			return label;
		}

		/// <summary>
		/// Lists every node kind on purpose, so that only the error kind counts as an error and an
		/// unlisted kind throws instead of passing silently.
		/// </summary>
		private bool ifValueExprError(elmevio.odl.intf.types.query.ValueExpr ve)
		{
			bool err;
			if (ve.isConstVal())
			{
				err = false;
			}
			else if (ve.isParentheses())
			{
				err = false;
			}
			else if (ve.isValueParam())
			{
				err = false;
			}
			else if (ve.isUnary())
			{
				err = false;
			}
			else if (ve.isBinaryExpr())
			{
				err = false;
			}
			else if (ve.isMultiExpr())
			{
				err = false;
			}
			else if (ve.isAttribute())
			{
				err = false;
			}
			else if (ve.isValueRef())
			{
				err = false;
			}
			else if (ve.isAggregation())
			{
				err = false;
			}
			else if (ve.isCmpMany())
			{
				err = false;
			}
			else if (ve.isExists())
			{
				err = false;
			}
			else if (ve.isCount())
			{
				err = false;
			}
			else if (ve.isExprRef())
			{
				err = false;
			}
			else if (ve.isSpecialSql())
			{
				err = false;
			}
			else if (ve.isForExpr())
			{
				err = false;
			}
			else if (ve.isAggregationWithRef())
			{
				err = false;
			}
			else if (ve.isCmpManyWithRef())
			{
				err = false;
			}
			else if (ve.isExistsWithRef())
			{
				err = false;
			}
			else if (ve.isCountWithRef())
			{
				err = false;
			}
			else if (ve.isHierarchyExpr())
			{
				err = false;
			}
			else if (ve.isError())
			{
				err = true;
			}
			else
			{
				throw ocean.common.Err.errM(ve);
			}
			return err;
		}

		/// <summary>
		/// Shows an entity domain as "[*Name]" with the user-facing entity name.
		/// </summary>
		public virtual string getDomainLabel(elmevio.odl.intf.types.erschema.EntityRef entRef)
		{
			string label = "[*" + getEntityLabel(entRef) + "]";
			return label;
		}

		/// <summary>
		/// Same bracket form as an attribute reference but without an attribute, for example
		/// "[./-&gt;L/]".
		/// </summary>
		public virtual string getLinkLabel(elmevio.odl.intf.types.query.LinkPath link, elmevio.odl.intf.types.query.EnvRef envRef)
		{
			string res = "[" + this.getLabel(envRef) + this.getLabel(link) + "]";
			return res;
		}
	}
}
