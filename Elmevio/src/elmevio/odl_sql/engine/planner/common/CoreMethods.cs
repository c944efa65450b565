/*
 * Builds and rewrites planner Core values: an empty core, wrapping a core as a subcore, marking
 * the columns a query uses, narrowing a core to a signature, and clearing dependants. Every add or
 * set result is reassigned before further use, so the code relies on returned values rather than
 * on in-place change. Column marking walks downward through nested subcores and hierarchy
 * extensions. At each level it records marks and the aliases the outer level will read. The ODDL
 * is needed only where table metadata or attribute-to-column mapping is looked up.
 */
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl_sql.engine.planner.types;
using ocean.common;

namespace elmevio.odl_sql.engine.planner.common
{
    /// <summary>
    /// The only constructor is private, so instances exist only inside the static turnIntoSubcore,
    /// which needs the stored ODDL to build CoreInfo and TableInfo objects.
    /// </summary>
    public class CoreMethods
    {
        private readonly ODDL oddl;

        private CoreMethods(ODDL oddl)
        {
            this.oddl = oddl;
        }

        /// <summary>
        /// The result has all collections empty, the boolean flag false and no subcore, so it is a
        /// neutral starting point for building a core.
        /// </summary>
        public static Core mkEmptyCore()
        {
            Core a = Core.create(CTables.EMPTY, CValues.EMPTY, CExprs.EMPTY, false, (Subcore)null, CoreAggrExts.EMPTY, CoreHierarchyExts.EMPTY, CSimpleAggrExprs.EMPTY);
            return a;
        }

        public static Core turnIntoSubcore(Core core, ODDL oddl, string subcoreAlias)
        {
            Core a = new CoreMethods(oddl).turnIntoSubcore(core, subcoreAlias);
            return a;
        }

        /// <summary>
        /// The outer core keeps the same table and value keys, but each now points into the
        /// subcore. Expressions, aggregate and hierarchy extensions and simple aggregate
        /// expressions are dropped here because the wrapped original core, stored in the subcore,
        /// still carries them.
        /// </summary>
        public virtual Core turnIntoSubcore(Core core, string subcoreAlias)
        {
            int b;
            CTable c;
            CTables a = CTables.EMPTY;
            for (b = 0; b < core.getTables().size(); b++)
            {
                c = core.getTables().get(b);
                if (!CoreHelpers.isSpecialTable(c.getSource()))
                {
                    // A regular table's source becomes its own key as a subcore reference.
                    // markColumn later reads that key back through asSubcore to find the inner
                    // table.
                    a = a.add(c.setSource(CTableSource.createSubcore(c.getKey())));
                }
                else
                {
                    // Special tables are given an aggregate-extension source with the fixed index
                    // -1. markColumn leaves aggregate-extension sources unchanged.
                    a = a.add(c.setSource(CTableSource.createAggrExt(-1)));
                }
            }

            int e;
            CValue f;
            CValues d = CValues.EMPTY;
            for (e = 0; e < core.getValues().size(); e++)
            {
                f = core.getValues().get(e);
                d = d.add(f.setKind(CValueKind.createSubcore(f.getKey())));
            }

            Subcore g = this.addAliases(core, subcoreAlias);
            Core h = Core.create(a, d, CExprs.EMPTY, false, g, CoreAggrExts.EMPTY, CoreHierarchyExts.EMPTY, CSimpleAggrExprs.EMPTY);
            return h;
        }

