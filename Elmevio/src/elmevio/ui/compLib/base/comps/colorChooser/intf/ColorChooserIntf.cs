/*
 * Declares a state-passing step: invoke takes the current ColorChooserState, a ColorChooserCmd and
 * an external command interface, and returns the next state.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base.comps.colorChooser.intf
{
	[JavaInterface]
	public interface ColorChooserIntf
	{
		ColorChooserState invoke(
			ColorChooserState state, 
			ColorChooserCmd cmd,
			ColorChooserExternalCmd.MMIntf externalCmd);
	}
}
