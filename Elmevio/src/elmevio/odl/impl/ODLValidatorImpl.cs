/*
 * Provides the ODL validation services behind ODLValidatorIntf, each public method passing its
 * arguments unchanged to a static helper and returning whatever that helper returns. Most methods
 * go to RSQueryArgsValidator, which covers checking, correcting, resetting and pruning query
 * arguments. The rest go to DataChecker, ODDLValidator, RSQueryArgHelper and SqlIdentValidator.
 * The class keeps no fields of its own.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using elmevio.odl.intf.types.datatypes;
namespace elmevio.odl.impl
{
    using elmevio.odl.impl.validator;
    using elmevio.odl.intf.types.erschema;
    using elmevio.odl.intf.types.query;

    [JavaInterfaces("1;elmevio/odl/intf/ODLValidatorIntf;")]
    public class ODLValidatorImpl
        : elmevio.odl.intf.ODLValidatorIntf
    {
        #region Public instance methods.

        /// <summary>
        /// Takes the type before the value, the reverse of isTypeCorrect below, and the two go to
        /// different helpers.
        /// </summary>
        public virtual bool checkData(elmevio.odl.intf.types.datatypes.DataType type, string value)
        {
            bool result = DataChecker.check(type, value);
            return result;
        }

        /// <summary>
        /// Returns nothing, so any outcome of validation comes from ODDLValidator itself.
        /// </summary>
        public virtual void validateOddl(ODDLSchema oddl)
        {
            ODDLValidator.validateOddl(oddl);
            return;
        }

        public virtual void validateArgs(RSQueryArgs args, RSQueryParams @params, RSQueryValueParams params2, ODDLSchema oddl)
        {
            RSQueryArgsValidator.validateArgs(args, @params, params2, oddl);
            return;
        }

        public virtual bool isTypeCorrect(string value, elmevio.odl.intf.types.datatypes.DataType type)
        {
            bool result = RSQueryArgHelper.isTypeCorrect(value, type);
            return result;
        }

        public virtual bool isIdentValid(string ident)
        {
            bool result = SqlIdentValidator.isIdentValid(ident);
            return result;
        }

        /// <summary>
        /// validateAndCorrectArgs and validateAPIArgs take the same four arguments and differ only
        /// in which RSQueryArgsValidator method they call.
        /// </summary>
        public virtual RSQueryArgsValidationResult validateAndCorrectArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull)
        {
            RSQueryArgsValidationResult result = RSQueryArgsValidator.validateAndCorrectArgs(args, entityParams, valueParams, oddlOrNull);
            return result;
        }

        public virtual RSQueryArgsValidationResult validateAPIArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull)
        {
            RSQueryArgsValidationResult result = RSQueryArgsValidator.validateAPIArgs(args, entityParams, valueParams, oddlOrNull);
            return result;
        }

        public virtual RSQueryArgs resetEntityArg(string argName, int colsNum, RSQueryArgs args)
        {
            RSQueryArgs result = RSQueryArgsValidator.resetEntityArg(argName, colsNum, args);
            return result;
        }

        public virtual RSQueryArgs correctEntityArgs(RSQueryArgs args, RSQueryParams entityParams, ODDLSchema oddl)
        {
            RSQueryArgs result = RSQueryArgsValidator.correctEntityArgs(args, entityParams, oddl);
            return result;
        }

        /// <summary>
        /// Unlike the other argument methods, removeUnusedArgs takes no ODDL schema, only the
        /// entity and value parameters.
        /// </summary>
        public virtual RSQueryArgs removeUnusedArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams)
        {
            RSQueryArgs result = RSQueryArgsValidator.removeUnusedArgs(args, entityParams, valueParams);
            return result;
        }

        #endregion

    }
}
