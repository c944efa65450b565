/*
 * Builds and shows a modal dialog with a message above two buttons, then reports which button
 * closed it. The static show creates an instance. Its constructor lays out the text panel above
 * the buttons panel and makes the send button the dialog's default. showModal then runs the dialog
 * and returns the result field. The send and cancel procs write that field through doClose before
 * closing the dialog. Any other way of closing keeps the dialog-cancel value set in the
 * constructor.
 */
using System.Collections.Generic;
using java.util;
using ocean.common;
using ocean.models;
using com.ms.vjsharp.lang;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using Dictionary = elmevio.ui.lang.Dictionary;

namespace elmevio.ui.appLogic.dialogs
{
	
	public class EmailMsgBox
	{
		
		
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		
		private readonly Panel mainPanel;
		private readonly DialogHandle dialog;
		/// <summary>
		/// Filled by getButtonsPanel during construction with the send button, which then becomes
		/// the dialog's default button.
		/// </summary>
		private Comp defaultButtonOrNull;
		/// <summary>
		/// Starts as dialog-cancel and is replaced only by doClose, so showModal reports
		/// dialog-cancel when the dialog closes without either button being pressed.
		/// </summary>
		private EmailMsgBoxResult result;
		
		/// <summary>
		/// One shared no-op proc, passed as the second argument to both createButton calls.
		/// </summary>
		private readonly Proc emptyProc;
		
		/// <summary>
		/// Constant true model given to both button actions as their enabled model, so neither
		/// button is ever disabled.
		/// </summary>
		private Model trueM;
		
		private EmailMsgBox(ParentComp parentComp, CompsFactory cFactory, Model titleM, Model textM, Dictionary dictionary)
		{
			this.cFactory = cFactory;
			this.parentComp = parentComp;
			this.dictionary = dictionary;
			this.emptyProc = new EmptyProc(this);
			this.trueM = new ConstModel(java.lang.Boolean.TRUE);
			this.result = EmailMsgBoxResult.createDialogCancel();
			this.dialog = cFactory.createDialog(titleM);
			this.defaultButtonOrNull = null;
			// Uniform 12-unit inset on every side of the main panel.
			int pad = 12;
			Insets insets = Insets.create(pad, pad, pad, pad);
			this.mainPanel = FrameworkCreator.createPanelWithInsets(insets, new UniLayout(1, 2, 0, 10));
			// The text panel is added before the buttons panel, so the message comes first in the
			// layout.
			this.mainPanel.add(this.getTextPanel(textM), ImmOption.createNone());
			this.mainPanel.add(this.getButtonsPanel(), ImmOption.createNone());
			// getButtonsPanel, called on the line above, is what assigns defaultButtonOrNull, so
			// this line and the default-button registration below must stay after it.
			Err.errN(this.defaultButtonOrNull);
			// The handler returns true for every close request.
			this.dialog.setCloseHandler(new DialogCloseHandler(this));
			this.dialog.setCompWithDefaultButton(this.mainPanel.getHandle().getComp(), this.defaultButtonOrNull, null);
		}
		
		private CompHandle getButtonsPanel()
		{
			// Send is added before cancel, so it comes first in the buttons layout.
			Panel panel = FrameworkCreator.createPanel(new ButtonsLayout(true));
			CompHandle sendButton = this.getSendButton();
			this.defaultButtonOrNull = sendButton.getComp();
			panel.add(sendButton, ImmOption.createNone());
			panel.add(this.getCancelButton(), ImmOption.createNone());
			CompHandle res = panel.getHandle();
			return res;
		}
		
		private CompHandle getSendButton()
		{
			Proc sendProc = new SendProc(this);
			Action sendActionL = new Action(sendProc, ImageOption.createNone(), Shortcut.createNone(), dictionary.getEmailSendDialogSendButton(), trueM, null);
			CompHandle res = cFactory.createButton(sendActionL, emptyProc);
			return res;
		}
		
		private CompHandle getCancelButton()
		{
			Proc cancelProc = new CancelProc(this);
			Action cancelActionL = new Action(cancelProc, ImageOption.createNone(), Shortcut.createNone(), dictionary.getCancel(), trueM, null);
			CompHandle res = cFactory.createButton(cancelActionL, emptyProc);
			return res;
		}
		
