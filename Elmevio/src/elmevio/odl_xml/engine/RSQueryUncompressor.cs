/*
 * Expands compressed entities, which the schema stores as a single relationship under the entity's
 * own name, back into a real entity joined by two relationships. uncompressSchema rewrites the ER
 * schema, and uncompressRSQuery walks the whole query tree (iterators, variables, value, for,
 * group and domain expressions), rebuilding each node around uncompressLinkPath, which splits
 * every path step over a compressed relationship into two steps. Each rebuild goes through setters
 * whose return values are reassigned, and the walk throws Err.errM on any node kind it does not
 * recognise. uncompressRSQuery looks each compressed name up as a relationship in the schema it is
 * given, so it needs the schema as it was before uncompressSchema removed those relationships.
 */
using System;
using ocean.common;

using elmevio.odl.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

using VjSharpCore = com.ms.vjsharp.lang;


namespace elmevio.odl_xml.engine
{
	public class RSQueryUncompressor
	{
		/// <summary>
		/// For each compressed name E whose relationship runs from A to B, the schema loses
		/// relationship E and gains getRelName(A, E) from A to E, with quantity one on both sides,
		/// and getRelName(E, B) from E to B with the original quantities. It also gains an entity E
		/// whose record holds the one identity field named and typed through xmlMapping. Names are
		/// handled in list order, each on the schema produced by the previous one.
		/// </summary>
		public static ERSchema uncompressSchema(ERSchema er, EntitiesAsRels compressed, EntitiesXMLMapping xmlMapping)
		{
			for (int i = 0; i < compressed.size(); i++)
			{
				String entity = compressed.get(i);
				Relationship rel = er.getRels().tryGet(entity);
				if (rel == null)
				{
					Err.err();
				}
				// The old relationship is removed before its replacements are added, so A and B
				// are afterwards linked only through E.
				er = er.setRels(er.getRels().remove(entity));
				er = er.setRels(er.getRels().put(elmevio.odl_xml.helpers.XMLSchemaHelper.getRelName(rel.getEntFrom().getEntityName(), entity), Relationship.create(rel.getEntFrom(), EntityRef.create(entity), RelQty.createOne(), RelQty.createOne())));
				er = er.setRels(er.getRels().put(elmevio.odl_xml.helpers.XMLSchemaHelper.getRelName(entity, rel.getEntTo().getEntityName()), Relationship.create(EntityRef.create(entity), rel.getEntTo(), rel.getQtyFrom(), rel.getQtyTo())));
				er = er.setEntities(er.getEntities().put(entity, Entity.create(RecAttrType.EMPTY.put(elmevio.odl_xml.helpers.XMLSchemaHelper.getID(entity, xmlMapping), FieldAttrType.create(elmevio.odl_xml.helpers.XMLSchemaHelper.getIdType(entity, xmlMapping), true)), false)));
			}
			return er;
		}

		/// <summary>
		/// Only the root node is replaced; the query's other settings are kept through setRoot.
		/// </summary>
		public static RSQuery uncompressRSQuery(ERSchema er, EntitiesAsRels compressed, RSQuery query)
		{
			RSQuery result = query.setRoot(uncompressRSQueryNode(er, compressed, query.getRoot()));
			return result;
		}

		/// <summary>
		/// Rebuilds iterators and variables in their original order; each iterator's nested node is
		/// processed recursively, so the whole subtree below the root is covered.
		/// </summary>
		private static RSQueryNode uncompressRSQueryNode(ERSchema er, EntitiesAsRels compressed, RSQueryNode node)
		{
			QueryIters iters = QueryIters.EMPTY;
			for (int i = 0; i < node.getIters().size(); i++)
			{
				iters = iters.add(node.getIters().get(i).setExpr(uncompressOrderedForExpr(er, compressed, node.getIters().get(i).getExpr())).setNode(uncompressRSQueryNode(er, compressed, node.getIters().get(i).getNode())));
			}
			QueryVars vars = QueryVars.EMPTY;
			for (int j = 0; j < node.getVars().size(); j++)
			{
				vars = vars.add(node.getVars().get(j).setExpr(uncompressValueExpr(er, compressed, node.getVars().get(j).getExpr())));
			}
			RSQueryNode result = node.setIters(iters).setVars(vars);
			return result;
		}

