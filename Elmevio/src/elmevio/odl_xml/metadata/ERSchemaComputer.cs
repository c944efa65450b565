/*
 * Builds an entity-relationship schema from an XML schema by walking the element tree downward
 * from the root element. Primary keys are computed first for every element. Each element
 * definition then becomes an entity: single simple children become its fields, other children
 * recurse into entities joined to it by relationships, and XML attributes become further fields.
 * During the walk an instance collects three pieces of state that are packed into the XML mapping
 * at the end: wrapper elements mapped as relations, attributes renamed to avoid clashes, and each
 * keyed entity's primary-key column. Any step that cannot resolve an element or key aborts the
 * whole build with null.
 */
using System;
using ocean.common;

using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl_xml.helpers;


namespace elmevio.odl_xml.metadata
{
    public class ERSchemaComputer
    {
        /// <summary>
        /// Names of wrapper elements that were turned into relationships instead of entities.
        /// </summary>
        private EntitiesAsRels mapping;
        
        /// <summary>
        /// For each entity, maps an original attribute name to the name it got after clashing with
        /// an existing field.
        /// </summary>
        private ChangedEntities changedNames;

        /// <summary>
        /// For each entity with a declared key, holds its primary-key column name and type.
        /// </summary>
        private EntitiesXMLMapping entitiesMapping;
        
        /// <summary>
        /// Returns null when the root element is absent, when PKComputer yields no key map, or when
        /// any part of the tree fails to resolve. Otherwise it returns the ER schema together with
        /// the XML mapping gathered along the way.
        /// </summary>
        public static ODDLSchema tryODDLSchemaFromXMLSchema(XMLSchema xmlSchema)
        {
            EntityDefs entityDefs = EntityDefs.EMPTY;
            RelationshipDefs relDefs = RelationshipDefs.EMPTY;
            FunctionDefs funDefs = FunctionDefs.EMPTY;

            // Starts from an empty schema; each recursive step returns a new schema built from the
            // previous one.
            ERSchema er = ERSchema.create(entityDefs, relDefs, funDefs);

            // add entities
            XSDElem elemOrNull = xmlSchema.getElems().tryGet(xmlSchema.getRoot());
            if(elemOrNull == null)
            {
                return(null);
            }

            // A fresh instance is used for each call, since the three mapping fields accumulate
            // during the walk and are read out only at the end.
            ERSchemaComputer erComputer = new ERSchemaComputer();
            
            // Keys must exist before the walk, because tryAddElemToERSchema gives up on any entity
            // name without an entry in pkMap.
            XMLPrimKeyMap pkMap = PKComputer.tryComputePK(elemOrNull, xmlSchema.getElems());
            if(pkMap == null)
            {
                return(null);
            }
            
            er = erComputer.tryAddElemNoParent(er, elemOrNull, xmlSchema.getElems(), pkMap);
            if(er == null)
            {
                return(null);
            }
            
            return(ODDLSchema.create(er, Mapping.createXml(XMLMapping.create(erComputer.mapping,
                                           erComputer.changedNames,
                                           erComputer.entitiesMapping,
                                           xmlSchema))));
        }

        private ERSchemaComputer()
        {
            this.mapping = EntitiesAsRels.EMPTY;

            this.changedNames = ChangedEntities.EMPTY;

            this.entitiesMapping = EntitiesXMLMapping.EMPTY;
        }

        /** resolves the element's definition and adds it as an entity to erSchema
         * @param er
         * @param elem
         * @return erSchema with added entity, or null
         */
        private ERSchema tryAddElemNoParent(ERSchema er,
                                        XSDElem elem,
                                        XSDElemMap elemMap,
                                        XMLPrimKeyMap pkMap)
        {
            // definition of this element
            XSDDefElem defType = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);

            if(defType == null)
            {                
                return(null);
            }

            return(tryAddElemToERSchema(er, defType, elemMap, pkMap));
        }
        
