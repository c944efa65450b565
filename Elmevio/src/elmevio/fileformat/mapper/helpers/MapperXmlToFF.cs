/*
 * Copies an XML schema description from the ErSchema model into the matching Xml model, one type
 * at a time, through private map overloads that C# picks by argument type. tryMap is the entry
 * point. From the element map, calls go down to definitions, types, content groups and back into
 * element lists, so nested groups recurse; keys, XPath fields and attributes are mapped along the
 * way. Each variant type is rebuilt by testing its is-predicates in order and calling the matching
 * create method, and an unknown variant throws Err.errM. Collections start from EMPTY and are
 * rebuilt by reassigning the value each put or add returns.
 */
using elmevio.fileformat.mapper.helpers;
using Xml = elmevio.fileformat.types.xml;
using ErSchema = elmevio.odl.intf.types.erschema;
using ocean.common;
namespace elmevio.fileformat.mapper.helpers
{
    public class MapperXmlToFF
    {
        /// <summary>
        /// A null schema gives null instead of throwing; otherwise root and target namespace pass
        /// through unchanged and only the element map is converted.
        /// </summary>
        public static Xml.XMLSchema tryMap(ErSchema.XMLSchema schemaOrNull)
        {
            return schemaOrNull == null ? null : Xml.XMLSchema.create(map(schemaOrNull.getElems()), schemaOrNull.getRoot(), schemaOrNull.getTargetNamespace());
        }
        private static Xml.XSDElemMap map(ErSchema.XSDElemMap elems)
        {
            // ret is reassigned on every put, so the result is whatever the last put returned,
            // starting from EMPTY; an empty source map yields EMPTY.
            Xml.XSDElemMap ret = Xml.XSDElemMap.EMPTY;
            foreach (ErSchema.XSDElem elem in elems.getAll())
            {
                // Each element is passed to Err.errN before it is mapped.
                Err.errN(elem);
                ret = ret.put(map(elem));
            }
            return ret;
        }
        private static Xml.ElemQty map(ErSchema.ElemQty quantity)
        {
            // Only three quantities are known, tested in this order: one, one-or-none and many;
            // any other kind throws Err.errM.
            return quantity.isOne() ? Xml.ElemQty.createOne() : quantity.isOneOrNone() ? Xml.ElemQty.createOneOrNone() : quantity.isMany() ? Xml.ElemQty.createMany() : throw Err.errM(quantity);
        }
        private static Xml.XSDDef map(ErSchema.XSDDef def)
        {
            // A defined element is converted in depth, while a reference keeps the value of asRef
            // unchanged; anything that is neither throws Err.errM.
            return def.isDefined() ? Xml.XSDDef.createDefined(map(def.asDefined())) : def.isRef() ? Xml.XSDDef.createRef(def.asRef()) : throw Err.errM(def);
        }
        private static Xml.XSDDefElem map(ErSchema.XSDDefElem elem)
        {
            // Name, namespace and the multiused flag are copied as they are; only the type needs
            // converting.
            Xml.XSDDefElem ret = Xml.XSDDefElem.create(elem.getName(), elem.getNameSpace(), map(elem.getType()), elem.getMultiused());
            return ret;
        }
        private static Xml.XSDType map(ErSchema.XSDType type)
        {
            // A type combines its content variant, its attributes and its primary keys, each
            // converted by its own overload.
            Xml.XSDType ret = Xml.XSDType.create(map(type.getType()), map(type.getAttributes()), map(type.getPrimaryKeys()));
            return ret;
        }
        private static Xml.XSDKeys map(ErSchema.XSDKeys primaryKeys)
        {
            Xml.XSDKeys ret = Xml.XSDKeys.EMPTY;
            // The size is read once into n and items are added in index order, so the mapped list
            // keeps the source order: keys 0, 1, 2 stay 0, 1, 2.
            for (int n = primaryKeys.size(), i = 0; i < n; i++)
            {
                ret = ret.add(map(primaryKeys.get(i)));
            }
            return ret;
        }
        private static Xml.XSDKey map(ErSchema.XSDKey key)
        {
            // A key is a selector plus a list of fields, each converted separately.
            Xml.XSDKey ret = Xml.XSDKey.create(map(key.getSelector()), map(key.getFields()));
            return ret;
        }
        private static Xml.XPathFields map(ErSchema.XPathFields fields)
        {
            Xml.XPathFields ret = Xml.XPathFields.EMPTY;
            for (int n = fields.size(), i = 0; i < n; i++)
            {
                ret = ret.add(map(fields.get(i)));
            }
            return ret;
        }
        private static Xml.XPathField map(ErSchema.XPathField field)
        {
            // A field is an ordered list of steps ending in one accessor, the element or attribute
            // it finally reads; the all-prefixed flag is copied.
            Xml.XPathField ret = Xml.XPathField.create(field.getIsAllPrefixed(), map(field.getSteps()), map(field.getLast()));
            return ret;
        }
        private static Xml.XPathFieldAccessor map(ErSchema.XPathFieldAccessor last)
        {
            // The final accessor is either an element or an attribute name test; no third kind is
            // accepted.
            return last.isElement() ? Xml.XPathFieldAccessor.createElement(map(last.asElement())) : last.isAttr() ? Xml.XPathFieldAccessor.createAttr(map(last.asAttr())) : throw Err.errM(last);
        }
        private static Xml.XPathNameTest map(ErSchema.XPathNameTest test)
        {
            // Three name tests are known: the all test, which carries no data; a qualified name,
            // which is converted; and an NCName string, which is copied.
            return test.isAll() ? Xml.XPathNameTest.createAll() : test.isQName() ? Xml.XPathNameTest.createQName(map(test.asQName())) : test.isNcName() ? Xml.XPathNameTest.createNcName(test.asNcName()) : throw Err.errM(test);
        }
        private static Xml.XPathQName map(ErSchema.XPathQName name)
        {
            // The value from tryGetNamespace is passed through unchanged together with the name.
            Xml.XPathQName ret = Xml.XPathQName.create(name.tryGetNamespace(), name.getName());
            return ret;
        }
        private static Xml.XPathStep map(ErSchema.XPathStep step)
        {
            // A step is either the current-node step, which carries no data, or a name test.
            return step.isThisStep() ? Xml.XPathStep.createThisStep() : step.isNameTest() ? Xml.XPathStep.createNameTest(map(step.asNameTest())) : throw Err.errM(step);
        }
        private static Xml.XPathSteps map(ErSchema.XPathSteps steps)
        {
            Xml.XPathSteps ret = Xml.XPathSteps.EMPTY;
            for (int n = steps.size(), i = 0; i < n; i++)
            {
                ret = ret.add(map(steps.get(i)));
            }
            return ret;
        }
        private static Xml.XPathSelector map(ErSchema.XPathSelector selector)
        {
            // Selector items are added one by one in source order, each converted by the overload
            // that matches its item type.
            Xml.XPathSelector ret = Xml.XPathSelector.EMPTY;
            for (int n = selector.size(), i = 0; i < n; i++)
            {
                ret = ret.add(map(selector.get(i)));
            }
            return ret;
        }
        private static Xml.XPathPath map(ErSchema.XPathPath path)
        {
            // A path carries the same all-prefixed flag as a field, but it has no final accessor.
            Xml.XPathPath ret = Xml.XPathPath.create(path.getIsAllPrefixed(), map(path.getSteps()));
            return ret;
        }
        private static Xml.XSDAttributes map(ErSchema.XSDAttributes attributes)
        {
            // Attributes, like schema-level elements, are stored with put into a map rather than
            // added to a list, and Err.errN is called on each one first.
            Xml.XSDAttributes ret = Xml.XSDAttributes.EMPTY;
            foreach (ErSchema.XSDAttribute attr in attributes.getAll())
            {
                Err.errN(attr);
                ret = ret.put(map(attr));
            }
            return ret;
        }
        private static Xml.XSDAttribute map(ErSchema.XSDAttribute attribute)
        {
            // Only the name and the XML type are carried over.
            Xml.XSDAttribute ret = Xml.XSDAttribute.create(attribute.getName(), map(attribute.getXmlType()));
            return ret;
        }
        private static Xml.XMLType map(ErSchema.XMLType xmlType)
        {
            // Seven simple types are recognized, tested in this order: string, date, time,
            // date-time, decimal, boolean, integer; any other throws.
            return xmlType.isString() ? Xml.XMLType.createString() : xmlType.isDate() ? Xml.XMLType.createDate() : xmlType.isTime() ? Xml.XMLType.createTime() : xmlType.isDateTime() ? Xml.XMLType.createDateTime() : xmlType.isDecimal() ? Xml.XMLType.createDecimal() : xmlType.isBoolean() ? Xml.XMLType.createBoolean() : xmlType.isInteger() ? Xml.XMLType.createInteger() : throw Err.errM(xmlType);
        }
        private static Xml.XSDTypeVariant map(ErSchema.XSDTypeVariant type)
        {
            // Content is either simple, with one XML type, or a sequence, choice or all group; all
            // three group kinds go through the same group overload, which recurses into the
            // group's elements.
            return type.isSimple() ? Xml.XSDTypeVariant.createSimple(map(type.asSimple())) : type.isSequence() ? Xml.XSDTypeVariant.createSequence(map(type.asSequence())) : type.isChoice() ? Xml.XSDTypeVariant.createChoice(map(type.asChoice())) : type.isAll() ? Xml.XSDTypeVariant.createAll(map(type.asAll())) : throw Err.errM(type);
        }
        private static Xml.XSDComplexGroup map(ErSchema.XSDComplexGroup group)
        {
            // A group's quantity uses the same three-way quantity mapping as an element's.
            Xml.XSDComplexGroup ret = Xml.XSDComplexGroup.create(map(group.getQty()), map(group.getElems()));
            return ret;
        }
        private static Xml.XSDElems map(ErSchema.XSDElems elems)
        {
            Xml.XSDElems ret = Xml.XSDElems.EMPTY;
            for (int n = elems.size(), i = 0; i < n; i++)
            {
                ret = ret.add(map(elems.get(i)));
            }
            return ret;
        }
        private static Xml.XSDElem map(ErSchema.XSDElem elem)
        {
            // The element key is copied while the definition and quantity are converted; a defined
            // element leads back into XSDDefElem, which closes the recursion.
            Xml.XSDElem ret = Xml.XSDElem.create(elem.getKey(), map(elem.getDef()), map(elem.getQuantity()));
            return ret;
        }
    }
}
