/*
 * Applies CSS to a parsed node tree by giving each tag its computed style and returning a rebuilt
 * tree. expand first collects the document style sheet with DocStyleSheetExtractor, which reads
 * resources through the resource reader, and then walks the tree recursively. Each tag has its
 * STYLE attribute removed, gets its cascaded declaration through setStyle, and has its children
 * processed the same way. STYLE elements are left out of the result. Selectors are always matched
 * against the unchanged input tree, which is why fullTree and a route of indexes travel through
 * every call.
 */
using System;
using elmevio.convertschema;
using elmevio.htmlparser.parser.css;
using elmevio.htmlparser.parser.css.helpers;
using elmevio.htmlparser.parser.css.intf;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.stylesheet;
using elmevio.htmlparser.parser.css.types;
using elmevio.htmlparser.resourcereader;
using ocean.common;
namespace elmevio.htmlparser.parser.css
{
    public class CSSNodeExpander
    {
        private readonly CSSParser cssParser;
        public CSSNodeExpander(CSSParser cssParser)
        {
            this.cssParser = cssParser;
        }
        public virtual NodeArray expand(NodeArray @in, ResourceReader resReader)
        {
            DocStyleSheetExtractor docStyleSheetExtractor = new DocStyleSheetExtractor(cssParser, resReader);
            SimpleStyleSheet docSimpleStyleSheet = docStyleSheetExtractor.extract(@in);
            // The input is both the array to walk and the full tree that selectors search, and the
            // walk starts from the empty route.
            NodeArray ret = this.processNodeArray(@in, @in, NodeRoute.EMPTY, docSimpleStyleSheet);
            return ret;
        }
        private NodeArray processNodeArray(NodeArray @in, NodeArray fullTree, NodeRoute nodeRoute, SimpleStyleSheet docSimpleStyleSheet)
        {
            NodeArray ret = NodeArray.EMPTY;
            for (int i = 0; i < @in.size(); i++)
            {
                Node node = @in.get(i);
                if (node.isTag())
                {
                    Tag tag = node.asTag();
                    string tagName = tag.getName();
                    // A STYLE tag, compared without regard to case, is not added to the output, so
                    // it is dropped together with its children.
                    if (!tagName.Equals("STYLE", StringComparison.OrdinalIgnoreCase))
                    {
                        // The route uses index i in the input array, not the output position, so
                        // routes still point into fullTree after a STYLE tag is dropped: the third
                        // input node gets index 2 even if it ends up second.
                        tag = this.processNonStyleTag(tag, fullTree, nodeRoute.add(i), docSimpleStyleSheet);
                        ret = ret.add(Node.createTag(tag));
                    }
                }
                else if (node.isText())
                {
                    // Text and remark nodes are copied unchanged; any other node kind throws
                    // Err.errM.
                    ret = ret.add(node);
                }
                else if (node.isRemark())
                {
                    ret = ret.add(node);
                }
                else
                {
                    throw Err.errM(node);
                }
            }
            return ret;
        }
        private Tag processNonStyleTag(Tag tag, NodeArray fullTree, NodeRoute nodeRoute, SimpleStyleSheet docSimpleStyleSheet)
        {
            Attrs attrsNoStyle = Attrs.EMPTY;
            StyleDeclaration styleAttrDeclarationOrNull = null;
            for (int i = 0; i < tag.getAttrs().size(); i++)
            {
                Attr attr = tag.getAttrs().get(i);
                string name = attr.getName();
                // If a tag has several STYLE attributes, the parse result of the last one is kept,
                // even if that result is null; a null result means no inline declaration is
                // merged.
                if (name.Equals("STYLE", StringComparison.OrdinalIgnoreCase))
                {
                    styleAttrDeclarationOrNull = cssParser.tryParseStyleDeclaration(attr.getValue());
                }
                else
                {
                    attrsNoStyle = attrsNoStyle.add(attr);
                }
            }
            // The cascade is given the original tag, so attribute selectors can still see the
            // STYLE attribute that the output drops.
            StyleDeclaration style = this.styleCascade(tag, fullTree, nodeRoute, docSimpleStyleSheet, styleAttrDeclarationOrNull);
            tag = tag.setStyle(style);
            tag = tag.setAttrs(attrsNoStyle);
            // Each child's route extends this tag's route, which keeps the child addressable in
            // fullTree.
            NodeArray children = this.processNodeArray(tag.getChildren(), fullTree, nodeRoute, docSimpleStyleSheet);
            tag = tag.setChildren(children);
            return tag;
        }
        private StyleDeclaration styleCascade(Tag tag, NodeArray fullTree, NodeRoute nodeRoute, SimpleStyleSheet docSimpleStyleSheet, StyleDeclaration styleAttrDeclarationOrNull)
        {
            ExtendedStyleDeclaration edecl = ExtendedStyleDeclaration.EMPTY;
            // Every selector of every rule is tested on its own, so a rule with two selectors that
            // both match is merged twice, each time with that selector's specificity. A rule that
            // is not a simple style rule throws Err.errM.
            for (int i = 0; i < docSimpleStyleSheet.size(); i++)
            {
                SimpleRule docRule = docSimpleStyleSheet.get(i);
                if (docRule.isSimpleStyleRule())
                {
                    SimpleStyleRule styleRule = docRule.asSimpleStyleRule();
                    Selectors selectors = styleRule.getSelectors();
                    StyleDeclaration sdecl = styleRule.getDeclaration();
                    for (int j = 0; j < selectors.size(); j++)
                    {
                        Selector selector = selectors.get(j);
                        if (SelectorHelper.matchTag(selector, tag, fullTree, nodeRoute))
                        {
                            int specificity = SelectorHelper.computeSpecificity(selector);
                            edecl = ExtendedStyleDeclarationHelper.mergeStyleDeclaration(edecl, sdecl, specificity);
                        }
                    }
                }
                else
                {
                    throw Err.errM(docRule);
                }
            }
            if (styleAttrDeclarationOrNull != null)
            {
                // Inline style is merged last with the highest specificity, so it outweighs any
                // selector.
                edecl = ExtendedStyleDeclarationHelper.mergeStyleDeclaration(edecl, styleAttrDeclarationOrNull, int.MaxValue);
            }
            // The merged declaration still carries specificities; converting it yields the plain
            // declaration that is stored on the tag.
            StyleDeclaration decl = ExtendedStyleDeclarationHelper.convertToStyleDeclaration(edecl);
            return decl;
        }
    }
}
