namespace elmevio.ui.framework.types
{
	/// <summary>
	/// Gives the image option that shows no image.
	/// </summary>
	public class EmptyImageOption
	{
		public static ImageOption getSig()
		{
			return ImageOption.createNone();
		}
	}
}
