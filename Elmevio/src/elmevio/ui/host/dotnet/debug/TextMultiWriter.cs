/*
 * Sends text to a changing set of TextWriters and stamps each WriteLine(string) with a diagnostic
 * prefix. Create builds one list and one lock, shared by the outer TextMultiWriter and the inner
 * MultiWriter that GetWriter returns. So AddWriter and Close change what that writer writes to,
 * and every write holds the same lock. The prefix gathers time since start, time since the
 * previous logged line, GUI handle counts, a thread code, managed memory, the listener count and
 * the calling method found on the stack.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace elmevio.ui.host.dotnet.debug {
	
	/// <summary>
	/// Multiplexor for TextWriter
	/// Exceptions from one Writer doesn't stop others.
	/// </summary>
	public class TextMultiWriter {

		private ArrayList writers;
		
		private readonly ocean.common.Monitor sync;
		
		private readonly MultiWriter writer;
		
		/// <summary>
		/// Only blocks AddWriter after Close; writes through GetWriter still run, over an empty
		/// list.
		/// </summary>
		private bool closed;
		
		private TextMultiWriter(ArrayList writers, MultiWriter writer, ocean.common.Monitor sync) {
			this.writers = writers;
			this.writer = writer;
			this.closed = false;
			this.sync = sync;
		}
		
		public static TextMultiWriter Create() {
			ocean.common.Monitor monitor = new ocean.common.Monitor();
			ArrayList tempWriters = new ArrayList();
			MultiWriter tempWriter = new MultiWriter(tempWriters, monitor);
			return new TextMultiWriter(tempWriters, tempWriter, monitor);
		}
		
		public TextWriter GetWriter() {
			lock(sync) {
				return writer;
			}
		}
		
		public void AddWriter(TextWriter w) {
			lock(sync) {
				if (!closed) {
					writers.Add(w);
				} else {
					ocean.common.Err.err("writer closed");
				}
			}
		}
		
		public void Close() {
			lock(sync) {
				if (!closed) {
					// Clearing the shared list also empties the inner writer. The removed writers
					// are not closed here, so their owner must close them.
					writers.Clear();
					closed = true;
				} else {
					ocean.common.Err.err("writer already closed");
				}
			}
		}
		
		public void Flush() {
			lock(sync) {
				writer.Flush();
			}
		}
		
		
		/// <summary>
		/// For output, only Write(char), Write(string) and WriteLine(string) are overridden; other
		/// TextWriter overloads rely on the base class.
		/// </summary>
		private class MultiWriter : TextWriter {
			
			private ArrayList writers;
			
			private readonly ocean.common.Monitor sync;
			
			private long counterFrequency;
			private long counterLastTicks;
			/// <summary>
			/// Times are in performance-counter ticks. counterLastTicks is taken after the previous
			/// WriteLine finished and counterLastTmpTicks when the current one began, so their
			/// difference leaves out the time spent building and writing prefixed lines.
			/// </summary>
			private long counterLastTmpTicks;
			private DateTime startTime;
			
			public MultiWriter(ArrayList writers, ocean.common.Monitor sync) {
				this.writers = writers;
				this.sync = sync;

				counterFrequency = Win32Kernel.getCounterFrequency();
				counterLastTicks = Win32Kernel.getCounterTicks();
				startTime = DateTime.Now;
			}
			
			public override void Write(char c) {
				lock(sync) {
					foreach(TextWriter writer in writers) {
						writer.Write(c);
					}
				}
			}
			
			public override void Write(string value) {
				lock(sync) {
					foreach(TextWriter writer in writers) {
						writer.Write(value);
					}
				}
			}
			
			/// <summary>
			/// For a value x, each writer gets a newline, the {…} prefix, a newline, x, and then
			/// its own line end, so each entry is a blank line, a prefix line and the text. The 80
			/// is rough room for the prefix.
			/// </summary>
			public override void WriteLine(string value) {
				lock(sync) {
					counterLastTmpTicks = Win32Kernel.getCounterTicks();
					StringBuilder buff = new StringBuilder(80 + (value == null ? 0 : value.Length));
					buff.Append('\n');
					GetLogLine(buff);
					buff.Append('\n');
					buff.Append(value);
					value = buff.ToString();
				
					foreach(TextWriter writer in writers) {
						writer.WriteLine(value);
					}
					
					// Taken only after every writer finishes, so the next gap does not count this
					// write.
					counterLastTicks = Win32Kernel.getCounterTicks();
				}
			}
			
			public override void Flush() {
				lock(sync) {
					foreach(TextWriter writer in writers) {
						writer.Flush();
					}
				}
			}
 
			/// <summary>
			/// Clears the same shared list as TextMultiWriter.Close but does not set its closed
			/// flag, so AddWriter still works afterwards.
			/// </summary>
			public override void Close() {
				lock(sync) {
					writers.Clear();
				}
			}
			
			private void GetLogLine(StringBuilder builder) {
				builder.Append('{');
				builder.Append(GetTimeFromStart());
				builder.Append(' ');
				builder.Append(GetTimeFromLast());
				builder.Append(' ');
				
				builder.Append(Win32User.GetGuiResourcesGDICount());
				builder.Append("H ");
				builder.Append(ScmLogs.GetText(Win32User.GetGuiResourcesUserCount(), 3, false));
				builder.Append("H ");
				
				builder.Append(GetThreadName());
				builder.Append(' ');
				builder.Append(GetAlocatedMemory());
				builder.Append(' ');
				builder.Append(ScmLogs.GetText(ocean.common.ListenerList.getListenerCount(), 3, false));
				builder.Append("L ");
				builder.Append(GetMethodName());
				builder.Append(' ');
				builder.Append('}');
			}
			
			/// <summary>
			/// StackTrace(3) skips GetMethodName, GetLogLine and WriteLine, so frame 0 is whatever
			/// called WriteLine; adding or removing a call level in between shifts this. If frame 0
			/// is a JavaPrintStream, a Java println called WriteLine, and its caller is frame 1.
			/// Otherwise the caller is the frame right after the first frame of a type named
			/// Console. Fewer than three frames, or no match, gives the fallback text.
			/// </summary>
			private string GetMethodName() {
				StackTrace st = new StackTrace(3);
				if (st.FrameCount > 2) {
					MethodBase firstMet = st.GetFrame(0).GetMethod();
					if (firstMet != null && firstMet.DeclaringType != null) {
						Type firstType = firstMet.DeclaringType;
						if ("JavaPrintStream".Equals(firstType.Name)) {
							MethodBase secondMet = st.GetFrame(1).GetMethod();
							if (secondMet != null && secondMet.DeclaringType != null) {
								return GetTypeDescription(secondMet.DeclaringType, secondMet.Name);
							}
						} else {
							string name = tryGetMethodName(st);
							if (name != null) {
								return name;
							}
						}
					}
				}
				return "no method information";
			}
			
			private string tryGetMethodName(StackTrace st) {
				for (int i = 0; i < st.FrameCount; i++) {
					MethodBase method = st.GetFrame(i).GetMethod();
					if (method != null && method.DeclaringType != null && "Console".Equals(method.DeclaringType.Name)) {
						method = st.GetFrame(i + 1).GetMethod();
						if (method != null && method.DeclaringType != null) {
							return GetTypeDescription(method.DeclaringType, method.Name);
						}
						return null;
					}
				}
				return null;
			}
			
			/// <summary>
			/// Shows at most one level of nesting, as Outer+Inner.Method(); deeper nesting keeps
			/// only the innermost two type names.
			/// </summary>
			private string GetTypeDescription(Type type, string method) {
				if (type.DeclaringType == null) {
					return type.Name + "." + method + "()";
				}
				return type.DeclaringType.Name + "+" + type.Name + "." + method + "()";
			}

			private string GetTimeFromStart() {
				TimeSpan diff = (DateTime.Now - startTime);
				// Minutes are space-padded and seconds zero-padded, so 3 min 7 s gives " 3:07".
				return ScmLogs.GetText(((int)diff.TotalMinutes), 2, false) + ":" + ScmLogs.GetText(diff.Seconds, 2);
			}
			
			/// <summary>
			/// The float seconds between the two tick marks pick the unit, with width 6 and the
			/// current culture's decimal separator. For example, 2.5 gives "  2.50s", 0.0125 gives
			/// " 12.50m" and 0.0004 gives "0.4000m". Exactly 1 s falls to the milliseconds branch
			/// as 1000.00m. The result is empty when the frequency is 0.
			/// </summary>
			private string GetTimeFromLast() {
				if (counterFrequency == 0) {
					return string.Empty;
				}
				
				float time = (counterLastTmpTicks - counterLastTicks);
				time = time / counterFrequency;
				if (time > 1) {
					return string.Format("{0,6:F2}", time) + "s";
				}
				if (time > (1.0 / 1000.0)) {
					return string.Format("{0,6:F2}", time * 1000) + "m";
				}
				return string.Format("{0,6:F4}", time * 1000) + "m";
			}
			
			private string GetAlocatedMemory() {
				long bytes = GC.GetTotalMemory(false);
				float megabytes = ((float)bytes) / (1024f * 1024f);
				// false means no collection is forced, so the figure can include unreclaimed
				// garbage; 12,582,912 bytes gives "12.0MB".
				return string.Format("{0,4:F1}", megabytes) + "MB";
			}
			
			private string GetThreadName() {
				string thread = Thread.CurrentThread.Name;
				return GetThreadId(thread);
			}
			
			/// <summary>
			/// An unnamed thread gives two spaces, and main gives &lt;&gt;. A name containing
			/// Worker loses its first 11 chars and its last char; the rest is parsed as n and shown
			/// as CodeToString(n - 1). A failed parse or substring, or any other name, gives ?
			/// followed by the name.
			/// </summary>
			private static string GetThreadId(string thread) {
				if (thread == null || thread.Length == 0) {
					return "  ";
				}
				if ("main".Equals(thread)) {
					return "<>";
				}
				int pos = thread.IndexOf("Worker");
				if (pos > -1) {
					try {
						string t = thread.Substring(11, (thread.Length - 12));
						int i = Convert.ToInt32(t);
						return CodeToString(i - 1);
					} catch {
						
					}
				}
				return "?" + thread;
			}
			
			/// <summary>
			/// Writes number in base 16, using the letters A to P for digits 0 to 15, most
			/// significant first, padded to two chars: 0 gives " A" and 17 gives "BB".
			/// </summary>
			private static string CodeToString(int number) {
				string result = "";
				do {
					int n = number & 0x0f;
					result = System.Convert.ToChar('A' + n) + result;
					number >>= 4;
				} while(number > 0);
				
				if (result.Length == 1) {
					result = " " + result;
				}
				return result;
			}
			
			public override System.Text.Encoding Encoding {
				get {
					return System.Text.Encoding.Unicode;
				}
			}
		}
	}
}
