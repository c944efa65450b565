/*
 * Turns an XML DOM into a nested TreeData of scalar fields and arrays of child trees, checking it
 * against an XMLSchema description along the way. The static entry checks the root element's name
 * and builds an instance that holds a running id counter and the root's namespace URI. From there
 * tryTransformWithType recurses through the document and branches on whether a type is simple,
 * sequence, choice or all. Each child is either inlined as a scalar field or nested as a one-more
 * tree inside an array. Any failed check returns null, and every caller passes that null straight
 * up.
 */
using System.Xml;
using ocean.common;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl_xml.types;
using elmevio.odl_xml.helpers;
using elmevio.odl_xml.metadata;
using Integer = java.lang.Integer;

namespace elmevio.ui.host.dotnet.xml
{
	public class TreeDataComputer
	{
		/// <summary>
		/// Next synthetic id, shared across the whole recursion and handed out in depth-first
		/// pre-order, because setID runs before an element's children are visited.
		/// </summary>
		private int id;
		/// <summary>
		/// Namespace of the root element; tryAddAttributes reads only attributes in this namespace.
		/// </summary>
		private string docURI;

		private TreeDataComputer(int baseID, string docURI)
		{
			this.id = baseID;

			this.docURI = docURI;
		}

		/// <summary>
		/// Returns null when the document has no root or the root's local name is not the schema's
		/// root; otherwise ids start at 0.
		/// </summary>
		public static TreeData tryTreeDataFromDOM(XmlDocument xmlDOM, XMLSchema xmlSchema, ChangedEntities mapping, EntitiesXMLMapping xmlMap)
		{
			XmlElement root = xmlDOM.DocumentElement;
			if (root == null)
			{
				return null;
			}

			if (!root.LocalName.Equals(xmlSchema.getRoot()))
			{
				return null;
			}

			TreeDataComputer treeDataComputer = new TreeDataComputer(0, root.NamespaceURI);
			return treeDataComputer.tryTransformDOM(root, xmlSchema.getElems(), mapping, xmlMap);
		}

		/// <summary>
		/// Wraps the transformed root as a one-element array under the root's REL key, giving
		/// {REL(root): [tree]}, which is the same shape tryAddNotInline gives nested elements.
		/// </summary>
		private TreeData tryTransformDOM(XmlNode elem, XSDElemMap elems, ChangedEntities mapping, EntitiesXMLMapping xmlMap)
		{
			if (elem == null)
			{
				return null;
			}

			TreeData res = TreeData.EMPTY;

			XSDElem elemType = elems.tryGet(elem.LocalName);
			if (elemType == null)
			{
				Err.info("XmlElement " + elem.LocalName + " not found in XMLSchema");
				return null;
			}

			XSDType type = XMLSchemaHelper.tryComputeType(elemType, elems);
			if (type == null)
			{
				return null;
			}

			res = tryTransformWithType(res, elem, type, elems, mapping, xmlMap);
			if (res == null)
			{
				return res;
			}

			return TreeData.EMPTY.put(XMLSchemaHelper.getREL(elem.LocalName), FieldData.createArr(ArrData.EMPTY.add(res)));
		}

		/// <summary>
		/// The id is set before the content, so a parent always gets a lower id than its
		/// non-inlined descendants; attributes are added last, after the content checks pass.
		/// </summary>
		private TreeData tryTransformWithType(TreeData tree, XmlNode elem, XSDType type, XSDElemMap elems, ChangedEntities mapping, EntitiesXMLMapping xmlMap)
		{
			XSDTypeVariant typeVariant = type.getType();

			tree = setID(tree, elem, xmlMap);

			if (typeVariant.isSimple())
			{
				XMLType xmlType = typeVariant.asSimple();
				// For an element node, XmlNode.Value is null, so the text content is read from
				// the first text or CDATA child instead.
				string value = getText(elem);

				value = XMLTypeTransformation.tryCheckTransform(value, xmlType);
				if (value == null)
				{
					return null;
				}

				tree = tree.put(XMLSchemaHelper.getValueName(), FieldData.createScalar(value));
			}
			else if (typeVariant.isSequence())
			{
				XSDElems localElems = typeVariant.asSequence();

				tree = tryAddSequenceElems(tree, localElems, elem, elems, mapping, xmlMap);
				if (tree == null)
				{
					return null;
				}
			}
			else if (typeVariant.isChoice())
			{
	            XSDComplexGroup complexGroup = typeVariant.asChoice();

	            tree = tryAddComplexGroupElems(tree, complexGroup, false, elem, elems, mapping, xmlMap);
				if (tree == null)
				{
					return null;
				}
			}
			else if (typeVariant.isAll())
			{
	            XSDComplexGroup complexGroup = typeVariant.asAll();

	            tree = tryAddComplexGroupElems(tree, complexGroup, true, elem, elems, mapping, xmlMap);
				if (tree == null)
				{
					return null;
				}
			}
			else
			{
				// A variant other than the four handled kinds is treated as an internal error and
				// thrown rather than returned as null.
				throw Err.errM(typeVariant);
			}

			return tryAddAttributes(tree, elem.Attributes, type.getAttributes(), mapping, elem.LocalName);
		}

