/*
 * Builds the About command and, when it runs, collects the About dialog's text from the dictionary
 * and the registration model. The constructor creates showAboutAction around a ShowAboutProc that
 * calls back into show. show builds an AboutDesc and opens AboutDialog on the parent component.
 * Every text value and the registration state are read when the dialog opens, not when the manager
 * is built.
 */
using System;
using ocean.common;
using ocean.models;
using java.lang;
using elmevio.registration.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.lang;


namespace elmevio.ui.appLogic.mgrs
{
	public class AboutMgr
	{
		private readonly Model enabled;
		private readonly Dictionary dictionary;
		public readonly elmevio.ui.compLib.@base.Action showAboutAction;
		private readonly ParentComp pc;
		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;
		private readonly ImageFactory iFactory;
		private readonly ElmevioCompsFactory gFactory;
		private readonly string version;
		private readonly Model regM;

		public AboutMgr(ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, ImageFactory iFactory, ElmevioCompsFactory gFactory, Model enabled, Dictionary dictionary, string version, Model regM)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.iFactory = iFactory;
			this.gFactory = gFactory;
			this.enabled = enabled;
			this.dictionary = dictionary;
			this.version = version;
			this.regM = regM;
			// Image -1 selects no icon, and the constant TRUE model keeps the action enabled
			// whatever the enabled field holds.
			this.showAboutAction = createAction(doShowAboutProc(), dictionary.getAboutElmevioAppmenu(), -1, new ConstModel(java.lang.Boolean.TRUE), Shortcut.createNone());
		}

		/// <summary>
		/// A negative image index yields ImageOption.createNone; any other index is looked up
		/// through ImageHelper, so the constructor's -1 gives no icon.
		/// </summary>
		private static elmevio.ui.compLib.@base.Action createAction(Proc handle, Model labelM, int image, Model enabled, Shortcut shortcut)
		{
			elmevio.ui.framework.types.ImageOption imageOpt;
			if (image < 0)
			{
				imageOpt = elmevio.ui.framework.types.ImageOption.createNone();
			}
			else
			{
				imageOpt = ImageHelper.getImage(image);
			}
			elmevio.ui.compLib.@base.Action act = new elmevio.ui.compLib.@base.Action(handle, imageOpt, shortcut, labelM, enabled, null);
			return act;
		}

		private Proc doShowAboutProc()
		{
			Proc proc = new ShowAboutProc(this);
			return proc;
		}

		private void show()
		{
			AboutDesc data = getAboutDesc();
			AboutDialog.show(pc, cFactory, data, dictionary);
		}

		private AboutDesc getAboutDesc()
		{
			// Each dictionary call returns a model, and get() reads its current text; the cast
			// assumes that value is a string.
			string appname = (string)dictionary.getApplicationNameSimple(new Model[] { new ConstModel(""), new ConstModel("") }).get();
			// The version line shows the fixed text from getVersion, while the version string
			// passed to the constructor appears as the build.
			string version = (string)dictionary.getAboutVersion(new ConstModel(getVersion())).get();
			string build = (string)dictionary.getAboutBuild(new ConstModel(getBuild())).get();
			string visitUrl = "http://www.vendor.example/";
			string copyRight = (string)dictionary.getAboutCopyright().get();
			// visitUrl is inserted as the argument of the visit text rather than shown on its own.
			string visit = (string)dictionary.getAboutVisit(new ConstModel(visitUrl)).get();
			AboutDesc data = AboutDesc.create(appname, version, build, 0, copyRight, visit, getRegistrationData());
			return data;
		}

		/// <summary>
		/// Converts the registration model's value into the dialog's own RegistrationData type; any
		/// state that is neither data nor error, or data of an unknown kind, throws through
		/// Err.errM.
		/// </summary>
		private elmevio.ui.appLogic.mgrs.types.RegistrationData getRegistrationData()
		{
			// The cast throws InvalidCastException if regM holds anything other than a
			// RegistrationDataOrError.
			RegistrationDataOrError dataOrError = (RegistrationDataOrError)regM.get();
			elmevio.ui.appLogic.mgrs.types.RegistrationData regData;
			if (dataOrError.isData())
			{
				elmevio.registration.types.RegistrationData data = dataOrError.asData();
				if (data.isUnregistered())
				{
					regData = elmevio.ui.appLogic.mgrs.types.RegistrationData.createUnregistered();
				}
				else
				{
					if (data.isRegistered())
					{
						// Only the registered case carries a payload from the source value; the
						// other cases map to bare markers.
						regData = elmevio.ui.appLogic.mgrs.types.RegistrationData.createRegistered(data.asRegistered());
					}
					else
					{
						if (data.isNoNeedToRegister())
						{
							regData = elmevio.ui.appLogic.mgrs.types.RegistrationData.createNoNeedToRegister();
						}
						else
						{
							throw Err.errM(data);
						}
					}
				}
			}
			else
			{
				if (dataOrError.isError())
				{
					regData = elmevio.ui.appLogic.mgrs.types.RegistrationData.createError();
				}
				else
				{
					throw Err.errM(dataOrError);
				}
			}
			return regData;
		}

		private string getBuild()
		{
			// The build is the constructor's version string, passed through unchanged.
			string build = this.version;
			return build;
		}

		private string getVersion()
		{
			string version = "2006";
			return version;
		}

		/// <summary>
		/// Adapts the Proc interface to the manager's private show method; as a nested class it can
		/// call that method on its owner.
		/// </summary>
		public class ShowAboutProc : Proc
		{
			private AboutMgr owner;

			public virtual void run()
			{
				// Each run builds a new description, so language or registration changes since the
				// last run are shown.
				owner.show();
			}

			public ShowAboutProc(AboutMgr owner) : base()
			{
				this.owner = owner;
			}
		}
	}
}
