/*
 * Declares the report view handle returned by ElmevioCompsFactory.createReportView: its
 * CompHandle, its focus Proc and a setter for the context action Model.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;
using ocean.models;
using ocean.common;

using elmevio.ui.framework;
using elmevio.ui.framework.types;

namespace elmevio.ui.elmevioCompLib.@base
{
	[JavaInterface]
	public interface ViewHandle
	{
		CompHandle getHandle();
		Proc getFocusTransfer();
		void setContextActionModel(Model action);
	}
}
