/*
 * Rebuilds an XML schema description from its file-format form into the ODL ER-schema types, the
 * reverse direction of the other mappers here. tryMap is the only public entry; every other
 * overload is private and picked by parameter type. Conversion recurses down the element tree:
 * element to definition to type to type variant to complex group and back to element lists. Any
 * nesting depth in the input is followed, while named references are copied without being
 * resolved. Keyed collections are rebuilt with put, ordered ones by indexed add in source order.
 * Each sum type is matched by a chain of is-checks that throws Err.errM with the value when none
 * fits.
 */
namespace elmevio.fileformat.mapper.helpers {
public class MapperXmlFromFF {

    /// <summary>
    /// A null schema gives null, so callers can pass an absent schema straight through; root and
    /// target namespace are copied unchanged.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.XMLSchema tryMap(elmevio.fileformat.types.xml.XMLSchema schemaOrNull) {
        elmevio.odl.intf.types.erschema.XMLSchema var;
        if ((schemaOrNull == null)) {
            var = null;
        } else {
            var = elmevio.odl.intf.types.erschema.XMLSchema.create(map(schemaOrNull.getElems()), schemaOrNull.getRoot(), schemaOrNull.getTargetNamespace());
        }
        return(var);
    }

    /// <summary>
    /// Elements are iterated through getAll and re-inserted with put, so the result is keyed the
    /// same way the ODL map keys XSDElem; an empty map gives EMPTY.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XSDElemMap map(elmevio.fileformat.types.xml.XSDElemMap elems) {
        elmevio.odl.intf.types.erschema.XSDElemMap acc = elmevio.odl.intf.types.erschema.XSDElemMap.EMPTY;
        foreach (elmevio.fileformat.types.xml.XSDElem elem in elems.getAll()) {
            ocean.common.Err.errN(elem);
            acc = acc.put(map(elem));
        }
        elmevio.odl.intf.types.erschema.XSDElemMap r = acc;
        return(r);
    }

    private static elmevio.odl.intf.types.erschema.XSDElem map(elmevio.fileformat.types.xml.XSDElem elem) {
        // The key is copied while definition and quantity are converted separately.
        elmevio.odl.intf.types.erschema.XSDElem r = elmevio.odl.intf.types.erschema.XSDElem.create(elem.getKey(), map(elem.getDef()), map(elem.getQuantity()));
        return(r);
    }

    /// <summary>
    /// Three quantities are recognised, checked in the order one, one-or-none, many.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.ElemQty map(elmevio.fileformat.types.xml.ElemQty quantity) {
        elmevio.odl.intf.types.erschema.ElemQty var;
        if ((quantity.isOne())) {
            var = elmevio.odl.intf.types.erschema.ElemQty.createOne();
        } else if ((quantity.isOneOrNone())) {
            var = elmevio.odl.intf.types.erschema.ElemQty.createOneOrNone();
        } else if ((quantity.isMany())) {
            var = elmevio.odl.intf.types.erschema.ElemQty.createMany();
        } else {
            throw ocean.common.Err.errM(quantity);
        }
        return(var);
    }

    /// <summary>
    /// Only a Defined element is converted further, which drives the recursion; a Ref keeps its
    /// referenced name as given and is not looked up here.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XSDDef map(elmevio.fileformat.types.xml.XSDDef def) {
        elmevio.odl.intf.types.erschema.XSDDef var;
        if ((def.isDefined())) {
            var = elmevio.odl.intf.types.erschema.XSDDef.createDefined(map(def.asDefined()));
        } else if ((def.isRef())) {
            var = elmevio.odl.intf.types.erschema.XSDDef.createRef(def.asRef());
        } else {
            throw ocean.common.Err.errM(def);
        }
        return(var);
    }

    private static elmevio.odl.intf.types.erschema.XSDDefElem map(elmevio.fileformat.types.xml.XSDDefElem elem) {
        // Name, namespace and the multiused flag are copied; the type is converted through the
        // XSDType overload, which may recurse into child elements.
        elmevio.odl.intf.types.erschema.XSDDefElem r = elmevio.odl.intf.types.erschema.XSDDefElem.create(elem.getName(), elem.getNameSpace(), map(elem.getType()), elem.getMultiused());
        return(r);
    }

    private static elmevio.odl.intf.types.erschema.XSDType map(elmevio.fileformat.types.xml.XSDType type) {
        // The three parts are converted independently: the content variant, the attribute map and
        // the primary-key list.
        elmevio.odl.intf.types.erschema.XSDType r = elmevio.odl.intf.types.erschema.XSDType.create(map(type.getType()), map(type.getAttributes()), map(type.getPrimaryKeys()));
        return(r);
    }

    /// <summary>
    /// The size is read once before the loop, and keys are appended in index order, so key
    /// positions in the result match the source.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XSDKeys map(elmevio.fileformat.types.xml.XSDKeys primaryKeys) {
        elmevio.odl.intf.types.erschema.XSDKeys acc = elmevio.odl.intf.types.erschema.XSDKeys.EMPTY;
        int len = primaryKeys.size();
        for (int i = 0;(i < len);i ++) {
            acc = acc.add(map(primaryKeys.get(i)));
        }
        elmevio.odl.intf.types.erschema.XSDKeys r = acc;
        return(r);
    }

    private static elmevio.odl.intf.types.erschema.XSDKey map(elmevio.fileformat.types.xml.XSDKey key) {
        // A key pairs one selector with a field list, each converted by its own overload.
        elmevio.odl.intf.types.erschema.XSDKey r = elmevio.odl.intf.types.erschema.XSDKey.create(map(key.getSelector()), map(key.getFields()));
        return(r);
    }

    private static elmevio.odl.intf.types.erschema.XPathFields map(elmevio.fileformat.types.xml.XPathFields fields) {
        elmevio.odl.intf.types.erschema.XPathFields acc = elmevio.odl.intf.types.erschema.XPathFields.EMPTY;
        int len = fields.size();
        for (int i = 0;(i < len);i ++) {
            acc = acc.add(map(fields.get(i)));
        }
        elmevio.odl.intf.types.erschema.XPathFields r = acc;
        return(r);
    }

    private static elmevio.odl.intf.types.erschema.XPathField map(elmevio.fileformat.types.xml.XPathField field) {
        // The all-prefixed flag is copied; the steps and the final accessor are converted
        // separately.
        elmevio.odl.intf.types.erschema.XPathField r = elmevio.odl.intf.types.erschema.XPathField.create(field.getIsAllPrefixed(), map(field.getSteps()), map(field.getLast()));
        return(r);
    }

    /// <summary>
    /// The last accessor of a field names either an element or an attribute; which overload
    /// converts its payload is fixed by the types asElement and asAttr return.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XPathFieldAccessor map(elmevio.fileformat.types.xml.XPathFieldAccessor last) {
        elmevio.odl.intf.types.erschema.XPathFieldAccessor var;
        if ((last.isElement())) {
            var = elmevio.odl.intf.types.erschema.XPathFieldAccessor.createElement(map(last.asElement()));
        } else if ((last.isAttr())) {
            var = elmevio.odl.intf.types.erschema.XPathFieldAccessor.createAttr(map(last.asAttr()));
        } else {
            throw ocean.common.Err.errM(last);
        }
        return(var);
    }

    /// <summary>
    /// A this-step carries no data, while a name-test step is converted further.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XPathStep map(elmevio.fileformat.types.xml.XPathStep step) {
        elmevio.odl.intf.types.erschema.XPathStep var;
        if ((step.isThisStep())) {
            var = elmevio.odl.intf.types.erschema.XPathStep.createThisStep();
        } else if ((step.isNameTest())) {
            var = elmevio.odl.intf.types.erschema.XPathStep.createNameTest(map(step.asNameTest()));
        } else {
            throw ocean.common.Err.errM(step);
        }
        return(var);
    }

    /// <summary>
    /// Three name tests are handled: the All test, a qualified name and an NC name, the last copied
    /// as is.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XPathNameTest map(elmevio.fileformat.types.xml.XPathNameTest test) {
        elmevio.odl.intf.types.erschema.XPathNameTest var;
        if ((test.isAll())) {
            var = elmevio.odl.intf.types.erschema.XPathNameTest.createAll();
        } else if ((test.isQName())) {
            var = elmevio.odl.intf.types.erschema.XPathNameTest.createQName(map(test.asQName()));
        } else if ((test.isNcName())) {
            var = elmevio.odl.intf.types.erschema.XPathNameTest.createNcName(test.asNcName());
        } else {
            throw ocean.common.Err.errM(test);
        }
        return(var);
    }

    private static elmevio.odl.intf.types.erschema.XPathQName map(elmevio.fileformat.types.xml.XPathQName name) {
        // The namespace is read through tryGetNamespace and passed on unchanged, together with the
        // local name.
        elmevio.odl.intf.types.erschema.XPathQName r = elmevio.odl.intf.types.erschema.XPathQName.create(name.tryGetNamespace(), name.getName());
        return(r);
    }

    /// <summary>
    /// Steps keep their source order, e.g. source steps [a, b] give [a', b'], since indexed add
    /// appends.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XPathSteps map(elmevio.fileformat.types.xml.XPathSteps steps) {
        elmevio.odl.intf.types.erschema.XPathSteps acc = elmevio.odl.intf.types.erschema.XPathSteps.EMPTY;
        int len = steps.size();
        for (int i = 0;(i < len);i ++) {
            acc = acc.add(map(steps.get(i)));
        }
        elmevio.odl.intf.types.erschema.XPathSteps r = acc;
        return(r);
    }

    /// <summary>
    /// Each selector entry is converted through whichever overload matches the type selector.get
    /// returns, appended in order.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XPathSelector map(elmevio.fileformat.types.xml.XPathSelector selector) {
        elmevio.odl.intf.types.erschema.XPathSelector acc = elmevio.odl.intf.types.erschema.XPathSelector.EMPTY;
        int len = selector.size();
        for (int i = 0;(i < len);i ++) {
            acc = acc.add(map(selector.get(i)));
        }
        elmevio.odl.intf.types.erschema.XPathSelector r = acc;
        return(r);
    }

    private static elmevio.odl.intf.types.erschema.XPathPath map(elmevio.fileformat.types.xml.XPathPath path) {
        // Same shape as XPathField without a final accessor: the flag is copied and only the steps
        // are converted.
        elmevio.odl.intf.types.erschema.XPathPath r = elmevio.odl.intf.types.erschema.XPathPath.create(path.getIsAllPrefixed(), map(path.getSteps()));
        return(r);
    }

    /// <summary>
    /// Attributes are rebuilt as a keyed collection through put, like the element map; an empty
    /// source gives EMPTY.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XSDAttributes map(elmevio.fileformat.types.xml.XSDAttributes attributes) {
        elmevio.odl.intf.types.erschema.XSDAttributes acc = elmevio.odl.intf.types.erschema.XSDAttributes.EMPTY;
        foreach (elmevio.fileformat.types.xml.XSDAttribute attr in attributes.getAll()) {
            ocean.common.Err.errN(attr);
            acc = acc.put(map(attr));
        }
        elmevio.odl.intf.types.erschema.XSDAttributes r = acc;
        return(r);
    }

    private static elmevio.odl.intf.types.erschema.XSDAttribute map(elmevio.fileformat.types.xml.XSDAttribute attribute) {
        elmevio.odl.intf.types.erschema.XSDAttribute r = elmevio.odl.intf.types.erschema.XSDAttribute.create(attribute.getName(), map(attribute.getXmlType()));
        return(r);
    }

    /// <summary>
    /// Seven primitive XML types are recognised, string, date, time, dateTime, decimal, boolean and
    /// integer; any other tag throws.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XMLType map(elmevio.fileformat.types.xml.XMLType xmlType) {
        elmevio.odl.intf.types.erschema.XMLType var;
        if ((xmlType.isString())) {
            var = elmevio.odl.intf.types.erschema.XMLType.createString();
        } else if ((xmlType.isDate())) {
            var = elmevio.odl.intf.types.erschema.XMLType.createDate();
        } else if ((xmlType.isTime())) {
            var = elmevio.odl.intf.types.erschema.XMLType.createTime();
        } else if ((xmlType.isDateTime())) {
            var = elmevio.odl.intf.types.erschema.XMLType.createDateTime();
        } else if ((xmlType.isDecimal())) {
            var = elmevio.odl.intf.types.erschema.XMLType.createDecimal();
        } else if ((xmlType.isBoolean())) {
            var = elmevio.odl.intf.types.erschema.XMLType.createBoolean();
        } else if ((xmlType.isInteger())) {
            var = elmevio.odl.intf.types.erschema.XMLType.createInteger();
        } else {
            throw ocean.common.Err.errM(xmlType);
        }
        return(var);
    }

    /// <summary>
    /// A simple variant converts its payload through the overload matching asSimple's type, while
    /// sequence, choice and all share the XSDComplexGroup overload and differ only in which create
    /// is called.
    /// </summary>
    private static elmevio.odl.intf.types.erschema.XSDTypeVariant map(elmevio.fileformat.types.xml.XSDTypeVariant type) {
        elmevio.odl.intf.types.erschema.XSDTypeVariant var;
        if ((type.isSimple())) {
            var = elmevio.odl.intf.types.erschema.XSDTypeVariant.createSimple(map(type.asSimple()));
        } else if ((type.isSequence())) {
            var = elmevio.odl.intf.types.erschema.XSDTypeVariant.createSequence(map(type.asSequence()));
        } else if ((type.isChoice())) {
            var = elmevio.odl.intf.types.erschema.XSDTypeVariant.createChoice(map(type.asChoice()));
        } else if ((type.isAll())) {
            var = elmevio.odl.intf.types.erschema.XSDTypeVariant.createAll(map(type.asAll()));
        } else {
            throw ocean.common.Err.errM(type);
        }
        return(var);
    }

    private static elmevio.odl.intf.types.erschema.XSDComplexGroup map(elmevio.fileformat.types.xml.XSDComplexGroup group) {
        // The group's quantity is converted by the ElemQty overload and its elements by XSDElems,
        // which leads back to XSDElem and so continues the recursion.
        elmevio.odl.intf.types.erschema.XSDComplexGroup r = elmevio.odl.intf.types.erschema.XSDComplexGroup.create(map(group.getQty()), map(group.getElems()));
        return(r);
    }

    private static elmevio.odl.intf.types.erschema.XSDElems map(elmevio.fileformat.types.xml.XSDElems elems) {
        // Child elements are appended in index order; an empty list gives EMPTY and ends that
        // branch of the recursion.
        elmevio.odl.intf.types.erschema.XSDElems acc = elmevio.odl.intf.types.erschema.XSDElems.EMPTY;
        int len = elems.size();
        for (int i = 0;(i < len);i ++) {
            acc = acc.add(map(elems.get(i)));
        }
        elmevio.odl.intf.types.erschema.XSDElems r = acc;
        return(r);
    }


}
} // end of namespace elmevio.fileformat.mapper.helpers
