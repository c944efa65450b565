/*
 * Checks an ODDL schema with an SQL mapping for consistency between its ER model and that mapping;
 * XML mappings are skipped. validateOddl builds a validator that copies the entity, relationship
 * and function collections of both sides into readonly fields. doCheck then runs the checks in a
 * fixed order: relationship endpoints and cardinality, keys present on both sides, attributes per
 * entity, primary-key columns, non-empty join conditions, and functions. Each failed condition is
 * passed to ODLErr.validationErr through ensure, while entities without primary-key columns
 * produce only a single warning.
 */
using ocean.common;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.impl.common;

namespace elmevio.odl.impl.validator
{
    public class ODDLValidator
    {
        private const bool VALID = true;

        private readonly EntityDefs ents;
        private readonly RelationshipDefs rels;
        private readonly EntitiesSQLMapping sqlEnts;
        private readonly RelsSQLMapping sqlRels;
        private readonly FunctionDefs func;
        private readonly FunctionMapping sqlFunc;

        /// <summary>
        /// Private, so a validator is only built by validateOddl after it has confirmed the mapping
        /// is SQL.
        /// </summary>
        private ODDLValidator(ERSchema er, SQLMapping sql) 
        {
            ents = er.getEntities();
            rels = er.getRels();
            sqlEnts = sql.getEntities();
            sqlRels = sql.getRels();
            func = er.getFunctions();
            sqlFunc = sql.getFunctions();
        }

        /// <summary>
        /// Сделать валидацию Oddl-объекта.
        /// Id-шники сущностей, атрибутов и отношений в er.entities, er.rels и в mapping.sql.entities, mapping.sql.rels совпадают между собой.
        /// Каждая связь в er.rels имеет соответствие (с тем же Id-шником) в mapping.sql.rels.
        /// Для каждого entityDef в er.entities имеется связанный с ним Id-шник в mapping.sql.entities.
        /// Для каждого EntitySqlMapping в mapping.sql.entities имеется связанный с ним Id-шник в er.entities.
        /// Для каждой связи RelationshipDef в er.rels имеется связанный с ней Id-шник в mapping.sql.rels.
        /// Id-шники всех атрибутов сущностей в er.entities.attr_defs[akey] и mapping.sql.entities[akey].attrs равны ключам akey для атрибута.
        /// Для каждого атрибута сущности в er.entities.attr_defs[akey] имеется соответствующий ему сопоставленый атрибут в mapping.sql.entities[akey].attributes[akey].
        /// Для каждого сопоставленого атрибута в mapping.sql.entities[akey].attributes имеется соответствующий ему атрибут в er.entities.attr_defs[akey] с тем же ключом akey.
        /// Консистентность ссылок на сущности внутри er.rels типов RelationShipDef, проверка entityName на существование указанной сущности в er.entities.
        /// Убедиться, что каждый атрибут вида primaryKey существует только в единственном экземпляре в связанном EntitySqlMapping атрибуте.       
        /// </summary>
        public static void validateOddl(ODDLSchema oddl) 
        {
            if (oddl.getMapping().isXml()) 
            {
                // xml-маппинг не проверяется
                return;
            }
            if (oddl.getMapping().isSql()) 
            {
                ODDLValidator val = new ODDLValidator(oddl.getEr(), oddl.getMapping().asSql());
                val.doCheck();
                return;
            }
            // A mapping that is neither XML nor SQL is rejected with Err.err.
            throw Err.err();
        }

        /// <summary>
        /// Does nothing when the condition holds; otherwise it hands the message to
        /// ODLErr.validationErr.
        /// </summary>
        private static void ensure(bool b, string message) 
        {
            if (!b) 
            {
                ODLErr.validationErr(message);
            }
        }

        /// <summary>
        /// checkSqlMatches comes before the attribute and entity checks, which look up each mapped
        /// entity key in both entity collections.
        /// </summary>
        private void doCheck() 
        {
            this.checkRels();
            this.checkSqlMatches();
            this.checkAttrMatches();
            this.checkEntities();
            this.checkRelsCondsSize();
            this.checkFuncSqlMatches();
        }

