/*
 * Disposable wizard step: neighbouring steps, Models for next, previous and OK enablement, header
 * and content components, and a step after OK.
 */
namespace elmevio.ui.appLogic.dialog
{
	using elmevio.ui.framework;
	using ocean.common;
	using ocean.models;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	[JavaInterfaces("1;ocean/common/Disposable;")]
	public interface WizardStep : Disposable
	{
		WizardStep getNext();
		WizardStep getPrev();
		Model getNextEnabled();
		Model getPrevEnabled();
		Model getOkEnabled();
		CompHandle getHeader();
		CompHandle getContent();
		WizardStep tryGetAfterOk();
	}
}
