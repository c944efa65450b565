/*
 * Writes XML text to a Writer, escaping markup characters; the instance methods stream output
 * directly, while the static quote methods return the escaped text as a string. Each context
 * escapes a different set: element text escapes &, < and >, double-quoted attribute values also
 * escape ", and single-quoted ones also escape '.
 */
using Writer = java.io.Writer;

namespace zalvoza.ocean.util {

public class XMLWriter {
	public const string DEFAULT_ENCODING  = "UTF-8";

	public XMLWriter(Writer @out) {
		this.@out = @out;
	}

	public virtual Writer getWriter() {
		return @out;
	}

	/// <summary>
	/// The declaration always claims standalone="yes" and ends with a newline; the encoding text is
	/// inserted unescaped.
	/// </summary>
	public virtual void writeXMLDeclaration(string encoding) {
		@out.write(
			"<?xml version=\"1.0\" encoding=\""+encoding+"\" standalone=\"yes\"?>"+"\n");
	}

	/// <summary>
	/// Produces ' name="value"' with a leading space so it can follow an element name or an earlier
	/// attribute. The name is not escaped, and the value goes through writeAttrValue because it
	/// sits between double quotes.
	/// </summary>
	public virtual void writeAttr(string name, string value) {
		@out.write(' ');
		@out.write(name);
		@out.write("=\"");
		writeAttrValue(value);
		@out.write('\"');
	}

	/// <summary>
	/// Quote characters pass through unchanged, which suits element text but not attribute values;
	/// for example, "a&lt;b" is written as a&amp;lt;b.
	/// </summary>
	public virtual void writeString(string str) {
		char[] s = str.ToCharArray();
		int i,c;
		for(i=0,c=s.Length; i<c; i++) {
			switch(s[i]) {
				case '&':
					@out.write("&amp;");
					break;
				case '<':
					@out.write("&lt;");
					break;
				case '>':
					@out.write("&gt;");
					break;
				default:
					@out.write(s[i]);
					break;
			}
		}
	}

	public virtual void writeAttrValue(string str) {
		char[] s = str.ToCharArray();
		int i,c;
		for(i=0,c=s.Length; i<c; i++) {
			char ch = s[i];
			switch(ch) {
				case '&':
					@out.write("&amp;");
					break;
				case '<':
					@out.write("&lt;");
					break;
				case '>':
					@out.write("&gt;");
					break;
				case '"':
					@out.write("&quot;");
					break;
  				default:
					@out.write(s[i]);
					break;
  			}
		}
	}

	/// <summary>
	/// For values placed between single quotes, so ' becomes &amp;apos; while " is left as is.
	/// </summary>
	public virtual void writeAttrAposValue(string str) {
		char[] s = str.ToCharArray();
		int i,c;
		for(i=0,c=s.Length; i<c; i++) {
			char ch = s[i];
			switch(ch) {
				case '&':
					@out.write("&amp;");
					break;
				case '<':
					@out.write("&lt;");
					break;
				case '>':
					@out.write("&gt;");
					break;
				case '\'':
					@out.write("&apos;");
					break;
  				default:
					@out.write(s[i]);
					break;
  			}
		}
	}

	/// <summary>
	/// Uses the same mapping as writeString; the buffer starts at the input length and grows as
	/// entities are appended.
	/// </summary>
	public static string quoteString(string str) {
		java.lang.StringBuffer buf = new java.lang.StringBuffer(str.Length);
		char[] s = str.ToCharArray();
		int i,c;
		for(i=0,c=s.Length; i<c; i++) {
			switch(s[i]) {
				case '&':  buf.append("&amp;");  break;
				case '<':  buf.append("&lt;");   break;
				case '>':  buf.append("&gt;");   break;
				default:   buf.append(s[i]);     break;
			}
		}
		return buf.ToString();
	}

	public static string quoteAttr(string str) {
		java.lang.StringBuffer buf = new java.lang.StringBuffer(str.Length);
		char[] s = str.ToCharArray();
		int i,c;
		for(i=0,c=s.Length; i<c; i++) {
			char ch = s[i];
			switch(ch) {
				case '&':  buf.append("&amp;");   break;
				case '<':  buf.append("&lt;");    break;
				case '>':  buf.append("&gt;");    break;
				case '"':  buf.append("&quot;");  break;
				default:   buf.append(s[i]);      break;
			}
		}
		return buf.ToString();
	}

	public static string quoteAttrApos(string str) {
		java.lang.StringBuffer buf = new java.lang.StringBuffer(str.Length);
		char[] s = str.ToCharArray();
		int i,c;
		for(i=0,c=s.Length; i<c; i++) {
			char ch = s[i];
			switch(ch) {
				case '&':  buf.append("&amp;");   break;
				case '<':  buf.append("&lt;");    break;
				case '>':  buf.append("&gt;");    break;
				case '\'': buf.append("&apos;");  break;
				default:   buf.append(s[i]);      break;
			}
		}
		return buf.ToString();
	}

	private readonly Writer @out;
}

}
