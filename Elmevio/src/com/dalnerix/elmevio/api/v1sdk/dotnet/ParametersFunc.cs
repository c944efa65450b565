/*
 * Loads a report schema file and exposes its query parameters by index, in three groups:
 * single-value parameters, list parameters, and entity parameters whose keys come from the
 * primary-key columns of the schema's entity mapping. mkFunc builds the descriptor arrays once and
 * keeps the schema's stored arguments in paramsArgs. Every getter and setter turns an index into a
 * descriptor, then looks up the argument with that descriptor's name in paramsArgs. Setters
 * replace that argument with an updated copy and flag its position in paramsSetState.
 * GetParameters collects only the flagged arguments, so a value must be set before that call to be
 * included.
 */
using System;
using System.Windows.Forms;
using ocean.common;

namespace com.dalnerix.elmevio.api.v1sdk.dotnet
{
    using elmevio = global::elmevio;

    //$!$ WRAPPER represents parametres of the query, a query should be initialized for example with the
    //default arguments from another query in the grs object (grs0.getRpt().getDataQuery(queryIx)), 
    //(because DBDesigner uses these arguments when qdata queries). 
    //If there is a need to display a parameter prompting dialog too, you should override the default 
    //arguments after the dialog closing
    //
    //this is a functional wrapper, the developer does not need to create RSQueryArgs, instead is given a full
    //fledged model with parameters data filled with defautl values from the report schema. All he has to do
    //is call setX before the parameters are used in any way
    public class ParametersFunc
    {
        /// <summary>
        /// Descriptors of non-list value parameters, in the order the schema's value parameter map
        /// lists them; the public index for the value getters and setters is a position in this
        /// array.
        /// </summary>
        private readonly RSValueParam[] vParamsData;
        /// <summary>
        /// Entity parameter descriptors, each with its key descriptors; empty when the schema has
        /// no ODDL mapping.
        /// </summary>
        private readonly RSEntityParam[] eParamsData;
        /// <summary>
        /// Descriptors of value parameters flagged as lists, indexed the same way as vParamsData.
        /// </summary>
        private readonly RSValueParam[] lParamsData;

        /// <summary>
        /// Current argument values, starting as the schema's stored arguments; reassigned on every
        /// write because put returns the updated collection.
        /// </summary>
        private elmevio.odl.intf.types.query.RSQueryArgs paramsArgs;
        /// <summary>
        /// One flag per position in paramsArgs, set once a setter has written that argument;
        /// positions stay aligned because a write replaces an argument at its index and does not
        /// add or remove any.
        /// </summary>
        private bool[] paramsSetState;

        //WRAPPER creates paramteters function API
        public static ParametersFunc mkFunc(String file)
        {
            // An unreadable file yields null here with the error logged, and the result is then an
            // empty instance rather than an exception, so every count getter returns 0.
            elmevio.reportschema.fileFormat.ElmevioGrs grsOrNull = tryReadGrs(file);
            if (grsOrNull == null) {
                return new ParametersFunc(new RSValueParam[0],
                                          new RSEntityParam[0],
                                          new RSValueParam[0],
                                          elmevio.odl.intf.types.query.RSQueryArgs.EMPTY);
            }

            // The schema's stored arguments become the starting values; descriptors carry only
            // names and types, and values are always read from these arguments by name.
            elmevio.odl.intf.types.query.RSQueryArgs queryArgs = grsOrNull.getArgs();
            elmevio.odl.intf.types.query.RSQueryValueParams valueParams = grsOrNull.getRpt().getValueParams();
            // The same value parameter map is split by its list flag, so each value parameter
            // lands in exactly one of the two arrays.
            RSValueParam[] vParamsData1 = getValueParamsData(valueParams);
            RSValueParam[] lParamsData1 = getListParamsData(valueParams);
            elmevio.reportschema.document.RSEntityParams entityParams = grsOrNull.getRpt().getEntityParams();
            // Entity keys can only be described through the primary-key columns of the ODDL
            // mapping.
            EntitiesMapping mappingOrNull = tryGetEntitiesMapping(grsOrNull.tryGetOddlSchema());
            RSEntityParam[] eParamsData1;
            // Without a mapping no entity parameters are exposed, although their arguments stay in
            // paramsArgs with their stored values.
            if (mappingOrNull == null) {
                eParamsData1 = new RSEntityParam[0];
                Err.info("Cann't get mapping from schema. Settings entity params are not allowed.");
            } else {
                // Throws if an entity referenced by a parameter is missing from the mapping, so
                // mkFunc fails instead of returning a partial instance.
                eParamsData1 = getEntityParamsData(entityParams, mappingOrNull);
            }
            return new ParametersFunc(vParamsData1, eParamsData1, lParamsData1,
                                      queryArgs);
        }

