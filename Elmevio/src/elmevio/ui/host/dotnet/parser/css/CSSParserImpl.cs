/*
 * Parses CSS text into this program's style-sheet and declaration types through a SAC parser. Each
 * call builds a string-backed input source, attaches a new SACDocumentHandlerImpl to the one
 * shared parser and runs the parse. The handler gathers the results from the parser's events. Any
 * Java exception or error thrown while parsing yields null.
 */
using System;
using elmevio.htmlparser.parser.css.intf;
using elmevio.htmlparser.parser.css.intf.types;
using com.belnoto.css.parser;
using org.w3c.css.sac;

namespace elmevio.ui.host.dotnet.parser.css
{
	public class CSSParserImpl : CSSParser
	{
		/// <summary>
		/// One SAC parser kept for the life of this object and reused by both methods. Each call
		/// first replaces its document handler, so results from one parse never go into another
		/// parse's handler.
		/// </summary>
		private Parser sacParser;


		public CSSParserImpl()
		{
			this.sacParser = new SACParser();
		}


		/// <summary>
		/// Returns the whole style sheet the handler built, or null when the parser throws.
		/// </summary>
		public StyleSheet tryParseStyleSheet(string s)
		{
			java.io.StringReader sr = new java.io.StringReader( s );
			InputSource src = new InputSource();
			src.setCharacterStream( sr );

			SACDocumentHandlerImpl documHandler = new SACDocumentHandlerImpl();

			sacParser.setDocumentHandler( documHandler );

			try
			{
				sacParser.parseStyleSheet( src );
			}
			catch( java.lang.Exception )
			{
				return null;
			}
			catch( java.lang.Error )
			{
				return null;
			}

			StyleSheet styleSheet = documHandler.getResultingStyleSheet();
			return styleSheet;
		}


		/// <summary>
		/// The text is taken as the inside of a declaration block, for example "color: red" is
		/// parsed as "{color: red}". Only property events reach the handler here, so the result is
		/// its accumulated declaration, or null on any parse failure.
		/// </summary>
		public convertschema.StyleDeclaration tryParseStyleDeclaration(string s)
		{
			java.io.StringReader sr = new java.io.StringReader( "{" + s  + "}" );
			InputSource src = new InputSource();
			src.setCharacterStream( sr );

			SACDocumentHandlerImpl documHandler = new SACDocumentHandlerImpl();

			sacParser.setDocumentHandler( documHandler );

			try
			{
				sacParser.parseStyleDeclaration( src );
			}
			catch( java.lang.Exception )
			{
				return null;
			}
			catch( java.lang.Error )
			{
				return null;
			}

			convertschema.StyleDeclaration result = documHandler.getResultingStyleDeclaration();
			return result;
		}
	}
}
