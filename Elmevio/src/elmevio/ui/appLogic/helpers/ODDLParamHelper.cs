/*
 * Builds the report query arguments for one entity parameter, either from text the user typed or
 * by stepping through the values a data source offers (first, previous, next, last). Each path
 * ends with an OddlParameterArray. toRSQueryArg checks that array against the entity's dialog
 * parameters and turns it into one RSQueryArg, which then replaces the matching entry in the
 * incoming RSQueryArgs. Previous and next first read the current value back out of those args with
 * tryGetCurrentValue. Typed values are comma-separated with backslash escapes: escape produces
 * that form and tryParseStringArgValue reads it.
 */
namespace elmevio.ui.appLogic.helpers
{
	using System;
	
	using System.Collections;
	
	using System.Text;
	
	
	using System.Xml.Schema;
	
	using System.Xml.Serialization;
	
	public  class ODDLParamHelper
	{
		
		/// <summary>
		/// The default is simply the data source's first value for the entity.
		/// </summary>
		public static elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError getDefaultRSQueryArgs(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.odl.intf.ODDLDataSource dataSource, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError result = getFirstRSQueryArgs(args, @ref, oddl, dataSource, dictionary);
			return result;
		}
		
		/// <summary>
		/// Parses the text into one parameter per dialog parameter of the entity. A null parse
		/// becomes an error joining the incorrect-parameters and incorrect-number messages. Unlike
		/// the navigation methods, a failed conversion in toRSQueryArg is returned here as an error
		/// instead of leaving args unchanged.
		/// </summary>
		public static elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError getSpecifiedRSQueryArgs(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, System.String values, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.odl.intf.types.parameters.OddlParameterArray parameterArray = tryParseParamValue(values, @ref, oddl);
			elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError result;
			if (parameterArray == null)
			{
				result = elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError.createError((((System.String) (dictionary.getIncorrectParameters().get())) + " ") + ((System.String) (dictionary.getIncorrectParametersNumber().get())));
			}
			else
			{
				elmevio.ui.appLogic.helpers.types.RSQueryArgOrError resultArgs = toRSQueryArg(@ref, parameterArray, oddl, dictionary);
				if (resultArgs.isArg())
				{
					result = elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError.createArgs(QueryParamsHelper.replaceRSQueryArg(args, resultArgs.asArg()));
				}
				else
				{
					if (resultArgs.isError())
					{
						result = elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError.createError(resultArgs.asError());
					}
					else
					{
						// Any state other than arg or error is raised as an internal error.
						throw ocean.common.Err.errM(resultArgs);
					}
				}
			}
			
			return result;
		}
		
		public static elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError getFirstRSQueryArgs(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.odl.intf.ODDLDataSource dataSource, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.odl.intf.types.parameters.OddlParameterArrayOption value = dataSource.getFirstArgValue(getEntityName(@ref), oddl);
			elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError result = getQueryArgsOrError(value, args, @ref, oddl, dictionary);
			return result;
		}
		
		/// <summary>
		/// With no usable current value in args, this starts from the data source's first value
		/// instead of stepping back.
		/// </summary>
		public static elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError getPreviousRSQueryArgs(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.odl.intf.ODDLDataSource dataSource, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.odl.intf.types.parameters.OddlParameterArray currentValue = tryGetCurrentValue(args, @ref, oddl);
			elmevio.odl.intf.types.parameters.OddlParameterArrayOption value;
			if (currentValue == null)
			{
				value = dataSource.getFirstArgValue(getEntityName(@ref), oddl);
			}
			else
			{
				value = dataSource.getPreviousArgValue(currentValue, getEntityName(@ref), oddl);
				if (value.isParam())
				{
					// An empty array returned for the previous value is replaced by the first
					// value. Error and not-found results go on to getQueryArgsOrError unchanged.
					if (value.asParam().size() == 0)
					{
						value = dataSource.getFirstArgValue(getEntityName(@ref), oddl);
					}
				}
				else
				{
					if (!value.isError())
					{
						if (!value.isNotFound())
						{
							// Any other state of the option is raised as an internal error.
							throw ocean.common.Err.err();
						}
					}
				}
			}
			
			elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError result = getQueryArgsOrError(value, args, @ref, oddl, dictionary);
			return result;
		}
		
