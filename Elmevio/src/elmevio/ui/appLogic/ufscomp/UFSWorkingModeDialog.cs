/*
 * Lets the user pick a working mode for the UFS component in an OK/Cancel dialog and turns that
 * choice into a new UFSCompOptions. The static tryShow builds the dialog. The dialog seeds a
 * SimpleModel with the radio value matching the caller's current mode, then builds five radio
 * buttons bound to that model. The Custom radio carries a button that opens a separate custom
 * options dialog. That button is enabled only while Custom is selected, and a confirmed edit is
 * kept in a mutable field until OK. On OK, createResult maps the selected radio value back to a
 * working mode, while Cancel yields null. UFSOptionsHelper supplies the default option sets.
 */
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ui.lang;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.appLogic.layouts;
using ocean.models;
using elmevio.ui.appLogic.helpers;
using ocean.common;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.comps.types;

namespace elmevio.ui.appLogic.ufscomp {

#region UFSOptionsHelper

/// <summary>
/// Static source of default option sets; it holds no per-dialog state.
/// </summary>
public class UFSOptionsHelper {
    /// <summary>
    /// Arguments to CustomOptions.create are positional, so the order must match that method. This
    /// instance is created once when the class loads and is shared by every result of
    /// getDefaultUFNUserOptions.
    /// </summary>
    static readonly CustomOptions userModeOptions =
        CustomOptions.create(
            true,                           // Replies: show repls in TV title
            AddUFNames.createAuto(),        // addUFNames
            true,                           // TreeView: Ready for finished models
            true,                           // Scrolls: Autoscroll to selected node
            true,                           // Scrolls: Scroll to expanded element's bottom
            ShowUFNames.create(
                true,                       // FODUFNames
                SeparateUFN.createBoth(),   // separatedUFN
                true,                       // UFNamesPossiblyMissing
                true,                       // RelatedUFNames
                true,                       // DefinedWithUFNames
                true                        // FinishedUFNames
            ),                              // TreeView: ShowUFNames: As a whole <separator> Separately
            true,                           // TreeView: ShowParams: ParSemiOrEnd
            true,
            // TreeView: ShowParams: Just parameters, ALL, FOLDER only
            ShowParams.createFolder(),
            ShowUserDefRel.create(
                false,                      // show rel
                true                        // show defuf
            ),                              // ShowUserDefRel: On/Off + rel/defuf
            true,                           // ShowReplies: Use embedded repls
            true,                           // ShowReplies: Show repls (include in tree structure)
            true                            // Drag & Drop
        );

    public static UFSCompOptions getDefaultUFNOptions() {
        UFSCompOptions options = UFSCompOptions.create(UFSWorkingMode.createFullEdit());
        return options;
    }

    /// <summary>
    /// Custom mode wrapping the shared userModeOptions instance, not a fresh copy.
    /// </summary>
    public static UFSCompOptions getDefaultUFNUserOptions() {
        UFSCompOptions options = UFSCompOptions.create(UFSWorkingMode.createCustom(userModeOptions));
        return options;
    }


