/*
 * Declares a readable and writable slot holding an ImmObj value.
 */
namespace zalvoza.ocean.datatypes
{
	public interface LValue
	{
		void set(ImmObj v);
		ImmObj get();
	}
}
