/*
 * Turns an XML Schema held in an XmlDocument into the XMLSchema model, accepting only a subset:
 * top-level element declarations, built-in simple types, complex types built from sequence, all,
 * choice or simpleContent, attributes, and key constraints. Control descends recursively from
 * tryDOMToXSDSchema through tryComputeSchema, tryProcessXSDElem, tryComputeType and the
 * complex-type methods, and comes back into tryProcessXSDElem for each nested declaration. Most
 * problems are reported through Err.info and signalled by returning null, which callers pass
 * straight up. While walking, each ref use is recorded in the elemUsage instance state, and only
 * after the whole tree is built does setElemUsage use it to flag top-level declarations referenced
 * from more than one parent.
 */
using java.lang;
namespace elmevio.ui.host.dotnet.xml
{
    using System;
    using System.Xml;
    using ocean.common;
    using elmevio.odl.intf.types.erschema;
    using odl_xml.types;

    internal class XSDAnalyzer
    {
        static System.String SCHEMA_NS = "http://www.w3.org/2001/XMLSchema";
        /// <summary>
        /// Maps each referenced element name to the enclosing declaration that last referenced it,
        /// plus a flag telling whether more than one distinct parent referenced it; setReference
        /// fills it during the walk and setElemUsage reads it afterwards.
        /// </summary>
        private odl_xml.types.ElemUsageMap elemUsage;
        /**
     * tryDOMToXSDSchema:
     * Detecta errores sintacticos
     */
        public static XMLSchema tryDOMToXSDSchema(XmlDocument xsd)
        {
            // Only the local name of the root is compared, so any prefix or namespace on <schema>
            // is accepted.
            XmlElement mainElem = xsd.DocumentElement;
            if (!mainElem.LocalName.Equals("schema"))
            {
                Err.info("Schema should hava <schema> main element"); return null;
            }
            XmlNodeList childNodes = mainElem.ChildNodes;
            // ChildNodes counts every node kind, so a <schema> holding only whitespace or comments
            // passes this test and yields a schema without element declarations.
            if (childNodes.Count == 0)
            {
                Err.info("Schema has to contain at least one <element>"); return null;
            }
            // tryGetAttributeValue answers a missing attribute with an empty string rather than
            // null, so a schema without targetNamespace goes on with that empty value.
            string targetNamespace = tryGetAttributeValue(mainElem, "targetNamespace");
            if (targetNamespace == null)
                return null;
            // A new analyzer per call gives each schema its own empty elemUsage, so references
            // seen in an earlier schema never carry over.
            XSDAnalyzer analyzer = new XSDAnalyzer();
            XMLSchema schema = analyzer.tryComputeSchema(childNodes, targetNamespace);
            if (schema == null)
                return null;
            // This must follow tryComputeSchema, because the usage map is complete only once every
            // nested declaration has been visited.
            return analyzer.setElemUsage(schema);
        }

        /// <summary>
        /// Private, so instances exist only inside tryDOMToXSDSchema.
        /// </summary>
        private XSDAnalyzer()
        {
            this.elemUsage = odl_xml.types.ElemUsageMap.EMPTY;
        }

        private XMLSchema tryComputeSchema(XmlNodeList childNodes, String targetNamespace)
        {
            // put returns the map to keep using, so the result is reassigned on each step.
            XSDElemMap elemMap = XSDElemMap.EMPTY;
            // Overwritten by each defined top-level declaration, so the last one in document order
            // becomes the root: with declarations order then item, the root is item.
            String root = "";
            for (int i = 0; i < childNodes.Count; i++)
            {
                // Whitespace, comments and other non-element nodes between declarations are
                // skipped.
                if (childNodes[i].NodeType == XmlNodeType.Element)
                {
                    if (childNodes[i].LocalName.Equals("element"))
                    {
                        // Top-level declarations have no enclosing element, so they are passed an
                        // empty parent name.
                        XSDElem item = this.tryProcessXSDElem(childNodes[i], "");
                        if (item == null)
                            return null;
                        XSDDef definition = item.getDef();
                        if (definition.isDefined())
                        {
                            XSDDefElem definitionAsDefined = definition.asDefined();
                            // Keyed by the declared name so that setElemUsage can later look
                            // declarations up by the names recorded in elemUsage.
                            elemMap = elemMap.put(item.setKey(definitionAsDefined.getName()));
                            root = definitionAsDefined.getName();
                        }
                        else if (definition.isRef())
                        {
                            // Only reported: the loop goes on and the reference is left out of the
                            // map.
                            Err.info("Cannot use reference in the highest level");
                        }
                        else
                        {
                            throw Err.errM(definition);
                        }
                    }
                    else
                    {
                        // Any other top-level component, such as a named <complexType> or
                        // <simpleType>, makes the whole conversion fail.
                        Err.info("<" + childNodes[i].LocalName + "> not supported"); return null;
                    }
                }
            }
            return XMLSchema.create(elemMap, root, targetNamespace);
        }