        private ParametersFunc(RSValueParam[] vParamsData, RSEntityParam[] eParamsData, RSValueParam[] lParamsData, 
                               elmevio.odl.intf.types.query.RSQueryArgs paramsArgs)
        {
            this.vParamsData = vParamsData;
            this.eParamsData = eParamsData;
            this.lParamsData = lParamsData;
            this.paramsArgs = paramsArgs;
            // All flags start false, so GetParameters on a fresh instance returns an empty
            // Parameters.
            this.paramsSetState = new bool[paramsArgs.size()];
        }

        //WRAPPER retrives count of simple parameters
        public int GetValueParametersCount()
        {
            return vParamsData.Length;
        }

        //WRAPPER retrives a simple parameter $!$ name $!$, makeing sense for a given $!$ _inx $!$
        public String GetValueParameterName(int _ndx)
        {
            return getValueParam(_ndx).name;
        }

        //WRAPPER simple parameter type ("boolean", "datetime", "decimal", 
        //"integer", "string")
        public String GetValueParameterType(int _ndx)
        {
            return getValueParam(_ndx).getTypeDesc();
        }

        //WRAPPER get simple parameter value for a given $!$ _inx $!$
        public String GetValueParameterValue(int _ndx)
        {
            String name = getValueParam(_ndx).name;
            // A value parameter keeps its single value at position 0 of its argument's list; an
            // argument with no value reads as an empty string.
            return getParamValue(name, 0);
        }

        //WRAPPER set simple parameter value for a given $!$ _inx $!$
        public void SetValueParameterValue(int _ndx, String _value)
        {
            RSValueParam param = getValueParam(_ndx);
            // Passing true lets null through for boolean parameters, where it clears the value;
            // every other type needs a non-null value that matches the type.
            checkType(param, _value, true);
            // Non-elastic: position 0 can be written when the argument has no value or already
            // holds an item, but nothing is ever appended past the end of the list.
            setParamValue(param.name, 0, _value, false);
        }

        private RSValueParam getValueParam(int _ndx)
        {
            // Rejects negative and too-large indices with a logged Exception; the same check
            // guards the entity and list arrays below.
            if ((_ndx < 0) || (_ndx >= vParamsData.Length)) 
            {
                throw err("Index out of bounds: " + _ndx);
            }
            return vParamsData[_ndx];
        }

        //WRAPPER retrives count of entity parameters
        public int GetEntityParametersCount()
        {
            return eParamsData.Length;
        }

        //WRAPPER retrives an entity parameter $!$ name $!$, makeing sense for a given $!$ _inx $!$
        public String GetEntityParameterName(int _ndx)
        {
            return getEntityParam(_ndx).name;
        }

        //WRAPPER retrives an entity parameter $!$ type $!$
        public String GetEntityParameterType(int _ndx)
        {
            return getEntityParam(_ndx).type;
        }

        //WRAPPER retrives an entity parameter keys count
        public int GetEntityParameterKeysCount(int _ndx)
        {
            // The key count comes from the entity's primary-key columns; 0 is possible and was
            // logged when the entity was built.
            return getEntityParam(_ndx).keys.Length;
        }

