/*
 * Registration handling: get the data or an error, parse a RegistrationKey from text, and give a
 * key's path.
 */
namespace elmevio.ui.appLogic.intf
{
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.registration.types ;
	
	[JavaInterface()]
	public interface RegistrationHandler
	{
		RegistrationDataOrError getRegistrationData();
		RegistrationKey tryParseRegisteredData(String data);
		String getPathForKey(RegistrationKey key);
	}
}