    /// <summary>
    /// Uses the same arguments as userModeOptions but calls CustomOptions.create on every call.
    /// getOldTVOptions uses it as the starting point for Custom when neither the caller nor the
    /// user has supplied custom options.
    /// </summary>
    public static CustomOptions getDefaultTreeViewOptions() {
        CustomOptions options = CustomOptions.create(
            true,                           // Replies: show repls in TV title
            AddUFNames.createAuto(),        // addUFNames
            true,                           // TreeView: Ready for finished models
            true,                           // Scrolls: Autoscroll to selected node
            true,                           // Scrolls: Scroll to expanded element's bottom
            ShowUFNames.create(
                true,                       // FODUFNames
                SeparateUFN.createBoth(),   // separatedUFN
                true,                       // UFNamesPossiblyMissing
                true,                       // RelatedUFNames
                true,                       // DefinedWithUFNames
                true                        // FinishedUFNames
            ),                              // TreeView: ShowUFNames: As a whole <separator> Separately
            true,                           // TreeView: ShowParams: ParSemiOrEnd
            true,
            // TreeView: ShowParams: Just parameters, ALL, FOLDER only
            ShowParams.createFolder(),
            ShowUserDefRel.create(
                false,                      // show rel
                true                        // show defuf
            ),                              // ShowUserDefRel: On/Off + rel/defuf
            true,                           // ShowReplies: Use embedded repls
            true,                           // ShowReplies: Show repls (include in tree structure)
            true                            // Drag & Drop
        );
        return options;
    }
}
#endregion
#region UFSWorkingModeDialog

public class UFSWorkingModeDialog {
    readonly Dictionary dictionary;
    readonly CompsFactory cf;
    readonly CompHandle contentHandle;
    /// <summary>
    /// Constant TRUE, so all five radio buttons are always enabled.
    /// </summary>
    readonly Model enabled = new ConstModel(java.lang.Boolean.TRUE);
    /// <summary>
    /// Holds the selected UFSModeInput. The radio group writes it through getSetter, while
    /// createResult and the Custom button's enabled state read it through getModel.
    /// </summary>
    readonly SimpleModel modeSM;
    readonly UFSCompOptions inputOptions;
    readonly ParentComp pc;
    /// <summary>
    /// Stays null until the user confirms the custom options dialog, which ShowTreeOptionsProc
    /// handles; Cancel there leaves it unchanged.
    /// </summary>
    CustomOptions newCustomOptionsOrNull = null;
    /// <summary>
    /// No-op argument handler given to the Custom radio's sub-component.
    /// </summary>
    readonly ArgProc EMPTY_ARG_PROC = new EmptyArgProc();

    /// <summary>
    /// modeSM must be assigned before createContent runs, because building the Custom button calls
    /// getCustomEnabledModel, which reads modeSM.
    /// </summary>
    private UFSWorkingModeDialog(ParentComp pc, CompsFactory cf, UFSCompOptions inputOptions, Dictionary dictionary) {
        this.pc = pc;
        this.cf = cf;
        this.dictionary = dictionary;
        this.inputOptions = inputOptions;
        this.modeSM = new SimpleModel(this.getModeFromOptions(this.inputOptions));
        this.contentHandle = this.createContent();
    }

    private CompHandle createContent() {
        Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 2, 5, 5));
        
        // Each radio's value is a UFSModeInput and its label comes from the dictionary. Only the
        // Custom entry has a sub-component: a left-aligned button that opens the custom options
        // dialog.
        NewRadioButtonGroup.RadioButton[] radioButtons = new NewRadioButtonGroup.RadioButton[]{
            new NewRadioButtonGroup.RadioButton(UFSModeInput.createFullEdit(), this.dictionary.getUfscompFullEditMode(), this.enabled, null),
            new NewRadioButtonGroup.RadioButton(UFSModeInput.createWorkWithReady(), this.dictionary.getUfscompWorkWithReadyMode(), this.enabled, null),
            new NewRadioButtonGroup.RadioButton(UFSModeInput.createReadOnly(), this.dictionary.getUfscompReadOnlyMode(), this.enabled, null),
            new NewRadioButtonGroup.RadioButton(UFSModeInput.createOnlyUFN(), this.dictionary.getUfscompOnlyUfnMode(), this.enabled, null),
            new NewRadioButtonGroup.RadioButton(UFSModeInput.createCustom(), this.dictionary.getUfscompCustomMode(), this.enabled, new SubComponent(createButton(this.createShowTreeOptionsAction()), this.EMPTY_ARG_PROC, Align.createLEFT()))
        };
        
        // Binding the group to modeSM's model and setter makes the initial selection match the
        // caller's mode and records each click.
        CompsHelper.addToPanel(panel, NewRadioButtonGroup.create(this.cf, this.dictionary.getUfscompWorkingMode(), modeSM.getModel(), modeSM.getSetter(), radioButtons));