        //WRAPPER retrives an entity parameter key $!$ name $!$, makeing sense for a given $!$ _key_ndx $!$
        public String GetEntityParameterKeyName(int _entity_ndx, int _key_ndx)
        {
            RSValueParam key = getEntityKey(getEntityParam(_entity_ndx), _key_ndx);
            return key.name;
        }

        //WRAPPER retrives an entity parameter key $!$ type $!$, makeing sense for a given $!$ _key_ndx $!$
        public String GetEntityParameterKeyType(int _entity_ndx, int _key_ndx)
        {
            return getEntityKey(getEntityParam(_entity_ndx), _key_ndx).getTypeDesc();
        }

        //WRAPPER retrives an entity parameter key $!$ value $!$, makeing sense for a given $!$ _ndx $!$
        public String GetEntityParameterKeyValue(int _entity_ndx, int _key_ndx)
        {
            String entityName = getEntityParam(_entity_ndx).name;
            // An entity parameter's argument stores one value per key, so the key index is a
            // position within that argument's list.
            return getParamValue(entityName, _key_ndx);
        }

        //WRAPPER set an entity parameter key $!$ value $!$, makeing sense for a given $!$ _ndx $!$
        public void SetEntityParameterKeyValue(int _entity_ndx, int _key_ndx, String _value)
        {
            RSEntityParam entity = getEntityParam(_entity_ndx);
            RSValueParam param = getEntityKey(entity, _key_ndx);
            // Passing false rejects null for every key type.
            checkType(param, _value, false);
            // Non-elastic like value parameters: a key can be replaced only at a position the
            // argument already holds, or at 0 when the argument has no value.
            setParamValue(entity.name, _key_ndx, _value, false);
        }

        private RSEntityParam getEntityParam(int _ndx)
        {
            if ((_ndx < 0) || (_ndx >= eParamsData.Length)) 
            {
                throw err("Index out of bounds: " + _ndx);
            }
            return eParamsData[_ndx];
        }

        private RSValueParam getEntityKey(RSEntityParam entity, int _key_ndx)
        {
            RSValueParam[] keys = entity.keys;
            if ((_key_ndx < 0) || (_key_ndx >= keys.Length)) 
            {
                throw err("Index out of bounds: " + _key_ndx);
            }
            return keys[_key_ndx];
        }

        //WRAPPER retrives count of list parameters
        public int GetListParametersCount()
        {
            return lParamsData.Length;
        }

        //WRAPPER retrives a list parameter $!$ name $!$, makeing sense for a given $!$ _inx $!$
        public String GetListParameterName(int _ndx)
        {
            return getListParam(_ndx).name;
        }

        //WRAPPER retrives a list parameter $!$ type $!$, makeing sense for a given $!$ _inx $!$
        public String GetListParameterType(int _ndx)
        {
            return getListParam(_ndx).getTypeDesc();
        }

        //WRAPPER retrives a list parameter items count, makeing sense for a given $!$ _inx $!$
        public int GetListParameterItemsCount(int _ndx)
        {
            String name = getListParam(_ndx).name;
            // The number of items the list argument holds now; 0 when the argument has no value.
            return getParamSize(name);
        }

        //WRAPPER retrives a list parameter $!$ value $!$ at the $!$ _inx $!$ position,
        //$!$ _inx $!$ is a position of the item on the list, makeing sense for a given $!$ _inx $!$ of the parameter
        public String GetListParameterValue(int _ndx, int _list_ndx)
        {
            String name = getListParam(_ndx).name;
            // Reading at or past the current item count throws instead of returning an empty
            // string.
            return getParamValue(name, _list_ndx);
        }

        //WRAPPER set a list parameter $!$ value $!$ at the $!$ _inx $!$ position,
        // $!$ _value $!$ may be null, $!$ _list_ndx $!$ may be a new position in the list (any item with a greater position will be erased)
        public void SetListParameterValue(int _ndx, int _list_ndx, String _value)
        {
            RSValueParam param = getListParam(_ndx);
            // Null is accepted only for boolean list parameters, and it clears the whole list, not
            // just the item at _list_ndx.
            checkType(param, _value, true);
            // Elastic: _list_ndx may equal the current item count to append one item, e.g. items
            // [a, b] with index 2 and value c give [a, b, c]; index 3 throws, and an index below
            // the count replaces that one item and keeps the others.
            setParamValue(param.name, _list_ndx, _value, true);
        }

