/*
 * Turns a clipboard entity part (an entity, an attribute or a function reference) into report
 * content and pastes it at a place in the report. paste picks one of three routes. A function
 * whose return type is simple becomes a single expression paragraph. Any other function reference,
 * and every entity or attribute, becomes either plain paragraphs or an iterating grid, depending
 * on whether the remapper's path is single. Each route first extracts the report's existing
 * expressions so new ids don't clash. It then builds a ContentClipboardExt whose entity tail is
 * keyed by a parameter name, re-keys the remapper to that parameter, and passes the result to
 * ContentPaste or CutParPaste.
 */
namespace elmevio.manip.impl.complex.paste
{
	public class EntityPaste
	{
		/// <summary>
		/// Default border line reused for every grid border and header border slot; its thickness
		/// also sets all four grid margins.
		/// </summary>
		private static readonly elmevio.reportschema.@base.RSBorderLine EMPTY_BORDER = 
			elmevio.reportschema.@base.RSBorderLine.createDefault();
		private const string TRUE_BOOLEAN = "\"true\"";
		/// <summary>
		/// Boolean true filter with its text, used by createForExpr so aggregation loops keep every
		/// element.
		/// </summary>
		private static readonly elmevio.odl.intf.types.query.ValueExprWithText TRUE_FILTER = 
			elmevio.odl.intf.types.query.ValueExprWithText.create("\"true\"", elmevio.odl.intf.types.query.ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("true", elmevio.odl.intf.types.datatypes.DataType.createBoolean())));
		/// <summary>
		/// Every generated grid is indented 10 cm.
		/// </summary>
		private static readonly elmevio.reportschema.@base.Length DEFAULT_GRID_INDENT = 
			elmevio.reportschema.@base.Length.create(10.0, "cm");
		/// <summary>
		/// Grid margins equal the default border thickness on all four sides.
		/// </summary>
		private static readonly elmevio.reportschema.document.RSMargin DEFAULT_GRID_MARGINS = 
			elmevio.reportschema.document.RSMargin.create(EMPTY_BORDER.getThickness(), EMPTY_BORDER.getThickness(), EMPTY_BORDER.getThickness(), EMPTY_BORDER.getThickness());
		private const bool DEFAULT_AVOID_BREAKING_ROWS = false;
		private const bool DEFAULT_ADD_BORDER_THICK = false;
		
		/// <summary>
		/// Entry point: builds content from the clipboard part and pastes it into report at place,
		/// returning the manipulation result from the paste helper that handles it.
		/// </summary>
		public static elmevio.manip.impl.types.NewManipResult paste(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.clipboard.EntityPart @ref, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSPlace place)
		{
			elmevio.manip.impl.types.NewManipResult result;
			// Checked before isFun: a function reference counts as normal only if the schema
			// defines a function of that name with a simple return type; otherwise it falls
			// through to the entity-like function branch.
			if (isNormalFun(schema, @ref))
			{
				
				// The current expressions of the report are collected so IdentGenerator can choose
				// ids not already taken.
				elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
				result = pasteNormalFunction(schema, style, asFun(@ref), report, exprs, place);
			}
			else if (isFun(@ref))
			{
				// singlePath stays false unless there is exactly one remapper, so zero or several
				// remappers always produce an iterating grid.
				bool singlePath = false;
				elmevio.reportschema.SelectedRemapper oldRemapper = null;
				elmevio.reportschema.SelectedRemapperArray newRemaps = elmevio.reportschema.SelectedRemapperArray.EMPTY;
				if (remapper.size() == 1)
				{
					oldRemapper = remapper.get(0);
					elmevio.reportschema.RemapperAction act = oldRemapper.getAction();
					// The single remapper's action decides the layout: a single-path link gives
					// plain paragraphs, anything else a grid.
					singlePath = isSinglePath(act, schema.getRels());
				}
				elmevio.reportschema.clipboard.FunctionClipboardExt func = asFun(@ref);
				elmevio.odl.intf.types.erschema.FunctionRef funcRef = func.getRef();
				string funcName = funcRef.getFn();
				// The function name is looked up among schema entities, not functions; with no
				// entity of that name the paste yields an empty result.
				elmevio.odl.intf.types.erschema.Entity ent = schema.getEntities().tryGet(funcName);
				if (ent == null)
				{
					result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
				}
				else
				{
					elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
					elmevio.manip.impl.types.EntityContentRes cres;
					if (singlePath)
					{
						cres = createPlainContent(@ref, style, funcName, exprs, schema, report);
					}
					else
					{
						// The grid's domain is a call of the user function, so its arguments are
						// required; missing ones raise an internal error.
						elmevio.odl.intf.types.query.ValueExprs args = func.tryGetArgs();
						if (args == null)
						{
							throw elmevio.manip.impl.err.ManipErrors.internalError();
						}
						cres = createIterContent(@ref, style, funcName, exprs, args, schema);
					}
					// Only the single-path case keeps the remapper; for a grid, newRemaps stays
					// empty and the old remapper is dropped.
					if (oldRemapper != null)
					{
						if (singlePath)
						{
							// Re-keyed to the parameter under which createPlainContent registered
							// the tail, so the remapper binds to that tail.
							oldRemapper = correctRemapperKey(oldRemapper, cres.getParamName());
							newRemaps = newRemaps.add(oldRemapper);
						}
					}
								  
					// Unlike pasteNormalFunction, the final flag here is true.
					result = elmevio.manip.impl.complex.paste.ContentPaste.paste(schema, cres.getClip(), newRemaps, report, place, true);
				}
			}
			else
			{
				// Entity or attribute: the tail gives the entity name used for the content.
				elmevio.reportschema.clipboard.EntityTail tail = getTail(@ref);

				
				
				string entName = tail.getTailType().getEntityName();
				// This route needs exactly one remapper; any other count is rejected as wrong
				// data.
				if (remapper.size() != 1)
				{
					throw elmevio.manip.impl.err.ManipErrors.wrongData();
				}
				elmevio.reportschema.SelectedRemapper oldRemapper = remapper.get(0);
				elmevio.reportschema.RemapperAction act = oldRemapper.getAction();

				elmevio.manip.impl.types.NewExprDict exprs = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
				elmevio.manip.impl.types.EntityContentRes cres;
				if (isSinglePath(act, schema.getRels()))
				{
					cres = createPlainContent(@ref, style, entName, exprs, schema, report);
				}
				else
				{
					// Null arguments make createIterContent build its domain from the parameter
					// env ref instead of a function call.
					cres = createIterContent(@ref, style, entName, exprs, null, schema);
				}
				
				// The key always becomes the parameter named by cres, for both plain and grid
				// content.
				oldRemapper = correctRemapperKey(oldRemapper, cres.getParamName());
								  

				// getCutPar is true only for plain content without labels, for example a single
				// field (false ^ true = true), which goes to CutParPaste; two fields give true ^
				// true = false, and grids always give false.
				if (cres.getClip().getCutPar())
				{
					result = elmevio.manip.impl.complex.paste.CutParPaste.paste(schema, cres.getClip(), elmevio.reportschema.SelectedRemapperArray.EMPTY.add(oldRemapper), report, place);
				}
				else
				{
					result = elmevio.manip.impl.complex.paste.ContentPaste.paste(schema, cres.getClip(), elmevio.reportschema.SelectedRemapperArray.EMPTY.add(oldRemapper), report, place, true);
				}
			}
			return result;
		}

