/*
 * Checks the arguments passed to a stored query against the query's declared entity params and
 * value params, and builds a corrected argument list. The public static entry points wrap the
 * schema in a validator instance; the schema in the readonly oddl field is the only state the
 * methods share. The correcting path goes like this: entity params are checked against the SQL or
 * XML mapping in isEntityArgOK, and failing args are replaced by empty entity values. Value params
 * and obsolete arguments are then handed to RSQueryArgsValidatorHelper, and duplicate names are
 * collapsed by removeRepeatedArgs before the result is wrapped. doCheckArgs is a stricter path
 * that reports each problem through ensure instead of correcting it.
 */
using System;

using ocean.common;
using o = ocean.common;

using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.impl.common;

namespace elmevio.odl.impl.validator
{
	/// <summary>
	/// Summary description for RSQueryArgsValidator.
	/// </summary>
	public class RSQueryArgsValidator
	{
		/// <summary>
		/// Return values of the check methods are written as VALID or !VALID, so false means a
		/// failed check.
		/// </summary>
		private const bool VALID = true;
		private const int XML_PK_SIZE = 1;    // pk size in args of _keyString_ query

		/// <summary>
		/// The schema whose mapping (SQL or XML) decides how entity args are checked; null only on
		/// the no-schema paths, which never create an instance.
		/// </summary>
		private readonly ODDLSchema oddl;

		private RSQueryArgsValidator(ODDLSchema oddl)
		{
			this.oddl = oddl;
		}

		/// <summary>
		/// Check query args passed through the DB API interface.
		/// </summary>
		public static RSQueryArgsValidationResult validateAPIArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull) {
			// Behaves exactly like validateAndCorrectArgs: with a schema the args are checked
			// against its mapping, and without one every supplied entity arg is treated as
			// invalid.
			if (oddlOrNull != null) {
				RSQueryArgsValidator validator = new RSQueryArgsValidator(oddlOrNull);
				return validator.validateAndCorrect(args, entityParams, valueParams);
			} else { // no oddl, no entity mapping
				return validateAndCorrectNoODDL(args, entityParams, valueParams);
			}
		}


