/*
 * Converts query-expression trees from the types in elmevio.fileformat.types.query into the
 * matching types in elmevio.odl.intf.types.query, one node at a time. Record-like nodes are
 * rebuilt through their create factory, with nested values handed to MapperRSQueryFromFF
 * (environment references, expressions, link paths, aggregation functions), MapperErschemaFromFF
 * (schema references) or MapperOdlFromFF (value types). Kind nodes are mapped by testing each is*
 * predicate in turn and calling the matching create factory, unwrapping any payload with as*; a
 * kind that matches no branch throws Err.errM with that value. All mapping methods are static and
 * share no state, so calls need no particular order.
 */
namespace elmevio.fileformat.mapper.helpers
{
	using elmevio.fileformat.types.query;

	/// <summary>
	/// Every map overload shares one name; C# overload resolution on the argument's static type
	/// picks which one runs, so adding an overload with an argument type that overlaps an existing
	/// one changes which method nested calls reach.
	/// </summary>
	public class MapperRSQueryFromFFHelper
	{
		/// <summary>
		/// The environment reference goes to MapperRSQueryFromFF, while the kind is resolved by the
		/// private HierarchyExprKind overload in this class.
		/// </summary>
		public static elmevio.odl.intf.types.query.HierarchyExpr map(elmevio.fileformat.types.query.HierarchyExpr e)
		{
			elmevio.odl.intf.types.query.HierarchyExpr a = elmevio.odl.intf.types.query.HierarchyExpr.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(e.getEnvRef()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(e.getKind()));
			return a;
		}

		/// <summary>
		/// Path carries a PathExpr read with asPath, while Level carries nothing. A new file-format
		/// variant without a branch here falls through to Err.errM, which throws instead of
		/// returning.
		/// </summary>
		private static elmevio.odl.intf.types.query.HierarchyExprKind map(elmevio.fileformat.types.query.HierarchyExprKind e)
		{
			elmevio.odl.intf.types.query.HierarchyExprKind a;
			if (e.isPath())
			{
				a = elmevio.odl.intf.types.query.HierarchyExprKind.createPath(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(e.asPath()));
			}
			else if (e.isLevel())
			{
				a = elmevio.odl.intf.types.query.HierarchyExprKind.createLevel();
			}
			else
			{
				throw ocean.common.Err.errM(e);
			}
			return a;
		}

		private static elmevio.odl.intf.types.query.PathExpr map(elmevio.fileformat.types.query.PathExpr p)
		{
			// The separator from getSep is passed through as it is; only the path element is
			// mapped.
			elmevio.odl.intf.types.query.PathExpr a = elmevio.odl.intf.types.query.PathExpr.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(p.getPathElem()), p.getSep());
			return a;
		}

		public static elmevio.odl.intf.types.query.UnaryValueExpr map(elmevio.fileformat.types.query.UnaryValueExpr u)
		{
			// The operand is mapped by MapperRSQueryFromFF and the operator by the private
			// UnaryExprKind overload below.
			elmevio.odl.intf.types.query.UnaryValueExpr a = elmevio.odl.intf.types.query.UnaryValueExpr.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(u.getExpr()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(u.getKind()));
			return a;
		}

