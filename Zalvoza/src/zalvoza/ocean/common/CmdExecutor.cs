/*
 * Runs an external command and blocks the caller until it ends, echoing the child's standard
 * output and error onto this process's standard error. execute starts the process and calls track,
 * which waits for the process and then signals the caller's SimpleTrackable. When execute returns,
 * the exit code can be read. isOk combines that exit code with the interrupted flag set during the
 * wait.
 */
using java.lang;
using java.io;
using java.util;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common
{
public class CmdExecutor
{
	private readonly Process process;

	private volatile bool interrupted;
	private readonly string[] cmdArray;
	
	public static CmdExecutor execute(string[] cmdArray, SimpleTrackable tr)
	{
		// A null envp makes the child inherit this process's environment, as with the one-argument
		// Runtime.exec.
		CmdExecutor cmdEx = execute(cmdArray, (string[])null, tr);
		return cmdEx;
	}
	
	public static CmdExecutor execute(string[] cmdArray, string[] envp, SimpleTrackable tr)
	{
		java.lang.System.err.println(new StringBuffer().append("CmdExecutor running: ").append(ScmUtils.arrayToStr(cmdArray)).ToString());
		Process pr = null;
		try {
			if (envp != null)
				pr = Runtime.getRuntime().exec(cmdArray, envp);
			else
				pr = Runtime.getRuntime().exec(cmdArray);
		} catch (IOException theE) {
			Err.info((Throwable)theE, new StringBuffer().append("executing ").append(ScmUtils.arrayToStr(cmdArray)).ToString());
			// When the process cannot be started, the caller gets null and the tracker is never
			// made ready.
			return null;
		}
		CmdExecutor cmdEx = new CmdExecutor(pr, cmdArray);
		cmdEx.track(tr);
		return cmdEx;
	}
	
	private CmdExecutor(Process process, string[] cmdArray)
	{
		this.process = process;
		this.cmdArray = cmdArray;
	}
	
	private void track(SimpleTrackable tr)
	{
		// Both pipes are drained before waitFor so that a child writing a lot of output does not
		// stall on a full pipe. Nothing joins these copier threads, so echoed output can still
		// arrive after the finished message.
		startCopyProc(process.getInputStream(), java.lang.System.err);
		startCopyProc(process.getErrorStream(), java.lang.System.err);
		try {
			process.waitFor();
		} catch (InterruptedException theE) {
			// An interrupt ends the wait early. isOk checks this flag before calling exitValue,
			// which would throw for a process that has not terminated.
			interrupted = true;
			Err.info((Throwable)theE, new StringBuffer().append("waiting for process ").append((object)process).ToString());
		}
		java.lang.System.err.println(new StringBuffer().append("CmdExecutor finished:").append(ScmUtils.arrayToStr(cmdArray)).ToString());
		tr.makeReady();
	}
	
	public virtual bool isInterrupted()
	{
		bool result = interrupted;
		return result;
	}
	
	public virtual int getExitCode()
	{
		int exitCode = process.exitValue();
		return exitCode;
	}
	
	public virtual bool isOk()
	{
		bool ok;
		if (isInterrupted() || getExitCode() != 0)
			ok = false;
		else
			ok = true;
		return ok;
	}
	
	private void startCopyProc(InputStream @in, OutputStream @out)
	{
		ThreadPool.start(new StreamCopier(this, @in, @out));
	}
	
	private static void copy(InputStream @in, OutputStream @out, int bufSize)
	{
		// Data is moved in chunks of bufSize bytes until read returns -1. A null output discards
		// what is read.
		if (bufSize < 0) throw new NegativeArraySizeException();
		sbyte[] buf = new sbyte[bufSize];
		for (; ; ) {
			int len = @in.read(buf);
			if (len == -1)
				break;
			if (@out != null)
				@out.write(buf, 0, len);
		}
	}

	public class StreamCopier : Runnable
	{
		private CmdExecutor outer;
		
		public readonly InputStream input;
		
		public readonly OutputStream output;
		
		public virtual void run()
		{
			try {
				CmdExecutor.copy(this.input, this.output, 512);
			} catch (IOException theE) {
				Err.info((Throwable)theE, "copying");
			}
		}
		
		public StreamCopier(CmdExecutor outer, InputStream input, OutputStream output)
		{
			this.outer = outer;
			this.input = input;
			this.output = output;
		}
	}
}
}
