/*
 * Shared helpers for the grid converters: one builds an all-null width array of a given length,
 * the other maps a text alignment onto a horizontal alignment.
 */
namespace elmevio
{
namespace manip
{
namespace impl
{
namespace simple
{
namespace converter
{
namespace common
{
	public class ConverterUtils
	{
		/// <summary>
		/// With count 0 this returns an empty array, and a negative count throws
		/// NegativeArraySizeException before anything is allocated; for example, a count of 3 gives
		/// three null widths.
		/// </summary>
		public static elmevio.reportschema.@base.Length[] getNullWidths(int count)
		{
			int length = count;
			if (length < 0) throw new java.lang.NegativeArraySizeException();
			elmevio.reportschema.@base.Length[] widths =
			new elmevio.reportschema.@base.Length[length];
			for (int i = 0; i < count; i++) {
				widths[i] = null;
			}
			return widths;
		}
		
		public static elmevio.reportschema.document.RSHAlign
        getHAlign(elmevio.reportschema.document.RSTextAlign align)
		{
			// Justify falls back to left, and an alignment that matches none of the four checks
			// raises inconsistentSchema.
			if (align.isCenter()) return
				elmevio.reportschema.document.RSHAlign.createCenter();
			else if (align.isLeft()) return
				elmevio.reportschema.document.RSHAlign.createLeft();
			else if (align.isRight()) return
				elmevio.reportschema.document.RSHAlign.createRight();
			else if (align.isJustify()) return
				elmevio.reportschema.document.RSHAlign.createLeft();
			else throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		
	}
}
}
}
}
}
}
