/*
 * Builds dialog input components from InputField descriptions. A custom component is used when
 * present; otherwise a password box, a combo box or a rich text box is built, optionally paired
 * with a neighbour component. Groups add label and field pairs to one panel and can return a
 * handle array: slot 0 holds the panel, slots 1..n hold the fields and slots n+1..2n hold the
 * labels. The single-input creators wrap the input in a one-element array and use zero insets.
 */
namespace elmevio.ui.appLogic.comps {

/*internal*/ public class EditBox {

    public static elmevio.ui.framework.CompHandle createWithoutLabel(elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.appLogic.dialog.InputField input) {
        elmevio.ui.framework.CompHandle neighbour = input.tryGetNeighbour();
        elmevio.ui.framework.CompHandle field = input.tryGetCustomComp();
        // A custom component takes precedence. Otherwise password is checked before drop-down, and
        // a rich text box is the fallback.
        if (field == null) {
            if (input.isPassword()) {
                field = cFactory.createPasswordBox(input.getRows(), input.getCols(), input.getModel(), input.getSetter(), input.getEnabled());
            } else if (input.isDropDown()) {
                field = cFactory.createNewComboBox(input.getAction(), elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, input.getCols());
            } else {
                elmevio.ui.compLib.@base.TextBoxHandle cmp = cFactory.createRichTextBox(input.getRows(), input.getCols(), input.getModel(), input.getSetter(), input.getEnabled(), null, false);
                // Only the rich text branch records a focus transfer on the input.
                input.setFocusTransfer(cmp.getFocusTransfer());
                field = cmp.getHandle();
            }
        }
        elmevio.ui.framework.CompHandle compHandle;
        // With a neighbour, the field and the neighbour share a panel. Only bottom and right
        // orientations are accepted, and any other orientation throws through Err.errM.
        if (neighbour != null) {
            elmevio.ui.appLogic.dialog.types.NeighbourOrient orient = input.getNeighbourOrient();
            elmevio.ui.framework.Panel p;
            if (orient.isBottom()) {
                p = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(0, 2, 0, 0));
            } else if (orient.isRight()) {
                p = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(2, 0, 5, 2));
            } else {
                throw ocean.common.Err.errM(orient);
            }
            elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(p, field);
            elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(p, neighbour);
            compHandle = p.getHandle();
        } else {
            compHandle = field;
        }
        return compHandle;
    }

    /// <summary>
    /// Unlike createWithoutLabel, this goes through the group path, so the input needs a label.
    /// </summary>
    public static elmevio.ui.framework.CompHandle create(elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.appLogic.dialog.InputField input) {
        elmevio.ui.appLogic.dialog.InputField.Array inputs = elmevio.ui.appLogic.dialog.InputField.Array.EMPTY;
        inputs = inputs.add(input);
        return createGroup(cFactory, inputs, elmevio.ui.framework.types.Insets.create(0, 0, 0, 0));
    }

    public static elmevio.ui.framework.CompHandle[] createGroupWithCompHandlesArray(elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.appLogic.dialog.InputField.Array inputs, elmevio.ui.framework.types.Insets insets) {
        int fieldsCount = inputs.size();
        // Holds 2n+1 slots. For example, 3 inputs give 7 slots: 0 is the panel, 1 to 3 are the
        // fields and 4 to 6 are the labels.
        elmevio.ui.framework.CompHandle[] handles = new elmevio.ui.framework.CompHandle[fieldsCount * 2 + 1];
        elmevio.ui.framework.Panel specPanel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(insets, new elmevio.ui.appLogic.layouts.UniLayout(2, fieldsCount, 3, 5));
        handles[0] = specPanel.getHandle();
        for (int idx = 0; idx < fieldsCount; idx++) {
            elmevio.ui.appLogic.dialog.InputField input = inputs.get(idx);
            elmevio.ui.framework.CompHandle field = createWithoutLabel(cFactory, input);
            ocean.models.Model labelOrNull = input.tryGetLabel();
            // Every grouped input is expected to have a label. The label is checked with Err.errN
            // before it is built.
            ocean.common.Err.errN(labelOrNull);
            elmevio.ui.framework.CompHandle label = cFactory.createTextLabel(labelOrNull);
            // Each label is added to the panel before its field, so the panel receives label,
            // field pairs in input order.
            elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(specPanel, label);
            handles[fieldsCount + idx + 1] = label;
            elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(specPanel, field);
            handles[idx + 1] = field;
        }
        return handles;
    }

    public static elmevio.ui.framework.CompHandle createGroup(elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.appLogic.dialog.InputField.Array inputs, elmevio.ui.framework.types.Insets insets) {
        // Only the panel slot is kept, and the field and label handles are dropped.
        elmevio.ui.framework.CompHandle cmpHandle = createGroupWithCompHandlesArray(cFactory, inputs, insets)[0];
        ocean.common.Err.errN(cmpHandle);
        elmevio.ui.framework.CompHandle ch = cmpHandle;
        return ch;
    }

    /// <summary>
    /// Same as create, but returns the full array: panel, field, label.
    /// </summary>
    public static elmevio.ui.framework.CompHandle[] createWithCompHandlesArray(elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.appLogic.dialog.InputField input) {
        elmevio.ui.appLogic.dialog.InputField.Array inputs = elmevio.ui.appLogic.dialog.InputField.Array.EMPTY;
        inputs = inputs.add(input);
        return createGroupWithCompHandlesArray(cFactory, inputs, elmevio.ui.framework.types.Insets.create(0, 0, 0, 0));
    }

}

}
