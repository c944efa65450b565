/*
 * Creates a panel border that draws a titled divider.
 */
namespace elmevio.ui.appLogic.comps {

/*internal*/ public class BorderHelper {

    public static elmevio.ui.framework.types.PanelBorder createDivider(ocean.models.Model title) {
        // title.get() must return a string or the cast throws. The outer insets are (20, 5, 5, 5)
        // and the inner insets are all zero.
        return elmevio.ui.framework.types.PanelBorder.createValue(elmevio.ui.framework.types.BorderValue.create(elmevio.ui.framework.types.BorderType.createTitledDivider((string)title.get()), elmevio.ui.framework.types.Insets.create(20, 5, 5, 5), elmevio.ui.framework.types.Insets.create(0, 0, 0, 0)));
    }

}

}