        /// <summary>
        /// Adds the child element as an entity plus a relationship from parent to child. Normally
        /// the relationship is named by getRelName, e.g. "ITEM_in_ORDER". For a wrapper element,
        /// the relationship takes the wrapper's own name, the wrapper is recorded in mapping, and
        /// the entity is built from the wrapper's single inner child instead.
        /// </summary>
        private ERSchema tryAddElemWithParent(ERSchema er,
                                        XSDElem elem,
                                        XSDDefElem parent,
                                        XSDElemMap elemMap,
                                        XMLPrimKeyMap pkMap)
        {
            // Definition of this element
            XSDDefElem defElem = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);

            if(defElem == null)
            {                
                return(null);
            }

            string relName;

            if (XMLSchemaHelper.shouldElementAsRelation(elem, elemMap))
            {                
                relName = defElem.getName();
                mapping = mapping.add(relName);

                // dive into the tree to skip an unnamed element of the XML
                XSDTypeVariant type = defElem.getType().getType();

                if (type.isSimple())
                    throw Err.err();

                if(type.isSequence() || type.isChoice() || type.isAll())
                {
                    // shouldElementAsRelation established that the content holds exactly one
                    // element, so index 0 is that child. elem is replaced too, so the child-side
                    // quantity below comes from the inner element rather than the wrapper.
                    elem = getElems(type).get(0);
                    defElem = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
                    if(defElem == null)
                    {
                        return(null);
                    }
                }
                else
                {
                    throw Err.errM(type);
                }
            }
            else
            {
                relName = XMLSchemaHelper.getRelName(parent.getName(), defElem.getName());
            }
            
            // one-to-(one | many)-taskable?
            RelQty rels;

            // On the parent side, the relationship is OneOrNone when the child's definition is
            // flagged multi-used and One otherwise; the child side follows the element's
            // occurrence count.
            if(defElem.getMultiused())
            {
                rels = RelQty.createOneOrNone();
            }
            else
            {
                rels = RelQty.createOne();
            }
            
            // add relationship to 'er'
            RelationshipDefs rel = er.getRels();
            // put returns a new relationship set, and the schema is rebuilt around it before
            // recursing, so the child's own descendants are added on top of it.
            rel = rel.put(relName, Relationship.create(EntityRef.create(parent.getName()), EntityRef.create(defElem.getName()), rels, XMLSchemaHelper.toRelQty(elem.getQuantity())));

            er = ERSchema.create(er.getEntities(), rel, er.getFunctions());

