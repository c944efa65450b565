namespace elmevio.ui.appLogic.mgrs
{
	using System.Data.SqlTypes;
	using ocean.models;
	using ocean.common;
	using elmevio.ui.lang;
	using elmevio.ui.appLogic;
	using elmevio.ui.appLogic.intf;
	using elmevio.ui.appLogic.dialogs;
	using elmevio.ui.appLogic.helpers;
	using elmevio.ui.appLogic.mgrs;
	using elmevio.ui.framework;
	using elmevio.ui.framework.types;
	using elmevio.ui.compLib.@base;
	using elmevio.ui.compLib.types;
	using elmevio.ui.elmevioCompLib.@base;
	using elmevio.ui.compLib;

	public class HelpMgr
	{
		private HelpFunc help;
		
		private Dictionary dictionary;
		
		private Model lang;
		
		private ParentComp pc;
		
		private CompsFactory cFactory;
		
		private InformMsgBox errMsgBox;

		public readonly Action helpContentsAction;

		public HelpMgr(ParentComp pc, CompsFactory cFactory, HelpFunc help, Dictionary dictionary, Model lang)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.help = help;
			this.dictionary = dictionary;
			this.lang = lang;

			// The help command is always enabled through a constant true model, and F1 is bound as
			// its shortcut.
			this.helpContentsAction = HelpMgr.createAction(doHelpContentsProc(),
				dictionary.getHelpContentsAppmenu(),-1,
				new ConstModel(java.lang.Boolean.TRUE), Shortcut.createF1());
				
			// The message box is built once here and reused for every failed help request.
			this.errMsgBox = getErrMsgBox();
		}

        private InformMsgBox getErrMsgBox()
        {
            InformMsgBox errMsgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
            return errMsgBox;
        }

        private Proc doHelpContentsProc()
        {
            Proc helpContentsProc = new HelpContentsProc(this);
            return helpContentsProc;
        }

        /*-----------------Utils----------------*/

		private static Action createAction(Proc handle, 
								Model labelM, 
								int image, 
								Model enabled,
								Shortcut shortcut)
		{
			ImageOption imageOpt;
			// A negative image index means the action has no icon; the constructor passes -1 for
			// the help action.
			if(image < 0)
			{
				imageOpt = ImageOption.createNone();
			}
			else
			{
				imageOpt = ImageHelper.getImage(image);
			}
			Action a = new Action(handle, imageOpt, shortcut, labelM, enabled, null);
			return a;
		}

		/// <summary>
		/// Runs when the help action fires and reaches the owning manager's fields directly.
		/// </summary>
		public class HelpContentsProc : Proc
		{
			private HelpMgr parentClass;

			public HelpContentsProc(HelpMgr parentClass)
			{
				this.parentClass = parentClass;
			}

            public virtual void run()
			{
				/*If the help page is not directly accessable we can not use the
				 * help. In this situation we have to show an error */
				if(! parentClass.help.helpResourceReachable(((Lang)parentClass.lang.get()).
                                                            getName()))
				{
					// The error is shown with the parent component as owner, using the localized
					// information title and not-found text.
					parentClass.errMsgBox.showError(parentClass.pc,
                        parentClass.dictionary.getInformation(),
						(string)parentClass.dictionary.getHelpFileNotFound().get());
				}
				else
				{
				    parentClass.help.showHelp(
					    parentClass.dictionary.getHelpTitle(),
						((Lang)parentClass.lang.get()).getName());
				}
			}
		}
	}
}
