/*
 * Assembles the Functions submenu from seven aggregate actions owned by LogicMgr, relabelling each
 * one with its menu text from the dictionary. The items appear in the order they are added, from
 * sum to exists. The result of each add is assigned back, so the array grows by one item per line.
 */
using elmevio.ui.compLib.@base;
using elmevio.ui.lang;
using Menu = elmevio.ui.compLib.@base.Menu;

namespace elmevio.ui.appLogic.mgrs
{
    public class MenuHelper
    {
        public static elmevio.ui.compLib.@base.Menu.SubMenu createFunctionsSub(LogicMgr logicMgr, Dictionary dictionary)
        {
            Menu.ItemArray functionsItemArr = Menu.ItemArray.ZERO;
            functionsItemArr = functionsItemArr.add(new Menu.Item(Action.rename(logicMgr.addSumAction,      dictionary.getAddSumMenu()      )));
            functionsItemArr = functionsItemArr.add(new Menu.Item(Action.rename(logicMgr.addFolioSumAction, dictionary.getAddFolioSumMenu() )));
            functionsItemArr = functionsItemArr.add(new Menu.Item(Action.rename(logicMgr.addAvgAction,      dictionary.getAddAvgMenu()      )));
            functionsItemArr = functionsItemArr.add(new Menu.Item(Action.rename(logicMgr.addMinAction,      dictionary.getAddMinMenu()      )));
            functionsItemArr = functionsItemArr.add(new Menu.Item(Action.rename(logicMgr.addMaxAction,      dictionary.getAddMaxMenu()      )));
            functionsItemArr = functionsItemArr.add(new Menu.Item(Action.rename(logicMgr.addCountAction,    dictionary.getAddCountMenu()    )));
            functionsItemArr = functionsItemArr.add(new Menu.Item(Action.rename(logicMgr.addExistsAction,   dictionary.getAddExistsMenu()   )));
            // The submenu title also comes from the dictionary, so every label here is a model
            // rather than a fixed string.
            return new Menu.SubMenu(dictionary.getFunctionsSubmenuName(), functionsItemArr);
        }
    }
}
