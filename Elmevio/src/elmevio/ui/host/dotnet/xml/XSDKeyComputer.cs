/*
 * Parses the xs:key declarations found among an element declaration's children into XSDKeys. Each
 * key needs a <selector> and at least one <field>, both carrying an xpath attribute. Selector
 * expressions are split on '|' into alternative paths and each path on '/' into steps, after a
 * leading ".//" has been stripped and kept as a flag. Field expressions are split the same way,
 * except that their last part may also be an @attribute test. Only a small XPath subset is
 * understood: ".", "*", "prefix:*" and plain or prefixed names.
 */
namespace elmevio.ui.host.dotnet.xml
{

    using System;
    using System.Xml;
    public class XSDKeyComputer
    {
        public static elmevio.odl.intf.types.erschema.XSDKeys tryGetPrimaryKey(XmlNodeList nodeList)
        {
            elmevio.odl.intf.types.erschema.XSDKeys keys = elmevio.odl.intf.types.erschema.XSDKeys.EMPTY;

            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlNode node = nodeList[i];
                // Only elements named key are read, so unique and keyref siblings are ignored; a
                // single invalid key makes the whole result null.
                if (node != null)
                    if (isNode(node, XmlNodeType.Element, "key"))
                    {
                        elmevio.odl.intf.types.erschema.XSDKey key = tryAsPrimaryKey(node.ChildNodes);
                        if (key == null)
                            return null;
                        keys = keys.add(key);
                    }
            }
            return keys;
        }

        /// <summary>
        /// Reads one &lt;key&gt;. At least two child nodes of any kind are required, the first
        /// &lt;selector&gt; provides the selector, and only &lt;field&gt; elements after it are
        /// read as fields.
        /// </summary>
        private static elmevio.odl.intf.types.erschema.XSDKey tryAsPrimaryKey(System.Xml.XmlNodeList nodes)
        {
            if (nodes == null)
                return null;

            if (nodes.Count < 2)
                return null;

            XmlNode selector = null;
            int i = 0;
            //positionate into <selector>
            while (i < nodes.Count)
            {
                selector = nodes[i++];
                if (selector != null)
                    if (isNode(selector, XmlNodeType.Element, "selector"))
                        break;
            }
            if (i == nodes.Count)
            {
                ocean.common.Err.info("Invalid key node"); return null;
            }

            //Getting selector
            XmlNode xpathAttr = selector.Attributes.GetNamedItem("xpath");
            if (xpathAttr == null)
                return null;
            elmevio.odl.intf.types.erschema.XPathSelector xpSel = tryAsXPathSelector(xpathAttr.Value);
            if (xpSel == null)
                return null;

            //Getting paths            
            elmevio.odl.intf.types.erschema.XPathFields xpFields = elmevio.odl.intf.types.erschema.XPathFields.EMPTY;
            // i already points past the selector, so fields placed before it are not read. A field
            // whose xpath does not parse is reported and skipped, not treated as fatal.
            for (; i < nodes.Count; i++)
            {
                elmevio.odl.intf.types.erschema.XPathField xpField = tryAsXPathField(nodes[i]);
                if (xpField != null)
                    xpFields = xpFields.add(xpField);
            }
            // Fails only when no usable field remains.
            if (xpFields.size() == 0)
            {
                ocean.common.Err.info("No field"); return null;
            }

            return elmevio.odl.intf.types.erschema.XSDKey.create(xpSel, xpFields);
        }

        /// <summary>
        /// Splits on '|' and parses each alternative on its own: ".//a|b/c" gives a prefixed path
        /// with step a and an unprefixed path with steps b and c. An empty alternative, as in
        /// "a||b", is rejected.
        /// </summary>
        private static elmevio.odl.intf.types.erschema.XPathSelector tryAsXPathSelector(String value)
        {
            if (value == null)
            {
                return null;
            }

            elmevio.odl.intf.types.erschema.XPathSelector selector = elmevio.odl.intf.types.erschema.XPathSelector.EMPTY;
            int pos;
            while ((pos = value.IndexOf('|')) != -1)
            {
                elmevio.odl.intf.types.erschema.XPathPath thePath =
                    tryAsXPathPath(value.Substring(0, pos));
                if (thePath == null)
                {
                    ocean.common.Err.info("Invalid XPath expresion"); return null;
                }
                selector = selector.add(thePath);
                value = value.Substring(pos + 1);
            }
            elmevio.odl.intf.types.erschema.XPathPath lastPath = tryAsXPathPath(value);
            if (lastPath == null)
            {
                ocean.common.Err.info("Invalid XPath expresion"); return null;
            }
            return selector.add(lastPath);
        }

        /// <summary>
        /// ".//item/line" gives the prefixed flag and the steps item and line. An empty step, as in
        /// "a//b" or a trailing '/', gives null.
        /// </summary>
        private static elmevio.odl.intf.types.erschema.XPathPath tryAsXPathPath(String value)
        {
            if (value == null)
            {
                return null;
            }
            bool isAllPrefixed = getIsAllPrefixed(value);
            value = removeAllPrefix(value);
            elmevio.odl.intf.types.erschema.XPathSteps xpSteps = elmevio.odl.intf.types.erschema.XPathSteps.EMPTY;
            int pos;
            while ((pos = value.IndexOf('/')) != -1)
            {
                elmevio.odl.intf.types.erschema.XPathStep step = tryAsStep(value.Substring(0, pos));
                if (step == null)
                {
                    return null;
                }
                xpSteps = xpSteps.add(step);
                value = value.Substring(pos + 1);
            }
            elmevio.odl.intf.types.erschema.XPathStep lastStep = tryAsStep(value);
            if (lastStep == null)
            {
                return null;
            }
            xpSteps = xpSteps.add(lastStep);
            return elmevio.odl.intf.types.erschema.XPathPath.create(isAllPrefixed, xpSteps);
        }