        /// <summary>
        /// Builds one XSDElem from an &lt;element&gt; node. A ref yields a reference definition
        /// keyed by the referenced name; otherwise the name, plus the type taken from the type
        /// attribute or the nested children, yields a defined declaration. parentName is the
        /// declaration that contains this node and is used only for reference tracking and error
        /// text.
        /// </summary>
        private XSDElem tryProcessXSDElem(XmlNode node, String parentName)
        {
            if (node.NodeType != XmlNodeType.Element)
            {
                Err.info("Element XmlNode should go here"); return null;
            }
            XmlNamedNodeMap attrs = node.Attributes;
            if (attrs == null)
            {
                Err.info("There should be at least one attribute"); return null;
            }
            // Occurrence bounds are read before the ref test, so an unparseable minOccurs or
            // maxOccurs rejects a reference too.
            ElemQty qty = getQty(attrs);
            if (qty == null)
            {
                return null;
            }
            // When both ref and name are present, ref wins and name is ignored.
            XmlNode reference = attrs.GetNamedItem("ref");
            if (reference != null)
            {
                // Records that parentName uses this element: a ref="item" inside the declaration
                // of order records item with parent order.
                this.setReference(reference.Value, parentName);
                return XSDElem.create(reference.Value, XSDDef.createRef(reference.Value), qty);
            }
            XmlNode name = attrs.GetNamedItem("name");
            if (name == null)
            {
                Err.info("Schema should hava <schema> main element"); return null;
            }
            String nameStr = name.Value;
            // This element's own name becomes the parent name for everything nested under it,
            // which is how references inside it are attributed to it.
            XSDType typeType = tryComputeType(attrs.GetNamedItem("type"), node.ChildNodes, nameStr);
            if (typeType == null)
                return null;
            // This is the namespace of the <element> node itself as resolved by System.Xml, not
            // the schema's targetNamespace.
            String namespace_ = node.NamespaceURI;
            if (namespace_ == null)
            {
                Err.info("No namespace specified"); return null;
            }
            XSDDefElem typeDef = XSDDefElem.create(nameStr, namespace_, typeType, false);

            return XSDElem.create(nameStr, XSDDef.createDefined(typeDef), qty);
        }

        private ElemQty getQty(XmlNamedNodeMap attrs)
        {
            return createElemQty(attrs.GetNamedItem("minOccurs"), attrs.GetNamedItem("maxOccurs"));
        }

        /// <summary>
        /// Maps minOccurs and maxOccurs to one of three quantities, checking maxOccurs first:
        /// "unbounded" or a number above 1 gives many, otherwise minOccurs 0 gives one-or-none, and
        /// anything else gives one. Examples: maxOccurs="5" gives many and minOccurs is never read;
        /// minOccurs="0" maxOccurs="1" gives one-or-none; no attributes give one. A value that
        /// cannot be parsed gives null.
        /// </summary>
        static private ElemQty createElemQty(XmlNode min, XmlNode max)
        {
            if (max != null)
            {
                String max_ = max.Value;
                if (max_.Equals("unbounded"))
                {
                    return ElemQty.createMany();
                }
                else
                {
                    Integer max_int = XSDAnalyzer.tryDecodeString(max_);
                    if (max_int == null)
                    {
                        return null;
                    }
                    else if (max_int.intValue() > 1)
                    {
                        return ElemQty.createMany();
                    }
                }
            }
            // Reached only when maxOccurs is absent or at most 1.
            if (min != null)
            {
                Integer min_int = XSDAnalyzer.tryDecodeString(min.Value);
                if (min_int == null)
                {
                    return null;
                }
                else if (min_int.intValue() == 0)
                {
                    return ElemQty.createOneOrNone();
                }
            }
            return ElemQty.createOne();
        }