		private static elmevio.odl.intf.types.query.UnaryExprKind map(elmevio.fileformat.types.query.UnaryExprKind u)
		{
			elmevio.odl.intf.types.query.UnaryExprKind a;
			// The branches are tested top to bottom and the first true predicate wins. Only
			// DatePart carries a payload, which is mapped through the DatePart overload; every
			// other unary kind is a bare marker.
			if (u.isNeg())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createNeg();
			}
			else if (u.isNot())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createNot();
			}
			else if (u.isStrLen())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createStrLen();
			}
			else if (u.isToString())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createToString();
			}
			else if (u.isRound())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createRound();
			}
			else if (u.isToDecimal())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createToDecimal();
			}
			else if (u.isToInteger())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createToInteger();
			}
			else if (u.isDatePart())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createDatePart(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(u.asDatePart()));
			}
			else if (u.isIsNull())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createIsNull();
			}
			else if (u.isExtractDate())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createExtractDate();
			}
			else if (u.isExtractTime())
			{
				a = elmevio.odl.intf.types.query.UnaryExprKind.createExtractTime();
			}
			else
			{
				throw ocean.common.Err.errM(u);
			}
			return a;
		}

		/// <summary>
		/// Maps each of the ten time units to its factory, using the same first-match chain;
		/// unmatched values reach Err.errM.
		/// </summary>
		private static elmevio.odl.intf.types.query.DatePart map(elmevio.fileformat.types.query.DatePart d)
		{
			elmevio.odl.intf.types.query.DatePart a;
			if (d.isYear())
			{
				a = elmevio.odl.intf.types.query.DatePart.createYear();
			}
			else if (d.isQuarter())
			{
				a = elmevio.odl.intf.types.query.DatePart.createQuarter();
			}
			else if (d.isMonth())
			{
				a = elmevio.odl.intf.types.query.DatePart.createMonth();
			}
			else if (d.isDayofyear())
			{
				a = elmevio.odl.intf.types.query.DatePart.createDayofyear();
			}
			else if (d.isDay())
			{
				a = elmevio.odl.intf.types.query.DatePart.createDay();
			}
			else if (d.isWeek())
			{
				a = elmevio.odl.intf.types.query.DatePart.createWeek();
			}
			else if (d.isHour())
			{
				a = elmevio.odl.intf.types.query.DatePart.createHour();
			}
			else if (d.isMinute())
			{
				a = elmevio.odl.intf.types.query.DatePart.createMinute();
			}
			else if (d.isSecond())
			{
				a = elmevio.odl.intf.types.query.DatePart.createSecond();
			}
			else if (d.isMilis())
			{
				a = elmevio.odl.intf.types.query.DatePart.createMilis();
			}
			else
			{
				throw ocean.common.Err.errM(d);
			}
			return a;
		}

		public static elmevio.odl.intf.types.query.BinaryValueExpr map(elmevio.fileformat.types.query.BinaryValueExpr b)
		{
			// The operands keep their order, E1 first and E2 second, so for Sub, Div and
			// comparisons the left and right sides are not swapped.
			elmevio.odl.intf.types.query.BinaryValueExpr a = elmevio.odl.intf.types.query.BinaryValueExpr.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(b.getE1()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(b.getE2()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(b.getKind()));
			return a;
		}

		private static elmevio.odl.intf.types.query.BinaryExprKind map(elmevio.fileformat.types.query.BinaryExprKind b)
		{
			elmevio.odl.intf.types.query.BinaryExprKind a;
			// Cmp, DateDiff and DateAdd carry payloads read with asCmp, asDateDiff and asDateAdd,
			// each mapped through another overload in this class; the rest are bare markers.
			if (b.isAdd())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createAdd();
			}
			else if (b.isSub())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createSub();
			}
			else if (b.isMul())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createMul();
			}
			else if (b.isDiv())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createDiv();
			}
			else if (b.isAnd())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createAnd();
			}
			else if (b.isOr())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createOr();
			}
			else if (b.isNvl())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createNvl();
			}
			else if (b.isCmp())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createCmp(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(b.asCmp()));
			}
			else if (b.isStrCat())
			{
				// Binary StrCat is never converted. It throws Err.err with the message
				// "deprecated" rather than Err.errM, so concatenation reaches the target model
				// only as MultiExprKind StrCat or InfixStrCat.
				throw ocean.common.Err.err("deprecated");
			}
			else if (b.isStrPrefix())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createStrPrefix();
			}
			else if (b.isStrSuffix())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createStrSuffix();
			}
			else if (b.isStrPos())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createStrPos();
			}
			else if (b.isDateDiff())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createDateDiff(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(b.asDateDiff()));
			}
			else if (b.isDateAdd())
			{
				a = elmevio.odl.intf.types.query.BinaryExprKind.createDateAdd(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(b.asDateAdd()));
			}
			else
			{
				throw ocean.common.Err.errM(b);
			}
			return a;
		}

		/// <summary>
		/// Public, so it is reached both from the Cmp branch of BinaryExprKind and from callers
		/// outside this class.
		/// </summary>
		public static elmevio.odl.intf.types.query.CmpExprKind map(elmevio.fileformat.types.query.CmpExprKind c)
		{
			elmevio.odl.intf.types.query.CmpExprKind a;
			if (c.isEq())
			{
				a = elmevio.odl.intf.types.query.CmpExprKind.createEq();
			}
			else if (c.isNeq())
			{
				a = elmevio.odl.intf.types.query.CmpExprKind.createNeq();
			}
			else if (c.isGt())
			{
				a = elmevio.odl.intf.types.query.CmpExprKind.createGt();
			}
			else if (c.isLt())
			{
				a = elmevio.odl.intf.types.query.CmpExprKind.createLt();
			}
			else if (c.isGeq())
			{
				a = elmevio.odl.intf.types.query.CmpExprKind.createGeq();
			}
			else if (c.isLeq())
			{
				a = elmevio.odl.intf.types.query.CmpExprKind.createLeq();
			}
			else
			{
				throw ocean.common.Err.errM(c);
			}
			return a;
		}

		public static elmevio.odl.intf.types.query.MultiValueExpr map(elmevio.fileformat.types.query.MultiValueExpr m)
		{
			// The whole expression collection from getExprs is handed to MapperRSQueryFromFF in a
			// single call; the arity each kind expects is not checked here.
			elmevio.odl.intf.types.query.MultiValueExpr a = elmevio.odl.intf.types.query.MultiValueExpr.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(m.getExprs()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(m.getKind()));
			return a;
		}

		private static elmevio.odl.intf.types.query.MultiExprKind map(elmevio.fileformat.types.query.MultiExprKind m)
		{
			elmevio.odl.intf.types.query.MultiExprKind a;
			// Only UserFunc carries a payload, and it is mapped by MapperErschemaFromFF rather
			// than this class. Today, CreateDate and CreateTime are mapped as bare markers, with
			// no arguments read here.
			if (m.isSubstring())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createSubstring();
			}
			else if (m.isInList())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createInList();
			}
			else if (m.isIfElse())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createIfElse();
			}
			else if (m.isUserFunc())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createUserFunc(elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(m.asUserFunc()));
			}
			else if (m.isToday())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createToday();
			}
			else if (m.isCreateDate())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createCreateDate();
			}
			else if (m.isCreateTime())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createCreateTime();
			}
			else if (m.isStrCat())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createStrCat();
			}
			else if (m.isInfixStrCat())
			{
				a = elmevio.odl.intf.types.query.MultiExprKind.createInfixStrCat();
			}
			else
			{
				throw ocean.common.Err.errM(m);
			}
			return a;
		}

		public static elmevio.odl.intf.types.query.AttrValueExpr map(elmevio.fileformat.types.query.AttrValueExpr a)
		{
			// Here the parameter is named a and the result b, the reverse of the other methods.
			// The four parts come from three mappers: the environment reference and link path from
			// MapperRSQueryFromFF, the attribute reference from MapperErschemaFromFF, and the type
			// from MapperOdlFromFF.
			elmevio.odl.intf.types.query.AttrValueExpr b = elmevio.odl.intf.types.query.AttrValueExpr.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(a.getEnvRef()), elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(a.getAttrRef()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(a.getLinkPath()), elmevio.fileformat.mapper.helpers.MapperOdlFromFF.map(a.getType()));
			return b;
		}

		public static elmevio.odl.intf.types.query.AggregationExpr map(elmevio.fileformat.types.query.AggregationExpr a)
		{
			// The iterator, the aggregated expression and the aggregation function are each mapped
			// by MapperRSQueryFromFF, in that argument order.
			elmevio.odl.intf.types.query.AggregationExpr b = elmevio.odl.intf.types.query.AggregationExpr.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(a.getIter()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(a.getExpr()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(a.getAggrFunc()));
			return b;
		}

		public static elmevio.odl.intf.types.query.ForEntity map(elmevio.fileformat.types.query.ForEntity f)
		{
			// Both the domain and the filter resolve to overloads in this class, so a ForEntity is
			// mapped entirely through this helper's own methods.
			elmevio.odl.intf.types.query.ForEntity a = elmevio.odl.intf.types.query.ForEntity.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(f.getDomain()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(f.getFilter()));
			return a;
		}

		public static elmevio.odl.intf.types.query.DomainExpr map(elmevio.fileformat.types.query.DomainExpr d)
		{
			elmevio.odl.intf.types.query.DomainExpr a;
			// All carries a schema reference mapped by MapperErschemaFromFF. Link, Where and
			// UserFunct carry query nodes, which are mapped by the private overloads below.
			if (d.isLink())
			{
				a = elmevio.odl.intf.types.query.DomainExpr.createLink(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(d.asLink()));
			}
			else if (d.isAll())
			{
				a = elmevio.odl.intf.types.query.DomainExpr.createAll(elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(d.asAll()));
			}
			else if (d.isWhere())
			{
				a = elmevio.odl.intf.types.query.DomainExpr.createWhere(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(d.asWhere()));
			}
			else if (d.isUserFunct())
			{
				a = elmevio.odl.intf.types.query.DomainExpr.createUserFunct(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFFHelper.map(d.asUserFunct()));
			}
			else
			{
				throw ocean.common.Err.errM(d);
			}
			return a;
		}

		private static elmevio.odl.intf.types.query.LinkExpr map(elmevio.fileformat.types.query.LinkExpr l)
		{
			// Rebuilds a link domain from its environment reference and link path, both mapped by
			// MapperRSQueryFromFF.
			elmevio.odl.intf.types.query.LinkExpr a = elmevio.odl.intf.types.query.LinkExpr.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(l.getEnvRef()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(l.getLinkPath()));
			return a;
		}

		private static elmevio.odl.intf.types.query.WhereDomain map(elmevio.fileformat.types.query.WhereDomain w)
		{
			// The entity is a schema reference, so it goes to MapperErschemaFromFF, while the
			// condition is a query expression and goes to MapperRSQueryFromFF.
			elmevio.odl.intf.types.query.WhereDomain a = elmevio.odl.intf.types.query.WhereDomain.create(elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(w.getEntity()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(w.getCondition()));
			return a;
		}

		private static elmevio.odl.intf.types.query.UserFunct map(elmevio.fileformat.types.query.UserFunct u)
		{
			// The function name is mapped as a schema reference and the argument collection as
			// query expressions, in one call each.
			elmevio.odl.intf.types.query.UserFunct a = elmevio.odl.intf.types.query.UserFunct.create(elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(u.getName()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(u.getArgs()));
			return a;
		}

		public static elmevio.odl.intf.types.query.ValueExprWithText map(elmevio.fileformat.types.query.ValueExprWithText v)
		{
			// The text from getText is copied unchanged beside the mapped expression, so the text
			// and the mapped expression are carried together rather than regenerated from each
			// other.
			elmevio.odl.intf.types.query.ValueExprWithText a = elmevio.odl.intf.types.query.ValueExprWithText.create(v.getText(), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(v.getExpr()));
			return a;
		}

		/// <summary>
		/// The class has no fields, so an instance carries nothing and every mapping goes through
		/// the static methods.
		/// </summary>
		public MapperRSQueryFromFFHelper()
		{
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object a = base.MemberwiseClone();
			return a;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			// Builds the text through ObjectImpl.jloToString rather than the default
			// object.ToString.
			string a = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return a;
		}
	}
}
