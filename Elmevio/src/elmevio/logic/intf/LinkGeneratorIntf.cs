namespace elmevio.logic.intf
{
	/// <summary>
	/// A link is inserted into document when user specify hyperlink
	/// to another document in the document or when page break occurs.
	/// Additional information is appended to the link - eg. the page number.
	/// This interface is responsible for encoding this additional information.
	/// 
	/// All methods of this interface must not fail - they are to be implemented
	/// by project level classes.
	/// </summary>
	public interface LinkGeneratorIntf
	{
		/// <summary>
		/// Returned where a real link cannot be built; implementations must still return a string.
		/// </summary>
		string invalidLink();
		/// <summary>
		/// May return null when the parameters do not decode to a report.
		/// </summary>
		elmevio.reportschema.LinkedReposedReport tryDecodeLinkParams(elmevio.reportschema.LinkParams @params);
		string encodeLinkParams(elmevio.reportschema.LinkedReposedReport link);
		/// <summary>
		/// Links to an image that belongs to the given report address.
		/// </summary>
		string createImageLink(string imageName, elmevio.reportschema.LinkedReposedReport reportAddr);
	}
}
