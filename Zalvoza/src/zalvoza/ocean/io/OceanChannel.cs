/*
 * Declares a channel for sending and receiving ImmObj messages, with an explicit end-of-stream
 * signal.
 */
using zalvoza.ocean.datatypes;

namespace zalvoza.ocean.io
{
	public interface OceanChannel
	{
		void post(ImmObj msg);

		ImmObj recv();

		void sendEOF();
	}
}
