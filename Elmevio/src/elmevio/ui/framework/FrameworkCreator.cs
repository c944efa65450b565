/*
 * Static entry points that build framework objects: component handles around a CompIntf,
 * ParentComp values from a Form or from a Comp's native control, image references, ImageSet
 * tables, and Panels. The Panel variants differ only in which Panel.createPanel overload they
 * pick, which decides how insets, border and header styling are set.
 */
using System.Drawing;
using System.Windows.Forms;

using ocean.common;

using elmevio.ui.framework.types;

namespace elmevio.ui.framework
{
	public class FrameworkCreator
	{
		public static CompHandle createComp(CompIntf icomp)
		{
			return new MyCompHandle(icomp);
		}

		public static ParentComp createParentCompFromFrame(System.Windows.Forms.Form form)
		{
			return new ParentComp(form);
		}

		public static ParentComp tryCreateParentCompFromComp(Comp comp)
		{
			// The native control becomes a control-kind ParentComp; if getNativeComp returns null,
			// both fields stay null and the result is the unknown kind.
			Control rc = FrameworkGetter.getNativeComp(comp);
			return new ParentComp(rc);
		}

		public static elmevio.ui.framework.types.Image createImage(int index)
		{
			// Only negative indexes are rejected here; the upper bound is checked when
			// ImageSet.getImage resolves the index.
			Err.ensure(index >= 0);
			return elmevio.ui.framework.types.Image.create(index);
		}

		public static Panel createPanel(Layout layout)
		{
			return Panel.createPanel(layout);
		}

		public static Panel createPanelWithInsets(Insets insets, Layout layout)
		{
			return Panel.createPanel(insets, layout);
		}

		public static Panel createPanelWithBorder(PanelBorder border, Layout layout)
		{
			return Panel.createPanel(border, layout, false);
		}		
		
		public static Panel createHeaderWithoutBorder(Insets insets, Layout layout)
		{
			return Panel.createPanel(insets, layout, PanelBorder.createNone(), true);
		}

		public static Panel createHeader(Layout layout)
		{
			// Headers get a divider border with inner margins Insets.create(10, 10, 5, 5) and no
			// outer margin; isHeader true also paints the container white.
			return Panel.createPanel(
				PanelBorder.createValue(
					BorderValue.create(
						BorderType.createDivider(),
						Insets.create(10, 10, 5, 5),
						Insets.create(0, 0, 0, 0))),
				layout, true);
		}

		public static ImageSet createImageSet(System.Drawing.Image[] images, System.Drawing.Image[] images32x32,
			Cursor[] cursors, System.Collections.Hashtable iconsOrNull, System.Drawing.Image[] appImages)
		{
			return new ImageSet(images, images32x32, cursors, iconsOrNull, appImages);
		}

		// inner classes
		//--------------
		private class MyCompHandle : CompHandle
		{
			// private fields
			//---------------
			private readonly CompIntf icomp;

			// constructor
			//------------
			public MyCompHandle(CompIntf icomp)
			{
				this.icomp = icomp;
			}

			// methods
			//--------
			public void dispose()
			{
			}

			public Comp getComp()
			{
				// Each call wraps the same CompIntf in a new Comp, so two Comps from one handle
				// are not the same reference.
				return new Comp(icomp);
			}
		}
	} // class
} // package
