/*
 * Wraps another client procedure behind a one-byte handshake: it reads one value from the socket
 * and, only if it equals the expected client greeting, writes the server greeting, flushes it and
 * then hands the socket to the wrapped procedure.
 */
using System;

namespace zalvoza.ocean.io
{
public class GreetClientProc : System.Object, io.OceanClientProc
{/*:class*/
public readonly io.OceanClientProc proc;
public readonly net.Greetings greet;

public GreetClientProc(io.OceanClientProc proc, net.Greetings greet)
    {
    /*:ctor*/
    this.proc = proc;
    this.greet = greet;
}

public virtual void run(net.ScmSocket socket)
    {
    try
        {
        var /*var*/ input = socket.getInputStream();
        var /*int*/ clientGreeting = input.read();
        // A wrong greeting, or -1 at end of stream, returns without replying and without running
        // proc.
        if (clientGreeting != greet.clientGreeting)
            {
            return;
        }
        
        var /*var*/ output = socket.getOutputStream();
        output.write(greet.serverGreeting);
        output.flush();
    }
    catch (java.io.IOException e)
	    {
	        // Any I/O failure during the handshake is logged and proc is skipped.
	        zalvoza.ocean.common.Err.info(e);
	        return;
    }
    
    proc.run(socket);
    return;
}
}
}
