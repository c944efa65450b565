using elmevio.config;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.models.common;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using FSPath = elmevio.ui.compLib.types.FSPath;

namespace elmevio.ui.appLogic.mgrs.operations
{
	/// <summary>
	/// The settings file operations of the Settings menu: load the settings from a file, save
	/// them to one, and restore the defaults.
	/// </summary>
	public class FileOperations
	{
		private const string CONFIG_EXT = "xml";

		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly FileOperationsHandler handler;
		private readonly Model configM;
		private readonly elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		private readonly Dictionary dictionary;

		public FileOperations(ParentComp parentComp, CompsFactory cFactory, FileOperationsHandler handler, Model configM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM, Dictionary dictionary)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.handler = handler;
			this.configM = configM;
			this.configMM = configMM;
			this.dictionary = dictionary;
		}

		private FullConfig getConfig()
		{
			FullConfig rval = (FullConfig) configM.get();
			return rval;
		}

		private ExtensionFilter getFilter()
		{
			ExtensionFilter rval = FileHelper.createSingleExtFilter(dictionary.getConfigFileFilterDescr(), CONFIG_EXT);
			return rval;
		}

		public virtual void doOpenConfigProc()
		{
			FileDialogResult file = cFactory.showOpenFileDialog(parentComp, FSPath.create("./"), getFilter(), dictionary);
			if (file.isOK())
			{
				FSPath path = file.asOK();
				Configuration conf = handler.tryReadConfig(path);
				if (conf == null)
				{
					showError(dictionary.getConfigReadError());
				}
				else
				{
					configMM.openConfig(FullConfig.create(conf, FSPathOption.mkPath(path.getPath()), getConfig().getQuietMode()));
				}
			}
			else if (!file.isCANCEL())
			{
				throw Err.errM(file);
			}
		}

		public virtual void doSaveConfigProc()
		{
			FSPath dir = FileHelper.fixPathExtension(FSPath.create("./"), CONFIG_EXT, handler.getFileSeparator());
			FileDialogResult file = cFactory.showSaveFileDialog(parentComp, dir, getFilter(), dictionary, CONFIG_EXT, MsgBox.getQuestionMsgBox(cFactory, dictionary));
			if (file.isOK())
			{
				bool saved = handler.saveConfig(file.asOK(), getConfig().getConfig());
				if (!saved)
				{
					showError(dictionary.getConfigWriteError());
				}
			}
			else if (!file.isCANCEL())
			{
				throw Err.errM(file);
			}
		}

		/// <summary>
		/// The default settings, in the mode (read-only or not) the current ones have.
		/// </summary>
		public virtual void doResetConfigProc()
		{
			FullConfig current = getConfig();
			FullConfig initial = Consts.getInitialConfig(current.getConfig().getMode().isReadOnly());
			configMM.openConfig(FullConfig.create(initial.getConfig(), current.getConfigFile(), current.getQuietMode()));
		}

		private void showError(Model textM)
		{
			MsgBox.getInformMsgBox(cFactory, dictionary).showError(parentComp, dictionary.getFailureCaption(), (string) textM.get());
		}
	}
}
