/*
 * Maintains the user-defined expressions of a schema, each identified by its entity and attribute
 * pair. It can look up, remove, replace and reformat expressions, and register them as typed
 * attributes of an ER schema. It turns wizard candidates into stored expressions with names and
 * chooses attribute names that are still free. Before an expression is accepted it can check that
 * no expressions depend on each other in a cycle. For that check it finds the attributes each
 * expression reads and runs a depth-first search over those references.
 */
using ocean.common;
using elmevio.odl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;

namespace elmevio.ufn.impl
{
	public class UFExpressions
	{
		/// <summary>
		/// Scans linearly and returns the first expression whose entity and attribute both match,
		/// or null when none does.
		/// </summary>
		public static UFExpr tryGetUFExpr(UFExprs exprs, EntityRef ent, AttrRef attr)
		{
			for (int i = 0; i < exprs.size(); ++i)
			{
				if (matches(exprs.get(i), ent, attr))
				{
					return exprs.get(i);
				}
			}
			return null;
		}

		private static bool matches(UFExpr expr, EntityRef ent, AttrRef attr)
		{
			return expr.getEntity().eq(ent) && expr.getAttr().eq(attr);
		}

		public static UFSchema removeUFExpr(UFSchema ufs, EntityAttrRef attr)
		{
			ufs = ufs.setExprs(removeUFExpr(ufs.getExprs(), attr.getEntity(), attr.getAttr()));
			UFNames names = UFNImplHelpers.removeUFName(ufs.getNames(), UFSchemaElem.createUfExpr(attr));
			ufs = ufs.setNames(names);
			return ufs;
		}

		/// <summary>
		/// Removes only the first match. This is enough because setUFExpr always removes a pair
		/// before adding it, so there is at most one expression per pair.
		/// </summary>
		private static UFExprs removeUFExpr(UFExprs exprs, EntityRef ent, AttrRef attr)
		{
			for (int i = 0; i < exprs.size(); ++i)
			{
				if (matches(exprs.get(i), ent, attr))
				{
					exprs = exprs.remove(i);
					return exprs;
				}
			}

			return exprs;
		}

		public static UFSchema setUFExpr(UFSchema ufs, UFExpr ufe)
		{
			UFExprs exprs = setUFExpr(ufs.getExprs(), ufe);
			return ufs.setExprs(exprs);
		}

		/// <summary>
		/// Removing before adding makes this a replace. The new expression goes wherever add places
		/// it, not at the old position.
		/// </summary>
		private static UFExprs setUFExpr(UFExprs exprs, UFExpr ufe)
		{
			exprs = removeUFExpr(exprs, ufe.getEntity(), ufe.getAttr());
			return exprs.add(ufe);
		}

		/// <summary>
		/// Checks the collection that setUFExpr would produce with ufe in place of any expression
		/// for the same pair.
		/// </summary>
		public static bool checkDAG(
			UFExprs exprs,
			UFExpr ufe,
			ERSchema er)
		{
			return checkDAG(setUFExpr(exprs, ufe), er);
		}

		private static bool checkDAG(UFExprs exprs, ERSchema er)
		{
			// An empty collection cannot contain a cycle.
			if (exprs.size() == 0)
			{
				return true;
			}
			else
			{
				return new DagChecker(exprs, er).dfs();
			}
		}

		private static int findIx(EntityAttrRef @ref, UFExprs exprs)
		{
			for (int i = 0; i < exprs.size(); ++i)
			{
				if (matches(exprs.get(i), @ref.getEntity(), @ref.getAttr()))
				{
					return i;
				}
			}

			return -1;
		}

		private static EntityAttrRefs filterUFExprs(EntityAttrRefs attrs, UFExprs exprs)
		{
			EntityAttrRefs interesting = EntityAttrRefs.EMPTY;
			for (int i = 0; i < attrs.size(); ++i)
			{
				EntityAttrRef @ref = attrs.get(i);
				if (findIx(@ref, exprs) != -1)
				{
					interesting = interesting.add(@ref);
				}
			}

			return interesting;
		}

		public static EntityAttrRefs extractAttrRefs(UFExpr expr, ERSchema er)
		{
			// Builds a single-item environment stack whose item is the expression's own entity, so
			// bare attribute names in the expression resolve against that entity.
			EntityAttrRefs attrs = ODLFactory.create().extractAttrRefs(
				expr.getExpr(),
				QueryEnv.create(
					EnvStack.EMPTY.add(
						EnvStackItem.create(
							EnvItem.mkEntity(
								EntityRefOption.createEntity(expr.getEntity()),
								false), EnvItems.EMPTY, EnvIdent.createUnknown(), PrevElem.createNone(), (GroupEnv)null)),
					RSQueryParams.EMPTY,
					RSQueryValueParams.EMPTY),
				er);
			return attrs;
		}

		public static ERSchema addUFExprs(ERSchema er, UFExprs exprs)
		{
			for (int i = 0; i < exprs.size(); ++i)
			{
				er = putUFExpr(er, exprs.get(i));
			}

			return er;
		}

