/*
 * Converts values from the odl interface data model into their file-format counterparts: data
 * types, typed values, tree data with its field data and arrays, tree-data limits, and query
 * parameter types. Every method is static and keeps no state, and each one rebuilds its result by
 * dispatching on the source's kind or walking its entries. Nested structures recurse through the
 * overloads. Tree data maps each entry's field data, and field data maps its array or ident parts
 * back through the overload for their type. Collections start from an EMPTY value and reassign the
 * result of every put or add, and an unrecognised kind throws the error built by Err.errM.
 */
namespace elmevio.fileformat.mapper.helpers
{
    /// <summary>
    /// Each overload is chosen by the static type of its argument, so a source property typed
    /// differently would silently route to another overload or fail to compile.
    /// </summary>
    public class MapperOdlToFF
    {
        /// <summary>
        /// Tests the kind predicates in a fixed order (integer, boolean, decimal, string, datetime,
        /// error) and returns the matching factory result; the first predicate that answers true
        /// wins. A null d throws NullReferenceException at the first test.
        /// </summary>
        public static elmevio.fileformat.types.datatypes.DataType map(elmevio.odl.intf.types.datatypes.DataType d)
        {

            elmevio.fileformat.types.datatypes.DataType result;
            if (d.isInteger())
            {
                result = elmevio.fileformat.types.datatypes.DataType.createInteger();
                return result;
            }
            else
            {
                if (d.isBoolean())
                {
                    result = elmevio.fileformat.types.datatypes.DataType.createBoolean();
                    return result;
                }
                else
                {
                    if (d.isDecimal())
                    {
                        result = elmevio.fileformat.types.datatypes.DataType.createDecimal();
                        return result;
                    }
                    else
                    {
                        if (d.isString())
                        {
                            result = elmevio.fileformat.types.datatypes.DataType.createString();
                            return result;
                        }
                        else
                        {
                            if (d.isDatetime())
                            {
                                result = elmevio.fileformat.types.datatypes.DataType.createDatetime();
                                return result;
                            }
                            else
                            {
                                if (d.isError())
                                {
                                    result = elmevio.fileformat.types.datatypes.DataType.createError();
                                    return result;
                                }
                                else
                                {
                                    // Reached for any kind outside the six above, so a kind added
                                    // on the odl side makes every mapping that meets it throw
                                    // until a branch is added here.
                                    throw ocean.common.Err.errM(d);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The object from tryGetValue is handed to create as is; only its type is converted.
        /// Arguments evaluate left to right, so tryGetValue runs before the type mapping, and an
        /// unsupported type throws before create is called.
        /// </summary>
        public static elmevio.fileformat.types.datatypes.TypedValue map(elmevio.odl.intf.types.datatypes.TypedValue t)
        {

            elmevio.fileformat.types.datatypes.TypedValue result = elmevio.fileformat.types.datatypes.TypedValue.create(t.tryGetValue(), elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(t.getType()));
            return result;
        }

        /// <summary>
        /// Walks getAll in its enumeration order and puts each key with its mapped field data into
        /// a fresh tree. An empty source yields TreeData.EMPTY itself.
        /// </summary>
        public static elmevio.fileformat.types.datatypes.TreeData map(elmevio.odl.intf.types.datatypes.TreeData t)
        {

            elmevio.fileformat.types.datatypes.TreeData r = elmevio.fileformat.types.datatypes.TreeData.EMPTY;

            {
                // The enumerator is non-generic, so each element is cast below, and an element
                // that is not an Entry throws InvalidCastException.
                System.Collections.IEnumerator enumerator = (t.getAll()).GetEnumerator();
                elmevio.odl.intf.types.datatypes.TreeData.Entry x;
                while (enumerator.MoveNext())
                {
                    x = ((elmevio.odl.intf.types.datatypes.TreeData.Entry)enumerator.Current);
                    {
                        // Null entries are dropped rather than mapped, so the result can hold
                        // fewer keys than the source.
                        if (x != null)
                            r = r.put(x.key, elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(x.value));
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Dispatches on the field's kind in the order scalar, array, null, error, ident. Scalars
        /// pass through, while arrays and idents are converted recursively.
        /// </summary>
        private static elmevio.fileformat.types.datatypes.FieldData map(elmevio.odl.intf.types.datatypes.FieldData f)
        {

            elmevio.fileformat.types.datatypes.FieldData result;
            if (f.isScalar())
            {
                // The scalar value is handed to createScalar unconverted.
                result = elmevio.fileformat.types.datatypes.FieldData.createScalar(f.asScalar());
                return result;
            }
            else
            {
                if (f.isArr())
                {
                    result = elmevio.fileformat.types.datatypes.FieldData.createArr(elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(f.asArr()));
                    return result;
                }
                else
                {
                    if (f.isNull())
                    {
                        result = elmevio.fileformat.types.datatypes.FieldData.createNull();
                        return result;
                    }
                    else
                    {
                        if (f.isError())
                        {
                            result = elmevio.fileformat.types.datatypes.FieldData.createError();
                            return result;
                        }
                        else
                        {
                            if (f.isIdent())
                            {
                                // asIdent's result goes through whichever map overload matches its
                                // static type, so ident contents are converted with the same rules
                                // as the rest of the tree.
                                result = elmevio.fileformat.types.datatypes.FieldData.createIdent(elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(f.asIdent()));
                                return result;
                            }
                            else
                            {
                                // Any field kind beyond the five above throws with the field
                                // itself as the error's subject.
                                throw ocean.common.Err.errM(f);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies elements by index from 0 to size minus 1 without converting them, so order is
        /// kept. A size of 0 returns DataValueArray.EMPTY.
        /// </summary>
        private static elmevio.fileformat.types.datatypes.DataValueArray map(elmevio.odl.intf.types.datatypes.DataValueArray a)
        {

            elmevio.fileformat.types.datatypes.DataValueArray r = elmevio.fileformat.types.datatypes.DataValueArray.EMPTY;

            {
                int index = 0, count = a.size();
                int ix;
                for (; index < count; ++index)
                {
                    ix = index;
                    {
                        r = r.add(a.get(ix));
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Maps each element by index and appends it. For a source of three elements the result is
        /// EMPTY.add(m0).add(m1).add(m2), keeping the source order.
        /// </summary>
        private static elmevio.fileformat.types.datatypes.ArrData map(elmevio.odl.intf.types.datatypes.ArrData a)
        {

            elmevio.fileformat.types.datatypes.ArrData r = elmevio.fileformat.types.datatypes.ArrData.EMPTY;

            {
                int index = 0, count = a.size();
                int ix;
                for (; index < count; ++index)
                {
                    ix = index;
                    {
                        r = r.add(elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(a.get(ix)));
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Public entry for converting limits: null maps to null, and anything else goes to the
        /// private map overload, which is only reached through here from outside this class.
        /// </summary>
        public static elmevio.fileformat.types.datatypes.TreeDataLimits tryMap(elmevio.odl.intf.types.datatypes.TreeDataLimits pOrNull)
        {

            elmevio.fileformat.types.datatypes.TreeDataLimits result;
            if (pOrNull == null)
            {
                result = null;
                return result;
            }
            else
            {
                result = elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(pOrNull);
                return result;
            }
        }

        /// <summary>
        /// Same walk as the tree-data overload: entries come in getAll order, null entries are
        /// skipped, and each value goes through the overload for its type.
        /// </summary>
        private static elmevio.fileformat.types.datatypes.TreeDataLimits map(elmevio.odl.intf.types.datatypes.TreeDataLimits t)
        {

            elmevio.fileformat.types.datatypes.TreeDataLimits r = elmevio.fileformat.types.datatypes.TreeDataLimits.EMPTY;

            {
                System.Collections.IEnumerator enumerator = (t.getAll()).GetEnumerator();
                elmevio.odl.intf.types.datatypes.TreeDataLimits.Entry x;
                while (enumerator.MoveNext())
                {
                    x = ((elmevio.odl.intf.types.datatypes.TreeDataLimits.Entry)enumerator.Current);
                    {
                        if (x != null)
                            r = r.put(x.key, elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(x.value));
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// The more-data value is passed through unchanged; only the children are converted.
        /// </summary>
        private static elmevio.fileformat.types.datatypes.ArrDataLimits map(elmevio.odl.intf.types.datatypes.ArrDataLimits a)
        {

            elmevio.fileformat.types.datatypes.ArrDataLimits result = elmevio.fileformat.types.datatypes.ArrDataLimits.create(a.getMoreData(), elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(a.getChildren()));
            return result;
        }

        /// <summary>
        /// Maps each limits element by index, keeping order; an empty source returns
        /// TreeDataLimitsArray.EMPTY.
        /// </summary>
        private static elmevio.fileformat.types.datatypes.TreeDataLimitsArray map(elmevio.odl.intf.types.datatypes.TreeDataLimitsArray a)
        {

            elmevio.fileformat.types.datatypes.TreeDataLimitsArray result = elmevio.fileformat.types.datatypes.TreeDataLimitsArray.EMPTY;

            {
                int index = 0, count = a.size();
                int ix;
                for (; index < count; ++index)
                {
                    ix = index;
                    {
                        result = result.add(elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(a.get(ix)));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a query parameter type by reading its simple type once and testing it in the same
        /// kind order as map(DataType). Within the matched kind, getList picks the list or single
        /// factory, so a string with getList true becomes createStringList. getList is only called
        /// once a kind has matched.
        /// </summary>
        public static elmevio.fileformat.types.datatypes.DataType map(elmevio.odl.intf.types.query.ParamDataType value)
        {

            elmevio.odl.intf.types.datatypes.DataType sc = value.getSimpleType();
            elmevio.fileformat.types.datatypes.DataType result;
            {
                if (sc.isInteger())
                {
                    if (value.getList())
                    {
                        result = elmevio.fileformat.types.datatypes.DataType.createIntegerList();
                    }
                    else
                    {
                        result = elmevio.fileformat.types.datatypes.DataType.createInteger();
                    }
                }
                else
                {
                    if (sc.isBoolean())
                    {
                        if (value.getList())
                        {
                            result = elmevio.fileformat.types.datatypes.DataType.createBooleanList();
                        }
                        else
                        {
                            result = elmevio.fileformat.types.datatypes.DataType.createBoolean();
                        }
                    }
                    else
                    {
                        if (sc.isDecimal())
                        {
                            if (value.getList())
                            {
                                result = elmevio.fileformat.types.datatypes.DataType.createDecimalList();
                            }
                            else
                            {
                                result = elmevio.fileformat.types.datatypes.DataType.createDecimal();
                            }
                        }
                        else
                        {
                            if (sc.isString())
                            {
                                if (value.getList())
                                {
                                    result = elmevio.fileformat.types.datatypes.DataType.createStringList();
                                }
                                else
                                {
                                    result = elmevio.fileformat.types.datatypes.DataType.createString();
                                }
                            }
                            else
                            {
                                if (sc.isDatetime())
                                {
                                    if (value.getList())
                                    {
                                        result = elmevio.fileformat.types.datatypes.DataType.createDatetimeList();
                                    }
                                    else
                                    {
                                        result = elmevio.fileformat.types.datatypes.DataType.createDatetime();
                                    }
                                }
                                else
                                {
                                    // For the error kind both branches call createError, so the
                                    // list flag has no effect and an error list parameter maps to
                                    // the plain error type.
                                    if (sc.isError())
                                    {
                                        if (value.getList())
                                        {
                                            result = elmevio.fileformat.types.datatypes.DataType.createError();
                                        }
                                        else
                                        {
                                            result = elmevio.fileformat.types.datatypes.DataType.createError();
                                        }
                                    }
                                    else
                                    {
                                        // The error is built from the simple type sc, not from the
                                        // whole parameter value.
                                        throw ocean.common.Err.errM(sc);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
