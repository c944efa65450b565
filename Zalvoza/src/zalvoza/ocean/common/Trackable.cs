/*
 * Declares something that reports numeric progress, a ready flag and its listener list.
 */
namespace zalvoza.ocean.common
{
	public interface Trackable
	{
		double getProgress();
		bool isReady();

		ListenerProcList getListeners();
	}
}
