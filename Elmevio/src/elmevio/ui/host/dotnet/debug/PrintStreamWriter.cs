/*
 * Adapts a .NET TextWriter into a java.io.PrintStream so that Java-side output can go into the
 * same writer as .NET output. Create wraps the writer in the nested JavaPrintStream, and GetStream
 * hands that stream out. Each print, println and single-char write is forwarded to the TextWriter
 * under one lock per stream. After close, writes and flushes are silently skipped. A failure
 * inside print or println only sets a flag that checkError reports; it does not throw.
 */
using System;
using System.IO;

namespace elmevio.ui.host.dotnet.debug {
	
	/// <summary>
	/// Writes to PrintStream writes all into embeded TextWriter.
	/// All exceptions are ignored, PrintStream is in state "previous exception".
	/// </summary>
	public class PrintStreamWriter {
	
		private readonly java.io.PrintStream stream;
	
		/// <summary>
		/// Private, so instances come only from Create, which always pairs this wrapper with a
		/// JavaPrintStream.
		/// </summary>
		private PrintStreamWriter(java.io.PrintStream stream) {
			this.stream = stream;
		}
		
		public static PrintStreamWriter Create(TextWriter writer) {
			java.io.PrintStream outStream = new JavaPrintStream(writer);
			return new PrintStreamWriter(outStream);
		}
		
		public java.io.PrintStream GetStream() {
			return stream;
		}
		
		/// <summary>
		/// The base gets a null OutputStream; the overrides below send output to writer instead of
		/// to any underlying byte stream.
		/// </summary>
		private class JavaPrintStream : java.io.PrintStream {
			
			private readonly TextWriter writer;
			/// <summary>
			/// One lock object per stream covers writes, flush, close and the error flag, so calls
			/// from several threads run one at a time on this stream.
			/// </summary>
			private readonly zalvoza.ocean.common.Monitor sync = new zalvoza.ocean.common.Monitor();
			
			/// <summary>
			/// Set by close and never reset; once true, every write, print, println and flush skips
			/// the writer.
			/// </summary>
			private bool closed;
			/// <summary>
			/// Set by setError or by an exception in any print or println overload, and read by
			/// checkError; nothing here clears it.
			/// </summary>
			private bool error;
			
			public JavaPrintStream(TextWriter writer)
			        : base((java.io.OutputStream)null) {
				this.writer = writer;
				closed = false;
				error = false;
			}
			
			override public void setError() {
				lock(sync) {
					error = true;
				}
			}
			
			/// <summary>
			/// Flushes before returning the flag; flush takes the same lock again, which a C# lock
			/// allows on the same thread.
			/// </summary>
			override public bool checkError() {
				lock(sync) {
					flush();
					return error;
				}
			}
		
			/// <summary>
			/// closed is set before writer.Close runs, so later calls skip the writer even if Close
			/// throws.
			/// </summary>
			override public void close() {
				lock(sync) {
					closed = true;
					writer.Close();
				}
			}
		
			override public void flush() {
				lock(sync) {
					if (!closed) {
						writer.Flush();
					}
				}
			}
		
			/// <summary>
			/// The int is cast to char, keeping its low 16 bits: 65 writes 'A', and so does
			/// 0x10041. Only IOException is caught here; it goes to Err.err and, unlike the print
			/// overloads, does not set error.
			/// </summary>
			override public void write(int b) {
				lock(sync) {
					if (!closed) {
						try {
							writer.Write((char)b);
						} catch(System.IO.IOException e) {
							zalvoza.ocean.common.Err.err(e.Message);
						}
					}
				}
			}
			
			/// <summary>
			/// Each print overload uses the same pattern: check closed inside the try, forward to
			/// the matching TextWriter.Write overload, and turn any exception into error so the
			/// caller never sees it.
			/// </summary>
			override public void print(bool b) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(b);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void print(char c) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(c);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void print(char[] s) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(s);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void print(double d) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(d);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void print(float f) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(f);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void print(int i) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(i);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void print(object obj) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(obj);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void print(string s) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(s);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void print(long l) {
				lock(sync) {
					try {
						if (!closed) {
							writer.Write(l);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			/// <summary>
			/// The println overloads mirror print but call WriteLine on the writer.
			/// </summary>
			override public void println() {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine();
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void println(bool x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void println(char x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void println(char[] x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
			
			override public void println(double x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch (Exception) {
						error = true;
					}
				}
			}
			
			override public void println(float x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch (Exception) {
						error = true;
					}
				}
			}
			
			override public void println(int x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch (Exception) {
						error = true;
					}
				}
			}
			
			override public void println(object x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch (Exception) {
						error = true;
					}
				}
			}
			
			/// <summary>
			/// When writer is the writer from TextMultiWriter, this call lands on its
			/// WriteLine(string) override, which adds the log prefix line.
			/// </summary>
			override public void println(string x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch (Exception) {
						error = true;
					}
				}
			}
			
			override public void println(long x) {
				lock(sync) {
					try {
						if (!closed) {
							writer.WriteLine(x);
						}
					} catch(Exception) {
						error = true;
					}
				}
			}
		}
	}
}
