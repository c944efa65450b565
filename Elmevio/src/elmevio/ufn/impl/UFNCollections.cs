/*
 * Maintains the name indexes of a UF naming schema for four kinds of item: entities, attributes,
 * relations and functions. Each kind is held as an ordered array plus lookup dictionaries, one
 * keyed by the referenced item and others keyed by display name. Every add and remove routine
 * takes a collection and returns the updated one, feeding each setter's result into the next step,
 * so callers must keep the returned value. compactify flattens a schema down to plain arrays, and
 * uncompactify rebuilds every dictionary by replaying the add routines over those arrays, starting
 * from the EMPTY collections. The public set* methods replace an entry by removing it from all of
 * its indexes before adding the new one.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using ocean.common;
namespace elmevio.ufn.impl {
    /// <summary>
    /// Stateless helpers; the only shared state is the four EMPTY collections built once in the
    /// static constructor.
    /// </summary>
    public class UFNCollections {
        /// <summary>
        /// Each EMPTY collection is assembled from the EMPTY array and dictionaries of its kind, so
        /// every index starts out empty and consistent. The index* rebuilds and the remove paths
        /// start from or fall back on these.
        /// </summary>
        static UFNCollections() {
            EMPTY_UFATTR_COL = UFAttrCol.create(UFAttrArray.EMPTY, UFAttrDictDict.EMPTY, UFAttrArrayDict.EMPTY);
            EMPTY_UFREL_COL = UFRelCol.create(UFRelArray.EMPTY, UFRelArrayDict.EMPTY, UFRelArrayDict.EMPTY, UFRelDict.EMPTY);
            EMPTY_UFENTITY_COL = UFEntityCol.create(UFEntityArray.EMPTY, UFEntityDict.EMPTY, UFEntityArrayDict.EMPTY);
            EMPTY_UFFUN_COL = UFFunCol.create(UFFunArray.EMPTY, UFFunDict.EMPTY, UFFunArrayDict.EMPTY);
        }
        public static readonly UFAttrCol EMPTY_UFATTR_COL;
        public static readonly UFRelCol EMPTY_UFREL_COL;
        public static readonly UFEntityCol EMPTY_UFENTITY_COL;
        public static readonly UFFunCol EMPTY_UFFUN_COL;
        /// <summary>
        /// Keeps only the arrays from the name collections and drops their dictionaries, since
        /// uncompactify can derive those again. Array order is preserved, and the index* helpers
        /// replay it in that same order.
        /// </summary>
        public static UFSchemaCompact compactify(UFSchema ufs) {
            UFNames names = ufs.getNames();
            SchemaPrivileges priv = ufs.tryGetPrivileges();
            UFSchemaCompact compact = UFSchemaCompact.create(names.getEnt().getArr(), names.getAttr().getArr(), names.getRel().getArr(), ufs.getExprs(), ufs.getRelDefaults(), ufs.getUserDefRels(), ufs.getUserDefEnts(), ufs.tryGetServer(), priv, ufs.getUserDefKeys(), names.getFun().getArr());
            return compact;
        }
        /// <summary>
        /// Null user-defined relations and expressions go into UFNames because they are passed to
        /// UFSchema.create as separate arguments. Duplicate keys in the compact arrays would fail
        /// the uniqueness checks in the add* routines during the rebuild.
        /// </summary>
        public static UFSchema uncompactify(UFSchemaCompact ufc) {
            UFSchema schema = UFSchema.create(UFNames.create(indexEnts(ufc.getEntityNames()), indexAttrs(ufc.getAttrNames()), indexRels(ufc.getRelNames()), (UFUserDefRelArray)null, (UFExprs)null, indexFuns(ufc.getFunNames())), ufc.getExprs(), ufc.getUserEnts(), ufc.getRelDefault(), ufc.getRels(), ufc.tryGetServer(), ufc.tryGetPrivileges(), ufc.getUserDefKeys());
            return schema;
        }
        /// <summary>
        /// Replays addEntName for each element in array order, starting from EMPTY_UFENTITY_COL. An
        /// empty array yields the empty collection, and a duplicate entity key fails the check
        /// inside addEntName.
        /// </summary>
        private static UFEntityCol indexEnts(UFEntityArray array) {
            UFEntityCol col = EMPTY_UFENTITY_COL;

            for(int i = 0; i < array.size(); ++i) {
                col = addEntName(col, array.get(i));
            }

            return col;
        }

        /// <summary>
        /// Same replay as indexEnts, using addRelName, so each relation is also indexed under its
        /// forward and/or backward names.
        /// </summary>
        private static UFRelCol indexRels(UFRelArray array) {
            UFRelCol col = EMPTY_UFREL_COL;

            for(int i = 0; i < array.size(); ++i) {
                col = addRelName(col, array.get(i));
            }

            return col;
        }

        /// <summary>
        /// Same replay using addAttrName, so uniqueness is enforced per entity and attribute key
        /// pair.
        /// </summary>
        private static UFAttrCol indexAttrs(UFAttrArray array) {
            UFAttrCol col = EMPTY_UFATTR_COL;

            for(int i = 0; i < array.size(); ++i) {
                col = addAttrName(col, array.get(i));
            }

            return col;
        }

        private static UFFunCol indexFuns(UFFunArray array) {
            UFFunCol col = EMPTY_UFFUN_COL;

            for(int i = 0; i < array.size(); ++i) {
                col = addFunName(col, array.get(i));
            }

            return col;
        }

        /// <summary>
        /// Adds one entity name to all three indexes: the array, byEnt (unique per entity name) and
        /// byName (a list per display name, so several entities may share one display name).
        /// </summary>
        public static UFEntityCol addEntName(UFEntityCol col, UFEntityName elem) {
            bool mustBeNew = true;
            col = col.setArr(col.getArr().add(elem));
            string key = elem.getEnt().getEntityName();
            UFEntityDict map = col.getByEnt();
            // With mustBeNew true, the XOR is true only when the key is absent, so this requires
            // that the entity has no entry yet.
            Err.ensure((map.hasKey(key) ^ mustBeNew) != false);
            col = col.setByEnt(map.put(key, elem));
            col = col.setByName(add(col.getByName(), elem.getName(), elem));
            return col;
        }

        /// <summary>
        /// Appends to the list stored under key, creating a list from EMPTY on first use. Entries
        /// that share a display name keep their insertion order.
        /// </summary>
        private static UFEntityArrayDict add(UFEntityArrayDict dict, string key, UFEntityName elem) {
            UFEntityArray arr = dict.tryGet(key);
            if (arr == null) {
                arr = UFEntityArray.EMPTY;
            }

            UFEntityArrayDict result = dict.put(key, arr.add(elem));
            return result;
        }

        /// <summary>
        /// Function counterpart of addEntName. byFun stores UFFunDictElem key/value pairs rather
        /// than taking key and value separately, and it must not already hold the function key.
        /// </summary>
        public static UFFunCol addFunName(UFFunCol col, UFFunName elem) {
            bool mustBeNew = true;
            col = col.setArr(col.getArr().add(elem));
            string key = elem.getFn().getFn();
            UFFunDict byFun = col.getByFun();
            Err.ensure((byFun.hasKey(key) ^ mustBeNew) != false);
            col = col.setByFun(byFun.put(UFFunDictElem.create(key, elem)));
            col = col.setByName(add(col.getByName(), elem.getName(), elem));
            return col;
        }

        /// <summary>
        /// Same append-to-list logic as the entity version, but it unwraps and rewraps the
        /// UFFunArrayDictElem pair that this dictionary stores.
        /// </summary>
        private static UFFunArrayDict add(UFFunArrayDict dict, string key, UFFunName elem) {
            UFFunArrayDictElem val = dict.tryGet(key);
            UFFunArray arr = val != null ? val.getVal() : UFFunArray.EMPTY;
            UFFunArrayDict result = dict.put(UFFunArrayDictElem.create(key, arr.add(elem)));
            return result;
        }

        /// <summary>
        /// Indexes a relation by relation name (which must be new) and by display name. A one-way
        /// name goes only into the forward or the backward dictionary. A two-way name goes into
        /// both, so one relation can appear in byNameFwd and byNameBkw at once.
        /// </summary>
        public static UFRelCol addRelName(UFRelCol col, UFRelName elem) {
            bool mustBeNew = true;
            col = col.setArr(col.getArr().add(elem));
            string key = elem.getRel().getRelName();
            Err.ensure((col.getByRel().hasKey(key) ^ mustBeNew) != false);
            col = col.setByRel(col.getByRel().put(key, elem));
            RelNames rel = elem.getName();
            if (rel.isOneWay()) {
                OneWayRelName oneWay = rel.asOneWay();
                if (oneWay.isForward()) {
                    col = col.setByNameFwd(add(col.getByNameFwd(), oneWay.asForward(), elem));
                } else {
                    if (!oneWay.isBackward()) {
                        // A one-way name that is neither forward nor backward is rejected.
                        throw Err.errM(oneWay);
                    }

                    col = col.setByNameBkw(add(col.getByNameBkw(), oneWay.asBackward(), elem));
                }
            } else {
                // Any RelNames that is neither one-way nor two-way is rejected here.
                if (!rel.isTwoWay()) {
                    throw Err.errM(rel);
                }

                col = col.setByNameBkw(add(col.getByNameBkw(), rel.asTwoWay().getNameBkw(), elem));
                col = col.setByNameFwd(add(col.getByNameFwd(), rel.asTwoWay().getNameFwd(), elem));
            }

            return col;
        }

        private static UFRelArrayDict add(UFRelArrayDict dict, string key, UFRelName elem) {
            UFRelArray arr = dict.tryGet(key);
            if (arr == null) {
                arr = UFRelArray.EMPTY;
            }

            UFRelArrayDict result = dict.put(key, arr.add(elem));
            return result;
        }

        /// <summary>
        /// Attribute names are unique per entity and attribute key pair, not per attribute key
        /// alone. The same attribute key may appear under different entities.
        /// </summary>
        public static UFAttrCol addAttrName(UFAttrCol col, UFAttrName elem) {
            col = col.setArr(col.getArr().add(elem));
            col = col.setByEntAttr(put(col.getByEntAttr(), elem));
            col = col.setByName(add(col.getByName(), elem.getName(), elem));
            return col;
        }

        /// <summary>
        /// Two-level index: entity name maps to an inner dictionary of attribute key to name. The
        /// inner dictionary is created from EMPTY the first time an entity is seen.
        /// </summary>
        private static UFAttrDictDict put(UFAttrDictDict dict, UFAttrName elem) {
            string key = elem.getEnt().getEntityName();
            UFAttrDict pair = dict.tryGet(key);
            if (pair == null) {
                pair = UFAttrDict.EMPTY;
            }

            UFAttrDictDict result = dict.put(key, put(pair, elem));
            return result;
        }

        private static UFAttrDict put(UFAttrDict dict, UFAttrName elem) {
            bool mustBeNew = true;
            string key = elem.getAttr().getKey();
            // Requires the attribute key to be absent under this entity; the check relies on the
            // same mustBeNew XOR as addEntName.
            Err.ensure((dict.hasKey(key) ^ mustBeNew) != false);
            UFAttrDict result = dict.put(key, elem);
            return result;
        }

        private static UFAttrArrayDict add(UFAttrArrayDict dict, string key, UFAttrName elem) {
            UFAttrArray arr = dict.tryGet(key);
            if (arr == null) {
                arr = UFAttrArray.EMPTY;
            }

            UFAttrArrayDict result = dict.put(key, arr.add(elem));
            return result;
        }

        /// <summary>
        /// Replaces any existing name for this entity and attribute pair. It removes first because
        /// addAttrName would refuse a key that is already present.
        /// </summary>
        public static UFAttrCol setAttrUFName(UFAttrCol col, EntityRef ent, AttrRef attr, string name, ExprFormat exprFormat) {
            col = removeIfExist(col, ent, attr);
            col = addAttrName(col, UFAttrName.create(ent, attr, name, exprFormat));
            return col;
        }

        private static UFAttrCol removeIfExist(UFAttrCol col, EntityRef ent, AttrRef attr) {
            UFAttrName prev = tryGetAttr(col, ent, attr);
            if (prev != null) {
                col = removeAttr(col, ent, attr, prev);
            }

            return col;
        }

        /// <summary>
        /// When isUfExpr is true, the entry is not simply dropped. It is re-added with its name set
        /// to the attribute key and its previous format kept. For example, attribute key "qty" with
        /// name "Quantity" becomes name "qty" with the same format.
        /// </summary>
        private static UFAttrCol removeIfExist(UFAttrCol col, EntityRef ent, AttrRef attr, bool isUfExpr) {
            UFAttrName prev = tryGetAttr(col, ent, attr);
            if (prev != null) {
                ExprFormat prevFormat = prev.tryGetFormat();
                col = removeAttr(col, ent, attr, prev);
                if (isUfExpr) {
                    col = addAttrName(col, UFAttrName.create(ent, attr, attr.getKey(), prevFormat));
                }
            }

            return col;
        }

        /// <summary>
        /// Returns null either when the entity has no inner dictionary or when the attribute key is
        /// missing from it.
        /// </summary>
        private static UFAttrName tryGetAttr(UFAttrCol col, EntityRef ent, AttrRef attr) {
            UFAttrDict entityDict = col.getByEntAttr().tryGet(ent.getEntityName());
            UFAttrName result;
            if (entityDict == null) {
                result = null;
            } else {
                result = entityDict.tryGet(attr.getKey());
            }

            return result;
        }

        /// <summary>
        /// Removes elem from all three attribute indexes. The caller has already fetched elem
        /// through tryGetAttr, so it is known to be present in byEntAttr.
        /// </summary>
        private static UFAttrCol removeAttr(UFAttrCol col, EntityRef ent, AttrRef attr, UFAttrName elem) {
            col = col.setByEntAttr(removeAttr(col.getByEntAttr(), ent, attr));
            col = col.setArr(removeAttr(col.getArr(), elem));
            col = col.setByName(removeAttr(col.getByName(), elem));
            return col;
        }

        /// <summary>
        /// Removes elem from its display-name list. The key stays in the dictionary even when its
        /// list becomes empty.
        /// </summary>
        private static UFAttrArrayDict removeAttr(UFAttrArrayDict dict, UFAttrName elem) {
            UFAttrArray arr = dict.tryGet(elem.getName());
            UFAttrArrayDict result;
            if (arr == null) {
                result = dict;
            } else {
                result = dict.put(elem.getName(), removeAttr(arr, elem));
            }

            return result;
        }

        /// <summary>
        /// Removes only the first element equal to elem, as judged by eq, and returns the array
        /// unchanged if none matches.
        /// </summary>
        private static UFAttrArray removeAttr(UFAttrArray array, UFAttrName elem) {
            for(int i = 0; i < array.size(); ++i) {
                UFAttrName x = array.get(i);
                if (x.eq(elem)) {
                    UFAttrArray removed = array.remove(i);
                    return removed;
                }
            }

            return array;
        }

        /// <summary>
        /// Relies on the caller having found the entry, so the inner dictionary is non-null here.
        /// The entity key is put back even if its inner dictionary is now empty.
        /// </summary>
        private static UFAttrDictDict removeAttr(UFAttrDictDict dict, EntityRef ent, AttrRef attr) {
            UFAttrDict entityDict = dict.tryGet(ent.getEntityName());
            entityDict = entityDict.remove(attr.getKey());
            UFAttrDictDict result = dict.put(ent.getEntityName(), entityDict);
            return result;
        }

        /// <summary>
        /// Sets a relation's forward and/or backward display names. If a one-way name exists and
        /// only the opposite side is supplied, the two are merged into a two-way name. For example,
        /// an existing forward name "owns" called with (null, "ownedBy") gives two-way ("owns",
        /// "ownedBy"). Every other case replaces the entry outright: existing forward "owns" called
        /// with ("has", null) becomes forward "has" only.
        /// </summary>
        public static UFRelCol setRelUFName(UFRelCol col, RelRef rel, string nameFwdOrNull, string nameBkwOrNull) {
            UFRelName prev = tryGetRel(col, rel);
            UFRelCol result;
            if (prev != null) {
                RelNames prevName = prev.getName();
                if (prevName.isOneWay()) {
                    OneWayRelName prevOne = prevName.asOneWay();
                    if (prevOne.isForward()) {
                        // A null forward with an existing forward name means keep the old forward
                        // and add the backward, so the backward name is required here.
                        if (nameFwdOrNull == null) {
                            Err.ensure(nameBkwOrNull != null);
                            col = removeIfExist(col, rel);
                            result = addRelName(col, UFRelName.create(rel, RelNames.createTwoWay(TwoWayRelName.create(prevOne.asForward(), nameBkwOrNull))));
                            return result;
                        }
                    } else {
                        if (!prevOne.isBackward()) {
                            throw Err.errM(prevOne);
                        }

                        // Mirror case: the backward name is kept and the new forward name is
                        // required.
                        if (nameBkwOrNull == null) {
                            Err.ensure(nameFwdOrNull != null);
                            col = removeIfExist(col, rel);
                            result = addRelName(col, UFRelName.create(rel, RelNames.createTwoWay(TwoWayRelName.create(nameFwdOrNull, prevOne.asBackward()))));
                            return result;
                        }
                    }
                } else {
                    if (!prevName.isTwoWay()) {
                        throw Err.errM(prevName);
                    }
                }
            }

            // Reached when there is no previous entry, when the previous entry is two-way, or when
            // a one-way entry is given its own side again. The old names are discarded and
            // replaced entirely.
            col = removeIfExist(col, rel);
            result = addNewRel(col, rel, nameFwdOrNull, nameBkwOrNull);
            return result;
        }

        /// <summary>
        /// Builds the name shape from whichever sides are non-null: backward only, forward only, or
        /// two-way. If both are null, the ensure check fails.
        /// </summary>
        private static UFRelCol addNewRel(UFRelCol col, RelRef rel, string nameFwdOrNull, string nameBkwOrNull) {
            UFRelCol result;
            if (nameFwdOrNull == null) {
                Err.ensure(nameBkwOrNull != null);
                result = addRelName(col, UFRelName.create(rel, RelNames.createOneWay(OneWayRelName.createBackward(nameBkwOrNull))));
            } else {
                if (nameBkwOrNull == null) {
                    result = addRelName(col, UFRelName.create(rel, RelNames.createOneWay(OneWayRelName.createForward(nameFwdOrNull))));
                } else {
                    result = addRelName(col, UFRelName.create(rel, RelNames.createTwoWay(TwoWayRelName.create(nameFwdOrNull, nameBkwOrNull))));
                }
            }

            return result;
        }

        /// <summary>
        /// Does nothing when the relation has no entry in byRel, which is the index that tryGetRel
        /// consults.
        /// </summary>
        private static UFRelCol removeIfExist(UFRelCol col, RelRef rel) {
            UFRelName prev = tryGetRel(col, rel);
            if (prev != null) {
                col = removeRel(col, rel, prev);
            }

            return col;
        }

        /// <summary>
        /// Removes elem from the array and from each display-name dictionary it was added to by
        /// addRelName, following the same one-way or two-way dispatch. The byRel entry is removed
        /// last.
        /// </summary>
        private static UFRelCol removeRel(UFRelCol col, RelRef rel, UFRelName elem) {
            col = col.setArr(removeRel(col.getArr(), elem));
            RelNames name = elem.getName();
            if (name.isOneWay()) {
                OneWayRelName oneWay = name.asOneWay();
                if (oneWay.isForward()) {
                    col = col.setByNameFwd(removeRel(col.getByNameFwd(), elem, oneWay.asForward()));
                } else {
                    if (!oneWay.isBackward()) {
                        throw Err.errM(oneWay);
                    }

                    col = col.setByNameBkw(removeRel(col.getByNameBkw(), elem, oneWay.asBackward()));
                }
            } else {
                if (!name.isTwoWay()) {
                    throw Err.errM(name);
                }

                col = col.setByNameFwd(removeRel(col.getByNameFwd(), elem, name.asTwoWay().getNameFwd()));
                col = col.setByNameBkw(removeRel(col.getByNameBkw(), elem, name.asTwoWay().getNameBkw()));
            }

            col = col.setByRel(removeRel(col.getByRel(), rel));
            return col;
        }

        /// <summary>
        /// Removes the first relation equal to elem; an array with no match comes back unchanged.
        /// </summary>
        private static UFRelArray removeRel(UFRelArray array, UFRelName elem) {
            for(int i = 0; i < array.size(); ++i) {
                if (array.get(i).eq(elem)) {
                    UFRelArray removed = array.remove(i);
                    return removed;
                }
            }

            return array;
        }

        /// <summary>
        /// Missing keys leave the dictionary as it is. An emptied list stays stored under its key.
        /// </summary>
        private static UFRelArrayDict removeRel(UFRelArrayDict dict, UFRelName elem, string key) {
            UFRelArray arr = dict.tryGet(key);
            UFRelArrayDict result;
            if (arr == null) {
                result = dict;
            } else {
                result = dict.put(key, removeRel(arr, elem));
            }

            return result;
        }

        private static UFRelDict removeRel(UFRelDict dict, RelRef rel) {
            UFRelDict result = dict.remove(rel.getRelName());
            return result;
        }

        private static UFRelName tryGetRel(UFRelCol col, RelRef rel) {
            UFRelName result = col.getByRel().tryGet(rel.getRelName());
            return result;
        }

        /// <summary>
        /// Replaces any existing name for the entity. The new entry always carries a null
        /// DefaultFieldsOld, with only the given DefaultFields set.
        /// </summary>
        public static UFEntityCol setEntUFName(UFEntityCol col, EntityRef ent, string name, DefaultFields fields) {
            col = removeIfExist(col, ent);
            UFEntityCol result = addEntName(col, UFEntityName.create(ent, name, (DefaultFieldsOld)null, fields));
            return result;
        }

        /// <summary>
        /// Replaces any existing name for the function, following the same remove-then-add order as
        /// the other set* methods.
        /// </summary>
        public static UFFunCol setFunUFName(UFFunCol col, FunctionRef fun, string name) {
            col = removeIfExist(col, fun);
            UFFunCol result = addFunName(col, UFFunName.create(fun, name));
            return result;
        }

        /// <summary>
        /// A no-op when the entity has no entry in byEnt.
        /// </summary>
        private static UFEntityCol removeIfExist(UFEntityCol col, EntityRef ent) {
            UFEntityName prev = tryGetEnt(col, ent);
            if (prev != null) {
                col = removeEnt(col, ent, prev);
            }

            return col;
        }

        private static UFFunCol removeIfExist(UFFunCol col, FunctionRef fun) {
            UFFunName prev = tryGetFun(col, fun);
            if (prev != null) {
                col = removeFun(col, fun, prev);
            }

            return col;
        }

        /// <summary>
        /// Undoes addEntName across all three indexes, using the entity name for byEnt and the
        /// display name for byName.
        /// </summary>
        private static UFEntityCol removeEnt(UFEntityCol col, EntityRef ent, UFEntityName elem) {
            col = col.setArr(removeEnt(col.getArr(), elem));
            col = col.setByEnt(removeEnt(col.getByEnt(), ent));
            col = col.setByName(removeEnt(col.getByName(), elem));
            return col;
        }

        private static UFEntityArray removeEnt(UFEntityArray array, UFEntityName elem) {
            for(int i = 0; i < array.size(); ++i) {
                if (array.get(i).eq(elem)) {
                    UFEntityArray removed = array.remove(i);
                    return removed;
                }
            }

            return array;
        }

        private static UFEntityDict removeEnt(UFEntityDict dict, EntityRef ent) {
            UFEntityDict result = dict.remove(ent.getEntityName());
            return result;
        }

        /// <summary>
        /// Missing display names are ignored, and an emptied list is kept under its key.
        /// </summary>
        private static UFEntityArrayDict removeEnt(UFEntityArrayDict dict, UFEntityName elem) {
            UFEntityArray arr = dict.tryGet(elem.getName());
            UFEntityArrayDict result;
            if (arr == null) {
                result = dict;
            } else {
                result = dict.put(elem.getName(), removeEnt(arr, elem));
            }

            return result;
        }

        private static UFEntityName tryGetEnt(UFEntityCol col, EntityRef ent) {
            UFEntityName result = col.getByEnt().tryGet(ent.getEntityName());
            return result;
        }

        /// <summary>
        /// byFun holds UFFunDictElem pairs, so the stored name is unwrapped, and null is returned
        /// when the function key is absent.
        /// </summary>
        private static UFFunName tryGetFun(UFFunCol col, FunctionRef fun) {
            UFFunDictElem val = col.getByFun().tryGet(fun.getFn());
            UFFunName result = val != null ? val.getVal() : null;
            return result;
        }

        /// <summary>
        /// The isUFExpr flag is passed through, so a UF expression attribute is reset to its key
        /// name rather than removed.
        /// </summary>
        public static UFAttrCol remove(UFAttrCol col, EntityAttrRef @ref, bool isUFExpr) {
            UFAttrCol result = removeIfExist(col, @ref.getEntity(), @ref.getAttr(), isUFExpr);
            return result;
        }

        /// <summary>
        /// This remove and the ones after it do nothing when the item is not present.
        /// </summary>
        public static UFEntityCol remove(UFEntityCol col, EntityRef ent) {
            UFEntityCol result = removeIfExist(col, ent);
            return result;
        }

        public static UFRelCol remove(UFRelCol col, RelRef rel) {
            UFRelCol result = removeIfExist(col, rel);
            return result;
        }

        public static UFFunCol remove(UFFunCol col, FunctionRef fun) {
            UFFunCol result = removeIfExist(col, fun);
            return result;
        }

        /// <summary>
        /// Undoes addFunName across the array, byFun and byName.
        /// </summary>
        private static UFFunCol removeFun(UFFunCol col, FunctionRef fun, UFFunName elem) {
            col = col.setArr(removeFun(col.getArr(), elem));
            col = col.setByFun(removeFun(col.getByFun(), fun));
            col = col.setByName(removeFun(col.getByName(), elem));
            return col;
        }

        private static UFFunArray removeFun(UFFunArray array, UFFunName elem) {
            for(int i = 0; i < array.size(); ++i) {
                if (array.get(i).eq(elem)) {
                    UFFunArray removed = array.remove(i);
                    return removed;
                }
            }

            return array;
        }

        private static UFFunDict removeFun(UFFunDict dict, FunctionRef fun) {
            UFFunDict result = dict.remove(fun.getFn());
            return result;
        }

        /// <summary>
        /// Rewraps the shortened list in a new UFFunArrayDictElem under the same display name. The
        /// key is kept even if its list becomes empty.
        /// </summary>
        private static UFFunArrayDict removeFun(UFFunArrayDict dict, UFFunName elem) {
            UFFunArrayDictElem val = dict.tryGet(elem.getName());
            UFFunArrayDict result;
            if (val == null) {
                result = dict;
            } else {
                UFFunArray array = val.getVal();
                result = dict.put(UFFunArrayDictElem.create(elem.getName(), removeFun(array, elem)));
            }

            return result;
        }
    }
}
