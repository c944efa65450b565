/*
 * Builds a DataRemapperArray from clipboard data to paste, or from a location and an RSClipboard,
 * each time with a Boolean special flag.
 */
namespace elmevio.ui.appLogic.intf
{
	using logic.intf.types;
	using reportschema.clipboard;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.convertschema ;
	using elmevio.logic.intf.types ;
	using elmevio.reportschema ;
	using elmevio.reportschema.clipboard ;
	
	[JavaInterface()]
	public interface RemapperFunc
	{
		DataRemapperArray tryGetDataRemapper(ClipboardDataToPaste data, Boolean special) ;
		DataRemapperArray tryGetDataRemapperForLoc(Loc loc, RSClipboard clip, Boolean special) ;
	}
}
