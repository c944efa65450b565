/*
 * Shows a modal OK/Cancel dialog where the user types a registration key and returns that key, or
 * null on Cancel. The static tryShow builds a new instance; the constructor creates the input
 * model, then the panel, then the DialogContent wrapping that panel, and only then fills the panel
 * with the licence section and the key edit box. The edit box and the dialog share that content
 * object. After the dialog closes, tryDoShow reads whatever the edit box last wrote into the input
 * model.
 */
namespace elmevio.ui.appLogic.mgrs {
    using ocean.models;
    using elmevio.ui.framework;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.appLogic.dialog.types;
    using ocean.common;
    using elmevio.ui.appLogic.dialog;
    using elmevio.ui.appLogic.layouts;
    using elmevio.registration.types;
    using elmevio.ui.appLogic.helpers;
    using elmevio.ui.appLogic.comps;
    using elmevio.ui.appLogic.comps.types;
    
    
    public class RegistrationDialog {
        /// <summary>
        /// Wraps the main panel and the dialog's input prompt text. It is handed both to the edit
        /// box and to OkCancelDialog.show, so the dialog displays the panel that the constructor
        /// filled.
        /// </summary>
        private DialogContent content;
        
        /**
        * Parent comp. 
        */
        private readonly ParentComp pc;
        
        private readonly CompsFactory cf;
        
        private readonly elmevio.ui.lang.Dictionary dictionary;
        
        /// <summary>
        /// The only place the typed key is kept. createResult reads it once OK is pressed, so
        /// whatever value the edit box wrote last is the one returned.
        /// </summary>
        private readonly SimpleModel inputs;
        
        private readonly Model getter;
        
        private readonly ArgProc setter;
        
        /// <summary>
        /// Must hold a RegistrationDataOrError; createLicenceList casts its value to that type and
        /// throws on anything else.
        /// </summary>
        private readonly Model regM;
        
        /**
        * Dialog with Registration Key input. 
        */
        private RegistrationDialog(ParentComp pc, CompsFactory cf, elmevio.ui.lang.Dictionary dictionary, Model regM) {
            RegistrationDialog that = this;
            this.pc = pc;
            this.cf = cf;
            this.regM = regM;
            this.dictionary = dictionary;
            // Input starts as a valid empty string, so pressing OK without typing gives back that
            // initial value instead of failing. The edit box reads and writes this model through
            // the getter and setter.
            this.inputs = new SimpleModel(StringInput.createValid(""));
            this.getter = this.inputs.getModel();
            this.setter = this.inputs.getSetter();
            Panel main = FrameworkCreator.createPanel(new UniLayout(0, 0));
            // content must exist before fillMainPanel runs, because the edit box is given
            // that.content when it is created.
            this.content = new DialogContent(dictionary.getRegisterDialogInput(), main.getHandle());
            that.fillMainPanel(main);
        }
        
        private void fillMainPanel(Panel panel) {
            RegistrationDialog that = this;
            that.createLicenceList(panel);
            that.createCodeEditBox(panel);
        }
        
        /// <summary>
        /// Only a registered state lists licence keys. Unregistered, no need to register, and an
        /// error all show the same "no licences" label. Any other state throws.
        /// </summary>
        private void createLicenceList(Panel panel) {
            RegistrationDataOrError modelOrError = ((RegistrationDataOrError)(this.regM.get()));
            if (modelOrError.isData()) {
                RegistrationData models = modelOrError.asData();
                if (models.isUnregistered()) {
                    CompHandle comp = this.cf.createTextLabel(this.dictionary.getNoLicences());
                    CompsHelper.addToPanel(panel, comp);
                }
                else if (models.isRegistered()) {
                    RegisteredData regData = models.asRegistered();
                    RegistrationUIHelper.getRegistrationKeysInfo(panel, this.cf, regData, this.dictionary);
                }
                else if (models.isNoNeedToRegister()) {
                    CompHandle comp = this.cf.createTextLabel(this.dictionary.getNoLicences());
                    CompsHelper.addToPanel(panel, comp);
                }
                else {
                    throw Err.errM(models);
                }
            }
            else if (modelOrError.isError()) {
                CompHandle comp = this.cf.createTextLabel(this.dictionary.getNoLicences());
                CompsHelper.addToPanel(panel, comp);
            }
            else {
                throw Err.errM(modelOrError);
            }
        }
        
