/*
 * Creates the four menu actions for configuration handling: open, save, reset and toggling
 * save-on-exit. Open, save and reset hand off to FileOperations, while the toggle calls
 * configMM.configToggleMode. The toggle's checked state is not stored here; it is a FilterModel
 * over configM that maps a read-write config mode to true and read-only to false. Each action runs
 * through a small Proc class that holds the ConfigMgr and calls back into its matching private
 * method. All four share one enabled model that is always true.
 */
namespace elmevio.ui.appLogic.mgrs
{
	using com.ms.vjsharp.util;
	using static elmevio.logic.intf.appliers.ConfigCmd;
	using elmevio.ui.appLogic.helpers;
	using elmevio.ui.appLogic.mgrs.operations;
	using elmevio.ui.compLib.@base;
	using elmevio.ui.compLib.types;
	using elmevio.ui.lang;
	using ocean.common;
	using ocean.models;

	/// <summary>
	/// This class has the following responsibles: <pre>
	/// - creating actions that deal with config </pre>
	/// </summary>

	public class ConfigMgr
	{           
		/// <summary>
		/// Shared constant model, so every action built here is permanently enabled.
		/// </summary>
		private static readonly Model TRUE_MODEL = new ConstModel(java.lang.Boolean.TRUE);
            
		private readonly Model enabled;
            
		private readonly MMIntf configMM;
		private readonly FileOperations fileOperations;
            
		private readonly Model configM;

		public readonly Action openConfigAction;
		public readonly Action saveConfigAction;
		public readonly Action resetConfigAction;
		public readonly Action setSaveOnExitAction;

		/// <summary>
		/// configM must be assigned before the actions are built, since getSaveOnExitM wraps it for
		/// the last action.
		/// </summary>
		public ConfigMgr(Model configM, MMIntf configMM, FileOperations fileOperations, Dictionary dictionary)
		{
			this.configM = configM;
			this.configMM = configMM;
			this.fileOperations = fileOperations;

			enabled = TRUE_MODEL;

			openConfigAction = createAction(this.doOpenConfigProc(), dictionary.getConfigOpenFileActionName(), -1, enabled, Shortcut.createNone(), null);
			saveConfigAction = createAction(this.doSaveConfigProc(), dictionary.getConfigSaveFileActionName(), -1, enabled, Shortcut.createNone(), null);
			resetConfigAction = createAction(this.doResetConfigProc(), dictionary.getConfigResetFileActionName(), -1, enabled, Shortcut.createNone(), null);
			// This is the only action given a selected-state model; the other three pass null.
			setSaveOnExitAction = createAction(this.doSetSaveOnExitProc(), dictionary.getConfigSaveOnExitActionName(), -1, enabled, Shortcut.createNone(), this.getSaveOnExitM());
		}

		Proc doOpenConfigProc()
		{
			Proc result = (Proc) new DoOpenConfigProc(this);
			return result;
		}

		void doOpenConfig()
		{
			fileOperations.doOpenConfigProc();
		}

		Proc doSaveConfigProc()
		{
			Proc result = (Proc) new DoSaveConfigProc(this);
			return result;
		}

		void doSaveConfig()
		{
			fileOperations.doSaveConfigProc();
		}

		Proc doResetConfigProc()
		{
			Proc result = (Proc) new DoResetConfigProc(this);
			return result;
		}

		void doResetConfig()
		{
			fileOperations.doResetConfigProc();
		}

		Proc doSetSaveOnExitProc()
		{
			Proc result = (Proc) new DoSetSaveOnExitProc(this);
			return result;
		}

		/// <summary>
		/// Only the mode is toggled here; the action's checked state follows from configM through
		/// GetSaveOnExitMFilter.
		/// </summary>
		void doSetSaveOnExit()
		{
			configMM.configToggleMode();
		}

		public virtual Model getConfigM()
		{
			Model result = configM;
			return result;
		}

		Model getSaveOnExitM()
		{
			Model result = new FilterModel(configM, (Filter) new GetSaveOnExitMFilter(this));
			return result;
		}

		public class GetSaveOnExitMFilter : Filter
		{
			public GetSaveOnExitMFilter(ConfigMgr enclosing)
			{
				this.enclosing = enclosing;
			}

			/// <summary>
			/// Maps the config mode to a BoolOption: ReadOnly gives false, ReadWrite gives true,
			/// and any other mode throws through Err.errM.
			/// </summary>
			public virtual object filter(object o)
			{
				elmevio.config.FullConfig config = (elmevio.config.FullConfig) o;
				elmevio.config.ConfigMode mode = config.getConfig().getMode();
				object result;
				if (mode.isReadOnly())
				{
					result = elmevio.ui.framework.types.BoolOption.createFalse();
				}
				else if (mode.isReadWrite())
				{
					result = elmevio.ui.framework.types.BoolOption.createTrue();
				}
				else
				{
					throw Err.errM(mode);
				}
				return result;
			}

			private ConfigMgr enclosing;
		}

		/// <summary>
		/// A negative image index means no image; every caller here passes -1, so none of these
		/// actions shows one.
		/// </summary>
		static Action createAction(Proc handle, Model labelM, int image, Model enabled, Shortcut shortcut, Model selectedOrNull)
		{
			elmevio.ui.framework.types.ImageOption iop;
			if (image < 0)
			{
				iop = elmevio.ui.framework.types.ImageOption.createNone();
			}
			else
			{
				iop = ImageHelper.getImage(image);
			}
			Action result = new Action(handle, iop, shortcut, labelM, enabled, selectedOrNull);
			return result;
		}

		/// <summary>
		/// Adapter that lets the Action invoke doOpenConfig on the owning ConfigMgr; the three
		/// classes below follow the same pattern.
		/// </summary>
		public class DoOpenConfigProc : Proc
		{
			public virtual void run()
			{
				enclosing.doOpenConfig();
			}

			public DoOpenConfigProc(ConfigMgr enclosing)
			{
				this.enclosing = enclosing;
			}

			ConfigMgr enclosing;
		}

		public class DoSaveConfigProc : Proc
		{
			public virtual void run()
			{
				enclosing.doSaveConfig();
			}

			public DoSaveConfigProc(ConfigMgr enclosing)
			{
				this.enclosing = enclosing;
			}

			ConfigMgr enclosing;
		}

		public class DoResetConfigProc : Proc
		{
			public virtual void run()
			{
				enclosing.doResetConfig();
			}

			public DoResetConfigProc(ConfigMgr enclosing)
			{
				this.enclosing = enclosing;
			}

			ConfigMgr enclosing;
		}

		public class DoSetSaveOnExitProc : Proc
		{
			public virtual void run()
			{
				enclosing.doSetSaveOnExit();
			}

			public DoSetSaveOnExitProc(ConfigMgr enclosing)
			{
				this.enclosing = enclosing;
			}

			ConfigMgr enclosing;
		}
	}
}
