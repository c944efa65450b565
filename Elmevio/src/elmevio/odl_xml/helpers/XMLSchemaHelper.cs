/*
 * Maps XSD element definitions onto entity-relationship concepts. It resolves element references
 * to their definitions, converts XML scalar types and occurrence counts into data types and
 * relationship quantities, and builds the names used for entities, fields, relationships and
 * generated keys. shouldInline and shouldElementAsRelation, both built on checkIsNotMany and
 * isSimple, decide whether a child element becomes a field of its parent, a wrapper to be skipped,
 * or an entity of its own. getID and getIdType both fall back to a generated String key when an
 * entity has no entry in the primary-key mapping, so they agree on entities without a declared
 * key. All members are static and keep no state.
 */
using System;
using ocean.common;

using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;


namespace elmevio.odl_xml.helpers
{
    public class XMLSchemaHelper
    {
        /// <summary>
        /// Name of the field that holds the text content of a simple-typed element; see
        /// getValueName.
        /// </summary>
        private const string VALUE = "value_";
        /// <summary>
        /// Separator placed between the child and parent names in relationship names built by
        /// getRelName.
        /// </summary>
        private const string IN = "_in_";
        /// <summary>
        /// Suffix appended to an entity name to form a generated key column name when no primary
        /// key is mapped.
        /// </summary>
        private const string ID = "ID";
        private const string REL = "";
        
        /// <summary>
        /// Follows the element's definition through any chain of references until it reaches an
        /// inline definition, looking each referenced name up in elems. It returns null when the
        /// element, or any referenced element, is absent from the map. A definition that is neither
        /// defined nor a reference throws.
        /// </summary>
        public static XSDDefElem tryResolveDefElem(XSDElem elemOrNull, XSDElemMap elems)
        {
            if(elemOrNull == null)
            {
                Err.info("Element definition not found");
                return null;
            }
            
            XSDDef def = elemOrNull.getDef();
            if(def.isDefined())
            {
                return def.asDefined();
            }
            
            if(def.isRef())
            {
                // tryGet yields null for an unknown name, and the null check at the top of the
                // recursive call turns that into a logged null result.
                return tryResolveDefElem(elems.tryGet(def.asRef()), elems);
            }
            
            // impossible case!!!
            throw(Err.errM(def));
        }
        

        /// <summary>
        /// XSD date, time and dateTime all collapse to the single Datetime type; any XML type not
        /// listed here throws.
        /// </summary>
        public static DataType toDataType(XMLType xmlType)
        {
            if(xmlType.isString())
            {
                return(DataType.createString());
            }
            
            if(xmlType.isDate())
            {
                return(DataType.createDatetime());
            }
            
            if(xmlType.isTime())
            {
                return(DataType.createDatetime());
            }
            
            if(xmlType.isDateTime())
            {
                return(DataType.createDatetime());
            }
            
            if(xmlType.isDecimal())
            {
                return(DataType.createDecimal());
            }
            
            if(xmlType.isBoolean())
            {
                return(DataType.createBoolean());
            }
            
            if(xmlType.isInteger())
            {
                return(DataType.createInteger());
            }
            
            // impossible case!!!
            throw(Err.errM(xmlType));
        }
        
        public static String getAttrName(String origName)
        {
            String attr = origName;
            return(attr);
        }
        
        /// <summary>
        /// Builds a replacement attribute name by appending the counter, e.g. ("NAME", 2) gives
        /// "NAME2"; the caller raises k until the name is free.
        /// </summary>
        public static String getAlternativeAttrName(String origName, int k)
        {
            String attr = (origName + k);
            return(attr);
        }
        
        public static String getFieldName(String origName)
        {
            String fieldName = origName;
            return(fieldName);
        }
        
        public static String getValueName()
        {
            String valueName = VALUE;
            return(valueName);
        }
        
        /// <summary>
        /// E.g. parent "ORDER" and son "ITEM" give "ITEM_in_ORDER", so the same child name under
        /// different parents yields distinct relationship names.
        /// </summary>
        public static String getRelName(String parent, String son)
        {
            String relName = son + IN + parent;
            return(relName);
        }
        
