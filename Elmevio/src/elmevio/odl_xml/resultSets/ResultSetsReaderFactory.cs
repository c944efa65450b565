/*
 * Creates a ResultSetsReader by passing the parallel table and master arrays directly to
 * ResultSetsReaderImpl.
 */
using elmevio.odl_xml.resultSets.intf;
using elmevio.odl_xml.resultSets.impl;

namespace elmevio.odl_xml.resultSets
{

	
	public class ResultSetsReaderFactory
	{
		public static ResultSetsReader create(ResultSet[] tables, System.String[] masters)
		{
			ResultSetsReader reader =
					new ResultSetsReaderImpl(tables, masters);
			return reader;
		}
	}

}
