/*
 * Describes one tab: a name model, an image option and the handle of the component it shows.
 */
using ocean.models;
using ocean.common;
using elmevio.ui.framework;
using elmevio.ui.framework.types;

namespace elmevio.ui.compLib.@base {

public class Tab {

	public Tab(Model nameM, ImageOption image, CompHandle handle) {
		// The name model must currently hold a non-null string.
		Err.errN((string)nameM.get(), image, handle);
		this.nameM = nameM; this.image = image; this.handle = handle;
	}

	// -------------- field access ---------
	public readonly ImageOption image;
	public readonly CompHandle handle;
	public readonly Model nameM;
}
}
