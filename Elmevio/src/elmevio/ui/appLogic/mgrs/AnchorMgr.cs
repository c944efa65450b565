/*
 * Builds the create-anchor and edit-anchor actions. Each one opens a modal OK/Cancel dialog with a
 * single name field and, when the dialog returns a valid name, passes an anchor record with that
 * name to the logic layer. Both actions go through tryGetLabelFromDialog. That method keeps the
 * dialog's inputs in a SimpleModel: NameSetter writes each edit into it, and NameFilter reads the
 * name back out. Editing first asks the selection function for the current anchor, does nothing
 * when there is none, and otherwise starts the dialog from that anchor's label.
 */
namespace elmevio.ui.appLogic.mgrs {
    using MMIntf = elmevio.logic.intf.appliers.LogicCmd.MMIntf;
    using elmevio.ui.appLogic.comps;
    using elmevio.ui.appLogic.dialog;
    using elmevio.ui.appLogic.dialog.types;
    using elmevio.ui.appLogic.helpers;
    using elmevio.ui.appLogic.intf;
    using elmevio.ui.appLogic.layouts;
    using elmevio.ui.appLogic.mgrs.types;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.compLib.types;
    using elmevio.ui.framework;
    using elmevio.ui.framework.types;
    using elmevio.ui.lang;
    using elmevio.reportschema.document;
    using ocean.common;
    using ocean.models;

    public class AnchorMgr {
        private readonly MMIntf logicMM;
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly SelFunc func;

        /// <summary>
        /// Both actions are built once in the constructor and share the same enabled model, so they
        /// are enabled and disabled together.
        /// </summary>
        public readonly elmevio.ui.compLib.@base.Action createAnchorAction;
        public readonly elmevio.ui.compLib.@base.Action editAnchorAction;

        public AnchorMgr(
                ParentComp pc,
                CompsFactory cFactory,
                Model logicModel,
                MMIntf logicMM,
                SelFunc func,
                Model enabled,
                Dictionary dictionary
        ) {
            this.logicMM = logicMM;
            this.cFactory = cFactory;
            this.parentComp = pc;
            this.dictionary = dictionary;
            this.func = func;

            // Both actions use image index 100 and get no keyboard shortcut from createAction.
            createAnchorAction = createAction(
                    doCreateAnchorProc(),
                    dictionary.getCreateAnchor(),
                    100,
                    enabled
            );

            editAnchorAction = createAction(
                    doEditAnchorProc(),
                    dictionary.getEditAnchor(),
                    100,
                    enabled
            );
        }

        private static elmevio.ui.compLib.@base.Action createAction(
                Proc handle,
                Model labelM,
                int image,
                Model enabled
        ) {
            ImageOption io = ImageHelper.getImage(image);
            Shortcut shortcut = Shortcut.createNone();

            elmevio.ui.compLib.@base.Action action = new elmevio.ui.compLib.@base.Action(
                    handle, io, shortcut, labelM, enabled, null
            );
            return action;
        }

        private Proc doCreateAnchorProc() {
            Proc result = new CreateAnchorProc(this);
            return result;
        }

        private Proc doEditAnchorProc() {
            Proc result = new EditAnchorProc(this);
            return result;
        }

