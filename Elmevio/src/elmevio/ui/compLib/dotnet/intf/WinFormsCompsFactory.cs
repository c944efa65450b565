/*
 * Builds the Windows Forms form of each component and dialog in the CompsFactory contract, mostly
 * by forwarding to a component class's static create method. An instance, made only through
 * createCompsFactory, holds an image set, the index of the main application icon and a font
 * measure. Images named by callers, as indexes or as Image values, are resolved against that set.
 * The icon index goes to frames and dialogs. Several paired methods differ only in one flag they
 * pass on, such as resizable, show-text or the color combo's last argument.
 */
using elmevio.logic.intf;

using elmevio.ui.compLib.@base;

using elmevio.ui.compLib.dotnet.comps;

using elmevio.ui.compLib.types;

using elmevio.ui.framework;

using elmevio.ui.framework.types;

using elmevio.ui.lang;

using ocean.common;

using ocean.models;
using Ruler = elmevio.ui.compLib.dotnet.comps.Ruler;

namespace elmevio.ui.compLib.dotnet.intf
{
    public class WinFormsCompsFactory : CompsFactory
    {
        /// <summary>
        /// Source of every image and icon this factory hands out; trees, tab controls, toolbar
        /// combos, frames, frame dialogs and app images also receive it directly.
        /// </summary>
        private readonly ImageSet imageSet;

        /// <summary>
        /// Index into imageSet of the icon given to frames, frame dialogs and ordinary dialogs.
        /// </summary>
        private readonly int appMainIcon;

        /// <summary>
        /// Used only by the two color selector methods.
        /// </summary>
        private readonly FontMS fontMS;

        /// <summary>
        /// Private, so instances come only from createCompsFactory.
        /// </summary>
        private WinFormsCompsFactory(ImageSet imageSet, int appMainIcon, FontMS fms)
        {
            this.imageSet = imageSet;
            this.appMainIcon = appMainIcon;
            this.fontMS = fms;
        }

        /// <summary>
        /// Wraps the raw index in a framework Image via FrameworkCreator and resolves it against
        /// imageSet, so the index only has meaning for this factory's image set.
        /// </summary>
        private System.Drawing.Image getNativeImage(int ix)
        {
            global::elmevio.ui.framework.types.Image img =
            global::elmevio.ui.framework.FrameworkCreator.createImage(ix);
            System.Drawing.Image image = global::elmevio.ui.framework.FrameworkGetter.getNativeImage(imageSet, img);
            return image;
        }
        public static CompsFactory createCompsFactory(ImageSet imageSet, int appMainIcon, FontMS fms)
        {
            return new WinFormsCompsFactory(imageSet, appMainIcon, fms);
        }

        public FrameHandle createFrame(FrameMM mm, Model titleM)
        {
            return Frame.create(mm, imageSet, titleM, appMainIcon);
        }

        public ToolbarHandle createToolbar()
        {
            // The toolbar gets the TOOLBAR_SPACE image from the application's icon resources,
            // resolved through this factory's image set.
            return Toolbar.create(getNativeImage(elmevio.ui.appLogic.resources.Icons.TOOLBAR_SPACE));
        }

        public CompHandle createColorSel(ParentComp pc, Model selected, ArgProc setter, Model enabled, RGBColorOption defaultColor, RGBColors baseColors, Proc focusTransfer, Model colorOpt, Dictionary dictionary, int comboWidth)
        {
            // ColorCombo takes pc after selected and enabled, so the argument order differs from
            // this method's own; the final false is the only difference from
            // createToolbarColorSel.
            return ColorCombo.createColorCombo(selected, enabled, pc, setter, focusTransfer, defaultColor, baseColors,
                    fontMS, colorOpt, dictionary, comboWidth, false);
        }		

        public CompHandle createToolbarColorSel(ParentComp pc, Model selected, ArgProc setter, Model enabled, RGBColorOption defaultColor, RGBColors baseColors, Proc focusTransfer, Model colorOpt, Dictionary dictionary, int comboWidth)
        {
            // Identical to createColorSel except that the final flag is true.
            return ColorCombo.createColorCombo(selected, enabled, pc, setter, focusTransfer, defaultColor, baseColors, fontMS, colorOpt, dictionary, comboWidth, true);
        }

        /// <summary>
        /// The combo and list pen selectors take the same arguments and differ only in which PenSel
        /// factory is called.
        /// </summary>
        public CompHandle createComboPenSel(Model selected, ArgProc setter, Model enabled, Proc focusTransfer)
        {
            return PenSel.createCombo(selected, setter, enabled, focusTransfer);
        }

        public CompHandle createListPenSel(Model selected, ArgProc setter, Model enabled, Proc focusTransfer)
        {
            return PenSel.createList(selected, setter, enabled, focusTransfer);
        }

        /// <summary>
        /// Each ComboBox overload forwards its arguments unchanged to the matching ComboBox.create
        /// overload; createNewComboBox does the same for NewComboBox.
        /// </summary>
        public CompHandle createComboBox(ListAction action, Proc focusTransfer)
        {
            return ComboBox.create(action, focusTransfer);
        }

