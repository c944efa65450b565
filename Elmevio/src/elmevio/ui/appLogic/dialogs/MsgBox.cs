/*
 * Static helpers that turn text into label components and delegate the showing to CustomMsgBox.
 * show splits multi-line text into one label per line and passes it on with the caller's buttons.
 * getInformMsgBox and getQuestionMsgBox both return the same nested class, which shows its text as
 * a single label and maps CustomMsgBox results to its own return values. Inform and error messages
 * use the OK button set, and questions use yes, no and cancel.
 */
using System;
using System.Collections.Generic;
using java.util;
using ocean.common;
using ocean.models;
using com.ms.vjsharp.lang;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.lang;
using Dictionary = elmevio.ui.lang.Dictionary;

namespace elmevio.ui.appLogic.dialogs
{
	
	public class MsgBox
	{
		public static InformMsgBox getInformMsgBox(CompsFactory cFactory, Dictionary dictionary)
		{
			InformMsgBox sv = new MyInformMsgBox(cFactory, dictionary);
			return sv;
		}
		
		public static QuestionMsgBox getQuestionMsgBox(CompsFactory cFactory, Dictionary dictionary)
		{
			QuestionMsgBox sv = new MyInformMsgBox(cFactory, dictionary);
			return sv;
		}
		
		public static MsgBoxResult show(ParentComp pc, CompsFactory cFactory, MsgBoxIcon icon, Model titleM, Model textM, MsgBoxButtons buttons, Dictionary dictionary)
		{
			
			CompHandle textPanel = getTextPanel(cFactory, textM);
			// Returns CustomMsgBox's result unchanged.
			MsgBoxResult msgBoxResult = CustomMsgBox.show(pc, cFactory, titleM, textPanel, buttons, dictionary);
			return msgBoxResult;
		}
		
		/// <summary>
		/// With exactly one line the caller's model is reused; otherwise each line gets a constant
		/// label, stacked in a one-column panel.
		/// </summary>
		private static CompHandle getTextPanel(CompsFactory cFactory, Model textM)
		{
			var lines = MsgBox.splitToLines((string) textM.get());
			CompHandle res;
			if (lines.size() == 1)
			{
				res = MsgBox.getTextComp(cFactory, textM);
			}
			else
			{
				Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0));
				for (int i = 0; i < lines.size(); i++)
				{
					CompHandle textComp = MsgBox.getTextComp(cFactory, new ConstModel(lines.get(i)));
					panel.add(textComp, elmevio.ui.framework.types.ImmOption.createNone());
				}
				
				res = panel.getHandle();
			}
			
			return res;
		}
		
		/// <summary>
		/// Splits on '\n' with no trailing empty entry: "x\n\ny" gives "x", "" and "y", while "x\n"
		/// gives just "x" and "" gives an empty list.
		/// </summary>
		private static ArrayList splitToLines(string text)
		{
			var l = new ArrayList();
			int startIndex = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\n')
				{
					l.add(text.Substring(startIndex, i - startIndex));
					startIndex = i + 1;
				}
			}
			
			if (startIndex < text.Length)
			{
				l.add(text.Substring(startIndex, text.Length - startIndex));
			}
			
			ArrayList res = l;
			return res;
		}
		
		private static CompHandle getTextComp(CompsFactory cFactory, Model textM)
		{
			CompHandle res = cFactory.createTextLabel(textM);
			return res;
		}
		
		/// <summary>
		/// Implements both interfaces, so either factory method can hand out this one class.
		/// </summary>
		private class MyInformMsgBox: InformMsgBox, QuestionMsgBox
		{
			
			private readonly CompsFactory cFactory; 
			private readonly Dictionary dictionary;
			
			internal MyInformMsgBox(CompsFactory cFactory, Dictionary dictionary)
			{
				this.cFactory = cFactory;
				this.dictionary = dictionary;
			}
			
			public virtual void showInform(ParentComp pc, Model titleM, string text)
			{
				CompHandle l = cFactory.createTextLabel(new ConstModel(text));
				CustomMsgBox.show(pc, cFactory, titleM, l, ButtonsConsts.OK, dictionary);
			}
			
			/// <summary>
			/// Same body as showInform: an OK-only box with the given title and text, whose result
			/// is ignored.
			/// </summary>
			public virtual void showError(ParentComp pc, Model titleM, string text)
			{
				CompHandle l = cFactory.createTextLabel(new ConstModel(text));
				CustomMsgBox.show(pc, cFactory, titleM, l, ButtonsConsts.OK, dictionary);
			}
			
			/// <summary>
			/// Maps yes to TRUE, no to FALSE, and cancel or dialog-cancel to null. OK and apply
			/// raise Err.err(), and any other result raises Err.errM with that result.
			/// </summary>
			public virtual java.lang.Boolean tryShowQuestion(ParentComp pc, Model titleM, string text)
			{
				CompHandle l = cFactory.createTextLabel(new ConstModel(text));
				MsgBoxResult result = CustomMsgBox.show(pc, cFactory, titleM, l, ButtonsConsts.YES_NO_CANCEL, dictionary);
				java.lang.Boolean res;
				if (result.isOK())
				{
					throw Err.err();
				}
				else if (result.isCANCEL() || result.isDialogCancel())
				{
					res = null;
				}
				else if (result.isYES())
				{
					res = java.lang.Boolean.TRUE;
				}
				else if (result.isNO())
				{
					res = java.lang.Boolean.FALSE;
				}
				else if (result.isAPPLY())
				{
					throw Err.err();
				}
				else
				{
					throw Err.errM(result);
				}
				
				return res;
			}
		}
	}
}
