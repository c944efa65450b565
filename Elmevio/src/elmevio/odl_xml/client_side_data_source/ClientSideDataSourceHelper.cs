/*
 * Static helpers shared by client-side data sources turn lookups on an XmlQueryComputer into ODDL
 * results. The caller passes the computer it holds, which is null until a schema has been loaded,
 * and in that case each public method returns a fixed failure value instead of querying. A key
 * lookup that finds a value comes back as a one-parameter array whose ID is derived from the
 * reference through the schema's XML entity mapping. A lookup that finds nothing gives an empty
 * array rather than an error.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.misc;
using elmevio.odl.intf.types.parameters;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.odl_xml.engine;
using elmevio.odl_xml.helpers;
using ocean.common;

namespace elmevio.odl_xml.client_side_data_source
{
	public class ClientSideDataSourceHelper
	{
        /// <summary>
        /// Identity: returns the given schema as it is, which may be null.
        /// </summary>
        public static ODDLSchema tryRetrieveODDL(ODDLSchema schemaOrNull)
		{
			return schemaOrNull;
		}

        public static OddlParameterArrayOption getFirstArgValue(string @ref, ODDLSchema oddl,
			XmlQueryComputer computerOrNull)
		{
			OddlParameterArrayOption o = getFirstOrLastArgValue(@ref, oddl, computerOrNull,1);
			return o;
		}

        public static OddlParameterArrayOption getLastArgValue(string @ref, ODDLSchema oddl,
			XmlQueryComputer computerOrNull)
		{
			OddlParameterArrayOption o = getFirstOrLastArgValue(@ref, oddl, computerOrNull, 0);
			return o;
		}

		/// <summary>
		/// The int flag picks the direction: any nonzero value searches for the first key, and zero
		/// searches for the last.
		/// </summary>
		private static OddlParameterArrayOption getFirstOrLastArgValue(string @ref,
			ODDLSchema oddl, XmlQueryComputer computerOrNull, int first)
		{
			OddlParameterArrayOption o;

			if(computerOrNull == null) 
			{
				//retrieving ODDLSchema has not been requested before!
				tryRetrieveODDL(oddl);
				// Without a computer, first and last report an error, whereas previous and next
				// report not-found and fetching returns null.
				o = OddlParameterArrayOption.createError();
			} 
			else 
			{
				string v1 = first != 0
					? computerOrNull.tryFindFirstKeyValue(@ref)
					: computerOrNull.tryFindLastKeyValue(@ref);

				if(v1 == null) 
				{
					o = OddlParameterArrayOption.createParam(
						OddlParameterArray.EMPTY);
				} 
				else 
				{
					// For example, a found value "42" yields an array holding one parameter with
					// value "42" and the ID that XMLSchemaHelper.getID gives for the reference;
					// getMapping throws here if the schema's mapping is not XML.
					o = OddlParameterArrayOption.createParam((OddlParameterArray.EMPTY
						.add((OddlParameter.create((XMLSchemaHelper.getID(@ref, getMapping(oddl))),v1)))
						));						
				}
			}
			return o;
		}

        public static OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string @ref,
			ODDLSchema oddl, XmlQueryComputer computerOrNull)
		{
			OddlParameterArrayOption o = getPreviousOrNextArgValue(currVal, @ref, oddl, computerOrNull, 1);
			return o;
		}

        public static OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string @ref,
			ODDLSchema oddl, XmlQueryComputer computerOrNull)
		{
			OddlParameterArrayOption o = getPreviousOrNextArgValue(currVal, @ref, oddl, computerOrNull, 0);
			return o;
		}

        private static OddlParameterArrayOption getPreviousOrNextArgValue(OddlParameterArray currVal,
            string @ref, ODDLSchema oddl, XmlQueryComputer computerOrNull, int previous)
		{
			OddlParameterArrayOption v;
			if(computerOrNull == null) 
			{
				//retrieving ODDLSchema has not been requested before!
				tryRetrieveODDL(oddl);
				v = OddlParameterArrayOption.createNotFound();
			} 
			else 
			{
				// Precondition: currVal holds at least one parameter; only the value of its first
				// parameter is used as the position to step from.
				string v1 = previous != 0
					? computerOrNull.tryFindPreviousKeyValue(currVal.get(0).getValue(), @ref)
					: computerOrNull.tryFindNextKeyValue(currVal.get(0).getValue(), @ref);
				
				if(v1 == null) 
				{
					v = OddlParameterArrayOption.createParam(OddlParameterArray.EMPTY);
				} 
				else 
				{
					v = OddlParameterArrayOption.createParam((OddlParameterArray.EMPTY
						.add((OddlParameter.create((XMLSchemaHelper.getID(@ref, getMapping(oddl))),v1)))
						));						
				}
			}
			return v;
		}

        public static LimitedTreeData tryFetchData(ODDLSchema schema,
			RSQuery query, RSQueryArgs args, DataLimit limit,
			XmlQueryComputer computerOrNull)
		{
			LimitedTreeData r;

			if (computerOrNull == null) 
			{
				//retrieving ODDLSchema has not been requested before!
				tryRetrieveODDL(schema);
				r = null;
			}
			else 
			{
				TreeData d = computerOrNull.tryComputeRSQuery(schema, query, args);
			
				if (d == null) 
				{
					r = null;
				}
				else 
				{
					// The tree is wrapped with TreeDataLimits.EMPTY and the limit argument is not
					// applied here, because the result-sets caller has already rebuilt its
					// computer to match that limit.
					r = mkLimitedTreeData(d);
				}
			}
			return r;
		}

		private static LimitedTreeData mkLimitedTreeData(TreeData data)
		{
			LimitedTreeData ret = LimitedTreeData.create(data, TreeDataLimits.EMPTY);
			return ret;
		}

		/// <summary>
		/// A SQL mapping fails with Err.err(), an XML mapping yields its entity mapping, and any
		/// other kind fails with Err.errM naming the mapping.
		/// </summary>
		private static EntitiesXMLMapping getMapping(ODDLSchema oddl)
		{
			Mapping m = oddl.getMapping();

			if(m.isSql()) 
			{
				throw Err.err();
			}

			EntitiesXMLMapping x;
			if(m.isXml()) 
			{
				x = m.asXml().getEntities();
			}
			else 
			{
				throw Err.errM(m);
			}

			return x;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string s = ObjectImpl.jloToString(this);
			return s;
		}
	}
}