		/// <summary>
		/// Stores the result before closing, so showModal reads the chosen value once the dialog
		/// returns.
		/// </summary>
		private void doClose(EmailMsgBoxResult result)
		{
			this.result = result;
			this.dialog.close();
		}
		
		private CompHandle getTextPanel(Model textM)
		{
			// Single-line text keeps the caller's model as one label; otherwise each line becomes
			// its own constant label in a one-column panel. For example, "a\nb" gives two labels,
			// while "a\n" splits to one line and so keeps the original model, newline included.
			var lines = this.splitToLines((string) textM.get());
			CompHandle res;
			if (lines.size() == 1)
			{
				res = this.cFactory.createTextLabel(textM);
			}
			else
			{
				Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0));
				for (int i = 0; i < lines.size(); i++)
				{
					object line = lines.get(i);
					Err.errN(line);
					CompHandle textLabel = this.cFactory.createTextLabel(new ConstModel(line));
					panel.add(textLabel, ImmOption.createNone());
				}
				
				res = panel.getHandle();
			}
			
			return res;
		}
		
		/// <summary>
		/// Splits on '\n' only; a final newline adds no empty entry, while inner blank lines do.
		/// Tracing "a\nb": the newline at index 1 adds "a" and sets startIndex to 2, then the tail
		/// "b" is added. An empty string yields an empty list, which sends getTextPanel to the
		/// multi-line branch with no labels.
		/// </summary>
		private ArrayList splitToLines(string text)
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
			
			ArrayList arr = res;
			return arr;
		}
		
		/// <summary>
		/// Always shows the dialog as escapable and returns SEND, CANCEL or the dialog-cancel
		/// default.
		/// </summary>
		public static EmailMsgBoxResult show(ParentComp pc, CompsFactory cFactory, Model titleM, Model textM, Dictionary dictionary)
		{
			var msgBox = new EmailMsgBox(pc, cFactory, titleM, textM, dictionary);
			EmailMsgBoxResult res = msgBox.showModal(true);
			return res;
		}
		
		private EmailMsgBoxResult showModal(bool escapable)
		{
			// The panel handle is disposed and the result read only after showModal returns.
			this.dialog.showModal(this.parentComp, escapable);
			this.mainPanel.getHandle().dispose();
			EmailMsgBoxResult res = this.result;
			return res;
		}
		public class EmptyProc: Proc
		{
			private EmailMsgBox enclosing_instance;
			
			public virtual void run()
			{
			}
			
			public EmptyProc(EmailMsgBox enclosing_instance)
			{
				InitBlock(enclosing_instance);
			}
			
			private void  InitBlock(EmailMsgBox enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		}
		
		public class DialogCloseHandler:CloseHandler
		{
			private EmailMsgBox enclosing_instance;
			
			/// <summary>
			/// Always allows the dialog to close.
			/// </summary>
			public virtual bool close()
			{
				bool done = true;
				return done;
			}
			
			public DialogCloseHandler(EmailMsgBox enclosing_instance)
			{
				InitBlock(enclosing_instance);
			}
			
			private void  InitBlock(EmailMsgBox enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		}
		
		public class SendProc:Proc
		{
			private EmailMsgBox enclosing_instance;
			
			public virtual void run()
			{
				enclosing_instance.doClose(EmailMsgBoxResult.createSEND());
			}
			
			public SendProc(EmailMsgBox enclosing_instance)
			{
				InitBlock(enclosing_instance);
			}
			
			private void  InitBlock(EmailMsgBox enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		}
		
		public class CancelProc:Proc
		{
			private EmailMsgBox enclosing_instance;
			
			public virtual void run()
			{
				enclosing_instance.doClose(EmailMsgBoxResult.createCANCEL());
			}
			
			public CancelProc(EmailMsgBox enclosing_instance)
			{
				InitBlock(enclosing_instance);
			}
			
			private void  InitBlock(EmailMsgBox enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		}
	}
}
