/*
 * Declares an accessor pair: getModel yields a Model, getMM an untyped object.
 */
namespace ocean.models
{
	public interface ModelProxy
	{
		Model getModel();
		object getMM();
	}
}
