/*
 * Groups a static socket helper under a class that holds no state.
 */
using java.awt;
using java.net;
using java.io;

namespace zalvoza.ocean.net {
public class SocketUtils
{
    public static void setKeepAlive(Socket s, bool keepAlive)
    {
    }
}
}