        /// <summary>
        /// Integer.decode also accepts hexadecimal and octal forms, so "0x2" counts as 2; anything
        /// it rejects becomes null instead of an exception.
        /// </summary>
        static private Integer tryDecodeString(String val)
        {
            try
            {
                return Integer.decode(val);
            }
            catch (NumberFormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// A type attribute always wins: the declaration becomes a simple type with no attributes
        /// and no keys, and any nested children are ignored. Without it, the children must describe
        /// a complex type.
        /// </summary>
        private XSDType tryComputeType(XmlNode type, XmlNodeList XmlNodeList, String parentName)
        {
            if (type != null)
            {
                XMLType valueXML = tryCreateXMLType(type.Value);
                if (valueXML == null)
                    return null;
                return XSDType.create(XSDTypeVariant.createSimple(valueXML),
                    XSDAttributes.EMPTY, XSDKeys.EMPTY);
            }
            else
            {
                return this.tryComputeComplexType(XmlNodeList, parentName);
            }
        }

        /// <summary>
        /// Compares the local part of the type name case-sensitively, so "xs:string" and "string"
        /// both match while "xs:String" does not. "int" and "integer" map to the same integer type,
        /// and any other name, such as "xs:float", is reported and gives null.
        /// </summary>
        static private XMLType tryCreateXMLType(String type)
        {
            if (type == null)
                return null;
            type = getLocalName(type);
            if (type.Equals("string"))
            {
                return XMLType.createString();
            }
            else if (type.Equals("decimal"))
            {
                return XMLType.createDecimal();
            }
            else if (type.Equals("dateTime"))
            {
                return XMLType.createDateTime();
            }
            else if (type.Equals("date"))
            {
                return XMLType.createDate();
            }
            else if (type.Equals("time"))
            {
                return XMLType.createTime();
            }
            else if (type.Equals("boolean"))
            {
                return XMLType.createBoolean();
            }
            else if (type.Equals("integer") || type.Equals("int"))
            {
                return XMLType.createInteger();
            }
            else
            {
                String msg = "Type " + type + " not supported";
                Err.info(msg); return null;
            }
        }

        /// <summary>
        /// Drops everything up to and including the first colon: "xs:dateTime" becomes "dateTime"
        /// and "a:b:c" becomes "b:c", while a name without a colon comes back unchanged.
        /// </summary>
        static String getLocalName(String name)
        {
            if (name.IndexOf(':') == -1)
                return name;
            return name.Substring(name.IndexOf(':') + 1);
        }

        /// <summary>
        /// nodeList holds the children of an &lt;element&gt; declaration. Key declarations are read
        /// from that same list, as siblings of the &lt;complexType&gt;, before the complex type
        /// itself is examined.
        /// </summary>
        private XSDType tryComputeComplexType(XmlNodeList nodeList, String parentName)
        {
            if (nodeList == null)
                return null;
            if (nodeList.Count == 0)
                return null;

            XmlNode fstElement = tryGetFirstELEMENTNode(nodeList);
            if (fstElement == null)
                return null;

            XSDKeys primaryKey = XSDKeyComputer.tryGetPrimaryKey(nodeList);
            if (primaryKey == null)
                return null;
            
            // Any other first child, such as an anonymous <simpleType>, gives null here without an
            // Err.info message of its own.
            if (fstElement.LocalName.Equals("complexType"))
            {
                return this.tryComputeComplexTypeContent(fstElement.ChildNodes, parentName, primaryKey);                
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Skips leading non-element nodes such as whitespace text and comments, and returns the
        /// first element child.
        /// </summary>
        static XmlNode tryGetFirstELEMENTNode(XmlNodeList nodeList)
        {
            int i = 0;

            while (i < nodeList.Count && (nodeList[i].NodeType != XmlNodeType.Element))
                    i++;
            if (i > nodeList.Count)
                return null;
            XmlNode fstElement = nodeList[i];
            return fstElement;
        }

        /// <summary>
        /// Chooses the content model from the first element child of &lt;complexType&gt;.
        /// Attributes are gathered from the &lt;attribute&gt; elements among the same children,
        /// that is, siblings of the model group.
        /// </summary>
        private XSDType tryComputeComplexTypeContent(XmlNodeList nodeList, String parentName, XSDKeys primaryKey)
        {
            if (nodeList == null)
                return null;
            if (nodeList.Count == 0)
                return null;

            XmlNode fstElement = tryGetFirstELEMENTNode(nodeList);
            if (fstElement == null)
                return null;

            XSDElems xsdElems;
            // A sequence keeps its children as an ordered list, each with its own quantity.
            if (fstElement.LocalName.Equals("sequence"))
            {
                xsdElems = tryComputeXSDElems(fstElement, parentName);
                if (xsdElems == null)
                    return null;
                XSDAttributes xsdAttrs = tryComputeAttrs(nodeList);
                if (xsdAttrs == null)
                    return null;

                return XSDType.create(XSDTypeVariant.createSequence(xsdElems), xsdAttrs, primaryKey);
            }
            else if (fstElement.LocalName.Equals("all"))
            {
                // An all group also carries its own occurrence bounds and stores its children in a
                // name-keyed map, where each entry may occur at most once.
                xsdElems = tryComputeXSDElems(fstElement, parentName);
                if (xsdElems == null)
                    return null;

                ElemQty qty = this.getQty(fstElement.Attributes);
                if (qty == null)
                    return null;
                XSDAttributes xsdAttrs = tryComputeAttrs(nodeList);
                if (xsdAttrs == null)
                    return null;
                XSDElemMap elemMap = this.getElemsMap(xsdElems);
                // Fails if any child has the many quantity, for example maxOccurs="unbounded"
                // inside <all>.
                if (!this.checkAllElems(elemMap))
                {
                    Err.info("Invalid children of element " + parentName); return null;
                }

                return XSDType.create(XSDTypeVariant.mkAll(qty, elemMap), xsdAttrs, primaryKey);
            }
            else if (fstElement.LocalName.Equals("choice"))
            {
                // Like all, but with no limit on each child's quantity.
                xsdElems = tryComputeXSDElems(fstElement, parentName);
                if (xsdElems == null)
                    return null;

                ElemQty qty = this.getQty(fstElement.Attributes);
                if (qty == null)
                    return null;
                XSDAttributes xsdAttrs = tryComputeAttrs(nodeList);
                if (xsdAttrs == null)
                    return null;

                return XSDType.create(XSDTypeVariant.mkChoice(qty, this.getElemsMap(xsdElems)),
                    xsdAttrs, primaryKey);
            }
            else if (fstElement.LocalName.Equals("simpleContent"))
            {
                // For simpleContent, attributes come from inside its <extension>, not from this
                // list.
                return tryComputeSimpleContent(fstElement.ChildNodes, primaryKey);
            }
            else
            {
                // Any other first child, such as <attribute>, gives an empty sequence that carries
                // only the attributes found among these children.
                XSDAttributes xsdAttrs = tryComputeAttrs(nodeList);
                if (xsdAttrs == null)
                    return null;
                return XSDType.create(XSDTypeVariant.createSequence(XSDElems.EMPTY),
                    xsdAttrs, primaryKey);
            }
        }

        /// <summary>
        /// True only when every child of an all group is one or one-or-none.
        /// </summary>
        private bool checkAllElems(XSDElemMap elemsMap)
        {
            XSDElem[] elems = elemsMap.getAll();
            for (int i = 0; i < elems.Length; i++)
            {
                XSDElem elem = elems[i];
                Err.errN(elem);
                if (!this.checkAllQty(elem.getQuantity()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any quantity other than the three known kinds throws.
        /// </summary>
        private bool checkAllQty(ElemQty qty)
        {
            if (qty.isOne() || qty.isOneOrNone())
            {
                return true;
            }
            else if (qty.isMany())
            {
                return false;
            }
            throw Err.errM(qty);
        }

        /// <summary>
        /// Keys each child by its declared name, or by the referenced name for a ref, walking the
        /// list in order.
        /// </summary>
        private XSDElemMap getElemsMap(XSDElems elems)
        {
            XSDElemMap elemMap = XSDElemMap.EMPTY;
            for (int i = 0, size = elems.size(); i < size; i++)
            {
                XSDElem iel = elems.get(i);
                elemMap = elemMap.put(iel.setKey(this.getName(iel)));
            }
            return elemMap;
        }

        /// <summary>
        /// A defined element gives its declared name and a reference gives its target name; any
        /// other definition kind throws.
        /// </summary>
        private String getName(XSDElem elem)
        {
            XSDDef def = elem.getDef();
            if (def.isDefined())
            {
                return def.asDefined().getName();
            }
            else if (def.isRef())
            {
                return def.asRef();
            }
            throw Err.errM(def);
        }

        private XSDElem setQty(XSDElem elem, ElemQty qty)
        {
            return elem.setQuantity(qty);
        }

        /// <summary>
        /// Accepts only &lt;extension base="..."&gt; with a supported base type. The result is a
        /// simple value type plus the attributes declared inside the extension, with the keys
        /// passed through; a &lt;restriction&gt; or a missing base gives null.
        /// </summary>
        static private XSDType tryComputeSimpleContent(XmlNodeList nodeList, XSDKeys primaryKey)
        {
            if (nodeList == null)
                return null;
            if (nodeList.Count == 0)
                return null;
            XmlNode fstElement = tryGetFirstELEMENTNode(nodeList);
            if (fstElement == null)
                return null;
            if (fstElement.LocalName.Equals("extension"))
            {
                XmlNode base_ = fstElement.Attributes.GetNamedItem("base");
                if (base_ == null)
                {
                    return null;
                }
                XMLType valueType = XSDAnalyzer.tryCreateXMLType(base_.Value);
                if (valueType == null)
                    return null;
                XSDAttributes xsdAttrs = tryComputeAttrs(fstElement.ChildNodes);
                if (xsdAttrs == null)
                    return null;
                return XSDType.create(XSDTypeVariant.createSimple(valueType), xsdAttrs, primaryKey);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Every element child is handed to tryProcessXSDElem without checking its local name, and
        /// the first failure discards the whole list.
        /// </summary>
        private XSDElems tryComputeXSDElems(XmlNode node, String parentName)
        {
            XmlNodeList childNodes = node.ChildNodes;
            XSDElems xsdElems = XSDElems.EMPTY;
            for (int i = 0; i < childNodes.Count; i++)
            {
                if (childNodes[i].NodeType == XmlNodeType.Element)
                {
                    XSDElem xsdElem = this.tryProcessXSDElem(childNodes[i], parentName);
                    if (xsdElem == null)
                        return null;
                    xsdElems = xsdElems.add(xsdElem);
                }
            }
            return xsdElems;
        }

        /// <summary>
        /// Considers only &lt;attribute&gt; element children and ignores everything else; one
        /// invalid attribute makes the whole set null.
        /// </summary>
        static private XSDAttributes tryComputeAttrs(XmlNodeList nodeList)
        {
            XSDAttributes xsdAttrs = XSDAttributes.EMPTY;
            for (int i = 0; i < nodeList.Count; i++)
            {
                if ((nodeList[i].NodeType == XmlNodeType.Element)
                    && (nodeList[i].LocalName.Equals("attribute")))
                {
                    XSDAttribute xsdAttr = tryComputeAttr(nodeList[i].Attributes);
                    if (xsdAttr == null)
                        return null;
                    xsdAttrs = xsdAttrs.put(xsdAttr);
                }
            }
            return xsdAttrs;
        }

        /// <summary>
        /// Requires both name and type, and type must be one of the simple types tryCreateXMLType
        /// knows.
        /// </summary>
        static private XSDAttribute tryComputeAttr(System.Xml.XmlNamedNodeMap attrs)
        {
            if (attrs == null)
            {
                Err.info("<attribute> should contain attributes"); return null;
            }
            XmlNode name = attrs.GetNamedItem("name");
            if (name == null)
            {
                Err.info("<attribute> should contain \"name\" attribute"); return null;
            }
            String nameString = name.Value;
            XmlNode type = attrs.GetNamedItem("type");
            if (type == null)
            {
                Err.info("<attribute> should contain \"type\" attribute"); return null;
            }
            XMLType typeType = tryCreateXMLType(type.Value);
            if (typeType == null)
                return null;
            return XSDAttribute.create(nameString, typeType);
        }

        /// <summary>
        /// Returns an empty string, never null, when the node has no attributes or lacks the named
        /// one.
        /// </summary>
        static public String tryGetAttributeValue(XmlNode node, String name)
        {
            XmlNamedNodeMap attrs = node.Attributes;
            if (attrs == null)
            {
                return "";
            }
            XmlNode attr = attrs.GetNamedItem(name);
            if (attr == null)
            {
                return "";
            }
            return attr.Value;
        }

        /// <summary>
        /// The first use of a name creates an entry with the flag off. A use from a different
        /// parent while the flag is off replaces the entry with that parent and turns the flag on.
        /// Uses from the same parent, or after the flag is on, change nothing. Example: item
        /// referenced twice from order stays single-use, and a later reference from invoice makes
        /// it multi-used.
        /// </summary>
        private void setReference(String elemName, String parentName)
        {
            ElemUsage eu = this.elemUsage.tryGet(elemName);
            if (eu == null)
            {
                this.elemUsage = this.elemUsage.put(elemName, ElemUsage.create(parentName, false));
            }
            else
            {
                if (!(eu.getLast().Equals(parentName)
                    || eu.getMultiused()))
                {
                    this.elemUsage = this.elemUsage.put(elemName, ElemUsage.create(parentName, true));
                }
            }
        }

        /// <summary>
        /// For each top-level declaration whose name elemUsage marks as multi-used, rebuilds the
        /// declaration with its definition marked multi-used and the same quantity, then puts it
        /// back under the same name. The result is a new schema with the original root and target
        /// namespace.
        /// </summary>
        private XMLSchema setElemUsage(XMLSchema schema)
        {
            XSDElem[] elems = schema.getElems().getAll();
            XSDElemMap emap = schema.getElems();
            for (int i = 0; i < elems.Length; i++)
            {
                XSDDef definition = elems[i].getDef();
                String name;
                if (definition.isDefined())
                {
                    name = definition.asDefined().getName();
                }
                else if (definition.isRef())
                {
                    // tryComputeSchema stores only defined declarations at the top level, so this
                    // branch is not reached from tryDOMToXSDSchema.
                    throw Err.err(); //if definition is a refenrece it should have 
                    // elems.length == 0
                }
                else
                {
                    throw Err.errM(definition);
                }
                if (this.elemUsage.hasKey(name))
                {
                    if (this.elemUsage.tryGet(name).getMultiused())
                    {
                        XSDElem elem = emap.tryGet(name);
                        if (elem == null)
                        {
                            Err.info("Reference " + name + " not found");
                            return null;
                        }
                        XSDDef def = elem.getDef();
                        XSDDefElem defElem;
                        if (def.isDefined())
                        {
                            defElem = def.asDefined();
                        }
                        else if (def.isRef())
                        {
                            throw Err.err();
                        }
                        else
                        {
                            throw Err.errM(def);
                        }
                        emap = emap.put(XSDElem.create(name,
                            XSDDef.createDefined(defElem.setMultiused(true)), elem.getQuantity()));
                    }
                }
            }
            return XMLSchema.create(emap, schema.getRoot(), schema.getTargetNamespace());
        }
    }

}
