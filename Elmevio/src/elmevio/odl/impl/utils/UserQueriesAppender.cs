/*
 * Carries user-defined query entities from an old ODDL schema into a freshly built current one.
 * The public append first derives one key dictionary from the two SQL mappings. Every current
 * entity backed by an SQL query is marked for removal, and every old one backed by an SQL query is
 * marked for copying. That same dictionary is then applied to the ER entity definitions and to the
 * SQL entity mappings, and the two results are combined into a new schema. When the old mapping is
 * XML, or the old one is SQL but the current one is not, the dictionary stays empty and both parts
 * come back unchanged.
 */
using elmevio.odl.intf.types.erschema;
using ocean.common;
using elmevio.odl.impl.utils.types;

namespace elmevio.odl.impl.utils
{
    public class UserQueriesAppender
    {
        /// <summary>
        /// Главный метод для этого класса
        /// Этот метод для получения ODDLSchema с пользовательскими запросами. 
        /// Добавляет пользовательские запросы из старой схемы в текущую.
        /// </summary>
        /// <param name="currentOdl">текущая схема</param>
        /// <param name="oldOdl">старая схема</param>
        /// <returns>текущая схема с пользовательскими запросами из старой</returns>
        public static ODDLSchema append(ODDLSchema currentOdl, ODDLSchema oldOdl)
        {
            // The keys are computed once from the untouched mappings, before either part is
            // changed, so the ER edits and the mapping edits follow the same list.
            UserQueriesDict keys = getGoodKeys(currentOdl.getMapping(), oldOdl.getMapping());

            // Example: the current schema has query entity q1 and the old one has query entity q2.
            // The keys are then q1 for removal and q2 for copying, so q1 disappears from both
            // parts and q2 is copied into both from the old schema.
            ERSchema er = append(currentOdl.getEr(), oldOdl.getEr(), keys);
            Mapping mapping = append(currentOdl.getMapping(), oldOdl.getMapping(), keys);

            ODDLSchema ret = ODDLSchema.create(er, mapping);

            return ret;
        }

        /// <summary>
        /// Возвращает словарь ключей для пользовательских запросов.
        /// </summary>
        private static UserQueriesDict getGoodKeys(Mapping curMapping, Mapping oldMapping)
        {
            // EMPTY is left as the result for an XML old mapping and for an SQL old mapping paired
            // with a non-SQL current one.
            UserQueriesDict ret = UserQueriesDict.EMPTY;

            if (oldMapping.isSql())
            {
                if (curMapping.isSql())
                {
                    ret = getGoodKeys(curMapping.asSql(), oldMapping.asSql());
                }
            }
            else if (oldMapping.isXml())
            {
                // can do nothing
            }
            else
            {
                // Any old mapping kind other than SQL or XML is rejected with the exception built
                // by Err.errM.
                throw Err.errM(oldMapping);
            }

            return ret;
        }

        /// <summary>
        /// Проверяет, является ли маппинг пользовательским запросом
        /// </summary>
        private static bool isUserQuery(EntitySQLMapping esm)
        {
            // An entity counts as a user query only when its SQL table definition is a query
            // rather than a plain table name; any other definition kind throws.
            SQLTableDef stdf = esm.getSqlTable();

            bool ret;
            if (stdf.isSqlTableName())
            {
                ret = false;
            }
            else if (stdf.isSqlQuery())
            {
                ret = true;
            }
            else
            {
                throw Err.errM(stdf);
            }
            return ret;
        }