        /// <summary>
        /// Returns the mapped primary-key column for the entity, or the generated name entity +
        /// "ID" (e.g. "ORDER" gives "ORDERID") when the entity has no mapping.
        /// </summary>
        public static String getID(String entity, EntitiesXMLMapping xmlMapping )
        {
            EntityXMLMapping entityMap = xmlMapping.tryGet(entity);
            if(entityMap==null) return entity + ID;
            return(entityMap.getPkCols().getSqlColumn());
        }
        
        public static String getREL(String entity)
        {
            String rel = "" + entity;
            return(rel);
        }
        
        public static String getUnREL(String relEntity)
        {
            if (relEntity == "")
                return "";
            if (!(String.Compare(relEntity.Substring(0, (("").Length - 0)), "", StringComparison.Ordinal) == 0))
                Err.err();
            return (relEntity.Substring(("").Length));
        }
        
        /// <summary>
        /// An element becomes a field of its parent only when it occurs at most once and its
        /// definition is simple-typed without attributes; repeated elements are never inlined.
        /// </summary>
        public static bool shouldInline(XSDElem elemType, XSDElemMap elems)
        {
            bool qtyIsNotMany = checkIsNotMany(elemType);

            if(qtyIsNotMany)
            {
                return(isSimple(elemType, elems));
            }
            
            return(false);
        }
        
        /// <summary>
        /// True only for a definition with no attributes and simple content. Attributes, or a
        /// sequence, choice or all, make it false, and any other content kind throws.
        /// </summary>
        private static bool isSimple(XSDElem elemType, XSDElemMap elems)
        {
            XSDType defType = tryComputeType(elemType, elems);
            Err.errN(defType);

            if(defType.getAttributes().eq(XSDAttributes.EMPTY))
            {
                XSDTypeVariant type = defType.getType();

                if(type.isSimple())
                {
                    return(true);
                }

                if((type.isSequence()) || (type.isChoice()) || (type.isAll()))
                {
                    return(false);
                }

                // impossible case!!!
                throw(Err.errM(defType.getType()));
            }
            
            return(false);
        }
        
        /// <summary>
        /// Detects a wrapper element: one that occurs at most once, has no attributes, and whose
        /// sequence, choice or all holds exactly one child that is itself not simple. The caller
        /// then names the relationship after the wrapper and links the parent straight to that
        /// inner child.
        /// </summary>
        public static bool shouldElementAsRelation(XSDElem elemType, XSDElemMap elems)
        {
            bool qtyIsNotMany = checkIsNotMany(elemType);
            XSDType defType = tryComputeType(elemType, elems);

            if ((qtyIsNotMany) && (defType.getAttributes().eq(XSDAttributes.EMPTY)))
            {
                XSDTypeVariant type = defType.getType();

                if (type.isSimple())
                {
                    // <xs:element name="CUSTOMERNAME" type="xs:string" />
                    return false;
                }

                // A sequence with zero or several children, like a choice or all of any other
                // size, falls through to false.
                if (type.isSequence())
                {
                    if (type.asSequence().size() == 1)
                    {
                        // The single child must itself need an entity, i.e. carry attributes or
                        // complex content; a wrapper around one simple value is not treated as a
                        // relation.
                        return !isSimple(type.asSequence().get(0), elems);
                    }
                }
                else if (type.isChoice())
                {
                    if (type.asChoice().getElems().size() == 1)
                    {
                        XSDElem elem = type.asChoice().getElems().getAll()[0];
                        Err.errN(elem);
                        return !isSimple(elem, elems);
                    }
                }
                else if (type.isAll())
                {
                    if (type.asAll().getElems().size() == 1)
                    {
                        XSDElem elem = type.asAll().getElems().getAll()[0];
                        Err.errN(elem);
                        return !isSimple(elem, elems);
                    }
                }
                else
                {
                    // impossible case!!!
                    throw Err.errM(defType.getType());
                }
            }

            return false;
        }
        
        /// <summary>
        /// Classifies the element's occurrence: One and OneOrNone give true, Many gives false, and
        /// any other quantity throws.
        /// </summary>
        private static bool checkIsNotMany(XSDElem elemType)
        {
            bool withoutMany = false;
            
            if((elemType.getQuantity().isOne()) || (elemType.getQuantity().isOneOrNone()))
            {
                withoutMany = true;
            }
            else
            {
                // must be "many" at this point!!!
                if(elemType.getQuantity().isMany())
                {
                    withoutMany = false;
                }
                else
                {
                    // impossible case!!!
                    throw(Err.errM(elemType.getQuantity()));
                }
            }
            
            return(withoutMany);
        }
        