        private RSValueParam getListParam(int _ndx)
        {
            if ((_ndx < 0) || (_ndx >= lParamsData.Length)) 
            {
                throw err("Index out of bounds: " + _ndx);
            }
            return lParamsData[_ndx];
        }

        //WRAPPER creates a RSQueryArgs structure based on parameter values. Note that only actually changed parameter values take part
        //in the creation. Others are skipped and thus they become type's default values
        public Parameters GetParameters()
        {
            // Builds a new collection from flagged positions only, in paramsArgs order; e.g. with
            // three arguments where only the second was written, the result holds just that one
            // argument.
            elmevio.odl.intf.types.query.RSQueryArgs args = elmevio.odl.intf.types.query.RSQueryArgs.EMPTY;
            for (int i = 0; i < paramsArgs.size(); i++) {
                if (paramsSetState[i]) {
                        args = args.add(paramsArgs.get(i));
                }
            }
            return new Parameters(args);
        }

        /// <summary>
        /// Linear search by name over paramsArgs, in which only the first argument with that name
        /// counts; an argument that is neither none nor a value list goes to Err.errM.
        /// </summary>
        private int getParamSize(String name)
        {
            for (int i = 0; i < paramsArgs.size(); i++) {
                elmevio.odl.intf.types.query.RSQueryArg arg = paramsArgs.get(i);
                if (arg.getName().Equals(name)) {
                    elmevio.odl.intf.types.query.RSQueryArgValue value = arg.getValue();
                    // An argument with no value counts as an empty list.
                    if (value.isNone()) {
                        return 0;
                    }
                    if (value.isValue()) {
                        return value.asValue().size();
                    } else {
                        throw Err.errM(value);
                    }
                }
            }
            throw err("cann't find param " + name);
        }

        private String getParamValue(String name, int _ndx)
        {
            for (int i = 0; i < paramsArgs.size(); i++) {
                elmevio.odl.intf.types.query.RSQueryArg arg = paramsArgs.get(i);
                if (arg.getName().Equals(name)) {
                    elmevio.odl.intf.types.query.RSQueryArgValue value = arg.getValue();
                    if (value.isNone()) {
                        // An argument with no value reads as an empty string at any index, while a
                        // value list throws for an index at or past its size.
                        return "";
                    }
                    if (value.isValue()) {
                        elmevio.odl.intf.types.datatypes.DataValueArray list = value.asValue();
                        if (_ndx < list.size()) {
                            return list.get(_ndx);
                        } else {
                            throw err("index out of bounds for param " + name);
                        }
                    } else {
                        throw Err.errM(value);
                    }
                }
            }
            throw err("cann't find param " + name);
        }

        /// <summary>
        /// Replaces the first argument named name with a rebuilt one that keeps the name and
        /// carries the updated value, then flags its position so GetParameters includes it; an
        /// unknown name throws.
        /// </summary>
        private void setParamValue(String name, int _ndx, String value, bool elastic)
        {
            for (int i = 0; i < paramsArgs.size(); i++) {
                elmevio.odl.intf.types.query.RSQueryArg arg = paramsArgs.get(i);
                if (arg.getName().Equals(name)) {
                    // updParamValue can throw before paramsArgs or the flag is touched, so a
                    // rejected write leaves both as they were.
                    elmevio.odl.intf.types.query.RSQueryArgValue updArgValue = updParamValue(arg.getValue(), _ndx, value, elastic);
                    paramsArgs = paramsArgs.put(i, 
                                    elmevio.odl.intf.types.query.RSQueryArg.create(arg.getName(), 
                                                                               updArgValue));
                    paramsSetState[i] = true;
                    return;
                }
            }
            throw err("cann't find param " + name);
        }

