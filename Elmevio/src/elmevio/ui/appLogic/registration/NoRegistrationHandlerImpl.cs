/*
 * RegistrationHandler that reports no registration is needed. Only getRegistrationData is usable,
 * because its two key-related methods always throw.
 */
using System;
using elmevio.ui.appLogic.intf;
using elmevio.registration.types;
using ocean.common;

namespace elmevio.ui.appLogic.registration {
	public class NoRegistrationHandlerImpl : RegistrationHandler {
		public RegistrationDataOrError getRegistrationData() {
			RegistrationDataOrError res = RegistrationDataOrError.createData(RegistrationData.createNoNeedToRegister());
			return res;
		}

		public RegistrationKey tryParseRegisteredData(String data) {
			throw Err.err("invalid use of NoRegistrationHandler");
		}

		public String getPathForKey(RegistrationKey key) {
			throw Err.err("invalid use of NoRegistrationHandler");
		}
	}
}