		/// <summary>
		/// Mirrors getPreviousRSQueryArgs using next and last. With no current value, or when the
		/// next value comes back empty, the last value is used.
		/// </summary>
		public static elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError getNextRSQueryArgs(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.odl.intf.ODDLDataSource dataSource, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.odl.intf.types.parameters.OddlParameterArray currentValue = tryGetCurrentValue(args, @ref, oddl);
			elmevio.odl.intf.types.parameters.OddlParameterArrayOption value;
			if (currentValue == null)
			{
				value = dataSource.getLastArgValue(getEntityName(@ref), oddl);
			}
			else
			{
				value = dataSource.getNextArgValue(currentValue, getEntityName(@ref), oddl);
				if (value.isParam())
				{
					if (value.asParam().size() == 0)
					{
						value = dataSource.getLastArgValue(getEntityName(@ref), oddl);
					}
				}
				else
				{
					if (!value.isError())
					{
						if (!value.isNotFound())
						{
							throw ocean.common.Err.err();
						}
					}
				}
			}
			
			elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError result = getQueryArgsOrError(value, args, @ref, oddl, dictionary);
			return result;
		}
		
		public static elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError getLastRSQueryArgs(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.odl.intf.ODDLDataSource dataSource, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.odl.intf.types.parameters.OddlParameterArrayOption value = dataSource.getLastArgValue(getEntityName(@ref), oddl);
			elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError result = getQueryArgsOrError(value, args, @ref, oddl, dictionary);
			return result;
		}
		
		/// <summary>
		/// On a conversion error the message is only logged and the original args are returned
		/// unchanged, so getQueryArgsOrError still reports success with the old arguments.
		/// </summary>
		private static elmevio.odl.intf.types.query.RSQueryArgs replaceRSQueryArgOrError(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.ui.appLogic.helpers.types.RSQueryArgOrError resultArgs)
		{
			elmevio.odl.intf.types.query.RSQueryArgs result;
			if (resultArgs.isArg())
			{
				result = QueryParamsHelper.replaceRSQueryArg(args, resultArgs.asArg());
			}
			else
			{
				if (resultArgs.isError())
				{
					ocean.common.Err.info("Error arg");
					result = args;
				}
				else
				{
					throw ocean.common.Err.errM(resultArgs);
				}
			}
			
			return result;
		}
		
		private static elmevio.ui.appLogic.helpers.types.RSQueryArgOrError toRSQueryArg(elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.parameters.OddlParameterArray parameterArray, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.odl.intf.types.query.DialogParams @params = QueryParamsHelper.getDialogParams(elmevio.odl.intf.types.erschema.EntityRef.create(getEntityName(@ref)), oddl);
			elmevio.ui.appLogic.helpers.types.DialogParamValuesOrError values = QueryParamsHelper.tryToDialogParamValues(@ref, oddl, parameterArray, @params, dictionary);
			elmevio.ui.appLogic.helpers.types.RSQueryArgOrError result;
			if (values.isValues())
			{
				elmevio.odl.intf.types.query.RSQueryArgValue argValue = QueryParamsHelper.getRSQueryArgValue(values.asValues(), elmevio.odl.intf.types.erschema.EntityRef.create(getEntityName(@ref)), oddl);
				result = elmevio.ui.appLogic.helpers.types.RSQueryArgOrError.createArg(elmevio.odl.intf.types.query.RSQueryArgHelper.createEntityArg(@ref.key, argValue, elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, @ref.value.getRef().getEntityName())));
			}
			else
			{
				if (values.isError())
				{
					result = elmevio.ui.appLogic.helpers.types.RSQueryArgOrError.createError(values.asError());
				}
				else
				{
					throw ocean.common.Err.errM(values);
				}
			}
			
			return result;
		}
		
		private static System.String getEntityName(elmevio.reportschema.document.RSEntityParams.Entry @ref)
		{
			elmevio.reportschema.document.RSEntityParam param = @ref.value;
			if (param == null)
			{
				ocean.common.Err.err();
			}
			
			System.String result = param.getRef().getEntityName();
			return result;
		}
		