		/// <summary>
		/// Only entities without a primary key get a synthetic id field. Example: a keyless root
		/// gets "0" and its first keyless non-inlined child gets "1"; inlined children never reach
		/// here.
		/// </summary>
		private TreeData setID(TreeData tree, XmlNode elem, EntitiesXMLMapping xmlMap)
		{
			if (!XMLSchemaHelper.hasPrimKey(elem.LocalName, xmlMap))
			{
				tree = tree.put(XMLSchemaHelper.getID(elem.LocalName, xmlMap), FieldData.createScalar(Integer.toString(id)));
				id++;
			}

			return tree;
		}


		/// <summary>
		/// Elements are matched to sequence positions in document order; comment, text and other
		/// non-element nodes are skipped.
		/// </summary>
		private TreeData tryAddSequenceElems(TreeData tree, XSDElems localElems, XmlNode elem, XSDElemMap elems, ChangedEntities mapping, EntitiesXMLMapping xmlMap)
		{
			XmlNodeList children = elem.ChildNodes;
			int i = -1;
			string previousElem = "";

			for (int j = 0; j < children.Count; j++)
			{
				XmlNode child = children[j];

				if (child.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				// The previous index and previous element name are passed in so the helper can
				// pick the next position; a result at or past the sequence size means no position
				// fits this child.
				i = XMLSchemaHelper.getElemIndex(localElems, i, child.LocalName, previousElem, elems);
				if (i >= localElems.size())
				{
					Err.info("XmlElement " + child.LocalName + " should not be here");
					return null;
				}
			
				XSDElem childType = localElems.get(i);
				if (childType == null)
				{
					return null;
				}

				XSDType type = XMLSchemaHelper.tryComputeType(childType, elems);
				if (type == null)
				{
					return null;
				}

				if (XMLSchemaHelper.shouldInline(childType, elems))
				{
					tree = tryInline(tree, child, type);
				}
				else
				{
					tree = tryAddNotInline(tree, elems, child, childType, type, mapping, xmlMap);
				}
				if (tree == null)
				{
					return null;
				}

				// Recorded only after the child was added, so the next lookup sees the last
				// accepted element.
				previousElem = child.LocalName;
			}

			return tree;
	        }

		/// <summary>
		/// Children may appear in any order here; presenceMap records each name and whether it was
		/// repeated, and the group's occurrence rules are checked only after all children were
		/// added.
		/// </summary>
		private TreeData tryAddComplexGroupElems(TreeData tree, XSDComplexGroup group, bool isAll, XmlNode elem, XSDElemMap elems, ChangedEntities mapping, EntitiesXMLMapping xmlMap)
	        {
			XmlNodeList children = elem.ChildNodes;
			XSDElemMap localElems = group.getElems();
			ElemPresenceMap presenceMap = ElemPresenceMap.EMPTY;

			for (int j = 0; j < children.Count; j++)
			{
				XmlNode child = children[j];

				if (child.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				XSDElem childType = localElems.tryGet(child.LocalName);
				if (childType == null)
				{
					Err.info("Element " + child.LocalName + " should not be here");
					return null;
				}

				presenceMap = put(presenceMap, child.LocalName);

				XSDType type = XMLSchemaHelper.tryComputeType(childType, elems);
				if (type == null)
				{
					return null;
				}

				if (XMLSchemaHelper.shouldInline(childType, elems))
				{
					tree = tryInline(tree, child, type);
				}
				else
				{
					tree = tryAddNotInline(tree, elems, child, childType, type, mapping, xmlMap);
				}
				if (tree == null)
				{
					return null;
				}
			}

			if (isAll)
			{
				return checkAll(tree, presenceMap, group, elem.LocalName);
			}
			else
			{
				return checkChoice(tree, presenceMap, group, elem.LocalName);
			}
		}

		/// <summary>
		/// For a one-time choice, exactly one distinct child name must appear, once. Example:
		/// &lt;a/&gt; passes, &lt;a/&gt;&lt;a/&gt; fails on repetition, &lt;a/&gt;&lt;b/&gt; fails
		/// because the size is 2, and no children fails because the size is 0. A repeating choice
		/// accepts anything.
		/// </summary>
		private TreeData checkChoice(TreeData tree, ElemPresenceMap presenceMap, XSDComplexGroup group, string name)
		{
			ElemQty qty = group.getQty();

			if (qty.isOne())
			{
				//in "choice", if an element exists it is only one, so size 1 makes sense
				if (!checkQty(presenceMap, qty) || presenceMap.size() != 1)
				{
					Err.info("Children of element " + name + " are invalid");
					return null;
				}
			}
			else if (qty.isOneOrNone())
			{
				if (!checkQty(presenceMap, qty))
				{
					Err.info("Children of element " + name + " are invalid");
					return null;
				}
			}
			else if (qty.isMany())
			{
			}
			else
			{
				throw Err.errM(qty);
			}

			return tree;
		}

		/// <summary>
		/// The map holds only names that appeared, so this only catches repeated elements, never
		/// missing ones.
		/// </summary>
		private bool checkQty(ElemPresenceMap presenceMap, ElemQty qty)
		{
			ElemPresence[] presences = presenceMap.getAll();

			for (int i = 0; i < presences.Length; i++)
			{
				ElemPresence presence = presences[i];
				Err.errN(presence);

				if (!checkQty(presence, qty))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// A null presence means the element did not appear; that fails only for the one-time
		/// quantity.
		/// </summary>
		private bool checkQty(ElemPresence elemOrNull, ElemQty qty)
		{
			if (qty.isOne())
			{
				//missing element represents an error
				if (elemOrNull == null)
				{
					return false;
				}

				return !elemOrNull.getMultiused();
			}
			else if (qty.isOneOrNone())
			{
				//missing element does not represent an error
				//(but don't add it in the datastructure)
				if (elemOrNull == null)
				{
					return true;
				}

				return !elemOrNull.getMultiused();
			}
			else if (qty.isMany())
			{
				return true;
			}
			else
			{
				throw Err.errM(qty);
			}
		}

		/// <summary>
		/// A one-time group also checks each declared element against its own quantity, so a
		/// missing required child fails. An optional or repeating group only forbids repeats and
		/// does not check per-element quantities.
		/// </summary>
		private TreeData checkAll(TreeData tree, ElemPresenceMap presenceMap, XSDComplexGroup group, string name)
		{
			ElemQty qty = group.getQty();

			//Spec says maxOccurs of sequence,choice,all elements is 1.
			//So if maxOccurs is 1, then minOccurs will be 0 or 1
			if (qty.isOne())
			{
				if (!checkQty(presenceMap, qty) || !checkAllElemsQty(presenceMap, group.getElems()))
				{
					Err.info("Children of element " + name + " are invalid");
					return null;
				}
			}
			else if (qty.isOneOrNone() || qty.isMany())
			{
				if (!checkQty(presenceMap, ElemQty.createOneOrNone()))
				{
					Err.info("Children of element " + name + " are invalid");
					return null;
				}
			}
			else
			{
				throw Err.errM(qty);
			}

			return tree;
		}

		/// <summary>
		/// Missing names give null from tryGet, which checkQty treats as absent.
		/// </summary>
		private bool checkAllElemsQty(ElemPresenceMap presenceMap, XSDElemMap elems)
		{
			XSDElem[] elements = elems.getAll();
			for (int i = 0; i < elements.Length; i++)
			{
				XSDElem elem = elements[i];
				Err.errN(elem);
		
				if (!checkQty(presenceMap.tryGet(elem.getKey()), elem.getQuantity()))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The first occurrence is stored as not repeated; a second occurrence replaces it with a
		/// repeated entry.
		/// </summary>
		private ElemPresenceMap put(ElemPresenceMap presenceMap, string name)
		{
			ElemPresence presence = presenceMap.tryGet(name);
			if (presence == null)
			{
				return presenceMap.put(ElemPresence.create(name, false));
			}
			else
			{
				return presenceMap.put(ElemPresence.create(name, true));
			}
		}

		/// <summary>
		/// The child is fully transformed first, then appended to the array under its REL key, so
		/// sibling elements with the same name gather in document order in one array.
		/// </summary>
		private TreeData tryAddNotInline(TreeData tree, XSDElemMap elems, XmlNode node, XSDElem elemType, XSDType type, ChangedEntities mapping, EntitiesXMLMapping xmlMap)
		{
			TreeData childTree = TreeData.EMPTY;

			childTree = tryTransformWithType(childTree, node, type, elems, mapping, xmlMap);
			if (childTree == null)
			{
				return null;
			}

			string key = XMLSchemaHelper.getREL(node.LocalName);
			ArrData array = getArrData(tree, key);
			if (tree.hasKey(key))
			{
				FieldData field = tree.tryGet(key);
				if (field.isScalar() || field.isNull() || field.isError())
				{
					Err.err();
				}
				else if (field.isArr())
				{
					array = field.asArr();
				}
				else
				{
					Err.errM(field);
				}
			}
			array = array.add(childTree);

			tree = tree.put(key, FieldData.createArr(array));

			return tree;
		}

		/// <summary>
		/// A missing key starts a new empty array; a scalar under the same key means an inlined
		/// field and a nested element collide, and this throws.
		/// </summary>
		private ArrData getArrData(TreeData tree, string key)
		{
			FieldData field = tree.tryGet(key);
			if (field == null)
			{
				return ArrData.EMPTY;
			}
			else if (field.isScalar())
			{
				throw Err.err("Two thigs defined with the same name!");
			}
			else if (field.isArr())
			{
				return field.asArr();
			}
			else if (field.isNull() || field.isError())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(field);
			}
		}

		/// <summary>
		/// Inlined children become a plain field holding the checked text; they get no id and no
		/// attributes.
		/// </summary>
		private TreeData tryInline(TreeData tree, XmlNode node, XSDType type)
		{
			string value = getText(node);

			value = XMLTypeTransformation.tryCheckTransform(value, type.getType().asSimple());
			if (value == null)
			{
				return null;
			}

			tree = tree.put(XMLSchemaHelper.getFieldName(node.LocalName), FieldData.createScalar(value));

			return tree;
		}

		/// <summary>
		/// Whitespace-only nodes have their own node types and are skipped. With mixed content only
		/// the first segment counts: "&lt;a&gt;x&lt;b/&gt;y&lt;/a&gt;" gives "x". With no text
		/// child it gives "".
		/// </summary>
		private static string getText(XmlNode node)
		{
			XmlNodeList children = node.ChildNodes;
			for (int i = 0; i < children.Count; i++)
			{
				if (children[i].NodeType == XmlNodeType.Text || children[i].NodeType == XmlNodeType.CDATA)
				{
					return children[i].Value;
				}
			}

			return "";
		}

		/// <summary>
		/// Unprefixed attributes have an empty namespace, so they are skipped when the root has a
		/// namespace. Any attribute in the root's namespace that the schema does not declare, or
		/// whose value fails its type check, fails the whole element.
		/// </summary>
		private TreeData tryAddAttributes(TreeData tree, XmlNamedNodeMap nodes, XSDAttributes localAttrs, ChangedEntities mapping, string entity)
		{
			if (nodes == null)
			{
				return tree;
			}

			for (int i = 0; i < nodes.Count; i++)
			{
				XmlNode node = nodes.Item(i);

				if (docURI.Equals(node.NamespaceURI))
				{
					XSDAttribute attrType = localAttrs.tryGet(node.LocalName);
					if (attrType == null)
					{
						Err.info("Attribute " + node.Name + " not defined in XMLSchema");
						return null;
					}

					XMLType xmlType = attrType.getXmlType();

					string value = node.Value;
					value = XMLTypeTransformation.tryCheckTransform(value, xmlType);
					if (value == null)
					{
						return null;
					}

					string attrName;
					// A per-entity rename from mapping takes priority over the default attribute
					// field name.
					if (mapping.hasKey(entity) && mapping.tryGet(entity).hasKey(node.LocalName))
					{
						attrName = mapping.tryGet(entity).tryGet(node.LocalName);
					}
					else
					{
						attrName = XMLSchemaHelper.getAttrName(node.LocalName);
					}

					tree = tree.put(attrName, FieldData.createScalar(value));
				}
			}

			return tree;
		}

		private static XmlNode tryGetFirstELEMENTNode(XmlNodeList nodeList)
		{
			int i;
			// Advances i past leading non-element nodes; the empty loop body is intended.
			for (i = 0; i < nodeList.Count && nodeList[i].NodeType != XmlNodeType.Element; i++);

			if (i > nodeList.Count)
			{
				return null;
			}

			XmlNode res = nodeList[i];

			return res;
		}
	}
}
