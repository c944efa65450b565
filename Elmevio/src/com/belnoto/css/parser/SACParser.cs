/*
 * Turns CSS text into SAC callbacks with a hand-written recursive-descent reader over one
 * in-memory string. start loads the whole input into text and sets pos to zero; every helper then
 * reads and advances that one cursor. skipSpace also reports each comment it passes to the
 * handler. Top-level statements go to parseAtRule or parseRuleSet, and from there through the
 * selector readers and parseDeclarations to readExpr and readTerm for values. Helpers signal
 * unreadable input by throwing the private ParseError; parseRuleSet (for selectors) and
 * parseDeclarations catch it, rewind pos to where the piece began and skip it.
 */
namespace com.belnoto.css.parser
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;
	using org.w3c.css.sac;

	/// <summary>
	/// The CSS (level 2) parser behind CSSParserImpl. It reads the whole text of the input source
	/// and reports what it finds to the document handler in document order: rule sets with their
	/// selectors and properties, @media, @page, @font-face and @import; other at-rules and comments
	/// go to ignorableAtRule and comment. A declaration or rule it cannot read is skipped, as CSS
	/// asks, and parsing goes on after it.
	/// Property values are chains of lexical units. Lengths in px, cm, mm, pt, pc and in, url(),
	/// and colours (#rgb, #rrggbb, rgb(r, g, b), with r, ",", g, ",", b as parameters) carry their
	/// own unit types; every other value (keywords, strings, numbers, percentages, ems, other
	/// functions, the operators "," and "/") gives its CSS text through ToString.
	/// </summary>
	public class SACParser : Parser
	{
		// Unit kinds of the values that the handler reads through ToString only.
		private const short SAC_OPERATOR_COMMA = 100;
		private const short SAC_OPERATOR_SLASH = 101;
		private const short SAC_INTEGER = 102;
		private const short SAC_REAL = 103;
		private const short SAC_DIMENSION = 104;
		private const short SAC_IDENT = 105;
		private const short SAC_STRING_VALUE = 106;
		private const short SAC_FUNCTION = 107;

		/// <summary>
		/// Must be set through setDocumentHandler before parsing; start throws
		/// IllegalStateException while it is null.
		/// </summary>
		private DocumentHandler handler;
		/// <summary>
		/// The whole input of the current parse; start replaces it, and pos indexes into it.
		/// </summary>
		private string text;
		private int pos;

		public SACParser()
		{
		}

		public virtual void setDocumentHandler(DocumentHandler handler)
		{
			this.handler = handler;
		}

		/// <summary>
		/// Repeats until the text runs out: skip spaces, comments and SGML markers, then read one
		/// statement. A '@' starts an at-rule, and anything else is read as a rule set.
		/// </summary>
		public virtual void parseStyleSheet(InputSource source)
		{
			start(source);
			handler.startDocument(source);
			while (true)
			{
				skipSpaceAndMarkers();
				if (atEnd())
				{
					break;
				}
				if (peek() == '@')
				{
					parseAtRule();
				}
				else
				{
					parseRuleSet();
				}
			}
			handler.endDocument(source);
		}

		/// <summary>
		/// Reads one declaration block, "{ name: value; ... }", and reports its properties.
		/// </summary>
		public virtual void parseStyleDeclaration(InputSource source)
		{
			// Only the first block is read: parseDeclarations stops after the matching '}', and
			// the rest of the text is left unread. Properties reach the handler without a
			// startSelector around them.
			start(source);
			skipSpace();
			expect('{');
			parseDeclarations();
		}

		private void start(InputSource source)
		{
			if (handler == null)
			{
				throw new java.lang.IllegalStateException("no document handler");
			}
			// The character stream is read until read() returns a negative value, so the whole
			// input sits in memory before any parsing. This lets lookahead index text freely.
			java.io.Reader reader = source.getCharacterStream();
			StringBuilder sb = new StringBuilder();
			for (int c = reader.read(); c >= 0; c = reader.read())
			{
				sb.Append((char) c);
			}
			text = sb.ToString();
			pos = 0;
		}

		// ------------------------------------------------------------------ rules

		private void parseAtRule()
		{
			// begin marks the '@', so an ignored at-rule can be reported with its full text.
			int begin = pos;
			pos++;
			// Lower-casing the name lets "@MEDIA" and "@media" take the same branch.
			string name = readIdent().ToLowerInvariant();
			skipSpace();
			if (name == "import")
			{
				// A string or a url() gives the URI, and anything else gives null. For example,
				// @import "a.css" screen, print; gives "a.css" with media screen and print.
				string uri = atEnd() ? null : (peek() == '"' || peek() == '\'' ? readString() : tryReadUrl());
				skipSpace();
				MediaList media = readMediaList(';');
				// The statement is skipped through its ';' even when no URI was found, in which
				// case nothing is reported.
				skipTo(';');
				if (uri != null)
				{
					handler.importStyle(uri, media, null);
				}
			}
			else if (name == "media")
			{
				// Media names are read up to '{'; the body is then read like the top level, but
				// ends at '}', and nested at-rules recurse into parseAtRule.
				MediaList media = readMediaList('{');
				expect('{');
				handler.startMedia(media);
				while (true)
				{
					skipSpaceAndMarkers();
					if (atEnd() || peek() == '}')
					{
						break;
					}
					if (peek() == '@')
					{
						parseAtRule();
					}
					else
					{
						parseRuleSet();
					}
				}
				// The closing '}' is consumed only if present; endMedia is sent even when the text
				// ends first, so the start and end calls stay paired.
				if (!atEnd())
				{
					pos++;
				}
				handler.endMedia(media);
			}
			else if (name == "page")
			{
				// For "@page :first {" the pseudo page is "first"; the page name passed to the
				// handler is always null.
				string pseudo = null;
				if (!atEnd() && peek() == ':')
				{
					pos++;
					pseudo = readIdent();
					skipSpace();
				}
				expect('{');
				handler.startPage(null, pseudo);
				parseDeclarations();
				handler.endPage(null, pseudo);
			}
			else if (name == "font-face")
			{
				expect('{');
				handler.startFontFace();
				parseDeclarations();
				handler.endFontFace();
			}
			else
			{
				// Any other at-rule runs to its ';' or through its balanced { } block. The handler
				// gets the raw text from the '@' through that terminator.
				while (!atEnd() && peek() != ';' && peek() != '{')
				{
					pos++;
				}
				if (!atEnd() && peek() == '{')
				{
					skipBlock();
				}
				else if (!atEnd())
				{
					pos++;
				}
				handler.ignorableAtRule(text.Substring(begin, pos - begin));
			}
		}

		private void parseRuleSet()
		{
			// Kept so that a rule set whose selectors fail can be skipped from its first
			// character.
			int begin = pos;
			SelectorListImpl selectors;
			try
			{
				selectors = readSelectors();
			}
			catch (ParseError)
			{
				// A rule set with a selector that cannot be read is skipped whole.
				pos = begin;
				// Skips to the rule's block and past it. If a '}' comes first, only that brace is
				// consumed.
				while (!atEnd() && peek() != '{' && peek() != '}')
				{
					pos++;
				}
				if (!atEnd() && peek() == '{')
				{
					skipBlock();
				}
				else if (!atEnd())
				{
					pos++;
				}
				return;
			}
			// readSelectors has already checked that '{' is next, so this only consumes it.
			expect('{');
			handler.startSelector(selectors);
			parseDeclarations();
			handler.endSelector(selectors);
		}

		/// <summary>
		/// Reads declarations up to and including the closing brace.
		/// </summary>
		private void parseDeclarations()
		{
			while (true)
			{
				// Stray ';' between declarations are skipped; if the text ends before '}', the
				// method returns without error.
				skipSpace();
				if (atEnd())
				{
					return;
				}
				char c = peek();
				if (c == '}')
				{
					pos++;
					return;
				}
				if (c == ';')
				{
					pos++;
					continue;
				}
				// On a ParseError the cursor goes back here and skipDeclaration drops just this
				// declaration. For "color: ; margin: 0", color is dropped and margin is still
				// reported.
				int begin = pos;
				try
				{
					parseDeclaration();
				}
				catch (ParseError)
				{
					pos = begin;
					skipDeclaration();
				}
			}
		}

		private void parseDeclaration()
		{
			string name = readIdent();
			if (name.Length == 0)
			{
				throw new ParseError();
			}
			skipSpace();
			expect(':');
			skipSpace();
			LexicalUnitImpl value = readExpr();
			bool important = false;
			skipSpace();
			// "! important" is accepted with spaces after the '!', in any letter case; any other
			// word after '!' rejects the declaration.
			if (!atEnd() && peek() == '!')
			{
				pos++;
				skipSpace();
				if (readIdent().ToLowerInvariant() != "important")
				{
					throw new ParseError();
				}
				important = true;
				skipSpace();
			}
			// Only ';', '}' or the end of text may follow the value. For "color: red)", readExpr
			// stops at ')', and the declaration is rejected here.
			if (!atEnd() && peek() != ';' && peek() != '}')
			{
				throw new ParseError();
			}
			// An empty value, as in "color: ;", makes readExpr return null.
			if (value == null)
			{
				throw new ParseError();
			}
			handler.property(name.ToLowerInvariant(), value, important);
		}

		/// <summary>
		/// Skips a declaration that cannot be read: to its ';', or up to the '}' that ends the
		/// block, stepping over nested blocks and strings.
		/// </summary>
		private void skipDeclaration()
		{
			// Stops before a '}' without consuming it, so parseDeclarations can still close the
			// block.
			while (!atEnd())
			{
				char c = peek();
				if (c == ';')
				{
					pos++;
					return;
				}
				if (c == '}')
				{
					return;
				}
				if (c == '{')
				{
					skipBlock();
				}
				else if (c == '"' || c == '\'')
				{
					readString();
				}
				else
				{
					pos++;
				}
			}
		}

		/// <summary>
		/// Called with pos on the '{'. depth counts braces, and strings are read as a whole so
		/// braces inside quotes do not count. It returns after the matching '}', or at the end of
		/// text.
		/// </summary>
		private void skipBlock()
		{
			int depth = 0;
			while (!atEnd())
			{
				char c = peek();
				if (c == '"' || c == '\'')
				{
					readString();
					continue;
				}
				pos++;
				if (c == '{')
				{
					depth++;
				}
				else if (c == '}')
				{
					depth--;
					if (depth <= 0)
					{
						return;
					}
				}
			}
		}

		private MediaList readMediaList(char end)
		{
			List<string> media = new List<string>();
			while (true)
			{
				skipSpace();
				if (atEnd() || peek() == end)
				{
					break;
				}
				if (peek() == ',')
				{
					pos++;
					continue;
				}
				string medium = readIdent();
				if (medium.Length == 0)
				{
					throw new ParseError();
				}
				media.Add(medium.ToLowerInvariant());
			}
			return new MediaList(media);
		}

		// -------------------------------------------------------------- selectors

		private SelectorListImpl readSelectors()
		{
			// Reads comma-separated selectors. Unless '{' follows the last one, it throws, and
			// that throw is what makes parseRuleSet skip the rule.
			List<Selector> list = new List<Selector>();
			while (true)
			{
				skipSpace();
				list.Add(readSelector());
				skipSpace();
				if (!atEnd() && peek() == ',')
				{
					pos++;
					continue;
				}
				break;
			}
			if (atEnd() || peek() != '{')
			{
				throw new ParseError();
			}
			return new SelectorListImpl(list);
		}

		/// <summary>
		/// Builds a left-nested chain: "div &gt; p a" gives Descendant(Child(div, p), a).
		/// Whitespace alone before another simple selector makes a descendant step, while
		/// whitespace before ',' or '{' ends the selector.
		/// </summary>
		private Selector readSelector()
		{
			Selector result = readSimpleSelector();
			while (true)
			{
				// The result of skipSpace is what tells a descendant combinator apart from the end
				// of the selector.
				bool space = skipSpace();
				if (atEnd())
				{
					break;
				}
				char c = peek();
				if (c == '>' || c == '+')
				{
					pos++;
					skipSpace();
					SimpleSelector next = readSimpleSelector();
					if (c == '>')
					{
						result = new DescendantSelectorImpl(Selector.SAC_CHILD_SELECTOR, result, next);
					}
					else
					{
						result = new SiblingSelectorImpl(result, next);
					}
				}
				else if (space && c != ',' && c != '{')
				{
					result = new DescendantSelectorImpl(Selector.SAC_DESCENDANT_SELECTOR, result, readSimpleSelector());
				}
				else
				{
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads "*" or an optional element name, then any number of #id, .class, :pseudo or [attr]
		/// parts. Each part wraps the result so far, so "p.a#b" gives Conditional(Conditional(p,
		/// class a), id b).
		/// </summary>
		private SimpleSelector readSimpleSelector()
		{
			SimpleSelector result;
			bool any = true;
			if (!atEnd() && peek() == '*')
			{
				pos++;
				result = new ElementSelectorImpl(Selector.SAC_ANY_NODE_SELECTOR, null);
			}
			else
			{
				string name = readIdent();
				// With no name the element selector carries a null name, and the selector is valid
				// only if at least one condition follows.
				any = name.Length == 0;
				result = new ElementSelectorImpl(Selector.SAC_ELEMENT_NODE_SELECTOR, any ? null : name.ToLowerInvariant());
			}
			bool hasCondition = false;
			while (!atEnd())
			{
				char c = peek();
				Condition condition;
				if (c == '#')
				{
					pos++;
					condition = new AttributeConditionImpl(Condition.SAC_ID_CONDITION, null, requireIdent());
				}
				else if (c == '.')
				{
					pos++;
					condition = new AttributeConditionImpl(Condition.SAC_CLASS_CONDITION, null, requireIdent());
				}
				else if (c == ':')
				{
					pos++;
					// "::" is read the same way as ":", so pseudo-elements arrive as pseudo-class
					// conditions.
					if (!atEnd() && peek() == ':')
					{
						pos++;
					}
					condition = new AttributeConditionImpl(Condition.SAC_PSEUDO_CLASS_CONDITION, null, requireIdent().ToLowerInvariant());
				}
				else if (c == '[')
				{
					pos++;
					condition = readAttributeCondition();
				}
				else
				{
					break;
				}
				result = new ConditionalSelectorImpl(result, condition);
				hasCondition = true;
			}
			// Nothing at all was read here, such as at a stray '}' or a digit, so the selector
			// fails. "*" alone passes because its type is the any-node selector.
			if (any && !hasCondition && result.getSelectorType() == Selector.SAC_ELEMENT_NODE_SELECTOR)
			{
				throw new ParseError();
			}
			return result;
		}

		/// <summary>
		/// Called after '['. It reads [name], [name=value], [name~=value] or [name|=value], where
		/// the value is a quoted string or an identifier. For example, [lang|="en"] gives a
		/// begin-hyphen condition on lang with the value en. Other operators fail at expect('=').
		/// </summary>
		private Condition readAttributeCondition()
		{
			skipSpace();
			string name = requireIdent().ToLowerInvariant();
			skipSpace();
			short type = Condition.SAC_ATTRIBUTE_CONDITION;
			string value = null;
			if (!atEnd() && peek() != ']')
			{
				char c = peek();
				if (c == '~' || c == '|')
				{
					pos++;
					type = c == '~' ? Condition.SAC_ONE_OF_ATTRIBUTE_CONDITION : Condition.SAC_BEGIN_HYPHEN_ATTRIBUTE_CONDITION;
				}
				expect('=');
				skipSpace();
				value = !atEnd() && (peek() == '"' || peek() == '\'') ? readString() : requireIdent();
				skipSpace();
			}
			expect(']');
			return new AttributeConditionImpl(type, name, value);
		}

		// ----------------------------------------------------------------- values

		private LexicalUnitImpl readExpr()
		{
			// Links terms through next in source order: "1px solid red" gives three units. The
			// stop characters are left unconsumed for the caller, and null comes back when no term
			// is found.
			LexicalUnitImpl first = null;
			LexicalUnitImpl last = null;
			while (true)
			{
				skipSpace();
				if (atEnd())
				{
					break;
				}
				char c = peek();
				if (c == ';' || c == '}' || c == '!' || c == ')')
				{
					break;
				}
				LexicalUnitImpl unit;
				if (c == ',' || c == '/')
				{
					pos++;
					// Commas and slashes become operator units inside the chain, while plain
					// whitespace between terms leaves no unit.
					unit = new LexicalUnitImpl(c == ',' ? SAC_OPERATOR_COMMA : SAC_OPERATOR_SLASH, c.ToString());
				}
				else
				{
					unit = readTerm();
				}
				if (first == null)
				{
					first = unit;
				}
				else
				{
					last.next = unit;
				}
				last = unit;
			}
			return first;
		}

		private LexicalUnitImpl readTerm()
		{
			char c = peek();
			if (c == '"' || c == '\'')
			{
				string s = readString();
				return new LexicalUnitImpl(SAC_STRING_VALUE, s) { stringValue = s };
			}
			if (c == '#')
			{
				pos++;
				return hexColor(readName());
			}
			// A sign starts a number only when a digit or '.' follows, so "-5px" is a number and
			// "-moz-box" falls through to the identifier branch.
			if (char.IsDigit(c) || c == '.' || ((c == '-' || c == '+') && pos + 1 < text.Length && (char.IsDigit(text[pos + 1]) || text[pos + 1] == '.')))
			{
				return readNumber();
			}
			string ident = readIdent();
			if (ident.Length == 0)
			{
				throw new ParseError();
			}
			if (!atEnd() && peek() == '(')
			{
				string lower = ident.ToLowerInvariant();
				if (lower == "url")
				{
					// Moves the cursor back to the start of "url" so that tryReadUrl can match the
					// whole "url(" prefix. url(a.png) gives the string value a.png and the text
					// url(a.png).
					pos -= ident.Length;
					string url = tryReadUrl();
					if (url == null)
					{
						throw new ParseError();
					}
					return new LexicalUnitImpl(LexicalUnit.SAC_URI, "url(" + url + ")") { stringValue = url };
				}
				pos++;
				// Arguments are read with readExpr, which stops at ')' without consuming it;
				// expect then takes that ')'.
				LexicalUnitImpl args = readExpr();
				expect(')');
				if (lower == "rgb")
				{
					// The parameters are the raw argument chain; rgb(1, 2, 3) has the text "rgb(1,
					// 2, 3)" and five parameter units.
					return new LexicalUnitImpl(LexicalUnit.SAC_RGBCOLOR, "rgb(" + chainText(args) + ")") { parameters = args };
				}
				return new LexicalUnitImpl(SAC_FUNCTION, ident + "(" + chainText(args) + ")") { parameters = args, stringValue = ident };
			}
			return new LexicalUnitImpl(SAC_IDENT, ident) { stringValue = ident };
		}

		/// <summary>
		/// Takes an optional sign and then digits and dots. Text such as "1.2.3" fails
		/// float.TryParse and rejects the term.
		/// </summary>
		private LexicalUnitImpl readNumber()
		{
			int begin = pos;
			if (peek() == '-' || peek() == '+')
			{
				pos++;
			}
			while (!atEnd() && (char.IsDigit(peek()) || peek() == '.'))
			{
				pos++;
			}
			string number = text.Substring(begin, pos - begin);
			float value;
			if (!float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				throw new ParseError();
			}
			string unit;
			if (!atEnd() && peek() == '%')
			{
				pos++;
				unit = "%";
			}
			else
			{
				// The unit is '%' or a following identifier, lower-cased; with neither it is
				// empty.
				unit = readIdent().ToLowerInvariant();
			}
			short type;
			switch (unit)
			{
				case "px": type = LexicalUnit.SAC_PIXEL; break;
				case "cm": type = LexicalUnit.SAC_CENTIMETER; break;
				case "mm": type = LexicalUnit.SAC_MILLIMETER; break;
				case "pt": type = LexicalUnit.SAC_POINT; break;
				case "pc": type = LexicalUnit.SAC_PICA; break;
				case "in": type = LexicalUnit.SAC_INCH; break;
				// A number with no unit is an integer unless it contains a '.': "10" is an integer
				// and "1.5" is real.
				case "": type = number.IndexOf('.') < 0 ? SAC_INTEGER : SAC_REAL; break;
				default: type = SAC_DIMENSION; break;
			}
			// The text is the number plus the lower-cased unit, so "12PX" becomes "12px".
			// Math.Round rounds halves to even, so a value of 2.5 stores intValue 2.
			LexicalUnitImpl result = new LexicalUnitImpl(type, number + unit);
			result.floatValue = value;
			result.intValue = (int) Math.Round(value);
			return result;
		}

		/// <summary>
		/// #rgb or #rrggbb as an rgb() colour; any other name stays an identifier.
		/// </summary>
		private static LexicalUnitImpl hexColor(string hex)
		{
			// Three digits are doubled, so "#f80" becomes ff8800, giving r 255, g 136 and b 0. Any
			// other length, or a name with non-hex characters, stays an identifier such as
			// "#abcd".
			string full = hex.Length == 3 ? new string(new char[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] }) : hex;
			int rgb;
			if (full.Length != 6 || !int.TryParse(full, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
			{
				return new LexicalUnitImpl(SAC_IDENT, "#" + hex) { stringValue = "#" + hex };
			}
			// The channels are built into the same r , g , b chain that rgb() produces, so
			// handlers can read both forms alike.
			LexicalUnitImpl r = integer((rgb >> 16) & 0xff);
			LexicalUnitImpl c1 = new LexicalUnitImpl(SAC_OPERATOR_COMMA, ",");
			LexicalUnitImpl g = integer((rgb >> 8) & 0xff);
			LexicalUnitImpl c2 = new LexicalUnitImpl(SAC_OPERATOR_COMMA, ",");
			LexicalUnitImpl b = integer(rgb & 0xff);
			r.next = c1;
			c1.next = g;
			g.next = c2;
			c2.next = b;
			// The text keeps the form written in the source, "#" plus the name, not an rgb() form.
			return new LexicalUnitImpl(LexicalUnit.SAC_RGBCOLOR, "#" + hex) { parameters = r };
		}

		private static LexicalUnitImpl integer(int value)
		{
			LexicalUnitImpl result = new LexicalUnitImpl(SAC_INTEGER, value.ToString(CultureInfo.InvariantCulture));
			result.intValue = value;
			result.floatValue = value;
			return result;
		}

		/// <summary>
		/// Puts a space before every unit except the first and commas, so 1 , 2 , 3 becomes "1, 2,
		/// 3" and a / b becomes "a / b".
		/// </summary>
		private static string chainText(LexicalUnitImpl first)
		{
			StringBuilder sb = new StringBuilder();
			for (LexicalUnitImpl u = first; u != null; u = u.next)
			{
				if (sb.Length > 0 && u.type != SAC_OPERATOR_COMMA)
				{
					sb.Append(' ');
				}
				sb.Append(u.ToString());
			}
			return sb.ToString();
		}

		// --------------------------------------------------------------- scanning

		private bool atEnd()
		{
			return pos >= text.Length;
		}

		private char peek()
		{
			// There is no bounds check here; every caller tests atEnd or the text length first.
			return text[pos];
		}

		private void expect(char c)
		{
			// Leading white space and comments are skipped before the character is checked and
			// consumed.
			skipSpace();
			if (atEnd() || peek() != c)
			{
				throw new ParseError();
			}
			pos++;
		}

		private void skipTo(char c)
		{
			// Consumes the target character too; it does not step over strings.
			while (!atEnd() && peek() != c)
			{
				pos++;
			}
			if (!atEnd())
			{
				pos++;
			}
		}

		/// <summary>
		/// Skips white space and comments, reporting the comments; true when anything was skipped.
		/// </summary>
		private bool skipSpace()
		{
			int begin = pos;
			while (!atEnd())
			{
				if (char.IsWhiteSpace(peek()))
				{
					pos++;
				}
				else if (peek() == '/' && pos + 1 < text.Length && text[pos + 1] == '*')
				{
					int end = text.IndexOf("*/", pos + 2, StringComparison.Ordinal);
					int stop = end < 0 ? text.Length : end + 2;
					handler.comment(text.Substring(pos + 2, (end < 0 ? text.Length : end) - pos - 2));
					pos = stop;
				}
				else
				{
					break;
				}
			}
			// readSelector relies on this result to spot a descendant combinator.
			return pos > begin;
		}

		/// <summary>
		/// Like skipSpace, and also steps over the SGML comment markers a style element may hold.
		/// </summary>
		private void skipSpaceAndMarkers()
		{
			while (true)
			{
				skipSpace();
				if (string.CompareOrdinal(text, pos, "<!--", 0, 4) == 0)
				{
					pos += 4;
				}
				else if (string.CompareOrdinal(text, pos, "-->", 0, 3) == 0)
				{
					pos += 3;
				}
				else
				{
					return;
				}
			}
		}

		private static bool isNameChar(char c)
		{
			// Any character above 127 counts as part of a name.
			return char.IsLetterOrDigit(c) || c == '-' || c == '_' || c > 127;
		}

		private string readName()
		{
			int begin = pos;
			while (!atEnd() && (isNameChar(peek()) || peek() == '\\'))
			{
				// A backslash consumes the next character as well, and all backslashes are removed
				// afterwards, so "a\:b" reads as "a:b".
				pos += peek() == '\\' && pos + 1 < text.Length ? 2 : 1;
			}
			return text.Substring(begin, pos - begin).Replace("\\", "");
		}

		/// <summary>
		/// An identifier, or the empty text when none starts here.
		/// </summary>
		private string readIdent()
		{
			if (atEnd())
			{
				return "";
			}
			char c = peek();
			// An identifier starts with a letter, '_', '\', a character above 127, or a '-'
			// followed by a letter, '_' or '-'. So "-moz" starts one and "-1" does not.
			bool start = char.IsLetter(c) || c == '_' || c == '\\' || c > 127 || (c == '-' && pos + 1 < text.Length && (char.IsLetter(text[pos + 1]) || text[pos + 1] == '_' || text[pos + 1] == '-'));
			return start ? readName() : "";
		}

		private string requireIdent()
		{
			string ident = readIdent();
			if (ident.Length == 0)
			{
				throw new ParseError();
			}
			return ident;
		}

		/// <summary>
		/// Called with pos on the opening quote. A backslash keeps the next character literally,
		/// and a backslash before a newline drops both. A raw newline or a missing closing quote
		/// throws, and 'a\'b' reads as a'b.
		/// </summary>
		private string readString()
		{
			char quote = peek();
			pos++;
			StringBuilder sb = new StringBuilder();
			while (!atEnd() && peek() != quote)
			{
				char c = peek();
				if (c == '\\' && pos + 1 < text.Length)
				{
					pos++;
					c = peek();
					if (c == '\n')
					{
						pos++;
						continue;
					}
				}
				else if (c == '\n')
				{
					throw new ParseError();
				}
				sb.Append(c);
				pos++;
			}
			if (atEnd())
			{
				throw new ParseError();
			}
			pos++;
			return sb.ToString();
		}

		/// <summary>
		/// url(...) with or without quotes; null when no url() starts here.
		/// </summary>
		private string tryReadUrl()
		{
			// Matches "url(" in any letter case. An unquoted URL ends at ')' or white space, and
			// expect(')') allows white space before the ')'.
			if (string.Compare(text, pos, "url(", 0, 4, StringComparison.OrdinalIgnoreCase) != 0)
			{
				return null;
			}
			pos += 4;
			skipSpace();
			string url;
			if (!atEnd() && (peek() == '"' || peek() == '\''))
			{
				url = readString();
			}
			else
			{
				int begin = pos;
				while (!atEnd() && peek() != ')' && !char.IsWhiteSpace(peek()))
				{
					pos++;
				}
				url = text.Substring(begin, pos - begin);
			}
			expect(')');
			return url;
		}

		// ------------------------------------------------------------ SAC objects

		/// <summary>
		/// A piece of CSS that cannot be read; the parser skips it and goes on.
		/// </summary>
		private class ParseError : java.lang.Exception
		{
		}

		private class LexicalUnitImpl : LexicalUnit
		{
			/// <summary>
			/// Read directly by chainText to tell commas apart when spacing argument text.
			/// </summary>
			internal readonly short type;
			private readonly string cssText;
			/// <summary>
			/// The following unit in the same value chain; null at the end.
			/// </summary>
			internal LexicalUnitImpl next;
			/// <summary>
			/// The first unit of a function's or colour's argument chain.
			/// </summary>
			internal LexicalUnitImpl parameters;
			internal int intValue;
			internal float floatValue;
			internal string stringValue;

			internal LexicalUnitImpl(short type, string cssText)
			{
				this.type = type;
				this.cssText = cssText;
			}

			public virtual short getLexicalUnitType() { return type; }
			public virtual LexicalUnit getNextLexicalUnit() { return next; }
			public virtual LexicalUnit getParameters() { return parameters; }
			public virtual int getIntegerValue() { return intValue; }
			public virtual float getFloatValue() { return floatValue; }
			public virtual string getStringValue() { return stringValue; }
			public override string ToString() { return cssText; }
		}

		private class MediaList : SACMediaList
		{
			private readonly List<string> media;

			internal MediaList(List<string> media)
			{
				this.media = media;
			}

			public virtual int getLength() { return media.Count; }
			/// <summary>
			/// Returns null past the end of the list.
			/// </summary>
			public virtual string item(int index) { return index < media.Count ? media[index] : null; }
		}

		private class SelectorListImpl : SelectorList
		{
			private readonly List<Selector> selectors;

			internal SelectorListImpl(List<Selector> selectors)
			{
				this.selectors = selectors;
			}

			public virtual int getLength() { return selectors.Count; }
			public virtual Selector item(int index) { return index < selectors.Count ? selectors[index] : null; }
		}

		private class ElementSelectorImpl : ElementSelector
		{
			private readonly short type;
			private readonly string localName;

			internal ElementSelectorImpl(short type, string localName)
			{
				this.type = type;
				this.localName = localName;
			}

			public virtual short getSelectorType() { return type; }
			public virtual string getLocalName() { return localName; }
		}

		private class ConditionalSelectorImpl : ConditionalSelector
		{
			private readonly SimpleSelector simple;
			private readonly Condition condition;

			internal ConditionalSelectorImpl(SimpleSelector simple, Condition condition)
			{
				this.simple = simple;
				this.condition = condition;
			}

			public virtual short getSelectorType() { return Selector.SAC_CONDITIONAL_SELECTOR; }
			public virtual SimpleSelector getSimpleSelector() { return simple; }
			public virtual Condition getCondition() { return condition; }
		}

		private class DescendantSelectorImpl : DescendantSelector
		{
			private readonly short type;
			private readonly Selector ancestor;
			private readonly SimpleSelector simple;

			internal DescendantSelectorImpl(short type, Selector ancestor, SimpleSelector simple)
			{
				this.type = type;
				this.ancestor = ancestor;
				this.simple = simple;
			}

			public virtual short getSelectorType() { return type; }
			public virtual Selector getAncestorSelector() { return ancestor; }
			public virtual SimpleSelector getSimpleSelector() { return simple; }
		}

		private class SiblingSelectorImpl : SiblingSelector
		{
			private readonly Selector selector;
			private readonly SimpleSelector sibling;

			internal SiblingSelectorImpl(Selector selector, SimpleSelector sibling)
			{
				this.selector = selector;
				this.sibling = sibling;
			}

			public virtual short getSelectorType() { return Selector.SAC_DIRECT_ADJACENT_SELECTOR; }
			public virtual Selector getSelector() { return selector; }
			public virtual SimpleSelector getSiblingSelector() { return sibling; }
		}

		private class AttributeConditionImpl : AttributeCondition
		{
			private readonly short type;
			private readonly string localName;
			private readonly string value;

			internal AttributeConditionImpl(short type, string localName, string value)
			{
				this.type = type;
				this.localName = localName;
				this.value = value;
			}

			public virtual short getConditionType() { return type; }
			public virtual string getLocalName() { return localName; }
			public virtual string getValue() { return value; }
		}
	}
}
