/*
 * A FIFO queue of Runnables kept as a linked list with an empty tail node. put fills the tail and
 * appends a fresh node, and get takes from the head. The queue is empty when head and tail are the
 * same node.
 */
using System;
namespace zalvoza.ocean.common{
public class RunnableList
{
  private Elem first;
  private Elem last;
	
  public RunnableList()
  {
    first = new Elem();
    last = first;
  }

  public virtual Boolean empty()
  {
    bool empt = first==last;
    return empt;
  }

  public virtual java.lang.Runnable get()
  {
    java.lang.Runnable r = first.job;
    first = first.next;
    java.lang.Runnable ret = (r);
    return ret;
  }

  public virtual void put(java.lang.Runnable r)
  {
    last.job = r;
    last.next = new Elem();
    last = last.next;
  }
  private class Elem
  {
    public java.lang.Runnable job;
    public Elem next;
  }
}
}
