/*
 * Copies a Menu tree so that each action runs through an invoker instead of running itself. Every
 * Action gets a ProcDelegate in place of its proc, while its image, shortcut, label, enabled and
 * selected models are copied. Separators are reused as they are, and submenus are rebuilt
 * recursively with the same title model.
 */
using ocean.common;
using elmevio.ui.compLib.@base;

namespace elmevio.ui.compLib.dotnet.helpers {

    // The action procs of the menu can not be invoked outside the main thread.
    // Therefore we convert them to a new menu, which has an invoker for each action.
    public class MenuConverter {
        //=========================

        public static Menu convert(Menu menu, ArgProc invoker) {
            return new Menu(convertItems(menu.getItems(), invoker));
        }
        //=========================

        private static Menu.ItemArray convertItems(Menu.ItemArray items, ArgProc invoker) {
            // The result grows from ZERO by reassigning the return value of add, so converted
            // items keep their order. For example, [action, separator, submenu] becomes [converted
            // action, the same separator, rebuilt submenu].
            Menu.ItemArray res = Menu.ItemArray.ZERO;
            for (int i = 0, n = items.size(); i < n; i++) {
                res = res.add(convert(items.get(i), invoker));
            }
            return res;
        }
        // Construction --------------------------

        private static Menu.Item convert(Menu.Item item, ArgProc invoker) {
            if (item.isAction() == true) {
                Action act = item.asAction();
                // The wrapper keeps the original Action, so the invoker receives the unconverted
                // action together with its own proc.
                Proc proc = new ProcDelegate(act, invoker);
                Action convAct = new Action(proc,
                    act.image, act.shortcut, act.label,
                    act.enabled, act.selectedOrNull);

                return new Menu.Item(convAct);
            }
            if (item.isSeparator() == true) {
                return item;
            }
            if (item.isSubMenu() == true) {
                return new Menu.Item(convert(item.asSubMenu(), invoker));
            }
            // An item that is not an action, a separator or a submenu throws here.
            throw Err.err();
        }
        //------------------------

        private class ProcDelegate : Proc {
            private readonly Action act;
            private readonly ArgProc invoker;
            //------------------------

            public ProcDelegate(Action act, ArgProc invoker) {
                this.act = act;
                this.invoker = invoker;
            }
            //------------------------

            public void run() {
                // Running the converted action only hands act to the invoker; the original proc
                // runs only if the invoker chooses to run it.
                invoker.run(act);
            }
        }

        //------------------------

        private static Menu.SubMenu convert(Menu.SubMenu menu, ArgProc invoker) {
            // Nested items are converted with the same invoker, so actions at every depth are
            // wrapped.
            Menu.ItemArray itemsConv = convertItems(menu.getItems(), invoker);
            return new Menu.SubMenu(menu.getTitleM(), itemsConv);
        }
    }
}
