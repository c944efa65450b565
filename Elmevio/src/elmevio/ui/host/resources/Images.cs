/*
 * Loads the application's images, icon and cursors from resources embedded alongside this type.
 * The Bitmap, Icon and Cursor constructors that take a Type find each resource through that type's
 * namespace. Small images are stored as horizontal strips and cut into square tiles of 16 or 32
 * pixels, and cursors are delegated to the Cursors class.
 */
namespace elmevio.ui.host.resources
{
    using System;
    using System.Drawing;

    public class Images
    {
        private const System.String IMAGES_FILE = "Images.png";
        private const System.String IMAGES_32x32_FILE = "Images32x32.png";
        private const System.String APP_ICON_FILE = "AppIcon.ico";
        private const int IMAGE_DIM = 16;
        private const int IMAGE_32x32_DIM = 32;

        public static System.Windows.Forms.Cursor[] getCursors()
        {
            return elmevio.ui.host.resources.cursors.dotnet.Cursors.getCursors();
        }

        /// <summary>
        /// Cuts a horizontal strip into square tiles from left to right: a 160-pixel-wide strip
        /// with image_dim 16 gives 10 tiles taken at x = 0, 16, up to 144, and integer division
        /// drops any partial tile at the right edge. Each tile is image_dim tall, so the strip must
        /// be at least that tall for Clone to succeed.
        /// </summary>
        static System.Drawing.Image[] getImages(System.String images_file, int image_dim)
        {
            Bitmap imagesBitmap = new System.Drawing.Bitmap(typeof(elmevio.ui.host.resources.Images), images_file);
            int imagesCount = imagesBitmap.Width / image_dim;
            Image[] images = new Image[imagesCount];
            System.Drawing.Size dim = new System.Drawing.Size(image_dim, image_dim);
            System.Drawing.Point src = new System.Drawing.Point(0, 0);
            for (int i = 0; i < imagesCount; i++)
            {
                images[i] = imagesBitmap.Clone(
                    new System.Drawing.Rectangle(src, dim), System.Drawing.Imaging.PixelFormat.DontCare);
                src.X += image_dim;
            }
            return images;
        }

        public static System.Drawing.Image[] getImages()
        {
            return getImages(IMAGES_FILE, IMAGE_DIM);
        }

        public static System.Drawing.Image[] getImages32x32()
        {
            return getImages(IMAGES_32x32_FILE, IMAGE_32x32_DIM);
        }

        public static System.Collections.Hashtable getIcons()
        {
            System.Collections.Hashtable icons = new System.Collections.Hashtable();
            System.Drawing.Icon icon = new Icon(typeof(elmevio.ui.host.resources.Images), APP_ICON_FILE);
            // The single icon is stored under the integer key 1.
            icons.Add(1, icon);
            return icons;
        }

        /// <summary>
        /// Returns a one-element array holding the horizontal logo bitmap.
        /// </summary>
        public static System.Drawing.Image[] getAppImages()
        {
            int imagesCount = 1;
            Image[] images = new Image[imagesCount];
            Bitmap image = getAppImage("logo_horiz" + ".png");
            images[0] = image;
            return images;
        }

        static Bitmap getAppImage(System.String filename)
        {
            Bitmap imageBitmap = new System.Drawing.Bitmap(typeof(elmevio.ui.host.resources.Images), filename);
            return imageBitmap;
        }
    }
}
