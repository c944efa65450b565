/*
 * Reconciles an ER schema with its SQL mapping. The schema keeps only the entities, attributes,
 * functions and relationships the mapping can back, and entries for entities, functions and
 * relationships dropped from the schema are also removed from the mapping. A private instance
 * holds the mapping as mutable state. The static entry point builds it, in strict mode first
 * discarding entity and function mappings whose status is not OK. It then processes entities,
 * functions and relationships in that order, so later checks see the pruned mapping and the
 * filtered entities. Schemas with an XML mapping pass through unchanged.
 */
namespace elmevio.odl.impl.utils
{
	using System;
	using elmevio.odl.intf;
	using elmevio.odl.intf.types.erschema;
	using ocean.common;
	
	public class ERSchemaToMappingSynch
	{
		/// <summary>
		/// Stores the mapping after the optional strict pruning, so every later check runs against
		/// the pruned version.
		/// </summary>
		private ERSchemaToMappingSynch(SQLMapping mapping, bool strict)
		{
			this.mapping = process(mapping, strict);
		}
		
		/// <summary>
		/// Throws for a mapping that is neither SQL nor XML.
		/// </summary>
		public static ODDLSchema process(ODDLSchema oddl, bool strict)
		{
			Mapping/*!*/ mapping = oddl.getMapping();
			ODDLSchema res;
			if (mapping.isSql())
			{
				ERSchemaToMappingSynch scp = new ERSchemaToMappingSynch(mapping.asSql(), strict);
				res = scp.process(oddl.getEr());
			}
			else if (mapping.isXml())
			{
				res = oddl; // Mapping XML is not processed
			}
			else
			{
				throw Err.errM(mapping);
			}
			return res;
		}
		
		//###############################################################################
		//############################### ER Schema Process #############################
		//###############################################################################
		
		private ODDLSchema process(ERSchema/*!*/ er)
		{
			
			// Entities must go first. Function checks use the filtered entity set, and
			// relationship checks read the mapping's entity entries after the removals made here.
			EntityDefs ents = this.process(er.getEntities());
			er = er.setEntities(ents);
			er = er.setFunctions(this.process(er.getFunctions(), ents));
			er = er.setRels(this.process(er.getRels()));
			// Built from the field rather than the incoming mapping, so every removal made during
			// processing is carried into the result.
			ODDLSchema res = ODDLSchema.create(er, Mapping.createSql(mapping));
			return res;
		}
		
		// Relationships
		
		private RelationshipDefs process(RelationshipDefs/*!*/ rels)
		{
			RelationshipDefs.Entry[] entries = rels.getAll();
			RelationshipDefs res = RelationshipDefs.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				RelationshipDefs.Entry entry = entries[i];
				Err.errN(entry);
				// A dropped relationship's key is also removed from the mapping, keeping both
				// sides in step.
				if (this.checkRel(entry))
				{
					res = res.put(entry.key, entry.value);
				}
				else
				{
					mapping = mapping.setRels(mapping.getRels().remove(entry.key));
				}
			}
			return res;
		}
		
		private bool checkRel(RelationshipDefs.Entry/*!*/ entry)
		{
			return !this.checkRelKey(entry.key) ? false : this.checkRel(entry.key, entry.value);
		}
		
		private bool checkRel(String relKey, Relationship/*!*/ rel)
		{
			String/*!*/ entFrom = rel.getEntFrom().getEntityName();
			String/*!*/ entTo = rel.getEntTo().getEntityName();
			// A relationship survives only if the mapping has an entry under its key, both
			// endpoint entity names are mapped, and every equality condition resolves.
			return !this.checkEntKey(entFrom) ? false : !this.checkEntKey(entTo) ? false : this.checkRelEqConds(relKey, entFrom, entTo);
		}
		