		public static RSQueryArgsValidationResult validateAndCorrectArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull) {
			if (oddlOrNull != null) {
				RSQueryArgsValidator validator = new RSQueryArgsValidator(oddlOrNull);
				return validator.validateAndCorrect(args, entityParams, valueParams);
			} else { // no oddl, no entity mapping
				return validateAndCorrectNoODDL(args, entityParams, valueParams);
			}
		}

		/// <summary>
		/// Runs the strict check, which reports through ensure and ODLErr.warn rather than
		/// returning a corrected list.
		/// </summary>
		public static void validateArgs(RSQueryArgs args, RSQueryParams @params, RSQueryValueParams params2, ODDLSchema oddl) {
			RSQueryArgsValidator validator = new RSQueryArgsValidator(oddl);
			validator.doCheckArgs(args, @params, params2);
		}

		/// <summary>
		/// Only a false condition reaches ODLErr.validationErr with the message.
		/// </summary>
		private static void ensure(bool b, string @string) {
			if (! b) ODLErr.validationErr(@string);
		}

		/// <summary>
		/// Corrects entity args without collecting the invalid ones, so the caller gets only the
		/// repaired list.
		/// </summary>
		public static RSQueryArgs correctEntityArgs(RSQueryArgs args, RSQueryParams entityParams, ODDLSchema oddl) {
			RSQueryArgsValidator validator = new RSQueryArgsValidator(oddl);
			RSQueryArgs rt = validator.correctEntityArgs(args, entityParams);
			return rt;
		}

		public static RSQueryArgs resetEntityArg(string argName, int colsNum, RSQueryArgs args) {
			// If no arg has this name, the same list is returned untouched, so a missing entity
			// arg is never created here.
			RSQueryArg argOrNull = tryFindArg(argName, args);
			if (argOrNull == null) return args; // nothing changed

			// Only the first arg with this name is removed, and the new one is appended at the
			// end, so its position changes.
			args = removeArg(argName, args);
			// With colsNum equal to the entity's key column count, the empty strings pass
			// isEntityArgOK, which skips type checks on "" elements; for example, 2 gives ["",
			// ""].
			args = args.add(RSQueryArg.create(argName, mkEmptyValues(colsNum)));
			return args;
		}

		public static RSQueryArgs removeUnusedArgs(RSQueryArgs args, RSQueryParams @params, RSQueryValueParams params2) {
			// Keeps the input order and drops any arg named by neither an entity param nor a value
			// param.
			RSQueryArgs argsOut = RSQueryArgs.EMPTY;
			for (int i=0; i<args.size(); i++) {
				string argName = args.get(i).getName();
				if (@params.hasKey(argName) || params2.hasKey(argName))
					argsOut = argsOut.add(args.get(i));
			}
			return argsOut;
		}

		private static RSQueryArgValue mkEmptyValues(int size) {
			DataValueArray values = DataValueArray.EMPTY;
			// A size of zero or less yields an empty value array.
			for (int i=0; i<size; i++) values = values.add("");
			return RSQueryArgValue.createValue(values);
		}

		// check entity params - do replacement
		private RSQueryArgs correctEntityArgs(RSQueryArgs args, RSQueryParams entityParams) {
			// Output holds the entity-param args first, in param order, then every other arg in
			// input order; entity params without an arg are left out entirely.
			RSQueryArgs argsOut = RSQueryArgs.EMPTY;
			RSQueryParams.Entry[] all = entityParams.getAll();
			for (int i=0; i<all.Length; i++) { // over query params
				RSQueryParams.Entry p = all[i];
				Err.errN(p);
				string p_key = p.key;
				RSQueryArg argOrNull = RSQueryArgsValidatorHelper.tryFindArg(args, p_key);
				if (argOrNull == null) continue;

				EntityRef entRef = p.value;
				// A failing arg keeps its name but gets the mapping's empty value for that entity,
				// so the query still receives a value for the param.
				if (! isEntityArgOK(argOrNull.getValue(), entRef, argOrNull.getName()))
					argsOut = argsOut.add(RSQueryArg.create(argOrNull.getName()
								, RSQueryArgHelper.getEmptyEntityArgValue(entRef.getEntityName(), oddl)));
				else
					argsOut = argsOut.add(argOrNull);
			}
			// Every arg not named by an entity param is appended, and duplicates among them pass
			// through unchanged.
			for (int i=0, count=args.size(); i<count; i++) { // over args
				RSQueryArg arg = args.get(i);
				if (! entityParams.hasKey(arg.getName()))
					argsOut = argsOut.add(arg);
			}
			return argsOut;
		}

		// ===================================
		// helper methods

		private static RSQueryArg tryFindArg(string argName, RSQueryArgs args) {
			// Linear search by exact name; the first match wins.
			for (int i = 0, size=args.size(); i < size; i++) {
				RSQueryArg arg = args.get(i);
				if (string.Equals(arg.getName(), argName))
					return arg;
			}
			return null;
		}

		private static RSQueryArgs removeArg(string argName, RSQueryArgs args) {
			for (int i = 0, size=args.size(); i < size; i++) {
				RSQueryArg arg = args.get(i);
				if (string.Equals(arg.getName(), argName))
					return args.remove(i);
			}
			return args;
		}

		private RSQueryArgsValidationResult validateAndCorrect(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams) {
			// Two lists are built in parallel: argsOut is what the query will run with, and
			// invalidArgs holds the original bad args so the caller can report them.
			RSQueryArgs argsOut = RSQueryArgs.EMPTY;      // correct args
			RSQueryArgs invalidArgs = RSQueryArgs.EMPTY;  // with incorrect value

			RSQueryParams.Entry[] all = entityParams.getAll();
			for (int i=0; i<all.Length; i++) {
				RSQueryParams.Entry p = all[i];
				Err.errN(p);
				string p_key = p.key;
				EntityRef p_value = p.value;

				// A name declared as both an entity param and a value param is reported but still
				// processed as an entity param here.
				if (valueParams.hasKey(p_key))
					showError(" duplicate definition of query param, name=" + p_key);

				RSQueryArg argOrNull = RSQueryArgsValidatorHelper.tryFindArg(args, p_key);
				// A missing entity arg is not counted as invalid; a null value is put in its
				// place.
				if (argOrNull == null) {
					argsOut = argsOut.add(RSQueryArgsValidatorHelper.makeNullValueForMissingParam(p_key));
					continue;
				}

				if (! isEntityArgOK(argOrNull.getValue(), p_value, argOrNull.getName())) {
					invalidArgs = invalidArgs.add(argOrNull);
					argsOut = argsOut.add(RSQueryArg.create(argOrNull.getName()
						, RSQueryArgHelper.getEmptyEntityArgValue(p_value.getEntityName(), oddl)));
				} else
					argsOut = argsOut.add(argOrNull);
			}

			{ // value params
				// Value params are checked by the helper, and its correct and incorrect lists are
				// merged into the two running lists.
				CorrectedQueryArgs cargs = RSQueryArgsValidatorHelper.validateValueParams(args, entityParams, valueParams);
				argsOut = argsOut.concat(cargs.getCorrectArgs());
				invalidArgs = invalidArgs.concat(cargs.getIncorrectArgs());
			}
			
			// check substitution values were not passed
			invalidArgs = invalidArgs.concat(RSQueryArgsValidatorHelper.checkObsoleteArguments(args, entityParams, valueParams));
		
			// Dedup comes last because entity and value processing may both emit an arg of the
			// same name.
			argsOut = removeRepeatedArgs(argsOut);

			// Any invalid arg, including obsolete ones, makes the result incorrect, though it
			// still carries the corrected list.
			if (invalidArgs.size() > 0)
				return RSQueryArgsValidationResult.createIncorrect(
					CorrectedQueryArgs.create(argsOut, invalidArgs));
			else
				return RSQueryArgsValidationResult.createCorrect(argsOut);
		}
		
		private static bool checkArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams) {
			// Reports every problem found rather than stopping at the first one, and returns
			// !VALID if there was any.
			bool res = VALID;

			// no duplicate pnames in args
			for (int i=0; i<args.size(); i++) {
				RSQueryArg arg = args.get(i);
				// Searching only after i means a name given three times is reported twice: once
				// for the first copy and once for the second.
				if (find(i+1, arg.getName(), args)) {
					res = !VALID;
					showError("duplicate param name in parameters: " + arg.getName());
				}
			}

			// every entity param has an arg
			RSQueryParams.Entry[] all = entityParams.getAll();
			for (int i=0; i<all.Length; i++) {
				RSQueryParams.Entry p = all[i];
				Err.errN(p);
				string p_key = p.key;
				if (! find(0, p_key, args)) {
					res = !VALID;
					showError("no value for param in parameters: " + p_key);
				}
			}

			// every value param has an arg
			RSQueryValueParams.Entry[] all2 = valueParams.getAll();
			for (int i=0; i<all2.Length; i++) {
				RSQueryValueParams.Entry p = all2[i];
				Err.errN(p);
				string p_key = p.key;
				if (! find(0, p_key, args)) {
					res = !VALID;
					showError("no value for param in parameters: " + p_key);
				}
			}

			return res;
		}

		/// <summary>
		/// Linear search from index from onward; from = 0 searches the whole list.
		/// </summary>
		private static bool find(int from, string name, RSQueryArgs args) {
			for (int i=from; i<args.size(); i++) {
				if (string.Equals(args.get(i).getName(), name))
					return true;
			}
			return false;
		}

		private static RSQueryArgsValidationResult validateAndCorrectNoODDL(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams) {
			// With no schema there is no mapping to check entity args against, so every entity arg
			// that is present is replaced and recorded as invalid.
			RSQueryArgs argsOut    = RSQueryArgs.EMPTY;  // correct args
			RSQueryArgs invalidArgs  = RSQueryArgs.EMPTY;  // with incorrect value

			{ ///////// entity Valid params
				RSQueryParams.Entry[] all = entityParams.getAll();
				for (int i=0; i<all.Length; i++) {
					RSQueryParams.Entry p = all[i]; Err.errN(p);
					string p_key = p.key;

					if (valueParams.hasKey(p_key))
						showError(" duplicate definition of query param, name=" + p_key);

					RSQueryArg argOrNull = RSQueryArgsValidatorHelper.tryFindArg(args, p_key);
					// Unlike validateAndCorrect, a missing entity arg gets no placeholder here.
					if (argOrNull == null)
						continue;

					// arg for param still presents, but value type is incorrect
					showError("deleted invalid entity argument, name=" + p_key);
					argsOut = argsOut.add(RSQueryArg.create(argOrNull.getName(), RSQueryArgsValidatorHelper.getEmptyEntityParam(p_key)));

					invalidArgs = invalidArgs.add(argOrNull);
				}
			}
			
			{ //////// value params
				CorrectedQueryArgs cargs = RSQueryArgsValidatorHelper.validateValueParams(args, entityParams, valueParams);
				argsOut = argsOut.concat(cargs.getCorrectArgs());
				invalidArgs = invalidArgs.concat(cargs.getIncorrectArgs());
			}

			// check substitution values were not passed
			invalidArgs = invalidArgs.concat(RSQueryArgsValidatorHelper.checkObsoleteArguments(args, entityParams, valueParams));

			argsOut = removeRepeatedArgs(argsOut);

			if (invalidArgs.size() > 0)
				return RSQueryArgsValidationResult.createIncorrect(
					CorrectedQueryArgs.create(argsOut, invalidArgs));
			else
				return RSQueryArgsValidationResult.createCorrect(argsOut);
		}

		private void doCheckArgs(RSQueryArgs args, RSQueryParams @params, RSQueryValueParams params2) {
			// The local VALID shadows the field; key ^ VALID below is true only when the key is
			// absent from the other param set.
			const bool VALID = true;
			ensure(areArgsNamesUnique(args), "args names are not unique");

			RSQueryParams.Entry[] all = @params.getAll();
			for (int i=0; i<all.Length; i++) {
				string key = all[i].key;
				RSQueryArg arg = RSQueryArgsValidatorHelper.tryFindArg(args, key);
				ensure(arg != null, " missing arg for query param, name=" + key);
				EntityRef value = all[i].value;
				checkArg(arg.getValue(), value, arg.getName());
				// Requires that the entity param name is not also a value param.
				ensure((params2.hasKey(key) ^ VALID)
					, " duplicate definition of query param, name=" + key);
			}

			RSQueryValueParams.Entry[] all2 = params2.getAll();
			for (int i=0; i<all2.Length; i++) {
				string key = all2[i].key;
				ParamDataType valueType = all2[i].value;
				RSQueryArg arg = RSQueryArgsValidatorHelper.tryFindArg(args, key);
				ensure(arg != null, " missing arg for query value param, name=" + key);
				RSQueryArgValue value = arg.getValue();
				// A list-typed value param accepts no value or any number of values, each of which
				// must have the param's simple type.
				if (valueType.getList()) {
					if (value.isNone()) {
					} else if (value.isValue()) {
						DataValueArray values = value.asValue();
						for (int j=0; j<values.size(); j++) {
							ensure(RSQueryArgHelper.isTypeCorrect(values.get(j), valueType.getSimpleType())
								, " incorrect type for query value param, name=" + key);
						}
					} else throw Err.errM(value);
				} else {
					// A scalar value param accepts either no value or exactly one value of the
					// right type.
					if (value.isNone()) {
					} else if (value.isValue()) {
						DataValueArray values = value.asValue();
						ensure(values.size() == 1, " expected one arg value for value param, name=" + key);
						ensure(RSQueryArgHelper.isTypeCorrect(values.get(0), all2[i].value.getSimpleType())
							, " incorrect type for query value param, name=" + key);
					} else throw Err.errM(value);
					// The check against duplicate definitions with entity params runs only for
					// scalar value params.
					ensure((@params.hasKey(key) ^ VALID)
						, " duplicate definition of query param, name=" + key);
				}
			}

			// Extra args are only warned about, not rejected.
			for (int i=0; i<args.size(); i++) {
				string argName = args.get(i).getName();
				if (! @params.hasKey(argName) && ! params2.hasKey(argName))
					ODLErr.warn("argument " + argName + " not listed in query params");
			}
		}

		/// remove repeated args
		private static RSQueryArgs removeRepeatedArgs(RSQueryArgs args) {
			// The result comes back in ordinal name order rather than the input order.
			RSQueryArgs argsOut = RSQueryArgs.EMPTY;
			int size = args.size();
			if (size<0) throw new java.lang.NegativeArraySizeException();
			RSQueryArg[] argsCopy = new RSQueryArg[size];
			for (int i=0, count=args.size(); i<count; i++)
				argsCopy[i] = args.get(i);
			Sorter.sort(argsCopy, new ArgNameComparator());
			for (int i=0, count=argsCopy.Length; i<count; i++) {
				RSQueryArg first = argsCopy[i];
				// Each element is kept only if the next one has a different name, so within a run
				// of equal names only the one sorted last survives, with an error for each one
				// dropped. For example, [b, a, b] becomes [a, b].
				if (i == count-1) { // last one
					if (first != null) argsOut = argsOut.add(first);
				} else if (first != null) {
					RSQueryArg second = argsCopy[i+1];
					if (second != null) {
						// If the following element is null, the current one is dropped.
						if (! string.Equals(first.getName(), second.getName()))
							argsOut = argsOut.add(first);
						else showError("args names are not unique");
					}
				}
			} 
			return argsOut;
		}

		/// check if args names are unique
		private static bool areArgsNamesUnique(RSQueryArgs args) {
			// Sorting puts equal names next to each other, so comparing neighbours is enough.
			// Empty or single-name lists count as unique.
			int size = args.size();
			if (size<0) throw new java.lang.NegativeArraySizeException();
			string[] sortedArgs = new string[size];
			for (int i=0, count=args.size(); i<count; i++)
				sortedArgs[i] = args.get(i).getName();
			Sorter.sort(sortedArgs, new NameComparator());
			for (int i=1; i<sortedArgs.Length; i++) {
				string first = sortedArgs[i-1];
				string second = sortedArgs[i];
				// A null name counts as not unique once there are at least two names.
				if (first==null || second==null) return false;
				if (string.Equals(first, second)) return false;
			}

			return true;
		}
		
		private void checkArg(RSQueryArgValue value, EntityRef entRef, string name) {

			// Under an XML mapping an entity arg is a single key string; only a missing value is
			// reported.
			if (oddl.getMapping().isXml()) {
				if (value.isNone())
					showError("entity param has no value");
				else if (value.isValue()) {
					// correct (one arg)
				} else throw Err.errM(value);
			} else if (oddl.getMapping().isSql()) {
				EntitySQLMapping entMap = oddl.getMapping().asSql().getEntities().tryGet(entRef.getEntityName());
				// An unknown entity is only a warning here, while isEntityArgOK rejects it.
				if (entMap == null) {
					ODLErr.warn("unknown entity " + entRef + " for arg " + name);
				} else {
					int entPkSize = entMap.getPkCols().size();
					PKColumns pkCols = entMap.getPkCols();
					// This strict check accepts no value for an SQL entity, while isEntityArgOK
					// rejects it.
					if (value.isNone()) {
						// correct
					} else if (value.isValue()) {
						DataValueArray values = value.asValue();
						ensure(values.size() == entPkSize,
							"arg " + name + " for entity " + entRef + " must have size == " + entPkSize + ", arg value=" + value);
						// Each value must match the primary key column at the same index, or be
						// "", which is accepted as an empty key part.
						for (int i=0; i<entPkSize; i++) {
							ensure(values.get(i).Equals("")
								|| RSQueryArgHelper.isTypeCorrect(values.get(i), pkCols.get(i).getErType())
								, "incorrect entity arg key column type");
						}
					} else throw Err.errM(value);
				}
			} else Err.errM(oddl.getMapping());
		}

		private bool isEntityArgOK(RSQueryArgValue value, EntityRef entRef, string name) {
			const bool VALID = true;

			// The mapping kind decides the rules, and a mapping that is neither SQL nor XML goes
			// to Err.errM.
			Mapping m = oddl.getMapping();
			if (m.isSql()) {
				EntitySQLMapping entMap = m.asSql().getEntities().tryGet(entRef.getEntityName());
				if (entMap == null) {
					showError("unknown entity " + entRef + " for arg " + name);
					return !VALID;
				}
				int entPkSize = entMap.getPkCols().size();
				// For correction purposes an entity arg must carry a value; none counts as
				// invalid.
				if (value.isNone()) {
					showError("entity param has no value");
					return !VALID;
				} else if (value.isValue()) {
					DataValueArray values = value.asValue();
					if (values.size() != entPkSize) {
						showError("arg " + name + " for entity " + entRef + " must have size == " + entPkSize 
							+ ", arg value=" + value);
						return !VALID; 
					}
					PKColumns pkCols = entMap.getPkCols();
					// For example, with two key columns and value ["", x], the size check passes,
					// "" is skipped, and only x is type-checked against the second column.
					for (int i=0; i<entPkSize; i++) {
						if (!values.get(i).Equals("") 
							&& !RSQueryArgHelper.isTypeCorrect(values.get(i)
													,pkCols.get(i).getErType())) {
							showError("incorrect type for arg " + name);
							return !VALID;
						}
					}
					// VALID
				} else throw Err.errM(value);
			} else if (m.isXml()) {
				// An XML entity arg passes whenever it has a value; its content is not inspected.
				if (value.isNone()) {
					showError("entity param has no value");
					return !VALID;
				} else if (value.isValue()) {
					// correct (one arg)
				} else throw Err.errM(value);
			} else throw Err.errM(m);
			return VALID;
		}

		private static void showError(string msg) {
			RSQueryArgsValidatorHelper.showError(msg);
		}

		public class ArgNameComparator : ocean.common.FullComparator {
			#region FullComparator
			/// <summary>
			/// Orders args by the name from RSQueryArgHelper.getArgName, using ordinal comparison
			/// so the order does not depend on culture.
			/// </summary>
			public virtual int compare(object o1, object o2) {
				RSQueryArg first = (RSQueryArg)o1;
				RSQueryArg second = (RSQueryArg)o2;
				string firstName = RSQueryArgHelper.getArgName(first);
				string secondName = RSQueryArgHelper.getArgName(second);
				return string.CompareOrdinal(firstName, secondName);
			}
			#endregion
		}

		public class NameComparator : ocean.common.FullComparator {
			#region FullComparator
			public virtual int compare(object o1, object o2) {
				string a = (string)o1;
				string b = (string)o2;
				// Ordinal comparison lets areArgsNamesUnique detect duplicates by exact character
				// match.
				return string.CompareOrdinal(a, b);
			}
			#endregion
		}
	}
}
