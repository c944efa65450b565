/*
 * Builds this program's CSS model from the event callbacks of a SAC parser. Events arrive in
 * document order and change four fields that are shared across calls. startDocument clears the
 * sheet, and startMedia/endMedia set the media list that is stamped onto every style rule closed
 * in between. startSelector resets the selectors and declaration, property appends to the
 * declaration, and endSelector turns the pair into a rule. The getters are read once the parse has
 * finished. Page, font-face, comment and namespace events are accepted and dropped.
 */
using org.w3c.css.sac;
using elmevio.htmlparser.parser.css.intf.types;
using Selector = elmevio.htmlparser.parser.css.intf.types.Selector;

namespace elmevio.ui.host.dotnet.parser.css
{
	public class SACDocumentHandlerImpl : DocumentHandler
	{
		private StyleSheet curStyleSheet;
		private Selectors curSelectors;
		private convertschema.StyleDeclaration curDeclaration;
		private MediaList curMediaList;

		/// <summary>
		/// Unit factors for lengths that have no factory of their own. Picas are stored as points
		/// and inches as centimetres.
		/// </summary>
		private static double pointsInPica = 12.0;
		private static double centimetersInInch = 2.54;

		/// <summary>
		/// Every field starts as an EMPTY value, so the getters never return null, even when no
		/// event arrived, as with a declaration-only parse.
		/// </summary>
		public SACDocumentHandlerImpl()
		{
			this.curStyleSheet = StyleSheet.EMPTY;
			this.curSelectors = Selectors.EMPTY;
			this.curDeclaration = convertschema.StyleDeclaration.EMPTY;
			this.curMediaList = MediaList.EMPTY;
		}


		public void startDocument(InputSource argOrNull)
		{
			this.curStyleSheet = StyleSheet.EMPTY;
			this.curMediaList = MediaList.EMPTY;
		}

		public void endDocument(InputSource argOrNull)
		{
		}

		public void comment(string argOrNull)
		{
		}

		public void ignorableAtRule(string argOrNull)
		{
		}

		public void namespaceDeclaration(string arg0OrNull, string arg1OrNull)
		{
		}


		public void importStyle(string uriOrNull, SACMediaList sacMediaListOrNull, string defNamespaceURIOrNull)
		{
			if( uriOrNull == null )
			{
				return;
			}
			else if( sacMediaListOrNull == null )
			{
				return;
			}
			MediaList mediaList = MediaList.EMPTY;
			for(int i =0; i < sacMediaListOrNull.getLength(); i++)
			{
				string medium = sacMediaListOrNull.item(i);
				if( medium != null )
				{
					mediaList = mediaList.add( medium );
				}
			}

			ImportRule importRule = ImportRule.create( uriOrNull, mediaList );
			curStyleSheet = curStyleSheet.add( Rule.createImportRule( importRule ) );
		}

		/// <summary>
		/// With a null list the previous media list stays in force. Otherwise it is rebuilt from
		/// the non-null entries.
		/// </summary>
		public void startMedia(SACMediaList sacMediaListOrNull)
		{


			if( sacMediaListOrNull == null )
			{
				return;
			}
			curMediaList = MediaList.EMPTY;
			for(int i =0; i < sacMediaListOrNull.getLength(); i++)
			{
				string medium = sacMediaListOrNull.item(i);
				if( medium != null )
				{
					curMediaList = curMediaList.add( medium );
				}
			}
		}

		/// <summary>
		/// Style rules closed after this point carry no media list again.
		/// </summary>
		public void endMedia(SACMediaList arg0OrNull)
		{
			curMediaList = MediaList.EMPTY;
		}

		public void startPage(string arg0OrNull, string arg1OrNull)
		{
		}

		public void endPage(string arg0OrNull, string arg1OrNull)
		{
		}

		public void startFontFace()
		{
		}

		public void endFontFace()
		{
		}