        /// <summary>
        /// Aliases are produced in order: first for the used columns of each regular table, then
        /// one for every value reference.
        /// </summary>
        private Subcore addAliases(Core core, string subcoreAlias)
        {
            int d;
            string e;
            TableInfo f;
            CoreInfo b = new CoreInfo(oddl, core);
            TblRefs c = b.getAllRegularTblRefs();
            TblColAliases a = TblColAliases.EMPTY;
            for (d = 0; d < c.size(); d++)
            {
                e = c.get(d);
                f = b.getTable(e);
                a = this.addAliases(a, e, f);
            }

            int i;
            string j;
            ValAliases g = ValAliases.EMPTY;
            ValRefs h = CoreHelpers.getAllValRefs(core);
            for (i = 0; i < h.size(); i++)
            {
                j = h.get(i);
                // genAlias receives the aliases collected so far. A generated alias therefore
                // depends on its position in the list, and changing the loop order changes the
                // names.
                g = g.add(ValAlias.create(j, CoreHelpers.genAlias(g)));
            }

            Subcore k = Subcore.create(core, subcoreAlias, a, g);
            return k;
        }

        private TblColAliases addAliases(TblColAliases aas, string tblRef, TableInfo info)
        {
            int b;
            Columns a = info.getUsedColumns();
            for (b = 0; b < a.size(); b++)
            {
                aas = CoreMethods.addAlias(aas, tblRef, a.get(b));
            }

            return aas;
        }

        private static bool eq(string s1, string s2)
        {
            bool a = com.ms.vjsharp.lang.StringImpl.equals(s1, s2);
            return a;
        }

        /// <summary>
        /// The attribute is first mapped to its SQL column through the table's entity, then marked
        /// like any other column.
        /// </summary>
        public static Core markAttr(Core core, string tblref, AttrRef attr, ODDL oddl)
        {
            EntityRef a = new CoreInfo(oddl, core).getTable(tblref).getEntity();
            string b = oddl.getSqlAttrColumn(a, attr);
            Core c = CoreMethods.markColumn(core, tblref, b);
            return c;
        }

        /// <summary>
        /// The table source decides how marking happens. For a database table, the column is added
        /// to its marks and passed on to any hierarchy extension for the same table. For a subcore,
        /// the column is marked recursively in the inner core and an alias is added so the outer
        /// level can refer to it. For a function, the column is added to its marks. An aggregate
        /// extension is left as it is, and any other source raises an error.
        /// </summary>
        public static Core markColumn(Core core, string tblref, string column)
        {
            CTables a = core.getTables();
            CTable b = CoreHelpers.findTable(a, tblref);
            CTableSource c = b.getSource();
            if (c.isDbTable())
            {
                DbTable d = c.asDbTable();
                d = d.setMarks(CoreMethods.addColumnMark(d.getMarks(), column));
                b = b.setSource(CTableSource.createDbTable(d));
                a = CoreHelpers.setTable(a, tblref, b);
                core = core.setTables(a);
                CoreHierarchyExt e = CoreHelpers.tryGetHierarchyExt(core, tblref);
                if (e != null)
                {
                    e = CoreMethods.markColumn(e, column);
                    core = CoreHelpers.setHierarchyExt(core, e);
                }

            }
            else if (c.isSubcore())
            {
                string f = c.asSubcore();
                Subcore g = core.tryGetSubcore();
                g = g.setCore(CoreMethods.markColumn(g.getCore(), f, column));
                // The alias is appended on every call for a subcore source, without a check for an
                // existing alias.
                g = g.setAliases(CoreMethods.addAlias(g.getAliases(), f, column));
                core = core.setSubcore(g);
            }
            else if (c.isFunction())
            {
                DbFunction h = c.asFunction();
                h = h.setMarks(CoreMethods.addColumnMark(h.getMarks(), column));
                b = b.setSource(CTableSource.createFunction(h));
                a = CoreHelpers.setTable(a, tblref, b);
                core = core.setTables(a);
            }
            else if (!c.isAggrExt())
            {
                throw Err.errM(b.getSource());
            }

            return core;
        }

