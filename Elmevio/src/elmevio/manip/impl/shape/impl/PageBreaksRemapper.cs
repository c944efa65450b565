/*
 * Moves page breaks through an edit: each break goes through PageBreakMapper.tryMap and is kept,
 * in its original order, only if a result comes back and isProper accepts it. Other breaks are
 * dropped. The list is built fresh rather than edited in place.
 */
using elmevio.reportschema;
using elmevio.manip.impl;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.shape.impl;
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.shape.mappers;
namespace elmevio.manip.impl.shape.impl
{
	public class PageBreaksRemapper
	{
        public static RSLinePtrs remap(RSLinePtrs breaks, PageBreakMapper mapper)
		{
			RSLinePtrs newBreaks = new RSLinePtrs();
			for( int i = 0; i < breaks.size(); i++ )
			{

				RSLinePtr br = mapper.tryMap( breaks.get(i) );
				if( br != null && isProper(br) )
				{
					newBreaks = newBreaks.add(br);
				}
			}
			return newBreaks;
		}


		/// <summary>
		/// Breaks before an element, at a paragraph or on an iteration line pass. Grid and table
		/// lines pass when they are before a row. Inside a row, every line column must pass
		/// recursively and none columns are skipped, so a row whose columns are all none or empty
		/// gives false. Any other kind throws inconsistentSchema.
		/// </summary>
		private static bool isProper( RSLinePtr pBr )
		{
			LineType type = pBr.getLine();
			if( type.isBeforeElem() || type.isPar() || type.isIterLine())
			{
				return true;
			}
			else
			{
				RowLinePtr line;
				if( type.isGridLine() )
				{
					line = type.asGridLine();
				}
				else if( type.isTableLine() )
				{
					line = type.asTableLine();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				if( line.isBeforeRow() )
				{
					return true;
				}
				else if( line.isInsideRow() )
				{
					bool res = false;
					RSLinePtrOptions cols = line.asInsideRow().getCols();
					for( int i = 0; i < cols.size(); i++)
					{
						RSLinePtrOption col = cols.get(i);
						if( col.isLine() )
						{
							if( isProper( col.asLine() ) )
							{
								res = true;
							}
							else
							{
								return false;
							}
						}
						else if( col.isNone() )
						{
							continue;
						}
						else
						{
							throw ManipErrors.inconsistentSchema();
						}
					}
					return res;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

	}
}
