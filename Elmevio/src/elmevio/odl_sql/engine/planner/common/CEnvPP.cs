/*
 * Renders a compile environment as indented debug text. It walks the environment side by side with
 * the query environment it was paired with. doPrint writes every stack level, then every
 * parameter, inside a bracketed block, and returns the writer's accumulated string. Stack levels
 * are matched to the query stack by index, and parameters are matched to query parameters by key.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl_sql;
using elmevio.odl_sql.engine.planner;
using elmevio.odl_sql.engine.planner.common;
using ocean.common;
using elmevio.odl_sql.engine.planner.types;

#pragma warning disable 108

namespace elmevio.odl_sql.engine.planner.common {
    public class CEnvPP {
        private readonly PPWriter @out;

        public static string print(CEnv env) {
            // A new instance per call gives a fresh writer, so the string holds only this
            // environment's text.
            CEnvPP t = new CEnvPP();
            string result = t.doPrint(env);
            return result;
        }

        private string doPrint(CEnv env) {
            @out.echo("CEnv[");
            @out.incIndent();
            printStack(env.getStack(), env.getQenv().getStack());
            printParams(env.getParams(), env.getQenv().getParams());
            @out.decIndent();
            @out.echo("\n]");
            string result = @out.getString();
            return result;
        }

        /// <summary>
        /// Either group may be null and its line is then skipped; the compile-side group is shown
        /// only as a placeholder.
        /// </summary>
        private void printGroup(CEnvGroupInfo cgOrNull, GroupEnv qgOrNull) {
            if (qgOrNull != null) {
                @out.br();
                @out.echo("qenv group entity=" + qgOrNull.getEntity());
            }
            if (cgOrNull != null) {
                @out.br();
                @out.echo("cenv group={...}");
            }
        }

        private void printStack(CEnvStack cs, EnvStack qs) {
            // A size mismatch is only logged, and printing goes on.
            if (cs.size() != qs.size()) {
                Err.info("invalid cenv, qs=" + qs);
            }
            for (int i = 0; i < cs.size(); i++) {
                CEnvStackElem elem = cs.get(i);
                CEnvItems items = elem.getItems();
                for (int i1 = 0; i1 < items.size(); i1++) {
                    CEnvItem item = items.get(i1);
                    // Compile item positions map onto the query stack item: position 0 is its main
                    // item and later positions index its item list.
                    EnvItem type = getItem(qs.get(i), i1);
                    @out.br();
                    @out.echo("stack[" + i + "] : type=" + type + ", ref=" + item);
                }
                // Group info for a level is printed after all of that level's items.
                printGroup(elem.tryGetGroup(), qs.get(i).tryGetGroup());
            }
        }

        private static EnvItem getItem(EnvStackItem item, int itemIx) {
            // For example, itemIx 2 reads getItems().get(1), because index 0 is taken by
            // getItem().
            EnvItem result = itemIx == 0 ? item.getItem() : item.getItems().get(itemIx - 1);
            return result;
        }

        private void printParams(CEnvParams cp, RSQueryParams qp) {
            foreach (CEnvParams.Entry e in cp.getAll()) {
                string key = e.key;
                CoreTblRef tblRef = e.value;
                // The entity found under the same key is printed as returned, beside the
                // compile-side table reference.
                EntityRef entityRef = qp.tryGet(key);
                @out.br();
                @out.echo("param " + key + " : entitiy=" + entityRef + ", ref=" + tblRef);
            }
        }

        public CEnvPP() {
            @out = new PPWriter("   ", 160);
        }

        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);

        }

        ///<summary>Creates a new object that is a copy of the current instance.</summary>
        ///<returns>A new object that is a copy of this instance.</returns>
        public new virtual object MemberwiseClone() {
            return com.ms.vjsharp.lang.ObjectImpl.clone(this);
        }
    }
}
