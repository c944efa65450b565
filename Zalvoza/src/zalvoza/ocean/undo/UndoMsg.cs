/*
 * Wraps an InvokeMsg with an id string, converts both to and from a two-element ImmArray, and
 * applies the message to a model by handing it to an Applier.
 */
using System;

using zalvoza.ocean.io;
using zalvoza.ocean.common;
using zalvoza.ocean.datatypes;

namespace zalvoza.ocean.undo
{
public  class UndoMsg
{
    public readonly InvokeMsg invokeMsg;

    public readonly String id;

    public  UndoMsg(InvokeMsg invokeMsg , String id)
    {
        this.invokeMsg = invokeMsg;
        this.id = id;
    }

    public virtual ImmObj toImm()
    {
        ImmObj msg = ImmArray.ZERO.add(invokeMsg.toPair()).add(new ImmString(
                    id));
        return msg;
    }

    public static UndoMsg fromImm(ImmObj imm)
    {
        // Element 0 is read as the message pair and element 1 as the id, the order toImm appends
        // them in, so the two methods must change together.
        ImmArray msg = imm.asArray();
        UndoMsg r = new UndoMsg(InvokeMsg.fromPair(msg.get(0).asPair()),
                    msg.get(1).asID());
        return r;
    }

    public  override String ToString()
    {
        String s = "Msg[msg=" + invokeMsg + ", Id=" + id + "]";
        return s;
    }

    public virtual ImmObj tryApply(ImmObj model, Applier applier)
    {
        ImmObj result = applier.tryApply(model, invokeMsg);
        return result;
    }
}

}
