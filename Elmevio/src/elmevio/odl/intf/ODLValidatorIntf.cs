/*
 * Declares validation for data values, identifiers, ODDL schemas and query arguments, along with
 * methods that return corrected or reduced RSQueryArgs instead of only checking.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.intf
{
    public interface ODLValidatorIntf
    {
        bool checkData(DataType type, string value);
		void validateOddl(ODDLSchema oddl);
        /// <summary>
        /// Returns nothing, so any failure has to be reported by some other means than a return
        /// value.
        /// </summary>
        void validateArgs(RSQueryArgs args,RSQueryParams @params,
            RSQueryValueParams params2,
            ODDLSchema oddl);

        bool isTypeCorrect(string value, DataType type);
        bool isIdentValid(string ident);

		RSQueryArgs resetEntityArg(string argName,int colsNum,RSQueryArgs args);
		/// <summary>
		/// validateAndCorrectArgs and validateAPIArgs take the same inputs and return the same
		/// result type. Their names mark the schema as optional.
		/// </summary>
		RSQueryArgsValidationResult validateAndCorrectArgs(RSQueryArgs args,
			RSQueryParams entityParams,
			RSQueryValueParams valueParams,
			ODDLSchema oddlOrNull);
		RSQueryArgsValidationResult validateAPIArgs(RSQueryArgs args,
			RSQueryParams entityParams,
			RSQueryValueParams valueParams,
			ODDLSchema oddlOrNull);
		/// <summary>
		/// Takes only the entity parameters, not the value parameters.
		/// </summary>
		RSQueryArgs correctEntityArgs(RSQueryArgs args,
			RSQueryParams entityParams,
			ODDLSchema oddl);
		/// <summary>
		/// Takes no schema, only the arguments and both parameter sets.
		/// </summary>
		RSQueryArgs removeUnusedArgs(
			RSQueryArgs args,
			RSQueryParams entityParams,
			RSQueryValueParams valueParams);
    }
}
