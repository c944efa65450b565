using elmevio.registration.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The installed licences as the About and registration dialogs list them: one line per
	/// licence type, with the number of keys of that type.
	/// </summary>
	public class RegistrationUIHelper
	{
		public static void getRegistrationKeysInfo(Panel panel, CompsFactory cf, RegisteredData regData, Dictionary dictionary)
		{
			int elmevio = 0;
			int sdk = 0;
			for (int i = 0; i < regData.size(); i++)
			{
				RegistrationKeyType keyType = regData.get(i).getKeyType();
				if (keyType.isElmevio())
				{
					elmevio++;
				}
				else if (keyType.isSdk())
				{
					sdk++;
				}
				else
				{
					throw Err.errM(keyType);
				}
			}
			if (elmevio > 0)
			{
				addLine(panel, cf, "Elmevio", elmevio, dictionary);
			}
			if (sdk > 0)
			{
				addLine(panel, cf, "SDK", sdk, dictionary);
			}
		}

		private static void addLine(Panel panel, CompsFactory cf, string type, int count, Dictionary dictionary)
		{
			CompsHelper.addToPanel(panel, cf.createTextLabel(dictionary.getRegisteredLicenceType(new ConstModel(type))));
			CompsHelper.addToPanel(panel, cf.createTextLabel(dictionary.getRegisteredLicenceNumber(new ConstModel(java.lang.Integer.toString(count)))));
		}
	}
}
