namespace com.dalnerix.elmevio.api.v1sdk.dotnet
{
	/// <summary>
	/// What the SDK's host gives the designer that runDesigner opens: where the report is saved,
	/// reloaded from, and what happens when the designer closes. The report travels as GRS bytes.
	/// A host's handler also implements the UI's DesignerHandler (which adds saveGrsAs), since
	/// runDesigner hands it on as one.
	/// </summary>
	public interface DesignerHandler
	{
		void saveGrs(byte[] grs);

		/// <summary>
		/// Null when there is nothing to reload.
		/// </summary>
		byte[] tryReloadGrs();

		void close();
	}
}
