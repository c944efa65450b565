/*
 * Asks whether to save, with yes, no and cancel buttons, showing an explanatory text above two
 * check boxes that each toggle one flag of a SaveFileOption. The constructor copies the incoming
 * option's two flags into grsSM and ufnSM and builds the panel; tryShow then hands that panel to
 * CustomMsgBox. Each check box proc flips its own flag model and then rebuilds saveOptionSM from
 * both flag models, so after any click saveOptionSM matches the check boxes. Yes returns that
 * option, no returns one with both flags false, and cancel returns null.
 */
using System.Collections.Generic;
using java.util;
using ocean.common;
using ocean.models;
using com.ms.vjsharp.lang;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using Dictionary = elmevio.ui.lang.Dictionary;

namespace elmevio.ui.appLogic.dialogs
{
	
	public class SaveFileMsgBoxDialog
	{
		
		private readonly CompsFactory cFactory;
		private readonly ParentComp pc;
		
		/// <summary>
		/// The option passed in; it sets the initial flags and decides which check boxes are
		/// enabled.
		/// </summary>
		private readonly SaveFileOption option;
		
		
		/// <summary>
		/// Holds the SaveFileOption returned on yes; it starts as the passed-in option and is
		/// replaced on each check box click.
		/// </summary>
		private readonly SimpleModel saveOptionSM;
		
		
		/// <summary>
		/// Check box selection state as a BoolOption, set to true or false from the option by
		/// updateSM.
		/// </summary>
		private readonly SimpleModel ufnSM;
		
		private readonly SimpleModel grsSM;
		
		private readonly Panel mainPanel;
		
		private readonly Dictionary dictionary;
		
		
		public SaveFileMsgBoxDialog(ParentComp pc, CompsFactory cFactory, SaveFileOption option, Dictionary dictionary)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.option = option;
			this.dictionary = dictionary;
			
			this.saveOptionSM = new SimpleModel(option);
			this.grsSM = new SimpleModel(BoolOption.createNone());
			this.ufnSM = new SimpleModel(BoolOption.createNone());
			// The flag models must be filled before getcheckBoxPanel passes them to the check
			// boxes as their selected models.
			this.updateSM();
			CompHandle textPanel = SaveFileMsgBoxDialog.getTextPanel(cFactory, dictionary.getSaveFileOptionDialogText());
			this.mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
			SaveFileMsgBoxDialog.addToPanel(this.mainPanel, textPanel, GridLocation.createCenter());
			Panel checkBoxPanel = this.getcheckBoxPanel(cFactory, option);
			// The text comes first and the check boxes below it in the one-column panel.
			SaveFileMsgBoxDialog.addToPanel(this.mainPanel, checkBoxPanel.getHandle(), GridLocation.createBottom());
		}
		
		private void updateSM()
		{
			if (this.option.getGrs())
			{
				this.grsSM.set(BoolOption.createTrue());
			}
			else
			{
				this.grsSM.set(BoolOption.createFalse());
			}
			
			if (this.option.getUfn())
			{
				this.ufnSM.set(BoolOption.createTrue());
			}
			else
			{
				this.ufnSM.set(BoolOption.createFalse());
			}
		}
		
		/// <summary>
		/// Returns the chosen option, or null if the user cancelled or closed the dialog.
		/// </summary>
		public static SaveFileOption tryShow(ParentComp pc, CompsFactory cFactory, SaveFileOption option, Dictionary dictionary)
		{
			var msgBox = new SaveFileMsgBoxDialog(pc, cFactory, option, dictionary);
			SaveFileOption res = msgBox.tryShow();
			return res;
		}
		
		
		private SaveFileOption tryShow()
		{
			MsgBoxResult result = CustomMsgBox.show(this.pc, this.cFactory, this.dictionary.getSaveFileOptionDialogHeaderText(), this.mainPanel.getHandle(), ButtonsConsts.YES_NO_CANCEL, this.dictionary);
			SaveFileOption res;
			if (result.isYES())
			{
				res = (SaveFileOption) this.saveOptionSM.get();
			}
			else if (result.isNO())
			{
				// No means saving without either flag, whatever the check boxes show.
				res = SaveFileOption.create(false, false);
			}
			else if (result.isCANCEL() || result.isDialogCancel())
			{
				res = null;
			}
			else if (result.isAPPLY() || result.isOK())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(result);
			}
			
