/*
 * Declares rendering an ImageDesc into a SchemaBinary blob, given a FontMS from logic.intf.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;
using ocean.models;



using elmevio.reportschema;
using elmevio.renderschema;

namespace elmevio.ui.elmevioCompLib.@base
{
	[JavaInterface]	
	public interface ChartFactory
	{
		SchemaBinary renderAsBlob(ImageDesc im, logic.intf.FontMS fms);
		
	}
}
