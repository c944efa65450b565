/*
 * Holds the image, 32x32 image, cursor, icon and application-image tables and returns entries by
 * index. images and cursors must be non-null, and a null icon table becomes an empty Hashtable, so
 * getIcon can always query it. getIcon prefers a stored icon and otherwise builds one from the
 * 32x32 image.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace elmevio.ui.framework
{
	public sealed class ImageSet
	{
		private readonly Image[] images;
		private readonly Cursor[] cursors;
		private readonly Image[] images32x32;
		private readonly Image[] appImages;
		private readonly System.Collections.Hashtable icons;

		public ImageSet(Image[] images, Image[] images32x32, Cursor[] cursors, System.Collections.Hashtable iconsOrNull, Image[] appImages) {
			ocean.common.Err.errN(images);
			ocean.common.Err.errN(cursors);
			this.images = images;
			this.cursors = cursors;
			this.images32x32 = images32x32;
			icons = (iconsOrNull == null) ? new System.Collections.Hashtable() : iconsOrNull;
			this.appImages = appImages;
		}

		public Image getAppImage(int index)
		{
			ocean.common.Err.ensure(index < appImages.Length);
			return appImages[index];
		}

		public Image getImage(int index)
		{
			ocean.common.Err.ensure(index < images.Length);
			return images[index];
		}

		public Cursor getCursor(int index)
		{
			ocean.common.Err.ensure(index < cursors.Length);
			return cursors[index];
		}

		public int getImagesCount()
		{
			return images.Length;
		}

		public Image getImage32x32(int index)
		{
			ocean.common.Err.ensure(index < images.Length);
			Image ri = images32x32[index];
			ocean.common.Err.errN(ri);
			return ri;
		}

		public Icon getIcon(int index)
		{
			// Hashtable matches keys with Equals, so icons must be stored under boxed int keys; a
			// long or string key holding the same number is not found.
			if (icons.Contains(index)) {
				return (Icon) icons[index];
			}
			return convertImageToIcon(getImage32x32(index));
		}

		private static Icon convertImageToIcon(Image img)
		{
			// Drawing onto a new Bitmap of the same size lets any kind of Image supply GetHicon.
			Bitmap bmp = new System.Drawing.Bitmap(img.Width, img.Height);
			System.Drawing.Graphics grPhoto = System.Drawing.Graphics.FromImage(bmp);

			grPhoto.DrawImage(img, 0, 0, img.Width, img.Height);
			IntPtr Hicon = bmp.GetHicon();

			Icon retIcon = Icon.FromHandle(Hicon);
			return retIcon;
		}
	} // class
} // package
