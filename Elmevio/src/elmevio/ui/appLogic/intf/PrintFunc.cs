/*
 * Step-wise printing: create a ProgressivePrintDoc, with or without TreeData, and pass it to
 * tryPrintStep, which returns another. Each doc can be asked whether it is finished and for its
 * PrintDoc and progress state. tryGetDim gives render dimensions.
 */
namespace elmevio.ui.appLogic.intf
{
	using logic.intf.types;
	using odl.intf.types.datatypes;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.logic.intf.types ;
	using elmevio.odl.intf.types.datatypes ;
	using elmevio.renderschema ;
	
	[JavaInterface()]
	public interface PrintFunc
	{
		ProgressivePrintDoc tryCreatePrinting() ;
		ProgressivePrintDoc tryCreatePrinting(TreeData data) ;
		ProgressivePrintDoc tryPrintStep(ProgressivePrintDoc doc) ;
		java.lang.Boolean tryIsPrintFinished(ProgressivePrintDoc doc) ;
		PrintDoc tryExtractPrintDoc(ProgressivePrintDoc doc) ;
		PrintProgressState tryExtractPrintState(ProgressivePrintDoc doc) ;
		RenderDocDim tryGetDim() ;
	}
}
