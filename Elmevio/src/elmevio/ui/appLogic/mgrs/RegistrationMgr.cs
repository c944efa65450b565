using System;
using elmevio.registration.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.compLib.@base;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Help › Register: the entered key is checked by the registration handler; a key it
	/// accepts is written to the file the handler names for its type and added to the
	/// application state. A key the handler rejects changes nothing.
	/// </summary>
	public class RegistrationMgr
	{
		public readonly Action registerAction;

		private readonly AppComp app;

		public RegistrationMgr(AppComp app)
		{
			this.app = app;
			registerAction = LogicMgr.createAction(new RegisterProc(this), -1, app.getDictionary().getRegisterApplication(), null,
				new ConstModel(java.lang.Boolean.TRUE));
		}

		private void register()
		{
			Dictionary d = app.getDictionary();
			string text = RegistrationDialog.tryShow(app.getParentComp(), app.getCFactory(), d, app.getRegistrationM());
			if (text == null) {
				return;
			}
			RegistrationHandler handler = app.getRegistrationHandler();
			RegistrationKey key = handler.tryParseRegisteredData(text);
			if (key == null) {
				app.getErrorDialog().show(d.getRegisterDialogTitle(), d.getRegistrationCodeInvalid());
				return;
			}
			string path = handler.getPathForKey(key);
			try {
				string dir = System.IO.Path.GetDirectoryName(path);
				if (!string.IsNullOrEmpty(dir)) {
					System.IO.Directory.CreateDirectory(dir);
				}
				System.IO.File.WriteAllText(path, text, System.Text.Encoding.UTF8);
			} catch (Exception) {
				app.getErrorDialog().show(d.getRegisterDialogTitle(), d.getRegistrationCannotWriteFile(new ConstModel(path)));
				return;
			}
			app.getAppMM().addRegistrationKey(key);
			MsgBox.getInformMsgBox(app.getCFactory(), d).showInform(app.getParentComp(), d.getRegisterDialogTitle(), (string)d.getSuccessfulRegistrationMesg().get());
		}

		private class RegisterProc : Proc
		{
			private readonly RegistrationMgr owner;
			public RegisterProc(RegistrationMgr owner) { this.owner = owner; }
			public virtual void run() { owner.register(); }
		}
	}
}