        /// <summary>
        /// Computes the new argument value from the old one. Cases: no value, index 0 and a value
        /// give a one-item list; no value and null stay no value; no value and any other index
        /// throw; a value list and null become no value; an index inside the list replaces that
        /// item; an index equal to the size appends only when elastic; anything else throws.
        /// </summary>
        private static elmevio.odl.intf.types.query.RSQueryArgValue updParamValue(elmevio.odl.intf.types.query.RSQueryArgValue argValue, int _ndx, 
                                                              String value, bool elastic)
        {
            if (argValue.isNone()) {
                if (_ndx != 0) {
                    throw err("setting arguments must be done incrementaly");
                }
                if (value != null) {
                    return elmevio.odl.intf.types.query.RSQueryArgValue.createValue(elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY.add(value));
                } else {
                    return argValue;
                }
            }
            if (argValue.isValue()) {
                // Null clears the whole list whatever _ndx is; this is how a boolean parameter
                // goes back to having no value.
                if (value == null) {
                    return elmevio.odl.intf.types.query.RSQueryArgValue.createNone();
                }
                elmevio.odl.intf.types.datatypes.DataValueArray list = argValue.asValue();
                if (_ndx < list.size()) {
                    return elmevio.odl.intf.types.query.RSQueryArgValue.createValue(list.put(_ndx, value));
                }
                if (elastic) {
                    if (_ndx > list.size()) {
                        throw err("setting arguments must be done incrementaly");
                    }
                    return elmevio.odl.intf.types.query.RSQueryArgValue.createValue(list.add(value));
                }
                throw err("index " + _ndx + " out of bounds for param ");
            }
            throw Err.errM(argValue);
        }

        /// <summary>
        /// valueParam is true for value and list parameters and false for entity keys; null passes
        /// only when it is true and the type is boolean. A non-null value is checked as text
        /// against the parameter's data type, and a failure throws with the type name from
        /// getTypeDesc in the message.
        /// </summary>
        private static void checkType(RSValueParam param, String value, bool valueParam)
        {
            if (value == null) {
                if (! valueParam || ! param.type.eq(elmevio.odl.intf.types.datatypes.DataType.createBoolean())) {
                    throw err("null value can be set only for boolean value parameter");
                }
            } else {
                if (! elmevio.odl.intf.types.query.RSQueryArgHelper.isTypeCorrect(value, param.type)) {
                    throw err("Value '" + value + "' isn't " + param.getTypeDesc() + " type");
                }
            }
        }

        /// <summary>
        /// Logs desc through Err.info and then throws the Exception itself, so a call written as
        /// throw err(...) ends inside this method; the Exception return type lets callers write it
        /// in a throw statement.
        /// </summary>
        private static Exception err(String desc)
        {
            Err.info(desc);
            throw new Exception(desc);
        }

        /// <summary>
        /// Name and data type of one value parameter or entity key; ix is its position in the array
        /// it was built into.
        /// </summary>
        private class RSValueParam
        {
            public readonly int ix;
            public readonly String name;
            public readonly elmevio.odl.intf.types.datatypes.DataType type;

            public RSValueParam(int ix, String name, elmevio.odl.intf.types.datatypes.DataType type)
            {
                this.ix = ix;
                this.name = name;
                this.type = type;
            }

            /// <summary>
            /// Maps the data type to the lowercase names that the public type getters return; a
            /// type outside these six goes to Err.errM.
            /// </summary>
            public String getTypeDesc()
            {
                if (type.isInteger()) {
                    return "integer";
                } else if (type.isBoolean()) {
                    return "boolean";
                } else if (type.isDecimal()) {
                    return "decimal";
                } else if (type.isString()) {
                    return "string";
                } else if (type.isDatetime()) {
                    return "datetime";
                } else if (type.isError()) {
                    return "error";
                } else throw Err.errM(type);
            }
        }

