using System.Collections.Generic;
using System.Text;

namespace elmevio.manip.impl.expr
{
	/// <summary>
	/// Text buffer of the pretty printer. Besides plain text it takes groups (mark ... shift) and
	/// break points inside them (cut, with a priority). dispose gives the text: a group that fits
	/// on the rest of its line stays on one line; a longer one is wrapped at its break points of
	/// the lowest priority value, the next lines starting at the group's column. A group marked
	/// with true starts on a new line, one step further in, when it does not fit.
	/// Without marks and cuts the text is returned as it was appended.
	/// </summary>
	public class SpecialStringBuffer
	{
		private const int LINE_WIDTH = 80;
		private const int INDENT_STEP = 2;

		private readonly Group root = new Group(false);
		private readonly List<Group> open = new List<Group>();

		public SpecialStringBuffer()
		{
			open.Add(root);
		}

		private Group current()
		{
			return open[open.Count - 1];
		}

		public virtual void append(char c)
		{
			current().items.Add(c.ToString());
		}

		public virtual void append(string s)
		{
			current().items.Add(s);
		}

		public virtual void mark()
		{
			mark(false);
		}

		public virtual void mark(bool newLine)
		{
			Group g = new Group(newLine);
			current().items.Add(g);
			open.Add(g);
		}

		public virtual void cut()
		{
			cut(0);
		}

		public virtual void cut(int priority)
		{
			current().items.Add(new Cut(priority));
		}

		public virtual void shift()
		{
			ocean.common.Err.ensure(open.Count > 1);
			open.RemoveAt(open.Count - 1);
		}

		public virtual string dispose()
		{
			ocean.common.Err.ensure(open.Count == 1);
			StringBuilder sb = new StringBuilder();
			write(sb, root, 0);
			return sb.ToString();
		}

		private static int column(StringBuilder sb)
		{
			int i = sb.Length;
			while (i > 0 && sb[i - 1] != '\n')
			{
				i--;
			}
			return sb.Length - i;
		}

		private static void write(StringBuilder sb, Group g, int indent)
		{
			string flat = g.flat();
			int col = column(sb);
			if (col + flat.Length <= LINE_WIDTH)
			{
				sb.Append(flat);
				return;
			}
			if (g.newLine && col > indent)
			{
				newLine(sb, indent + INDENT_STEP);
				col = indent + INDENT_STEP;
			}
			int best = int.MaxValue;
			foreach (object o in g.items)
			{
				if (o is Cut && ((Cut) o).priority < best)
				{
					best = ((Cut) o).priority;
				}
			}
			foreach (object o in g.items)
			{
				if (o is string)
				{
					sb.Append((string) o);
				}
				else if (o is Group)
				{
					write(sb, (Group) o, col);
				}
				else if (((Cut) o).priority == best)
				{
					newLine(sb, col);
				}
			}
		}

		private static void newLine(StringBuilder sb, int indent)
		{
			while (sb.Length > 0 && sb[sb.Length - 1] == ' ')
			{
				sb.Length = sb.Length - 1;
			}
			sb.Append('\n');
			sb.Append(' ', indent);
		}

		private sealed class Cut
		{
			internal readonly int priority;

			internal Cut(int priority)
			{
				this.priority = priority;
			}
		}

		private sealed class Group
		{
			internal readonly bool newLine;
			internal readonly List<object> items = new List<object>();

			internal Group(bool newLine)
			{
				this.newLine = newLine;
			}

			internal string flat()
			{
				StringBuilder sb = new StringBuilder();
				foreach (object o in items)
				{
					if (o is string)
					{
						sb.Append((string) o);
					}
					else if (o is Group)
					{
						sb.Append(((Group) o).flat());
					}
				}
				return sb.ToString();
			}
		}
	}
}
