using Xunit;
using elmevio.ui.appLogic.resources;
using elmevio.ui.framework;
using elmevio.ui.host.resources;

namespace Elmevio.Tests
{
	/// <summary>
	/// The image set the desktop program builds at start (Application.run) from its embedded strips,
	/// cursors and icon.
	/// </summary>
	public class ImageSetTests
	{
		/// <summary>
		/// The highest icon index has a 16x16 image and a 32x32 one; the last cursor, the main icon
		/// (index 1, as the comps factory asks for it) and the logo are there.
		/// </summary>
		[Fact]
		public void ImageSetAsTheApplicationBuildsIt()
		{
			ImageSet imageSet = FrameworkCreator.createImageSet(Images.getImages(), Images.getImages32x32(),
				Images.getCursors(), Images.getIcons(), Images.getAppImages());

			System.Drawing.Image small = imageSet.getImage(Icons.RELATED_GRID_WITH_UFNAME_ONE_ONE);
			Assert.Equal(new System.Drawing.Size(16, 16), small.Size);
			Assert.Equal(new System.Drawing.Size(32, 32), imageSet.getImage32x32(Icons.RELATED_GRID_WITH_UFNAME_ONE_ONE).Size);
			Assert.NotNull(imageSet.getCursor(3));
			Assert.NotNull(imageSet.getIcon(1));
			Assert.NotNull(imageSet.getAppImage(AppImages.LOGO_HORIZ));
		}
	}
}
