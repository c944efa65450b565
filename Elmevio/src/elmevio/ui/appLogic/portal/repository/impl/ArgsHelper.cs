/*
 * Repairs query arguments before use. correctArgs turns the report's entity parameters into
 * RSQueryParams, then lets the ODL validator check and correct the arguments against them, the
 * value parameters and an optional schema. It then fills defaults from the value parameters.
 * Corrected arguments are kept whether the validator reports them correct or incorrect.
 */
using ocean.common;
using elmevio.odl.helpers;
using elmevio.odl.intf;
using elmevio.reportschema.document;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.portal.repository.impl;

namespace elmevio.ui.appLogic.portal.repository.impl
{
	public class ArgsHelper
	{
		public static elmevio.odl.intf.types.query.RSQueryArgs correctArgs(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams entityParams, elmevio.odl.intf.types.query.RSQueryValueParams valueParams, elmevio.odl.intf.types.erschema.ODDLSchema oddlOrNull)
		{
			elmevio.odl.intf.ODLValidatorIntf a = elmevio.odl.ODLFactory.createValidator();
			elmevio.odl.intf.types.query.RSQueryArgsValidationResult b = a.validateAndCorrectArgs(args, extractRSQueryParams(entityParams), valueParams, oddlOrNull);
			if (b.isCorrect())
			{
				args = b.asCorrect();
			}
			else if (b.isIncorrect())
			{
				args = b.asIncorrect().getCorrectArgs();
			}
			else 
			{
				// Any other validation outcome is unexpected and throws with the result attached.
				throw ocean.common.Err.errM(b);
			}

			args = elmevio.odl.helpers.ValueParamsHelper.setDefaultArgs(args, valueParams);

			elmevio.odl.intf.types.query.RSQueryArgs c = args;

			return c;
		}

		/// <summary>
		/// Starts from RSQueryParams.EMPTY, so an empty entry list yields EMPTY. Each entry's key
		/// maps to its value's getRef(), and each put result is assigned back to b.
		/// </summary>
		private static elmevio.odl.intf.types.query.RSQueryParams extractRSQueryParams(elmevio.reportschema.document.RSEntityParams @params)
		{
			elmevio.reportschema.document.RSEntityParams.Entry[] a = @params.getAll();
			elmevio.odl.intf.types.query.RSQueryParams b = elmevio.odl.intf.types.query.RSQueryParams.EMPTY;
			int c;
			elmevio.reportschema.document.RSEntityParams.Entry d;
			for (c = 0;c < a.Length; c = c + 1)
			{
				d = a[c];
				ocean.common.Err.errN(d);
				b = b.put(d.key, d.value.getRef());
			}

			elmevio.odl.intf.types.query.RSQueryParams e = b;

			return e;
		}
	}
}
