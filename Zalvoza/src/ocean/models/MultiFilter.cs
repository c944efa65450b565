/*
 * Declares an object transformation taking an array of inputs and producing one object.
 */
namespace ocean.models
{
	public interface MultiFilter
	{
		object filter(object[] os);
	}
}