        /// <summary>
        /// Returns the entered name only when the user presses OK and the name is valid. OK with a
        /// semantically or syntactically invalid name returns null, and so does Cancel.
        /// </summary>
        private string tryGetLabelFromDialog(Model title, string defaultName) {
            // The dialog opens with defaultName already marked valid, so pressing OK at once
            // returns that default.
            AnchorInputs a = AnchorInputs.create(StringInput.createValid(defaultName));
            SimpleModel bufM = new SimpleModel(a);
            // Wraps the buffer model together with AnchorInputsComparator, which compares inputs
            // with AnchorInputs.eq.
            Model resultModel = new CachedModelBeta(bufM.getModel(), new AnchorInputsComparator(this));

            // The field writes through resultSetter into bufM and reads its value through valid,
            // which pulls the name out of the wrapped inputs. Both directions therefore go through
            // the same buffer.
            ArgProc resultSetter = new NameSetter(this, bufM);
            Model valid = new FilterModel(resultModel, new NameFilter(this));
            Model editable = new ConstModel(java.lang.Boolean.TRUE);

            Panel editPanel = FrameworkCreator.createPanel(new UniLayout(0, 0));
            DialogContent dialogContent = new DialogContent(
                    dictionary.getInsertAnchorHeader(), editPanel.getHandle()
            );

            InputField.Array fields = InputField.Array.EMPTY;
            StringValidator strValidator = ValidatorHelper.getStringAnchorValidator(
                    dictionary.getAnchorNameObject(), dictionary
            );

            InputField nameField = InputField.createStr(valid, resultSetter,
                                                        dictionary.getAnchorNameField(), strValidator,
                                                        30, editable,
                                                        ToStringFilterHelper.getFromAny(),
                                                        dialogContent
            );
            fields = fields.add(nameField);

            // The group helper returns two handles: comps[0] is the input box and comps[1] is the
            // labels group. Only the labels group is added to the panel and used as the initial
            // focus.
            CompHandle[] comps = EditBox.createGroupWithCompHandlesArray(
                    cFactory, fields, Insets.create(0, 0, 0, 110)
            );
            CompHandle inputBox = comps[0];
            Err.errN(inputBox);

            CompHandle inputLabels = comps[1];
            Err.errN(inputLabels);

            CompsHelper.addToPanel(editPanel, inputLabels);
            Comp focus = inputLabels.getComp();

            DialogResult dr = OkCancelDialog.show(
                    parentComp, cFactory, title, dialogContent, dictionary, focus
            );

            string result;
            if (dr.isOK()) {
                StringInput inputs = (StringInput) valid.get();
                if (inputs.isValid()) {
                    inputBox.dispose();
                    inputLabels.dispose();
                    result = inputs.asValid();
                } else if (inputs.isSemInvalid()) {
                    result = null;
                } else if (inputs.isSynInvalid()) {
                    result = null;
                } else {
                    // A StringInput that is neither valid, semantically invalid nor syntactically
                    // invalid is not expected and raises an error.
                    throw Err.errM(inputs);
                }
            } else if (dr.isCANCEL()) {
                inputBox.dispose();
                inputLabels.dispose();
                result = null;
            } else {
                // Any dialog result other than OK or CANCEL raises an error instead of returning
                // null.
                throw Err.errM(dr);
            }
            return result;
        }

        public class CreateAnchorProc : Proc {
            private AnchorMgr owner;

            public CreateAnchorProc(AnchorMgr owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Offers the dictionary's default anchor name and inserts an anchor only when the
            /// dialog returned a name. A null result means the user cancelled or the name was
            /// invalid, and nothing is inserted.
            /// </summary>
            public virtual void run() {
                string name = owner.tryGetLabelFromDialog(
                        owner.dictionary.getInsertAnchorTitle(), (string) owner.dictionary.getAnchorDefaultName().get()
                );
                if (name != null) {
                    owner.logicMM.insertAnchor(RSAnchorData.create(name));
                }
            }
        }

        public class EditAnchorProc : Proc {
            private AnchorMgr owner;

            public EditAnchorProc(AnchorMgr owner) {
                this.owner = owner;
            }

            public virtual void run() {
                // Without a current anchor no dialog opens at all.
                RSAnchorData anchOpt = owner.func.tryGetAnchor();
                if (anchOpt == null) {
                    return;
                }
                string name = owner.tryGetLabelFromDialog(
                        owner.dictionary.getEditAnchorTitle(), anchOpt.getLabel()
                );
                if (name != null) {
                    // The edited anchor is sent as a new record built from the new name alone.
                    owner.logicMM.editAnchor(RSAnchorData.create(name));
                }
            }
        }

        public class AnchorInputsComparator : EqualsComparator {
            private AnchorMgr owner;

            public AnchorInputsComparator(AnchorMgr owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Both arguments are cast to AnchorInputs, so comparing any other type throws an
            /// InvalidCastException.
            /// </summary>
            public virtual bool compare(object o1, object o2) {
                return ((AnchorInputs) o1).eq((AnchorInputs) o2);
            }
        }

        public class NameSetter : ArgProc {
            private AnchorMgr owner;
            public readonly SimpleModel inputsModel;

            public NameSetter(AnchorMgr owner, SimpleModel inputsModel) {
                this.owner = owner;
                this.inputsModel = inputsModel;
            }

            /// <summary>
            /// Takes the current inputs, replaces only their name with setName, and stores the
            /// returned value back into the shared model.
            /// </summary>
            public virtual void run(object o) {
                AnchorInputs inputs = (AnchorInputs) inputsModel.get();
                inputs = inputs.setName((StringInput) o);
                inputsModel.set(inputs);
            }
        }

        public class NameFilter : Filter {
            private AnchorMgr owner;

            public NameFilter(AnchorMgr owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Exposes just the name part of the inputs to the input field.
            /// </summary>
            public virtual object filter(object o) {
                return ((AnchorInputs) o).getName();
            }
        }
    }
}