        /// <summary>
        /// This works only when no alias for the extension's table and column exists yet. That
        /// check makes repeated marking of the same column have no further effect at this level.
        /// </summary>
        private static CoreHierarchyExt markColumn(CoreHierarchyExt ext, string column)
        {
            TblColAliases a = ext.getAliases();
            string b = ext.getTbl();
            if (CoreHelpers.tryFindColAlias(a, b, column) == null)
            {
                string c = CoreHelpers.genAlias(ext, 0);
                a = a.add(TblColAlias.create(ext.getTbl(), column, c));
                Core d = CoreMethods.markColumn(ext.getCore(), b, column);
                ext = ext.setCore(d);
                ext = ext.setAliases(a);
            }

            return ext;
        }

        /// <summary>
        /// Marks behave like a set. For example, marking "id" on marks [id, name] leaves them
        /// unchanged, while marking "age" gives [id, name, age].
        /// </summary>
        private static Columns addColumnMark(Columns marks, string column)
        {
            if (!CoreMethods.existColumn(marks, column))
            {
                marks = marks.add(column);
            }

            return marks;
        }

        private static bool existColumn(Columns marks, string column)
        {
            int a;
            for (a = 0; a < marks.size(); a++)
            {
                if (CoreMethods.eq(marks.get(a), column))
                {
                    return true;
                }
            }

            return false;
        }

        private static TblColAliases addAlias(TblColAliases aas, string tblRef, string column)
        {
            TblColAliases a = aas.add(TblColAlias.create(tblRef, column, CoreHelpers.genAlias(aas)));
            return a;
        }

        /// <summary>
        /// Tables and values whose keys are missing from the signature are removed. Survivors keep
        /// the core's order, not the signature's order.
        /// </summary>
        public static Core narrowSig(Core core, CoreSig sig)
        {
            core = core.setTables(CoreMethods.narrowSig(core.getTables(), sig.getTables()));
            core = core.setValues(CoreMethods.narrowSig(core.getValues(), sig.getValues()));
            return core;
        }

        private static CTables narrowSig(CTables tables, CSigTables sig)
        {
            int b;
            CTable c;
            CSigTable d;
            CTables a = CTables.EMPTY;
            for (b = 0; b < tables.size(); b++)
            {
                c = tables.get(b);
                d = CoreMethods.tryFind(sig, c.getKey());
                if (d != null)
                {
                    // The group-item flag can only be turned on here. A table the signature lists
                    // without the flag keeps whatever flag it already had.
                    if (d.getIsGroupItem())
                    {
                        c = c.setIsGroupItem(true);
                    }

                    a = a.add(c);
                }
            }

            return a;
        }

        /// <summary>
        /// Linear search by key that returns the first match, or null when the key is absent.
        /// narrowSig treats null as "drop this table".
        /// </summary>
        private static CSigTable tryFind(CSigTables sig, string tblref)
        {
            int a;
            for (a = 0; a < sig.size(); a++)
            {
                if (CoreMethods.eq(sig.get(a).getKey(), tblref))
                {
                    return sig.get(a);
                }
            }

            return null;
        }

        private static CValues narrowSig(CValues values, CSigValues sig)
        {
            int b;
            CValues a = CValues.EMPTY;
            for (b = 0; b < values.size(); b++)
            {
                if (CoreMethods.exists(sig, values.get(b).getKey()))
                {
                    a = a.add(values.get(b));
                }
            }

            return a;
        }

        private static bool exists(CSigValues sig, string valref)
        {
            int a;
            for (a = 0; a < sig.size(); a++)
            {
                if (CoreMethods.eq(sig.get(a).getKey(), valref))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each table's dependants are replaced by the empty set at the same index. Table order and
        /// all other table fields stay the same.
        /// </summary>
        public static Core clearDependantsInfo(Core core)
        {
            int b;
            CTable c;
            CTables a = core.getTables();
            for (b = 0; b < a.size(); b++)
            {
                c = a.get(b);
                c = c.setDependants(CTableDeps.EMPTY);
                a = a.put(b, c);
            }

            Core d = core.setTables(a);
            return d;
        }
    } // end of CoreMethods
}
