/*
 * Declares image file access: reading an image's Dim size and its raw bytes as a SchemaBinary from
 * an FSPath, and listing the supported extensions.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;
using ocean.models;


using elmevio.ui.compLib.types;

using elmevio.ui.framework.types;

using elmevio.reportschema;

namespace elmevio.ui.elmevioCompLib.@base
{
	[JavaInterface]	
	public interface MyImageIO
	{
		Dim tryGetImageSize(FSPath path);
		SchemaBinary tryReadData(FSPath path);		
		Extensions getSupportedExts();
		
	}
}
