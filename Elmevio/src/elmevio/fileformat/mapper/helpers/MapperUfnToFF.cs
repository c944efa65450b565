/*
 * Converts interface-side schema data back into the file-format types, the reverse direction of
 * the FromFF mappers. The compact-schema map is the main entry. It assembles the file-format
 * schema from its entity, attribute, relation, expression, default, user-entity, server, key and
 * function parts. Some of those parts are handled here, and others are passed to
 * MapperUfnToFFHelper, MapperErschemaToFF(Helper) and MapperRSQueryToFF. Variant types are
 * dispatched on is* checks with Err.errM thrown on no match. Optional inputs go through tryMap
 * overloads that turn null into null.
 */
#pragma warning disable 1591

#region Using directives

using elmevio.fileformat.types.ufn;

using ocean.common;

#endregion

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperUfnToFF
	{
		public static elmevio.fileformat.types.ufn.DatabaseServerOption map(elmevio.ufn.intf.types.DatabaseServerOption u)
		{
			elmevio.fileformat.types.ufn.DatabaseServerOption result;
			// The four server variants are none, plain server, XML and Oracle, each rebuilt
			// through MapperUfnToFFHelper except none.
			if (u.isNone())
			{
				result = elmevio.fileformat.types.ufn.DatabaseServerOption.createNone();
			}
			else if (u.isServer())
			{
				result = elmevio.fileformat.types.ufn.DatabaseServerOption.createServer(MapperUfnToFFHelper.map(u.asServer()));
			}
			else if (u.isXml())
			{
				result = elmevio.fileformat.types.ufn.DatabaseServerOption.createXml(MapperUfnToFFHelper.map(u.asXml()));
			}
			else if (u.isOracle())
			{
				result = elmevio.fileformat.types.ufn.DatabaseServerOption.createOracle(MapperUfnToFFHelper.map(u.asOracle()));
			}
			else
			{
				throw Err.errM(u);
			}
			return result;
		}

		public static UFSchemaCompact tryMap(elmevio.ufn.intf.types.UFSchemaCompact pOrNull)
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

		public static UFSchemaCompact map(elmevio.ufn.intf.types.UFSchemaCompact u)
		{
			// The ninth argument is passed as null. The server goes through tryMap, so a schema
			// without a server setting still converts.
			UFSchemaCompact result = UFSchemaCompact.create(map(u.getEntityNames()), MapperUfnToFFHelper.map(u.getAttrNames()), map(u.getRelNames()), MapperUfnToFFHelper.map(u.getExprs()), map(u.getRelDefault()), MapperUfnToFFHelper.map(u.getRels()), MapperUfnToFFHelper.map(u.getUserEnts()), MapperUfnToFFHelper.tryMap(u.tryGetServer()), null, map(u.getUserDefKeys()), map(u.getFunNames()));
			return result;
		}

		private static UFFunArray map(elmevio.ufn.intf.types.UFFunArray userFuncs)
		{
			UFFunArray result = UFFunArray.EMPTY;
			// The size is read once into i and j counts up to it, so elements are converted in
			// order.
			for (int i = userFuncs.size(), j = 0; j < i; j++)
			{
				result = result.add(map(userFuncs.get(j)));
			}
			return result;
		}

		private static UFFunName map(elmevio.ufn.intf.types.UFFunName fn)
		{
			// The function reference is unwrapped twice with getFn and rewrapped as a file-format
			// FunctionRef alongside the name.
			UFFunName result = UFFunName.create(elmevio.fileformat.types.erschema.FunctionRef.create(fn.getFn().getFn()), fn.getName());
			return result;
		}

		private static UFUserDefKeysArray map(elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys)
		{
			UFUserDefKeysArray result = UFUserDefKeysArray.EMPTY;
			for (int i = userDefKeys.size(), j = 0; j < i; j++)
			{
				result = result.add(map(userDefKeys.get(j)));
			}
			return result;
		}

		private static UFDefKey map(elmevio.ufn.intf.types.UFDefKey key)
		{
			// The entity name is copied, and the key columns go to MapperErschemaToFFHelper.
			UFDefKey result = UFDefKey.create(key.getEntName(), MapperErschemaToFFHelper.map(key.getCols()));
			return result;
		}

		public static elmevio.fileformat.types.ufn.ExprFormat tryMap(elmevio.ufn.intf.types.ExprFormat pOrNull)
		{
			elmevio.fileformat.types.ufn.ExprFormat result;
			if (pOrNull == null)
			{
				result = null;
			}
			else
			{
				result = MapperUfnToFFExprFormat.convertExprFormat(pOrNull);
			}
			return result;
		}

		/// <summary>
		/// A missing format yields a None break symbol rather than null, unlike tryMap above, which
		/// yields null.
		/// </summary>
		public static elmevio.fileformat.types.ufn.BreakSymbolFormat mapBreakSymbol(elmevio.ufn.intf.types.ExprFormat pOrNull)
		{
			elmevio.fileformat.types.ufn.BreakSymbolFormat result;
			if (pOrNull == null)
			{
				result = elmevio.fileformat.types.ufn.BreakSymbolFormat.createNone();
			}
			else
			{
				result = MapperUfnToFFExprFormat.convertBreakSymbol(pOrNull);
			}
			return result;
		}

		public static elmevio.fileformat.types.ufn.BreakSymbolFormat map(elmevio.ufn.intf.types.BreakSymbolFormat bsf)
		{
			elmevio.fileformat.types.ufn.BreakSymbolFormat result;
			if (bsf.isNone())
			{
				result = elmevio.fileformat.types.ufn.BreakSymbolFormat.createNone();
			}
			else if (bsf.isDefault())
			{
				result = elmevio.fileformat.types.ufn.BreakSymbolFormat.createDefault();
			}
			else if (bsf.isDefine())
			{
				result = elmevio.fileformat.types.ufn.BreakSymbolFormat.createDefine(bsf.asDefine());
			}
			else
			{
				throw Err.errM(bsf);
			}
			return result;
		}

		public static UFRelArray map(elmevio.ufn.intf.types.UFRelArray a)
		{
			UFRelArray result = UFRelArray.EMPTY;
			for (int i = 0; i < a.size(); i++)
			{
				result = result.add(map(a.get(i)));
			}
			return result;
		}

		public static UFEntityArray map(elmevio.ufn.intf.types.UFEntityArray a)
		{
			UFEntityArray result = UFEntityArray.EMPTY;
			for (int i = 0; i < a.size(); i++)
			{
				result = result.add(map(a.get(i)));
			}
			return result;
		}

		private static DefaultFieldsOld tryMap(elmevio.ufn.intf.types.DefaultFieldsOld pOrNull)
		{
			DefaultFieldsOld result;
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

		private static DefaultFieldsOld map(elmevio.ufn.intf.types.DefaultFieldsOld a)
		{
			DefaultFieldsOld result = DefaultFieldsOld.EMPTY;
			for (int i = 0; i < a.size(); i++)
			{
				// These old-style fields are copied element by element without conversion.
				result = result.add(a.get(i));
			}
			return result;
		}

		private static DefaultFields map(elmevio.ufn.intf.types.DefaultFields a)
		{
			DefaultFields result = DefaultFields.EMPTY;
			for (int i = 0; i < a.size(); i++)
			{
				result = result.add(map(a.get(i)));
			}
			return result;
		}

		private static DefaultField map(elmevio.ufn.intf.types.DefaultField d)
		{
			elmevio.ufn.intf.types.AttrOrExpr attrOrExpr = d.getAttrOrExpr();
			ExprWithName exprN;
			elmevio.fileformat.types.erschema.AttrRef attrR;
			// Exactly one of exprN and attrR is derived from the source. The attribute case leaves
			// exprN null, and the expression case converts the expression and keeps its name.
			if (attrOrExpr.isAttr())
			{
				exprN = null;
				attrR = MapperErschemaToFF.map(attrOrExpr.asAttr());
			}
			else if (attrOrExpr.isExpr())
			{
				elmevio.ufn.intf.types.ExprWithName q = attrOrExpr.asExpr();
				exprN = ExprWithName.create(MapperRSQueryToFF.map(q.getExpr()), q.getName());
				attrR = elmevio.fileformat.types.erschema.AttrRef.create("");
			}
			else
			{
				throw Err.errM(attrOrExpr);
			}
			// The first argument is always null here. The link path is converted in both cases.
			DefaultField result = DefaultField.create(null, attrR, MapperRSQueryToFF.map(d.getLinkPath()), exprN);
			return result;
		}

		public static UFRelDefaultArray map(elmevio.ufn.intf.types.UFRelDefaultArray a)
		{
			UFRelDefaultArray result = UFRelDefaultArray.EMPTY;
			for (int i = 0; i < a.size(); i++)
			{
				result = result.add(map(a.get(i)));
			}
			return result;
		}

		private static UFRelDefault map(elmevio.ufn.intf.types.UFRelDefault u)
		{
			UFRelDefault result = UFRelDefault.create(MapperErschemaToFF.map(u.getRel()));
			return result;
		}

		public static UFEntityName map(elmevio.ufn.intf.types.UFEntityName u)
		{
			// Deprecated fields are optional and become null when absent. Default fields are
			// always converted.
			UFEntityName result = UFEntityName.create(MapperErschemaToFF.map(u.getEnt()), u.getName(), tryMap(u.tryGetDeprecated_fields()), map(u.getDefFields()));
			return result;
		}

		public static UFAttrName map(elmevio.ufn.intf.types.UFAttrName u)
		{
			// The same optional format feeds both arguments. With no format the attribute is
			// written with a null format and a None break symbol.
			UFAttrName result = UFAttrName.create(MapperErschemaToFF.map(u.getEnt()), MapperErschemaToFF.map(u.getAttr()), u.getName(), tryMap(u.tryGetFormat()), mapBreakSymbol(u.tryGetFormat()));
			return result;
		}

		public static UFRelName map(elmevio.ufn.intf.types.UFRelName u)
		{
			elmevio.ufn.intf.types.RelNames n = u.getName();
			elmevio.fileformat.types.ufn.UFRelName result;
			elmevio.ufn.intf.types.OneWayRelName o;
			// A one-way forward name becomes (name, null), and a one-way backward name becomes
			// (null, name). A two-way name fills both slots, e.g. forward "owns" and backward
			// "ownedBy" give ("owns", "ownedBy").
			if (n.isOneWay())
			{
				o = n.asOneWay();
				if (o.isForward())
				{
					result = UFRelName.create(MapperErschemaToFF.map(u.getRel()), o.asForward(), null);
				}
				else if (o.isBackward())
				{
					result = UFRelName.create(MapperErschemaToFF.map(u.getRel()), null, o.asBackward());
				}
				else
				{
					throw Err.errM(o);
				}
			}
			else if (n.isTwoWay())
			{
				elmevio.ufn.intf.types.TwoWayRelName w = n.asTwoWay();
				result = UFRelName.create(MapperErschemaToFF.map(u.getRel()), w.getNameFwd(), w.getNameBkw());
			}
			else
			{
				throw Err.errM(n);
			}
			return result;
		}
	} // class MapperUfnToFF
} // namespace elmevio.fileformat.mapper.helpers
