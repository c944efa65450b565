/*
 * Builds one dialog parameter per primary key column from the schema's XML or SQL mapping, turns
 * user strings into dialog values, and wraps those values as entity query arguments. Parameters
 * from getDialogParams are passed to tryToDialogParamValues, which type-checks each string at the
 * same position through the shared static validator. Its values then go through getRSQueryArgValue
 * to become an argument value. setArgAsEmpty chains createEmptyArg and replaceRSQueryArg to put a
 * blank argument for an entity into an argument list.
 */
namespace elmevio.ui.appLogic.helpers
{
	using System;
	
	
	/// <summary>
	/// Derives dialog parameters and values for an entity from the primary key columns of its XML
	/// or SQL mapping.
	/// </summary>
	public  class QueryParamsHelper
	{
		
		/// <summary>
		/// Read by tryToDialogParamValues for the type check.
		/// </summary>
		private static readonly elmevio.odl.intf.ODLValidatorIntf odlValidator = elmevio.odl.ODLFactory.createValidator();
		
		/// <summary>
		/// Gives one dialog parameter per primary key column, in column order. An SQL entity
		/// missing from the mapping gives EMPTY. A mapping that is neither XML nor SQL throws.
		/// </summary>
		public static elmevio.odl.intf.types.query.DialogParams getDialogParams(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			elmevio.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
			elmevio.odl.intf.types.erschema.PKColumns pkColumns;
			elmevio.odl.intf.types.query.DialogParams result;
			// Only XML and SQL mappings are handled. For XML, the key columns come straight from
			// getXMLPKColumns with no missing-entity check here.
			if (mapping.isXml())
			{
				elmevio.odl.intf.types.erschema.EntitiesXMLMapping xmlEntities = mapping.asXml().getEntities();
				pkColumns = elmevio.odl.intf.types.query.RSQueryArgHelper.getXMLPKColumns(entity, xmlEntities);
			}
			else
			{
				if (mapping.isSql())
				{
					elmevio.odl.intf.types.erschema.SQLMapping sqlMapping = mapping.asSql();
					elmevio.odl.intf.types.erschema.EntitySQLMapping sqlEntity = sqlMapping.getEntities().tryGet(entity.getEntityName());
					// An SQL entity that is not found returns at once, so pkColumns is never read
					// unset.
					if (sqlEntity == null)
					{
						result = elmevio.odl.intf.types.query.DialogParams.EMPTY;
						return result;
					}
					
					pkColumns = sqlEntity.getPkCols();
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			result = getDialogParams(pkColumns);
			return result;
		}
		
		private static elmevio.odl.intf.types.query.DialogParams getDialogParams(elmevio.odl.intf.types.erschema.PKColumns pkCols)
		{
			// Each step keeps the value returned by add, so the parameters follow pkCols order:
			// index i of the result matches column i.
			elmevio.odl.intf.types.query.DialogParams result = elmevio.odl.intf.types.query.DialogParams.EMPTY;
			{
				int i = 0;
				for (; i < pkCols.size(); i++)
				{
					result = result.add(getDialogParam(pkCols.get(i)));
				}
			}
			
			return result;
		}
		
		private static elmevio.odl.intf.types.query.DialogParam getDialogParam(elmevio.odl.intf.types.erschema.PKColumn col)
		{
			// The parameter's type is the column's ER type, which tryToDialogParamValues later
			// checks input strings against.
			elmevio.odl.intf.types.query.DialogParam result = elmevio.odl.intf.types.query.DialogParam.create(col.getErType(), col.getSqlColumn());
			return result;
		}
		
		public static elmevio.odl.intf.types.query.RSQueryArgValue getRSQueryArgValue(elmevio.odl.intf.types.query.DialogParamValues values, elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			// Copies the values in order into a Value argument. Zero values still give a Value
			// holding an empty array, not None.
			elmevio.odl.intf.types.query.RSQueryArgValue result = mkArgValue(values);
			return result;
		}
		
		private static elmevio.odl.intf.types.query.RSQueryArgValue mkArgValue(elmevio.odl.intf.types.query.DialogParamValues values)
		{
			elmevio.odl.intf.types.datatypes.DataValueArray eaValues = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY;
			{
				int i = 0;
				for (; i < values.size(); i++)
				{
					eaValues = eaValues.add(values.get(i));
				}
			}
			
			elmevio.odl.intf.types.query.RSQueryArgValue result = elmevio.odl.intf.types.query.RSQueryArgValue.createValue(eaValues);
			return result;
		}
		
		public static elmevio.odl.intf.types.query.DialogParamValues getDialogParamValues(elmevio.odl.intf.types.query.RSQueryArgValue arg, elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			elmevio.odl.intf.types.query.DialogParamValues result = elmevio.odl.intf.types.query.DialogParamValues.EMPTY;
			// None gives EMPTY, a Value copies its items in order, and any other kind throws.
			if (arg.isNone())
			{
			}
			else
			{
				if (arg.isValue())
				{
					elmevio.odl.intf.types.datatypes.DataValueArray values = arg.asValue();
					{
						int i = 0;
						for (; i < values.size(); i++)
						{
							result = result.add(values.get(i));
						}
					}
				}
				else
				{
					throw ocean.common.Err.errM(arg);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Gives one empty string per primary key column. It uses the same mapping rules as
		/// getDialogParams, and an unknown SQL entity gives EMPTY.
		/// </summary>
		public static elmevio.odl.intf.types.query.DialogParamValues getDialogEmptyParamValues(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			elmevio.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
			elmevio.odl.intf.types.erschema.PKColumns pkColumns;
			elmevio.odl.intf.types.query.DialogParamValues result;
			// The same mapping rules as getDialogParams must hold here. ODDLParamHelper requires
			// stored values to match the parameter count, and a different count would make them
			// unreadable.
			if (mapping.isXml())
			{
				pkColumns = elmevio.odl.intf.types.query.RSQueryArgHelper.getXMLPKColumns(entity, mapping.asXml().getEntities());
			}
			else
			{
				if (mapping.isSql())
				{
					elmevio.odl.intf.types.erschema.SQLMapping sqlMapping = mapping.asSql();
					elmevio.odl.intf.types.erschema.EntitySQLMapping sqlEntity = sqlMapping.getEntities().tryGet(entity.getEntityName());
					if (sqlEntity == null)
					{
						result = elmevio.odl.intf.types.query.DialogParamValues.EMPTY;
						return result;
					}
					
					pkColumns = sqlEntity.getPkCols();
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			// Only the column count is used. Three key columns give three empty strings.
			result = mkEmptyValues(pkColumns.size());
			return result;
		}
		
		private static elmevio.odl.intf.types.query.DialogParamValues mkEmptyValues(int size)
		{
			elmevio.odl.intf.types.query.DialogParamValues values = elmevio.odl.intf.types.query.DialogParamValues.EMPTY;
			{
				int i = 0;
				for (; i < size; i++)
				{
					// A size of zero or less never enters the loop and gives EMPTY.
					values = values.add("");
				}
			}
			
			elmevio.odl.intf.types.query.DialogParamValues result = values;
			return result;
		}
		
		public static elmevio.ui.appLogic.helpers.types.DialogParamValuesOrError tryToDialogParamValues(elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.odl.intf.types.parameters.OddlParameterArray array, elmevio.odl.intf.types.query.DialogParams @params, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.odl.intf.types.query.DialogParamValues parsedValues = elmevio.odl.intf.types.query.DialogParamValues.EMPTY;
			elmevio.ui.appLogic.helpers.types.DialogParamValuesOrError result;
			// An empty array skips type checking and gives one empty string per key column, so a
			// blank entry is accepted whatever the column types are.
			if (array.size() == 0)
			{
				parsedValues = getDialogEmptyParamValues(@ref.value.getRef(), oddl);
			}
			else
			{
				{
					int i = 0;
					int n = array.size();
					// The array is indexed against @params by position, so @params must hold at
					// least as many entries as the array. For values "12" and "x", if "x" fails
					// its type check, the error names 'x' and the values collected so far are
					// discarded.
					for (; i < n; i++)
					{
						System.String stringValue = array.get(i).getValue();
						parsedValues = parsedValues.add(stringValue);
						elmevio.odl.intf.types.datatypes.DataType type = @params.get(i).getType();
						if (!odlValidator.isTypeCorrect(stringValue, type))
						{
							System.String errorMessage = incorrectTypeErrorMessage(stringValue, type, dictionary);
							result = elmevio.ui.appLogic.helpers.types.DialogParamValuesOrError.createError(errorMessage);
							return result;
						}
					}
				}
			}
			
			result = elmevio.ui.appLogic.helpers.types.DialogParamValuesOrError.createValues(parsedValues);
			return result;
		}
		
		public static System.String incorrectTypeErrorMessage(System.String value, elmevio.odl.intf.types.datatypes.DataType type, elmevio.ui.lang.Dictionary dictionary)
		{
			// The message joins dictionary texts with the bad value in single quotes and ends with
			// the type name and a period, as in "<incorrect> <error> 'x' <type> <typename>.".
			System.String result = ((System.String) (dictionary.getIncorrectParameters().get())) + " " + ((System.String) (dictionary.getParameterError().get())) + " '" + value + "' " + ((System.String) (dictionary.getParameterType().get())) + " " + TypeHelper.getDataTypeName(type, dictionary) + ".";
			return result;
		}
		
		public static elmevio.odl.intf.types.query.RSQueryArgs setArgAsEmpty(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			// The emptied argument is appended at the end of the list, because replaceRSQueryArg
			// removes and then adds.
			elmevio.odl.intf.types.query.RSQueryArgs result = replaceRSQueryArg(args, createEmptyArg(@ref, oddl));
			return result;
		}
		
		public static elmevio.odl.intf.types.query.RSQueryArg createEmptyArg(elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			elmevio.odl.intf.types.query.DialogParamValues values = getDialogEmptyParamValues(@ref.value.getRef(), oddl);
			// The argument is named by @ref.key, and its types are read from the schema for the
			// referenced entity.
			elmevio.odl.intf.types.query.RSQueryArg result = elmevio.odl.intf.types.query.RSQueryArgHelper.createEntityArg(@ref.key, getRSQueryArgValue(values, @ref.value.getRef(), oddl), elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, @ref.value.getRef().getEntityName()));
			return result;
		}
		
		/// <summary>
		/// Removes the first argument with the same name, then appends the new one, so the replaced
		/// argument moves to the end of the list. A null arg returns the arguments unchanged.
		/// </summary>
		public static elmevio.odl.intf.types.query.RSQueryArgs replaceRSQueryArg(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.odl.intf.types.query.RSQueryArg arg)
		{
			elmevio.odl.intf.types.query.RSQueryArgs result;
			if (arg == null)
			{
				result = args;
			}
			else
			{
				System.String name = elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(arg);
				{
					// n is read once. This is only correct because the loop breaks right after the
					// removal, so i never goes past the shortened list.
					int i = 0;
					int n = args.size();
					for (; i < n; i++)
					{
						System.String argName = elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(args.get(i));
						// Only the first match is removed, so any later arguments with the same
						// name stay in the list. For [a, b, c], replacing b gives [a, c, b'].
						if (argName.Equals(name))
						{
							args = args.remove(i);
							break;
						}
					}
				}
				
				// With no match the new argument is simply appended, so the list grows by one.
				args = args.add(arg);
				result = args;
			}
			
			return result;
		}
	}
}
