/*
 * Converts an ER schema read from the file format into the matching
 * elmevio.odl.intf.types.erschema values, with one static map overload per source type. Public
 * entry points such as map for ODDLCompact, Function, Relationship, EqConds and SchemaPrivileges
 * recurse through overloads for the nested parts. Keyed maps are rebuilt entry by entry with put,
 * ordered lists with add in index order, and tagged choices such as Mode, FunctKind, ReturnType,
 * RelQty, GroupOption, PrivilegeKind and AttrPrivileges by testing each case in turn. Leaf types
 * are handed to MapperOdlFromFF.map and some references to MapperErschemaFromFF.map. No state is
 * kept between calls, and each overload builds its result from its target type's EMPTY or create.
 */
using elmevio.odl.intf.types.erschema;
using ocean.common;

namespace elmevio.fileformat.mapper.helpers
{
    public class MapperErschemaFromFFHelper
    {
        /// <summary>
        /// Top-level conversion of a compact schema: entities, relationships and functions are each
        /// mapped by their own overload and passed to create in that order. C# overload resolution
        /// picks each overload from the fileformat type returned by the getter.
        /// </summary>
        public static ODDLCompact map(elmevio.fileformat.types.erschema.ODDLCompact o)
        {
            ODDLCompact ret =
                global::elmevio.odl.intf.types.erschema.
                    ODDLCompact.create(map(o.getEntities()), map(o.getRels()), map(o.getFunctions()));
		
            return ret;
        }

