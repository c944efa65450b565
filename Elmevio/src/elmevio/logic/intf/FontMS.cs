namespace elmevio.logic.intf
{
	/// <summary>
	/// FontMS is interface between logic and sybelia that allows for font size measurement.
	/// Subclasses of FontMS will work with AWT, GDI or other measurement libraries.
	/// </summary>
	public interface FontMS
	{

		/// <summary>
		/// Supports querying font parameters
		/// </summary>
		FontMS.FontM getFontMetrics(string font, bool bold, bool italic);

		/// <summary>
		/// All numbers returned from font metrics need to be scaled down.
		/// Also all pixel sizes needed to be scaled down. Font size is measured in [points*scale].
		/// 
		/// Note: point is equal to 1/72 of an inch. Inch is equal to 2.54cm
		/// </summary>
		public interface FontM
		{
			/// <summary>
			/// Divide every metric by this scale. For example, with scale 100 an ascent of 1200
			/// means 12 points.
			/// </summary>
			int getScale();
			int getAscent();
			int getDescent();

			/// <summary>
			/// Advance width of one character, in scaled units like the other metrics.
			/// </summary>
			int getWidth(char ch);
			string getFontName();
		}
	}
}