        /// <summary>
        /// Makes two passes over the mappings: all current query entities are marked for removal
        /// first, then all old query entities are marked for copying.
        /// </summary>
        private static UserQueriesDict getGoodKeys(SQLMapping curMapping, SQLMapping oldMapping)
        {
            UserQueriesDict ret = UserQueriesDict.EMPTY;

            EntitiesSQLMapping curEnts = curMapping.getEntities();
            EntitiesSQLMapping oldEnts = oldMapping.getEntities();

            {
                EntitiesSQLMapping.Entry[] ese = curEnts.getAll();
                foreach (EntitiesSQLMapping.Entry it in ese)
                {
                    Err.errN(it);

                    EntitySQLMapping esm = it.value;

                    if (isUserQuery(esm))
                    {
                        // this is a user-query
                        // so we need to remove query from current schema
                        UserQueryEntry ue = UserQueryEntry.create(it.key, UQEState.createRmFromCurr());
                        // put's return value is kept as the new dictionary, so each entry must be
                        // reassigned to ret to accumulate.
                        ret = ret.put(ue);
                    }
                }
            }

            {
                // This second pass runs after the current one, so old query entries are put into a
                // dictionary that already holds the current query keys.
                EntitiesSQLMapping.Entry[] ese = oldEnts.getAll();
                foreach (EntitiesSQLMapping.Entry it in ese)
                {
                    Err.errN(it);

                    EntitySQLMapping esm = it.value;

                    if (isUserQuery(esm))
                    {
                        // this is a user-query
                        // so we need to copy query from old schema
                        UserQueryEntry ue = UserQueryEntry.create(it.key, UQEState.createCpFromOld());
                        ret = ret.put(ue);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Добавляет пользовательские запросы со старого маппинга.
        /// </summary>
        private static Mapping append(Mapping curMapping, Mapping oldMapping, UserQueriesDict keys)
        {
            Mapping ret;
            if (oldMapping.isSql())
            {
                if (curMapping.isSql())
                {
                    ret = Mapping.createSql(append(curMapping.asSql(), oldMapping.asSql(), keys));
                }
                else
                {
                    // The current schema is returned untouched here, which matches the empty
                    // dictionary getGoodKeys yields for this pairing.
                    ret = curMapping;
                }
            }
            else if (oldMapping.isXml())
            {
                ret = curMapping;
            }
            else
            {
                throw Err.errM(oldMapping);
            }

            return ret;
        }

        /// <summary>
        /// Добавляет пользовательские запросы со старого sql-маппинга.
        /// </summary>
        private static SQLMapping append(SQLMapping curMapping, SQLMapping oldMapping, UserQueriesDict keys)
        {
            EntitiesSQLMapping curEnts = curMapping.getEntities();
            EntitiesSQLMapping oldEnts = oldMapping.getEntities();

            UserQueryEntry[] ue = keys.getAll();
            foreach (UserQueryEntry it in ue)
            {
                Err.errN(it);

                string key = it.getKey();
                UQEState state = it.getState();

                // A copy entry takes the whole entity mapping from the old schema under the same
                // key; the looked-up value goes through Err.errN before it is put.
                if (state.isCpFromOld())
                {
                    EntitySQLMapping esm = oldEnts.tryGet(key);
                    Err.errN(esm);
                    curEnts = curEnts.put(key, esm);
                }
                else if (state.isRmFromCurr())
                {
                    // A remove entry drops the current mapping for that key.
                    curEnts = curEnts.remove(key);
                }
                else
                {
                    throw Err.errM(state);
                }
            }

            // Only the entity collection is replaced; the rest of the result comes from curMapping
            // through setEntities.
            SQLMapping ret = curMapping.setEntities(curEnts);

            return ret;
        }

        /// <summary>
        /// Добавляет пользовательские запросы со старой модели.
        /// </summary>
        private static ERSchema append(ERSchema curEr, ERSchema oldEr, UserQueriesDict keys)
        {
            EntityDefs cure = curEr.getEntities();
            EntityDefs olde = oldEr.getEntities();

            UserQueryEntry[] ue = keys.getAll();
            foreach (UserQueryEntry it in ue)
            {
                Err.errN(it);

                string key = it.getKey();
                UQEState state = it.getState();

                if (state.isCpFromOld())
                {
                    // The entity definition is fetched from the old ER model with the key taken
                    // from the SQL mapping, so this relies on entity definitions and entity
                    // mappings sharing keys.
                    Entity e = olde.tryGet(key);
                    Err.errN(e);
                    cure = cure.put(key, e);
                }
                else if (state.isRmFromCurr())
                {
                    cure = cure.remove(key);
                }
                else
                {
                    throw Err.errM(state);
                }
            }

            ERSchema ret = curEr.setEntities(cure);

            return ret;
        }
    }
}