        public static FunctionMapping map(elmevio.fileformat.types.erschema.FunctionMapping e)
        {
            // Starts from EMPTY and keeps the value returned by each put, so the result grows step
            // by step. A null entry from getAll is skipped rather than mapped, and each key is
            // handed to put unchanged.
            FunctionMapping ret = FunctionMapping.EMPTY;
            foreach(elmevio.fileformat.types.erschema.FunctionMapping.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, map(ee.value));
            }
            return ret;
        }
        static EntitiesCompact map(elmevio.fileformat.types.erschema.EntitiesCompact e)
        {
            EntitiesCompact ret = EntitiesCompact.EMPTY;
            // Uses the same entry-by-entry rebuild as FunctionMapping: null entries are dropped,
            // and each entity value goes through the EntityCompact overload under its original
            // key.
            foreach(elmevio.fileformat.types.erschema.EntitiesCompact.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, map(ee.value));
            }
            return ret;
        }
        static elmevio.odl.intf.types.erschema.EntityCompact map(elmevio.fileformat.types.erschema.EntityCompact e)
        {
            // Whatever tryGetTable yields is handed to create unchanged, so an entity with no
            // table reaches the target the same way. The primary key and attributes are mapped
            // recursively, and the return-entity flag is passed through.
            elmevio.odl.intf.types.erschema.EntityCompact ret =
                elmevio.odl.intf.types.erschema.
                    EntityCompact.create(e.tryGetTable(), map(e.getPkey()), map(e.getAttrs()), e.getIsReturnEntity());
            return ret;
        }
        static FunctionParam map(elmevio.fileformat.types.erschema.FunctionParam fp)
        {
            // The parameter type goes through MapperOdlFromFF.map. The direction goes through the
            // Mode overload below, which throws on a direction it does not recognise.
            FunctionParam ret =
                FunctionParam.create(fp.getName(), MapperOdlFromFF.map(fp.getType()), map(fp.getMode()));
            return ret;
        }
        static Mode map(elmevio.fileformat.types.erschema.Mode m)
        {
            Mode ret;
            // Checks in, then out, then inout. A value that answers false to all three ends in the
            // exception Err.errM builds from it, so a new direction in the file format throws here
            // until a branch is added for it.
            if (m.isIn())
            {
                ret = Mode.createIn();
            }
            else if (m.isOut())
            {
                ret = Mode.createOut();
            }
            else if (m.isInout())
            {
                ret = Mode.createInout();
            }
            else
            {
                throw Err.errM(m);
            }
            return ret;
        }
        static PKColumnsCompact map(elmevio.fileformat.types.erschema.PKColumnsCompact r)
        {
            PKColumnsCompact ret = PKColumnsCompact.EMPTY;
            // The index loop keeps the source order. For example, with three columns i runs 0, 1,
            // 2 and add appends them in that order to the result built from EMPTY. Unlike the
            // keyed maps, elements get no null check here.
            for (int i=0; i < r.size(); i++)
            {
                ret = ret.add(map(r.get(i)));
            }

            return ret;
        }
        static FunctionParams map(elmevio.fileformat.types.erschema.FunctionParams r)
        {
            FunctionParams ret = FunctionParams.EMPTY;
            // Parameters are mapped in index order, so position k in the source list stays
            // position k in the result.
            for (int i=0; i < r.size(); i++)
            {
                ret = ret.add(map(r.get(i)));
            }
            return ret;
        }
        static PKColumnCompact map(elmevio.fileformat.types.erschema.PKColumnCompact p)
        {
            // The column name and SQL type are passed through, and only the logical type is
            // converted, by MapperOdlFromFF.map.
            PKColumnCompact ret =
                PKColumnCompact.create(p.getSqlCol(), p.getSqlType(), MapperOdlFromFF.map(p.getType()));
            return ret;
        }
        static global::elmevio.odl.intf.types.erschema.SQLFunction
            map(elmevio.fileformat.types.erschema.SQLFunction f)
        {
            // Status is not read from the source: every mapped function is created with
            // SQLFuncStatus.createOk. The name, definition and kind come from the fileformat
            // value.
            global::elmevio.odl.intf.types.erschema.SQLFunction ret =
                global::elmevio.odl.intf.types.erschema.
                    SQLFunction.create(f.getName(), map(f.getDef()), map(f.getKind()), SQLFuncStatus.createOk());
            return ret;
        }
        static FunctKind map(elmevio.fileformat.types.erschema.FunctKind f)
        {
            FunctKind ret;
            // Func is tested before proc, and any other kind throws the error Err.errM builds.
            if (f.isFunc())
            {
                ret = elmevio.odl.intf.types.erschema.FunctKind.createFunc();
            }
            else if (f.isProc())
            {
                ret = elmevio.odl.intf.types.erschema.FunctKind.createProc();
            }
            else
            {
                throw Err.errM(f);
            }
            return ret;
        }
		
		
        public static Function map(elmevio.fileformat.types.erschema.Function f)
        {
            // Parameters and return type are mapped independently of each other. Unlike most
            // nested overloads, this one is public.
            Function ret = Function.create(map(f.getParams()), map(f.getReturnType()));
            return ret;
        }
        static ReturnType map(elmevio.fileformat.types.erschema.ReturnType r)
        {
            ReturnType ret;
            // Only the simple case carries a payload, which MapperOdlFromFF.map converts. Table
            // and unknown are recreated without data, and any other form throws.
            if (r.isSimple())
            {
                ret = ReturnType.createSimple(MapperOdlFromFF.map(r.asSimple()));
            }
            else if (r.isTable())
            {
                ret = ReturnType.createTable();
            }
            else if (r.isUnknown())
            {
                ret = ReturnType.createUnknown();
            }
            else
            {
                throw Err.errM(r);
            }
            return ret;
        }
        static global::elmevio.odl.intf.types.erschema.AttrsCompact map(elmevio.fileformat.types.erschema.AttrsCompact a)
        {
            global::elmevio.odl.intf.types.erschema.AttrsCompact ret =
                global::elmevio.odl.intf.types.erschema.AttrsCompact.EMPTY;
            // Attributes are rebuilt under their original keys. Null entries are skipped, so the
            // result can hold fewer entries than getAll returned.
            foreach (elmevio.fileformat.types.erschema.AttrsCompact.Entry ee in a.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, map(ee.value));
            }
            return ret;
        }
        static global::elmevio.odl.intf.types.erschema.AttrCompact map(elmevio.fileformat.types.erschema.AttrCompact a)
        {
            // The optional SQL column and ordinal position come from the try getters and are
            // passed through unchanged. The SQL type and optional flag are passed as they are, and
            // the logical type goes through MapperOdlFromFF.map.
            global::elmevio.odl.intf.types.erschema.AttrCompact ret =
                elmevio.odl.intf.types.erschema.
                    AttrCompact.create(a.tryGetSqlCol(), a.getSqlType(), MapperOdlFromFF.map(a.getType()),
                                       a.getOptional(), a.tryGetOrdinalPos());
            return ret;
        }
        static RelsCompact map(elmevio.fileformat.types.erschema.RelsCompact r)
        {
            RelsCompact ret = RelsCompact.EMPTY;
            // Relationships are rebuilt the same way as entities and attributes: same keys, null
            // entries dropped.
            foreach (elmevio.fileformat.types.erschema.RelsCompact.Entry ee in r.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, map(ee.value));
            }
            return ret;
        }

        static RelCompact map(elmevio.fileformat.types.erschema.RelCompact r)
        {
            // The join conditions may be absent, so they go through tryMap, which keeps null
            // instead of calling map on it. The two quantities are mapped independently.
            RelCompact ret =
                elmevio.odl.intf.types.erschema.
                    RelCompact.create(r.getEnt1(), r.getEnt2(), map(r.getQty1()), map(r.getQty2()),
                                      tryMap(r.tryGetConds()));
            return ret;
        }
        public static elmevio.odl.intf.types.erschema.Relationship map(elmevio.fileformat.types.erschema.Relationship r)
        {
            // Both endpoints are converted by MapperErschemaFromFF.map rather than by an overload
            // of this class. The quantities use the RelQty overload here.
            elmevio.odl.intf.types.erschema.Relationship ret =
                elmevio.odl.intf.types.erschema.
                    Relationship.create(MapperErschemaFromFF.map(r.getEntFrom()), MapperErschemaFromFF.map(r.getEntTo()),
                                        map(r.getQtyFrom()), map(r.getQtyTo()));
            return ret;
        }
        static RelQty map(elmevio.fileformat.types.erschema.RelQty r)
        {
            RelQty ret;
            // Tested in the order one, one-or-none, many. A quantity that matches none of them
            // throws.
            if (r.isOne())
            {
                ret = RelQty.createOne();
            }
            else if (r.isOneOrNone())
            {
                ret = RelQty.createOneOrNone();
            }
            else if (r.isMany())
            {
                ret = RelQty.createMany();
            }
            else
            {
                throw Err.errM(r);
            }
            return ret;
        }
        static elmevio.odl.intf.types.erschema.EqCond map(elmevio.fileformat.types.erschema.EqCond e)
        {
            elmevio.odl.intf.types.erschema.EqCond ret =
                elmevio.odl.intf.types.erschema.EqCond.create(e.getCol1(), e.getCol2());
            return ret;
        }

        static elmevio.odl.intf.types.erschema.EqConds tryMap(elmevio.fileformat.types.erschema.EqConds pOrNull)
        {
            elmevio.odl.intf.types.erschema.EqConds ret;
            // A null input returns null. The map overload below calls r.size() directly, so it
            // needs a non-null list.
            if (pOrNull == null)
            {
                ret = null;
            }
            else
            {
                ret = map(pOrNull);
            }
            return ret;
        }
        public static elmevio.odl.intf.types.erschema.EqConds map(elmevio.fileformat.types.erschema.EqConds r)
        {
            elmevio.odl.intf.types.erschema.EqConds ret = elmevio.odl.intf.types.erschema.EqConds.EMPTY;
            // Conditions keep their source order through the index loop, starting from EMPTY.
            for (int i=0; i < r.size(); i++)
            {
                ret = ret.add(map(r.get(i)));
            }
            return ret;
        }
        public static elmevio.odl.intf.types.erschema.SchemaPrivileges tryMap(elmevio.fileformat.types.erschema.SchemaPrivileges pOrNull)
        {
            elmevio.odl.intf.types.erschema.SchemaPrivileges ret;
            // Privileges may be absent, in which case null is returned instead of mapping.
            if (pOrNull == null)
            {
                ret = null;
            }
            else
            {
                ret = map(pOrNull);
            }
            return ret;
        }
        public static elmevio.odl.intf.types.erschema.SchemaPrivileges map(elmevio.fileformat.types.erschema.SchemaPrivileges p)
        {
            // The current group option and the list of privilege groups are mapped separately by
            // their own overloads.
            elmevio.odl.intf.types.erschema.SchemaPrivileges ret =
                elmevio.odl.intf.types.erschema.
                    SchemaPrivileges.create(map(p.getCurrGroup()), map(p.getPrivilegeGroups()));
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.GroupOption map(elmevio.fileformat.types.erschema.GroupOption g)
        {
            elmevio.odl.intf.types.erschema.GroupOption ret;
            // None carries no data. Group wraps a GroupRef, which the GroupRef overload below
            // converts. Any other form throws.
            if (g.isNone())
            {
                ret = elmevio.odl.intf.types.erschema.GroupOption.createNone();
            }
            else if (g.isGroup())
            {
                ret = elmevio.odl.intf.types.erschema.GroupOption.createGroup(map(g.asGroup()));
            }
            else
            {
                throw Err.errM(g);
            }
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.GroupRef map(elmevio.fileformat.types.erschema.GroupRef g)
        {
            elmevio.odl.intf.types.erschema.GroupRef ret = elmevio.odl.intf.types.erschema.GroupRef.create(g.getGroupName());
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.PrivilegeGroups map(elmevio.fileformat.types.erschema.PrivilegeGroups gs)
        {
            elmevio.odl.intf.types.erschema.PrivilegeGroups ret =
                elmevio.odl.intf.types.erschema.PrivilegeGroups.EMPTY;
            // Each group is passed to Err.errN before it is converted and put. Unlike the keyed
            // maps above, null elements are not skipped silently. put takes only the mapped group,
            // with no separate key.
            foreach (elmevio.fileformat.types.erschema.PrivilegeGroup e in gs.getAll())
            {
                Err.errN(e);
                ret = ret.put(map(e));
            }
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.PrivilegeGroup map(elmevio.fileformat.types.erschema.PrivilegeGroup g)
        {
            // The group name is passed through. The privilege kind, negative privileges and
            // forbidden items each go through the overload their getter's type selects.
            elmevio.odl.intf.types.erschema.PrivilegeGroup ret =
                elmevio.odl.intf.types.erschema.
                    PrivilegeGroup.create(g.getGroupName(), map(g.getPrivilegeKind()), map(g.getNegativeP()),
                                          map(g.getForbidden()));
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.PrivilegeKind map(elmevio.fileformat.types.erschema.PrivilegeKind k)
        {
            elmevio.odl.intf.types.erschema.PrivilegeKind ret;
            // Negative carries no data, and positive wraps a value mapped by the overload its type
            // selects. Any other kind throws.
            if (k.isNegative())
            {
                ret = elmevio.odl.intf.types.erschema.PrivilegeKind.createNegative();
            }
            else if (k.isPositive())
            {
                ret = elmevio.odl.intf.types.erschema.PrivilegeKind.createPositive(map(k.asPositive()));
            }
            else
            {
                throw Err.errM(k);
            }
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.Privileges map(elmevio.fileformat.types.erschema.Privileges p)
        {
            // Entity privileges and function references are mapped by separate overloads and
            // combined by create.
            elmevio.odl.intf.types.erschema.Privileges ret =
                elmevio.odl.intf.types.erschema.
                    Privileges.create(map(p.getEntities()), map(p.getFunctions()));
            return ret;
        }
        public static elmevio.odl.intf.types.erschema.Entities map(elmevio.fileformat.types.erschema.Entities es)
        {
            elmevio.odl.intf.types.erschema.Entities ret = elmevio.odl.intf.types.erschema.Entities.EMPTY;
            // Follows the same pattern as privilege groups: Err.errN is called on each element,
            // then the mapped entity privilege is put with no separate key.
            foreach (elmevio.fileformat.types.erschema.EntityPrivilege e in es.getAll())
            {
                Err.errN(e);
                ret = ret.put(map(e));
            }
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.EntityPrivilege map(elmevio.fileformat.types.erschema.EntityPrivilege e)
        {
            elmevio.odl.intf.types.erschema.EntityPrivilege ret =
                elmevio.odl.intf.types.erschema.EntityPrivilege.create(e.getEntityName(), map(e.getAttrs()));
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.AttrPrivileges map(elmevio.fileformat.types.erschema.AttrPrivileges a)
        {
            elmevio.odl.intf.types.erschema.AttrPrivileges ret;
            // All needs no list. Some wraps a list of attribute references, which the AttrRefs
            // overload converts. Any other form throws.
            if (a.isAll())
            {
                ret = elmevio.odl.intf.types.erschema.AttrPrivileges.createAll();
            }
            else if (a.isSome())
            {
                ret = elmevio.odl.intf.types.erschema.AttrPrivileges.createSome(map(a.asSome()));
            }
            else
            {
                throw Err.errM(a);
            }
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.AttrRefs map(elmevio.fileformat.types.erschema.AttrRefs a)
        {
            elmevio.odl.intf.types.erschema.AttrRefs ret = elmevio.odl.intf.types.erschema.AttrRefs.EMPTY;
            // Each reference is converted by MapperErschemaFromFF.map and appended in index order.
            for (int i=0; i < a.size(); i++)
            {
                ret = ret.add(MapperErschemaFromFF.map(a.get(i)));
            }
            return ret;
        }

        public static elmevio.odl.intf.types.erschema.FunctionRefs map(elmevio.fileformat.types.erschema.FunctionRefs f)
        {
            elmevio.odl.intf.types.erschema.FunctionRefs ret = elmevio.odl.intf.types.erschema.FunctionRefs.EMPTY;
            // Function references are converted by MapperErschemaFromFF.map and keep their source
            // order.
            for (int i=0; i < f.size(); i++)
            {
                ret = ret.add(MapperErschemaFromFF.map(f.get(i)));
            }
            return ret;
        }
        public static elmevio.odl.intf.types.erschema.DangerousFuncs map(elmevio.fileformat.types.erschema.DangerousFuncs d)
        {
            // The SQL text and the where clause are passed through unchanged.
            elmevio.odl.intf.types.erschema.DangerousFuncs ret =
                elmevio.odl.intf.types.erschema.DangerousFuncs.create(d.getSql(), d.getWhere());
            return ret;
        }
    }
}