		/// <summary>
		/// Resets the declaration as well, so properties from the previous rule cannot leak into
		/// this one. Selectors the helper cannot convert come back as null and are left out.
		/// </summary>
		public void startSelector(SelectorList argOrNull)
		{
			this.curSelectors = Selectors.EMPTY;
			this.curDeclaration = convertschema.StyleDeclaration.EMPTY;
			if( argOrNull == null )
			{
				return;
			}
			SelectorList selList = (SelectorList) argOrNull;
			for(int i =0; i < selList.getLength(); i++)
			{
				org.w3c.css.sac.Selector w3cSelector = selList.item(i);
				if( w3cSelector != null )
				{

					org.w3c.css.sac.Selector w3cSel = (org.w3c.css.sac.Selector) w3cSelector;
					Selector selector = helpers.SelectorHelper.tryCreatingFromW3C( w3cSel );
					if( selector != null )
					{
						this.curSelectors = this.curSelectors.add( selector );
					}
				}
			}
		}

		/// <summary>
		/// When none of the rule's selectors could be converted, as with "html:root", the whole
		/// rule and its properties are discarded.
		/// </summary>
		public void endSelector(SelectorList slOrNull)
		{
			if( this.curSelectors.size() > 0 )
			{
				StyleRule styleRule = StyleRule.create( curSelectors, curDeclaration, curMediaList );
				Rule rule = Rule.createStyleRule( styleRule );
				curStyleSheet = curStyleSheet.add( rule );
			}
		}

		/// <summary>
		/// Each unit in the lexical chain becomes one value, in order. For example "margin: 1px
		/// 2cm" gives a pixel length of 1 and a centimetre length of 2. A property with no units
		/// gets an empty value list. Properties with a null name are dropped, and the importance
		/// flag is not stored.
		/// </summary>
		public void property(string propNameOrNull, LexicalUnit lexUnitOrNull, bool impOrNull)
		{
			if( propNameOrNull != null )
			{
				string name = propNameOrNull;
				convertschema.PropertyValues values = new convertschema.PropertyValues();
				convertschema.PropertyValue valOne;
				for( LexicalUnit cur = lexUnitOrNull; cur != null; cur = cur.getNextLexicalUnit() )
				{
					valOne = findPropertyValue( cur );
					values = values.add( valOne );
				}
				convertschema.Property curProp = convertschema.Property.create( name, values );
				this.curDeclaration = this.curDeclaration.add( curProp );
			}
		}

		/// <summary>
		/// Typed values are tried first. Anything else, such as identifiers, ems or percentages,
		/// keeps its text form from ToString, with null becoming "".
		/// </summary>
		private convertschema.PropertyValue findPropertyValue(LexicalUnit lexUnit)
		{
			convertschema.PropertyValue result = this.tryFindingNonStringPropValue( lexUnit );
			if( result == null )
			{
				string lexUnitHtmlTxt = lexUnit.ToString();
				if( lexUnitHtmlTxt == null )
				{
					lexUnitHtmlTxt = "";
				}
				result = convertschema.PropertyValue.createStr( lexUnitHtmlTxt );
			}

			return result;
		}

