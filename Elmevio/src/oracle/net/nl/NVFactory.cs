/*
 * Parses the parenthesized name-value syntax by recursive descent. readPair reads '(', a name and
 * '=', then either child pairs or an atom, then ')', and it shares one cursor with readAtom,
 * expect and skipBlanks.
 */
using System;

namespace oracle.net.nl
{
	/// <summary>
	/// Parses a name-value string into NVPair trees. Blanks around names, values and parentheses
	/// are dropped; a value may be quoted with double quotes.
	/// </summary>
	public class NVFactory
	{
		public NVFactory()
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/nl/NLException;")]
		public virtual NVPair createNVPair(String text)
		{
			// A one-element array, so that the helpers can advance a shared position.
			int[] pos = new int[] { 0 };
			skipBlanks(text, pos);
			NVPair pair = readPair(text, pos);
			skipBlanks(text, pos);
			// Text after the outer pair is rejected, so only one top-level pair is accepted.
			if (pos[0] != text.Length)
				throw new NLException("Unexpected text after the name-value pair: " + text);
			return pair;
		}

		private NVPair readPair(String text, int[] pos)
		{
			expect(text, pos, '(');
			int start = pos[0];
			while (pos[0] < text.Length && text[pos[0]] != '=' && text[pos[0]] != '(' && text[pos[0]] != ')')
				pos[0]++;
			String name = text.Substring(start, pos[0] - start).Trim();
			if (name.Length == 0)
				throw new NLException("Name expected: " + text);
			expect(text, pos, '=');
			skipBlanks(text, pos);
			NVPair pair = new NVPair(name);
			// A value whose first non-blank character is '(' is a list, read for as long as the
			// next non-blank character is '('. Anything else is an atom, so (A=) gives an empty
			// atom.
			if (pos[0] < text.Length && text[pos[0]] == '(')
			{
				while (pos[0] < text.Length && text[pos[0]] == '(')
				{
					pair.addListElement(readPair(text, pos));
					skipBlanks(text, pos);
				}
			}
			else
				pair.setAtom(readAtom(text, pos));
			expect(text, pos, ')');
			return pair;
		}

		private String readAtom(String text, int[] pos)
		{
			if (pos[0] < text.Length && text[pos[0]] == '"')
			{
				// There are no escapes: the value ends at the next double quote, and the quotes
				// stay in the returned text.
				int end = text.IndexOf('"', pos[0] + 1);
				if (end < 0)
					throw new NLException("Unterminated quoted value: " + text);
				String quoted = text.Substring(pos[0], end + 1 - pos[0]);
				pos[0] = end + 1;
				skipBlanks(text, pos);
				return quoted;
			}
			int start = pos[0];
			while (pos[0] < text.Length && text[pos[0]] != ')' && text[pos[0]] != '(')
				pos[0]++;
			return text.Substring(start, pos[0] - start).Trim();
		}

		private static void expect(String text, int[] pos, char c)
		{
			skipBlanks(text, pos);
			if (pos[0] >= text.Length || text[pos[0]] != c)
				throw new NLException("'" + c + "' expected at " + pos[0] + ": " + text);
			pos[0]++;
		}

		private static void skipBlanks(String text, int[] pos)
		{
			while (pos[0] < text.Length && char.IsWhiteSpace(text[pos[0]]))
				pos[0]++;
		}
	}
}