        public CompHandle createComboBox(ListAction action, Proc focusTransfer, TextInputParser parser, bool autocompletion)
        {
            return ComboBox.create(action, focusTransfer, parser, autocompletion);
        }

        public CompHandle createComboBox(ListAction action, Proc focusTransfer, int width)
        {
            return ComboBox.create(action, focusTransfer, width);
        }

        public CompHandle createNewComboBox(ListAction action, Proc focusTransfer, int width)
        {
            return NewComboBox.create(action, focusTransfer, width);
        }

        public CompHandle createNewComboBox(ListAction action, Proc focusTransfer, int width, TextInputParser parser, bool autocompletion)
        {
            return NewComboBox.create(action, focusTransfer, width, parser, autocompletion);
        }

        public CompHandle createToolbarButton(Action action, Proc focusTransfer)
        {
            // A toolbar button must have an image: an image value is resolved to a native image, a
            // none value fails with a message, and any other kind fails through Err.err with no
            // message.
            if (action.image.isImage())
            {
                System.Drawing.Image image = FrameworkGetter.getNativeImage(imageSet, action.image.asImage());
                // false keeps the text hidden, in contrast with createTextToolbarButton.
                return ToolbarButton.create(false, image, action, focusTransfer);
            }
            else if (action.image.isNone())
            {
                throw ocean.common.Err.err("toolbar button need image");
            }
            else
            {
                throw ocean.common.Err.err();
            }
        }

        public CompHandle createTextToolbarButton(Action action, Proc focusTransfer)
		{
			// Same checks as createToolbarButton; only the error text and the show-text flag
			// differ.
			if (action.image.isImage())
			{
                System.Drawing.Image image = FrameworkGetter.getNativeImage(imageSet, action.image.asImage());
				// true for show text
				return ToolbarButton.create(true, image, action, focusTransfer);	
			}
			else if (action.image.isNone())
			{
				throw ocean.common.Err.err("text toolbar button need image");
			}
			else
			{
				throw ocean.common.Err.err();
			}
		}

        public CompHandle createButton(Action action, Proc focusTransfer)
        {
            return Button.create(action, focusTransfer);
        }

        public CompHandle createCheckBox(Action action, Proc focusTransfer)
        {
            return CheckBox.create(action, focusTransfer);
        }

        public CompHandle createRadioButton(Action action, Proc focusTransfer)
        {
            return RadioButton.create(action, focusTransfer);
        }

        public CompHandle createTextLabel(Model text)
        {
            return Label.create(text);
        }

        public CompHandle createRichTextLabel(int fontSize, Model fgColor, Model bgColor, bool bold, Model text, int width, bool multi)
        {
            return Label.create(fontSize, fgColor, bgColor, bold, text, width, multi);
        }
		
		/// <summary>
		/// Differs from createTextBox only in the last flag, true here; both pass null where the
		/// enter-key overload passes its action.
		/// </summary>
		public CompHandle createPasswordBox(int rows, int prefColumns, Model text, ArgProc setter, Model enabled)
		{
			return global::elmevio.ui.compLib.dotnet.comps.TextBox.create(rows, prefColumns, text, setter, enabled, null, true);
		}

		public CompHandle createTextBox(int rows, int prefColumns, Model text, ArgProc setter, Model enabled)
		{
			return global::elmevio.ui.compLib.dotnet.comps.TextBox.create(rows, prefColumns, text, setter, enabled, null, false);
		}

		/// <summary>
		/// enterKeyAction goes in the slot that the other two text box methods fill with null.
		/// </summary>
		public CompHandle createTextBox(int rows, int prefColumns, Model text, ArgProc setter, Model enabled, Proc enterKeyAction)
		{
			return global::elmevio.ui.compLib.dotnet.comps.TextBox.create(rows, prefColumns, text, setter, enabled, enterKeyAction, false);
		}
		
        public TextBoxHandle createRichTextBox(int rows, int prefColumns, Model text, ArgProc setter, Model enabled, Proc keyActionOrNull, bool preserveSelection) 
		{
			// Passes null for the enter action and a constant true model as editableM, so a box
			// from this overload is always editable; the other overload takes the editable model
			// from the caller.
			return global::elmevio.ui.compLib.dotnet.comps.TextBox.createRich(rows, prefColumns, text, setter, enabled, null, keyActionOrNull, preserveSelection, new ocean.models.ConstModel(java.lang.Boolean.TRUE));
		}
        
        public TextBoxHandle createRichTextBox(int rows, int prefColumns, Model text, ArgProc setter, Model enabled, Proc keyActionOrNull, bool preserveSelection, Model editableM) 
        {
            return global::elmevio.ui.compLib.dotnet.comps.TextBox.createRich(rows, prefColumns, text, setter, enabled, null, keyActionOrNull, preserveSelection, editableM);
        }

