/*
 * Declares creating an RSImage from a file path and listing the file extensions it supports.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using ocean.common;
using ocean.models;


using elmevio.ui.compLib.types;
using elmevio.reportschema;
using elmevio.reportschema.@base;

namespace elmevio.ui.elmevioCompLib.@base
{
	[JavaInterface]	
	public interface ImageFactory
	{		
		RSImage tryCreateImage(FSPath filePath);
		Extensions getSupportedExts();
	}
}
