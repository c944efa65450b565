/*
 * Converts query expression trees from the elmevio.odl.intf query model into the matching
 * elmevio.fileformat query types, with one static map overload per node or kind type. Each tagged
 * kind is handled by testing its isX predicates in a fixed order. The first match builds the
 * fileformat variant through the matching createX factory, unwrapping any payload with asX. A
 * value that matches no predicate raises Err.errM with that value. Child expressions, environment
 * references, iterators and link paths go to MapperRSQueryToFF.map, attribute and user-function
 * references to MapperErschemaToFF.map, and attribute types to MapperOdlToFF.map, so every nested
 * node depends on those mappers.
 */
using ocean.common;
using elmevio.fileformat.types;
using elmevio.fileformat.types.query;
using elmevio.fileformat.types.document;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.odl.intf;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.query;
using elmevio.fileformat.mapper;
namespace elmevio.fileformat.mapper.helpers
{
	/// <summary>
	/// Holds no state and only static overloads; the compiler picks which map runs from the source
	/// parameter type, so a new source type needs its own overload rather than a branch in an
	/// existing one.
	/// </summary>
	public class MapperRSQueryToFFHelper
	{
		/// <summary>
		/// A for-expression value is either a nested for-expression, converted recursively through
		/// MapperRSQueryToFF, or a reference, handed to createRef with no conversion; any other
		/// variant throws.
		/// </summary>
		public static elmevio.fileformat.types.query.ForExprVal map(elmevio.odl.intf.types.query.ForExprVal f)
		{
			elmevio.fileformat.types.query.ForExprVal result;
			if (f.isForExpr())
			{
				result = elmevio.fileformat.types.query.ForExprVal.createForExpr(MapperRSQueryToFF.map(f.asForExpr()));
			}
			else
			{
				if (f.isRef())
				{
					result = elmevio.fileformat.types.query.ForExprVal.createRef(f.asRef());
				}
				else
				{
					// Reached only when neither predicate holds; the source value itself is passed
					// to Err.errM so the raised exception can refer to it.
					throw ocean.common.Err.errM(f);
				}
			}
			return result;
		}

		public static elmevio.fileformat.types.query.HierarchyExpr map(elmevio.odl.intf.types.query.HierarchyExpr e)
		{
			// The environment reference goes through MapperRSQueryToFF and the kind through the
			// private overload below; both arguments are converted before create runs.
			elmevio.fileformat.types.query.HierarchyExpr result = elmevio.fileformat.types.query.HierarchyExpr.create(MapperRSQueryToFF.map(e.getEnvRef()), map(e.getKind()));
			return result;
		}

		private static elmevio.fileformat.types.query.HierarchyExprKind map(elmevio.odl.intf.types.query.HierarchyExprKind e)
		{
			elmevio.fileformat.types.query.HierarchyExprKind result;
			// Path carries a PathExpr payload converted by the overload below; Level has no
			// payload, so createLevel takes no arguments.
			if (e.isPath())
			{
				result = elmevio.fileformat.types.query.HierarchyExprKind.createPath(map(e.asPath()));
			}
			else
			{
				if (e.isLevel())
				{
					result = elmevio.fileformat.types.query.HierarchyExprKind.createLevel();
				}
				else
				{
					throw ocean.common.Err.errM(e);
				}
			}
			return result;
		}

		private static elmevio.fileformat.types.query.PathExpr map(elmevio.odl.intf.types.query.PathExpr p)
		{
			// Only the path element is converted; the separator from getSep is handed to create
			// unchanged.
			elmevio.fileformat.types.query.PathExpr result = elmevio.fileformat.types.query.PathExpr.create(MapperRSQueryToFF.map(p.getPathElem()), p.getSep());
			return result;
		}

		public static elmevio.fileformat.types.query.UnaryValueExpr map(elmevio.odl.intf.types.query.UnaryValueExpr u)
		{
			// The operand is converted through MapperRSQueryToFF and the operator through the
			// overload below, so a negation becomes a node whose kind comes from createNeg.
			elmevio.fileformat.types.query.UnaryValueExpr result = elmevio.fileformat.types.query.UnaryValueExpr.create(MapperRSQueryToFF.map(u.getExpr()), map(u.getKind()));
			return result;
		}