        /// <summary>
        /// Builds a constant label from the key type and a number. For example, SDK with 3 gives
        /// "SDK: 3", and Elmevio with 12 gives "Elmevio: 12". Any other key type throws.
        /// </summary>
        private Model getLicenceString(RegistrationKeyType keyType, int licenceNumber) {
            string keyTypeStr;
            if (keyType.isSdk()) {
                keyTypeStr = "SDK: ";
            }
            else if (keyType.isElmevio()) {
                keyTypeStr = "Elmevio: ";
            }
            else {
                throw Err.errM(keyType);
            }
            Model num = new ConstModel((keyTypeStr + licenceNumber));
            return num;
        }
        
        private SimpleModel createCodeEditBox(Panel panel) {
            RegistrationDialog that = this;
            // Label with empty text, used as a blank row between the licence list and the key
            // input.
            CompHandle emptyRow = that.cf.createTextLabel(new ConstModel(""));
            CompsHelper.addToPanel(panel, emptyRow);
            CompHandle titleBoxTxt = that.cf.createTextLabel(that.dictionary.getAddRegistrationKey());
            CompsHelper.addToPanel(panel, titleBoxTxt);
            // The prompt flag starts as TRUE. The input field is given this model to read, and the
            // SubComponent wrapping the edit box is given its setter, so both work on the same
            // flag.
            SimpleModel prompt = new SimpleModel(java.lang.Boolean.TRUE);
            StringValidator validateFunction = that.getInputValidator();
            // The field checks each entry with the validator from getInputValidator, which is
            // built from the dictionary's registration code object. The display filter accepts any
            // value.
            InputField editBoxInput = InputField.createArea(that.getter, that.setter, that.dictionary.getRegistrationCode(), validateFunction, 5, 50, prompt.getModel(), ToStringFilterHelper.getFromAny(), that.content);
            CompHandle editBox = EditBox.create(that.cf, editBoxInput);
            SubComponent component = new SubComponent(editBox, prompt.getSetter(), Align.createLEFT());
            CompsHelper.addToPanel(panel, component.getHandle());
            SimpleModel result = prompt;
            return result;
        }
        
        private StringValidator getInputValidator() {
            StringValidator validator = ValidatorHelper.getStringValidator(this.dictionary.getRegistrationCodeObject(), this.dictionary);
            return validator;
        }
        
        /// <summary>
        /// Returns the entered key after OK and null after Cancel. Any other dialog result throws.
        /// </summary>
        private string tryDoShow() {
            RegistrationDialog that = this;
            DialogResult result = OkCancelDialog.show(that.pc, that.cf, that.dictionary.getRegisterDialogTitle(), that.content, that.dictionary);
            string dialogResult;
            if (result.isOK()) {
                dialogResult = that.createResult();
            }
            else if (result.isCANCEL()) {
                dialogResult = null;
            }
            else {
                throw Err.errM(result);
            }
            return dialogResult;
        }
        
        /// <summary>
        /// An invalid entry throws instead of producing null. A null result from tryShow therefore
        /// comes only from Cancel.
        /// </summary>
        private string createResult() {
            StringInput input = ((StringInput)(this.inputs.getModel().get()));
            string result;
            if (input.isValid()) {
                result = input.asValid();
            }
            else if ((input.isSemInvalid() || input.isSynInvalid())) {
                throw Err.err("invalid result");
            }
            else {
                throw Err.errM(input);
            }
            return result;
        }
        
        /**
        * Shows Licence entry dialog. 
        */
        public static string tryShow(ParentComp pc, CompsFactory cf, elmevio.ui.lang.Dictionary dictionary, Model regM) {
            // Each call builds a new dialog with a fresh empty input, so text typed in an earlier
            // call is never carried over.
            RegistrationDialog dialog = new RegistrationDialog(pc, cf, dictionary, regM);
            string result = dialog.tryDoShow();
            return result;
        }
    }
}
