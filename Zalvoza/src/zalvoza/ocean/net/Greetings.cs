/*
 * Runs a one-byte handshake: greet sends the client value, flushes, reads one reply byte and
 * succeeds only if it equals the server value, while an IOException makes it log and return false.
 */
using System;
using java.io;
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	
	
	public class Greetings
	{
		
		public readonly int clientGreeting;
		
		public readonly int serverGreeting;
		
		public Greetings(int clientGreeting, int serverGreeting)
		{
			this.clientGreeting = clientGreeting;
			this.serverGreeting = serverGreeting;
		}
		
		public static bool greet(ScmSocket socket, Greetings gr)
		{
			try
			{
				OutputStream os = socket.getOutputStream();
				os.write(gr.clientGreeting);
				os.flush();
				InputStream input = socket.getInputStream();
				// read blocks for one byte and returns 0–255, or -1 at end of stream, so
				// serverGreeting must lie in 0–255 to ever match.
				int i = input.read();
				return (i == gr.serverGreeting);
			}
			catch (IOException e)
			{
				System.Console.Error.WriteLine("IOException while greeting socket=" + socket + " e=" + e);
				return false;
			}
		}
	}
}