		private static elmevio.fileformat.types.query.UnaryExprKind map(elmevio.odl.intf.types.query.UnaryExprKind u)
		{
			elmevio.fileformat.types.query.UnaryExprKind result;
			// Eleven variants are tested in sequence. Only DatePart carries a payload, converted
			// by the date-part overload of this class, while every other variant maps to a factory
			// with no arguments. An unknown kind falls through to the throw at the end of the
			// chain.
			if (u.isNeg())
			{
				result = elmevio.fileformat.types.query.UnaryExprKind.createNeg();
			}
			else
			{
				if (u.isNot())
				{
					result = elmevio.fileformat.types.query.UnaryExprKind.createNot();
				}
				else
				{
					if (u.isStrLen())
					{
						result = elmevio.fileformat.types.query.UnaryExprKind.createStrLen();
					}
					else
					{
						if (u.isToString())
						{
							result = elmevio.fileformat.types.query.UnaryExprKind.createToString();
						}
						else
						{
							if (u.isRound())
							{
								result = elmevio.fileformat.types.query.UnaryExprKind.createRound();
							}
							else
							{
								if (u.isToDecimal())
								{
									result = elmevio.fileformat.types.query.UnaryExprKind.createToDecimal();
								}
								else
								{
									if (u.isToInteger())
									{
										result = elmevio.fileformat.types.query.UnaryExprKind.createToInteger();
									}
									else
									{
										if (u.isDatePart())
										{
											result = elmevio.fileformat.types.query.UnaryExprKind.createDatePart(map(u.asDatePart()));
										}
										else
										{
											if (u.isIsNull())
											{
												result = elmevio.fileformat.types.query.UnaryExprKind.createIsNull();
											}
											else
											{
												if (u.isExtractDate())
												{
													result = elmevio.fileformat.types.query.UnaryExprKind.createExtractDate();
												}
												else
												{
													if (u.isExtractTime())
													{
														result = elmevio.fileformat.types.query.UnaryExprKind.createExtractTime();
													}
													else
													{
														throw ocean.common.Err.errM(u);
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

		private static elmevio.fileformat.types.query.DatePart map(elmevio.odl.intf.types.query.DatePart d)
		{
			elmevio.fileformat.types.query.DatePart result;
			// Ten date parts map one to one onto payload-free fileformat factories. A new date
			// part needs a branch here before the final throw, or converting that value will fail.
			if (d.isYear())
			{
				result = elmevio.fileformat.types.query.DatePart.createYear();
			}
			else
			{
				if (d.isQuarter())
				{
					result = elmevio.fileformat.types.query.DatePart.createQuarter();
				}
				else
				{
					if (d.isMonth())
					{
						result = elmevio.fileformat.types.query.DatePart.createMonth();
					}
					else
					{
						if (d.isDayofyear())
						{
							result = elmevio.fileformat.types.query.DatePart.createDayofyear();
						}
						else
						{
							if (d.isDay())
							{
								result = elmevio.fileformat.types.query.DatePart.createDay();
							}
							else
							{
								if (d.isWeek())
								{
									result = elmevio.fileformat.types.query.DatePart.createWeek();
								}
								else
								{
									if (d.isHour())
									{
										result = elmevio.fileformat.types.query.DatePart.createHour();
									}
									else
									{
										if (d.isMinute())
										{
											result = elmevio.fileformat.types.query.DatePart.createMinute();
										}
										else
										{
											if (d.isSecond())
											{
												result = elmevio.fileformat.types.query.DatePart.createSecond();
											}
											else
											{
												if (d.isMilis())
												{
													result = elmevio.fileformat.types.query.DatePart.createMilis();
												}
												else
												{
													throw ocean.common.Err.errM(d);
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

		public static elmevio.fileformat.types.query.BinaryValueExpr map(elmevio.odl.intf.types.query.BinaryValueExpr b)
		{
			// Both operands go through MapperRSQueryToFF, so the left and right subtrees are fully
			// converted before this node is built; the operator kind uses the overload below.
			elmevio.fileformat.types.query.BinaryValueExpr result = elmevio.fileformat.types.query.BinaryValueExpr.create(MapperRSQueryToFF.map(b.getE1()), MapperRSQueryToFF.map(b.getE2()), map(b.getKind()));
			return result;
		}

		public static elmevio.fileformat.types.query.BinaryExprKind map(elmevio.odl.intf.types.query.BinaryExprKind b)
		{
			elmevio.fileformat.types.query.BinaryExprKind result;
			// Thirteen operator variants are checked. Cmp, DateDiff and DateAdd carry payloads
			// converted by overloads in this class; for example, a Cmp whose payload is Gt becomes
			// createCmp(CmpExprKind.createGt()). An unmatched kind throws.
			if (b.isAdd())
			{
				result = elmevio.fileformat.types.query.BinaryExprKind.createAdd();
			}
			else
			{
				if (b.isSub())
				{
					result = elmevio.fileformat.types.query.BinaryExprKind.createSub();
				}
				else
				{
					if (b.isMul())
					{
						result = elmevio.fileformat.types.query.BinaryExprKind.createMul();
					}
					else
					{
						if (b.isDiv())
						{
							result = elmevio.fileformat.types.query.BinaryExprKind.createDiv();
						}
						else
						{
							if (b.isAnd())
							{
								result = elmevio.fileformat.types.query.BinaryExprKind.createAnd();
							}
							else
							{
								if (b.isOr())
								{
									result = elmevio.fileformat.types.query.BinaryExprKind.createOr();
								}
								else
								{
									if (b.isNvl())
									{
										result = elmevio.fileformat.types.query.BinaryExprKind.createNvl();
									}
									else
									{
										if (b.isCmp())
										{
											result = elmevio.fileformat.types.query.BinaryExprKind.createCmp(map(b.asCmp()));
										}
										else
										{
											if (b.isStrPrefix())
											{
												result = elmevio.fileformat.types.query.BinaryExprKind.createStrPrefix();
											}
											else
											{
												if (b.isStrSuffix())
												{
													result = elmevio.fileformat.types.query.BinaryExprKind.createStrSuffix();
												}
												else
												{
													if (b.isStrPos())
													{
														result = elmevio.fileformat.types.query.BinaryExprKind.createStrPos();
													}
													else
													{
														if (b.isDateDiff())
														{
															result = elmevio.fileformat.types.query.BinaryExprKind.createDateDiff(map(b.asDateDiff()));
														}
														else
														{
															if (b.isDateAdd())
															{
																result = elmevio.fileformat.types.query.BinaryExprKind.createDateAdd(map(b.asDateAdd()));
															}
															else
															{
																throw ocean.common.Err.errM(b);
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

		private static elmevio.fileformat.types.query.CmpExprKind map(elmevio.odl.intf.types.query.CmpExprKind c)
		{
			elmevio.fileformat.types.query.CmpExprKind result;
			// Six comparison operators map one to one; any other value throws, which also makes
			// the enclosing Cmp conversion fail.
			if (c.isEq())
			{
				result = elmevio.fileformat.types.query.CmpExprKind.createEq();
			}
			else
			{
				if (c.isNeq())
				{
					result = elmevio.fileformat.types.query.CmpExprKind.createNeq();
				}
				else
				{
					if (c.isGt())
					{
						result = elmevio.fileformat.types.query.CmpExprKind.createGt();
					}
					else
					{
						if (c.isLt())
						{
							result = elmevio.fileformat.types.query.CmpExprKind.createLt();
						}
						else
						{
							if (c.isGeq())
							{
								result = elmevio.fileformat.types.query.CmpExprKind.createGeq();
							}
							else
							{
								if (c.isLeq())
								{
									result = elmevio.fileformat.types.query.CmpExprKind.createLeq();
								}
								else
								{
									throw ocean.common.Err.errM(c);
								}
							}
						}
					}
				}
			}
			return result;
		}

		public static elmevio.fileformat.types.query.MultiValueExpr map(elmevio.odl.intf.types.query.MultiValueExpr m)
		{
			// The whole operand list from getExprs is converted in one call to MapperRSQueryToFF,
			// and the kind is converted separately by the overload below.
			elmevio.fileformat.types.query.MultiValueExpr result = elmevio.fileformat.types.query.MultiValueExpr.create(MapperRSQueryToFF.map(m.getExprs()), map(m.getKind()));
			return result;
		}

		private static elmevio.fileformat.types.query.MultiExprKind map(elmevio.odl.intf.types.query.MultiExprKind m)
		{
			elmevio.fileformat.types.query.MultiExprKind result;
			// Nine variants are recognised. Only UserFunc carries a payload, a function reference
			// converted by MapperErschemaToFF; the rest map to factories with no arguments, and
			// anything unmatched throws.
			if (m.isSubstring())
			{
				result = elmevio.fileformat.types.query.MultiExprKind.createSubstring();
			}
			else
			{
				if (m.isInList())
				{
					result = elmevio.fileformat.types.query.MultiExprKind.createInList();
				}
				else
				{
					if (m.isIfElse())
					{
						result = elmevio.fileformat.types.query.MultiExprKind.createIfElse();
					}
					else
					{
						if (m.isUserFunc())
						{
							result = elmevio.fileformat.types.query.MultiExprKind.createUserFunc(MapperErschemaToFF.map(m.asUserFunc()));
						}
						else
						{
							if (m.isToday())
							{
								result = elmevio.fileformat.types.query.MultiExprKind.createToday();
							}
							else
							{
								if (m.isCreateDate())
								{
									result = elmevio.fileformat.types.query.MultiExprKind.createCreateDate();
								}
								else
								{
									if (m.isCreateTime())
									{
										result = elmevio.fileformat.types.query.MultiExprKind.createCreateTime();
									}
									else
									{
										if (m.isStrCat())
										{
											result = elmevio.fileformat.types.query.MultiExprKind.createStrCat();
										}
										else
										{
											if (m.isInfixStrCat())
											{
												result = elmevio.fileformat.types.query.MultiExprKind.createInfixStrCat();
											}
											else
											{
												throw ocean.common.Err.errM(m);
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

		public static elmevio.fileformat.types.query.AttrValueExpr map(elmevio.odl.intf.types.query.AttrValueExpr a)
		{
			// Four parts are converted by three different mappers: environment reference and link
			// path by MapperRSQueryToFF, attribute reference by MapperErschemaToFF and the value
			// type by MapperOdlToFF.
			elmevio.fileformat.types.query.AttrValueExpr result = elmevio.fileformat.types.query.AttrValueExpr.create(MapperRSQueryToFF.map(a.getEnvRef()), MapperErschemaToFF.map(a.getAttrRef()), MapperRSQueryToFF.map(a.getLinkPath()), MapperOdlToFF.map(a.getType()));
			return result;
		}

		public static elmevio.fileformat.types.query.AggregationExpr map(elmevio.odl.intf.types.query.AggregationExpr a)
		{
			// The iterator and the aggregated expression go through MapperRSQueryToFF. The WithRef
			// variant further down differs: its iterator uses an overload of this class.
			elmevio.fileformat.types.query.AggregationExpr result = elmevio.fileformat.types.query.AggregationExpr.create(MapperRSQueryToFF.map(a.getIter()), MapperRSQueryToFF.map(a.getExpr()), map(a.getAggrFunc()));
			return result;
		}

		public static elmevio.fileformat.types.query.AggrFunction map(elmevio.odl.intf.types.query.AggrFunction a)
		{
			elmevio.fileformat.types.query.AggrFunction result;
			// Only Sum, Avg, Max and Min are recognised; any other aggregation function throws.
			if (a.isSum())
			{
				result = elmevio.fileformat.types.query.AggrFunction.createSum();
			}
			else
			{
				if (a.isAvg())
				{
					result = elmevio.fileformat.types.query.AggrFunction.createAvg();
				}
				else
				{
					if (a.isMax())
					{
						result = elmevio.fileformat.types.query.AggrFunction.createMax();
					}
					else
					{
						if (a.isMin())
						{
							result = elmevio.fileformat.types.query.AggrFunction.createMin();
						}
						else
						{
							throw ocean.common.Err.errM(a);
						}
					}
				}
			}
			return result;
		}

		public static elmevio.fileformat.types.query.CmpManyExpr map(elmevio.odl.intf.types.query.CmpManyExpr c)
		{
			// Value, iterator and inner expression go through MapperRSQueryToFF, while the
			// comparison kind and the All/Any kind use overloads in this class.
			elmevio.fileformat.types.query.CmpManyExpr result = elmevio.fileformat.types.query.CmpManyExpr.create(MapperRSQueryToFF.map(c.getValueExpr()), MapperRSQueryToFF.map(c.getIter()), MapperRSQueryToFF.map(c.getExpr()), map(c.getCmpKind()), map(c.getKind()));
			return result;
		}

		private static elmevio.fileformat.types.query.CmpManyKind map(elmevio.odl.intf.types.query.CmpManyKind c)
		{
			elmevio.fileformat.types.query.CmpManyKind result;
			// The kind is either All or Any; anything else throws.
			if (c.isAll())
			{
				result = elmevio.fileformat.types.query.CmpManyKind.createAll();
			}
			else
			{
				if (c.isAny())
				{
					result = elmevio.fileformat.types.query.CmpManyKind.createAny();
				}
				else
				{
					throw ocean.common.Err.errM(c);
				}
			}
			return result;
		}

		public static elmevio.fileformat.types.query.AggregationWithRefExpr map(elmevio.odl.intf.types.query.AggregationWithRefExpr a)
		{
			// The iterator is converted by the unqualified map, which resolves to an overload of
			// this class for the iterator's type, not to MapperRSQueryToFF as in AggregationExpr.
			elmevio.fileformat.types.query.AggregationWithRefExpr result = elmevio.fileformat.types.query.AggregationWithRefExpr.create(map(a.getIter()), MapperRSQueryToFF.map(a.getExpr()), map(a.getAggrFunc()));
			return result;
		}

		public static elmevio.fileformat.types.query.CmpManyWithRefExpr map(elmevio.odl.intf.types.query.CmpManyWithRefExpr c)
		{
			// Same shape as CmpManyExpr, except that the iterator is converted by an overload of
			// this class, as in AggregationWithRefExpr.
			elmevio.fileformat.types.query.CmpManyWithRefExpr result = elmevio.fileformat.types.query.CmpManyWithRefExpr.create(MapperRSQueryToFF.map(c.getValueExpr()), map(c.getIter()), MapperRSQueryToFF.map(c.getExpr()), map(c.getCmpKind()), map(c.getKind()));
			return result;
		}
	}
}
