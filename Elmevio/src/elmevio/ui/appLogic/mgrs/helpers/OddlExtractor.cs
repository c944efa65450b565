/*
 * Narrows an ODDL schema to what a report needs. extractSupportODDL syncs the ER schema to the
 * mapping, derives two queries from the report, takes the ER support of each and merges the two
 * supports. It then narrows the xml or sql mapping to the merged schema. The merge helpers combine
 * entities, relationships and functions of two ER schemas, keeping the defs that each put returns.
 */
namespace elmevio.ui.appLogic.mgrs.helpers
{
    using ocean.common;
    using elmevio.reportschema.document;
    using elmevio.odl.intf.types.erschema;
    using elmevio.logic.factory;
    using elmevio.odl.intf.types.query;
    using elmevio.odl.helpers;

    public class OddlExtractor : object
    {
        public static elmevio.odl.intf.types.erschema.ODDLSchema extractSupportODDL(elmevio.odl.intf.types.erschema.ODDLSchema oddl, bool hierarchySupport, ReportSchema rs)
        {
            // Synchronize
            oddl = elmevio.odl.ODLFactory.create().synchERSchemaToMapping(oddl, false);

            // The synced oddl replaces the argument, so every later step sees the synced schema
            // and mapping. This baseEr feeds only the first query and is later replaced by the
            // merged support.
            ERSchema baseEr = oddl.getEr();

            // Extract support from report
            EntsWithoutPK entsWithoutPK = PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping());

            // q1 comes from the whole report, checked against the ER schema together with the
            // entities the mapping gives no primary key; hierarchySupport is passed through.
            elmevio.odl.intf.types.query.RSQuery q1 = elmevio.logic.factory.LogicFactory.createQueryExtractor().extractQuery(rs, ERSchemaWithPKInfo.create(baseEr, entsWithoutPK), null, hierarchySupport);

            // q2 is built from the report's entity parameters alone, against the synced schema.
            elmevio.odl.intf.types.query.RSQuery q2 = RSQueryCreator.createQuery(rs.getEntityParams(), oddl);


            ERSchema suppErSchema1 = elmevio.odl.ODLFactory.create().extractSupport(q1, oddl);

            ERSchema suppErSchema2 = elmevio.odl.ODLFactory.create().extractSupport(q2, oddl);

            // The merged schema holds what either query needs; see the EntityDefs merge for how an
            // entity found in both supports is combined.
            baseEr = merge(suppErSchema1, suppErSchema2);

            // update mapping schema
            Mapping m = oddl.getMapping();
            Mapping m2;
            // Only xml and sql mappings are handled; any other kind throws Err.err.
            if (m.isXml())
            {
                m2 = Mapping.createXml(elmevio.odl.ODLFactory.create().narrowXml(m.asXml(), baseEr));
            }
            else if (m.isSql())
            {
                m2 = Mapping.createSql(elmevio.odl.ODLFactory.create().narrowSql(m.asSql(), baseEr));
            }
            else {
                throw Err.err();
            }
            elmevio.odl.intf.types.erschema.ODDLSchema r = elmevio.odl.intf.types.erschema.ODDLSchema.create(baseEr, m2);

            return r;
        }


        private static ERSchema merge(ERSchema er1, ERSchema er2)
        {
            elmevio.odl.intf.types.erschema.EntityDefs oldEntities = er1.getEntities();
            RelationshipDefs oldRels = er1.getRels();
            FunctionDefs oldFuns = er1.getFunctions();

            elmevio.odl.intf.types.erschema.EntityDefs curEntities = er2.getEntities();
            RelationshipDefs curRels = er2.getRels();
            FunctionDefs curFuns = er2.getFunctions();

            ERSchema r = ERSchema.create(merge(oldEntities, curEntities), merge(oldRels, curRels), merge(oldFuns, curFuns));
            return r;
        }

        /// <summary>
        /// The result starts as entities2, and each entity of entities1 is put into it. When
        /// entities2 already holds that key, the two are combined through append, with the
        /// entities2 entity as the base. E.g. entities1 Person{id,name} and entities2
        /// Person{id,age} give Person{id,age,name}, keeping the id attribute from entities2.
        /// Despite their names, curEntities holds entities1 and oldEntities holds entities2.
        /// </summary>
        private static EntityDefs merge(EntityDefs entities1, EntityDefs entities2)
        {
            EntityDefs curEntities = entities1;
            EntityDefs oldEntities = entities2;


            int oldEntSize = curEntities.size();
            elmevio.odl.intf.types.erschema.EntityDefs.Entry[] oldEntAll = curEntities.getAll();
            for (int i = 0; i < oldEntSize; i++)
            {
                elmevio.odl.intf.types.erschema.EntityDefs.Entry eCur = oldEntAll[i];
                Err.errN(eCur);
                Entity entOld = oldEntities.tryGet(eCur.key);
                Entity resCur;
                if (entOld != null)
                {
                    resCur = append(entOld, eCur.value);
                }
                else resCur = eCur.value;
                oldEntities = oldEntities.put(eCur.key, resCur);
            }


            EntityDefs resEnts = oldEntities;
            return resEnts;
        }


        /// <summary>
        /// Adds to entCur each attribute of entOld whose key entCur lacks; a key both have keeps
        /// entCur's value.
        /// </summary>
        private static Entity append(Entity entCur, Entity entOld)
        {
            elmevio.odl.intf.types.erschema.RecAttrType.Entry[] oldAttrAll = entOld.getAttr().getAll();
            RecAttrType curAttrType = entCur.getAttr();
            for (int j = 0; j < oldAttrAll.Length; j++)
            {
                elmevio.odl.intf.types.erschema.RecAttrType.Entry attrCur = oldAttrAll[j];
                Err.errN(attrCur);
                if (!curAttrType.hasKey(attrCur.key))
                {
                    curAttrType = curAttrType.put(attrCur.key, attrCur.value);
                }
            }
            Entity eR = entCur.setAttr(curAttrType);
            return eR;
        }

        /// <summary>
        /// Starts from functions2 and puts each functions1 entry into it. Unlike entities, a key
        /// found in both is not combined: put receives the functions1 value whole.
        /// </summary>
        private static FunctionDefs merge(FunctionDefs functions1, FunctionDefs functions2)
        {
            elmevio.odl.intf.types.erschema.FunctionDefs f1 = functions1;

            elmevio.odl.intf.types.erschema.FunctionDefs f2 = functions2;
            foreach (elmevio.odl.intf.types.erschema.FunctionDefs.Entry e in f1.getAll())
            {
                Err.errN(e);
                f2 = f2.put(e.key, e.value);
            }
            return f2;
        }


        /// <summary>
        /// Follows the functions pattern: rels2 is the base and each rels1 entry is put in as it
        /// is.
        /// </summary>
        private static RelationshipDefs merge(RelationshipDefs rels1, RelationshipDefs rels2)
        {
            RelationshipDefs curRels = rels1;
            {
                RelationshipDefs rels = rels2;
                foreach (elmevio.odl.intf.types.erschema.RelationshipDefs.Entry e in curRels.getAll())
                {
                    Err.errN(e);
                    rels = rels.put(e.key, e.value);
                }
                return rels;
            }
        }
    }
}
