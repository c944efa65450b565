/*
 * Indexes a TreeData of nested records by entity and walks relationship paths over it. The
 * constructor scans the whole tree once per entity of the ER schema and builds two indexes: each
 * record's key value in tree order, and the TreePosition (node plus chain of enclosing nodes)
 * where that key sits. Key navigation and user-defined-relationship steps read these indexes
 * rather than the tree. A path walk starts at a TreePosition and applies one RelLink at a time: a
 * forward link descends into a child field, a backward link climbs to the nearest enclosing node,
 * and a user-defined link matches records by equality of attribute values. Single-value walks
 * return null or error as values, while many-value walks return null when a step cannot be taken.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
#pragma warning disable CA1816
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS1572 // XML comment has a param tag, but there is no parameter by that name
#pragma warning disable CS1573 // Parameter has no matching param tag in the XML comment (but other parameters do)
#pragma warning disable CS1574 // XML comment has cref attribute that could not be resolved
#pragma warning disable CS1584 // XML comment has syntactically incorrect cref attribute
#pragma warning disable CS1587 // XML comment is not placed on a valid language element
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace elmevio.odl_xml.engine {
using elmevio.odl.intf.types.erschema;

using elmevio.odl.intf.types.datatypes;

using elmevio.odl.intf.types.query;

using elmevio.odl_xml.types;

using elmevio.odl_xml.helpers;

using elmevio.odl.helpers;

using ocean.common;

using elmevio.odl_xml.engine.helpers;



/// <summary>
/// Holds the root tree, the XML mapping and two indexes that are filled only in the constructor; no
/// method refreshes them afterwards.
/// </summary>
public class TreeDataWalker {

    

    /// <summary>
    /// Per entity (getREL form), the key values of its records in depth-first tree order; used by
    /// the first/last/previous/next and tryGetAll lookups.
    /// </summary>
    private readonly XmlEntityShortcuts shortcuts;

    

    /// <summary>
    /// Per entity (getREL form), a map from key value to the TreePosition of that record; read by
    /// tryFindInTreePosition.
    /// </summary>
    private readonly XmlEntityPositions treePositions;

    

    /// <summary>
    /// Supplies the ID attribute name of each entity through XMLSchemaHelper.getID.
    /// </summary>
    private readonly EntitiesXMLMapping xmlMapping;

    

    /// <summary>
    /// Root tree against which user-defined-relationship records are located in
    /// tryFindTreePosition.
    /// </summary>
    private readonly TreeData tree;

    

    public TreeDataWalker(TreeData tree, ERSchema er, EntitiesXMLMapping xmlMapping) {

        this.tree = tree;

        this.xmlMapping = xmlMapping;

        // Each entity costs two full traversals of the tree, one for keys and one for positions,
        // so construction time grows with entity count times tree size.
        EntityDefs.Entry[] entities = er.getEntities().getAll();

        

        

        XmlEntityShortcuts entityShortcuts = XmlEntityShortcuts.EMPTY;

        

        XmlEntityPositions entityPositions = XmlEntityPositions.EMPTY;

        

        TreeData.Entry[] entries = tree.getAll();

        

        for (int i = 0; i<entities.Length; i++) {

            EntityDefs.Entry e = entities[i];

            

            Err.errN(e);

            

            // The walk starts with currentEntity "", so top-level fields match only if the entity
            // key is itself empty; in practice keys are found inside arrays whose field name
            // equals the entity key.
            XmlRecordKeys records = addAll(XmlRecordKeys.EMPTY, tree, entries, e.key, "");

            

            // Stored under the getREL form of the entity key, the same form the public key lookups
            // apply to their argument.
            entityShortcuts = entityShortcuts.put(XMLSchemaHelper.getREL(e.key), records);

            

            // Starts with no fathers; each array level entered during the walk adds one.
            XmlRecordPositions recordPositions = addAllPositions(XmlRecordPositions.EMPTY, tree, entries, e.key, "", Fathers.EMPTY);

            

            entityPositions = entityPositions.put(XmlEntityPosition.create(XMLSchemaHelper.getREL(e.key), recordPositions));
        }

        shortcuts = entityShortcuts;

        treePositions = entityPositions;
    }

    

    /// <summary>
    /// Depth-first collection of key values for searchEntity. An entry counts when its field name
    /// equals the entity's ID attribute and the array field enclosing it (currentEntity) equals
    /// searchEntity. Array elements are visited in order, so keys come out in document order.
    /// Example: a root field "Order" holding elements whose ID fields are "1" and "2" yields
    /// "1","2" for entity "Order", given that getID names that field.
    /// </summary>
    private XmlRecordKeys addAll(XmlRecordKeys begRes, TreeData tree, TreeData.Entry[] entries, string searchEntity, string currentEntity) {

        

        // Computed once per call; the same attribute name is used at every nesting level.
        string attrib = XMLSchemaHelper.getID(searchEntity, xmlMapping);

        

        XmlRecordKeys beg = begRes;

        

        // Fixed for this whole level: either every field named like the ID attribute here is a
        // key, or none is.
        bool matchRel = (searchEntity == currentEntity);

        

        for (int i = 0; i<entries.Length; i++) {

            TreeData.Entry e = entries[i];

            

            // Null slots in the entry array are skipped.
            if (e != null) {

                FieldData data = e.value;

                

                if ((data.isScalar())) {

                    

                    // Scalars in other fields, or in a level belonging to another entity, are
                    // ignored.
                    if (match(attrib, matchRel, e)) {

                        

                        beg = beg.add(data.asScalar());
                    }
                }
            else 

                if ((data.isIdent()))
                
                {}
            else

                if ((data.isArr()))
                
                {

                    

                    ArrData arr = data.asArr();

                    

                    for (int ia = 0; ia<arr.size(); ia++) {

                        

                        TreeData t = arr.get(ia);

                        

                        // Each element becomes the new subtree, and this array's field name
                        // becomes currentEntity, so the element's direct fields match only when
                        // that name equals searchEntity.
                        beg = addAll(beg, t, t.getAll(), searchEntity, e.key);
                    }
                }
            else 

                if ((data.isNull()))
                {
                    

                    // A null key in a matching record throws; nulls in any other field are
                    // ignored. Error values throw wherever they sit, even in records of unrelated
                    // entities.
                    if (match(attrib, matchRel, e)) {

                        //не разрешены изолированные записи

                        throw Err.err();
                    }
                }
            else 

                if ((data.isError()))
                {

                    //недопустимо сохранять такое

                    throw Err.err();
                }
            else {

                    

                    // Any field kind not handled above throws, so a new FieldData kind makes
                    // construction fail.
                    throw Err.errM(data);
                }
                }}

        

        return beg;
    }

    

    /// <summary>
    /// True only when the entry is the ID attribute and the current level belongs to the searched
    /// entity.
    /// </summary>
    private static bool match(string attributeName, bool match, TreeData.Entry entry) {

        

        return ((entry.key == attributeName) && match);
    }

    

    /// <summary>
    /// Same traversal and matching as addAll, but each key is stored with its TreePosition: entity
    /// name searchEntity, the element's own tree, and the fathers chain. Entering an array inserts
    /// (currentEntity, tree) at index 0, so element 0 is the nearest enclosing node. Example: root,
    /// then field A element a1, then field B element b1 gives b1 the fathers [(A, a1), ("", root)].
    /// </summary>
    private XmlRecordPositions addAllPositions(XmlRecordPositions begRes, TreeData tree, TreeData.Entry[] entries, string searchEntity, string currentEntity, Fathers fathers) {

        

        string attrib = XMLSchemaHelper.getID(searchEntity, xmlMapping);

        

        XmlRecordPositions beg = begRes;

        

        bool matchRel = (searchEntity == currentEntity);

        

        for (int i = 0; i<entries.Length; i++) {

            TreeData.Entry e = entries[i];

            

            if (e != null) {

                FieldData data = e.value;

                

                if ((data.isScalar())) {

                    

                    if (match(attrib, matchRel, e)) {

                        

                        // The position records searchEntity as given, without the getREL form,
                        // together with the tree of the current element and its fathers.
                        beg = beg.put(XmlEntity.create(data.asScalar(), TreePosition.create(searchEntity, tree, fathers)));
                    }
                }
            else 

                if ((data.isArr()))
                {

                    

                    ArrData arr = data.asArr();

                    

                    for (int ia = 0; ia<arr.size(); ia++) {

                        

                        TreeData t = arr.get(ia);

                        

                        // The father added is the node being left, named by the field that led
                        // into it, so climbing later returns to exactly this node.
                        beg = addAllPositions(beg, t, t.getAll(), searchEntity, e.key, fathers.insert(0, NamedTreeData.create(currentEntity, tree)));
                    }
                }
            else 

                if ((data.isIdent()))
                
                {}
            else

                if ((data.isNull()))
                {
                    

                    // As in addAll, a null key in a matching record is rejected.
                    if (match(attrib, matchRel, e)) {

                        //не разрешены изолированные записи

                        throw Err.err();
                    }
                }
            else 

                if ((data.isError()))
                {

                    //недопустимо сохранять такое

                    throw Err.err();
                }
            else {

                    

                    throw Err.errM(data);
                }
                }}

        

        return beg;
    }

    

    /// null, если записей нет.

    public virtual string tryFirstKey(string entity) {

        

        // Lookup uses the getREL form; an entity never seen by the constructor gives null.
        XmlRecordKeys r = shortcuts.tryGet(XMLSchemaHelper.getREL(entity));

        

        // Example: keys ["a","b","c"] give "a"; an unknown entity or an empty list gives null.
        return r == null ? null :(r.size() == 0 ? null : r.get(0));
    }

    

    /// null, если записей нет.

    public virtual string tryLastKey(string entity) {

        

        XmlRecordKeys r = shortcuts.tryGet(XMLSchemaHelper.getREL(entity));

        

        // Example: keys ["a","b","c"] give "c".
        return r == null ? null :(r.size() == 0 ? null : r.get(r.size() - 1));
    }

    

    /// Первую, если нужно с начала (null, если записей нет).

    public virtual string tryPreviousKey(string current, string entity) {

        

        XmlRecordKeys r = shortcuts.tryGet(XMLSchemaHelper.getREL(entity));

        

        if ((r == null)) {

            

            return null;
        }

        

        if ((r.size() == 0)) {

            

            return null;
        }

        

        int ind = r.find(current);

        

        // An index below 1 (current is the first key or was not found) and any index past the end
        // both fall back to the first key. Example: keys ["a","b","c"]: "c" gives "b", "a" gives
        // "a", "x" gives "a".
        if (ind < 1 || ind > r.size() - 1) {

            

            return this.tryFirstKey(entity);
        }

        

        return r.get(ind - 1);
    }

    

    /// null, если записей нет.

    public virtual string tryNextKey(string current, string entity) {

        

        XmlRecordKeys r = shortcuts.tryGet(XMLSchemaHelper.getREL(entity));

        

        if ((r == null)) {

            

            return null;
        }

        

        if ((r.size() == 0)) {

            

            return null;
        }

        

        int ind = r.find(current);

        

        // A negative index (current not found) restarts at the first key. Example: keys
        // ["a","b","c"], current "x" gives "a".
        if (ind < 0 || ind > r.size() - 1) {

            

            return this.tryFirstKey(entity);
        }

        

        // Example: keys ["a","b","c"]: "a" gives "b", and "c" gives "c" itself, so repeated next
        // calls stop at the end instead of wrapping.
        if ((ind == r.size() - 1)) {

            //была последняя - возвращаем ту же.

            return current;
        }

        

        return r.get(ind + 1);
    }

    

    /// Пустой XmlRecords если записей нет

    public virtual XmlRecords tryGetAll(string entity) {

        

        XmlRecordKeys r = shortcuts.tryGet(XMLSchemaHelper.getREL(entity));

        

        // Null means the entity has no index entry; a known entity with no records yields an empty
        // XmlRecords.
        if ((r == null)) {

            

            return null;
        }

        

        else {

            

            XmlRecords result = XmlRecords.EMPTY;

            

            for (int i = 0; i<r.size(); i++) {

                

                // Each key is wrapped as an entity reference typed as a string, in the same tree
                // order as the key index.
                result = result.add(XmlEnvElem.create(EnvElemType.mkEntity(r.get(i), entity), DataType.createString()));
            }

            

            return result;
        }
    }

    

    /// <summary>
    /// The answer comes from the position index built in the constructor, looked up by entity and
    /// then by key value.
    /// </summary>
    public virtual TreePosition tryFindInTreeData(TreeData tree, string entity, string key) {

        

        TreePosition result = this.tryFindInTreePosition(TreePosition.create("", tree, Fathers.EMPTY), entity, key);

        

        return result;
    }

    

    private TreePosition tryFindInTreePosition(TreePosition tree, string entity, string key) {

        

        // The entity is looked up exactly as passed, so it has to match the form used when the
        // index was stored.
        XmlEntityPosition treeEnts = treePositions.tryGet(entity);

        

        if ((treeEnts == null)) {

            

            return null;
        }

        

        // A key that occurs under the entity but not in the map yields null rather than an error.
        XmlEntity xmlEntity = (XmlEntity)treeEnts.getRecords().tryGet(key);

        

        if ((xmlEntity == null)) {

            

            return null;
        }

        

        else {

            

            return xmlEntity.getTreePos();
        }
    }

    private static TreePosition tryFindInTreePositionOld(TreePosition tree, string entity, string key, EntitiesXMLMapping xmlMapping) {

        

        TreeData.Entry[] entries = tree.getTree().getAll();

        

        string attrib = XMLSchemaHelper.getREL(entity);

        

        for (int i = 0; i<entries.Length; i++) {

            TreeData.Entry e = entries[i];

            

            if (e != null) {

                FieldData data = e.value;

                

                if (data.isScalar()) {

                    continue;
                }
            else 

                if (data.isArr())
                {

                    

                    ArrData arr = data.asArr();

                    

                    if ((e.key == attrib)) {

                        

                        TreeData t = tryFindKey(arr, XMLSchemaHelper.getID(entity, xmlMapping), key);

                        

                        if ((t != null)) {

                            

                            return TreePosition.create(XMLSchemaHelper.getREL(entity), t, tree.getFathers().add(NamedTreeData.create(tree.getEntity(), tree.getTree())));
                        }
                    }
                else

                    {

                        

                        for (int ia = 0; ia<arr.size(); ia++) {

                            

                            TreeData t = arr.get(ia);

                            

                            TreePosition values = tryFindInTreePositionOld(TreePosition.create(e.key, t, tree.getFathers().add(NamedTreeData.create(tree.getEntity(), tree.getTree()))), entity, key, xmlMapping);

                            

                            if ((values != null)) {

                                

                                return values;
                            }
                        }
                    }
                }
            else 

                if (data.isNull())
                {
                    

                    throw Err.err();
                }
            else 

                if (data.isIdent())
                
                {
                    throw Err.err();
                }
            else

                if ((data.isError()))
                {

                    

                    throw Err.err();
                }
            else 

                {

                    

                    throw Err.errM(data);
                }
                }}

        

        return null;
    }

    

    /// <summary>
    /// Follows the path one link at a time from begin, recursing on the remaining links. The first
    /// step that yields null or an error ends the walk and returns that value; only a position
    /// continues.
    /// </summary>
    public virtual TreePositionNullOrError walkPathSingleValue(ERSchema er, TreePosition begin, LinkPath path) {

        

        // An empty path returns begin itself as the result.
        if (path.size() == 0) {

            

            return TreePositionNullOrError.createPos(begin);
        }

        

        TreePositionNullOrError oneStepRes = this.oneStepSingleValue(er, begin, path.get(0));

        

        if ((oneStepRes.isPos())) {

            

            // path.remove(0) gives the rest of the path, so each recursion consumes one link.
            return this.walkPathSingleValue(er, oneStepRes.asPos(), path.remove(0));
        }
    else {

            

            if ((oneStepRes.isNull()) || (oneStepRes.isError()))
            
            {

                

                return oneStepRes;
            }
            

            // Any other result kind throws.
            throw Err.errM(oneStepRes);
        }
    }

    

    /// <summary>
    /// Reads one attribute of a node and folds every field kind into string, null or error.
    /// Example: a scalar "5" gives string "5"; an array or ident gives the DATA_KIND_MISMATCH
    /// error; a missing field and a stored null both give null.
    /// </summary>
    public static StringNullOrError getAttributeValue(TreeData tree, string attr) {

        

        FieldData fd = (FieldData)tree.tryGet(attr);

        

        if ((fd == null)) {

            

            return StringNullOrError.createNull();
        }

        if ((fd.isScalar()))
        {

            

            return StringNullOrError.createString(fd.asScalar());
        }
    else if ((fd.isArr()) || (fd.isIdent()))
        {

            

            return StringNullOrError.createErr(XmlErrorHelper.DATA_KIND_MISMATCH);
        }
    else if ((fd.isNull()))
        {

            

            return StringNullOrError.createNull();
        }
    else if (fd.isError())
        {

            

            // A stored error is passed on as the error value rather than thrown.
            return StringNullOrError.createErr(fd.asError());
        }
    else

        {

            

            throw Err.errM(fd);
        }
    }

    

    /// <summary>
    /// Takes one link from begin. A user-defined link goes through attribute matching; otherwise
    /// the schema relationship decides the direction: forward treats entFrom as father and entTo as
    /// child, backward swaps them.
    /// </summary>
    private TreePositionNullOrError oneStepSingleValue(ERSchema er, TreePosition begin, RelLink link) {

        

        UserDefRel userRel = link.tryGetUserDefRel();

        

        if ((userRel != null)) {

            

            return this.oneStepSingleValueViaUserDefRel(er, begin, link, userRel);
        }
    else {

            

            Relationship rel = RelLinkHelper.tryGetRelationship(link, er.getRels());

            

            Err.errN(rel);

            

            string fathersEntityName;

            string childsEntityName;

            

            // The link direction chooses which end of the relationship is the father; the rest of
            // the step depends on this naming.
            if ((link.getForward())) {

                

                fathersEntityName = rel.getEntFrom().getEntityName();

                

                childsEntityName = rel.getEntTo().getEntityName();
            }
        else {

                

                fathersEntityName = rel.getEntTo().getEntityName();

                

                childsEntityName = rel.getEntFrom().getEntityName();
            }



            if ((begin.getEntity() != XMLSchemaHelper.getREL(fathersEntityName))) {

                

                Err.err();
            }

            

            //форвард - читаем дочерние объекты

            if ((link.getForward())) {

                

                // Forward: the child records are held in the field named by the getREL form of the
                // child entity on the current node.
                FieldData co = (FieldData)begin.getTree().tryGet(XMLSchemaHelper.getREL(childsEntityName));

                

                // A missing child field is reported as an error value, not thrown, so the caller
                // can treat an absent optional child as data.
                if ((co == null)) {

                    //узел на который идёт Rel не обязательно должен быть создан.

                    //не имеет значения, что узел допустим подразумевается единственным так как мы берём первый

                    return TreePositionNullOrError.createError(XmlErrorHelper.mkNoDataForRelationshipToEntity(childsEntityName));
                }

                

                // Only the first child is taken; getFirstEntity throws when the field is not a
                // non-empty array.
                TreeData newTree = getFirstEntity(co);

                

                // The new position is the child node, and the current node, named by the father
                // entity, is added to its fathers.
                return TreePositionNullOrError.createPos(TreePosition.create(XMLSchemaHelper.getREL(childsEntityName), newTree, begin.getFathers().add(NamedTreeData.create(fathersEntityName, begin.getTree()))));
            }
        else

            {

                

                // Backward: climbing needs a recorded father, and the nearest one (index 0) has to
                // belong to the target entity; otherwise an error value is returned.
                if ((begin.getFathers().size() < 1)) {

                    //We're not able to find father because this REL link could be default (for instance) which locate child data in widget data then If searched child is corrupted so it's not allowed to move upto.

                    

                    return TreePositionNullOrError.createError(XmlErrorHelper.mkNoDataForRelationshipToEntity(childsEntityName));
                }
            else

            

                if ((begin.getFathers().get(0).getEntity() != XMLSchemaHelper.getREL(childsEntityName))) {

                    //We're not able to find father because this REL link could be default (for instance) which locate child data in widget data then If searched child is corrupted so it's not allowed to move upto.

                    

                    return TreePositionNullOrError.createError(XmlErrorHelper.mkNoDataForRelationshipToEntity(childsEntityName));
                }

                

                // The father's tree becomes the current node and its entry is removed from the
                // chain, the reverse of a forward step.
                return TreePositionNullOrError.createPos(TreePosition.create(XMLSchemaHelper.getREL(childsEntityName), begin.getFathers().get(0).getTree(), begin.getFathers().remove(0)));
            }



        }
    }

    

    /// <summary>
    /// Runs the many-values step with a single start and narrows the result to one position. Null
    /// from that step, or more than one match, gives INCORRECT_USER_RELATION; no match gives null.
    /// </summary>
    private TreePositionNullOrError oneStepSingleValueViaUserDefRel(ERSchema er, TreePosition begin, RelLink link, UserDefRel rel) {

        

        TreePositions result = this.tryOneStepManyValuesViaUserDefRel(er, TreePositions.EMPTY.add(begin), link, rel);

        

        if ((result == null)) {

            

            return TreePositionNullOrError.createError(XmlErrorHelper.INCORRECT_USER_RELATION);
        }

        

        if ((result.size() == 0)) {

            

            return TreePositionNullOrError.createNull();
        }
    else if ((result.size() == 1))
        {

            

            return TreePositionNullOrError.createPos(result.get(0));
        }
    else

        {

            

            // More than one target means the link is not single-valued for this record, so it is
            // reported as an error instead of picking one.
            return TreePositionNullOrError.createError(XmlErrorHelper.INCORRECT_USER_RELATION);
        }



    }

    

    /// <summary>
    /// Walks the path from one start with many-valued steps and turns each final position into an
    /// entity record. Null means some step could not be taken; positions whose ID is null or an
    /// error are dropped, so the result can be shorter than the set of positions reached.
    /// </summary>
    public virtual XmlRecords tryWalkPathManyValues(ERSchema er, TreePosition begin, LinkPath path) {

        

        TreePositions beg = TreePositions.EMPTY.add(begin);

        

        beg = this.tryWalkPathManyValues(er, beg, path);

        

        if ((beg == null)) {

            

            return null;
        }

        

        XmlRecords res = XmlRecords.EMPTY;

        

        for (int i = 0; i<beg.size(); i++) {

            

            TreePosition treePos = beg.get(i);

            

            // Entity name and key of the record are read from the node itself, not from the index.
            XmlEnvElem record = tryGetRecord(treePos, xmlMapping);

            

            if ((record != null)) {

                

                res = res.add(record);
            }
        }

        

        return res;
    }

    

    /// <summary>
    /// Builds an entity record from a position: the entity name is the getUnREL form of the
    /// position's entity and the key is its ID attribute. A null or error ID gives null; any other
    /// result kind throws.
    /// </summary>
    private static XmlEnvElem tryGetRecord(TreePosition treePos, EntitiesXMLMapping xmlMapping) {

        

        string entityName = XMLSchemaHelper.getUnREL(treePos.getEntity());

        

        StringNullOrError id = TreeDataWalker.getAttributeValue(treePos.getTree(), XMLSchemaHelper.getID(entityName, xmlMapping));

        

        if ((id.isString())) {

            

            return XmlEnvElem.create(EnvElemType.mkEntity(id.asString(), entityName), DataType.createString());
        }
    else

        {

            

            if ((id.isErr()))
            
            {}
            else

                if ((id.isNull()))
                {}
            else

                {

                    

                    throw Err.errM(id);
                }


            // Reached for null and error IDs; callers treat null as "no record here".
            return null;
        }
    }

    

    /// <summary>
    /// Applies links in order to the whole set of positions; a null from any step stops the walk
    /// and is returned.
    /// </summary>
    private TreePositions tryWalkPathManyValues(ERSchema er, TreePositions begins, LinkPath path) {

        

        if (path.size() == 0) {

            

            return begins;
        }

        

        TreePositions oneStepManyResults = this.tryOneStepManyValues(er, begins, path.get(0));

        

        // A null step result ends the whole walk, even if other positions could have gone on.
        if ((oneStepManyResults == null)) {

            

            return null;
        }

        

        return this.tryWalkPathManyValues(er, oneStepManyResults, path.remove(0));
    }

    

    /// <summary>
    /// One link applied to every start position, collecting all results. Unlike the single-value
    /// step, any failure (unknown relationship, missing child field, no suitable father) makes the
    /// whole step null rather than skipping that start.
    /// </summary>
    private TreePositions tryOneStepManyValues(ERSchema er, TreePositions begins, RelLink link) {

        

        UserDefRel userRel = link.tryGetUserDefRel();

        

        if ((userRel != null)) {

            

            return this.tryOneStepManyValuesViaUserDefRel(er, begins, link, userRel);
        }
    else {

            

            Relationship rel = RelLinkHelper.tryGetRelationship(link, er.getRels());

            

            // An unresolvable relationship makes the step null rather than throwing.
            if ((rel == null)) {

                

                return null;
            }

            

            TreePositions result = TreePositions.EMPTY;

            

            string fathersEntityName;

            string childsEntityName;

            

            if ((link.getForward())) {

                

                fathersEntityName = rel.getEntFrom().getEntityName();

                

                childsEntityName = rel.getEntTo().getEntityName();
            }
        else {

                

                fathersEntityName = rel.getEntTo().getEntityName();

                

                childsEntityName = rel.getEntFrom().getEntityName();
            }



            

            for (int i = 0; i<begins.size(); i++) {

                

                TreePosition path = begins.get(i);

                

                if ((path.getEntity() != XMLSchemaHelper.getREL(fathersEntityName))) {

                    

                    Err.err();
                }

                

                if ((link.getForward())) {

                    
                    FieldData co = (FieldData)path.getTree().tryGet(XMLSchemaHelper.getREL(childsEntityName));

                    

                    // One start without the child field discards results already gathered from
                    // other starts.
                    if ((co == null)) {

                        

                        return null;
                    }

                    

                    // Forward: every element of the child array becomes a position, each sharing
                    // the same extended fathers chain.
                    TreePositions nr = getAllEntities(co, childsEntityName, path.getFathers().add(NamedTreeData.create(fathersEntityName, path.getTree())));

                    // Results keep start order, and for each start the array order.
                    result = result.concat(nr);
                }
            else

                {

                    

                    // Backward: a start without a father, or whose nearest father is another
                    // entity, also fails the whole step.
                    if ((path.getFathers().size() < 1)) {

                        

                        return null;
                    }

                    

                    if ((path.getFathers().get(0).getEntity() != XMLSchemaHelper.getREL(childsEntityName))) {

                        

                        return null;
                    }

                    

                    // Each start climbs exactly one level, so backward steps yield at most one
                    // position per start.
                    result = result.add(TreePosition.create(XMLSchemaHelper.getREL(childsEntityName), path.getFathers().get(0).getTree(), path.getFathers().remove(0)));
                }



            }

            

            return result;
        }
    }

    

    /// <summary>
    /// For each start record, scans every record of the target entity, keeps those whose attributes
    /// satisfy all equality conditions, and locates each kept record in the tree. Cost grows with
    /// starts times target records times conditions, since each condition locates both records
    /// again.
    /// </summary>
    private TreePositions tryOneStepManyValuesViaUserDefRel(ERSchema er, TreePositions begins, RelLink link, UserDefRel rel) {

        

        TreePositions result = TreePositions.EMPTY;

        

        for (int i = 0; i<begins.size(); i++) {

            

            TreePosition beginTreePosPath = begins.get(i);

            

            // A start without a readable ID fails the whole step.
            XmlEnvElem beginRecord = tryGetRecord(beginTreePosPath, this.xmlMapping);

            

            if ((beginRecord == null)) {

                

                return null;
            }

            

            // Forward links target the relationship's entTo, backward links its entFrom.
            EntityRef endEntity = getTargetEntity(link, rel);

            

            // Null only when the target entity has no key index; an empty list simply matches
            // nothing.
            XmlRecords endRecords = this.tryGetAll(endEntity.getEntityName());

            

            if ((endRecords == null)) {

                

                return null;
            }

            

            XmlRecords endRecordsPathSuitable = XmlRecords.EMPTY;

            

            for (int ir = 0; ir<endRecords.size(); ir++) {

                

                XmlEnvElem endRecord = endRecords.get(ir);

                

                // The begin and end records are swapped for backward links so that col1 is always
                // read on the from side.
                if ((this.matchRelCondition(beginRecord, endRecord, rel, link))) {

                    

                    endRecordsPathSuitable = endRecordsPathSuitable.add(endRecord);
                }
            }

            

            for (int ir = 0; ir<endRecordsPathSuitable.size(); ir++) {

                

                // Matched records that cannot be located in the tree are left out silently.
                TreePosition treePos = this.tryFindTreePosition(endRecordsPathSuitable.get(ir));

                

                if ((treePos != null)) {

                    

                    result = result.add(treePos);
                }
            }
        }

        

        return result;
    }

    

    /// <summary>
    /// Locates an entity record in the root tree through the position index; scalar records are not
    /// supported and give null, and any other kind throws.
    /// </summary>
    private TreePosition tryFindTreePosition(XmlEnvElem record) {

        

        EnvElemType value = record.getValue();

        

        if ((value.isEntity())) {

            

            return this.tryFindInTreeData(tree, value.asEntity().getEntity(), value.asEntity().getKey());
        }
        else if (value.isScalar())
        
        {

            //не поддерживается

            return null;
        }
    else

        {

            

            throw Err.errM(value);
        }
    }

    

    /// <summary>
    /// Puts the from-side record first: forward links start at the from side, backward links end
    /// there, so each condition compares col1 of the from record with col2 of the to record.
    /// </summary>
    private bool matchRelCondition(XmlEnvElem beginRecord, XmlEnvElem endRecord, UserDefRel rel, RelLink link) {

        

        if ((link.getForward())) {

            

            return this.evalConds(rel.getEqConds(), beginRecord, endRecord);
        }
    else {

            

            return this.evalConds(rel.getEqConds(), endRecord, beginRecord);
        }
    }

    

    /// <summary>
    /// All conditions must hold; an empty condition list is true, so every target record matches.
    /// </summary>
    private bool evalConds(EqConds eqConds, XmlEnvElem r1, XmlEnvElem r2) {

        

        for (int i = 0; i<eqConds.size(); i++) {

            

            if (!this.evalCond(eqConds.get(i), r1, r2)) {

                

                return false;
            }
        }

        

        // Stops at the first failing condition.
        return true;
    }

    

    /// <summary>
    /// Locates both records, reads col1 from the first and col2 from the second, and compares them.
    /// A record that cannot be located makes the condition false.
    /// </summary>
    private bool evalCond(EqCond cond, XmlEnvElem r1, XmlEnvElem r2) {

        

        TreePosition treePos1 = this.tryFindTreePosition(r1);

        

        if ((treePos1 == null)) {

            

            return false;
        }

        

        StringNullOrError v1 = TreeDataWalker.getAttributeValue(treePos1.getTree(), cond.getCol1());

        

        TreePosition treePos2 = this.tryFindTreePosition(r2);

        

        if ((treePos2 == null)) {

            

            return false;
        }

        

        StringNullOrError v2 = TreeDataWalker.getAttributeValue(treePos2.getTree(), cond.getCol2());

        

        return evalEq(v1, v2);
    }

    

    /// <summary>
    /// Equality over resolved strings: if either side is null or an error the result is false, so
    /// two nulls never match. Example: "5" and "5" is true; null and null is false.
    /// </summary>
    private static bool evalEq(StringNullOrError v1, StringNullOrError v2) {

        

        string sv1 = tryAsString(v1);

        

        string sv2 = tryAsString(v2);

        

        if ((sv1 == null) || (sv2 == null)) {

            

            return false;
        }
    else

        {

            

            // C# string == compares ordinally and is case-sensitive, so "A" and "a" differ.
            return sv1 == sv2;
        }
    }

    

    /// <summary>
    /// Maps null and error to null so evalEq can treat both as "no value"; any other kind throws.
    /// </summary>
    private static string tryAsString(StringNullOrError value) {

        

        if ((value.isString())) {

            

            return value.asString();
        }
    else if ((value.isNull()))
        {

            

            return null;
        }
    else if (value.isErr())
        {

            

            return null;
        }
    else

        {

            

            throw Err.errM(value);
        }
    }

    

    /// <summary>
    /// Forward links end at entTo of the underlying relationship, backward links at entFrom.
    /// </summary>
    private static EntityRef getTargetEntity(RelLink link, UserDefRel rel) {

        

        EntityRef result = link.getForward() ? rel.getRel().getEntTo() : rel.getRel().getEntFrom();

        

        return result;
    }

    

    private static TreeData tryFindKey(ArrData arr, string attrib, string value) {

        

        for (int i = 0; i<arr.size(); i++) {

            

            TreeData cur = arr.get(i);

            

            FieldData f = (FieldData)cur.tryGet(attrib);

            

            if ((f == null)) {

                

                return null;
            }

            if ((f.isScalar()))
            {

                

                if ((f.asScalar() == value == true)) {

                    

                    return arr.get(i);
                }
            }
        else 

            if ((f.isIdent()))
            
            {}
        else 

            if ((f.isArr()))
            
            {}
        else

                if (f.isNull() || f.isError())
                
                {}
            else {

                

                throw Err.errM(f);
            }
            }



        

        return null;
    }

    

    /// <summary>
    /// Returns the first element of a non-empty array field; every other kind, and an empty array,
    /// throws.
    /// </summary>
    private static TreeData getFirstEntity(FieldData data) {

        

        if (data.isScalar()) {

            

            throw Err.err();
        }

        if ((data.isArr()))
        {

            

            ArrData arr = data.asArr();

            

            if ((arr.size() < 1)) {

                

                throw Err.err();
            }

            

            // Further elements are ignored.
            return arr.get(0);
        }
    else if (data.isNull() || data.isError())
        {

            

            throw Err.err();
        }
    else if (data.isIdent())
        {

            

            throw Err.err();
        }
    else

        {

            

            throw Err.errM(data);
        }
    }

    

    /// <summary>
    /// Turns every element of an array field into a position of the getREL form of the entity, all
    /// sharing the given fathers. An empty array gives an empty set; every other field kind throws.
    /// </summary>
    private static TreePositions getAllEntities(FieldData data, string entity, Fathers fathers) {

        

        if ((data.isScalar()))
        {

            

            throw Err.err();
        }



        if ((data.isIdent()))
        {

            

            throw Err.err();
        }



        if ((data.isArr()))
        {

            

            ArrData arr = data.asArr();

            

            TreePositions result = TreePositions.EMPTY;

            

            for (int i = 0; i<arr.size(); i++) {

                

                // The same fathers instance is passed to every element, since all siblings share
                // one parent chain.
                result = result.add(TreePosition.create(XMLSchemaHelper.getREL(entity), arr.get(i), fathers));
            }

            

            return result;
        }
    else if (data.isNull() || data.isError())
        {

            

            throw Err.err();
        }
    else

        {

            

            throw Err.errM(data);
        }
    }

}

}