		private static elmevio.odl.intf.types.parameters.OddlParameterArray tryGetCurrentValue(elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			elmevio.odl.intf.types.query.DialogParams @params = QueryParamsHelper.getDialogParams(elmevio.odl.intf.types.erschema.EntityRef.create(@ref.value.getRef().getEntityName()), oddl);
			elmevio.odl.intf.types.parameters.OddlParameterArray result;
			if (@params.size() == 0)
			{
				result = null;
			}
			else
			{
				System.String entityRefKey = @ref.key;
				result = null;
				{
					int i = 0;
					for (; i < args.size(); i++)
					{
						System.String argName = elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(args.get(i));
						if (argName.Equals(entityRefKey))
						{
							elmevio.odl.intf.types.query.RSQueryArgValue argValue = elmevio.odl.intf.types.query.RSQueryArgHelper.getEntityArgValue(args.get(i), elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, @ref.value.getRef().getEntityName()));
							if (argValue.isNone())
							{
								result = null;
							}
							else
							{
								if (argValue.isValue())
								{
									elmevio.odl.intf.types.datatypes.DataValueArray values = argValue.asValue();
									if (values.size() != @params.size())
									{
										result = null;
									}
									else
									{
										elmevio.odl.intf.types.parameters.OddlParameterArray parameterArray = elmevio.odl.intf.types.parameters.OddlParameterArray.EMPTY;
										{
											int paramIx = 0;
											for (; paramIx < values.size(); paramIx++)
											{
												parameterArray = parameterArray.add(elmevio.odl.intf.types.parameters.OddlParameter.create(@params.get(paramIx).getLabel(), values.get(paramIx)));
											}
										}
										
										result = parameterArray;
									}
								}
								else
								{
									throw ocean.common.Err.errM(argValue);
								}
							}
							
							// Only the first arg with this key is examined, whatever its outcome.
							break;
						}
					}
				}
			}
			