		/// <summary>
		/// An unknown entity leaves the schema unchanged. Otherwise the attribute key is added or
		/// overwritten as a field typed with the expression's type.
		/// </summary>
		private static ERSchema putUFExpr(ERSchema er, UFExpr ufe)
		{
			string nm = ufe.getEntity().getEntityName();
			EntityDefs ents = er.getEntities();
			Entity ent = ents.tryGet(nm);
			if (ent == null)
			{
				return er;
			}

			RecAttrType attrs = ent.getAttr();
			attrs = attrs.put(ufe.getAttr().getKey(), FieldAttrType.create(ufe.getType(), true));
			ent = ent.setAttr(attrs);
			ents = ents.put(nm, ent);
			er = er.setEntities(ents);
			return er;
		}

		/// <summary>
		/// Each candidate replaces any stored expression for its pair, and its name is recorded
		/// with plain format and no break symbol.
		/// </summary>
		public static UFSchema addUFExprs(UFSchema ufs, UFPotExprs exprs)
		{
			UFExprs ufExprs = ufs.getExprs();
			UFNames ufNames = ufs.getNames();
			for (int i = 0; i < exprs.size(); ++i)
			{
				UFPotExpr expr = exprs.get(i);
				ufExprs = setUFExpr(ufExprs, toExpr(expr));
				ufNames = UFNImplHelpers.setAttrName(
					ufNames,
					EntityAttrRef.create(expr.getEntity(), expr.tryGetAttr()),
					expr.tryGetName(),
					ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()));
			}

			UFSchema newUfs = ufs.setExprs(ufExprs).setNames(ufNames);
			return newUfs;
		}

		private static UFExpr toExpr(UFPotExpr expr)
		{
			UFExpr ufe = UFExpr.create(
				expr.getEntity(),
				expr.tryGetAttr(),
				expr.getExpr(),
				expr.getType(),
				ExprFormat.create(
					ExprFormatKind.createPlain(),
					BreakSymbolFormat.createNone()));
			return ufe;
		}

		/// <summary>
		/// Returns null for an unknown entity. Otherwise it returns ufName itself if free, or
		/// appends 1, 2 and so on: with "total" and "total1" taken, the result is "total2".
		/// </summary>
		public static AttrRef findUnusedAttr(ERSchema er, EntityRef ent, string ufName)
		{
			Entity e = er.getEntities().tryGet(ent.getEntityName());
			if (e == null)
			{
				return null;
			}

			RecAttrType attrs = e.getAttr();
			if (!attrs.hasKey(ufName))
			{
				return AttrRef.create(ufName);
			}

			for (int i = 1;; ++i)
			{
				string newName = ufName + i;
				if (!attrs.hasKey(newName))
				{
					return AttrRef.create(newName);
				}
			}
		}

		/// <summary>
		/// If no expression exists for the pair the schema is returned unchanged; otherwise the
		/// reformatted expression replaces the old one.
		/// </summary>
		public static UFSchema setUFExprFormat(
			UFSchema ufs,
			EntityAttrRef entAttrRef,
			ExprFormat format)
		{
			UFExpr expr = tryGetUFExpr(ufs.getExprs(), entAttrRef.getEntity(), entAttrRef.getAttr());
			if (expr == null)
			{
				return ufs;
			}

			expr = expr.setFormat(format);
			UFExprs exprs = setUFExpr(ufs.getExprs(), expr);
			return ufs.setExprs(exprs);
		}

		/// <summary>
		/// Vertices are indexes into exprs. mark records vertices already visited, and stack
		/// records vertices on the current search path.
		/// </summary>
		private sealed class DagChecker
		{
			private readonly UFExprs exprs;
			private readonly bool[] mark;
			private readonly bool[] stack;
			private readonly ERSchema er;

			public DagChecker(UFExprs exprs, ERSchema er)
			{
				this.exprs = exprs;
				this.er = er;
				int size = exprs.size();
				mark = new bool[size];
				stack = new bool[size];
			}

			public bool dfs()
			{
				for (int i = 0; i < exprs.size(); ++i)
				{
					if (!dfs(i))
					{
						return false;
					}
				}

				return true;
			}

			public bool dfs(int v)
			{
				// Reaching a vertex that is still on the path means a cycle. For example, if A
				// reads B and B reads A, then dfs(A) enters B, B leads back to A while stack[A] is
				// set, and the result is false.
				if (stack[v])
				{
					return false;
				}
				else if (mark[v])
				{
					// A finished vertex was already shown to be free of cycles.
					return true;
				}
				else
				{
					stack[v] = mark[v] = true;
					EntityAttrRefs attrs = UFExpressions.extractAttrRefs(exprs.get(v), er);
					//
					// Find attrs that are used by current UFExpr.
					//
					int[] refs = filterUFExprRefs(attrs);
					for (int i = 0; i < refs.Length; ++i)
					{
						if (!dfs(refs[i]))
						{
							return false;
						}
					}

					// The path flag is cleared only on success; after a false result the whole
					// check stops, so leftover flags are never read.
					stack[v] = false;
					return true;
				}
			}

			/// <summary>
			/// Keeps only the referenced attributes that some expression defines and maps each one
			/// to that expression's index. Attributes without an expression are not edges.
			/// </summary>
			private int[] filterUFExprRefs(EntityAttrRefs attrs)
			{
				attrs = UFExpressions.filterUFExprs(attrs, exprs);
				int[] indexes = new int[attrs.size()];
				for (int i = 0; i < attrs.size(); ++i)
				{
					indexes[i] = UFExpressions.findIx(attrs.get(i), exprs);
					Err.ensure(indexes[i] != -1);
				}
				return indexes;
			}
		}
	}
}