		/// <summary>
		/// A variable holds either a value expression or an identifier path; anything else throws
		/// Err.errM with the expression.
		/// </summary>
		private static QueryVarExpr uncompressValueExpr(ERSchema er, EntitiesAsRels compressed, QueryVarExpr expr)
		{
			QueryVarExpr result;
			if (expr.isValueExpr())
			{
				ValueExpr valueExpr = uncompressValueExpr(er, compressed, expr.asValueExpr());
				result = QueryVarExpr.createValueExpr(valueExpr);
			}
			else
			{
				if (expr.isIdentExpr())
				{
					IdentExpr identExpr = uncompressIdentExpr(er, compressed, expr.asIdentExpr());
					result = QueryVarExpr.createIdentExpr(identExpr);
				}
				else
				{
					throw ocean.common.Err.errM(expr);
				}
			}
			return result;
		}

		private static IdentExpr uncompressIdentExpr(ERSchema er, EntitiesAsRels compressed, IdentExpr expr)
		{
			// Only the identifier's link path changes; the rest of the identifier is kept through
			// setLinkPath.
			LinkPath lp = uncompressLinkPath(er, compressed, expr.getLinkPath());
			IdentExpr result = expr.setLinkPath(lp);
			return result;
		}

		/// <summary>
		/// Walks every kind of value expression; constants, parameters, references, errors and special
		/// SQL hold no link paths and are returned unchanged. An unknown kind raises an error.
		/// </summary>
		private static ValueExpr uncompressValueExpr(ERSchema er, EntitiesAsRels compressed, ValueExpr expr)
		{
			ValueExpr result;
			if (expr.isConstVal())
			{
				result = expr;
			}
			else
			{
				if (expr.isParentheses())
				{
					// asParentheses yields the inner expression, which is rewritten and then
					// wrapped in parentheses again.
					result = ValueExpr.createParentheses(uncompressValueExpr(er, compressed, expr.asParentheses()));
				}
				else
				{
					if (expr.isValueParam())
					{
						result = expr;
					}
					else
					{
						if (expr.isUnary())
						{
							result = ValueExpr.createUnary(expr.asUnary().setExpr(uncompressValueExpr(er, compressed, expr.asUnary().getExpr())));
						}
						else
						{
							if (expr.isBinaryExpr())
							{
								result = ValueExpr.createBinaryExpr(expr.asBinaryExpr().setE1(uncompressValueExpr(er, compressed, expr.asBinaryExpr().getE1())).setE2(uncompressValueExpr(er, compressed, expr.asBinaryExpr().getE2())));
							}
							else
							{
								if (expr.isMultiExpr())
								{
									result = ValueExpr.createMultiExpr(expr.asMultiExpr().setExprs(uncompressValueExprs(er, compressed, expr.asMultiExpr().getExprs())));
								}
								else
								{
									if (expr.isAttribute())
									{
										// Within value expressions, attribute references hold link
										// paths directly; the other branches only recurse or pass
										// the expression through.
										result = ValueExpr.createAttribute(expr.asAttribute().setLinkPath(uncompressLinkPath(er, compressed, expr.asAttribute().getLinkPath())));
									}
									else
									{
										if (expr.isValueRef() || expr.isValueRef())
										{
											result = expr;
										}
										else
										{
											if (expr.isAggregation())
											{
												result = ValueExpr.createAggregation(expr.asAggregation().setExpr(uncompressValueExpr(er, compressed, expr.asAggregation().getExpr())).setIter(uncompressForExpr(er, compressed, expr.asAggregation().getIter())));
											}
											else
											{
												if (expr.isCmpMany())
												{
													result = ValueExpr.createCmpMany(expr.asCmpMany().setExpr(uncompressValueExpr(er, compressed, expr.asCmpMany().getExpr())).setValueExpr(uncompressValueExpr(er, compressed, expr.asCmpMany().getValueExpr())).setIter(uncompressForExpr(er, compressed, expr.asCmpMany().getIter())));
												}
												else
												{
													if (expr.isExists())
													{
														result = ValueExpr.createExists(uncompressForExpr(er, compressed, expr.asExists()));
													}
													else
													{
														if (expr.isCount())
														{
															result = ValueExpr.createCount(uncompressForExpr(er, compressed, expr.asCount()));
														}
														else
														{
															if (expr.isExprRef())
															{
																result = expr;
															}
															else
															{
																if (expr.isError())
																{
																	result = expr;
																}
																else
																{
																	if (expr.isSpecialSql())
																	{
																		result = expr;
																	}
																	else
																	{
																		if (expr.isForExpr())
																		{
																			result = ValueExpr.createForExpr(uncompressForExpr(er, compressed, expr.asForExpr()));
																		}
																		else
																		{
																			if (expr.isAggregationWithRef())
																			{
																				// The WithRef forms keep their iterator in a
																				// ForExprVal; getForExpr unwraps it, throwing if it
																				// is only a reference, and the rewritten iterator is
																				// wrapped back as an inline for-expression.
																				ForExpr forExpr = getForExpr(expr.asAggregationWithRef().getIter());
																				ForExprVal forExprVal = ForExprVal.createForExpr(uncompressForExpr(er, compressed, forExpr));
																				result = ValueExpr.createAggregationWithRef(expr.asAggregationWithRef().setExpr(uncompressValueExpr(er, compressed, expr.asAggregationWithRef().getExpr())).setIter(forExprVal));
																			}
																			else
																			{
																				if (expr.isCmpManyWithRef())
																				{
																					ForExpr forExpr2 = getForExpr(expr.asCmpManyWithRef().getIter());
																					ForExprVal forExprVal2 = ForExprVal.createForExpr(uncompressForExpr(er, compressed, forExpr2));
																					result = ValueExpr.createCmpManyWithRef(expr.asCmpManyWithRef().setExpr(uncompressValueExpr(er, compressed, expr.asCmpManyWithRef().getExpr())).setValueExpr(uncompressValueExpr(er, compressed, expr.asCmpManyWithRef().getValueExpr())).setIter(forExprVal2));
																				}
																				else
																				{
																					if (expr.isExistsWithRef())
																					{
																						ForExpr forExpr3 = getForExpr(expr.asExistsWithRef());
																						ForExprVal forExprVal3 = ForExprVal.createForExpr(uncompressForExpr(er, compressed, forExpr3));
																						result = ValueExpr.createExistsWithRef(forExprVal3);
																					}
																					else
																					{
																						if (expr.isCountWithRef())
																						{
																							ForExpr forExpr4 = getForExpr(expr.asCountWithRef());
																							ForExprVal forExprVal4 = ForExprVal.createForExpr(uncompressForExpr(er, compressed, forExpr4));
																							result = ValueExpr.createCountWithRef(forExprVal4);
																						}
																						else
																						{
																							if (expr.isHierarchyExpr())
																							{
																								result = ValueExpr.createHierarchyExpr(uncompressHierarchyExpr(er, compressed, expr.asHierarchyExpr()));
																							}
																							else
																							{
																								throw ocean.common.Err.errM(expr);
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
			}
			return result;
		}

		/// <summary>
		/// Only a path hierarchy holds a value expression to rewrite; a level hierarchy is returned
		/// as it is, and any other kind throws Err.errM.
		/// </summary>
		private static HierarchyExpr uncompressHierarchyExpr(ERSchema er, EntitiesAsRels compressed, HierarchyExpr expr)
		{
			HierarchyExprKind kind = expr.getKind();
			if (kind.isPath())
			{
				PathExpr path = kind.asPath();
				kind = HierarchyExprKind.createPath(path.setPathElem(uncompressValueExpr(er, compressed, path.getPathElem())));
				expr = expr.setKind(kind);
			}
			else
			{
				if (!kind.isLevel())
				{
					throw ocean.common.Err.errM(kind);
				}
			}
			return expr;
		}

		/// <summary>
		/// Builds a new list in the same order; an empty input gives ValueExprs.EMPTY.
		/// </summary>
		private static ValueExprs uncompressValueExprs(ERSchema er, EntitiesAsRels compressed, ValueExprs exprs)
		{
			ValueExprs result = ValueExprs.EMPTY;
			for (int i = 0; i < exprs.size(); i++)
			{
				result = result.add(uncompressValueExpr(er, compressed, exprs.get(i)));
			}
			return result;
		}

		/// <summary>
		/// Rewrites the iterator and the inner expression of each sort item, keeping each item's
		/// other settings through the setters; the result is built fresh from these two parts.
		/// </summary>
		private static OrderedForExpr uncompressOrderedForExpr(ERSchema er, EntitiesAsRels compressed, OrderedForExpr expr)
		{
			ForExpr forExpr = uncompressForExpr(er, compressed, expr.getIter());
			SortOrder sortOrder = SortOrder.EMPTY;
			for (int i = 0; i < expr.getSortOrder().size(); i++)
			{
				sortOrder = sortOrder.add(expr.getSortOrder().get(i).setExpr(expr.getSortOrder().get(i).getExpr().setExpr(uncompressValueExpr(er, compressed, expr.getSortOrder().get(i).getExpr().getExpr()))));
			}
			return OrderedForExpr.create(forExpr, sortOrder);
		}

		/// <summary>
		/// Entity and join iterators rewrite each entity's domain and filter; a group-by rewrites
		/// its source, group items and filter; an iter-group rewrites only its filter; error
		/// iterators pass through; any other kind throws.
		/// </summary>
		private static ForExpr uncompressForExpr(ERSchema er, EntitiesAsRels compressed, ForExpr expr)
		{
			ForExpr result;
			if (expr.isForEntity())
			{
				result = ForExpr.createForEntity(uncompressForEntity(er, compressed, expr.asForEntity()));
			}
			else
			{
				if (expr.isForJoin())
				{
					ForEntities entities = ForEntities.EMPTY;
					// Join members are rewritten one by one and keep their order.
					for (int i = 0; i < expr.asForJoin().size(); i++)
					{
						entities = entities.add(uncompressForEntity(er, compressed, expr.asForJoin().get(i)));
					}
					result = ForExpr.createForJoin(entities);
				}
				else
				{
					if (expr.isGroupBy())
					{
						GroupByExpr groupBy = expr.asGroupBy();
						GroupByForExpr iter = groupBy.getIter();
						iter = uncompressGroupForExpr(er, compressed, iter);
						groupBy = groupBy.setIter(iter);
						groupBy = groupBy.setGroupItems(uncompressGroupItems(er, compressed, groupBy.getGroupItems()));
						groupBy = groupBy.setFilter(uncompressValueExpr(er, compressed, groupBy.getFilter()));
						result = ForExpr.createGroupBy(groupBy);
					}
					else
					{
						if (expr.isIterGroup())
						{
							IterGroupExpr iterGroup = expr.asIterGroup();
							iterGroup = iterGroup.setFilter(uncompressValueExpr(er, compressed, iterGroup.getFilter()));
							result = ForExpr.createIterGroup(iterGroup);
						}
						else
						{
							if (expr.isError())
							{
								result = expr;
							}
							else
							{
								throw ocean.common.Err.errM(expr);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Only a single-entity source holds paths here; an iter-group source is returned unchanged
		/// and any other kind throws.
		/// </summary>
		private static GroupByForExpr uncompressGroupForExpr(ERSchema er, EntitiesAsRels compressed, GroupByForExpr expr)
		{
			GroupByForExpr result;
			if (expr.isForEntity())
			{
				result = GroupByForExpr.createForEntity(uncompressForEntity(er, compressed, expr.asForEntity()));
			}
			else
			{
				if (expr.isIterGroup())
				{
					result = expr;
				}
				else
				{
					throw ocean.common.Err.errM(expr);
				}
			}
			return result;
		}

		/// <summary>
		/// Unlike the other list walkers, this one replaces items in place by index with put, so
		/// the count and positions of group items stay the same.
		/// </summary>
		private static GroupItems uncompressGroupItems(ERSchema er, EntitiesAsRels compressed, GroupItems groupItems)
		{
			for (int i = 0; i < groupItems.size(); i++)
			{
				GroupItem groupItem = groupItems.get(i);
				groupItem = uncompressGroupItem(er, compressed, groupItem);
				groupItems = groupItems.put(i, groupItem);
			}
			return groupItems;
		}

		/// <summary>
		/// Both the domain and the filter's inner expression can contain compressed paths, so both
		/// are rewritten; the filter wrapper is kept through setExpr.
		/// </summary>
		private static ForEntity uncompressForEntity(ERSchema er, EntitiesAsRels compressed, ForEntity forEntity)
		{
			DomainExpr domain = uncompressDomainExpr(er, compressed, forEntity.getDomain());
			ForEntity f = forEntity.setDomain(domain).setFilter(forEntity.getFilter().setExpr(uncompressValueExpr(er, compressed, forEntity.getFilter().getExpr())));
			return f;
		}

		/// <summary>
		/// Only a link domain carries a link path; All, Where and UserFunct domains are returned
		/// unchanged, and other kinds throw.
		/// </summary>
		private static DomainExpr uncompressDomainExpr(ERSchema er, EntitiesAsRels compressed, DomainExpr expr)
		{
			DomainExpr result;
			if (expr.isLink())
			{
				result = DomainExpr.createLink(expr.asLink().setLinkPath(uncompressLinkPath(er, compressed, expr.asLink().getLinkPath())));
			}
			else
			{
				if (expr.isAll() || expr.isWhere() || expr.isUserFunct())
				{
					result = expr;
				}
				else
				{
					throw ocean.common.Err.errM(expr);
				}
			}
			return result;
		}

		/// <summary>
		/// A group item is either an expression or an entity given by a link path; each is
		/// rewritten in its own way.
		/// </summary>
		private static GroupItem uncompressGroupItem(ERSchema er, EntitiesAsRels compressed, GroupItem expr)
		{
			GroupItem result;
			if (expr.isExpr())
			{
				result = GroupItem.createExpr(uncompressValueExpr(er, compressed, expr.asExpr()));
			}
			else
			{
				if (expr.isEntity())
				{
					result = GroupItem.createEntity(uncompressLinkPath(er, compressed, expr.asEntity()));
				}
				else
				{
					throw ocean.common.Err.errM(expr);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the inline for-expression of a ForExprVal; a reference form throws Err.err(),
		/// and any other kind throws Err.errM with the value.
		/// </summary>
		private static ForExpr getForExpr(ForExprVal val)
		{
			ForExpr result;
			if (val.isForExpr())
			{
				result = val.asForExpr();
			}
			else
			{
				if (val.isRef())
				{
					throw Err.err();
				}
				else
				{
					throw ocean.common.Err.errM(val);
				}
			}
			return result;
		}

		/// <summary>
		/// Walks each step of the path in order. A step whose relationship name is not in
		/// compressed (find returns -1) is copied as it is, while a step over compressed entity E,
		/// whose relationship runs from A to B, becomes two steps. For example, [E forward] becomes
		/// [getRelName(A,E) forward, getRelName(E,B) forward], so a path grows by one step for each
		/// compressed step.
		/// </summary>
		private static LinkPath uncompressLinkPath(ERSchema er, EntitiesAsRels compressed, LinkPath lp)
		{
			LinkPath result = LinkPath.EMPTY;
			for (int i = 0; i < lp.size(); i++)
			{
				int index = compressed.find(lp.get(i).getRelRef().getRelName());
				if (index == -1)
				{
					result = result.add(lp.get(i));
				}
				else
				{
					// The lookup needs E to still be a relationship in er, which is the case in
					// the schema before uncompressSchema.
					Relationship relationship = er.getRels().tryGet(compressed.get(index));
					if (relationship == null)
					{
						Err.err();
					}
					String from = elmevio.odl_xml.helpers.XMLSchemaHelper.getRelName(relationship.getEntFrom().getEntityName(), compressed.get(index));
					String to = elmevio.odl_xml.helpers.XMLSchemaHelper.getRelName(compressed.get(index), relationship.getEntTo().getEntityName());
					// A backward step goes from B to A, so it passes through the E-to-B
					// relationship first and the A-to-E one second. Each new step is copied from
					// the original with only its relationship changed, so it keeps its direction
					// flag.
					if (lp.get(i).getForward())
					{
						result = result.add(lp.get(i).setRelRef(RelRef.create(from)));
						result = result.add(lp.get(i).setRelRef(RelRef.create(to)));
					}
					else
					{
						result = result.add(lp.get(i).setRelRef(RelRef.create(to)));
						result = result.add(lp.get(i).setRelRef(RelRef.create(from)));
					}
				}
			}
			return result;
		}

		public  RSQueryUncompressor()
		{
		}

		/// <summary>
		/// Returns a shallow copy made by base.MemberwiseClone after calling ObjectImpl.clone on
		/// this instance.
		/// </summary>
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			Object result = base.MemberwiseClone();
			return result;
		}

		/// <summary>
		/// The text comes from ObjectImpl.jloToString.
		/// </summary>
		public override String ToString()
		{
			String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