			return res;
		}
		
		
		private Panel getcheckBoxPanel(CompsFactory cFactory, SaveFileOption option)
		{
			Panel p = FrameworkCreator.createPanel(new TableLayout(1));
			// The enabled argument is the option's current flag, so a check box starts enabled
			// only when that flag is already set. Its selected state reads the flag's simple
			// model.
			CompHandle checkBox = cFactory.createCheckBox(this.createAction(this.getGrsProc(), this.dictionary.getGrsFileCheckboxText(), option.getGrs(), this.grsSM.getModel()), this.getEmptyProc());
			p.add(checkBox, ImmOption.createNone());
			checkBox = cFactory.createCheckBox(this.createAction(this.getUfnProc(), this.dictionary.getUfnFileCheckboxText(), option.getUfn(), this.ufnSM.getModel()), this.getEmptyProc());
			p.add(checkBox, ImmOption.createNone());
			return p;
		}
		
		private Proc getGrsProc()
		{
			Proc proc = new GrsProc(this);
			return proc;
		}
		
		/// <summary>
		/// Toggles true to false and false to true; a none value stays none, and any other value
		/// raises an error.
		/// </summary>
		private void changeGrs()
		{
			BoolOption grsBO = (BoolOption) this.grsSM.get();
			if (grsBO.isFalse())
			{
				this.grsSM.set(BoolOption.createTrue());
			}
			else if (grsBO.isTrue())
			{
				this.grsSM.set(BoolOption.createFalse());
			}
			else if (grsBO.isNone())
			{
				this.grsSM.set(BoolOption.createNone());
			}
			else
			{
				throw Err.err();
			}
		}
		
		private Proc getUfnProc()
		{
			Proc proc = new UfnProc(this);
			return proc;
		}
		
		private void changeUfn()
		{
			BoolOption ufnBO = (BoolOption) this.ufnSM.get();
			if (ufnBO.isFalse())
			{
				this.ufnSM.set(BoolOption.createTrue());
			}
			else if (ufnBO.isTrue())
			{
				this.ufnSM.set(BoolOption.createFalse());
			}
			else if (ufnBO.isNone())
			{
				this.ufnSM.set(BoolOption.createNone());
			}
			else
			{
				throw Err.err();
			}
		}
		
		
		/// <summary>
		/// Builds a fresh option from both flags, treating none like false. For example, ufn true
		/// with grs none gives create(false, false).setUfn(true), so only ufn is set.
		/// </summary>
		private void updateSaveOptionSM()
		{
			BoolOption ufnBO = (BoolOption) this.ufnSM.get();
			BoolOption grsBO = (BoolOption) this.grsSM.get();
			SaveFileOption so = SaveFileOption.create(false, false);
			if (ufnBO.isTrue())
			{
				so = so.setUfn(true);
			}
			else if (ufnBO.isFalse() || ufnBO.isNone())
			{
			}
			else
			{
				throw Err.err();
			}
			
			if (grsBO.isTrue())
			{
				so = so.setGrs(true);
			}
			else if (grsBO.isFalse() || grsBO.isNone())
			{
			}
			else
			{
				throw Err.err();
			}
			
			this.saveOptionSM.set(so);
		}
		
		
		private Proc getEmptyProc()
		{
			return new EmptyProc(this);
		}
		
		/// <summary>
		/// Only the enabled model depends on the flag; image and shortcut are none in both
		/// branches.
		/// </summary>
		private Action createAction(Proc proc, Model labelM, bool enabled, Model selected)
		{
			Action ac;
			if (enabled)
			{
				ac = new Action(proc, ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), labelM, new ConstModel(new java.lang.Boolean(true)), selected);
			}
			else
			{
				ac = new Action(proc, ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), labelM, new ConstModel(new java.lang.Boolean(false)), selected);
			}
			
			return ac;
		}
		
		private static CompHandle getTextPanel(CompsFactory cFactory, Model textM)
		{
			// Same splitting as the other dialogs; in the multi-line branch, any entry that is not
			// a string is skipped.
			var lines = SaveFileMsgBoxDialog.splitToLines((string) textM.get());
			CompHandle res;
			if (lines.size() == 1)
			{
				res = SaveFileMsgBoxDialog.getTextComp(cFactory, textM);
			}
			else
			{
				Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0));
				for (int i = 0; i < lines.size(); i++)
				{
					object line = lines.get(i);
					if (line is string)
					{
						Model lineM = new ConstModel(line);
						Err.errN(lineM);
						CompHandle textComp = SaveFileMsgBoxDialog.getTextComp(cFactory, lineM);
						panel.add(textComp, ImmOption.createNone());
					}
				}
				
				res = panel.getHandle();
			}
			
			return res;
		}
		
		/// <summary>
		/// Splits on '\n'; "a\nb\n" yields "a" and "b", and an empty string yields no entries.
		/// </summary>
		private static ArrayList splitToLines(string text)
		{
			var res = new ArrayList();
			int startIndex = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\n')
				{
					res.add(text.Substring(startIndex, i - startIndex));
					startIndex = i + 1;
				}
			}
			
			if (startIndex < text.Length)
			{
				res.add(text.Substring(startIndex, text.Length - startIndex));
			}
			
			ArrayList lines = res;
			return lines;
		}
		
		private static CompHandle getTextComp(CompsFactory cFactory, Model textM)
		{
			CompHandle res = cFactory.createTextLabel(textM);
			return res;
		}
		
		private static void addToPanel(Panel panel, CompHandle handle, GridLocation loc)
		{
			panel.add(handle, ImmOption.createNone());
		}
		
		public class GrsProc: Proc
		{
			private SaveFileMsgBoxDialog enclosing_instance;
			
			/// <summary>
			/// Flips the flag first so that updateSaveOptionSM reads the new value; the reverse
			/// order would store the old one.
			/// </summary>
			public virtual void run()
			{
				enclosing_instance.changeGrs();
				enclosing_instance.updateSaveOptionSM();
			}
			
			public GrsProc(SaveFileMsgBoxDialog enclosing_instance)
			{
				InitBlock(enclosing_instance);
			}
			
			private void  InitBlock(SaveFileMsgBoxDialog enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		}
		
		public class UfnProc: Proc
		{
			private SaveFileMsgBoxDialog enclosing_instance;
			
			/// <summary>
			/// Same order as GrsProc: toggle ufn, then rebuild the combined option.
			/// </summary>
			public virtual void run()
			{
				enclosing_instance.changeUfn();
				enclosing_instance.updateSaveOptionSM();
			}
			
			public UfnProc(SaveFileMsgBoxDialog enclosing_instance)
			{
				InitBlock(enclosing_instance);
			}
			
			private void  InitBlock(SaveFileMsgBoxDialog enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		}
		
		public class EmptyProc: Proc
		{
			private SaveFileMsgBoxDialog enclosing_instance;
			
			/// <summary>
			/// No-op passed as the second proc to createCheckBox.
			/// </summary>
			public virtual void run()
			{
			}
			
			public EmptyProc(SaveFileMsgBoxDialog enclosing_instance)
			{
				InitBlock(enclosing_instance);
			}
			
			private void  InitBlock(SaveFileMsgBoxDialog enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		}
	}
}