        /// <summary>
        /// Nodes that are not &lt;field&gt; elements give null without a message, so
        /// tryAsPrimaryKey can skip them.
        /// </summary>
        private static elmevio.odl.intf.types.erschema.XPathField tryAsXPathField(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }
            if (!isNode(node, System.Xml.XmlNodeType.Element, "field"))
            {
                return null;
            }
            XmlNode xpAtt = node.Attributes.GetNamedItem("xpath");
            if (xpAtt == null)
            {
                return null;
            }
            String value = xpAtt.Value;
            if (value == null)
            {
                return null;
            }
            bool isAllPrefixed = getIsAllPrefixed(value);
            value = removeAllPrefix(value);
            elmevio.odl.intf.types.erschema.XPathSteps steps = elmevio.odl.intf.types.erschema.XPathSteps.EMPTY;
            int pos = -1;
            while ((pos = value.IndexOf('/')) != -1)
            {
                elmevio.odl.intf.types.erschema.XPathStep step = tryAsStep(value.Substring(0, pos));
                if (step == null)
                {
                    ocean.common.Err.info("Invalid XPath expresion"); return null;
                }
                steps = steps.add(step);
                value = value.Substring(pos + 1);
            }
            if (value.Length == 0)
            {
                ocean.common.Err.info("Invalid XPath expresion"); return null;
            }

            elmevio.odl.intf.types.erschema.XPathFieldAccessor fa;
            // The last part becomes an attribute accessor when it starts with '@' and an element
            // accessor otherwise. "@id" has no steps and attribute id; ".//line/@code" is prefixed
            // with step line and attribute code; "line/qty" has step line and element qty; "line/"
            // is rejected as empty.
            if (value[0] == '@')
            {
                elmevio.odl.intf.types.erschema.XPathNameTest nt = tryAsNameTest(value.Substring(1));
                fa = nt == null ?
                    null :
                    elmevio.odl.intf.types.erschema.XPathFieldAccessor.createAttr(nt);
            }
            else
            {
                elmevio.odl.intf.types.erschema.XPathStep step = tryAsStep(value);
                fa = step == null ? null : elmevio.odl.intf.types.erschema.XPathFieldAccessor.createElement(step);
            }
            if (fa == null)
            {
                ocean.common.Err.info("Invalid XPath expresion"); return null;
            }
            return elmevio.odl.intf.types.erschema.XPathField.create(isAllPrefixed, steps, fa);
        }

        /// <summary>
        /// "*" matches any name, "tns:*" any name with prefix tns, "tns:id" a prefixed name and
        /// "id" a name with a null prefix. Splitting happens at the first colon, and an empty
        /// string gives null.
        /// </summary>
        private static elmevio.odl.intf.types.erschema.XPathNameTest tryAsNameTest(String value)
        {
            if (value.Length == 0)
            {
                return null;
            }
            if (value.Equals("*"))
            {
                return elmevio.odl.intf.types.erschema.XPathNameTest.createAll();
            }
            if (value.EndsWith(":*"))
            {
                String first = value.Substring(0, value.Length - 2);
                return elmevio.odl.intf.types.erschema.XPathNameTest.createNcName(first);
            }
            int pos = value.IndexOf(':');
            if (pos == -1)
            {
                return elmevio.odl.intf.types.erschema.XPathNameTest.createQName(
                    elmevio.odl.intf.types.erschema.XPathQName.create(null, value));
            }
            return elmevio.odl.intf.types.erschema.XPathNameTest.createQName(
                elmevio.odl.intf.types.erschema.XPathQName.create(
                value.Substring(0, pos),
                value.Substring(pos + 1)));
        }

        /// <summary>
        /// "." is the current node and every other non-empty string is read as a name test, so only
        /// an empty string fails.
        /// </summary>
        private static elmevio.odl.intf.types.erschema.XPathStep tryAsStep(String value)
        {
            if (value.Equals("."))
            {
                return elmevio.odl.intf.types.erschema.XPathStep.createThisStep();
            }
            elmevio.odl.intf.types.erschema.XPathNameTest nt = tryAsNameTest(value);
            if (nt != null)
            {
                return elmevio.odl.intf.types.erschema.XPathStep.createNameTest(nt);
            }
            return null;
        }

        /// <summary>
        /// Strips the three characters of ".//" only when they are present.
        /// </summary>
        private static String removeAllPrefix(String value)
        {
            if (!getIsAllPrefixed(value))
            {
                return value;
            }
            return value.Substring(3);
        }

        private static bool getIsAllPrefixed(String value)
        {
            return value.StartsWith(".//");
        }

        /// <summary>
        /// Matches node type and exact local name; prefix and namespace are not compared.
        /// </summary>
        private static bool isNode(System.Xml.XmlNode item, System.Xml.XmlNodeType type, System.String localName)
        {
            if (!item.NodeType.Equals(type))
            {
                return false;
            }
            String name = item.LocalName;
            if (name == null)
            {
                return false;
            }
            if (!name.Equals(localName))
            {
                return false;
            }
            return true;
        }
    }
}
