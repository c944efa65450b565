/*
 * Prunes an ER schema's entities, relationships and functions down to those whose names also
 * appear in the ufn dictionaries. It also cuts each kept entity's attributes down to those listed
 * for it. Every crop method walks the collection's entries and rebinds the collection variable to
 * the result of remove or put, then returns that final value.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using ocean.common;
namespace elmevio.ui.appLogic.helpers
{
	
	public class EntityHelper
	{
		
		public static elmevio.odl.intf.types.erschema.EntityDefs cropEnts(elmevio.odl.intf.types.erschema.EntityDefs ents, UFEntityDict ufents, UFAttrDictDict ufentattrs)
		{
			foreach (elmevio.odl.intf.types.erschema.EntityDefs.Entry e in ents.getAll())
			{
				if (e == null)
					throw Err.err();
				System.String entName = e.key;
				Entity ent = e.value;
				// An entity missing from ufents is removed. One that is present but has no
				// attribute dictionary keeps its place but loses all of its attributes (see
				// cropEntAttrsToUF).
				UFEntityName ufent = ufents.tryGet(entName);
				if (ufent == null)
				{
					ents = ents.remove(entName);
					continue;
				}
				UFAttrDict ufattrsOrNull = ufentattrs.tryGet(entName);
				ent = cropEntAttrsToUF(ent, ufattrsOrNull);
				ents = ents.put(entName, ent);
			}
			elmevio.odl.intf.types.erschema.EntityDefs tmpEntityDefs = ents;
			return tmpEntityDefs;
		}
		
		public static RelationshipDefs cropRels(RelationshipDefs rels, UFRelDict ufrels)
		{
			foreach (RelationshipDefs.Entry e in rels.getAll())
			{
				if (e == null)
					throw Err.err();
				System.String relName = e.key;
				if (ufrels.tryGet(relName) == null)
				{
					rels = rels.remove(relName);
				}
			}
			RelationshipDefs tmpRelationshipDefs = rels;
			return tmpRelationshipDefs;
		}
		
		public static FunctionDefs cropFuncs(FunctionDefs funcs, UFFunDict uffuncs)
		{
			foreach (FunctionDefs.Entry e in funcs.getAll())
			{
				if (e == null)
					throw Err.err();
				System.String funcName = e.key;
				if (uffuncs.tryGet(funcName) == null)
				{
					funcs = funcs.remove(funcName);
				}
			}
			FunctionDefs tmpFunctionDefs = funcs;
			return tmpFunctionDefs;
		}
		
		/// <summary>
		/// A null dictionary empties the attribute set. Otherwise, attribute names missing from the
		/// dictionary are removed; for example, attributes {a, b, c} with a dictionary of {a, c}
		/// keep {a, c}.
		/// </summary>
		private static Entity cropEntAttrsToUF(Entity ent, UFAttrDict ufattrsOrNull)
		{
			if (ufattrsOrNull == null)
			{
				ent = ent.setAttr(RecAttrType.EMPTY);
			}
			else
			{
				RecAttrType attrs = ent.getAttr();
				foreach (RecAttrType.Entry e in attrs.getAll())
				{
					if (e == null)
						throw Err.err();
					System.String attrName = e.key;
					if (ufattrsOrNull.tryGet(attrName) == null)
					{
						attrs = attrs.remove(attrName);
					}
				}
				ent = ent.setAttr(attrs);
			}
			Entity tmpEntity = ent;
			return tmpEntity;
		}
	}
}