			return result;
		}
		
		private static elmevio.odl.intf.types.datatypes.DataTypeArray extractDataType(elmevio.odl.intf.types.query.DialogParams dialogParams)
		{
			elmevio.odl.intf.types.datatypes.DataTypeArray result = elmevio.odl.intf.types.datatypes.DataTypeArray.EMPTY;
			int i = 0;
			int n = dialogParams.size();
			for (; i < n; i++)
			{
				elmevio.odl.intf.types.query.DialogParam param = dialogParams.get(i);
				result = result.add(param.getType());
			}
			
			return result;
		}
		
		private static elmevio.odl.intf.types.parameters.OddlParameterArray tryParseParamValue(System.String values, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			elmevio.odl.intf.types.query.DialogParams @params = QueryParamsHelper.getDialogParams(elmevio.odl.intf.types.erschema.EntityRef.create(@ref.value.getRef().getEntityName()), oddl);
			elmevio.odl.intf.types.parameters.OddlParameterArray result;
			// Empty text yields an empty array rather than null, so no count check happens here
			// and toRSQueryArg decides whether no values are acceptable.
			if (values.Equals(""))
			{
				result = elmevio.odl.intf.types.parameters.OddlParameterArray.EMPTY;
			}
			else
			{
				System.String[] parsedValues = tryParseStringArgValue(values);
				if (parsedValues != null)
				{
					// Items map to dialog parameters by position, so the counts must match. For
					// example, "a, b" for an entity with three parameters gives null.
					if (parsedValues.Length != @params.size())
					{
						result = null;
					}
					else
					{
						elmevio.odl.intf.types.parameters.OddlParameterArray parameterArray = elmevio.odl.intf.types.parameters.OddlParameterArray.EMPTY;
						{
							int i = 0;
							for (; i < parsedValues.Length; i++)
							{
								parameterArray = parameterArray.add(elmevio.odl.intf.types.parameters.OddlParameter.create(@params.get(i).getLabel(), parsedValues[i]));
							}
						}
						
						result = parameterArray;
					}
				}
				else
				{
					result = null;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Splits on unescaped commas, where a backslash makes the next character literal and a
		/// backslash at the very end is kept as itself. A comma in the last position opens no new
		/// item, so "a,b," gives two items. Items are trimmed after unescaping, so an escaped
		/// leading or trailing space is also removed. Example: "a\,b, c" gives "a,b" and "c". Null
		/// or empty input gives null.
		/// </summary>
		private static System.String[] tryParseStringArgValue(System.String valueOrNull)
		{
			System.String[] result;
			if (valueOrNull == null)
			{
				result = null;
			}
			else
			{
				if (valueOrNull.Equals(""))
				{
					result = null;
				}
				else
				{
					System.Collections.ArrayList list = new System.Collections.ArrayList();
					int i = 0;
					StringBuilder item = new StringBuilder("");
					while (i < valueOrNull.Length)
					{
						if (valueOrNull[i] == '\\')
						{
							if (i + 1 == valueOrNull.Length)
							{
								item.Append('\\');
							}
							else
							{
								item.Append(valueOrNull[i + 1]);
							}
							
							// Skips the backslash and the character it escapes. At the end of the
							// string this steps past the length and ends the loop.
							i += 2;
						}
						else
						{
							if (valueOrNull[i] == ',')
							{
								if (i + 1 < valueOrNull.Length)
								{
									list.Add(item.ToString());
									item = new StringBuilder("");
								}
								
								i++;
							}
							else
							{
								item.Append(valueOrNull[i]);
								i++;
							}
						}
					}
					
					// The pending item is always added, so text without commas gives exactly one
					// item and ",," gives two empty ones.
					list.Add(item.ToString());
					int arraySize = list.Count;
					System.String[] values = new System.String[arraySize];
					System.Object[] tmpArray = list.ToArray();
					{
						int k = 0;
						for (; k < values.Length; k++)
						{
							values[k] = ((System.String) tmpArray[k]).Trim();
						}
					}
					
					result = values;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Reverses the parser's escaping by putting a backslash before each backslash and comma.
		/// For example, "a,b\c" becomes "a\,b\\c", which splits back into the single item "a,b\c".
		/// Leading and trailing spaces are not protected and are trimmed when parsed.
		/// </summary>
		public static System.String escape(System.String str)
		{
			StringBuilder strEscaped = new StringBuilder("");
			{
				int i = 0;
				for (; i < str.Length; i++)
				{
					if (str[i] == '\\')
					{
						strEscaped.Append('\\');
					}
					else
					{
						if (str[i] == ',')
						{
							strEscaped.Append('\\');
						}
					}
					
					strEscaped.Append(str[i]);
				}
			}
			
			System.String result = strEscaped.ToString();
			return result;
		}
		
		/// <summary>
		/// Maps the data source option: error becomes the generic incorrect-parameters message and
		/// not found becomes a not-found result. A parameter array is converted and merged into
		/// args, and any other state throws.
		/// </summary>
		private static elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError getQueryArgsOrError(elmevio.odl.intf.types.parameters.OddlParameterArrayOption parameterArrayOpt, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.document.RSEntityParams.Entry @ref, elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.ui.lang.Dictionary dictionary)
		{
			elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError result;
			if (parameterArrayOpt.isError())
			{
				result = elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError.createError((System.String) dictionary.getIncorrectParameters().get());
			}
			else
			{
				if (parameterArrayOpt.isParam())
				{
					result = elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError.createArgs(replaceRSQueryArgOrError(args, toRSQueryArg(@ref, parameterArrayOpt.asParam(), oddl, dictionary)));
				}
				else
				{
					if (parameterArrayOpt.isNotFound())
					{
						result = elmevio.ui.appLogic.helpers.types.RSQueryArgsOrError.createNotFound();
					}
					else
					{
						throw ocean.common.Err.err();
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Returns null when the option holds no logic, otherwise the value params from the object
		/// returned by getRs; any other state throws.
		/// </summary>
		public static elmevio.odl.intf.types.query.RSQueryValueParams tryGetValueParams(elmevio.logic.intf.appliers.LogicOption logicOption)
		{
			elmevio.odl.intf.types.query.RSQueryValueParams result;
			if (logicOption.isNone())
			{
				result = null;
			}
			else
			{
				if (logicOption.isLogic())
				{
					result = logicOption.asLogic().getRs().getValueParams();
				}
				else
				{
					throw ocean.common.Err.errM(logicOption);
				}
			}
			
			return result;
		}
	}
}
