/*
 * Declares the widget factory the UI builds its screens from: frames, toolbars, dialogs, trees,
 * lists, combos, text boxes, selectors, scroll, ruler, tab, split, scroll-panel and image
 * components, plus open and save file dialogs. Creators return a CompHandle or a richer handle
 * such as FrameHandle, DialogHandle, SplitHandle, TextBoxHandle or ToolbarHandle. Selectors pair a
 * Model for the selected value with an ArgProc setter, an enabled Model and a Proc that transfers
 * focus, while buttons, checkboxes and radio buttons take an Action instead.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;
using ocean.common;
using ocean.models;

using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;

using elmevio.ui.framework;
using elmevio.ui.framework.types;

using elmevio.ui.lang;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]
	public interface CompsFactory
	{			
		FrameHandle createFrame(FrameMM mm, Model titleM);
		ToolbarHandle createToolbar();
					
		/// <summary>
		/// Takes exactly the same parameters as createToolbarColorSel below, including a Dictionary
		/// and an int comboWidth.
		/// </summary>
		CompHandle createColorSel(ParentComp pc, Model selected, ArgProc setter, 
			Model enabled, RGBColorOption defaultColor, RGBColors baseColors, 
			Proc focusTransfer, Model colorOpt, Dictionary dictionary, int comboWidth);

		CompHandle createToolbarColorSel(ParentComp pc, Model selected, ArgProc setter, 
			Model enabled, RGBColorOption defaultColor, RGBColors baseColors, 
			Proc focusTransfer, Model colorOpt, Dictionary dictionary, int comboWidth );
		
		/// <summary>
		/// The combo and list pen selectors take the same four parameters.
		/// </summary>
		CompHandle createComboPenSel(Model selected, ArgProc setter, 
			Model enabled, Proc focusTransfer);
				        
        	 CompHandle createListPenSel(Model selected, ArgProc setter, 
        	 	Model enabled, Proc focusTransfer);
                
		/// <summary>
		/// The overloads add either a TextInputParser with an autocompletion flag or a fixed width;
		/// createNewComboBox offers the width and parser variants under a separate name.
		/// </summary>
		CompHandle createComboBox(ListAction action, Proc focusTransfer);
        	CompHandle createComboBox(ListAction action, Proc focusTransfer, TextInputParser parser, bool autocompletion);
        	CompHandle createComboBox(ListAction action, Proc focusTransfer, int width);
        	CompHandle createNewComboBox(ListAction action, Proc focusTransfer, int width);
        	CompHandle createNewComboBox(ListAction action, Proc focusTransfer, int width, TextInputParser parser, bool autocompletion);
		CompHandle createToolbarButton(Action action, Proc focusTransfer);
		CompHandle createTextToolbarButton(Action action, Proc focusTransfer);
		CompHandle createToolbarCombo(Model selected, ArgProc selectedSetter, Menu values, Proc focusTransfer);
		CompHandle createButton(Action action, Proc focusTransfer);
		CompHandle createRadioButton(Action action, Proc focusTransfer);
		
		CompHandle createCheckBox(Action action, Proc focusTransfer);
		
		CompHandle createTextLabel(Model text);
		CompHandle createRichTextLabel(int fontSize, Model fgColor, Model bgColor, bool bold,
											Model text, int width, bool multiLine);
												
		/// <summary>
		/// Password and text boxes take a row count, preferred columns, a text Model, a setter and
		/// an enabled Model; the last text box overload adds a Proc for the Enter key.
		/// </summary>
		CompHandle createPasswordBox(int rows, int prefColumns, 
										Model text, ArgProc setter, Model enabled);												
		CompHandle createTextBox(int rows, int prefColumns, 
										Model text, ArgProc setter, Model enabled);
		CompHandle createTextBox(int rows, int prefColumns, 
										Model text, ArgProc setter, Model enabled, Proc enterKeyAction);
		
		/// <summary>
		/// Rich text boxes return a TextBoxHandle, which adds cursor control to the CompHandle; the
		/// second overload adds an editable Model.
		/// </summary>
		TextBoxHandle createRichTextBox(int rows, int prefColumns, 
										Model text, ArgProc setter, Model enabled,
										Proc keyActionOrNull, bool preserveSelection);
		
		TextBoxHandle createRichTextBox(int rows, int prefColumns, 
										Model text, ArgProc setter, Model enabled,
										Proc keyActionOrNull, bool preserveSelection,
										Model editable);
		
		
		/// <summary>
		/// createList and createNewList share one signature, and the menu parameter is named as
		/// optional.
		/// </summary>
		CompHandle createList(int prefRows, int prefWidth, ListAction action, Menu menuOrNull);
		CompHandle createNewList(int prefRows, int prefWidth, ListAction action, Menu menuOrNull);
		
		/// <summary>
		/// Single, multi and custom trees take a preferred Dim, a Model and their own callback
		/// interface: SingleTreeMM, MultiTreeMM or TreeMM.
		/// </summary>
		CompHandle createSingleTree(Dim prefSize, Model m, SingleTreeMM mm, Model menuOrNull);
		CompHandle createMultiTree(Dim prefSize, Model m, MultiTreeMM mm, Model menuOrNull);
		
		CompHandle createCustomTree(Dim prefSize, Model m, TreeMM mm, Model menuOrNull);
		
		CompHandle createScroll(Orientation o, Model m, ArgProc setter);
		
		CompHandle createRuler(int height, Orientation o, Model m, RulerMM mm);

		/// <summary>
		/// File dialogs return a FileDialogResult directly; the save dialog also takes a
		/// QuestionMsgBox and an extension string named as optional.
		/// </summary>
		FileDialogResult showOpenFileDialog(ParentComp pc,
			FSPath path, ExtensionFilter extFilter, Dictionary dictionary);

		FileDialogResult showSaveFileDialog(ParentComp pc, FSPath path, 
			ExtensionFilter extFilter, Dictionary dictionary, String extOrNull, QuestionMsgBox msgbox);
		
		
		
		/// <summary>
		/// Each takes a title Model and returns a DialogHandle, which a caller fills with setComp
		/// and shows with showModal.
		/// </summary>
		DialogHandle createDialog(Model titleM);
		DialogHandle createResizableDialog(Model titleM);
		DialogHandle createFrameDialog(Model titleM);
		
		CompHandle createTabControl(Tab[] tabs, ArgProc selectedTab, TabAlignment alignment);
		/// <summary>
		/// Adds the index of the tab selected at first.
		/// </summary>
		CompHandle createTabControl(Tab[] tabs, ArgProc selectedTab, TabAlignment alignment, int selectedIndex);
		
		SplitHandle createSplitPanel();
		
		CompHandle createScrollPanel(CompHandle view, int maxW, int maxH);
		
		/// <summary>
		/// Adds a resizable flag to the maxW and maxH bounds.
		/// </summary>
		CompHandle createScrollPanel(CompHandle view, int maxW, int maxH, bool resizable);
		
		CompHandle createImage(int imageIndex);
	}
}