        /// <summary>
        /// Two-way check: each function def needs an SQL function with the same key, and each SQL
        /// function needs a def.
        /// </summary>
        private void checkFuncSqlMatches()
        {
            FunctionDefs.Entry[] fe = func.getAll();
            foreach (FunctionDefs.Entry it in fe) 
            {
                Err.errN(it);

                string funcName = it.key;

                SQLFunction fm = sqlFunc.tryGet(funcName);
                if (fm == null)
                {
                    ensure(false, "missing sql mapping for functon def:"+funcName);
                    // Without an SQL counterpart, the parameter and return-type checks for this
                    // function are skipped.
                    continue;
                }


                this.checkFuncParams(funcName, it.value, fm);
                this.checkReturnType(funcName, it.value.getReturnType());
            }

            FunctionMapping.Entry[] fme = sqlFunc.getAll();
            foreach (FunctionMapping.Entry it in fme) 
            {
                Err.errN(it);

                string funcName = it.key;

                ensure(func.hasKey(funcName), "missing functon def for sql mapping:"+funcName);
            }
        }

        private void checkReturnType(string funcName, ReturnType returnType)
        {
            if (returnType.isSimple())
            {
                if (!this.checkType(returnType.asSimple()))
                    ODLErr.validationErr("wrong return type of function: "+funcName);
            }
            else if (returnType.isTable())
            {
                // A table return type must name an existing entity whose key equals the function
                // name; for example, a function named orders needs an entity orders.
                ensure(ents.hasKey(funcName), "missing entity for return type of functon:"+funcName);
            }
            else if (returnType.isUnknown())
            {
                // it's OK
            }
            else 
            {
                throw Err.errM(returnType);
            }
        }

        /// <summary>
        /// The five concrete types count as valid and the error type as invalid; any other kind
        /// throws.
        /// </summary>
        private bool checkType(DataType type)
        {
            bool ret;
            if (type.isInteger() || type.isBoolean() || 
                type.isDecimal() || type.isString() || type.isDatetime())
                ret = true;
            else if (type.isError())
                ret = false;
            else 
            {
                throw Err.errM(type);
            }

            return ret;
        }

        private void checkFuncParams(string funcName, Function function, SQLFunction sqlF)
        {
            // The def is compared by eq with the def stored in the SQL function, then each
            // parameter type is checked in index order.
            ensure(  function.eq(sqlF.getDef())  , "sql function doesn't match function def");

            FunctionParams fps = function.getParams();

            int n = fps.size();
            for (int i=0; i<n; i++)
            {
                FunctionParam param = fps.get(i);

                ensure(this.checkType(param.getType()), "wrong type of function param, function:"+funcName+", param: "+
                    param.getName());
            }
        }

        private void checkRels()
        {
            Relationship[] re = this.rels.getAllValues();
            foreach (Relationship it in re)
            {
                EntityRef entityRef = it.getEntFrom();
                ensure(  this.existsEntity(entityRef)  , "missing entity "+entityRef);
                EntityRef entityRef2 = it.getEntTo();
                ensure(  this.existsEntity(entityRef2)  , "missing entity "+entityRef2);
                // A relationship is rejected only when both ends are Many; for example, One to
                // Many passes and Many to Many fails. OneOrNone counts as not many.
                bool manyToMany = this.isMany(it.getQtyFrom()) && this.isMany(it.getQtyTo());
                ensure(!(manyToMany), "many to many rels not supported");
            }
        }

        private bool isMany(RelQty relQty)
        {
            bool ret;
            if (relQty.isOne() || relQty.isOneOrNone())
                ret = false;
            else if (relQty.isMany())
                ret = true;
            else
            {
                throw Err.errM(relQty);
            }
            return ret;
        }

        private bool existsEntity(EntityRef eref)
        {
            // Endpoints are resolved by entity name against the keys of the ER entity collection.
            bool b = this.ents.hasKey(eref.getEntityName());
            return b;
        }

