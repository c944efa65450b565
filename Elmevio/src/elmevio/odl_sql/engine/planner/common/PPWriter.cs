/*
 * Builds pretty-printed text in a string buffer. echo breaks the line before a piece that would
 * push the current line past lineSize, and each new line starts with indent copies of indentStr.
 * pos counts the characters written since the last break, and the indent text that br writes is
 * not added to it.
 */
namespace elmevio.odl_sql.engine.planner.common
{

	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class PPWriter
	{
		private const string INDENT_STR = " ";
		private const int LINE_SIZE = 80;
		private readonly string indentStr;
		private readonly int lineSize;
		private readonly java.lang.StringBuffer sb;
		private int pos;
		private int indent;

		public PPWriter(string indentStr, int lineSize)
		{
			sb = new java.lang.StringBuffer();
			pos = 0;
			indent = 0;
			this.indentStr = indentStr;
			this.lineSize = lineSize;
		}

		public PPWriter() : this(INDENT_STR, LINE_SIZE)
		{
		}

		public virtual string getString()
		{
			string text = sb.ToString();
			return text;
		}

		public virtual void echo(string str)
		{
			int i = com.ms.vjsharp.lang.StringImpl.length(str);
			// The break comes before the append, so a piece longer than lineSize is still written
			// whole on its own line. For example, with lineSize 80 and pos 78, echo("abc") gives
			// 81 > 80, so it breaks first.
			if (pos + i > lineSize)
			{
				br();
			}
			sb.append(str);
			pos = pos + i;
		}

		/// <summary>
		/// Appends and advances pos without ever breaking, even past lineSize.
		/// </summary>
		public virtual void echoNobr(string str)
		{
			sb.append(str);
			pos = pos + com.ms.vjsharp.lang.StringImpl.length(str);
		}

		public virtual void br()
		{
			sb.append('\n');
			pos = 0;
			int i;
			for (i = 0; i < indent; i++)
			{
				sb.append(indentStr);
			}
		}

		public virtual void incIndent()
		{
			indent++;
		}

		public virtual void decIndent()
		{
			indent += -1;
		}

		public virtual void echoInt(int i)
		{
			echo("" + i);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return text;
		}
	}
}
