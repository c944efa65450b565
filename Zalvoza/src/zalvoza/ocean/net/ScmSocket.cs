/*
 * Declares a closable connection exposing Java input and output streams.
 */
namespace zalvoza.ocean.net
{
	public interface ScmSocket
	{
		java.io.InputStream getInputStream();
		java.io.OutputStream getOutputStream();
		void close();
	}
}
