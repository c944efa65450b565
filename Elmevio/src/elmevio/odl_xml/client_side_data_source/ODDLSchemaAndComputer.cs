/*
 * Holds an immutable trio: a schema read from a ResultSetsReader, an XmlQueryComputer built over
 * the reader's tree data, and the data limit that tree was computed with. Instances come only from
 * the factory methods, which return null when any step fails. The static accessors accept null, so
 * callers can keep a field that may be null and pass it straight through.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl_xml.engine;
using elmevio.odl_xml.resultSets.intf;

namespace elmevio.odl_xml.client_side_data_source
{
	public class ODDLSchemaAndComputer
	{
		private static readonly DataLimit DEFAULT_DATA_LIMIT = DataLimit.createFetchAll();
		private readonly ODDLSchema schema;
		private readonly XmlQueryComputer computer;
		private readonly DataLimit dataLimit;

		private ODDLSchemaAndComputer(ODDLSchema schema, XmlQueryComputer computer,
            DataLimit dataLimit)
		{
			this.schema = schema;
			this.computer = computer;
			this.dataLimit = dataLimit;
		}

		/// <summary>
		/// Builds with DEFAULT_DATA_LIMIT, which fetches all rows.
		/// </summary>
		public static ODDLSchemaAndComputer tryCreateSchemaAndComputer(ResultSetsReader rs)
		{
			ODDLSchemaAndComputer o = tryCreateSchemaAndComputer(rs, DEFAULT_DATA_LIMIT);
			return o;
		}

		/// <summary>
		/// Reads the schema first, then the tree data under the limit, then builds the computer
		/// from that tree and from the schema's ER model and mapping; a null at any stage makes the
		/// whole result null.
		/// </summary>
		private static ODDLSchemaAndComputer tryCreateSchemaAndComputer(ResultSetsReader rs,
            DataLimit limit)
		{
			ODDLSchemaAndComputer o;
			ODDLSchema schema = rs.tryGetODDLSchema();

			if (schema == null)
			{
				o = null;
			}
			else
			{
				TreeData treeData = rs.tryComputeTreeData(limit);

				if (treeData == null)
				{
					o = null;
				}
				else
				{
					XmlQueryComputer computer = XmlQueryComputer.tryCreateXmlQueryComputer(treeData,
                        schema.getEr(), schema.getMapping());

					if (computer == null)
					{
						o = null;
					}
					else 
					{
						o = new ODDLSchemaAndComputer(schema, computer, limit);
					}
				}
			}
			return o;
		}

        public static ODDLSchema tryGetODDLSchema(ODDLSchemaAndComputer oOrNull)
		{
			ODDLSchemaAndComputer a = oOrNull;
			ODDLSchema o;
			if (a == null)
			{
				o = null;
			}
			else
			{
				o = a.schema;
			}
			return o;
		}

		public static XmlQueryComputer tryGetComputer(ODDLSchemaAndComputer oOrNull)
		{
			ODDLSchemaAndComputer a = oOrNull;
			XmlQueryComputer o;
			if (a == null)
			{
				o = null;
			}
			else
			{
                o = a.computer;
			}
			return o;
		}

        public static ODDLSchemaAndComputer trySetDataLimit(ODDLSchemaAndComputer oOrNull,
            DataLimit dataLimit, ResultSetsReader rs)
		{
            ODDLSchemaAndComputer o;

			if(oOrNull == null) 
			{
				o = null;
			} 
			else if(dataLimit.eq(oOrNull.dataLimit)) 
			{
				o = oOrNull;
			} 
			else 
			{
				// The rebuild may fail and return null, so a caller that stores the result loses
				// its previous working bundle.
				o = tryCreateSchemaAndComputer(rs, dataLimit);
			}
			return o;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