            return(tryAddElemToERSchema(er, defElem, elemMap, pkMap));
            
        }

        /// <summary>
        /// Builds the entity for one element definition, recursing into children that are not
        /// inlined, then records its key mapping and stores it under the element's name. Fields are
        /// added in a fixed order: generated key, then content or inlined children, then
        /// attributes. An attribute is therefore the one renamed when it clashes with a field
        /// already present.
        /// </summary>
        private ERSchema tryAddElemToERSchema(ERSchema er, XSDDefElem defElem, XSDElemMap elemMap, XMLPrimKeyMap pkMap)
        {
            RecAttrType attrs = RecAttrType.EMPTY;
            
            
            // name of current element = name of entity
            String name = defElem.getName();
            
            XMLPrimKeyEntry keyEntry = pkMap.tryGet(name);
            
            // Every entity needs an entry from PKComputer; without one the build fails.
            if(keyEntry ==  null)
            {
                return null;
            }
            //**************** FIXING PRIMARY KEY: auxiliary class PKComputer ***************/
            XMLPrimKeys keys = keyEntry.getKey();

            // generated "id" as primary key
            if(!hasPrimKey(keys))
            {
                // With no declared key, addXMLMapping never adds this name to entitiesMapping, so
                // getID yields the generated name (e.g. "ORDER" gives "ORDERID"), typed String to
                // match getIdType.
                attrs = attrs.put(XMLSchemaHelper.getID(name, entitiesMapping), FieldAttrType.create(DataType.createString(), false));
            }
            //*******************************************************************************
                        
            XSDTypeVariant type = defElem.getType().getType();

            // child is simple
            if(type.isSimple())
            {
                // Simple content becomes a single field named "value_" that holds the element's
                // text.
                attrs = addSimpleType(attrs, type.asSimple());
            }
            else
            {
                // child is a Sequence, Choice or All
                if(type.isSequence() || type.isChoice() || type.isAll())
                {
                    XSDElems elems = getElems(type);

                    for(int i = 0; i < elems.size(); i++)
                    {
                        // Single simple children become fields. Every other child becomes a
                        // related entity, and that recursion returns the schema with its subtree
                        // added.
                        if(XMLSchemaHelper.shouldInline(elems.get(i), elemMap))
                        {
                            attrs = addField(attrs, elems.get(i), elemMap);
                            if(attrs == null)
                            {
                                return(null);
                            }
                        }
                        else
                        {
                            er = tryAddElemWithParent(er,
                                                      elems.get(i),
                                                      defElem,
                                                      elemMap, pkMap);
                            if(er == null)
                            {
                                return(null);
                            }
                        }
                    }
                }
                else
                {
                    // must be a sequence, all or choice
                    throw(Err.errM(type));
                }
            }
            
            // Attributes of the entity
            attrs = addAttributesToEntity(attrs, defElem);
            
            // Must run after addAttributesToEntity, because a key that names an attribute is
            // looked up under its possibly renamed field name; a key naming no existing field
            // fails the build.
            if (!addXMLMapping(name, attrs, keys)) {
                return null;
            }
            
            // add full entity
            Entity entity = Entity.create(attrs, false); // non ODD 2.0
            
            // Uses er as returned by the children's recursion, so their entities and relationships
            // are kept alongside this one.
            return(ERSchema.create(er.getEntities().put(name, entity), er.getRels(), er.getFunctions()));
        }
        
        /// <summary>
        /// A key entry is either a declared key or none; anything else throws.
        /// </summary>
        bool hasPrimKey(XMLPrimKeys keys) {
            if (keys.isKey()) {
                return true;
            } else if (keys.isNone()) {
                return false;
            } else {
                throw Err.errM(keys);
            }
        }
        
        /// <summary>
        /// Records the primary-key column for a keyed entity, typed like the field it names. It
        /// returns false when that field does not exist, and returns true without recording
        /// anything for an entity without a key.
        /// </summary>
        bool addXMLMapping(String name, RecAttrType attrs, XMLPrimKeys keys) {
           if (keys.isKey()) {
                XMLPrimKey pkey = keys.asKey();
                String newName = getName(name, pkey);
                FieldAttrType atrib = attrs.tryGet(newName);
                if (atrib == null) return false;
                DataType atrT = atrib.getType();
                
                PKColumn xmlPrimKeyCol = PKColumn.create(newName, atrT, "");
                
                EntityXMLMapping xmlEntity = EntityXMLMapping.create(name, xmlPrimKeyCol);
                entitiesMapping = entitiesMapping.put(xmlEntity);
                return true;
            } else {
                if (keys.isNone()) {
                   return true;
                } else {
                    throw Err.errM(keys);
                }
            }

        }
        
        /// <summary>
        /// An attribute key is translated through the rename table. An element key keeps the
        /// element name, which is also the field name addField gives it.
        /// </summary>
        String getName(String entName, XMLPrimKey primKey) {
          if (primKey.isAttr()) {
              return getAttrName(primKey.asAttr(), entName);
          } else if (primKey.isElem()) {
              return (primKey.asElem());
          } else {
             throw Err.errM(primKey);
          }
        }
        
        /// <summary>
        /// Returns the name the attribute ended up with in the entity, e.g. "NAME1" if it was
        /// renamed, otherwise the original name.
        /// </summary>
        String getAttrName(String attrName, String entName) {
            ChangedAttributes changeEnt = changedNames.tryGet(entName);
            if (changeEnt == null) return attrName;
            String changedName = changeEnt.tryGet(attrName);
            if (changedName == null) return attrName;
            return changedName;
        }
        
        /// <summary>
        /// Flattens sequence, choice or all content into one element list; choice and all members
        /// come in the order their map returns them. Simple content throws.
        /// </summary>
        private XSDElems getElems(XSDTypeVariant xsdType)
        {
            if (xsdType.isSimple())
                throw Err.err();

            if (xsdType.isSequence())
            {
                return xsdType.asSequence();
            }
            else if (xsdType.isChoice())
            {
                return getElems(xsdType.asChoice().getElems());
            }
            else if (xsdType.isAll())
            {
                return getElems(xsdType.asAll().getElems());
            }
            else
            {
                throw Err.errM(xsdType);
            }
        }
        
        private XSDElems getElems(XSDElemMap elems)
        {
            XSDElems newElems = XSDElems.EMPTY;

            foreach(XSDElem xsdElem in elems.getAll())
            {
                Err.errN(xsdElem);
                newElems = newElems.add(xsdElem);
            }

            return(newElems);
        }
        
        /// <summary>
        /// Adds one field per XML attribute, typed by its XML type. On a clash with a field already
        /// present, it tries name1, name2 and so on until one is free; e.g. "NAME" beside an
        /// inlined NAME element becomes "NAME1", and the rename is recorded under the entity name
        /// in changedNames.
        /// </summary>
        private RecAttrType addAttributesToEntity(RecAttrType attrs, XSDDefElem defElem)
        {
            XSDAttribute[] attributes = defElem.getType().getAttributes().getAll();
            for(int i = 0; i < attributes.Length; i++)
            {
                String attrName = XMLSchemaHelper.getAttrName(attributes[i].getName());
                if (attrs.hasKey(attrName)) {
                    int k = 1;
                    attrName = XMLSchemaHelper.getAlternativeAttrName(attributes[i].getName(), k);
                    while(attrs.hasKey(attrName)) {
                        k++;
                        attrName = XMLSchemaHelper.getAlternativeAttrName(attributes[i].getName(), k);
                    }
                    // Gets or creates the entity's rename table; put returns new tables, so both
                    // levels are stored back.
                    ChangedAttributes changedElem = changedNames.tryGet(defElem.getName());
                    if (changedElem == null) changedElem = ChangedAttributes.EMPTY;
                    changedElem = changedElem.put(attributes[i].getName(), attrName);
                    changedNames = changedNames.put(defElem.getName(), changedElem);
                }
                attrs = attrs.put(attrName, FieldAttrType.create(XMLSchemaHelper.toDataType(attributes[i].getXmlType()), false));
            }
            return(attrs);
        }

        private static RecAttrType addSimpleType(RecAttrType attrs, XMLType valueType)
        {
            attrs = attrs.put(XMLSchemaHelper.getValueName(), FieldAttrType.create(XMLSchemaHelper.toDataType(valueType), false));
            return(attrs);
        }
        
        /// <summary>
        /// Adds an inlined child as a field named after its element. It throws when the definition
        /// is not simple, so callers check shouldInline first.
        /// </summary>
        private static RecAttrType addField(RecAttrType attrs, XSDElem elem, XSDElemMap elemMap)
        {
            XSDDefElem defElem = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);

            if(defElem == null)
            {
                return(null);
            }

            // The element must be of a simple type!!!
            XSDTypeVariant type = defElem.getType().getType();
            XMLType innerType;
                
            if(type.isSimple())
            {
                innerType = type.asSimple();
            }
            else
            {
                if((type.isSequence()) || (type.isChoice()) || (type.isAll()))
                {
                    throw(Err.err());
                }
                else
                {
                    // impossible case!!!
                    throw(Err.errM(type));
                }
            }

            attrs = attrs.put(XMLSchemaHelper.getFieldName(defElem.getName()), FieldAttrType.create(XMLSchemaHelper.toDataType(innerType), false));
            
            return(attrs);
        }
        
        /// <summary>
        /// Resolves the element and returns its definition's name, requiring through Err.ensure
        /// that it resolves.
        /// </summary>
        private static String getElemName(XSDElem elem, XSDElemMap elemMap)
        {
            XSDDefElem defElem = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
            Err.ensure(defElem != null);

            return(defElem.getName());
        }

    }
}
