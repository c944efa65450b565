/*
 * Builds one panel of check boxes, optionally headed by a text label, where each check box may
 * carry a sub-component. The sub-component is placed either beside its check box or in a separate
 * padded panel after it. For each entry with a child, the child's setter follows the check box:
 * selection changes drive it through a listener on the selected model, and it is forced to false
 * while the action is disabled. The group is reachable only through the handle it returns.
 * Disposing that handle disposes each entry, then the group's listener registrations, then the
 * main panel.
 */
namespace elmevio.ui.appLogic.comps {

/*internal*/ public class CheckBoxGroup {

    /// <summary>
    /// Root panel: the optional label, every check box and every child panel are added to it.
    /// </summary>
    private readonly elmevio.ui.framework.Panel mainPanel;
    /// <summary>
    /// Collects the selected-state listener registrations so that GroupHandle.dispose can remove
    /// them.
    /// </summary>
    private readonly ocean.common.MultiDisposer disposer;
    /// <summary>
    /// Guards the single ProcQueue that runs every selected-state listener of this group.
    /// </summary>
    private readonly ocean.common.Monitor @lock;
    /// <summary>
    /// Kept so that GroupHandle can dispose each CheckBox. The caller's array is stored, not
    /// copied.
    /// </summary>
    private readonly CheckBoxGroup.CheckBox[] entries;
    public static elmevio.ui.framework.CompHandle create(elmevio.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model labelOrNull, CheckBoxGroup.CheckBox[] entries) {
        return new CheckBoxGroup(cFactory, labelOrNull, entries).getHandle();
    }

    /// <summary>
    /// Convenience overload that wraps one entry in a one-element array.
    /// </summary>
    public static elmevio.ui.framework.CompHandle create(elmevio.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model labelOrNull, CheckBoxGroup.CheckBox entry) {
        CheckBoxGroup.CheckBox[] entries = new CheckBoxGroup.CheckBox[]{entry};
        return new CheckBoxGroup(cFactory, labelOrNull, entries).getHandle();
    }

    private CheckBoxGroup(elmevio.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model labelOrNull, CheckBoxGroup.CheckBox[] entries) {
        this.disposer = new ocean.common.MultiDisposer();
        this.@lock = new ocean.common.Monitor();
        this.entries = entries;
        this.mainPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0));
        // With no label, the panel holds only the check-box rows.
        if (labelOrNull != null) {
            elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(this.mainPanel, elmevio.ui.appLogic.helpers.CompsHelper.createTextLabel(cFactory, labelOrNull));
        }
        ocean.common.ProcQueue procQueueAux = new ocean.common.ProcQueue(this.@lock);
        for (int idx = 0; idx < entries.Length; idx++) {
            CheckBoxGroup.CheckBox entry = entries[idx];
            ocean.common.Err.errN(entry);
            elmevio.ui.framework.CompHandle cb = elmevio.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, entry.action);
            SubComponent childOrNull = entry.tryGetChild();
            if (childOrNull != null) {
                // Left-aligned children share a two-cell panel with their check box, and that
                // panel is added to the main panel as one item.
                if (childOrNull.isAlignedLeft()) {
                    elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(2, 1));
                    elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, cb);
                    elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, childOrNull.getHandle());
                    elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(this.mainPanel, panel.getHandle());
                } else {
                    // Otherwise the check box is added on its own, and the child follows in its
                    // own panel with insets (0, 0, 12, 0).
                    elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(elmevio.ui.framework.types.Insets.create(0, 0, 12, 0), new elmevio.ui.appLogic.layouts.UniLayout(0, 0));
                    elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(this.mainPanel, cb);
                    elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, childOrNull.getHandle());
                    elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(this.mainPanel, panel.getHandle());
                }
                // Only entries with a child listen to selection. selectedOrNull must be set for
                // them, because a listener is added to it.
                ocean.common.Proc stateChanged = entry.getStateChanged();
                ocean.models.Model selectedOrNull = entry.action.selectedOrNull;
                ocean.common.Err.errN(selectedOrNull);
                // The registration goes into the group disposer, not the entry, so it is removed
                // when the group handle is disposed.
                this.disposer.add(selectedOrNull.addListener(procQueueAux, stateChanged));
            } else {
                elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(this.mainPanel, cb);
            }
        }
    }

    /*internal*/ public virtual elmevio.ui.framework.CompHandle getHandle() {
        // Every call returns a new handle over the same group, and disposing any one of them tears
        // down the whole group.
        return new CheckBoxGroup.GroupHandle(this);
    }

    /// <summary>
    /// Pairs a check-box action with an optional child. When a child is present, it also listens to
    /// action.enabled for the entry's lifetime.
    /// </summary>
    public class CheckBox : ocean.common.Disposable {

        private readonly SubComponent childOrNull;
        private readonly ocean.common.Disposable disposableOrNull;
        /*internal*/ public readonly elmevio.ui.compLib.@base.Action action;
        /*internal*/ public CheckBox(elmevio.ui.compLib.@base.Action action, SubComponent childOrNull) {
            this.action = action;
            this.childOrNull = childOrNull;
            if (childOrNull != null) {
                // Each entry with a child gets its own Monitor and queue, separate from the group
                // lock.
                ocean.common.Monitor lockAux = new ocean.common.Monitor();
                ocean.common.ProcQueue procQueueAux = new ocean.common.ProcQueue(lockAux);
                ocean.common.Proc chg = this.getEnabledChanged();
                // Runs once immediately so the child reflects the current enabled and selected
                // state before any change arrives.
                chg.run();
                // The registration is kept only so dispose can remove it. Entries without a child
                // hold null.
                this.disposableOrNull = action.enabled.addListener(procQueueAux, chg);
            } else {
                this.disposableOrNull = null;
            }
        }

        private ocean.common.Proc getEnabledChanged() {
            return new EnabledChangedProc(this);
        }

        /*internal*/ public virtual ocean.common.Proc getStateChanged() {
            return new StateChangedProc(this);
        }

        /*internal*/ public virtual SubComponent tryGetChild() {
            return this.childOrNull;
        }

        /*internal*/ public class EnabledChangedProc : ocean.common.Proc {
            private CheckBoxGroup.CheckBox owner;
            public virtual void run() {
                SubComponent child = owner.childOrNull;
                if (child != null) {
                    // The enabled model must hold a java.lang.Boolean, or the cast throws.
                    if (((java.lang.Boolean)owner.action.enabled.get()).booleanValue()) {
                        owner.getStateChanged().run();
                    } else {
                        child.runSetter(java.lang.Boolean.FALSE);
                    }
                }
            }
            public EnabledChangedProc(CheckBoxGroup.CheckBox a) {
                owner = a;
            }
        }

        /*internal*/ public class StateChangedProc : ocean.common.Proc {
            private CheckBoxGroup.CheckBox owner;
            public virtual void run() {
                SubComponent child = owner.childOrNull;
                if (child != null) {
                    ocean.models.Model selectedOrNullAux = owner.action.selectedOrNull;
                    ocean.common.Err.errN(selectedOrNullAux);
                    // The selected model must yield a BoolOption, such as the one
                    // CheckBoxHelper.SelectedFilter produces.
                    elmevio.ui.framework.types.BoolOption checkBoxState = (elmevio.ui.framework.types.BoolOption)selectedOrNullAux.get();
                    if (checkBoxState.isNone()) {
                        child.runSetter(java.lang.Boolean.TRUE);
                    } else if (checkBoxState.isTrue()) {
                        child.runSetter(java.lang.Boolean.TRUE);
                    } else if (checkBoxState.isFalse()) {
                        child.runSetter(java.lang.Boolean.FALSE);
                    } else {
                        throw ocean.common.Err.errM(checkBoxState);
                    }
                }
            }
            public StateChangedProc(CheckBoxGroup.CheckBox a) {
                owner = a;
            }
        }

        /// <summary>
        /// Removes only the enabled listener. The selected-state listener belongs to the group
        /// disposer.
        /// </summary>
        public virtual void dispose() {
            var disposableOrNull = this.disposableOrNull;
            if (disposableOrNull != null) {
                disposableOrNull.dispose();
            }
        }

    }

    /*internal*/ public class GroupHandle : elmevio.ui.framework.CompHandle {
        private CheckBoxGroup group;
        public virtual void dispose() {
            for (int idx = 0; idx < this.group.entries.Length; idx++) {
                CheckBoxGroup.CheckBox entry = this.group.entries[idx];
                ocean.common.Err.errN(entry);
                entry.dispose();
            }
            this.group.disposer.dispose();
            this.group.mainPanel.getHandle().dispose();
        }
        public virtual elmevio.ui.framework.Comp getComp() {
            return this.group.mainPanel.getHandle().getComp();
        }
        public GroupHandle(CheckBoxGroup a) {
            group = a;
        }
    }

}

}
