/*
 * Infers the result DataType of a query value expression without evaluating it. It checks which
 * kind of expression it has and recurses into the sub-expressions. Attribute references are typed
 * in two steps: first the owning entity is found, either from an environment frame on the
 * XmlEnvStack or from the last link of a relationship path in the ERSchema, then the attribute is
 * looked up on that entity. Aggregations and group-by items are typed inside a scope built by
 * tryComputeForExprStack, which places a new frame at stack index 0. A null result means the type
 * cannot be determined, and unsupported kinds throw through Err.
 */
using elmevio.odl_xml.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.helpers;
using elmevio.odl_xml.engine.helpers;
using elmevio.odl_xml.helpers;
using ocean.common;

namespace elmevio.odl_xml.engine
{
	public class XmlDataTypeComputer
	{
        /// <summary>
        /// Passed as the position argument of every EnvElemType.mkEntity built in this class.
        /// </summary>
        public static readonly string EMPTY_POS = "";

		/// <summary>
		/// Returns null, rather than throwing, when a type is unknown: an unregistered value
		/// parameter, an entity or attribute missing from the schema, a user function, or a scope
		/// that cannot be built. Callers must handle that null.
		/// </summary>
		public static DataType tryComputeDataType(ValueExpr expr, RSQueryValueParams vParams, ERSchema er, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
				DataType ret;
				if (expr.isConstVal())
				{
					ret = expr.asConstVal().getType();
				}
				else if (expr.isParentheses())
				{
					ret = tryComputeDataType(expr.asParentheses(), vParams, er, args, stack, @params);
				}
				else if (expr.isValueParam())
				{
					// A value parameter with no registered ParamDataType yields null instead of an
					// error.
					ParamDataType pdt = vParams.tryGet(expr.asValueParam());
					if (pdt == null)
					{
						ret = null;
					}
					else
					{
						ret = pdt.getSimpleType();
					}
				}
				else if (expr.isUnary())
				{
					ret = tryComputeUnaryDataType(expr.asUnary().getKind(), expr.asUnary().getExpr(), vParams, er, args, stack, @params);
				}
				else if (expr.isBinaryExpr())
				{
					ret = tryComputeBinaryDataType(expr.asBinaryExpr().getKind(), expr.asBinaryExpr().getE1(), expr.asBinaryExpr().getE2(), vParams, er, args, stack, @params);
				}
				else if (expr.isMultiExpr())
				{
					ret = tryComputeMultiDataType(expr.asMultiExpr().getKind(), expr.asMultiExpr().getExprs(), vParams, er, args, stack, @params);
				}
				else if (expr.isAttribute())
				{
					ret = tryComputeAttrType(er, expr.asAttribute().getAttrRef().getKey(), expr.asAttribute().getEnvRef(), expr.asAttribute().getLinkPath(), args, stack, @params);
				}
				else if (expr.isValueRef())
				{
					LocalEnvRef @ref = expr.asValueRef();
					// The stack index picks a frame counted from the innermost one at 0, and the
					// item index picks an element within that frame; the element's stored type is
					// the result.
					if (stack.size() <= @ref.getStackIx())
					{
						ocean.common.Err.err();
					}
					ret = stack.get(@ref.getStackIx()).getItems().get(@ref.getItemIx()).getType();
				}
				else if (expr.isAggregation())
				{
					ret = tryComputeAggrType(expr.asAggregation().getAggrFunc(), expr.asAggregation().getIter(), expr.asAggregation().getExpr(), vParams, er, args, stack, @params);
				}
				else if (expr.isCmpMany())
				{
					// Comparisons and exists tests are boolean, and counts are integer, whatever
					// the types of their operands.
					ret = DataType.createBoolean();
				}
				else if (expr.isExists())
				{
					ret = DataType.createBoolean();
				}
				else if (expr.isCount())
				{
					ret = DataType.createInteger();
				}
				else if (expr.isExprRef())
				{
					// ExprRef, Error, SpecialSql and bare ForExpr kinds have no type here and
					// throw.
					throw ocean.common.Err.err();
				}
				else if (expr.isError())
				{
					throw ocean.common.Err.err();
				}
				else if (expr.isSpecialSql())
				{
					throw ocean.common.Err.err();
				}
				else if (expr.isForExpr())
				{
					throw ocean.common.Err.err();
				}
				else if (expr.isAggregationWithRef())
				{
					// Only an inline ForExpr iterator is supported, so it can be typed the same
					// way as a plain aggregation; a Ref iterator throws.
					ForExprVal iter = expr.asAggregationWithRef().getIter();
					ForExpr iterExpr;
					if (iter.isForExpr())
					{
						iterExpr = iter.asForExpr();
					}
					else if (iter.isRef())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(iter);
					}
					ret = tryComputeAggrType(expr.asAggregationWithRef().getAggrFunc(), iterExpr, expr.asAggregationWithRef().getExpr(), vParams, er, args, stack, @params);
				}
				else if (expr.isCmpManyWithRef())
				{
					ret = DataType.createBoolean();
				}
				else if (expr.isExistsWithRef())
				{
					ret = DataType.createBoolean();
				}
				else if (expr.isCountWithRef())
				{
					ret = DataType.createInteger();
				}
				else if (expr.isHierarchyExpr())
				{
					// A hierarchy path is typed as a string and a level as an integer; any other
					// hierarchy kind throws.
					HierarchyExprKind kind = expr.asHierarchyExpr().getKind();
					if (kind.isPath())
					{
						ret = DataType.createString();
					}
					else if (kind.isLevel())
					{
						ret = DataType.createInteger();
					}
					else
					{
						throw ocean.common.Err.errM(kind);
					}
				}
				else
				{
					throw ocean.common.Err.errM(expr);
				}
				return ret;
		}

