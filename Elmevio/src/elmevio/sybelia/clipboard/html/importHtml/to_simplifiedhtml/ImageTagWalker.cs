/*
 * Converts an HTML img tag into a simplified-HTML node that holds a single image text element.
 * walkImageTag reads the align, src, height and width attributes. When the context has a text
 * style, it passes the style through TextTagWalker.setAlignToText. It then looks up the image
 * resource keyed by the src value and sets its size in pixels for each usable height or width. If
 * no resource matches, SimplifiedHTMLNode.EMPTY is returned.
 */
using System;
using elmevio.convertschema;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml {
	public partial class ImageTagWalker {
		/// <summary>
		/// The integer at the start of value ("12px" gives 12, "-3" gives -3); null when value
		/// does not start with one.
		/// </summary>
		private static java.lang.Integer tryLeadingInt(string value)
		{
			if (value == null)
				return null;
			string s = value.Trim();
			int i = 0;
			// At most one sign is skipped; digits then marks where the digits must begin, so "-"
			// or "px" alone returns null.
			if (i < s.Length && (s[i] == '-' || s[i] == '+'))
				i++;
			int digits = i;
			while (i < s.Length && s[i] >= '0' && s[i] <= '9')
				i++;
			if (i == digits)
				return null;
			int n;
			// TryParse returns false on overflow, so "99999999999px" yields null rather than
			// throwing.
			if (!int.TryParse(s.Substring(0, i), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
				return null;
			return new java.lang.Integer(n);
		}
		
		/// <summary>
		/// An image height or width in pixels ("120" or "120px"); null for a percentage or no number.
		/// </summary>
		private static java.lang.Integer tryGetImageHeightWidth(String value)
		{
			// "50%" is rejected here because tryLeadingInt would otherwise return 50; a negative
			// such as "-3" is rejected by the check below.
			if (value == null || value.Trim().EndsWith("%"))
				return null;
			java.lang.Integer n = tryLeadingInt(value);
			return n != null && n.intValue() >= 0 ? n : null;
		}

		public  static SimplifiedHTMLNode walkImageTag(Tag tag, Context context, Resources resources) {
			SimplifiedHTMLTextStyle imageStyle = TagWalkerUtils.newStyle();
			SimplifiedHTMLNode result = SimplifiedHTMLNode.EMPTY;
			String rId = "";
			java.lang.Integer width = null;
			java.lang.Integer height = null;

			// A repeated attribute overwrites the earlier one, and a later unparsable width or
			// height resets it to null.
			for (int i = 0; i < tag.getAttrs().size(); i++) {
				Attr attr = (Attr)tag.getAttrs().@get(i);
				String name = StringImpl.toLowerCase(attr.getName());
				// Only align uses this lowercased value; src, height and width read
				// attr.getValue() directly, so src keeps its case for the resource lookup.
				String value = StringImpl.toLowerCase(attr.getValue());
				if (StringImpl.equals(StringImpl.toLowerCase(name), "align")) {
					imageStyle = imageStyle.setAlign(getImageAlign(value));
				} else if (StringImpl.equals(StringImpl.toLowerCase(name), "src")) {
					rId = getImageSrc(attr.getValue());
				} else if (StringImpl.equals(StringImpl.toLowerCase(name), "height")) {
					String heightStr = attr.getValue();
					height = tryGetImageHeightWidth(heightStr);
				} else if (StringImpl.equals(StringImpl.toLowerCase(name), "width")) {
					String widthStr = attr.getValue();
					width = tryGetImageHeightWidth(widthStr);
				}
			}
			// Runs after the loop, so the text style is applied on top of any align from the tag
			// itself.
			TextContext textStyle = context.tryGetTextStyle();
			if (textStyle != null) {
				imageStyle = TextTagWalker.setAlignToText(imageStyle, textStyle);
			}
			// With no src attribute, rId is still "" when it is looked up.
			Resource resource = resources.tryGet(rId);
			if (resource != null) {
				RSImage image = ((RSImage)resource.getValue());
				if (width != null) {
					int intWidth = (int)width.intValue();
					Length w = LengthHelper.createPx(intWidth);

					// The setter's return value is reassigned to image, and each size is applied
					// only when its attribute parsed.
					image = ((RSImage)image.setHorizontalSize(w));
				}

				if (height != null) {
					int intHeight = (int)height.intValue();
					Length h = LengthHelper.createPx(intHeight);

					image = ((RSImage)image.setVerticalSize(h));
				}
				SimplifiedHTMLTextElems imageElems = SimplifiedHTMLTextElems.EMPTY;
				imageElems = imageElems.add((SimplifiedHTMLTextElem)SimplifiedHTMLTextElem.createImage(image));
				
				SimplifiedHTMLElem elem = SimplifiedHTMLElem.createText(SimplifiedHTMLText.create(imageStyle, imageElems));
				result = result.add(elem);
			}
			
			return result;
		}

		private  static System.String getImageSrc(System.String value) {
			System.String result = value;
			return result;
		}

		/// <summary>
		/// Any value other than left, right or center, such as "justify", falls back to left.
		/// </summary>
		private  static RSTextAlign getImageAlign(System.String value) {
			RSTextAlign result;
			if (StringImpl.equals(value, "left")) {
				result = RSTextAlign.createLeft();
			} else if (StringImpl.equals(value, "right")) {
				result = RSTextAlign.createRight();
			} else if (StringImpl.equals(value, "center")) {
				result = RSTextAlign.createCenter();
			} else {
				result = RSTextAlign.createLeft();
			}
			return result;
		}
		
		public ImageTagWalker() {
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override System.String ToString() {
			System.String result = ObjectImpl.jloToString(this);
			return result;
		}
	}
}
