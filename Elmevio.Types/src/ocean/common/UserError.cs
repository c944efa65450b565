/*
 * Runtime exception for messages shown to the user. The two-argument form records a cause and
 * captures its trace text with Err.getTrace, and printStackTrace prints that text in place of a
 * normal trace.
 */
using System;

namespace ocean.common 
{
    public class UserError: java.lang.RuntimeException
    {
	public UserError(string message, java.lang.Exception cause)
	: base(message)
	{
		stackTrace = Err.getTrace(0,cause);
		this.cause=cause;
	}
	
	public override void printStackTrace()
	{
		java.lang.System.err.print(getMessage()+"\n");
		java.lang.System.err.print("trace: "+stackTrace+"\n");
	}
	
	public virtual string tryGetMessage()
	{
		return getMessage();
	}
	
	/** This just gets the message, it's not recursive (as opposed to Java5 at
least) */
	public virtual string tryGetCauseMessage()
	{
		// Only the two-argument constructor stores cause, so this gives null for the other
		// constructors.
		return (cause == null) ? null : cause.getMessage();
	}
	
	public UserError()
	{
	}
	
	public UserError(string message): base(message)
	{
	}
	
	/// <summary>
	/// The cause's text becomes the message, but the cause itself is not kept.
	/// </summary>
	public UserError(java.lang.Exception cause)
	: base(cause.ToString())
	{
	}
	
	private string stackTrace;
	
	private java.lang.Exception cause;
    }
}
