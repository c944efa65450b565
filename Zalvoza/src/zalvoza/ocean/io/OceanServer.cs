/*
 * Accepts socket connections on a background loop and runs each client on its own pool task
 * through the OceanClientProc, tracking open sockets so stop can close them. The accept loop ends
 * when running turns false or accept returns null. A shared lock guards the socket set and the
 * running check in addSocket, so a client that registers after stop has its socket closed at once
 * rather than added.
 */
using zalvoza.ocean.net;
using zalvoza.ocean.common;

namespace zalvoza.ocean.io {
public class OceanServer {
  private readonly ScmServerSocket ss;

  private volatile bool running = true;

  private readonly Monitor @lock = new Monitor();

  private readonly java.util.HashSet sockets = new java.util.HashSet();

  private readonly zalvoza.ocean.io.OceanClientProc ser;

  public OceanServer(ScmServerSocket ss, zalvoza.ocean.io.OceanClientProc ser) {
    this.ss = ss;
    this.ser = ser;
    ThreadPool.start(new ServerLoop(this));
  }

  private void addSocket(ScmSocket s) {
    lock (@lock) {
      if (running) {
        sockets.add(s);
      }
      else {
        s.close();
      }
    }
  }

  private void removeSocket(ScmSocket s) {
    lock (@lock) {
      sockets.remove(s);
    }
  }

  private void serverProc() {
    java.lang.System.err.println("RemoteServer.serverProc()");
    while (running) {
      ScmSocket sock = ss.accept();
      if (sock == null) {
        break;
      }
      ThreadPool.start(new OceanServer.ClientConnection(this, sock));
    }
  }

  /// <summary>
  /// Repeat calls return at once; the first call closes ss and every tracked socket while holding
  /// the lock.
  /// </summary>
  public virtual void stop() {
    lock (@lock) {
      if (!running) return;
      java.lang.System.err.println("RemoteServer.stop()");
      running = false;
      ss.close();
      java.util.Iterator i = sockets.iterator();
      while (i.hasNext()) {
        ScmSocket s = ((ScmSocket)i.next());
        s.close();
      }
    }
  }

  public class ServerLoop : java.lang.Runnable {
    private OceanServer server;

    public ServerLoop(OceanServer server) {
      this.server = server;
    }

    public virtual void run() {
      server.serverProc();
    }
  }

  public class ClientConnection : java.lang.Runnable {
    private OceanServer server;

    public readonly ScmSocket socket;

    public ClientConnection(OceanServer server, ScmSocket socket) {
      this.server = server;
      this.socket = socket;
    }

    public virtual void run() {
      server.addSocket(socket);
      try {
        server.ser.run(socket);
      }
      finally {
        // The socket is removed from the set and closed whether run returns or throws.
        server.removeSocket(socket);
        socket.close();
      }
    }
  }
}
}
