/*
 * Builds one dialog row from a single data model: an info toolbar button on the left and a
 * rich-text label in the center, inside a panel. The label's text, its color and the button's
 * enabled state are each derived from the data through its own filter: LabelTextFilter reads the
 * label, TextColorFilter picks the color from the error flag, and NonEmptyTextFilter checks for
 * non-blank text. Clicking the button runs ShowInfoProc, which opens a message box with an OK
 * button showing the label text. Callers only ever get the panel's handle, through create.
 */
using System;

using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.comps.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.comps {
    /// 
    /// * Komponenta, ktera slouzi k vypisu textoveho info pole a popisne ikony info v dialogu.
    ///
    public class InfoLabel {
        /// 
        /// * Model s textem popisku.
        /// 
        private readonly Model text;
        /// 
        /// * Panel, ktery obsahuje tuto komponentu.
        /// 
        private readonly Panel panel;

        /// <summary>
        /// Kept only so ShowInfoProc can give the message box its parent.
        /// </summary>
        private readonly ParentComp pc;

        /// <summary>
        /// Passed only to the popup's rich-text label; the inline label is given 1 in that position
        /// instead.
        /// </summary>
        private readonly int dialogWidth;

        private readonly Dictionary dictionary;

        private readonly CompsFactory cFactory;

        /// <summary>
        /// Field assignments must come before the button is built, because getButtonAction reads
        /// both text and dictionary.
        /// </summary>
        private InfoLabel(ParentComp pc, Model data, int dialogWidth, Proc focusTransfer, CompsFactory cFactory, Dictionary dictionary) {
            panel = FrameworkCreator.createPanel(new GridLayout(3, 0));

            // Stored as a field because the inline label, the enable filter and ShowInfoProc all
            // read this same derived model.
            text = getTextModel(data);

            this.pc = pc;
            this.cFactory = cFactory;
            this.dialogWidth = dialogWidth;
            this.dictionary = dictionary;

            // The enable model wraps text, so the button turns on and off with the label text.
            CompHandle button = cFactory.createToolbarButton(this.getButtonAction(), focusTransfer);
            panel.add(button, this.getLoc(GridLocation.createLeft()));

            Model textColor = getTextColor(data);
            // The label's background is always transparent, whatever the data says.
            Model bgColor = new ConstModel(Color.createTransparent());

            CompHandle label = cFactory.createRichTextLabel(-1, textColor, bgColor, false, text, 1, false);
            panel.add(label, this.getLoc(GridLocation.createCenter()));
        }

        private ImmOption getLoc(GridLocation location) {
            ImmOption res = GridLayout.createLocation(location);
            return res;
        }

        /// <summary>
        /// The InfoLabel object itself is not returned; the button action and filters keep their
        /// own references to it.
        /// </summary>
        public static CompHandle create(ParentComp pc, Model data, int dialogWidth, Proc focusTransfer, CompsFactory cFactory, Dictionary dictionary) {
            CompHandle handle = new InfoLabel(pc, data, dialogWidth, focusTransfer, cFactory, dictionary).panel.getHandle();

            return handle;
        }

        private Action getButtonAction() {
            Image icon = FrameworkCreator.createImage(elmevio.ui.appLogic.resources.Icons.DETAILS_INFO);

            Model enableModel = this.getTextEnabledModel();
            // The dictionary's information string is passed here and is also used as the message
            // box title.
            Action buttonAction = new Action(this.getTextInfoProc(), ImageOption.createImage(icon), Shortcut.createNone(), dictionary.getInformation(), enableModel, null);

            return buttonAction;
        }

        private Model getTextEnabledModel() {
            Filter filter = new NonEmptyTextFilter(this);
            Model enableModel = new FilterModel(text, filter);
            return enableModel;
        }

        /// <summary>
        /// Maps an InfoLabelData value to its label via getLabel; TextColorFilter reads the same
        /// data for getError.
        /// </summary>
        private static Model getTextModel(Model data) {
            Filter filter = new LabelTextFilter();
            Model enableModel = new FilterModel(data, filter);
            return enableModel;
        }

        private static Model getTextColor(Model data) {
            Filter filter = new TextColorFilter();
            Model enableModel = new FilterModel(data, filter);
            return enableModel;
        }

        private Proc getTextInfoProc() {
            Proc proc = new ShowInfoProc(this);
            return proc;
        }

        /// <summary>
        /// For example, an error flag of true yields RGB(166, 0, 0), a dark red, and false yields
        /// black RGB(0, 0, 0).
        /// </summary>
        private static Color mkColor(bool error) {
            Color color;

            if (error) {
                color = Color.createColor(RGB.create(166, 0, 0));
            }
            else {
                color = Color.createColor(RGB.create(0, 0, 0));
            }
            return color;
        }

        public class NonEmptyTextFilter : Filter {
          private InfoLabel infoLabel;
          public Object filter(Object o) {
            String s = (String)(o);
            // Whitespace-only text counts as empty: "  " trims to length 0 and gives FALSE, while
            // " a " gives TRUE.
            Object o1 = s.Trim().Length != 0 ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
            return o1;
          }
          public NonEmptyTextFilter(InfoLabel infoLabel) {
            this.infoLabel = infoLabel;
          }
        }

        public class LabelTextFilter : Filter {
          public Object filter(Object o) {
            InfoLabelData id = (InfoLabelData)(o);
            Object o1 = id.getLabel();
            return o1;
          }
        }

        public class TextColorFilter : Filter {
          public Object filter(Object o) {
            InfoLabelData id = (InfoLabelData)(o);
            Object o1 = InfoLabel.mkColor(id.getError());
            return o1;
          }
        }

        public class ShowInfoProc : Proc {
          private InfoLabel infoLabel;
          public void run() {
            // The text is read when the button is clicked and wrapped in a ConstModel for the
            // popup.
            Model modelText = new ConstModel(this.infoLabel.text.get());
            Model transparent = new ConstModel(Color.createTransparent());
            Model black = new ConstModel(Color.createColor(RGB.create(0, 0, 0)));
            // Unlike the inline label, this one gets dialogWidth and true as the width and final
            // flag, and always uses black text.
            CompHandle displayText = this.infoLabel.cFactory.createRichTextLabel(-1, black, transparent, false, modelText, this.infoLabel.dialogWidth, true);

            // The message box offers exactly one button, OK, added to the empty button set.
            CustomMsgBox.show(this.infoLabel.pc, this.infoLabel.cFactory, this.infoLabel.dictionary.getInformation(), displayText, MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK()), this.infoLabel.dictionary);
          }
          public ShowInfoProc(InfoLabel infoLabel) {
            this.infoLabel = infoLabel;
          }
        }
    }
}
