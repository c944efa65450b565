/*
 * Looks up the best font name for an untyped font object.
 */
namespace elmevio.pdfgenerator.utils
{
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface FontNameGetter
	{
		string tryGetBestFontName(Object font);
	}
}
