using LaySpace = elmevio.sybelia.layout.types.LaySpace;

namespace elmevio.sybelia.layout.typeset
{
	/// <summary>
	/// The space left for laying out (width and height in logical pixels), whether nothing has been
	/// placed on the page yet, the text metrics and the report's default tab size. Immutable: every
	/// change gives a new LayDim.
	/// </summary>
	public class LayDim
	{
		private readonly elmevio.sybelia.common.TextMetrics tm;

		private readonly LaySpace space;

		private readonly elmevio.reportschema.@base.Length defTabSize;

		public LayDim(elmevio.sybelia.common.TextMetrics tm, LaySpace space, elmevio.reportschema.@base.Length defTabSize)
		{
			this.tm = tm;
			this.space = space;
			this.defTabSize = defTabSize;
		}

		public virtual elmevio.sybelia.common.TextMetrics getTm()
		{
			return tm;
		}

		public virtual elmevio.reportschema.@base.Length getDefTabSize()
		{
			return defTabSize;
		}

		public virtual long getW()
		{
			return space.getW();
		}

		public virtual long getH()
		{
			return space.getH();
		}

		/// <summary>
		/// True while nothing has been placed on the page, so an element that does not fit is
		/// still laid out (cut or shrunk) instead of moving to the next page for ever.
		/// </summary>
		public virtual bool isEmptyPage()
		{
			return space.getIsEmptyPage();
		}

		public virtual LayDim setW(long w)
		{
			return new LayDim(tm, space.setW(w), defTabSize);
		}

		/// <summary>
		/// A space of the given size, e.g. the inside of a cell; the empty-page state is kept.
		/// </summary>
		public virtual LayDim setPageSize(long w, long h)
		{
			return new LayDim(tm, space.setW(w).setH(h), defTabSize);
		}

		/// <summary>
		/// The space below something of height h that has been placed: the page stays empty only
		/// when nothing took room (h of 0, e.g. before the first row).
		/// </summary>
		public virtual LayDim decH(long h)
		{
			return new LayDim(tm, space.setH(space.getH() - h).setIsEmptyPage(space.getIsEmptyPage() && h <= 0), defTabSize);
		}

		public virtual LayDim setEmptyPage()
		{
			return new LayDim(tm, space.setIsEmptyPage(true), defTabSize);
		}
	}
}