        /// <summary>
        /// Entity parameter: name is the parameter's key in the schema, type is the name of the
        /// referenced entity, and keys describe its primary-key columns in mapping order.
        /// </summary>
        private class RSEntityParam
        {
            public readonly int ix;
            public readonly String name;
            public readonly String type;
            public readonly RSValueParam[] keys;

            public RSEntityParam(int ix, String name, String type, RSValueParam[] keys)
            {
                this.ix = ix;
                this.name = name;
                this.type = type;
                this.keys = keys;
            }
        }

        /// <summary>
        /// Holds either the SQL or the XML entity mapping, one per constructor, and answers
        /// primary-key lookups from the one that is set.
        /// </summary>
        private class EntitiesMapping
        {
            private readonly elmevio.odl.intf.types.erschema.EntitiesSQLMapping sqlOrNull;
            private readonly elmevio.odl.intf.types.erschema.EntitiesXMLMapping xmlOrNull;

            public EntitiesMapping(elmevio.odl.intf.types.erschema.EntitiesSQLMapping sql)
            {
                this.sqlOrNull = sql;
                this.xmlOrNull = null;
            }

            public EntitiesMapping(elmevio.odl.intf.types.erschema.EntitiesXMLMapping xml)
            {
                this.sqlOrNull = null;
                this.xmlOrNull = xml;
            }

            /// <summary>
            /// Returns null when the entity is not in the mapping.
            /// </summary>
            public elmevio.odl.intf.types.erschema.PKColumns tryGetPKColumns(String entity)
            {
                if (sqlOrNull != null) {
                    return tryGetSQLPKColumns(sqlOrNull, entity);
                }
                if (xmlOrNull != null) {
                    return tryGetXMLPKColumns(xmlOrNull, entity);
                }
                throw Err.err();
            }

            private static elmevio.odl.intf.types.erschema.PKColumns tryGetSQLPKColumns(elmevio.odl.intf.types.erschema.EntitiesSQLMapping sql, String entity) 
            {
                elmevio.odl.intf.types.erschema.EntitySQLMapping mapOrNull = sql.tryGet(entity);
                if (mapOrNull != null) {
                    return mapOrNull.getPkCols();
                }
                return null;
            }

            private static elmevio.odl.intf.types.erschema.PKColumns tryGetXMLPKColumns(elmevio.odl.intf.types.erschema.EntitiesXMLMapping xml, String entity) 
            {
                elmevio.odl.intf.types.erschema.EntityXMLMapping mapOrNull = xml.tryGet(entity);
                if (mapOrNull != null) {
                    // The XML entry's key columns go through PKColumns.EMPTY.add, so both mapping
                    // kinds return the same PKColumns type.
                    return elmevio.odl.intf.types.erschema.PKColumns.EMPTY.add(mapOrNull.getPkCols());
                }
                return null;
            }
        }

        /// <summary>
        /// A null schema gives null, which mkFunc treats as having no entity parameters; a mapping
        /// that is neither SQL nor XML goes to Err.errM.
        /// </summary>
        private static EntitiesMapping tryGetEntitiesMapping(elmevio.odl.intf.types.erschema.ODDLSchema oddlOrNull)
        {
            if (oddlOrNull != null) {
                elmevio.odl.intf.types.erschema.Mapping mapping = oddlOrNull.getMapping();
                if (mapping.isSql()) {
                    return new EntitiesMapping(mapping.asSql().getEntities());
                } else if (mapping.isXml()) {
                    return new EntitiesMapping(mapping.asXml().getEntities());
                } else throw Err.errM(mapping);
            }
            return null;
        }

        private static RSValueParam[] getValueParamsData(elmevio.odl.intf.types.query.RSQueryValueParams vparams)
        {
            return mkRSValueParams(
                        getValueParams(false,
                                    vparams));
        }

        private static RSValueParam[] getListParamsData(elmevio.odl.intf.types.query.RSQueryValueParams vparams)
        {
            return mkRSValueParams(
                        getValueParams(true,
                                    vparams));
        }