		private bool checkRelEqConds(String/*!*/ relKey, String/*!*/ entFrom, String/*!*/ entTo)
		{
			// Example: for conditions [(a, b)] from Order to Customer, the result is true only if
			// Order's entity mapping has attribute a and Customer's has b. An empty condition list
			// yields true.
			RelSQLMapping rm = mapping.getRels().tryGet(relKey);
			if (rm == null)
			{
				return false;
			}
			
			EqConds conds = rm.getConds();
			for (int i = 0; i < conds.size(); i++)
			{
				EqCond cond = conds.get(i);
				if (!this.checkEntAttr(entFrom, cond.getCol1()) || !this.checkEntAttr(entTo, cond.getCol2()))
				{
					return false;
				}
			}
			return true;
		}
		
		// Return Types
		
		private FunctionDefs process(FunctionDefs/*!*/ functs, EntityDefs entities)
		{
			FunctionDefs.Entry[] entries = functs.getAll();
			FunctionDefs res = FunctionDefs.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				FunctionDefs.Entry entry = entries[i];
				Err.errN(entry);
				if (this.checkFunct(entry, entities))
				{
					res = res.put(entry.key, entry.value);
				}
				else
				{
					mapping = mapping.setFunctions(mapping.getFunctions().remove(entry.key));
				}
			}
			return res;
		}
		
		private bool checkFunct(FunctionDefs.Entry/*!*/ entry, EntityDefs/*!*/ entities)
		{
			// A function is kept when the mapping has a function under the same key with equal
			// parameters and its return type is accepted.
			return !this.checkFunctKey(entry.key, entry.value.getParams()) ? false : this.checkRetType(entry.key, entry.value.getReturnType(), entities);
		}
		
		private bool checkRetType(String/*!*/ functKey, ReturnType/*!*/ rt, EntityDefs/*!*/ entities)
		{
			// Simple and unknown return types are always accepted. A table return type needs a
			// return entity under the function's key, and any other kind throws.
			return rt.isSimple() ? true : rt.isTable() ? this.checkFunctRet(functKey, entities) : rt.isUnknown() ? true : throw Err.errM(rt);
		}
		
		// Entities
		
		private EntityDefs process(EntityDefs/*!*/ ents)
		{
			EntityDefs.Entry[] entries = ents.getAll();
			EntityDefs res = EntityDefs.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				EntityDefs.Entry entry = entries[i];
				Err.errN(entry);
				EntityDefs.Entry newEntry = this.tryProcess(entry);
				if (newEntry != null)
				{
					res = res.put(entry.key, newEntry.value);
				}
				else
				{
					mapping = mapping.setEntities(mapping.getEntities().remove(entry.key));
				}
			}
			return res;
		}
		
		private EntityDefs.Entry tryProcess(EntityDefs.Entry entry)
		{
			// An entity with no mapping entry is dropped, and process then removes its key from
			// the mapping too.
			return !checkEntKey(entry.key) ? null : convert(entry, tryProcess(entry.key, entry.value));
		}
		
		private static EntityDefs.Entry convert(EntityDefs.Entry/*!*/ entry, Entity ent)
		{
			return ent == null ? null : new EntityDefs.Entry(entry.key, ent);
		}
		
		private Entity tryProcess(String/*!*/ entKey, Entity/*!*/ ent)
		{
			// A return entity is kept only while the mapping has a function under the same key.
			if (ent.getIsReturnEntity() && !this.checkFunctKey(entKey))
			{
				return null;
			}
			else
			{
				RecAttrType oldAttrs = ent.getAttr();
				RecAttrType.Entry[] oldEntries = oldAttrs.getAll();
				RecAttrType newAttrs = RecAttrType.EMPTY;
				// Attributes missing from the entity mapping are dropped silently. The entity is
				// kept even if no attributes remain.
				for (int i = 0; i < oldAttrs.size(); i++)
				{
					RecAttrType.Entry entry = oldEntries[i];
					Err.errN(entry);
					entry = this.tryProcess(entKey, entry);
					if (entry != null)
					{
						newAttrs = newAttrs.put(entry.key, entry.value);
					}
				}
				return ent.setAttr(newAttrs);
			}
		}
		
		private RecAttrType.Entry tryProcess(String/*!*/ entKey, RecAttrType.Entry entry)
		{
			return !checkEntAttr(entKey, entry.key) ? null : entry;
		}
		
		//###############################################################################
		//############################### Check methods #################################
		//###############################################################################
		
		// Relationships
		
		private bool checkRelKey(String key)
		{
			return mapping.getRels().tryGet(key) != null;
		}
		
		// Return Types
		
		private bool checkFunctRet(String/*!*/ key, EntityDefs/*!*/ entities)
		{
			// Looked up in the already filtered entities, so a return entity dropped earlier makes
			// the function fail.
			Entity e = entities.tryGet(key);
			return e == null ? false : e.getIsReturnEntity();
		}
		
		// Functions
		
		private bool checkFunctKey(String/*!*/ key)
		{
			return mapping.getFunctions().tryGet(key) != null;
		}
		
		private bool checkFunctKey(String/*!*/ key, FunctionParams/*!*/ @params)
		{
			SQLFunction hd = mapping.getFunctions().tryGet(key);
			// Parameters are compared with eq against the definition held by the mapped function.
			return hd == null ? false : hd.getDef().getParams().eq(@params);
		}
		
		// Entities & Attrs
		
		private bool checkEntAttr(String/*!*/ entKey, String/*!*/ attrKey)
		{
			EntitySQLMapping esm = mapping.getEntities().tryGet(entKey);
			return esm == null ? false : esm.getAttrs().tryGet(attrKey) != null;
		}
		
		private bool checkEntKey(String/*!*/ key)
		{
			return mapping.getEntities().tryGet(key) != null;
		}
		
		private static bool checkMapping(EntitySQLMapping/*!*/ esm)
		{
			SQLEntityStatus status = esm.getStatus();
			// Only OK counts as valid. Wrong and not-checked are both rejected, and any other
			// status throws.
			return status.isOk() ? true : status.isWrong() ? false : status.isNotChecked() ? false : throw Err.errM(status);
		}
		
		private static bool checkMapping(SQLFunction/*!*/ sf)
		{
			SQLFuncStatus status = sf.getStatus();
			// Function mappings have no not-checked case: OK is kept, wrong is dropped, and
			// anything else throws.
			return status.isOk() ? true : status.isWrong() ? false : throw Err.errM(status);
		}
		
		//###############################################################################
		//############################### Mapping Process ###############################
		//###############################################################################
		
		private static SQLMapping process(SQLMapping/*!*/ mapping, bool strict)
		{
			// In non-strict mode the mapping is returned untouched. In strict mode, entity and
			// function mappings failing checkMapping are removed before the schema is processed,
			// so schema elements relying on them are dropped too. Relationship mappings are not
			// filtered here.
			return !strict ? mapping : mapping.setEntities(process(mapping.getEntities())).setFunctions(process(mapping.getFunctions()));
		}
		
		private static EntitiesSQLMapping process(EntitiesSQLMapping/*!*/ ents)
		{
			foreach (var entry in ents.getAll())
			{
				Err.errN(entry);
				if (!checkMapping(entry.value))
				{
					// The foreach expression is evaluated once, so iteration runs over the entries
					// of the original value while ents is reassigned after each removal.
					ents = ents.remove(entry.key);
				}
			}
			return ents;
		}
		
		private static FunctionMapping process(FunctionMapping/*!*/ funcs)
		{
			foreach (var entry in funcs.getAll())
			{
				Err.errN(entry);
				if (!checkMapping(entry.value))
				{
					funcs = funcs.remove(entry.key);
				}
			}
			return funcs;
		}
		
		/// <summary>
		/// Replaced by each process method as it drops entries, and read by every check method, so
		/// call order determines what each check sees.
		/// </summary>
		private SQLMapping mapping;
	}
}
