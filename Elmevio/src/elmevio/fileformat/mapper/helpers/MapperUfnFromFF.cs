/*
 * Converts file-format ufn values into the ufn interface types through overloaded static map
 * methods. The top-level UFSchemaCompact map assembles eleven parts: it loops over each array from
 * EMPTY, keeping the collection each add returns, and hands erschema references, queries,
 * clipboard link paths and server settings to sibling mapper classes. Each tryMap overload returns
 * null for a null input and otherwise calls a mapper, so optional parts stay absent. Variants are
 * matched predicate by predicate, and one that matches no predicate throws through Err.errM.
 */
using elmevio.ufn.intf.types;
using ocean.common;

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperUfnFromFF
	{
		public static ExprFormat tryMap(elmevio.fileformat.types.ufn.ExprFormat pOrNull, elmevio.fileformat.types.ufn.BreakSymbolFormat bsf)
		{
			ExprFormat result;
			// Returns null when no format is present, whatever bsf holds; otherwise
			// MapperUfnFromFFExprFormatHelper combines the format with its break symbol.
			if (pOrNull == null)
			{
				result = null;
			}
			else
			{
				result = MapperUfnFromFFExprFormatHelper.map(pOrNull, bsf);
			}
			return result;
		}
		public static UFSchemaCompact tryMap(elmevio.fileformat.types.ufn.UFSchemaCompact pOrNull)
		{
			UFSchemaCompact result;
			if (pOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(pOrNull);
			}
			return result;
		}
		public static UFSchemaCompact map(elmevio.fileformat.types.ufn.UFSchemaCompact u)
		{
			// Server and privileges are the only parts read with tryGet and passed through tryMap;
			// the other nine are read with get and mapped directly.
			UFSchemaCompact result = UFSchemaCompact.create(map(u.getEntityNames()), map(u.getAttrNames()), map(u.getRelNames()), MapperUfnFromFFHelper.map(u.getExprs()), map(u.getRelDefault()), MapperUfnFromFFHelper.map(u.getRels()), MapperUfnFromFFHelper.map(u.getUserEnts()), MapperUfnFromFFHelper.tryMap(u.tryGetServer()), MapperErschemaFromFFHelper.tryMap(u.tryGetPrivileges()), map(u.getUserDefKeys()), map(u.getFunNames()));
			return result;
		}
		private static UFFunArray map(elmevio.fileformat.types.ufn.UFFunArray funArray)
		{
			UFFunArray result = UFFunArray.EMPTY;
			int count, i;
			// Reads the count once before the loop, where the other loops in this file call size
			// on each pass; elements keep their order.
			for (count = funArray.size(), i = 0; i < count; i++)
			{
				result = result.add(map(funArray.get(i)));
			}
			return result;
		}
		private static UFFunName map(elmevio.fileformat.types.ufn.UFFunName funName)
		{
			// Unwraps the inner value with getFn().getFn() and rebuilds it as an erschema
			// FunctionRef; the name is copied unchanged.
			UFFunName result = UFFunName.create(elmevio.odl.intf.types.erschema.FunctionRef.create(funName.getFn().getFn()), funName.getName());
			return result;
		}
		private static UFUserDefKeysArray map(elmevio.fileformat.types.ufn.UFUserDefKeysArray userDefKeys)
		{
			UFUserDefKeysArray result = UFUserDefKeysArray.EMPTY;
			int count, i;
			for (count = userDefKeys.size(), i = 0; i < count; i++)
			{
				result = result.add(map(userDefKeys.get(i)));
			}
			return result;
		}
		private static UFDefKey map(elmevio.fileformat.types.ufn.UFDefKey key)
		{
			UFDefKey result = UFDefKey.create(key.getEntName(), MapperErschemaFromFF.map(key.getCols()));
			return result;
		}
		public static DatabaseServerOption map(elmevio.fileformat.types.ufn.DatabaseServerOption u)
		{
			DatabaseServerOption result;
			// Recognises four server kinds. None carries nothing, while server, xml and oracle
			// each carry settings that MapperUfnFromFFHelper converts; oracle is checked
			// explicitly, so an unknown kind throws.
			if (u.isNone())
			{
				result = DatabaseServerOption.createNone();
			}
			else if (u.isServer())
			{
				result = DatabaseServerOption.createServer(MapperUfnFromFFHelper.map(u.asServer()));
			}
			else if (u.isXml())
			{
				result = DatabaseServerOption.createXml(MapperUfnFromFFHelper.map(u.asXml()));
			}
			else
			{
				if (!u.isOracle())
				{
					throw Err.errM(u);
				}
				result = DatabaseServerOption.createOracle(MapperUfnFromFFHelper.map(u.asOracle()));
			}
			return result;
		}
		public static UFRelArray map(elmevio.fileformat.types.ufn.UFRelArray r)
		{
			UFRelArray result = UFRelArray.EMPTY;
			int i;
			for (i = 0; i < r.size(); i++)
			{
				result = result.add(map(r.get(i)));
			}
			return result;
		}
		private static UFEntityArray map(elmevio.fileformat.types.ufn.UFEntityArray r)
		{
			UFEntityArray result = UFEntityArray.EMPTY;
			int i;
			for (i = 0; i < r.size(); i++)
			{
				result = result.add(map(r.get(i)));
			}
			return result;
		}
		private static elmevio.ufn.intf.types.DefaultFields map(elmevio.fileformat.types.ufn.DefaultFields r)
		{
			elmevio.ufn.intf.types.DefaultFields result = elmevio.ufn.intf.types.DefaultFields.EMPTY;
			int i;
			for (i = 0; i < r.size(); i++)
			{
				result = result.add(map(r.get(i)));
			}
			return result;
		}
		private static elmevio.ufn.intf.types.DefaultFieldsOld tryMap(elmevio.fileformat.types.ufn.DefaultFieldsOld pOrNull)
		{
			elmevio.ufn.intf.types.DefaultFieldsOld result;
			if (pOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(pOrNull);
			}
			return result;
		}
		private static elmevio.ufn.intf.types.DefaultFieldsOld map(elmevio.fileformat.types.ufn.DefaultFieldsOld r)
		{
			elmevio.ufn.intf.types.DefaultFieldsOld result = elmevio.ufn.intf.types.DefaultFieldsOld.EMPTY;
			int i;
			for (i = 0; i < r.size(); i++)
			{
				// Adds each element as it is, with no per-item conversion, unlike the other array
				// loops in this file.
				result = result.add(r.get(i));
			}
			return result;
		}
		private static elmevio.ufn.intf.types.AttrOrExpr map(elmevio.fileformat.types.ufn.AttrOrExpr oldAe)
		{
			elmevio.ufn.intf.types.AttrOrExpr result;
			if (oldAe.isAttr())
			{
				// The attribute case holds a bare value, so it is first wrapped in a file-format
				// AttrRef and then converted by MapperErschemaFromFF.
				result = elmevio.ufn.intf.types.AttrOrExpr.createAttr(MapperErschemaFromFF.map(elmevio.fileformat.types.erschema.AttrRef.create(oldAe.asAttr())));
			}
			else
			{
				if (!oldAe.isExpr())
				{
					throw Err.errM(oldAe);
				}
				elmevio.fileformat.types.ufn.ExprWithName expr = oldAe.asExpr();
				result = elmevio.ufn.intf.types.AttrOrExpr.createExpr(elmevio.ufn.intf.types.ExprWithName.create(MapperRSQueryFromFF.map(expr.getExpr()), expr.getName()));
			}
			return result;
		}
		private static elmevio.ufn.intf.types.DefaultField map(elmevio.fileformat.types.ufn.DefaultField d)
		{
			// Picks the field source in a fixed order: a deprecated field wins if present, then an
			// expression, then an attribute. Example: a field with both expr and attr set yields
			// an expression, and attr is ignored.
			elmevio.fileformat.types.ufn.AttrOrExpr deprecatedField = d.tryGetDeprecated_fields();
			elmevio.ufn.intf.types.AttrOrExpr attrOrExpr;
			if (deprecatedField != null)
			{
				attrOrExpr = map(deprecatedField);
			}
			else
			{
				elmevio.fileformat.types.ufn.ExprWithName expr = d.tryGetExpr();
				if (expr == null)
				{
					elmevio.fileformat.types.erschema.AttrRef attr = d.tryGetAttr();
					int num;
					// With neither a deprecated field nor an expression, an attribute is required:
					// num is 1 only for a non-null attr, and Err.ensure checks num when none of
					// the three is present.
					num = ((attr != null) ? 1 : 0);
					Err.ensure(num != 0);
					attrOrExpr = elmevio.ufn.intf.types.AttrOrExpr.createAttr(MapperErschemaFromFF.map(attr));
				}
				else
				{
					attrOrExpr = elmevio.ufn.intf.types.AttrOrExpr.createExpr(elmevio.ufn.intf.types.ExprWithName.create(MapperRSQueryFromFF.map(expr.getExpr()), expr.getName()));
				}
			}
			// Whichever source was chosen, converts the link path through MapperClipboardFromFF
			// and attaches it to the result.
			elmevio.ufn.intf.types.DefaultField defaultField = elmevio.ufn.intf.types.DefaultField.create(attrOrExpr, MapperClipboardFromFF.map(d.getLinkPath()));
			return defaultField;
		}
		private static elmevio.ufn.intf.types.UFRelDefaultArray map(elmevio.fileformat.types.ufn.UFRelDefaultArray r)
		{
			elmevio.ufn.intf.types.UFRelDefaultArray result = elmevio.ufn.intf.types.UFRelDefaultArray.EMPTY;
			int i;
			for (i = 0; i < r.size(); i++)
			{
				result = result.add(map(r.get(i)));
			}
			return result;
		}
		private static UFRelDefault map(elmevio.fileformat.types.ufn.UFRelDefault u)
		{
			UFRelDefault result = UFRelDefault.create(MapperErschemaFromFF.map(u.getRel()));
			return result;
		}
		private static UFEntityName map(elmevio.fileformat.types.ufn.UFEntityName u)
		{
			// Carries both the deprecated field list, through the null-tolerant tryMap, and the
			// current default fields, so one entity name may hold both.
			UFEntityName result = UFEntityName.create(MapperErschemaFromFF.map(u.getEnt()), u.getName(), tryMap(u.tryGetDeprecated_fields()), map(u.getDefFields()));
			return result;
		}
		private static UFAttrName map(elmevio.fileformat.types.ufn.UFAttrName u)
		{
			// Passes the optional format and the break symbol together to the two-argument tryMap,
			// which gives null when no format is set.
			UFAttrName result = UFAttrName.create(MapperErschemaFromFF.map(u.getEnt()), MapperErschemaFromFF.map(u.getAttr()), u.getName(), tryMap(u.tryGetFormat(), u.getBreakSymbol()));
			return result;
		}
		public static UFRelName map(elmevio.fileformat.types.ufn.UFRelName u)
		{
			// Chooses the naming from which directions have a name. Only a forward name gives a
			// one-way forward name, and only a backward name gives a one-way backward name. Both
			// set gives a two-way name with both, and both null gives a two-way name with two
			// empty strings.
			string nameFwd = u.tryGetNameFwd();
			string nameBkw = u.tryGetNameBkw();
			RelNames relNames;
			if (nameFwd == null)
			{
				if (nameBkw == null)
				{
					relNames = elmevio.ufn.intf.types.RelNames.createTwoWay(elmevio.ufn.intf.types.TwoWayRelName.create("", ""));
				}
				else
				{
					relNames = RelNames.createOneWay(OneWayRelName.createBackward(nameBkw));
				}
			}
			else if (nameBkw == null)
			{
				relNames = RelNames.createOneWay(OneWayRelName.createForward(nameFwd));
			}
			else
			{
				relNames = RelNames.createTwoWay(elmevio.ufn.intf.types.TwoWayRelName.create(nameFwd, nameBkw));
			}
			UFRelName uFRelName = UFRelName.create(MapperErschemaFromFF.map(u.getRel()), relNames);
			return uFRelName;
		}
		private static UFAttrArray map(elmevio.fileformat.types.ufn.UFAttrArray r)
		{
			UFAttrArray result = UFAttrArray.EMPTY;
			int i;
			for (i = 0; i < r.size(); i++)
			{
				result = result.add(map(r.get(i)));
			}
			return result;
		}
		public static EntKind map(elmevio.fileformat.types.ufn.EntKind k)
		{
			EntKind result;
			// A stored procedure carries no data, while a user query carries the value from
			// asUserQuery unchanged; any other kind throws.
			if (k.isStProc())
			{
				result = EntKind.createStProc();
			}
			else
			{
				if (!k.isUserQuery())
				{
					throw Err.errM(k);
				}
				result = EntKind.createUserQuery(k.asUserQuery());
			}
			return result;
		}
	}
}