        /// <summary>
        /// Copies the entries whose list flag equals list into a new map under their original keys,
        /// so the calls with false and true split the source into two disjoint groups.
        /// </summary>
        private static elmevio.odl.intf.types.query.RSQueryValueParams getValueParams(bool list, elmevio.odl.intf.types.query.RSQueryValueParams vparams)
        {
            elmevio.odl.intf.types.query.RSQueryValueParams result = elmevio.odl.intf.types.query.RSQueryValueParams.EMPTY;
            elmevio.odl.intf.types.query.RSQueryValueParams.Entry[] entries = vparams.getAll();
            for(int i = 0; i < entries.Length; i++) {
                elmevio.odl.intf.types.query.RSQueryValueParams.Entry entry = entries[i];
                if (list == entry.value.getList()) {
                    result = result.put(entry.key, entry.value);
                }
            }
            return result;
        }

        private static RSValueParam[] mkRSValueParams(elmevio.odl.intf.types.query.RSQueryValueParams vparams) 
        {
            // The array length comes from size() while filling walks getAll(); ix is the position
            // in getAll order, which becomes the public index.
            RSValueParam[] res = new RSValueParam[vparams.size()];
            elmevio.odl.intf.types.query.RSQueryValueParams.Entry[] entries = vparams.getAll();
            for(int i = 0; i < entries.Length; i++) {
                elmevio.odl.intf.types.query.RSQueryValueParams.Entry entry = entries[i];
                res[i] = new RSValueParam(i, entry.key, entry.value.getSimpleType());
            }
            return res;
        }

        /// <summary>
        /// Each entity parameter's position in getAll order becomes its public index, and its keys
        /// are looked up in the mapping by the referenced entity name.
        /// </summary>
        private static RSEntityParam[] getEntityParamsData(elmevio.reportschema.document.RSEntityParams eparams, EntitiesMapping mapping)
        {
            RSEntityParam[] eParams = new RSEntityParam[eparams.size()];
            elmevio.reportschema.document.RSEntityParams.Entry[] eparamEntries = eparams.getAll();
            for (int i = 0; i < eparamEntries.Length; i++) {
                elmevio.reportschema.document.RSEntityParams.Entry eparamEntry = eparamEntries[i];
                String entityName = eparamEntry.value.getRef().getEntityName();
                RSValueParam[] keys = getEntityKeys(entityName, mapping);
                eParams[i] = new RSEntityParam(i, eparamEntry.key, entityName, keys);
            }
            return eParams;
        }

        private static RSValueParam[] getEntityKeys(String entity, EntitiesMapping mapping)
        {
            // A missing entity throws out of mkFunc; an entity with no key columns is kept with an
            // empty key array and only logged.
            elmevio.odl.intf.types.erschema.PKColumns cols = mapping.tryGetPKColumns(entity);
            if (cols == null) {
                throw err("mapping doesn't have entity: " + entity);
            }
            RSValueParam[] keys = new RSValueParam[cols.size()];
            for (int j = 0; j < keys.Length; j++) {
                elmevio.odl.intf.types.erschema.PKColumn col = cols.get(j);
                // Key names are the SQL column names and key types are the ER types of the
                // primary-key columns.
                keys[j] = new RSValueParam(j, col.getSqlColumn(), col.getErType());
            }
            if (keys.Length == 0) {
                Err.info("entity " + entity + " doesn't have key");
            }
            return keys;
        }

        /// <summary>
        /// Any exception from the reader is logged and turned into null, so mkFunc can fall back to
        /// an empty instance.
        /// </summary>
        private static elmevio.reportschema.fileFormat.ElmevioGrs tryReadGrs(String file)
        {
            try {
                elmevio.ui.host.dotnet.fileop.FileOperationsHandlerImpl opHandler = new elmevio.ui.host.dotnet.fileop.FileOperationsHandlerImpl(new elmevio.ui.appLogic.intf.ErrorFuncImpl());
                return opHandler.tryReadGrs(elmevio.ui.compLib.types.FSPath.create(file));
            } catch (Exception ex) {
                Err.info(ex);
                return null;
            }
        }
    }
}
