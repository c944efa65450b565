/*
 * Wraps one image from an ImageSet as a paint-only component whose fixed preferred size is the
 * image's own dimensions. create posts construction through UIThread.postDlg and returns the
 * handle built on the UI thread.
 */
using System;
using System.Drawing;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using ocean.models;
using ocean.common;
using Image = System.Drawing.Image;

namespace elmevio.ui.compLib.dotnet.comps {
	public class AppImage {
        private delegate CompHandle Create(int imageIndex, ImageSet imageSet);

        private PaintControl comp;
        private ocean.models.Model prefSizeM;
        private Image image;

        public static CompHandle create(int imageIndex, ImageSet imageSet) {
            Create cr = new Create(invokeCreate);
            return (CompHandle) UIThread.postDlg(cr, new Object[] { imageIndex, imageSet });
        }

        public AppImage(int imageIndex, ImageSet imageSet) {
            this.image = imageSet.getAppImage(imageIndex);
            this.comp = PaintControl.create(new PaintControl.PaintHandler(doPaint));
            // The preferred size is captured once, from the image chosen at construction.
            this.prefSizeM = getPrefSize();
            
        }

        private ocean.models.Model getPrefSize() {
            return new ConstModel(Dim.create(this.image.Width, this.image.Height));

        }

        private static CompHandle invokeCreate(int imageIndex, ImageSet imageSet) {
            return new AppImage(imageIndex, imageSet).getHandle();
        }

        private CompHandle getHandle() {
            return CompHelper.createHandle(this.comp.getNativeComp(), this.prefSizeM, new CompHelper.GotoClose(gotoClose));
        }

        /// <summary>
        /// Nothing to release on close.
        /// </summary>
        private void gotoClose() {
        }

        /// <summary>
        /// The size and background arguments are ignored; the image is always drawn unscaled at
        /// 0,0.
        /// </summary>
        void doPaint(Graphics g, Size size, Color bg) {
            g.DrawImage(this.image, 0, 0, this.image.Width, this.image.Height);
        }
	}
}