        /// <summary>
        /// Four loops check both directions for entities and for relationships, so a key missing on
        /// either side is reported with its key.
        /// </summary>
        private void checkSqlMatches()
        {
            EntityDefs.Entry[] ee = this.ents.getAll();
            foreach (EntityDefs.Entry it in ee)
            {
                string key = it.key;
                ensure(  this.sqlEnts.hasKey(key)  , "missing sql mapping for entity, key="+key);
            }
            EntitiesSQLMapping.Entry[] ese = this.sqlEnts.getAll();
            foreach (EntitiesSQLMapping.Entry it in ese)
            {
                string key = it.key;
                ensure(  this.ents.hasKey(key)  , "missing entity for sql mapping, key="+key);
            }
            RelationshipDefs.Entry[] rel = this.rels.getAll();
            foreach (RelationshipDefs.Entry it in rel)
            {
                string key = it.key;
                ensure(  this.sqlRels.hasKey(key)  , "missing sql mapping for relationship, key="+key);
            }
            RelsSQLMapping.Entry[] rsme = this.sqlRels.getAll();
            foreach (RelsSQLMapping.Entry it in rsme)
            {
                string key = it.key;
                ensure(  this.rels.hasKey(key)  , "missing relationship for sql mapping, key="+key);
            }
        }

        private void checkAttrMatches()
        {
            EntitiesSQLMapping.Entry[] ee = this.sqlEnts.getAll();
            foreach (EntitiesSQLMapping.Entry it in ee)
            {
                string key = it.key;
                this.checkAttrMatches(key);
            }
        }

        /// <summary>
        /// Для сущности проверить, что каждому определению атрибута соответствует sql-маппинг атрибута и наоборот.
        /// </summary>
        /// <param name="entKey">ключ сущности</param>
        private void checkAttrMatches(string entKey)
        {

            // Both tryGet results are dereferenced directly, so the entity key is expected to
            // exist in both the ER entities and the SQL mappings.
            RecAttrType attrDefs = this.ents.tryGet(entKey).getAttr();
            AttrsSQLMapping attrsMappings = this.sqlEnts.tryGet(entKey).getAttrs();

            RecAttrType.Entry[] re = attrDefs.getAll();
            foreach (RecAttrType.Entry it in re)
            {
                string attrKey = it.key;
                ensure(  attrsMappings.hasKey(attrKey)  , 
                    "missing sql mapping for attribute "+attrKey+" in entity "+entKey);
            }
            AttrsSQLMapping.Entry[] ase = attrsMappings.getAll();

            // The reverse direction catches mapped attributes that have no definition in the
            // entity.
            foreach (AttrsSQLMapping.Entry it in ase)
            {
                string attrKey = it.key;
                ensure(  attrDefs.hasKey(attrKey)  , "missing attribute for sql mapping "+attrKey+" in entity "+
                    entKey);

            }
        }

        private void checkEntities()
        {
            int n = 0;
            EntitiesSQLMapping.Entry[] ese = this.sqlEnts.getAll();
            foreach (EntitiesSQLMapping.Entry it in ese)
            {
                string key = it.key;
                this.checkAttrMatches(key);
                EntitySQLMapping esm = it.value;
                // Entities with zero primary-key columns are only counted here; after the loop
                // they produce one warning whatever the count.
                if (esm.getPkCols().size() <= 0)
                {
                    ++n;
                }
                this.checkColsUniqueness(esm.getPkCols());
            }

            if (n > 0)
            {
                ODLErr.warn("oddl validation: there exists row-entities without primary keys.");
            }
        }

        private void checkColsUniqueness(PKColumns pkCols)
        {
            bool b = true;

            int n = pkCols.size();
            for (int i = 0; i < n; i++)
            {
                for (int k = 0; k < i; ++k)
                {
                    // XOR with b, which is always true, inverts Equals, so each pair passes only
                    // when the columns differ. For columns [id, code, id], the pair i=2, k=0
                    // matches and the duplicate id is reported; each pair with k less than i is
                    // compared once.
                    ensure(  pkCols.get(i).getSqlColumn().Equals(pkCols.get(k).getSqlColumn()) ^ b  , 
                        "duplicate column "+pkCols.get(i).getSqlColumn()+" in primary key");
                }
            }
        }

        private void checkRelsCondsSize()
        {
            RelsSQLMapping.Entry[] fe = this.sqlRels.getAll();
            foreach (RelsSQLMapping.Entry it in fe)
            {
                string key = it.key;
                RelSQLMapping rele = it.value;
                // Each SQL relationship mapping must carry at least one join condition.
                ensure(  rele.getConds().size() > 0  , 
                    "foreign key relationship conds cannot be empty, rel="+key);
            }
        }
    }

}
