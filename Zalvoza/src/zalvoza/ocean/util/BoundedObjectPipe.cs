/*
 * Passes objects between threads through a FIFO queue holding at most max entries. write waits on
 * writeSem, appends under the monitor and releases readSem; read waits on readSem, removes the
 * oldest entry under the monitor and releases writeSem, so writeSem tracks free slots and readSem
 * tracks queued objects.
 */
using System;

using zalvoza.ocean.common;

using ocean.common;
using ClosableSem = zalvoza.ocean.common.ClosableSem;
using Monitor = zalvoza.ocean.common.Monitor;
using Err = zalvoza.ocean.common.Err;

namespace zalvoza.ocean.util
{
/** allows a simple can-can, non-can protocol to be implemented for 
* inter-thread communication.
*/
public  class BoundedObjectPipe
{
    public  BoundedObjectPipe(int max)
    {
        @lock = new Monitor();
        queue = new LinkedList();
        readSem = new ClosableSem();
        writeSem = new ClosableSem(max);
    }

    public virtual bool write(Object o)
    {
        Err.errB(o == null);
        if (!writeSem.waitSem()) return false;
        lock(@lock){
            queue.add(o);
        }
    
        readSem.release();
        return true;
    }

    public virtual Object read() 
    {
        // A false result from waitSem is reported as null, which the null check in write keeps
        // apart from real data.
        if (!readSem.waitSem()) return null;
        Object o;
        lock(@lock ){
            o = queue.removeFirst();
        }

        writeSem.release();
        return o;
    }

    public virtual void close() 
    {
        readSem.close();
        writeSem.close();
    }

    public virtual bool isFree() 
    {
        // Both level checks are taken without the lock, so another thread may change the level
        // before the caller acts on the answer.
        return writeSem.getLevel()  > 0;
    }

    public virtual bool isAvail() 
    {
        return readSem.getLevel() > 0; //equal zero for some semaphores are too smart
    }

    private readonly ClosableSem readSem;

    private readonly ClosableSem writeSem;

    private Monitor @lock;
    
    private LinkedList queue;

}

}