        public CompHandle createList(int prefRows, int prefWidth, ListAction action, Menu menu)
        {
            return List.create(prefRows, prefWidth, action, menu);
        }

        /// <summary>
        /// NewList takes the same arguments as List.
        /// </summary>
        public CompHandle createNewList(int prefRows, int prefWidth, ListAction action, Menu menu)
        {
            return NewList.create(prefRows, prefWidth, action, menu);
        }

        /// <summary>
        /// Adds images in index order from 0 to getImagesCount() minus 1, so position i in the
        /// ImageList holds image i of imageSet; with 3 images the list gets positions 0, 1 and 2,
        /// and an empty set leaves it empty.
        /// </summary>
        private void loadImages(System.Windows.Forms.ImageList list)
        {
            for (int i = 0; i < imageSet.getImagesCount(); i++) 
            {
                list.Images.Add(getNativeImage(i));
            }
        }

        /// <summary>
        /// Each tree call builds a fresh ImageList holding the whole image set; the single tree
        /// passes false where the other two pass true, and wraps singleMM in SingleTree.
        /// </summary>
        public CompHandle createSingleTree(Dim prefSize, Model m, SingleTreeMM singleMM, Model menu)
        {
            System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
            this.loadImages(list);
            return Tree.create(prefSize, false, m, new SingleTree(singleMM), menu, list, imageSet);
        }

        public CompHandle createMultiTree(Dim prefSize, Model m, MultiTreeMM mm, Model menu)
        {
            System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
            this.loadImages(list);
            // MultiTree is built from both mm and the tree's own model m.
            return Tree.create(prefSize, true, m, new MultiTree(mm, m), menu, list, imageSet);
        }

        public CompHandle createCustomTree(Dim prefSize, Model m, TreeMM mm, Model menu)
        {
            System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
            this.loadImages(list);
            // The caller's TreeMM goes to Tree.create as is, with the same true flag as
            // createMultiTree.
            return Tree.create(prefSize, true, m, mm, menu, list, imageSet);
        }

        public CompHandle createScroll(Orientation o, Model m, ArgProc setter)
        {
            return ScrollBar.create(o, m, setter);
        }

        public CompHandle createRuler(int height, Orientation o, Model m, RulerMM mm)
        {
            return Ruler.create(height, o, m, mm);
        }

        public FileDialogResult showOpenFileDialog(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary)
        {
            return Dialogs.showOpenFile(pc, path, extFilter, dictionary);
        }

        public FileDialogResult showSaveFileDialog(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, string extOrNull, QuestionMsgBox msgbox)
        {
            return Dialogs.showSaveFile(pc, path, extFilter, dictionary, msgbox);
        }

        public DialogHandle createDialog(Model titleM)
        {
            // Non-resizable dialog; createResizableDialog differs only by passing true, and both
            // get the main icon as a System.Drawing.Icon from getElmeVioIcon.
            return Dialog.create(titleM, false, this.getElmeVioIcon());
        }

        public DialogHandle createResizableDialog(Model titleM)
        {
            return Dialog.create(titleM, true, this.getElmeVioIcon());
        }

        public DialogHandle createFrameDialog(Model titleM)
        {
            // Unlike the two dialog methods above, the frame dialog receives the image set and
            // icon index, as createFrame does, rather than a ready icon.
            return FrameDialog.create(titleM, imageSet, appMainIcon);
        }

        public CompHandle createTabControl(Tab[] tab, ArgProc selectedTab, TabAlignment alignment)
        {
            // Without selectedIndex, the choice of initial tab is left to this TabControl.create
            // overload.
            return TabControl.create(imageSet, tab, selectedTab, alignment);
        }

        public CompHandle createTabControl(Tab[] tab, ArgProc selectedTab, TabAlignment alignment, int selectedIndex)
        {
            return TabControl.create(imageSet, tab, selectedTab, alignment, selectedIndex);
        }

        public SplitHandle createSplitPanel()
        {
            return SplitPanel.create();
        }

        public CompHandle createToolbarCombo(Model selected, ArgProc selectedSetter,
                                             Menu values, Proc focusTransfer)
        {
            return ToolbarCombo.create(selected, selectedSetter, values, focusTransfer, imageSet);
        }

        public CompHandle createScrollPanel(CompHandle view, int maxW, int maxH)
        {
            // This overload makes the panel resizable by default.
            return ScrollPanel.create(view, maxW, maxH, true);
        }

        public CompHandle createScrollPanel(CompHandle view, int maxW, int maxH, bool resizable)
        {
            return ScrollPanel.create(view, maxW, maxH, resizable);
        }

        private System.Drawing.Icon getElmeVioIcon()
        {
            // Looks up appMainIcon in imageSet as an icon rather than going through
            // getNativeImage.
            return imageSet.getIcon(appMainIcon);
        }

        public CompHandle createImage(int imageIndex)
        {
            // The index is resolved by AppImage against imageSet, not through getNativeImage.
            return global::elmevio.ui.compLib.dotnet.comps.AppImage.create(imageIndex, imageSet);
        }

    }

}
