/*
 * Checks the arguments supplied for a report query against its declared value parameters and
 * entity parameters, reporting each problem through showError. validateValueParams walks every
 * declared value parameter, finds the matching argument with tryFindArg, tests it with
 * isValueArgOK and, for datetime types, retries after trimming via tryCorrectDateArgByTrimming. It
 * returns the accepted or replaced arguments together with the rejected originals.
 * checkObsoleteArguments is a separate pass that collects arguments matching no declared
 * parameter. All members are static and share no state.
 */
using System;

using ocean.common;
using elmevio.odl.impl.common;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.impl.validator
{
	/**
	 * Provides method to validate arguments for selection of rows in report
	 */
	public class RSQueryArgsValidatorHelper 
	{
	
		/// <summary>
		/// correctedArgs gets exactly one argument per declared value parameter, in declaration
		/// order. A missing argument becomes a none-valued one, and an invalid one is either
		/// replaced by its trimmed form or by a none-valued placeholder. A name also present in
		/// entityParams is only reported; processing continues.
		/// </summary>
		public static CorrectedQueryArgs validateValueParams(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams)
		{
			RSQueryArgs correctedArgs = RSQueryArgs.EMPTY;
			RSQueryArgs incorrectedArgs = RSQueryArgs.EMPTY;

			foreach (RSQueryValueParams.Entry e in valueParams.getAll())
			{
				Err.errN(e);
				String key = e.key;
				if (entityParams.hasKey(key))
					showError(" duplicate definition of query param, name=" + key);
				
				RSQueryArg arg = tryFindArg(args, key);
				if (arg == null) {
					correctedArgs = correctedArgs.add(makeNullValueForMissingParam(key));// не передана переменная
				} else if (!isValueArgOK(arg.getValue(), key, e.value)) { // передана, но не годится по типу
					RSQueryArg correctedArg = tryCorrectDateArgByTrimming(arg, e.value);
					if(correctedArg != null) // попробуем подрезать пробелы
						correctedArgs = correctedArgs.add(correctedArg);
					else {
						// The rejected value is swapped for a none value under the same key, while
						// the original argument is kept in incorrectedArgs.
						correctedArgs = correctedArgs.add(RSQueryArg.create(key, 
															RSQueryArgValue.createNone())); // не передана переменная
						incorrectedArgs = incorrectedArgs.add(arg);
					}
				} else
					correctedArgs = correctedArgs.add(arg); // передана переменная и подходит по типу
			}
			return CorrectedQueryArgs.create(correctedArgs, incorrectedArgs);
		}
		
		/**
		 * попробуем исправить DataTime - обрежем пробелы в начале и конце
		 */
		private static RSQueryArg tryCorrectDateArgByTrimming(RSQueryArg arg,ParamDataType type) {
			// Non-datetime types return null so the caller falls back to the placeholder; any
			// unrecognised type throws.
			DataType simple = type.getSimpleType();
			// если не DataTime - нет смысла
			if(simple.isInteger() || simple.isBoolean() ||
			   simple.isDecimal() || simple.isString() || simple.isError() )
				return null;
			else if(simple.isDatetime()) {
				RSQueryArgValue value = arg.getValue();
				if(value.isNone())
					return null;
				else if(value.isValue()) {
					// пробуем обрезать пробелы в начле и конце - если после этого все верно, вернем иначе нет
					DataValueArray array = DataValueArray.EMPTY;
					DataValueArray av = value.asValue();
					// Example: a non-list parameter given " 2005-12-30 " is trimmed to
					// "2005-12-30", which passes the date check, so the rebuilt argument holds the
					// trimmed string. One failing element rejects the whole argument.
					if(!type.getList() && av.size()>1)
						return null;
					for(int i=0;i<av.size();i++) {
						String word = av.get(i).Trim();
                        if (RSQueryArgHelper.isTypeCorrect(word, simple))
							array = array.add(word);
						else
							return null;
					}
					return RSQueryArg.create(arg.getName(), RSQueryArgValue
                                        .createValue(array));
				} else throw Err.errM(value);
			} else throw Err.errM(simple);
		}
		
		public static RSQueryArgValue getEmptyEntityParam(String entityName){
			RSQueryArgValue ret = RSQueryArgValue.createNone();
			return ret;
		}
		
		/**
		 * проверка - правильно ли указано значение параметра по типу и прочему
		 */
		private static bool isValueArgOK(RSQueryArgValue value, String name,ParamDataType type) {
			// A none value is always accepted. For a list, the whole array goes to the list-aware
			// isTypeCorrect. For a single value, more than one element fails, and an empty array
			// passes here.
			if(type.getList()) {
				if(value.isNone()) return true;
				else if(value.isValue()) {
					DataValueArray array = value.asValue(); 
					if(!RSQueryArgHelper.isTypeCorrect(array, type)) {
						showError(" incorrect type for query value param, name="+name);
						return false;
					} else
						return true;
				} else throw Err.errM(value);
			} else {
				if(value.isNone()) return true;
				else if(value.isValue()) {
					DataValueArray array = value.asValue();
					if(array.size()>1) {
						showError("expected one arg value for value param, name="+name);
						return false;
					} else if(array.size()==1 && 
                                      !RSQueryArgHelper.isTypeCorrect(array.get(0), type.getSimpleType())) {
						showError(" incorrect type for query value param, name="+name);
						return false;
					} else
						return true;
				} else throw Err.errM(value);
			}
		}
		
		public static void showError(String msg) {
            ODLErr.warn("report parameters validation error: " + msg);
		}
		
		/**
		 * ищем в массиве аргументов запроса заданный
		 */
		public static RSQueryArg tryFindArg(RSQueryArgs args,String key) {
			// Linear scan with case-sensitive String.Equals; if names repeat, the first match
			// wins.
			for(int i=0;i<args.size();i++)	if(eqStr(args.get(i).getName(), key))
												return args.get(i);
			return null;
		}
	
		private static bool eqStr(String @string, String key)
		{
			return @string.Equals(key);
		}
		
		/// <summary>
		/// Reports and returns, in input order, every argument whose name is in neither parameter
		/// set; args itself is left unchanged.
		/// </summary>
		public static RSQueryArgs checkObsoleteArguments(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams) {
			RSQueryArgs obsoleteArgs = RSQueryArgs.EMPTY;

			for(int i=0;i<args.size();i++) 
			{
				RSQueryArg arg = args.get(i);
				String argName = arg.getName();
				if(!entityParams.hasKey(argName) &&
				   !valueParams.hasKey(argName)) {
					showError("argument "+argName+" not listed in query params");
					obsoleteArgs = obsoleteArgs.add(arg);
				}
			}
			return obsoleteArgs;
		}
		
		public static RSQueryArg makeNullValueForMissingParam(String argName) 
		{
		    // Builds an argument whose value is RSQueryArgValue.createNone().
		    RSQueryArg ret = RSQueryArgHelper.createArgWithEmptyValue(argName);
		    return ret;
		}
	
	}
}
