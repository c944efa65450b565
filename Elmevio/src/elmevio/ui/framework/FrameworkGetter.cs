/*
 * Reaches the WinForms objects behind framework types: a Comp's native control, the System.Drawing
 * image that an Image index selects in an ImageSet, and a Disposable that forwards dispose to a
 * CompHandle. Panel stores that Disposable with each child.
 */
using System.Windows.Forms;
using System.Drawing;

using ocean.common;

namespace elmevio.ui.framework
{
	public class FrameworkGetter
	{
		public static Control getNativeComp(Comp comp)
		{
			return comp.icomp.getNativeComp();
		}

		public static Image getNativeImage(ImageSet imageSet, elmevio.ui.framework.types.Image image)
		{
			return imageSet.getImage(image.getIndex());
		}

		public static Disposable getCompHandleDisp(CompHandle handle)
		{
			return new MyCompDisposer(handle);
		}

		// inner classes
		//--------------
		private class MyCompDisposer : Disposable
		{
			// private fields
			//---------------
			private CompHandle handle;

			// constructor
			//------------
			public MyCompDisposer(CompHandle handle)
			{
				this.handle = handle;
			}

			// methods
			//--------
			public void dispose()
			{
				handle.dispose();
			}
		}
	} // class
} // package