		/// <summary>
		/// Neg keeps the operand's type, and every other unary kind has a fixed type; Round, for
		/// example, gives integer.
		/// </summary>
		private static DataType tryComputeUnaryDataType(UnaryExprKind kind, ValueExpr e, RSQueryValueParams vParams, ERSchema er, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
				DataType ret;
				if (kind.isNeg())
				{
					ret = tryComputeDataType(e, vParams, er, args, stack, @params);
				}
				else if (kind.isNot())
				{
					ret = DataType.createBoolean();
				}
				else if (kind.isStrLen())
				{
					ret = DataType.createInteger();
				}
				else if (kind.isToString())
				{
					ret = DataType.createString();
				}
				else if (kind.isRound())
				{
					ret = DataType.createInteger();
				}
				else if (kind.isToDecimal())
				{
					ret = DataType.createDecimal();
				}
				else if (kind.isToInteger())
				{
					ret = DataType.createInteger();
				}
				else if (kind.isDatePart())
				{
					ret = DataType.createInteger();
				}
				else if (kind.isIsNull())
				{
					ret = DataType.createBoolean();
				}
				else if (kind.isExtractDate())
				{
					ret = DataType.createDatetime();
				}
				else if (kind.isExtractTime())
				{
					ret = DataType.createDatetime();
				}
				else
				{
					throw ocean.common.Err.errM(kind);
				}
				return ret;
		}

