/*
 * Turns HTML list markup (UL, OL, LI, DL, DT, DD) into simplified HTML nodes, carrying list state
 * down the tree inside the Context's text context. Each walk method follows the same order: it
 * seeds a list or definition context, applies the tag's attributes, then its inline style and CSS
 * list-style properties, and finally walks the children with that local context. For each LI, a
 * caption is built from the list state and placed before the item's content: indent tabs for the
 * level, then a number, letter, roman numeral, bullet word or image, then a no-break space. Item
 * numbering lives in the list's current counter: OL start and LI value set it, and incCurrent
 * advances it. The definition-list walkers track nesting in the text context's level instead;
 * changeLevel moves that level and tryInsertDefinitionTabs turns it into leading tabs.
 */
using com.ms.vjsharp.lang;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml {
    public partial class ListTagWalker {
        /// <summary>
        /// The integer at the start of value ("12px" gives 12, "-3" gives -3); null when value
        /// does not start with one.
        /// </summary>
        private static java.lang.Integer tryLeadingInt(string value)
        {
        	// A null attribute value counts as "no number", so strToInt maps it to 1.
        	if (value == null)
                return null;
        	// Surrounding whitespace is trimmed first, so " 7 " and "7" both parse to 7.
        	string s = value.Trim();
        	int i = 0;
        	// At most one sign is accepted; "+-3" stops after the '+', finds no digit and returns
        	// null.
        	if (i < s.Length && (s[i] == '-' || s[i] == '+'))
                i++;
        	// digits marks where digits must begin, so a lone sign such as "-" counts as no
        	// number.
        	int digits = i;
        	while (i < s.Length && s[i] >= '0' && s[i] <= '9')
                i++;
        	// No digit was consumed, e.g. "px12" or "", so there is no leading integer.
        	if (i == digits)
                return null;
        	int n;
        	// Only the sign-and-digit prefix is parsed: "12px" gives "12". TryParse fails on
        	// values outside the int range, such as "99999999999", and those also give null.
        	if (!int.TryParse(s.Substring(0, i), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
                return null;
        	return new java.lang.Integer(n);
        }
        
        /// <summary>
        /// A list number attribute (start, value); 1 when it holds no number.
        /// </summary>
        private static int strToInt(string value) {
            // Any value without a leading integer falls back to 1: "abc" gives 1 and "-3" gives
            // -3.
            java.lang.Integer n = tryLeadingInt(value);
            return n == null ? 1 : n.intValue();
        }

        /// <summary>
        /// The bullet words disc, square and circle are used as the literal caption text for their
        /// list types in getPoint and getCaption.
        /// </summary>
        private static readonly string disc = "disc";
        private static readonly string square = "square";
        private static readonly string circle = "circle";

        /// <summary>
        /// Returns EMPTY when the UL has no children, and any attributes or styles it read are then
        /// dropped. Otherwise it returns the children's nodes with the UL's text style mapped over
        /// them.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkULTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textStyle = TagWalkerUtils.newStyle();
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context localContext = context;
            // Opens a new UL list with a disc type, one level deeper than any enclosing list, so
            // nested lists indent further.
            localContext = localContext.setTextStyle(ListTagWalker.setULTextContext(localContext, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc()));
            // Attribute names and values are lowercased before they are compared, so TYPE="Square"
            // is read as "square".
            for (int i = 0; i < tag.getAttrs().size(); i++) {
                elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
                string name = StringImpl.toLowerCase(attr.getName());
                string value = StringImpl.toLowerCase(attr.getValue());
                // The type attribute only replaces the list type and keeps the level. Every other
                // attribute can only set the text direction.
                if (StringImpl.equals(name, "type")) {
                    localContext = ListTagWalker.setULType(localContext, value);
                } else {
                    textStyle = ListTagWalker.walkULAttrs(textStyle, name, value);
                }
            }
            // Inline style is applied after the attributes, and the CSS list-style properties
            // last, so a list-style-type in the style attribute overrides the HTML type attribute.
            textStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), localContext, textStyle);
            localContext = TagWalkerUtils.updateContext(textStyle, localContext);
            localContext = TextTagWalker.textTransformStyle(tag.getStyle(), localContext);
            localContext = ListTagWalker.listStyle(tag.getStyle(), localContext, resources, false);
            // localContext is passed only to the children, so the caller's own context value is
            // not reassigned by this walk.
            if (tag.getChildren().size() > 0) {
                result = result.concat(TextTagWalker.walk(tag.getChildren(), localContext, resources));
                // The UL's text style is mapped over every node the children produced, after they
                // were walked.
                result = TagWalkerUtils.map(textStyle, result, true);
            }
            return result;
        }

        /// <summary>
        /// Builds the text context for a new UL. The list definition starts with level 1 and
        /// counter 0 and is not marked as an item yet. If an enclosing list exists, the level is
        /// that list's level plus one: a UL inside a level-1 list gets level 2.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext setULTextContext(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType type) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext result = context.tryGetTextStyle();
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List listDefinition = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(type, 1, 0, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createUl(), false);
            // An existing text context keeps its other settings, and only its list is replaced by
            // the new definition.
            if (result != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = result.tryGetList();
                if (list != null) {
                    listDefinition = listDefinition.setLevel(list.getLevel() + 1);
                }
                result = result.setList(listDefinition);
            } else {
                // With no text context yet, a fresh one is created that holds only the list, with
                // every other slot null and 0 in the slot that createDefinition uses as the
                // definition level.
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, listDefinition, 0, null, null);
            }
            return result;
        }

        /// <summary>
        /// Same as setULTextContext, but the list kind is OL; the caller passes the number type as
        /// the default.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext setOLTextContext(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType type) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext result = context.tryGetTextStyle();
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List listDefinition = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(type, 1, 0, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createOl(), false);
            if (result != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = result.tryGetList();
                if (list != null) {
                    // Nesting an OL inside any list raises the level by one, whatever the kind of
                    // the enclosing list.
                    listDefinition = listDefinition.setLevel(list.getLevel() + 1);
                }
                result = result.setList(listDefinition);
            } else {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, listDefinition, 0, null, null);
            }
            return result;
        }

        /// <summary>
        /// Reads only dir: "rtl" and "ltr" set the text direction, and any other attribute or value
        /// leaves the style unchanged. The caller has already lowercased the value.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkULAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name, string value) {
            if (StringImpl.equals(name, "dir")) {
                if (StringImpl.equals(value, "rtl")) {
                    style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
                } else if (StringImpl.equals(value, "ltr")) {
                    style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
                }
            }
            return style;
        }

        /// <summary>
        /// An unknown or missing type value falls back to disc, so a UL always ends up with a list
        /// type.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setULType(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, string value) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType tryGetTypeResult = ListTagWalker.tryGetType(value);
            if (tryGetTypeResult == null) {
                tryGetTypeResult = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc();
            }
            // li is false here because this applies to the list itself rather than an item; the
            // flag only matters if setType has to create a new list.
            context = ListTagWalker.setType(context, tryGetTypeResult, false);
            return context;
        }

        /// <summary>
        /// Same as setULType, but an unrecognised value falls back to decimal numbering, e.g.
        /// type="x" still numbers 1., 2., ...
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setOLType(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, string value) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType tryGetTypeResult = ListTagWalker.tryGetType(value);
            if (tryGetTypeResult == null) {
                tryGetTypeResult = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createNumber();
            }
            context = ListTagWalker.setType(context, tryGetTypeResult, false);
            return context;
        }

        /// <summary>
        /// Maps an HTML type letter or a CSS list-style-type keyword to a ListType, and returns
        /// null for anything else. The match is case-sensitive, which is how "a" and "A" (and "i"
        /// and "I") pick the lower and upper forms.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType tryGetType(string value) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType result = null;
            if (StringImpl.equals(value, "1") || StringImpl.equals(value, "decimal")) {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createNumber();
            } else if (StringImpl.equals(value, "a") || StringImpl.equals(value, "lower-alpha")) {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createLowerAlpha();
            } else if (StringImpl.equals(value, "A") || StringImpl.equals(value, "upper-alpha")) {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createUpperAlpha();
            } else if (StringImpl.equals(value, "i") || StringImpl.equals(value, "lower-roman")) {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createLowerRoman();
            } else if (StringImpl.equals(value, "I") || StringImpl.equals(value, "upper-roman")) {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createUpperRoman();
            } else if (StringImpl.equals(value, "circle")) {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createCircle();
            } else if (StringImpl.equals(value, "square")) {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createSquare();
            } else if (StringImpl.equals(value, "disc")) {
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc();
            }
            return result;
        }

        /// <summary>
        /// Works like walkULTag, with two differences: the default type is decimal, and a start
        /// attribute sets where numbering begins. The attribute value keeps its case until it is
        /// used, so type="A" still reaches tryGetType as upper case.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkOLTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textStyle = TagWalkerUtils.newStyle();
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context localContext = context;
            // The OL list definition is seeded before the attributes, so start and type attributes
            // can then adjust that definition.
            localContext = localContext.setTextStyle(ListTagWalker.setOLTextContext(context, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createNumber()));
            for (int i = 0; i < tag.getAttrs().size(); i++) {
                elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
                string name = StringImpl.toLowerCase(attr.getName());
                // The value is not lowercased here, because the type letter's case selects between
                // lower and upper alpha or roman.
                string value = attr.getValue();
                if (StringImpl.equals(name, "type")) {
                    localContext = ListTagWalker.setOLType(localContext, value);
                } else {
                    if (StringImpl.equals(name, "start")) {
                        // start is stored as the counter minus one. The counter moves forward
                        // before an item gets its number, so the first item shows the start value.
                        localContext = localContext.setTextStyle(ListTagWalker.setOLStart(localContext, value));
                    } else {
                        textStyle = ListTagWalker.walkOLAttrs(textStyle, name, StringImpl.toLowerCase(value));
                    }
                }
            }
            textStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), localContext, textStyle);
            localContext = TagWalkerUtils.updateContext(textStyle, localContext);
            localContext = TextTagWalker.textTransformStyle(tag.getStyle(), localContext);
            // li is false: list-style properties set on the OL change the list's type, and any
            // list they have to create is not marked as an item.
            localContext = ListTagWalker.listStyle(tag.getStyle(), localContext, resources, false);
            if (tag.getChildren().size() > 0) {
                result = result.concat(TextTagWalker.walk(tag.getChildren(), localContext, resources));
                result = TagWalkerUtils.map(textStyle, result, true);
            }
            return result;
        }

        /// <summary>
        /// Same rule as walkULAttrs: only dir with "rtl" or "ltr" changes the style.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkOLAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name, string value) {
            if (StringImpl.equals(name, "dir")) {
                if (StringImpl.equals(value, "rtl")) {
                    style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
                } else if (StringImpl.equals(value, "ltr")) {
                    style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
                }
            }
            return style;
        }

        /// <summary>
        /// Returns the text context with the list's counter set to start minus one. If a text
        /// context exists but holds no list, it is returned unchanged.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext setOLStart(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, string startStr) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext result = context.tryGetTextStyle();
            // Example: start="5" gives 4, so one step of incCurrent makes the first item 5. A
            // missing or non-numeric start gives 1 - 1 = 0.
            int start = ListTagWalker.strToInt(startStr) - 1;
            if (result != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List listDefinition = result.tryGetList();
                if (listDefinition != null) {
                    listDefinition = listDefinition.setCurrent(start);
                    result = result.setList(listDefinition);
                }
            } else {
                // With no text context at all, a level-1 decimal OL list is created with its
                // counter already set to start - 1.
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List listDefinition2 = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createNumber(), 1, start, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createOl(), false);
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, listDefinition2, 0, null, null);
            }
            return result;
        }

        /// <summary>
        /// Marks the current list as being inside an item, keeping the type, level and counter it
        /// inherited. An LI with no enclosing list gets a stand-alone UL list at level 0 with
        /// counter 0, marked as an item.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext setLITextContext(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType type) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext result = context.tryGetTextStyle();
            if (result != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = result.tryGetList();
                // Level 0 means getCaption adds no indent tabs for an LI outside any list.
                if (list == null) {
                    list = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(type, 0, 0, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createUl(), true);
                } else {
                    // Only the item flag changes, so the LI's caption uses the parent list's type
                    // and numbering.
                    list = list.setLi(true);
                }
                result = result.setList(list);
            } else {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list2 = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(type, 0, 0, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createUl(), true);
                result = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, list2, 0, null, null);
            }
            return result;
        }

        /// <summary>
        /// Like the list walkers, but it also puts a caption before the item's content. The caption
        /// and the content are emitted only when the LI has children, so an empty &lt;li/&gt;
        /// produces no bullet.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkLITag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textStyle = TagWalkerUtils.newStyle();
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context localContext = context;
            // setLITextContext runs first so that a type or value attribute on the LI edits the
            // item's own copy of the list state.
            localContext = localContext.setTextStyle(ListTagWalker.setLITextContext(localContext, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc()));
            for (int i = 0; i < tag.getAttrs().size(); i++) {
                elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
                string name = StringImpl.toLowerCase(attr.getName());
                string value = attr.getValue();
                if (StringImpl.equals(name, "type")) {
                    localContext = ListTagWalker.setLIType(localContext, value);
                } else {
                    // value sets the counter directly (value="7" shows 7.), unlike start on OL,
                    // which stores the value minus one.
                    if (StringImpl.equals(name, "value")) {
                        localContext = ListTagWalker.setLIValue(localContext, value);
                    } else {
                        textStyle = ListTagWalker.walkLIAttrs(textStyle, name, StringImpl.toLowerCase(value));
                    }
                }
            }
            textStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), localContext, textStyle);
            localContext = TagWalkerUtils.updateContext(textStyle, localContext);
            localContext = TextTagWalker.textTransformStyle(tag.getStyle(), localContext);
            // li is true, so a list-style property on the LI marks any list it creates as an item.
            localContext = ListTagWalker.listStyle(tag.getStyle(), localContext, resources, true);
            if (tag.getChildren().size() > 0) {
                // The caption is added before the children so that the marker comes first in the
                // output, and it is built from the final localContext, after every attribute and
                // style has been applied.
                result = ListTagWalker.insert(localContext, result, textStyle);
                result = result.concat(TextTagWalker.walk(tag.getChildren(), localContext, resources));
                // Mapping the style after the caption is inserted means that the marker also takes
                // the item's text style.
                result = TagWalkerUtils.map(textStyle, result, true);
            }
            return result;
        }

        /// <summary>
        /// Wraps the caption built from the context in a text element with the item's style and
        /// appends it to node.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode insert(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode node, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems captionEl = ListTagWalker.getCaption(context);
            // The style is applied to the caption here and, later, again through
            // TagWalkerUtils.map in walkLITag.
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText text = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, captionEl);
            node = node.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(text));
            return node;
        }

        /// <summary>
        /// Builds the list marker. With a list, it is one tab per level, then the point, then a
        /// no-break space: a level-2 decimal list at counter 3 gives tab, tab, "3.", nbsp. With no
        /// list or no text context, it is just the caption "disc", with no tabs and no space.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems getCaption(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY;
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = textCtx.tryGetList();
                if (list != null) {
                    int level = list.getLevel();
                    elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType type = list.getListType();
                    int current = list.getCurrent();
                    // The tab count equals the list level, so a level-0 list (an LI outside a
                    // list) gets no tabs.
                    result = ListTagWalker.insertTab(result, level);
                    result = result.add(ListTagWalker.getPoint(type, current));
                    // The no-break space separates the marker from the item text.
                    result = result.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createNbsp());
                } else {
                    // With no list, the marker falls back to the word disc, with no indent and no
                    // trailing space.
                    result = result.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(ListTagWalker.disc));
                }
            } else {
                result = result.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(ListTagWalker.disc));
            }
            return result;
        }

        /// <summary>
        /// Appends level tab elements. A level of zero or less adds none.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems insertTab(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems, int level) {
            for (int i = 0; i < level; i++) {
                textElems = textElems.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createTab());
            }
            return textElems;
        }

        /// <summary>
        /// Turns a list type and counter into the marker element. Ordered types render the counter
        /// followed by ".", e.g. number at counter 12 gives "12.". Bullet types ignore the counter.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem getPoint(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType type, int current) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem result;
            // The order of the checks does not matter, because each ListType answers true to only
            // the one check that matches it.
            if (type.isNumber()) {
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(current + ".");
            } else if (type.isLowerAlpha()) {
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(NumberConverter.convertToAlpha(current) + ".");
            } else if (type.isUpperAlpha()) {
                // The upper-case forms reuse the lower-case converters and upper-case their result
                // with StringImpl.toUpperCase.
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(StringImpl.toUpperCase(NumberConverter.convertToAlpha(current)) + ".");
            } else if (type.isLowerRoman()) {
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(NumberConverter.convertToRoman(current) + ".");
            } else if (type.isUpperRoman()) {
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(StringImpl.toUpperCase(NumberConverter.convertToRoman(current)) + ".");
            } else if (type.isCircle()) {
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(ListTagWalker.circle);
            } else if (type.isSquare()) {
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(ListTagWalker.square);
            } else if (type.isDisc()) {
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption(ListTagWalker.disc);
            } else if (type.isImage()) {
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createImage(type.asImage());
            } else if (type.isNone()) {
                // The none type still yields an element, an empty caption, so getCaption keeps its
                // tabs and no-break space.
                result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createCaption("");
            } else {
                // Any other ListType throws the error built by Err.errM, so a new list type needs
                // a branch here.
                throw Err.errM(type);
            }
            return result;
        }

        /// <summary>
        /// Sets the type for an item. A recognised value replaces the type. An unrecognised one
        /// keeps the inherited list type, or uses disc when there is none. Either way the result
        /// goes through setType with li set to true.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setLIType(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, string value) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType listType = ListTagWalker.tryGetType(value);
            if (listType != null) {
                context = ListTagWalker.setType(context, listType, true);
            } else {
                // This fallback only matters when there is no list yet, because setType on an
                // existing list just writes back the type it already had.
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
                if (textCtx != null) {
                    elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = textCtx.tryGetList();
                    if (list != null) {
                        listType = list.getListType();
                    } else {
                        listType = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc();
                    }
                } else {
                    listType = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc();
                }
                context = ListTagWalker.setType(context, listType, true);
            }
            return context;
        }

        /// <summary>
        /// Replaces the list type in the context's list and keeps its level and counter. When there
        /// is no list or no text context, it creates a level-1 UL list with counter 0, and then the
        /// li argument sets its item flag.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setType(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType type, bool li) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = textCtx.tryGetList();
                if (list != null) {
                    // The li argument is not applied to an existing list, so its item flag stays
                    // as it was.
                    list = list.setListType(type);
                } else {
                    list = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(type, 1, 0, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createUl(), li);
                }
                textCtx = textCtx.setList(list);
            } else {
                // No text context yet: one is created holding only the new list, with definition
                // level 0.
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list2 = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(type, 1, 0, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createUl(), li);
                textCtx = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, list2, 0, null, null);
            }
            context = context.setTextStyle(textCtx);
            return context;
        }

        /// <summary>
        /// Sets an LI's counter from its value attribute. strToInt gives 1 for a non-numeric value,
        /// so value="x" shows as 1.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setLIValue(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, string value) {
            int current = ListTagWalker.strToInt(value);
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = textCtx.tryGetList();
                if (list != null) {
                    // An existing list keeps its type and level; only the counter is replaced.
                    list = list.setCurrent(current);
                } else {
                    // No list yet: a level-1 disc UL list marked as an item is created with the
                    // counter. A disc marker does not show the number.
                    list = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc(), 1, current, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createUl(), true);
                }
                textCtx = textCtx.setList(list);
            } else {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list2 = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List.create(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc(), 1, current, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Kind.createUl(), true);
                textCtx = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, list2, 0, null, null);
            }
            context = context.setTextStyle(textCtx);
            return context;
        }

        /// <summary>
        /// Same rule as walkULAttrs: only dir with "rtl" or "ltr" changes the style.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle walkLIAttrs(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, string name, string value) {
            if (StringImpl.equals(name, "dir")) {
                if (StringImpl.equals(value, "rtl")) {
                    style = style.setDirection(elmevio.reportschema.document.RSDirection.createRightToLeft());
                } else if (StringImpl.equals(value, "ltr")) {
                    style = style.setDirection(elmevio.reportschema.document.RSDirection.createLeftToRight());
                }
            }
            return style;
        }

        /// <summary>
        /// Advances the list counter for a node, using the given attributes. A value attribute sets
        /// the counter outright; otherwise the counter goes up by one, so a list at 4 moves to 5.
        /// If there is no list, the context is returned unchanged.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context incCurrent(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Attrs attr) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = textCtx.tryGetList();
                if (list != null) {
                    int current;
                    // tryGetValue returns null only when no attribute is named value, so value=""
                    // still sets the counter, to 1.
                    java.lang.Integer tryGetValueResult = ListTagWalker.tryGetValue(attr);
                    if (tryGetValueResult != null) {
                        current = tryGetValueResult.intValue();
                    } else {
                        current = list.getCurrent() + 1;
                    }
                    list = list.setCurrent(current);
                    textCtx = textCtx.setList(list);
                    context = context.setTextStyle(textCtx);
                }
            }
            return context;
        }

        /// <summary>
        /// Returns the counter named by a value attribute, or null if there is none. When several
        /// attributes are named value, the last one wins; a non-numeric one gives 1.
        /// </summary>
        private static java.lang.Integer tryGetValue(elmevio.convertschema.Attrs attr) {
            java.lang.Integer result = null;
            for (int i = 0; i < attr.size(); i++) {
                elmevio.convertschema.Attr attr2 = attr.get(i);
                string name = StringImpl.toLowerCase(attr2.getName());
                string value = StringImpl.toLowerCase(attr2.getValue());
                // Names are lowercased, so VALUE and value are treated the same.
                if (StringImpl.equals(name, "value")) {
                    result = new java.lang.Integer(ListTagWalker.strToInt(value));
                }
            }
            return result;
        }

        /// <summary>
        /// True inside a UL or OL list whose item flag is not set, that is, before an LI has marked
        /// it. False with no list at all.
        /// </summary>
        public static bool isList(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context) {
            bool result = false;
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = textCtx.tryGetList();
                if (list != null) {
                    result = !list.getLi();
                }
            }
            return result;
        }

        /// <summary>
        /// True when the text context's definition level is above zero. createDefinition and
        /// levelIncDec set that level, so this marks content inside a DL, DT or DD.
        /// </summary>
        public static bool isDefinition(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            bool result = false;
            if (textCtx != null) {
                int level = textCtx.getLevel();
                if (level > 0) {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// True once an LI, or a style or attribute handled with li set to true, has marked the
        /// list as an item.
        /// </summary>
        public static bool isListItem(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            bool result = false;
            if (textCtx != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = textCtx.tryGetList();
                if (list != null) {
                    result = list.getLi();
                }
            }
            return result;
        }

        /// <summary>
        /// Applies each property of the tag's style in order, so a later list-style property
        /// overrides an earlier one.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listStyle(elmevio.convertschema.StyleDeclaration style, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources, bool li) {
            for (int i = 0; i < style.size(); i++) {
                elmevio.convertschema.Property property = style.get(i);
                context = ListTagWalker.listProperty(context, property, resources, li);
            }
            return context;
        }

        /// <summary>
        /// Property names are matched exactly as stored, and properties that are not list
        /// properties are ignored.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listProperty(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Property property, elmevio.convertschema.Resources resources, bool li) {
            string name = property.getName();
            elmevio.convertschema.PropertyValues values = property.getValues();
            if (StringImpl.equals(name, "list-style-position")) {
                context = ListTagWalker.listStylePosition(context, values);
            } else {
                if (StringImpl.equals(name, "list-style-image")) {
                    context = ListTagWalker.listStyleImage(context, values, resources, li);
                } else {
                    if (StringImpl.equals(name, "list-style-type")) {
                        context = ListTagWalker.listStyleType(context, values, li);
                    } else {
                        if (StringImpl.equals(name, "list-style")) {
                            context = ListTagWalker.listStyleAll(context, values, resources, li);
                        }
                    }
                }
            }
            return context;
        }

        /// <summary>
        /// Handles the list-style shorthand value by value. "inside" and "outside" are treated as
        /// position; other keywords go through the image and type handlers. Lengths and colours are
        /// skipped, and a url sets an image marker.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listStyleAll(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.PropertyValues values, elmevio.convertschema.Resources resources, bool li) {
            // Once a url has been seen, later keywords no longer change the type. "url(a.png)
            // square" keeps the image, while "square url(a.png)" first sets square and then the
            // url replaces it.
            bool setImageValue = false;
            for (int i = 0; i < values.size(); i++) {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string value2 = StringImpl.toLowerCase(value.asStr());
                    // The position keywords are checked first, so they never reach
                    // listStyleTypeValue, where they would otherwise turn into disc.
                    if (StringImpl.equals(value2, "outside") || StringImpl.equals(value2, "inside")) {
                        context = ListTagWalker.listStylePositionValue(context, value2);
                    } else {
                        if (!setImageValue) {
                            if (!StringImpl.equals(value2, "none")) {
                                context = ListTagWalker.listStyleImageValue(context, resources, value2, li);
                                // A keyword that is not a known type, such as "inherit", resets
                                // the type to disc through listStyleTypeValue. "none" sets the
                                // none type in both calls.
                                context = ListTagWalker.listStyleTypeValue(context, value2, li);
                            } else {
                                context = ListTagWalker.listStyleImageValue(context, resources, value2, li);
                                context = ListTagWalker.listStyleTypeValue(context, value2, li);
                            }
                        }
                    }
                } else {
                    // Lengths and colours in the shorthand do not affect list markers and are
                    // skipped.
                    if (value.isLen()) {
                        continue;
                    }
                    if (value.isCol()) {
                        continue;
                    }
                    // A url only takes effect when a list already exists; see setTypeFromStyle.
                    if (value.isUrl()) {
                        context = ListTagWalker.setTypeFromStyle(context, value.asUrl(), resources);
                        setImageValue = true;
                    } else {
                        // Any other kind of value throws the error built by Err.errM and stops the
                        // walk.
                        throw Err.errM(value);
                    }
                }
            }
            return context;
        }

        /// <summary>
        /// Passes each string value of list-style-position, lowercased, to listStylePositionValue.
        /// Lengths, colours and urls are skipped.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listStylePosition(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.PropertyValues values) {
            for (int i = 0; i < values.size(); i++) {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string value2 = StringImpl.toLowerCase(value.asStr());
                    context = ListTagWalker.listStylePositionValue(context, value2);
                } else {
                    if (value.isLen()) {
                        continue;
                    }
                    if (value.isCol()) {
                        continue;
                    }
                    if (value.isUrl()) {
                        continue;
                    }
                    // Value kinds other than string, length, colour and url throw the error built
                    // by Err.errM.
                    throw Err.errM(value);
                }
            }
            return context;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listStylePositionValue(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, string value) {
            return context;
        }

        /// <summary>
        /// Applies each string value of list-style-type in turn, so the last keyword decides the
        /// type. Lengths, colours and urls are skipped, and other kinds throw.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listStyleType(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.PropertyValues values, bool li) {
            for (int i = 0; i < values.size(); i++) {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr()) {
                    string value2 = StringImpl.toLowerCase(value.asStr());
                    context = ListTagWalker.listStyleTypeValue(context, value2, li);
                } else {
                    if (value.isLen()) {
                        continue;
                    }
                    if (value.isCol()) {
                        continue;
                    }
                    if (value.isUrl()) {
                        continue;
                    }
                    throw Err.errM(value);
                }
            }
            return context;
        }

        /// <summary>
        /// Maps a lowercased keyword to a type. Keywords known to tryGetType keep their meaning,
        /// "none" gives the none type, and anything else becomes disc: "georgian" gives disc.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listStyleTypeValue(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, string value, bool li) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType tryGetTypeResult = ListTagWalker.tryGetType(value);
            if (tryGetTypeResult != null) {
                context = ListTagWalker.setType(context, tryGetTypeResult, li);
            } else {
                // none is checked separately because tryGetType does not recognise it; getPoint
                // renders it as an empty caption.
                if (StringImpl.equals(value, "none")) {
                    context = ListTagWalker.setType(context, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createNone(), li);
                } else {
                    context = ListTagWalker.setType(context, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc(), li);
                }
            }
            return context;
        }

        /// <summary>
        /// Handles list-style-image. A url sets an image marker through setTypeFromStyle, while
        /// string values only matter when they are "none". Lengths and colours are skipped, and
        /// other kinds throw.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listStyleImage(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.PropertyValues values, elmevio.convertschema.Resources resources, bool li) {
            for (int i = 0; i < values.size(); i++) {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr()) {
                    // The raw string is passed on as-is; listStyleImageValue lowercases it before
                    // comparing.
                    string value2 = value.asStr();
                    context = ListTagWalker.listStyleImageValue(context, resources, value2, li);
                } else {
                    if (value.isLen()) {
                        continue;
                    }
                    if (value.isCol()) {
                        continue;
                    }
                    if (value.isUrl()) {
                        context = ListTagWalker.setTypeFromStyle(context, value.asUrl(), resources);
                    } else {
                        throw Err.errM(value);
                    }
                }
            }
            return context;
        }

        /// <summary>
        /// Only "none", in any case, changes the list, setting the none type. "inherit" and every
        /// other string leave the context as it is.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context listStyleImageValue(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources, string value, bool li) {
            if (!StringImpl.equals(StringImpl.toLowerCase(value), "inherit")) {
                if (StringImpl.equals(StringImpl.toLowerCase(value), "none")) {
                    context = ListTagWalker.setType(context, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createNone(), li);
                }
            }
            return context;
        }

        /// <summary>
        /// Sets an image marker from a url. The url is looked up in resources: a known resource's
        /// image becomes the list type, and an unknown url falls back to disc. If there is no list
        /// in the context, nothing changes.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context setTypeFromStyle(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, string url, elmevio.convertschema.Resources resources) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx != null) {
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.List list = textCtx.tryGetList();
                if (list != null) {
                    // The url is used as given as the key for the resource lookup.
                    elmevio.convertschema.Resource res = resources.tryGet(url);
                    if (res != null) {
                        elmevio.reportschema.@base.RSImage image = res.getValue();
                        list = list.setListType(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createImage(image));
                    } else {
                        list = list.setListType(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.ListType.createDisc());
                    }
                    textCtx = textCtx.setList(list);
                    context = context.setTextStyle(textCtx);
                }
            }
            return context;
        }

        /// <summary>
        /// Walks a DL's children with a definition context. Only align is read from its attributes,
        /// and CSS list-style properties are not applied. Like the other walkers, it returns EMPTY
        /// when there are no children.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkDLTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textStyle = TagWalkerUtils.newStyle();
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context localContext = context;
            // createDefinition sets level 1 only when the context has no text context. An existing
            // text context, including one with a list, is kept as is.
            localContext = ListTagWalker.createDefinition(localContext);
            for (int i = 0; i < tag.getAttrs().size(); i++) {
                elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
                string name = StringImpl.toLowerCase(attr.getName());
                string value = StringImpl.toLowerCase(attr.getValue());
                // Only align is read; its value is lowercased, and left, center and right are
                // accepted.
                if (StringImpl.equals(name, "align")) {
                    textStyle = ListTagWalker.setAlign(value, textStyle);
                }
            }
            // Inline style is applied after align, so a text-align in the style attribute can
            // override the align attribute.
            textStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), localContext, textStyle);
            localContext = TagWalkerUtils.updateContext(textStyle, localContext);
            localContext = TextTagWalker.textTransformStyle(tag.getStyle(), localContext);
            if (tag.getChildren().size() > 0) {
                result = result.concat(TextTagWalker.walk(tag.getChildren(), localContext, resources));
                result = TagWalkerUtils.map(textStyle, result, true);
            }
            return result;
        }

        /// <summary>
        /// Like walkDLTag, but it also puts an element with the indent tabs before the term's
        /// content.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkDTTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textStyle = TagWalkerUtils.newStyle();
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context localContext = context;
            localContext = ListTagWalker.createDefinition(localContext);
            for (int i = 0; i < tag.getAttrs().size(); i++) {
                elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
                string name = StringImpl.toLowerCase(attr.getName());
                string value = StringImpl.toLowerCase(attr.getValue());
                if (StringImpl.equals(name, "align")) {
                    textStyle = ListTagWalker.setAlign(value, textStyle);
                }
            }
            textStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), localContext, textStyle);
            localContext = TagWalkerUtils.updateContext(textStyle, localContext);
            localContext = TextTagWalker.textTransformStyle(tag.getStyle(), localContext);
            if (tag.getChildren().size() > 0) {
                // The tabs are based on the caller's context, not localContext, so a DT directly
                // under a context without a text context gets no tab element.
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem definitionElem = ListTagWalker.tryInsertDefinitionTabs(context, textStyle);
                if (definitionElem != null) {
                    result = result.add(definitionElem);
                }
                result = result.concat(TextTagWalker.walk(tag.getChildren(), localContext, resources));
                result = TagWalkerUtils.map(textStyle, result, true);
            }
            return result;
        }

        /// <summary>
        /// Same steps as walkDTTag: definition context, align, style, then indent tabs from the
        /// caller's context before the children.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode walkDDTag(elmevio.convertschema.Tag tag, elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Resources resources) {
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textStyle = TagWalkerUtils.newStyle();
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context localContext = context;
            localContext = ListTagWalker.createDefinition(localContext);
            for (int i = 0; i < tag.getAttrs().size(); i++) {
                elmevio.convertschema.Attr attr = tag.getAttrs().get(i);
                string name = StringImpl.toLowerCase(attr.getName());
                string value = StringImpl.toLowerCase(attr.getValue());
                if (StringImpl.equals(name, "align")) {
                    textStyle = ListTagWalker.setAlign(value, textStyle);
                }
            }
            textStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), localContext, textStyle);
            localContext = TagWalkerUtils.updateContext(textStyle, localContext);
            localContext = TextTagWalker.textTransformStyle(tag.getStyle(), localContext);
            if (tag.getChildren().size() > 0) {
                // The indent is counted from the incoming level, as in walkDTTag; changeLevel is
                // what raises that level for DD after DT.
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem definitionElem = ListTagWalker.tryInsertDefinitionTabs(context, textStyle);
                if (definitionElem != null) {
                    result = result.add(definitionElem);
                }
                result = result.concat(TextTagWalker.walk(tag.getChildren(), localContext, resources));
                result = TagWalkerUtils.map(textStyle, result, true);
            }
            return result;
        }

        /// <summary>
        /// Makes sure the context has a text context. When it is missing, a new one with definition
        /// level 1 and no list is created; an existing one is returned unchanged.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context createDefinition(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx == null) {
                textCtx = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, null, 1, null, null);
                context = context.setTextStyle(textCtx);
            }
            return context;
        }

        /// <summary>
        /// Sets the alignment for "left", "center" or "right". Any other value, "justify" included,
        /// leaves the style unchanged.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setAlign(string align, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style) {
            if (StringImpl.equals(align, "left")) {
                style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createLeft());
            } else if (StringImpl.equals(align, "center")) {
                style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createCenter());
            } else if (StringImpl.equals(align, "right")) {
                style = style.setAlign(elmevio.reportschema.document.RSTextAlign.createRight());
            }
            return style;
        }

        /// <summary>
        /// Moves the definition level up or down by one. When there is no text context, a new one
        /// is created with level 1, whichever direction was asked for.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context levelIncDec(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, bool plus) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx != null) {
                int level = textCtx.getLevel();
                if (plus) {
                    textCtx = textCtx.setLevel(level + 1);
                } else {
                    textCtx = textCtx.setLevel(level - 1);
                }
            } else {
                textCtx = elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, null, 1, null, null);
            }
            context = context.setTextStyle(textCtx);
            return context;
        }

        /// <summary>
        /// Adjusts the definition level when moving between tags, by comparing the node's tag name
        /// with tag. The level goes down by one when tag is "DT" and the node is not a DT. It goes
        /// up by one when the node is a DT and tag is "DD". In any other case the context is
        /// unchanged.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context changeLevel(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.convertschema.Node node, string tag) {
            // Remarks and text nodes never change the level.
            if (!node.isRemark() && !node.isText()) {
                if (node.isTag()) {
                    string currTag = node.asTag().getName();
                    // Tag names are compared case-sensitively in upper case, so a node named "dt"
                    // counts as not a DT.
                    if (!StringImpl.equals(currTag, "DT")) {
                        if (StringImpl.equals(tag, "DT")) {
                            context = ListTagWalker.levelIncDec(context, false);
                        }
                    } else if (!StringImpl.equals(currTag, "DD") && StringImpl.equals(tag, "DD")) {
                        context = ListTagWalker.levelIncDec(context, true);
                    }
                } else {
                    // A node that is not a remark, text or tag throws the error built by Err.errM.
                    throw Err.errM(node);
                }
            }
            return context;
        }

        /// <summary>
        /// True when a text context exists and its definition level is above zero; false when there
        /// is no text context.
        /// </summary>
        public static bool isNestedDL(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            bool result;
            if (textCtx != null && textCtx.getLevel() > 0) {
                result = true;
            } else {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The definition level of the text context, or 0 when there is none.
        /// </summary>
        public static int getLevel(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context) {
            int result = 0;
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            if (textCtx != null) {
                result = textCtx.getLevel();
            }
            return result;
        }

        /// <summary>
        /// Builds the indent element for a definition item: level minus one tabs, wrapped in a text
        /// element with style. It returns null when there is no text context or the level is zero
        /// or less.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem tryInsertDefinitionTabs(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style) {
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textCtx = context.tryGetTextStyle();
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem result = null;
            if (textCtx != null) {
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems.EMPTY;
                int level = textCtx.getLevel();
                // A level of 1 still yields an element, with no tabs, so a top-level DT or DD gets
                // an empty styled text element before its content.
                if (level > 0) {
                    // One tab fewer than the level: level 3 gives two tabs.
                    for (int i = 0; i < level - 1; i++) {
                        textElems = textElems.add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem.createTab());
                    }
                    result = elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem.createText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText.create(style, textElems));
                }
            }
            return result;
        }
    }
}
