/*
 * Accumulates pretty-printed text in a buffer and tracks the current column, so echo can break the
 * line before text would pass the width; br starts a new line indented by the current level.
 */
using ocean.common;

namespace elmevio.odl.impl.common
{
	public class PPWriter
	{
		private const string INDENT_STR = " ";
		private const int LINE_SIZE = 80;

		public PPWriter(string indentStr, int lineSize) {
			this.indentStr = indentStr;
			this.lineSize = lineSize;
		}

		private readonly string indentStr;
		private readonly int lineSize;
		private readonly System.Text.StringBuilder sb = new System.Text.StringBuilder();
		private int pos = 0;
		private int indent = 0;

		public virtual string getString() {
			return sb.ToString();
		}

		/// <summary>
		/// Breaks before appending when the text would pass lineSize: with pos 78 and a 5-character
		/// string, 83 &gt; 80, so a break comes first. Text longer than a whole line is still
		/// appended in one piece.
		/// </summary>
		public virtual void echo(string str) {
			int l = str.Length;
			if (pos + l > lineSize) {
				br();
			}
			sb.Append(str);
			pos += l;
		}

		public virtual void echoNobr(string str) {
			sb.Append(str);
			pos += str.Length;
		}

		/// <summary>
		/// pos restarts at 0 and does not count the indent text, so width checks count only text
		/// echoed after the break.
		/// </summary>
		public virtual void br() {
			sb.Append('\n');
			pos = 0;
			for (int i = 0; i < indent; ++i) {
				sb.Append(indentStr);
			}
		}

		public virtual void incIndent() {
			++indent;
		}

		public virtual void decIndent() {
			--indent;
		}

		public virtual void echoInt(int i) {
			echo("" + i);
		}
	}
}