        /// <summary>
        /// Returns the type of the resolved definition, or null when the element or a referenced
        /// element is missing.
        /// </summary>
        public static XSDType tryComputeType(XSDElem elem, XSDElemMap elems)
        {
            XSDDefElem defElem = tryResolveDefElem(elem, elems);

            if(defElem == null)
            {                
                return(null);
            }
            
            return(defElem.getType());
        }
        
        /// <summary>
        /// Locates a data element name within the local element list, given the current position j
        /// and the name matched before. It returns the matching index, or size to signal that no
        /// match is allowed. Example with [A one, B optional, C many], j=0 and previous name "A":
        /// name "C" skips optional B and returns 2, while name "D" runs past C and returns 3, which
        /// equals size.
        /// </summary>
        public static int getElemIndex(XSDElems localElems, int j, String name, String prevElemName, XSDElemMap elemMap)
        {
            int size = localElems.size();

            // The same name as before means a repetition: it stays at j only while the element
            // there is Many, and otherwise returns size because a single element cannot repeat.
            if(String.Equals(name, prevElemName))
            {
                if((j >= size) || (checkIsNotMany(localElems.get(j))))
                {
                    return (size);
                }
            }
            else
            {            
                // Scanning starts past j, so the element at j itself is not matched again.
                for(j++; j < size; j++)
                {
                    XSDElem elem = localElems.get(j);
                
                    XSDDefElem defElem = tryResolveDefElem(elem, elemMap);

                    if(defElem == null)
                    {
                        return(size);
                    }

                    if(String.Equals(name, defElem.getName()))
                    {
                        break;
                    }
                                
                    // SANITY CHECK
                    ElemQty elemQty = localElems.get(j).getQuantity();
                    // A required element cannot be skipped over, so meeting one before the name is
                    // found means there is no match.
                    if(elemQty.isOne())
                    {
                        return(size);
                    }
                    else
                    {
                        // Optional and repeated elements may be absent in the data, so they are
                        // passed over.
                        if(elemQty.isOneOrNone())
                        {
                            continue;
                        }
                        else
                        {
                            if(elemQty.isMany())
                            {
                                continue;
                            }
                            else
                            {
                                // Unnexpected case!!!
                                throw(Err.errM(elemQty));
                            }
                        }
                    }
                }
            }
            
            // After a break, j is the matching index; after the loop runs out, it equals size. In
            // the repetition branch, j is returned unchanged.
            return(j);
        }
        
        /// <summary>
        /// Translates an element's occurrence count one-to-one into the child side of a
        /// relationship; any other kind throws.
        /// </summary>
        public static RelQty toRelQty(ElemQty elemQty)
        {
            if(elemQty.isOne())
            {
                return(RelQty.createOne());
            }
            else
            {
                if(elemQty.isOneOrNone())
                {
                    return(RelQty.createOneOrNone());
                }
                else
                {
                    if(elemQty.isMany())
                    {
                        return(RelQty.createMany());
                    }
                    else
                    {
                        // unexpected case!!!
                        throw(Err.errM(elemQty));
                    }
                }
            }
        }
        
        /// <summary>
        /// True when the entity has an entry in the primary-key mapping, which is the same
        /// condition under which getID and getIdType use the mapped column.
        /// </summary>
        public static bool hasPrimKey(String name, EntitiesXMLMapping xmlMap)
        {
            EntityXMLMapping entityMap = xmlMap.tryGet(name);
            bool found = (entityMap!=null);
            return(found);
        }
        
        /// <summary>
        /// Gives the type of the key column named by getID: the mapped key column's type, or String
        /// for the generated key, matching the String field that ERSchemaComputer adds for it.
        /// </summary>
        public static DataType getIdType(String name, EntitiesXMLMapping xmlMapping)
        {
            EntityXMLMapping entity = xmlMapping.tryGet(name);

            if (entity == null)
            {
                return(DataType.createString());
            }
   
            return(entity.getPkCols().getErType());
        }
    }//end class
}//end namespace