        return panel.getHandle();
    }

    /// <summary>
    /// Returns the new options on OK, or null when the user cancels or closes the dialog.
    /// </summary>
    public static UFSCompOptions tryShow(ParentComp pc, CompsFactory cf, UFSCompOptions inputOptions, Dictionary dictionary) {
        UFSWorkingModeDialog dialog = new UFSWorkingModeDialog(pc, cf, inputOptions, dictionary);
        return dialog.tryShow();
    }

    UFSCompOptions tryShow() {
        // Only OK and Cancel buttons are offered, so the branches below are evaluated once the box
        // returns a result.
        MsgBoxResult result = CustomMsgBox.showAlignedButtons(this.pc, this.cf, this.dictionary.getUfscompWorkingModeDialogTitle(), this.contentHandle, MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK()).add(MsgBoxButton.createCANCEL()), this.dictionary);

        // OK builds the result, while Cancel or closing the dialog returns null. YES, NO and APPLY
        // belong to buttons not offered here and throw Err.err(); any other result throws with the
        // result attached.
        if( result.isOK() ) {
            return createResult();
        } else if ( result.isCANCEL() || result.isDialogCancel()) {
            return null;
        } else if ( result.isYES() || result.isNO() || result.isAPPLY()) {
            throw Err.err();
        } else {
            throw Err.errM(result);
        }
    }
        
    /// <summary>
    /// Builds options from the selected radio alone. For the four fixed modes, custom options
    /// edited in this dialog are dropped. For example, a user who edits custom options and then
    /// picks Read only gets a plain ReadOnly mode.
    /// </summary>
    UFSCompOptions createResult() {
        UFSModeInput newMode = (UFSModeInput)this.modeSM.getModel().get();
        UFSWorkingMode newWM;
        if(newMode.isFullEdit()) {
            newWM = UFSWorkingMode.createFullEdit();
        } else if (newMode.isWorkWithReady()) {
            newWM = UFSWorkingMode.createWithReady();
        } else if (newMode.isReadOnly()) {
            newWM = UFSWorkingMode.createReadOnly();
        } else if (newMode.isOnlyUFN()) {
            newWM = UFSWorkingMode.createOnlyUFN();
        } else if (newMode.isCustom()) {
            // Custom with no options edited in this dialog keeps the options the caller came in
            // with, or the default tree view options when the caller was not in Custom.
            CustomOptions custOptions = this.getNewCustomOptions();
            newWM = UFSWorkingMode.createCustom(custOptions);
        } else {
            throw Err.errM(newMode);
        }
        UFSCompOptions newOptions = UFSCompOptions.create(newWM);
        return newOptions;
    }

    /// <summary>
    /// Prefers the options confirmed in this dialog and otherwise falls back to getOldTVOptions.
    /// </summary>
    CustomOptions getNewCustomOptions() {
        CustomOptions newO = this.newCustomOptionsOrNull;
        CustomOptions newOrDefault = (null != newO) ? newO : this.getOldTVOptions();
        return newOrDefault;
    }

    /// <summary>
    /// Inverse of the mapping in createResult: WithReady on the working-mode side pairs with
    /// WorkWithReady on the radio side. An unrecognised mode throws rather than picking a default
    /// radio.
    /// </summary>
    UFSModeInput getModeFromOptions(UFSCompOptions inputOptions) {
        UFSWorkingMode uwm = inputOptions.getUfsWorkingMode();

        UFSModeInput umi;
        if (uwm.isFullEdit()) {
            umi = UFSModeInput.createFullEdit();
        } else if (uwm.isWithReady()) {
            umi = UFSModeInput.createWorkWithReady();
        } else if (uwm.isReadOnly()) {
            umi = UFSModeInput.createReadOnly();
        } else if (uwm.isOnlyUFN()) {
            umi = UFSModeInput.createOnlyUFN();
        } else if (uwm.isCustom()) {
            umi = UFSModeInput.createCustom();
        } else {
            throw Err.errM(uwm);
        }
        return umi;
    }

    /// <summary>
    /// The action has no image or shortcut and runs ShowTreeOptionsProc. Its enabled model tracks
    /// the selected radio, so the button is active only while Custom is chosen.
    /// </summary>
    Action createShowTreeOptionsAction() {
        Proc exec = new ShowTreeOptionsProc(this);
        Action res = new Action(exec, ImageOption.createNone(), Shortcut.createNone(), this.dictionary.getUfstCustomOptions(), this.getCustomEnabledModel(), null);

        return res;
    }

    Model getCustomEnabledModel() {
        // CustomModeFilter turns each UFSModeInput held by modeSM into a Boolean enabled state.
        Model modeUFS = new FilterModel(this.modeSM.getModel(), new CustomModeFilter());
        return modeUFS;
    }

    /// <summary>
    /// Chooses the options the custom dialog opens with. When the caller was in a fixed mode, this
    /// is the latest confirmed edit or else the defaults. When the caller was in Custom, it is
    /// always the caller's own options. So with caller options A and a confirmed edit B, reopening
    /// shows A, yet createResult still returns B.
    /// </summary>
    CustomOptions getOldTVOptions() {
        UFSWorkingMode uwm = this.inputOptions.getUfsWorkingMode();
        
        CustomOptions res;
        if (uwm.isFullEdit() || uwm.isWithReady() || uwm.isReadOnly() || uwm.isOnlyUFN()) {
            CustomOptions o = this.newCustomOptionsOrNull;
            res = null == o ? UFSOptionsHelper.getDefaultTreeViewOptions() : o;
        } else if (uwm.isCustom()) {
            res = uwm.asCustom();
        } else {
            throw Err.errM(uwm);
        }
        return res;
    }

    /// <summary>
    /// Wraps the button in its own panel so it can be placed as the radio's sub-component.
    /// </summary>
    CompHandle createButton(Action action) {
        Panel pnl = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 0));

        CompsHelper.addToPanel(pnl, CompsHelper.createButton(cf, action));

        return pnl.getHandle();
    }

    /// <summary>
    /// Accepts any argument and does nothing.
    /// </summary>
    public class EmptyArgProc : ArgProc {
        public virtual void run(object o) {
        }
    }

    /// <summary>
    /// Holds a back-reference to the dialog and reads and writes the dialog's private fields, which
    /// is allowed because it is a nested class.
    /// </summary>
    public class ShowTreeOptionsProc : Proc {
        private readonly UFSWorkingModeDialog dialog;

        public ShowTreeOptionsProc(UFSWorkingModeDialog dialog) {
            this.dialog = dialog;
        }

        public virtual void run() {
            CustomOptions oldCustomOptions = dialog.getOldTVOptions();
            // Opens the custom options dialog, seeded by getOldTVOptions, and returns null when
            // that dialog is cancelled.
            CustomOptions custOptionsOrNull = UFCustomOptionsDialog.show(dialog.cf, oldCustomOptions, dialog.pc, dialog.dictionary, false);
            // Cancelling the options dialog returns null, which leaves an earlier edit in place.
            if (null != custOptionsOrNull) {
                dialog.newCustomOptionsOrNull = custOptionsOrNull;
            }
        }
    }

    /// <summary>
    /// Maps a UFSModeInput to a Boolean object, TRUE only for Custom. The cast fails if the model
    /// holds anything else, and an unrecognised mode throws.
    /// </summary>
    public class CustomModeFilter : Filter {
        public virtual object filter(object o) {
            UFSModeInput modeInp = (UFSModeInput)o;
            object b;
            if (modeInp.isFullEdit() || modeInp.isWorkWithReady() || modeInp.isReadOnly() || modeInp.isOnlyUFN()) {
                b = java.lang.Boolean.FALSE;
            } else if (modeInp.isCustom()) {
                b = java.lang.Boolean.TRUE;
            } else {
                throw Err.errM(modeInp);
            }
            return b;
        }
    }
}
#endregion

}