		/// <summary>
		/// Tells entity and attribute parts (false) from function parts (true); any other kind is
		/// an inconsistent schema.
		/// </summary>
		private static bool isFun(elmevio.reportschema.clipboard.EntityPart ref_)
		{
			bool R1;
			if (ref_.isEntity() || ref_.isAttr())
			{
				R1 = false;
			}
			else if (ref_.isFun())
			{
				R1 = true;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return R1;
		}
		
		/// <summary>
		/// Builds one paragraph holding a call of the user function with its clipboard arguments,
		/// then pastes it with no entity tails and no remappers, since the call depends on no data
		/// parameter.
		/// </summary>
		private static elmevio.manip.impl.types.NewManipResult pasteNormalFunction(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.clipboard.FunctionClipboardExt ext, elmevio.reportschema.document.ReportSchema report, elmevio.manip.impl.types.NewExprDict exprs, elmevio.reportschema.selAndPtrs.RSPlace place)
		{
			string funcName = ext.getRef().getFn();
			elmevio.reportschema.document.RSContent content = createEmptyContent();
			// The expression id is derived from the function name and kept unique against the
			// existing expressions.
			string id = elmevio.manip.impl.common.helpers.IdentGenerator.getIdent(funcName, exprs);
			elmevio.odl.intf.types.query.ValueExprs args = ext.tryGetArgs();
			if (args == null)
			{
				throw elmevio.manip.impl.err.ManipErrors.internalError();
			}
			content = elmevio.manip.impl.structmanip.ReportManip.addContentElem(content, elmevio.reportschema.document.RSContentElem.createPar(addElemToPar(createEmptyPar(style), style, createParamExprForFunction(id, ext.getRef(), args))));
			elmevio.reportschema.clipboard.ContentClipboardExt cbe = elmevio.reportschema.clipboard.ContentClipboardExt.create(elmevio.reportschema.clipboard.ClipboardDataContext.create(elmevio.reportschema.clipboard.EntityTails.EMPTY, elmevio.reportschema.clipboard.ValueTails.EMPTY), content, true, null);
			
			elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.paste.ContentPaste.paste(schema, cbe, elmevio.reportschema.SelectedRemapperArray.EMPTY, report, place, false);
			return result;
		}
		
		/// <summary>
		/// Wraps the user-function call as a global query variable, formatted plain with no break
		/// symbol, under the given id.
		/// </summary>
		private static elmevio.reportschema.document.RSParElemKind createParamExprForFunction(string id, elmevio.odl.intf.types.erschema.FunctionRef ref_, elmevio.odl.intf.types.query.ValueExprs args)
		{
			
			elmevio.reportschema.document.RSParElemKind kind = elmevio.reportschema.document.RSParElemKind.createExpr(elmevio.reportschema.document.FormatExpr.create(elmevio.reportschema.document.Expr.mkExprWithId(id, elmevio.reportschema.document.ExprKind.createGlobal(elmevio.odl.intf.types.query.RSQueryVarRef.create(elmevio.odl.intf.types.query.ValueExprWithText.create("obsolete", elmevio.odl.intf.types.query.ValueExpr.mkMultiExpr(args, elmevio.odl.intf.types.query.MultiExprKind.createUserFunc(ref_)))))), elmevio.reportschema.document.Formatting.create(elmevio.reportschema.document.ExprFormat.create(elmevio.reportschema.document.ExprFormatKind.createPlain(), elmevio.reportschema.document.BreakSymbolFormat.createNone()))));
			return kind;
		}
		
		/// <summary>
		/// Narrows the part to its function clipboard form; entity or attribute parts are an
		/// internal error here, since callers reach it only on function routes.
		/// </summary>
		private static elmevio.reportschema.clipboard.FunctionClipboardExt asFun(elmevio.reportschema.clipboard.EntityPart ref_)
		{
			if (ref_.isEntity() || ref_.isAttr())
			{
				throw elmevio.manip.impl.err.ManipErrors.internalError();
			}
			elmevio.reportschema.clipboard.FunctionClipboardExt ext;
			if (ref_.isFun())
			{
				ext = ref_.asFun();
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}	
			return ext;
		}
		

		/// <summary>
		/// A function missing from schema.getFunctions() gives false, not an error, so paste treats
		/// the reference like an entity; table or unknown return types also give false.
		/// </summary>
		private static bool isNormalFun(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.clipboard.EntityPart ref_)
		{
			bool R1;
			if (ref_.isEntity() || ref_.isAttr())
			{
				R1 = false;
			}
			else if (ref_.isFun())
			{
				elmevio.odl.intf.types.erschema.Function func = schema.getFunctions().tryGet(ref_.asFun().getRef().getFn());
				if (func == null)
				{
					R1 = false;
				}
				else
				{
					elmevio.odl.intf.types.erschema.ReturnType rt = func.getReturnType();
					if (rt.isSimple())
					{
						R1 = true;
					}
					else if (rt.isTable() || rt.isUnknown())
					{
						R1 = false;
					}
					else
					{
						throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return R1;
		}

		/// <summary>
		/// For a function part, a tail is made up: function kind, no ident, an entity ref named
		/// after the function, empty link paths, quantity one. This lets the entity code paths use
		/// the function name as entity and parameter name.
		/// </summary>
		private static elmevio.reportschema.clipboard.EntityTail getTail(elmevio.reportschema.clipboard.EntityPart ref_)
		{
			elmevio.reportschema.clipboard.EntityTail ret;
			if (ref_.isEntity())
			{
				ret = ref_.asEntity().getTail();
			}
			else if (ref_.isAttr())
			{
				ret = ref_.asAttr().getTail();
			}
			else if (ref_.isFun())
			{
				elmevio.odl.intf.types.erschema.EntityRef fake = elmevio.odl.intf.types.erschema.EntityRef.create(ref_.asFun().getRef().getFn());
				ret = elmevio.reportschema.clipboard.EntityTail.create(elmevio.reportschema.clipboard.TailKind.createFunction(), elmevio.reportschema.clipboard.TailIdent.createNone(), fake, elmevio.odl.intf.types.query.LinkPath.EMPTY, false, elmevio.odl.intf.types.query.LinkPath.EMPTY, elmevio.reportschema.clipboard.Qty.createOne(), true, fake.getEntityName());
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return ret;
		}

		/// <summary>
		/// An attribute becomes a one-field array that keeps its attribute or expression, name and
		/// format, with its link path replaced by a simple empty path.
		/// </summary>
		private static elmevio.reportschema.clipboard.SelectedEntityFieldArray getFields(elmevio.reportschema.clipboard.EntityPart ref_)
		{
			elmevio.reportschema.clipboard.SelectedEntityFieldArray ret;
			if (ref_.isEntity())
			{
				// Entity and function parts must carry a field list; null is an internal error.
				elmevio.reportschema.clipboard.SelectedEntityFieldArray fields = ref_.asEntity().tryGetFileds();
				if (fields == null)
				{
					throw elmevio.manip.impl.err.ManipErrors.internalError();
				}
				ret = fields;
			}
			else if (ref_.isAttr())
			{
				elmevio.reportschema.clipboard.SelectedEntityField field = ref_.asAttr().getAttribute();
				ret = elmevio.reportschema.clipboard.SelectedEntityFieldArray.EMPTY.add(elmevio.reportschema.clipboard.SelectedEntityField.create(field.getAttrOrExpr(), elmevio.odl.intf.types.query.ScalarLinkPath.createSimple(elmevio.odl.intf.types.query.LinkPath.EMPTY), field.getName(), field.getFormat()));
			}
			else if (ref_.isFun())
			{
				elmevio.reportschema.clipboard.SelectedEntityFieldArray fields = ref_.asFun().tryGetFileds();
				if (fields == null)
				{
					throw elmevio.manip.impl.err.ManipErrors.internalError();
				}
				ret = fields;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return ret;
		}

		/// <summary>
		/// Labels are used only when more than one field is pasted; a single attribute never gets a
		/// label.
		/// </summary>
		private static bool needLabels(elmevio.reportschema.clipboard.EntityPart ref_)
		{
			bool R1;
			if (ref_.isEntity())
			{
				R1 = needLabels(ref_.asEntity());
			}
			else if (ref_.isAttr())
			{
				R1 = false;
			}
			else if (ref_.isFun())
			{
				elmevio.reportschema.clipboard.SelectedEntityFieldArray fields = ref_.asFun().tryGetFileds();
				if (fields == null)
				{
					throw elmevio.manip.impl.err.ManipErrors.internalError();
				}
				R1 = fields.size() > 1;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return R1;
		}
		

		/// <summary>
		/// True when the entity clipboard holds two or more fields; a missing field list is an
		/// internal error.
		/// </summary>
		private static bool needLabels(elmevio.reportschema.clipboard.EntityClipboardExt clip)
		{
			elmevio.reportschema.clipboard.SelectedEntityFieldArray fields = clip.tryGetFileds();
			if (fields == null)
			{
				throw elmevio.manip.impl.err.ManipErrors.internalError();
			}
			bool result;
			if (fields.size() > 1)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Keeps the remapper's action but replaces its key with a parameter env-ref key for
		/// paramName, with the flag false.
		/// </summary>
		private static elmevio.reportschema.SelectedRemapper correctRemapperKey(elmevio.reportschema.SelectedRemapper r, string paramName)
		{
			elmevio.reportschema.SelectedRemapper ret = r.setKey(elmevio.reportschema.RemapperKey.createEnvRef(elmevio.reportschema.EnvRefKey.create(elmevio.odl.intf.types.query.EnvRefKind.createParam(paramName), false)));
			return ret;
		}

		/// <summary>
		/// Builds a grid that iterates over the entity or function domain, with one column per
		/// field: header cells hold field names, detail cells hold field expressions on the current
		/// row. Returns the grid clipboard together with the parameter name under which its tail is
		/// registered.
		/// </summary>
		private static elmevio.manip.impl.types.EntityContentRes createIterContent(elmevio.reportschema.clipboard.EntityPart ref_, elmevio.manip.intf.types.NewElemStyle style, string entName, elmevio.manip.impl.types.NewExprDict exprs, elmevio.odl.intf.types.query.ValueExprs fArgsOrNull, elmevio.odl.intf.types.erschema.ERSchema er)
		{
			elmevio.reportschema.clipboard.SelectedEntityFieldArray fields = getFields(ref_);
			elmevio.reportschema.clipboard.EntityTail tail = getTail(ref_);
			string paramName = getParamName(ref_);
			string ufParamName = getUfParamName(ref_);
			int fieldsSize = fields.size();

			elmevio.odl.intf.types.query.ValueExpr filter = elmevio.odl.intf.types.query.ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("true", elmevio.odl.intf.types.datatypes.DataType.createBoolean()));

			// The iteration id is reserved in exprs before any field id is made, so field ids
			// cannot take the same name.
			string ufParamId = elmevio.manip.impl.common.helpers.IdentGenerator.getIdent(ufParamName, exprs);
			exprs = exprs.put(ufParamId, elmevio.odl.intf.types.query.NamedExpr.create(elmevio.odl.intf.types.query.NamedExprKind.createUnsupported(), elmevio.odl.intf.types.query.EnvStack.EMPTY));

			elmevio.odl.intf.types.query.DomainExpr dom;
			// With no function arguments the grid iterates the entity reached through the
			// parameter env ref; otherwise it iterates the result of the user function.
			if (fArgsOrNull == null)
			{
				dom = mkDomain(mkParamEnvRef(paramName), elmevio.odl.intf.types.query.LinkPath.EMPTY);
			}
			else
			{
				dom = elmevio.odl.intf.types.query.DomainExpr.mkUserFunct(getFuncRef(ref_), fArgsOrNull);
			}

			// Column, border and header sizes all come from fieldsSize, so the loop below can
			// address cell and column i. Both header slots get a default header, and both
			// page-header slots get null.
			elmevio.reportschema.document.RSGrid grid = elmevio.reportschema.document.RSGrid.create(elmevio.reportschema.document.IterRef.create(ufParamId, elmevio.odl.intf.types.query.RSQueryBaseRef.create(elmevio.odl.intf.types.query.OrderedForExpr.create(elmevio.odl.intf.types.query.ForExpr.createForEntity(elmevio.odl.intf.types.query.ForEntity.create(dom, elmevio.odl.intf.types.query.ValueExprWithText.create("\"true\"", filter))), elmevio.odl.intf.types.query.SortOrder.EMPTY))), elmevio.reportschema.document.RSHAlign.createLeft(), createDefaultGridIndent(), createDefaultGridMargin(), createDefaultAvoidBreaking(), createDefaultGridBorder(fieldsSize), createDefaultGridColumns(fieldsSize), createDefaultGridHeader(fieldsSize), createDefaultGridHeader(fieldsSize), createDefaultGridPageHeader(fieldsSize), createDefaultGridPageHeader(fieldsSize), createDefaultAddBorderThickness());
			for (int i = 0; i < fields.size(); i++)
			{
				elmevio.reportschema.clipboard.SelectedEntityField field = fields.get(i);
				string origFieldName = field.getName();
				elmevio.reportschema.document.ExprFormat exprFormat = field.getFormat();
				// The header must be filled before the detail; each update returns a new grid
				// value that is reassigned.
				grid = updateGridHeader(grid, style, i, origFieldName);
				
				// Each field name yields a unique id, registered at once so later fields with the
				// same name get different ids.
				string id = elmevio.manip.impl.common.helpers.IdentGenerator.getIdent(origFieldName, exprs); 
				exprs = exprs.put(id, elmevio.odl.intf.types.query.NamedExpr.create(elmevio.odl.intf.types.query.NamedExprKind.createUnsupported(), elmevio.odl.intf.types.query.EnvStack.EMPTY));

				grid = updateGridDetail(grid, style, i, field.getAttrOrExpr(), field.getLinkPath(), id, exprFormat, er, entName);

			}
			elmevio.reportschema.clipboard.EntityTails tails = elmevio.reportschema.clipboard.EntityTails.EMPTY;
			// The tail is keyed by paramName, which paste also uses as the remapper key, so the
			// two match.
			tails = tails.put(paramName, tail);
			// The grid clipboard has cut-par false, so paste always sends it to ContentPaste.
			elmevio.reportschema.clipboard.ContentClipboardExt cbe = elmevio.reportschema.clipboard.ContentClipboardExt.create(elmevio.reportschema.clipboard.ClipboardDataContext.create(tails, elmevio.reportschema.clipboard.ValueTails.EMPTY), elmevio.manip.impl.helpers.ContentHelper.createWith(elmevio.reportschema.document.RSContentElem.createGrid(grid)), false, entName);
			elmevio.manip.impl.types.EntityContentRes cres = elmevio.manip.impl.types.EntityContentRes.create(cbe, paramName);

			return cres;
		}

		
		
		
		/// <summary>
		/// Only function parts have a function reference; entity or attribute parts are an internal
		/// error.
		/// </summary>
		private static elmevio.odl.intf.types.erschema.FunctionRef getFuncRef(elmevio.reportschema.clipboard.EntityPart ref_)
		{
			elmevio.odl.intf.types.erschema.FunctionRef ret;
			if (ref_.isFun())
			{
				ret = ref_.asFun().getRef();
			}
			else if (ref_.isEntity() || ref_.isAttr())
			{
				throw elmevio.manip.impl.err.ManipErrors.internalError();
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return ret;
		}

		/// <summary>
		/// The parameter name is the tail's entity name for entities and attributes, and the
		/// function name for functions.
		/// </summary>
		private static string getParamName(elmevio.reportschema.clipboard.EntityPart ref_)
		{
			elmevio.reportschema.clipboard.EntityTail tail;
			string R2;
			if (ref_.isEntity() || ref_.isAttr())
			{
				tail = getTail(ref_);
				R2 = tail.getTailType().getEntityName();
			}
			else if (ref_.isFun())
			{
				R2 = ref_.asFun().getRef().getFn();
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return R2;
		}

		/// <summary>
		/// Prefers the tail's uf name when present, else its entity name; for functions it equals
		/// the function name. For example, a tail with no uf name for entity Order gives Order.
		/// </summary>
		private static string getUfParamName(elmevio.reportschema.clipboard.EntityPart ref_)
		{
			elmevio.reportschema.clipboard.EntityTail tail;
			string name;
			string R1;
			if (ref_.isEntity() || ref_.isAttr())
			{
				tail = getTail(ref_);
				name = tail.tryGetUfname();
				if (name == null)
				{
					name = tail.getTailType().getEntityName();
				}
				R1 = name;
			}
			else if (ref_.isFun())
			{
				R1 = ref_.asFun().getRef().getFn();
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return R1;
		}
		
		/// <summary>
		/// Domain reached by following path from the given env ref.
		/// </summary>
		private static elmevio.odl.intf.types.query.DomainExpr mkDomain(elmevio.odl.intf.types.query.EnvRef @ref, elmevio.odl.intf.types.query.LinkPath path)
		{
			elmevio.odl.intf.types.query.DomainExpr dom = elmevio.odl.intf.types.query.DomainExpr.createLink(elmevio.odl.intf.types.query.LinkExpr.create(@ref, path));;
			return dom;
		}
		
		/// <summary>
		/// Returns null, so the grid gets no page header of its own.
		/// </summary>
		private static elmevio.reportschema.document.RSGridPageHeader createDefaultGridPageHeader(int max)
		{
			return null;
		}

		/// <summary>
		/// Appends a paragraph with the field expression to the detail cell of column i. Each level
		/// is rebuilt and written back up to the grid, otherwise the change is lost; column i must
		/// already exist.
		/// </summary>
		private static elmevio.reportschema.document.RSGrid updateGridDetail(elmevio.reportschema.document.RSGrid grid, elmevio.manip.intf.types.NewElemStyle style, int i, elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, elmevio.odl.intf.types.query.ScalarLinkPath linkPath, string id, elmevio.reportschema.document.ExprFormat exprFormat, elmevio.odl.intf.types.erschema.ERSchema er, string entName)
		{
			elmevio.reportschema.document.RSGridColumns columns = grid.getColumns();
			elmevio.reportschema.document.RSGridColumn column = columns.get(i);
			elmevio.reportschema.document.RSCell detail = column.getDetail();
			elmevio.reportschema.document.RSContent content = detail.getContent();
			elmevio.reportschema.document.RSContentElems elems = content.getElems();

			elems = elems.add(elmevio.reportschema.document.RSContentElem.createPar(createParWithElem(style, createExprForField(attrOrExpr, linkPath, id, exprFormat, er, entName))));
			
			content = content.setElems(elems);
			detail = detail.setContent(content);
			column = column.setDetail(detail);
			columns = columns.put(i, column);
			elmevio.reportschema.document.RSGrid ret = grid.setColumns(columns);
			return ret;
		}
		
		
		/// <summary>
		/// Field values use local env (0, 0), meaning the grid row being iterated.
		/// </summary>
		private static elmevio.reportschema.document.RSParElemKind createExprForField(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, elmevio.odl.intf.types.query.ScalarLinkPath scalarLinkPath, string id, elmevio.reportschema.document.ExprFormat exprFormat, elmevio.odl.intf.types.erschema.ERSchema er, string entName)
		{
			elmevio.odl.intf.types.query.ValueExpr mixed = createAttrExpr(attrOrExpr, scalarLinkPath, elmevio.odl.intf.types.query.EnvRefKind.mkLocal(0, 0), er, entName);
			
			elmevio.reportschema.document.RSParElemKind kind = elmevio.reportschema.document.RSParElemKind.createExpr(elmevio.reportschema.document.FormatExpr.create(elmevio.reportschema.document.Expr.mkExprWithId(id, elmevio.reportschema.document.ExprKind.createGlobal(elmevio.odl.intf.types.query.RSQueryVarRef.create(elmevio.odl.intf.types.query.ValueExprWithText.create("deprecated field", mixed)))), elmevio.reportschema.document.Formatting.create(exprFormat)));
			return kind;
		}

		/// <summary>
		/// An aggregate path becomes an aggregation: a loop over the aggregate's link path from
		/// envRefKind, with the attribute taken on each element via local (0, 0) and an empty path,
		/// combined by the path's aggregate kind. A simple path goes straight to the LinkPath
		/// overload.
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr createAttrExpr(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, elmevio.odl.intf.types.query.ScalarLinkPath scalarLinkPath, elmevio.odl.intf.types.query.EnvRefKind envRefKind, elmevio.odl.intf.types.erschema.ERSchema er, string entName)
		{
			elmevio.odl.intf.types.query.ValueExpr mixed;
			if (scalarLinkPath.isAggr())
			{
				elmevio.odl.intf.types.query.AggrLinkPath aggrLinkPath = scalarLinkPath.asAggr();
				elmevio.odl.intf.types.query.ForExpr @for = createForExpr(aggrLinkPath.getLinkPath(), envRefKind);
				elmevio.odl.intf.types.query.ValueExpr expr = createAttrExpr(attrOrExpr, elmevio.odl.intf.types.query.LinkPath.EMPTY, elmevio.odl.intf.types.query.EnvRefKind.mkLocal(0, 0), er, entName);
				mixed = elmevio.odl.intf.types.query.ValueExpr.mkAggregation(@for, expr, aggrLinkPath.getAggrKind());
			}
			else if (scalarLinkPath.isSimple())
			{
				elmevio.odl.intf.types.query.LinkPath linkPath = scalarLinkPath.asSimple();
				mixed = createAttrExpr(attrOrExpr, linkPath, envRefKind, er, entName);
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return mixed;
		}

		private static elmevio.odl.intf.types.query.ForExpr createForExpr(elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.query.EnvRefKind envRefKind)
		{
			// Loop over entities linked from envRefKind along linkPath, with the always-true
			// filter.
			elmevio.odl.intf.types.query.ForExpr @for = elmevio.odl.intf.types.query.ForExpr.mkForEntity(elmevio.odl.intf.types.query.DomainExpr.mkLink(elmevio.odl.intf.types.query.EnvRef.create(envRefKind, elmevio.odl.intf.types.erschema.EntityRef.create("DEPRECATED")), linkPath), TRUE_FILTER);
			return @for;
		}
		
		/// <summary>
		/// A data env with empty stack, query params and value params, so mapping depends only on
		/// the remapper.
		/// </summary>
		public static elmevio.manip.impl.types.DataEnv createEmptyDataEnv()
		{
			elmevio.odl.intf.types.query.QueryEnv qenv = elmevio.odl.intf.types.query.QueryEnv.create(elmevio.odl.intf.types.query.EnvStack.EMPTY, elmevio.odl.intf.types.query.RSQueryParams.EMPTY, elmevio.odl.intf.types.query.RSQueryValueParams.EMPTY);
			elmevio.manip.impl.types.DataEnv denv = elmevio.manip.impl.types.DataEnv.create(qenv);
			return denv;
		}

		/// <summary>
		/// Rewrites expr so that references to local env (0, 0) are linked to envRef along path for
		/// the given entity, using DataMapper with a single remapper.
		/// </summary>
		public static elmevio.odl.intf.types.query.ValueExpr remapExpr(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path)
		{
			elmevio.manip.impl.types.DataEnv denv = createEmptyDataEnv();
			elmevio.reportschema.SelectedRemapperArray remapper = createExprRemapperArray(entityRef, envRef, path);
			expr = elmevio.manip.impl.data.DataMapper.mapValueExpr(er, denv, expr, remapper);
			
			return expr;
		}

		private static elmevio.reportschema.SelectedRemapperArray createExprRemapperArray(elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path)
		{
			// Link-to action with an unknown env ident; it is keyed to local (0, 0), the env that
			// field expressions use.
			elmevio.reportschema.RemapperAction act = elmevio.reportschema.RemapperAction.mkLinkTo(entityRef, envRef, path, elmevio.odl.intf.types.query.EnvIdent.createUnknown());
			elmevio.odl.intf.types.query.EnvRefKind kind = elmevio.odl.intf.types.query.EnvRefKind.mkLocal(0, 0);
			elmevio.reportschema.SelectedRemapper newREM = elmevio.reportschema.SelectedRemapper.create(elmevio.reportschema.RemapperKey.createEnvRef(elmevio.reportschema.EnvRefKey.create(kind, false)), act);
			elmevio.reportschema.SelectedRemapperArray newRems = new elmevio.reportschema.SelectedRemapperArray().add(newREM);
			return newRems;
		}

		/// <summary>
		/// An attribute becomes an attribute value read from envRefKind along linkPath, typed as
		/// string. A stored expression is remapped so that its local references point to envRefKind
		/// along linkPath.
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr createAttrExpr(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.query.EnvRefKind envRefKind, elmevio.odl.intf.types.erschema.ERSchema er, string entName)
		{
			elmevio.odl.intf.types.query.ValueExpr R4;
			if (attrOrExpr.isAttr())
			{
				R4 = elmevio.odl.intf.types.query.ValueExpr.createAttribute(elmevio.odl.intf.types.query.AttrValueExpr.create(elmevio.odl.intf.types.query.EnvRef.create(envRefKind, elmevio.odl.intf.types.erschema.EntityRef.create("")), attrOrExpr.asAttr(), linkPath, elmevio.odl.intf.types.datatypes.DataType.createString()));
			}
			else if (attrOrExpr.isExpr())
			{
				elmevio.odl.intf.types.query.ValueExpr expr = attrOrExpr.asExpr();
				expr = remapExpr(er, expr, elmevio.odl.intf.types.erschema.EntityRef.create(entName), elmevio.odl.intf.types.query.EnvRef.create(envRefKind, elmevio.odl.intf.types.erschema.EntityRef.create("")), linkPath);
				R4 = expr;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return R4;
		}

		/// <summary>
		/// Same as createExprForField, but the value is read from the parameter named param, as
		/// plain (non-grid) content needs.
		/// </summary>
		private static elmevio.reportschema.document.RSParElemKind createParamExprForField(string param, elmevio.reportschema.clipboard.SelectedEntityField sef, string id, elmevio.odl.intf.types.erschema.ERSchema er, string entName)
		{
			
			elmevio.reportschema.document.ExprFormat format = sef.getFormat();
			elmevio.odl.intf.types.query.ValueExpr mixed = createAttrExpr(sef.getAttrOrExpr(), sef.getLinkPath(), elmevio.odl.intf.types.query.EnvRefKind.createParam(param), er, entName);
			
			elmevio.reportschema.document.RSParElemKind kind = elmevio.reportschema.document.RSParElemKind.createExpr(elmevio.reportschema.document.FormatExpr.create(elmevio.reportschema.document.Expr.mkExprWithId(id, elmevio.reportschema.document.ExprKind.createGlobal(elmevio.odl.intf.types.query.RSQueryVarRef.create(elmevio.odl.intf.types.query.ValueExprWithText.create("deprecated field", mixed)))), elmevio.reportschema.document.Formatting.create(format)));
			return kind;
		}

		
		/// <summary>
		/// The normal header exists because createIterContent always passes a default header.
		/// </summary>
		private static elmevio.reportschema.document.RSGrid updateGridHeader(elmevio.reportschema.document.RSGrid grid, elmevio.manip.intf.types.NewElemStyle style, int i, string field)
		{
			grid = grid.setNormalHeader(updateHeader(style, i, field, grid.tryGetNormalHeader()));
			return grid;
		}

		/// <summary>
		/// Appends a text paragraph with the field name to header cell i and writes the cell back
		/// into the header.
		/// </summary>
		private static elmevio.reportschema.document.RSGridHeader updateHeader(elmevio.manip.intf.types.NewElemStyle style, int i, string field, elmevio.reportschema.document.RSGridHeader head)
		{
		
			elmevio.reportschema.document.RSCells cells = head.getCells();
			elmevio.reportschema.document.RSCell cell = cells.get(i);
			elmevio.reportschema.document.RSContent content = cell.getContent();
			elmevio.reportschema.document.RSContentElems elems = content.getElems();

			elems = elems.add(elmevio.reportschema.document.RSContentElem.createPar(createParWithElem(style, elmevio.reportschema.document.RSParElemKind.createText(field))));
			
			
			
			content = content.setElems(elems);
			cell = cell.setContent(content);
			cells = cells.put(i, cell);
			
			head = head.setCells(cells);
			return head;
		}

		
		
		
		/// <summary>
		/// A new paragraph in the given style holding one element.
		/// </summary>
		private static elmevio.reportschema.document.RSPar createParWithElem(elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.RSParElemKind kind)
		{
			elmevio.reportschema.document.RSPar ret = addElemToPar(createEmptyPar(style), style, kind);
			return ret;
		}
		
		private static elmevio.reportschema.document.RSPar addElemToPar(elmevio.reportschema.document.RSPar par, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.RSParElemKind kind)
		{
			
			// The element uses the style's font.
			elmevio.reportschema.document.RSPar ret = par.setElems(par.getElems().add(elmevio.reportschema.document.RSParElem.create(style.getFont(), kind)));
			return ret;
		}
		
		
		
		private static elmevio.reportschema.document.RSPar createEmptyPar(elmevio.manip.intf.types.NewElemStyle style)
		{					
			// Paragraph formatting comes entirely from style, with no tab stops and no elements.
			elmevio.reportschema.document.RSPar ret = elmevio.reportschema.document.RSPar.create(style.getFont(), elmevio.reportschema.document.RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), elmevio.reportschema.document.RSParElems.EMPTY, style.getAddBorderThickness());
			return ret;
		}

		/// <summary>
		/// Builds max empty cells and max border lines, and passes a second list with one more
		/// line; for 3 fields that is 3 cells, 3 lines and 4 lines.
		/// </summary>
		private static elmevio.reportschema.document.RSGridHeader createDefaultGridHeader(int max)
		{
			elmevio.reportschema.document.RSCells cells = elmevio.reportschema.document.RSCells.EMPTY;
			elmevio.reportschema.document.RSBorderLines borders = elmevio.reportschema.document.RSBorderLines.EMPTY;
			for (int i = 0; i < max; i++)
			{
				cells = cells.add(createEmptyCell());
				borders = borders.add(createEmptyBorderLine());
			}
			elmevio.reportschema.document.RSGridHeader ret = elmevio.reportschema.document.RSGridHeader.create(cells, borders, borders.add(createEmptyBorderLine()));
			return ret;
		}
		
		private static elmevio.reportschema.document.RSCell createEmptyCell()
		{
			elmevio.reportschema.document.RSCell ret = elmevio.reportschema.document.RSCell.create(elmevio.reportschema.document.RSVAlign.createTop(), elmevio.reportschema.@base.Color.createTransparent(), createEmptyContent());
			return ret;
		}
		
		private static elmevio.reportschema.document.RSContent createEmptyContent()
		{
			elmevio.reportschema.document.RSContent ret = elmevio.manip.impl.helpers.ContentHelper.createEmpty();
			return ret;
		}

		private static elmevio.reportschema.document.RSGridColumns createDefaultGridColumns(int max)
		{
			elmevio.reportschema.document.RSGridColumns columns = elmevio.reportschema.document.RSGridColumns.EMPTY;
			for (int i = 0; i < max; i++)
			{
				// Each column gets a null first argument and an empty detail cell.
				columns = columns.add(elmevio.reportschema.document.RSGridColumn.create(null, createEmptyCell()));
			}
			return columns;
		}
		
		/// <summary>
		/// Three border lists of max lines and one of max + 1; for 2 fields, 2, 2, 2 and 3 lines.
		/// </summary>
		private static elmevio.reportschema.document.RSGridBorder createDefaultGridBorder(int max)
		{
			elmevio.reportschema.document.RSBorderLines borders = elmevio.reportschema.document.RSBorderLines.EMPTY;
			for (int i = 0; i < max; i++)
			{
				borders = borders.add(createEmptyBorderLine());
			}
			elmevio.reportschema.document.RSGridBorder ret = elmevio.reportschema.document.RSGridBorder.create(borders, borders, borders, borders.add(createEmptyBorderLine()));
			return ret;
		}
		
		private static elmevio.reportschema.@base.RSBorderLine createEmptyBorderLine()
		{
			elmevio.reportschema.@base.RSBorderLine ret = EMPTY_BORDER;
			return ret;
		}
		
		private static elmevio.reportschema.@base.Length createDefaultGridIndent()
		{
			elmevio.reportschema.@base.Length ret = DEFAULT_GRID_INDENT;
			return ret;
		}
		
		private static elmevio.reportschema.document.RSMargin createDefaultGridMargin()
		{
			return DEFAULT_GRID_MARGINS;
		}

		private static bool createDefaultAvoidBreaking()
		{
			return DEFAULT_AVOID_BREAKING_ROWS;
		}
		private static bool createDefaultAddBorderThickness()
		{
			return DEFAULT_ADD_BORDER_THICK;
		}
		


		
		
		/// <summary>
		/// Builds one paragraph per field, each reading the field from the parameter named after
		/// the tail's entity, with a "name: " label when there are several fields. The cut-par flag
		/// and the first field's name are stored in the clipboard.
		/// </summary>
		private static elmevio.manip.impl.types.EntityContentRes createPlainContent(elmevio.reportschema.clipboard.EntityPart ref_, elmevio.manip.intf.types.NewElemStyle style, string entName, elmevio.manip.impl.types.NewExprDict exprs, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema report)
		{
			bool cutPar = true;

			elmevio.reportschema.clipboard.SelectedEntityFieldArray fields = getFields(ref_);
			elmevio.reportschema.clipboard.EntityTail tail = getTail(ref_);
			bool withLabels = needLabels(ref_);
			// For a function part this is the function name, taken from the synthetic tail.
			string parName = tail.getTailType().getEntityName();
		
			elmevio.reportschema.document.RSContent content = createEmptyContent();
			// Stays null when there are no fields.
			string firstFieldName = null;
			for (int i = 0; i < fields.size(); i++)
			{
				elmevio.reportschema.clipboard.SelectedEntityField field = fields.get(i);
				if (i == 0)
				{
					firstFieldName = field.getName();
				}
				string id = elmevio.manip.impl.common.helpers.IdentGenerator.getIdent(field.getName(), exprs);
				exprs = exprs.put(id, elmevio.odl.intf.types.query.NamedExpr.create(elmevio.odl.intf.types.query.NamedExprKind.createUnsupported(), elmevio.odl.intf.types.query.EnvStack.EMPTY));

				elmevio.reportschema.document.RSContentElem elem;
				if (withLabels)
				{
					elem = elmevio.reportschema.document.RSContentElem.createPar(addElemToPar(createParWithElem(style, elmevio.reportschema.document.RSParElemKind.createText(field.getName() + ": ")), style, createParamExprForField(parName, field, id, schema, entName)));
				}
				else
				{
					elem = elmevio.reportschema.document.RSContentElem.createPar(addElemToPar(createEmptyPar(style), style, createParamExprForField(parName, field, id, schema, entName)));
				}
				content = elmevio.manip.impl.structmanip.ReportManip.addContentElem(content, elem);
			}
			// Cut-par is withLabels ^ true, so it is true exactly when no labels are used.
			elmevio.reportschema.clipboard.ContentClipboardExt cbe = elmevio.reportschema.clipboard.ContentClipboardExt.create(elmevio.reportschema.clipboard.ClipboardDataContext.create(elmevio.reportschema.clipboard.EntityTails.EMPTY.put(parName, tail), elmevio.reportschema.clipboard.ValueTails.EMPTY), content, withLabels ^ cutPar, firstFieldName);
			elmevio.manip.impl.types.EntityContentRes cres = elmevio.manip.impl.types.EntityContentRes.create(cbe, parName);

			return cres;
		}
		
		/// <summary>
		/// Add-param and link-to actions ask RelLinkHelper whether their path is a single path;
		/// domain-all, iter-group and function actions are never single; an optional-param action
		/// is wrong data; any other action is an inconsistent schema.
		/// </summary>
		private static bool isSinglePath(elmevio.reportschema.RemapperAction act, elmevio.odl.intf.types.erschema.RelationshipDefs defs)
		{
			bool R1;
			if (act.isAddParam())
			{
				R1 = elmevio.odl.helpers.RelLinkHelper.isSinglePath(defs, act.asAddParam().getPath());
			}
			else if (act.isLinkTo())
			{
				R1 = elmevio.odl.helpers.RelLinkHelper.isSinglePath(defs, act.asLinkTo().getLinkPath());
			}
			else if (act.isDomainAll() || act.isIterGroup() || act.isFunction())
			{
				R1 = false;
			}
			else if (act.isAddOptParam())
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return R1;
		}

		/// <summary>
		/// Parameter env ref named after the entity, with a placeholder entity ref.
		/// </summary>
		private static elmevio.odl.intf.types.query.EnvRef mkParamEnvRef(string entName)
		{
			elmevio.odl.intf.types.query.EnvRef @ref = elmevio.odl.intf.types.query.EnvRef.create(elmevio.odl.intf.types.query.EnvRefKind.createParam(entName), elmevio.odl.intf.types.erschema.EntityRef.create("???"));;
			return @ref;
		}
	}
}