		/// <summary>
		/// Returns null for unhandled unit types and for URIs or colours that cannot be read, and
		/// the caller then falls back to text. Pixels are rounded to an int with Math.Round, which
		/// rounds halves to even: 2.5px becomes 2 and 3.5px becomes 4. A value of 2pc is stored as
		/// 24pt, and 1in as 2.54cm.
		/// </summary>
		private convertschema.PropertyValue tryFindingNonStringPropValue(LexicalUnit lexUnit)
		{
			convertschema.PropertyValue result = null;

			short luType = lexUnit.getLexicalUnitType();
			switch( luType )
			{
				case LexicalUnit.SAC_URI:
				{
					string strVal = lexUnit.getStringValue();
					if( strVal != null )
					{
						result = convertschema.PropertyValue.createUrl( strVal );
					}
					break;
				}
				case LexicalUnit.SAC_RGBCOLOR:
				{
					elmevio.reportschema.@base.Color color = tryConvertingLexUnitToColor( lexUnit );
					if( color != null )
					{
						result = convertschema.PropertyValue.createCol( color );
					}
					break;
				}
				case LexicalUnit.SAC_PIXEL:
				{
					int intVal = (int) System.Math.Round( lexUnit.getFloatValue() );
					elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createPx( intVal );
					result = convertschema.PropertyValue.createLen( length );
					break;
				}
				case LexicalUnit.SAC_CENTIMETER:
				{
					float floatVal = lexUnit.getFloatValue();
					elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createCm( floatVal );
					result = convertschema.PropertyValue.createLen( length );
					break;
				}
				case LexicalUnit.SAC_MILLIMETER:
				{
					float floatVal = lexUnit.getFloatValue();
					elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createMm( floatVal );
					result = convertschema.PropertyValue.createLen( length );
					break;
				}
				case LexicalUnit.SAC_POINT:
				{
					float floatVal = lexUnit.getFloatValue();
					elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createPt( floatVal );
					result = convertschema.PropertyValue.createLen( length );
					break;
				}
				case LexicalUnit.SAC_PICA:
				{
					float floatVal = lexUnit.getFloatValue();
					elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createPt( floatVal * pointsInPica );
					result = convertschema.PropertyValue.createLen( length );
					break;
				}
				case LexicalUnit.SAC_INCH:
				{
					float floatVal = lexUnit.getFloatValue();
					elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createCm( floatVal * centimetersInInch );
					result = convertschema.PropertyValue.createLen( length );
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Reads the parameters of rgb() as red, separator, green, separator, blue, stepping over
		/// each separator unit. Any missing unit or any channel outside 0-255 gives null. Each
		/// channel is turned into hex padded to two digits. For example rgb(255, 8, 0) gives "ff",
		/// "08" and "00", so the colour is "#ff0800".
		/// </summary>
		private elmevio.reportschema.@base.Color tryConvertingLexUnitToColor(LexicalUnit lexUnit)
		{
			LexicalUnit lu = lexUnit.getParameters();
			if( lu == null )
			{
				return null;
			}
			int red = lu.getIntegerValue();

			lu = lu.getNextLexicalUnit();
			if( lu == null )
			{
				return null;
			}
			lu = lu.getNextLexicalUnit();
			if( lu == null )
			{
				return null;
			}
			int green = lu.getIntegerValue();

			lu = lu.getNextLexicalUnit();
			if( lu == null )
			{
				return null;
			}
			lu = lu.getNextLexicalUnit();
			if( lu == null )
			{
				return null;
			}
			int blue = lu.getIntegerValue();

			if( (red<0) || (red > 255) )
			{
				return null;
			}
			if( (green<0) || (green > 255) )
			{
				return null;
			}
			if( (blue<0) || (blue > 255) )
			{
				return null;
			}

			string red16 = java.lang.Integer.toHexString( red );
			string green16 =  java.lang.Integer.toHexString( green );
			string blue16 = java.lang.Integer.toHexString( blue );

			if( (red16 == null) || (green16 == null) || (blue16 == null) )
			{
					return null;
			}
			if( red16.Length == 1 )
			{
				red16 = "0" + red16;
			}
			if( green16.Length == 1 )
			{
				green16 = "0" + green16;
			}
			if( blue16.Length == 1 )
			{
				blue16 = "0" + blue16;
			}

			elmevio.reportschema.@base.Color result = elmevio.reportschema.@base.Color.createColor( "#" + red16 + green16 + blue16 );

			return result;
		}


		public StyleSheet getResultingStyleSheet()
		{
			return this.curStyleSheet;
		}

		public convertschema.StyleDeclaration getResultingStyleDeclaration()
		{
			return this.curDeclaration;
		}
	}
}