		/// <summary>
		/// For arithmetic, the left operand's type wins unless it is integer, and then the right
		/// operand decides. Traces: integer+decimal gives decimal, decimal+integer gives decimal,
		/// string+integer gives string, integer+integer gives integer. If the left type is unknown,
		/// the result is null and the right operand is not typed.
		/// </summary>
		private static DataType tryComputeBinaryDataType(BinaryExprKind kind, ValueExpr e1, ValueExpr e2, RSQueryValueParams vParams, ERSchema er, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
				DataType ret;
				if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv())
				{
					DataType dt1 = tryComputeDataType(e1, vParams, er, args, stack, @params);
					if (dt1 == null)
					{
						ret = null;
					}
					else if (dt1.isBoolean() || dt1.isDecimal() || dt1.isString() || dt1.isDatetime() || dt1.isError())
					{
						ret = dt1;
					}
					else if (dt1.isInteger())
					{
						ret = tryComputeDataType(e2, vParams, er, args, stack, @params);
					}
					else
					{
						throw ocean.common.Err.errM(dt1);
					}
				}
				else if (kind.isAnd() || kind.isOr())
				{
					ret = DataType.createBoolean();
				}
				else if (kind.isNvl())
				{
					// Nvl takes the type of its first operand only, so it is null when that type
					// is unknown.
					ret = tryComputeDataType(e1, vParams, er, args, stack, @params);
				}
				else if (kind.isCmp())
				{
					ret = DataType.createBoolean();
				}
				else if (kind.isStrPrefix() || kind.isStrSuffix())
				{
					ret = DataType.createString();
				}
				else if (kind.isStrPos())
				{
					ret = DataType.createInteger();
				}
				else if (kind.isDateDiff())
				{
					ret = DataType.createInteger();
				}
				else if (kind.isDateAdd())
				{
					ret = DataType.createDatetime();
				}
				else
				{
					throw ocean.common.Err.errM(kind);
				}
				return ret;
		}

		private static DataType tryComputeMultiDataType(MultiExprKind kind, ValueExprs exprs, RSQueryValueParams @params, ERSchema er, RSQueryArgs args, XmlEnvStack stack, RSQueryParams params2)
		{
				DataType ret;
				if (kind.isSubstring())
				{
					ret = DataType.createString();
				}
				else if (kind.isInList())
				{
					ret = DataType.createBoolean();
				}
				else if (kind.isIfElse())
				{
					// Only elements 1 and 2 are typed; element 0 does not affect the result.
					DataType dt1 = tryComputeDataType(exprs.get(1), @params, er, args, stack, params2);
					DataType dt2 = tryComputeDataType(exprs.get(2), @params, er, args, stack, params2);
					// If one branch is unknown, the other branch's type is used. If both are known
					// and match under DatatypeComparator, the first is used; if they conflict, the
					// result is null.
					if (dt1 == null)
					{
						ret = dt2;
					}
					else if (dt2 == null)
					{
						ret = dt1;
					}
					else if (DatatypeComparator.isMatchingType(dt1, dt2))
					{
						ret = dt1;
					}
					else
					{
						ret = null;
					}
				}
				else if (kind.isUserFunc())
				{
					// A user function's return type is not known here.
					ret = null;
				}
				else if (kind.isToday())
				{
					ret = DataType.createDatetime();
				}
				else if (kind.isCreateDate() || kind.isCreateTime())
				{
					throw ocean.common.Err.err("this must be inlined in query retriever");
				}
				else if (kind.isStrCat() || kind.isInfixStrCat())
				{
					ret = DataType.createString();
				}
				else
				{
					throw ocean.common.Err.errM(kind);
				}
				return ret;
		}

		/// <summary>
		/// Resolves the entity name, then the entity, then the attribute; a missing entity or
		/// attribute gives null.
		/// </summary>
		private static DataType tryComputeAttrType(ERSchema er, string attr, EnvRef envRef, LinkPath linkPath, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
				string entity = computeEntityName(er, envRef, linkPath, args, stack, @params);
				Entity ent = er.getEntities().tryGet(entity);
				DataType ret;
				if (ent == null)
				{
					ret = null;
				}
				else
				{
					FieldAttrType fat = ent.getAttr().tryGet(attr);
					if (fat == null)
					{
						ret = null;
					}
					else
					{
						ret = fat.getType();
					}
				}
				return ret;
		}

		/// <summary>
		/// With no link path, the env ref must resolve to an entity frame, and a scalar frame
		/// throws. Otherwise only the last link matters: forward gives the relationship's target
		/// entity, backward gives its source. For a path A→B then B→C, forward, the result is C.
		/// </summary>
		private static string computeEntityName(ERSchema er, EnvRef envRef, LinkPath linkPath, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
				string entityName;
				if (linkPath.size() == 0)
				{
					XmlEnvElem el = XmlEnvRefHelper.resolveEnvRef(envRef, args, stack, @params);
					EnvElemType envType = el.getValue();
					if (envType.isEntity())
					{
						entityName = envType.asEntity().getEntity();
					}
					else if (envType.isScalar())
					{
						throw ocean.common.Err.err();
					}
					else
					{
						throw ocean.common.Err.errM(envType);
					}
				}
				else
				{
					RelLink rl = linkPath.get(linkPath.size() - 1);
					Relationship r = RelLinkHelper.tryGetRelationship(rl, er.getRels());
					if (r == null)
					{
						ocean.common.Err.err();
					}
					if (rl.getForward())
					{
						entityName = r.getEntTo().getEntityName();
					}
					else
					{
						entityName = r.getEntFrom().getEntityName();
					}
				}
				return entityName;
		}

        /// <summary>
        /// Same link-path rule as computeEntityName, but an empty path falls back to baseEntity
        /// instead of resolving an env ref.
        /// </summary>
        private static string computeEntityGroupBy(ERSchema er, string baseEntity, LinkPath linkPath, RSQueryArgs args, XmlEnvStack stack)
		{
				string entityName;
                if (linkPath.size() == 0)
				{
                    entityName = baseEntity;
                   
				}
				else
				{
					RelLink rl = linkPath.get(linkPath.size() - 1);
					Relationship r = RelLinkHelper.tryGetRelationship(rl, er.getRels());
					if (r == null)
					{
						ocean.common.Err.err();
					}
					if (rl.getForward())
					{
						entityName = r.getEntTo().getEntityName();
					}
					else
					{
						entityName = r.getEntFrom().getEntityName();
					}
				}
				return entityName;
		}

		/// <summary>
		/// Sum, Max and Min keep the type of the aggregated expression, which is typed inside the
		/// iteration scope so that its references resolve against the iterated entity. Avg is
		/// always decimal, and other functions throw.
		/// </summary>
		private static DataType tryComputeAggrType(AggrFunction funct, ForExpr forExpr, ValueExpr expr, RSQueryValueParams vParams, ERSchema er, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
				DataType ret;
				if (funct.isSum() || funct.isMax() || funct.isMin())
				{
					XmlEnvStack stack2 = tryComputeForExprStack(stack, forExpr, vParams, er, args, @params);
					// The scope could not be built, for example from an empty join or an unknown
					// group, so the type is unknown.
					if (stack2 == null)
					{
						ret = null;
					}
					else
					{
						ret = tryComputeDataType(expr, vParams, er, args, stack2, @params);
					}
				}
				else if (funct.isAvg())
				{
					ret = DataType.createDecimal();
				}
				else
				{
					throw ocean.common.Err.errM(funct);
				}
				return ret;
		}

		/// <summary>
		/// Builds the scope stack an iteration introduces, or returns null when it cannot be built.
		/// ForEntity and ForJoin push one frame holding a single entity element; a join uses only
		/// its first element, and an empty join gives null. GroupBy adds a frame with one element
		/// per group item plus a group record for the grouped entity. IterGroup pushes the first
		/// record of the referenced group, and an Error kind gives null.
		/// </summary>
		public static XmlEnvStack tryComputeForExprStack(XmlEnvStack stack, ForExpr expr, RSQueryValueParams vParams, ERSchema er, RSQueryArgs args, RSQueryParams @params)
		{
				XmlEnvStack ret;
				if (expr.isForEntity())
				{
					string entity = computeForEntityName(expr.asForEntity(), er, args, stack, @params);
					// Entity elements in this class are always paired with the string data type.
					XmlEnvElem elem = XmlEnvElem.create(EnvElemType.mkEntity(EMPTY_POS, entity), DataType.createString());
					ret = pushElem(stack, elem);
				}
				else if (expr.isForJoin())
				{
					if (expr.asForJoin().size() == 0)
					{
						return null;
					}
					string entity = computeForEntityName(expr.asForJoin().get(0), er, args, stack, @params);
					XmlEnvElem elem = XmlEnvElem.create(EnvElemType.mkEntity(EMPTY_POS, entity), DataType.createString());
					ret = pushElem(stack, elem);
				}
				else if (expr.isGroupBy())
				{
					GroupByExpr gby = expr.asGroupBy();
					string gbEntity = tryComputeForEntityName(gby.getIter(), er, args, stack, @params);
					// The grouped entity is unknown when the iteration refers to a group that is
					// missing from the stack.
					if (gbEntity == null)
					{
							return null;
					}
					GroupItems gbis = gby.getGroupItems();
					XmlEnvElems elems = XmlEnvElems.EMPTY;
					for (int i = 0; i < gbis.size(); i++)
					{
						XmlEnvElem elem = tryGetEnvElemForGroupItem(gbis.get(i), vParams, er, args, gbEntity, stack, @params);
						// One untyped group item makes the whole group-by scope unknown.
						if (elem == null)
						{
							return null;
						}
						elems = elems.add(elem);
					}
					XmlEnvGroup group = XmlEnvGroup.create(XmlRecords.EMPTY.add(XmlEnvElem.create(EnvElemType.mkEntity(EMPTY_POS, gbEntity), DataType.createString())), gbEntity);
					// Inserted directly rather than through pushElem because this frame carries
					// both the item elements and a group, while pushElem always leaves the group
					// null.
					ret = stack.insert(0, XmlEnvStackElem.create(elems, group));
				}
				else if (expr.isIterGroup())
				{
					XmlRecords group = tryGetGroup(stack, expr.asIterGroup().getRef());
					// A missing or empty group has no record to stand for the iterated row.
					if (group == null || group.size() == 0)
					{
						return null;
					}
					ret = pushElem(stack, group.get(0));
				}
				else if (expr.isError())
				{
						return null;
				}
				else
				{
					throw ocean.common.Err.errM(expr);
				}
				return ret;
		}

		/// <summary>
		/// ForEntity resolves through its domain. IterGroup takes the entity stored on the
		/// referenced group, which is null when no such group exists.
		/// </summary>
		public static string tryComputeForEntityName(GroupByForExpr expr, ERSchema er, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
				string entity;
				if (expr.isForEntity())
				{
					entity = computeForEntityName(expr.asForEntity(), er, args, stack, @params);
				}
				else if (expr.isIterGroup())
				{
					entity = tryComputeEntityName(expr.asIterGroup(), stack);
				}
				else
				{
					throw ocean.common.Err.errM(expr);
				}
				return entity;
		}

		private static string tryComputeEntityName(IterGroupExpr expr, XmlEnvStack stack)
		{
				XmlEnvGroup group = tryGetEnvGroup(stack, expr.getRef());
				string ret;
				if (group == null)
				{
					ret = null;
				}
				else
				{
					ret = group.getEntity();
				}
				return ret;
		}

		/// <summary>
		/// The ref is a stack index. An index past the end gives null instead of failing, and so
		/// does a frame that has no group.
		/// </summary>
		private static XmlEnvGroup tryGetEnvGroup(XmlEnvStack stack, int @ref)
		{
				XmlEnvGroup ret;
				if (@ref >= stack.size())
				{
					ret = null;
				}
				else
				{
					ret = stack.get(@ref).tryGetGroup();
				}
				return ret;
		}

		private static XmlRecords tryGetGroup(XmlEnvStack stack, int @ref)
		{
				XmlRecords ret;
				if (@ref >= stack.size())
				{
					ret = null;
				}
				else
				{
					XmlEnvGroup group = stack.get(@ref).tryGetGroup();
					if (group == null)
					{
						ret = null;
					}
					else
					{
						ret = group.getRecords();
					}
				}
				return ret;
		}

		/// <summary>
		/// An expression item is typed with the grouped entity pushed as the innermost frame, so
		/// attribute refs resolve against it; the resulting element has an empty entity name and
		/// the computed type. An entity item names the entity reached along its link path from the
		/// grouped entity.
		/// </summary>
		private static XmlEnvElem tryGetEnvElemForGroupItem(GroupItem gi, RSQueryValueParams vParams, ERSchema er, RSQueryArgs args, string entity, XmlEnvStack stack, RSQueryParams @params)
		{
				XmlEnvElem ret;
				if (gi.isExpr())
				{
					DataType dt = tryComputeDataType(gi.asExpr(), vParams, er, args, pushElem(stack, XmlEnvElem.create(EnvElemType.mkEntity(EMPTY_POS, entity), DataType.createString())), @params);
					if (dt == null)
					{
						ret = null;
					}
					else
					{
						@ret = XmlEnvElem.create(EnvElemType.mkEntity(EMPTY_POS, ""), dt);
					}
				}
				else if (gi.isEntity())
				{
					string gbEntity = computeEntityGroupBy(er, entity, gi.asEntity(), args, stack);
					ret = XmlEnvElem.create(EnvElemType.mkEntity(EMPTY_POS, gbEntity), DataType.createString());
				}
				else
				{
					throw ocean.common.Err.errM(gi);
				}
				return ret;
		}

		/// <summary>
		/// Puts a one-element frame with no group at index 0, so existing frames each move one
		/// index deeper.
		/// </summary>
		private static XmlEnvStack pushElem(XmlEnvStack stack, XmlEnvElem elem)
		{
				XmlEnvStack ret = stack.insert(0, XmlEnvStackElem.create(XmlEnvElems.EMPTY.add(elem), null));
				return ret;
		}

		/// <summary>
		/// The entity comes from the domain kind: link domains follow their env ref and path, All
		/// and Where name the entity directly, and a user-function domain uses the function's name.
		/// </summary>
		private static string computeForEntityName(ForEntity expr, ERSchema er, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
				DomainExpr domain = expr.getDomain();
				string entity;
				if (domain.isLink())
				{
					entity = computeEntityName(er, domain.asLink().getEnvRef(), domain.asLink().getLinkPath(), args, stack, @params);
				}
				else if (domain.isAll())
				{
					entity = domain.asAll().getEntityName();
				}
				else if (domain.isWhere())
				{
					entity = domain.asWhere().getEntity().getEntityName();
				}
				else if (domain.isUserFunct())
				{
					entity = domain.asUserFunct().getName().getFn();
				}
				else
				{
					throw ocean.common.Err.errM(domain);
				}
				return entity;
		}
	}
}
