/*
 * Evaluates ordered for-expressions over XML-backed tree data and returns their results as an
 * array field. computeForExprRecords turns the iteration part into records in one of several ways:
 * it draws entity domains from the tree walker and filters them with the value computer,
 * concatenates joined entities, reuses a group held on the environment stack, or builds group-by
 * groups keyed by a length-prefixed string. tryComputeIterExpr then pushes each record, with its
 * group if any, as a new frame at index 0 of the environment stack. For each frame it builds that
 * iteration's tree through XmlQueryComputer, computes typed sort keys, and sorts the results with
 * doCompare. Errors from sub-expressions travel back as error values, while unexpected variant
 * cases throw through Err.
 */
using System;
using System.Collections;
using com.ms.vjsharp.lang;
using ocean.common;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl_xml.types;
using elmevio.odl_xml.helpers;
using elmevio.odl_xml.engine.helpers;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using XmlEnvStack = elmevio.odl_xml.types.XmlEnvStack;
using XmlEnvStackElem = elmevio.odl_xml.types.XmlEnvStackElem;
using XmlEnvStackRecords = elmevio.odl_xml.types.XmlEnvStackRecords;
using XmlForResult = elmevio.odl_xml.types.XmlForResult;
using XmlForResultOrError = elmevio.odl_xml.types.XmlForResultOrError;
using XmlRecords = elmevio.odl_xml.types.XmlRecords;
using XmlRecordsOrError = elmevio.odl_xml.types.XmlRecordsOrError;
using StringOrNull = elmevio.odl_xml.types.StringOrNull;
using StringNullOrError = elmevio.odl_xml.types.StringNullOrError;
using BoolOrError = elmevio.odl_xml.types.BoolOrError;
using XmlForSorter = elmevio.odl_xml.types.XmlForSorter;
using XmlTypedValue = elmevio.odl_xml.types.XmlTypedValue;
using Sorter = elmevio.odl.helpers.Sorter;

namespace elmevio.odl_xml.engine {

/// <summary>
/// Holds the query context for one evaluation and passes it, unchanged, to the value computer, the
/// data type computer and the tree walker. Its methods return new stacks and collections rather
/// than changing the ones they receive.
/// </summary>
public class XmlIterExprComputer {

    /// <summary>
    /// The schema, arguments and parameters below are not used directly here. They are handed on to
    /// XmlDataTypeComputer, XmlEnvRefHelper, processRootNode and the walker's path methods.
    /// </summary>
    private readonly ERSchema er;
    private readonly RSQueryArgs args;
    private readonly RSQueryParams @params;
    private readonly RSQueryValueParams valueParams;
    private readonly TreeData tree;
    private readonly TreeDataWalker treeWalker;
    private readonly XmlQueryComputer computer;
    /// <summary>
    /// Built in the constructor from the same context. It evaluates filters, sort expressions and
    /// group key expressions against a given stack.
    /// </summary>
    private readonly XmlValueExprComputer valueComputer;
    private readonly EntitiesXMLMapping xmlMapping;

    /// <summary>
    /// A single shared dummy error returned whenever a step fails without a more specific error,
    /// such as a missing group, an unknown entity name or an unresolved domain.
    /// </summary>
    private static readonly DataErrorInfo ERROR = DataErrorInfo.createDummy();


    /// <summary>
    /// Convenience entry point: builds a fresh computer for this one call and evaluates the
    /// expression against the given stack and root node.
    /// </summary>
    public static FieldData tryComputeIterExpr(OrderedForExpr expr, RSQueryNode root, ERSchema er,
            EntitiesXMLMapping xmlMapping, TreeData tree, RSQueryArgs args, RSQueryParams @params,
            RSQueryValueParams valueParams, XmlEnvStack stack, TreeDataWalker treeWalker, XmlQueryComputer computer) {

        return new XmlIterExprComputer(er, xmlMapping, tree, args,  @params,
                valueParams, treeWalker, computer).tryComputeIterExpr(expr, stack, root);
    }

    /// <summary>
    /// Builds a computer that can be reused for several calls. No state changes between calls,
    /// because every field is readonly.
    /// </summary>
    public static XmlIterExprComputer create(ERSchema er,
            EntitiesXMLMapping xmlMapping, TreeData tree, RSQueryArgs args, RSQueryParams @params,
            RSQueryValueParams valueParams, TreeDataWalker treeWalker, XmlQueryComputer computer) {

        return new XmlIterExprComputer(er, xmlMapping, tree, args,  @params,
                valueParams, treeWalker, computer);
    }

    private XmlIterExprComputer(ERSchema er, EntitiesXMLMapping xmlMapping, TreeData tree, RSQueryArgs args,
            RSQueryParams @params, RSQueryValueParams valueParams, TreeDataWalker treeWalker,
            XmlQueryComputer computer) {

        this.er = er;
        this.args = args;
        this.@params = @params;
        this.valueParams = valueParams;
        this.tree = tree;
        this.treeWalker = treeWalker;
        this.computer = computer;
        this.xmlMapping = xmlMapping;
        // Created last, from the already stored context, and given this instance, so the value
        // computer holds a reference back to this iteration computer.
        valueComputer = XmlValueExprComputer.create(er, tree, args, @params, valueParams, treeWalker, this);
    }

    /// <summary>
    /// Returns an array field with one element per iteration record, an error field when the
    /// records, a sort value or a nested step fails, or null when a sort expression's data type
    /// cannot be determined.
    /// </summary>
    public virtual FieldData tryComputeIterExpr(OrderedForExpr expr, XmlEnvStack stack, RSQueryNode root) {
        ForExpr iterExpr = expr.getIter();
        SortOrder sortOrder = expr.getSortOrder();
        ArrayList arrList = new ArrayList();
        XmlForResultOrError forResultOrErr = computeForExprRecords(stack, iterExpr);
        if (forResultOrErr.isOk()) {
            XmlForResult result = forResultOrErr.asOk();

            XmlEnvStackRecords envRecords = result.getRecords();
            for (int i = 0; i < envRecords.size(); i++) {

                // Only group-by iterations carry groups; for the other forms this is null, and the
                // pushed frame has no group.
                XmlForResultGroup groupOrNull = result.tryGetGroups();
                XmlEnvElems record = envRecords.get(i);
                // The group is found again from the record's key values, so a record whose key has
                // no entry gets a null group.
                XmlEnvGroup curGroup = groupOrNull != null ? tryGetGroup(groupOrNull, record) : null;

                // Inserting at index 0 makes the new record the innermost frame, so index
                // references such as getGroup's _ref count outward from the current iteration.
                XmlEnvStack curIterStack = pushStack(stack, record, curGroup);

                // The root node is evaluated once per record with the extended stack. The
                // resulting tree is what ends up as the array element, and the sort keys only
                // decide the order.
                TreeData treeData = this.computer.processRootNode(er, xmlMapping, root, args, @params, valueParams, curIterStack);
                SortKey sortKey = SortKey.EMPTY;

                // Each sort expression is evaluated in the same per-record stack, and the keys are
                // kept in sort-order position. This lets doCompare compare key i with key i across
                // items.
                for (int j = 0; j < sortOrder.size(); j++) {
                    StringNullOrError computedExpr = this.valueComputer.computeValueExpr(
                            sortOrder.get(j).getExpr().getExpr(), curIterStack);
                    // Strings and nulls are valid sort values. An error aborts the whole
                    // expression with that error, and any other variant is treated as impossible
                    // and thrown.
                    if (computedExpr.isString() || computedExpr.isNull()) {
                        // ok
                    } else if (computedExpr.isErr()) {
                        return FieldData.createError(computedExpr.asErr());
                    } else {
                        throw Err.errM(computedExpr);
                    }

                    StringOrNull computedExprConverted = StringNullOrErrorHelper.convert(computedExpr);
                    DataType dataType = XmlDataTypeComputer.tryComputeDataType(sortOrder.get(j).getExpr().getExpr(),
                            this.valueParams, this.er, this.args, curIterStack, this.@params);
                    // A missing data type stops the whole computation with null, not an error
                    // field, so callers must handle a null result.
                    if (dataType == null) {
                        return null;
                    }
                    // Each key keeps its value, its data type for typed comparison, and its
                    // direction.
                    sortKey = sortKey.add(XmlTypedValue.create(computedExprConverted, dataType,
                            sortOrder.get(j).getAscending()));
                }
                // The tree and its sort key are kept together, so sorting moves both at once.
                arrList.Add(XmlForSorter.create(treeData, sortKey));
            }

            Object[] sortObjArr = arrList.ToArray();
            Err.errN(sortObjArr);
            // Without sort keys the results keep the iteration order; sorting is skipped entirely.
            if (sortOrder.size() > 0) {

                // The comparator works on XmlForSorter items only, which is what the array holds
                // here.
                Sorter.sort(sortObjArr, new XmlForSorterComparator(this));
            }
            // The array is built in the final sorted order, from each sorter's tree data only.
            ArrData bigN4data = ArrData.EMPTY;
            for (int i2 = 0; i2 < sortObjArr.Length; i2++) {
                XmlForSorter elemData = (XmlForSorter)sortObjArr[i2];
                Err.errN(elemData);
                bigN4data = bigN4data.add(elemData.getData());
            }
            return FieldData.createArr(bigN4data);

        } else if (forResultOrErr.isError()) {
            return FieldData.createError(forResultOrErr.asError());
        } else {
            throw Err.errM(forResultOrErr);
        }
    }

    /// <summary>
    /// Pushes a record frame, optionally with its group, so group references and field references
    /// in nested expressions see it first.
    /// </summary>
    private XmlEnvStack pushStack(XmlEnvStack stack, XmlEnvElems items, XmlEnvGroup groupOrNull) {
        return stack.insert(0, XmlEnvStackElem.create(items, groupOrNull));
    }

    private XmlEnvStack pushStack(XmlEnvStack stack, XmlEnvElems items) {
        return stack.insert(0, XmlEnvStackElem.create(items, null));
    }

    /// <summary>
    /// Wraps one element as a one-element record frame without a group. It is used when a single
    /// candidate must be visible to a filter or key expression.
    /// </summary>
    private static XmlEnvStack pushElem(XmlEnvStack stack, XmlEnvElem item) {
        return stack.insert(0, XmlEnvStackElem.create(XmlEnvElems.EMPTY.add(item), null));
    }

    /// <summary>
    /// Finds a record's group by rebuilding the same key string used when the groups were made. The
    /// returned group is labelled with the grouped entity's name, or is null when no entry matches.
    /// </summary>
    public static XmlEnvGroup tryGetGroup(XmlForResultGroup groups, XmlEnvElems record) {
        String keyString = makeKeyString(getKeys(record));
        XmlGroupEntry entry = groups.getGroups().tryGet(keyString);
        return entry != null ? XmlEnvGroup.create(entry.getRecords(), groups.getEntity()) : null;
    }

    /// <summary>
    /// Each key is written as "/" plus its length, a space and its text, and a null key is written
    /// as "/null". Keys "ab" and null give "/2 ab/null". The length prefix keeps ["a/b"] ("/3 a/b")
    /// apart from ["a", "b"] ("/1 a/1 b"), and keeps the text "null" ("/4 null") apart from a real
    /// null. An empty key list gives "".
    /// </summary>
    private static String makeKeyString(StringOrNullArray keys) {
        String ret = "";
        for (int i = 0; i < keys.size(); i++) {
            String str = tryAsString(keys.get(i));
            if (str == null) {
                ret = ret + "/null";
            } else {
                ret = ret + "/" + str.Length + " " + str;
            }
        }
        return ret;
    }

    /// <summary>
    /// Unwraps a string-or-null and throws for any other variant.
    /// </summary>
    private static String tryAsString(StringOrNull str) {
        if (str.isString()) {
            return str.asString();
        } else if (str.isNull()) {
            return null;
        } else {
            throw Err.errM(str);
        }
    }

    /// <summary>
    /// Turns a record's elements into key values in element order: entity elements give their key
    /// and scalars give their string or null.
    /// </summary>
    private static StringOrNullArray getKeys(XmlEnvElems elems) {
        StringOrNullArray arr = StringOrNullArray.EMPTY;
        for (int i = 0; i < elems.size(); i++) {
            String strOrNull = tryGetKey(elems.get(i));
            arr = arr.add(strOrNull != null ? StringOrNull.createString(strOrNull) : StringOrNull.createNull());
        }
        return arr;
    }

    /// <summary>
    /// An entity contributes its key, not its content, so two elements of the same entity with the
    /// same key produce the same group key.
    /// </summary>
    private static String tryGetKey(XmlEnvElem record) {
        EnvElemType couple = record.getValue();
        String strOrNull;
        if (couple.isEntity()) {
            strOrNull = couple.asEntity().getKey();
        } else if (couple.isScalar()) {
            StringOrNull scalar = couple.asScalar();
            if (scalar.isString()) {
                strOrNull = scalar.asString();
            } else if (scalar.isNull()) {
                strOrNull = null;
            } else {
                throw Err.errM(scalar);
            }
        } else {
            throw Err.errM(couple);
        }
        return strOrNull;
    }

    /// <summary>
    /// Compares two sorted items key by key, using each key's direction from the first item. With
    /// an ascending key a null key sorts before a non-null one, and with a descending key it sorts
    /// after. A value that is less returns -1 when ascending and 1 when descending. XOR with true
    /// flips the direction flag, so one helper gives both signs. When both keys are null, the next
    /// key decides. When a comparison yields an error, the method returns 0 straight away and later
    /// keys are not consulted.
    /// </summary>
    private int doCompare(XmlForSorter o1, XmlForSorter o2) {
        bool threeVariationsOfSort = true;
        for (int i = 0; i < o1.getSortKey().size(); i++) {
            String stringOrNull1 = StringNullOrErrorHelper.tryConvert(o1.getSortKey().get(i).getVal());
            String stringOrNull2 = StringNullOrErrorHelper.tryConvert(o2.getSortKey().get(i).getVal());
            if (stringOrNull1 == null) {
                if (stringOrNull2 == null) {
                    continue;
                } else {
                    // Reached only when the first value is null and the second is not. An
                    // ascending key gives -1, so nulls come first.
                    return oneOrMinusOne(o1.getSortKey().get(i).getAscending() ^ threeVariationsOfSort);
                }
            } else {
                if (stringOrNull2 == null) {
                    // Reached when only the second value is null. An ascending key gives 1, which
                    // again puts the null first.
                    return oneOrMinusOne(o1.getSortKey().get(i).getAscending());
                }
                // The comparison uses the data type stored on the first item's key, so both items
                // are expected to carry the same type at each position.
                java.lang.Boolean isLess = tryGetBool(XmlArithmeticComputer.computeCmpBoolean(stringOrNull1, stringOrNull2, 
                        CmpExprKind.createLt(), o1.getSortKey().get(i).getType()));
                if (isLess == null) {
                    return 0;
                }
                if (isLess.booleanValue()) {
                    return oneOrMinusOne(o1.getSortKey().get(i).getAscending() ^ threeVariationsOfSort); // exact value does not matter
                }
                // Greater-than is tested separately because equal values fail both tests and fall
                // through to the next key. If every key is equal the result is 0.
                java.lang.Boolean isGreater = tryGetBool(XmlArithmeticComputer.computeCmpBoolean(stringOrNull1, stringOrNull2, 
                        CmpExprKind.createGt(), o1.getSortKey().get(i).getType()));
                if (isGreater == null) {
                    return 0;
                }
                if (isGreater.booleanValue()) {
                    return oneOrMinusOne(o1.getSortKey().get(i).getAscending());
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Maps a comparison result to a boxed boolean, or to null when the comparison produced an
    /// error. doCompare treats that null as equality.
    /// </summary>
    private java.lang.Boolean tryGetBool(BoolOrError boe) {
        if (boe.isBool()) {
            return new java.lang.Boolean(boe.asBool());
        } else if (boe.isErr()) {
            return null;
        } else {
            throw Err.errM(boe);
        }
    }

    /// <summary>
    /// With the direction flag, true gives 1 and false gives -1; no other values are produced.
    /// </summary>
    private int oneOrMinusOne(bool arg) {
        return arg ? 1 : -1;
    }

    /// <summary>
    /// Dispatches on the five kinds of for-expression. Only group-by produces group information;
    /// the others return their records with a null group.
    /// </summary>
    public virtual XmlForResultOrError computeForExprRecords(XmlEnvStack stack, ForExpr forExpr) {
        if (forExpr.isForEntity()) {
            return computeForEntityRecords(stack, forExpr.asForEntity());
        } else if (forExpr.isForJoin()) {
            return this.computeForEntitiesRecords(stack, forExpr.asForJoin());
        } else if (forExpr.isGroupBy()) {
            GroupByExpr gbExpr = forExpr.asGroupBy();
            return computeGroupByExprRecords(stack, gbExpr);
        } else if (forExpr.isIterGroup()) {
            return computeIterGroup(stack, forExpr.asIterGroup());
        } else if (forExpr.isError()) {
            return XmlForResultOrError.createError(forExpr.asError());
        } else {
            throw Err.errM(forExpr);
        }
    }

    /// <summary>
    /// Iterates over a group already stored on the stack frame at index _ref, keeping the members
    /// that pass the expression's filter. The result carries no groups of its own.
    /// </summary>
    private XmlForResultOrError computeIterGroup(XmlEnvStack stack, IterGroupExpr iterGroupExpr) {
        XmlRecordsOrError group = getGroup(stack, iterGroupExpr.getRef());
        if (group.isOk()) {
            XmlRecordsOrError filtered = filter(group.asOk(), stack, iterGroupExpr.getFilter());
            if (filtered.isOk()) {
                return XmlForResultOrError.mkOk(toEnvStackRecords(filtered.asOk()), null);
            } else if (filtered.isError()) {
                return XmlForResultOrError.createError(filtered.asError());
            } else {
                throw Err.errM(filtered);
            }
        } else if (group.isError()) {
            return XmlForResultOrError.createError(group.asError());
        } else {
            throw Err.errM(group);
        }
    }

    /// <summary>
    /// Each record is tested with itself pushed as the innermost frame. A string result is
    /// converted to a boolean, and a null result drops the record. The first error abandons the
    /// whole filter and returns that error, so records already accepted are lost.
    /// </summary>
    private XmlRecordsOrError filter(XmlRecords records, XmlEnvStack stack, ValueExpr filter) {
        XmlRecords ret = XmlRecords.EMPTY;
        for (int k = 0; k < records.size(); k++) {
            XmlEnvStack curStack = pushElem(stack, records.get(k));
            StringNullOrError filtered = valueComputer.computeValueExpr(filter, curStack);
            if (filtered.isString()) {
                if (DataTypesTranslation.toBoolean(filtered.asString())) {
                    ret = ret.add(records.get(k));
                }
            } else if (filtered.isErr()) {
                return XmlRecordsOrError.createError(filtered.asErr());
            } else if (filtered.isNull()) {
                // nothing
            } else {
                throw Err.errM(filtered);
            }
        }
        return XmlRecordsOrError.createOk(ret);
    }

    /// <summary>
    /// _ref counts from the innermost frame at index 0. An index past the stack end, or a frame
    /// without a group, gives the shared error.
    /// </summary>
    private XmlRecordsOrError getGroup(XmlEnvStack stack, int _ref) {
        if (_ref >= stack.size()) {
            return XmlRecordsOrError.createError(ERROR);
        }
        XmlEnvGroup groupOrNull = stack.get(_ref).tryGetGroup();
        if (groupOrNull == null) {
            return XmlRecordsOrError.createError(ERROR);
        }
        return XmlRecordsOrError.createOk(groupOrNull.getRecords());
    }

    /// <summary>
    /// Computes the entity's domain, applies its filter, and then wraps each record as its own
    /// one-element frame.
    /// </summary>
    private XmlForResultOrError computeForEntityRecords(XmlEnvStack stack, ForEntity forEntity) {
        XmlRecordsOrError recordsOrError = this.computeAndFilter(forEntity, stack);
        if (recordsOrError.isOk()) {
            return XmlForResultOrError.mkOk(toEnvStackRecords(recordsOrError.asOk()), null);
        } else if (recordsOrError.isError()) {
            return XmlForResultOrError.createError(recordsOrError.asError());
        } else {
            throw Err.errM(recordsOrError);
        }
    }

    /// <summary>
    /// The base iteration is either a filtered entity domain or an unfiltered group from the stack.
    /// The group-by filter is applied later, to the groups, in filterGroups.
    /// </summary>
    private XmlForResultOrError computeGroupByExprRecords(XmlEnvStack stack, GroupByExpr gbExpr) {
        ValueExpr filter = gbExpr.getFilter();
        XmlRecordsOrError iterOrError = compute(gbExpr.getIter(), stack);
        if (iterOrError.isOk()) {
            return this.computeGroupByExprRecords(stack, gbExpr, filter, iterOrError.asOk());
        } else if (iterOrError.isError()) {
            return XmlForResultOrError.createError(iterOrError.asError());
        } else {
            throw Err.errM(iterOrError);
        }
    }

    private XmlForResultOrError computeGroupByExprRecords(XmlEnvStack stack, GroupByExpr gbExpr, ValueExpr filter, XmlRecords iteration) {
        // The grouped entity's name is needed to label each group; if it cannot be determined,
        // grouping fails with the shared error.
        String curEntityName = XmlDataTypeComputer.tryComputeForEntityName(gbExpr.getIter(), er, args, stack, @params);
        if (curEntityName == null) {
            return XmlForResultOrError.createError(ERROR);
        }
        GroupItems groupItems = gbExpr.getGroupItems();
        XmlForResult result = XmlForResult.create(XmlEnvStackRecords.EMPTY,
                XmlForResultGroup.create(XmlGroups.EMPTY, curEntityName));
        // For each input record, every group item is evaluated in order. This gives both the
        // grouping record, whose elements are the items' values, and the parallel list of key
        // values.
        for (int i = 0; i < iteration.size(); i++) {
            XmlEnvElems record = XmlEnvElems.EMPTY;
            StringOrNullArray keys = StringOrNullArray.EMPTY;
            for (int j = 0; j < groupItems.size(); j++) {
                GroupItem groupItem = groupItems.get(j);
                XmlEnvElem elem = this.tryComputeGroupExpr(stack, iteration.get(i), groupItem);
                // Any group item that cannot be computed fails the whole group-by with the shared
                // error, not just that record.
                if (elem == null) {
                    return XmlForResultOrError.createError(ERROR);
                }
                record = record.add(elem);
                String strOrNull = this.tryGetKey(elem, groupItem);

                keys = keys.add(strOrNull != null ? StringOrNull.createString(strOrNull) : StringOrNull.createNull());
            }
            // The key string decides group membership: records with equal key values share an
            // entry, and the original input record is added to it.
            result = this.addToRecordsAndGroups(makeKeyString(keys), record, iteration.get(i), result);
        }
        return this.filterGroups(result, filter, stack);
    }

    /// <summary>
    /// Keeps only the groups whose grouping record passes the filter, evaluated with that group
    /// pushed on the stack. The kept records and the group map are rebuilt together, so they stay
    /// in step.
    /// </summary>
    private XmlForResultOrError filterGroups(XmlForResult res, ValueExpr filter, XmlEnvStack stack) {
        XmlEnvStackRecords records = res.getRecords();
        XmlForResultGroup group = res.tryGetGroups();
        Err.errN(group);
        XmlEnvStackRecords newRecords = XmlEnvStackRecords.EMPTY;
        XmlGroups newGroups = XmlGroups.EMPTY;
        for (int i = 0; i < records.size(); i++) {
            XmlEnvElems record = records.get(i);
            // The lookup relies on getKeys producing the same string as the key list built during
            // grouping.
            XmlEnvGroup groupOfRecord = tryGetGroup(group, record);
            Err.errN(groupOfRecord);
            XmlEnvStack curStack = pushStack(stack, record, groupOfRecord);
            StringNullOrError applyNewFilter = valueComputer.computeValueExpr(filter, curStack);
            if (applyNewFilter.isString()) {
                if (DataTypesTranslation.toBoolean(applyNewFilter.asString())) {
                    newRecords = newRecords.add(record);
                    String key = makeKeyString(getKeys(record));
                    newGroups = newGroups.put(XmlGroupEntry.create(key, groupOfRecord.getRecords()));
                }
            } else if (applyNewFilter.isErr()) {
                return XmlForResultOrError.createError(applyNewFilter.asErr());
            } else if (applyNewFilter.isNull()) {
                // nothing;
            } else {
                throw Err.errM(applyNewFilter);
            }
        }
        // The rebuilt groups keep the entity name of the original group result.
        return XmlForResultOrError.mkOk(newRecords, group.setGroups(newGroups));
    }

    /// <summary>
    /// Only for-entity and stored-group bases are accepted. Unlike computeIterGroup, a stored group
    /// is returned here without filtering.
    /// </summary>
    private XmlRecordsOrError compute(GroupByForExpr expr, XmlEnvStack stack) {
        if (expr.isForEntity()) {
            return this.computeAndFilter(expr.asForEntity(), stack);
        } else if (expr.isIterGroup()) {
            IterGroupExpr iterGroupExpr = expr.asIterGroup();
            return getGroup(stack, iterGroupExpr.getRef());
        } else {
            throw Err.errM(expr);
        }
    }

    /// <summary>
    /// The key must match the kind of group item: an expression item must give a scalar, and an
    /// entity item must give an entity. A mismatch throws instead of returning an error.
    /// </summary>
    private String tryGetKey(XmlEnvElem elem, GroupItem groupItem) {
        EnvElemType couple = elem.getValue();
        String strOrNull;
        if (groupItem.isExpr()) {
            if (couple.isEntity()) {
                throw Err.err();
            } else if (couple.isScalar()) {
                strOrNull = StringNullOrErrorHelper.tryConvert(couple.asScalar());
            } else {
                throw Err.errM(couple);
            }
        } else if (groupItem.isEntity()) {
            if (couple.isEntity()) {
                strOrNull = couple.asEntity().getKey();
            } else if (couple.isScalar()) {
                throw Err.err();
            } else {
                throw Err.errM(couple);
            }
        } else {
            throw Err.errM(groupItem);
        }
        return strOrNull;
    }

    /// <summary>
    /// Evaluates each joined entity in turn and concatenates their filtered records in that order.
    /// Each record becomes its own one-element frame, and the first error stops the evaluation.
    /// </summary>
    private XmlForResultOrError computeForEntitiesRecords(XmlEnvStack stack, ForEntities forEntities) {
        XmlRecords res = XmlRecords.EMPTY;
        for (int i = 0; i < forEntities.size(); i++) {
            ForEntity forEntityExpr = forEntities.get(i);
            XmlRecordsOrError recordsOrError = this.computeAndFilter(forEntityExpr, stack);
            if (recordsOrError.isOk()) {
                res = res.concat(recordsOrError.asOk());
            } else if (recordsOrError.isError()) {
                return XmlForResultOrError.createError(recordsOrError.asError());
            } else {
                throw Err.errM(recordsOrError);
            }
        }
        return XmlForResultOrError.mkOk(toEnvStackRecords(res), null);
    }

    /// <summary>
    /// Wraps every record in its own one-element frame, preserving order.
    /// </summary>
    private static XmlEnvStackRecords toEnvStackRecords(XmlRecords records) {
        XmlEnvStackRecords ret = XmlEnvStackRecords.EMPTY;
        for (int i = 0; i < records.size(); i++) {
            ret = ret.add(XmlEnvElems.EMPTY.add(records.get(i)));
        }
        return ret;
    }

    /// <summary>
    /// Adds elem1 to the result's records only the first time its key appears, and always appends
    /// elem2 to that key's group. Inputs x, y, z with keys K1, K2, K1 give records [x's key record,
    /// y's key record] and groups K1: [x, z], K2: [y].
    /// </summary>
    private XmlForResult addToRecordsAndGroups(String key, XmlEnvElems elem1, XmlEnvElem elem2,
            XmlForResult result) {
        XmlEnvStackRecords envRecords = result.getRecords();
        XmlForResultGroup groupsOrNull = result.tryGetGroups();
        // Only results built by computeGroupByExprRecords reach here, and those always start with
        // a group container.
        Err.errN(groupsOrNull);
        XmlGroups groups = groupsOrNull.getGroups();
        XmlGroupEntry entry = groups.tryGet(key);
        XmlRecords entryRecords;
        if (entry == null) {
            entryRecords = XmlRecords.EMPTY;
            envRecords = envRecords.add(elem1);
        } else {
            entryRecords = entry.getRecords();
        }
        entryRecords = entryRecords.add(elem2);
        groups = groups.put(XmlGroupEntry.create(key, entryRecords));
        groupsOrNull = groupsOrNull.setGroups(groups);
        return XmlForResult.create(envRecords, groupsOrNull);
    }

    // group by e($b, 123) as $s => key expression
    private XmlEnvElem tryComputeGroupExpr(XmlEnvStack stack, XmlEnvElem envElem, GroupItem groupItem) {
        // An expression item is evaluated with the input record pushed as the innermost frame. The
        // result becomes a scalar element carrying the expression's data type.
        if (groupItem.isExpr()) {
            XmlEnvStack stackWithEnvElem = pushElem(stack, envElem);
            StringNullOrError computedValue = this.valueComputer.computeValueExpr(groupItem.asExpr(), stackWithEnvElem);
            if (computedValue.isString() || computedValue.isNull()) {
            } else if (computedValue.isErr()) {
                // An evaluation error, like a missing data type below, is reported as null, which
                // the caller turns into the shared error.
                return null;
            } else {
                throw Err.errM(computedValue);
            }
            StringOrNull computedExprConverted = StringNullOrErrorHelper.convert(computedValue);

            DataType dataType = XmlDataTypeComputer.tryComputeDataType(groupItem.asExpr(), valueParams, er, args, stackWithEnvElem, @params);
            if (dataType == null) {
                return null;
            }
            return XmlEnvElem.create(EnvElemType.createScalar(computedExprConverted), dataType);
        } else if (groupItem.isEntity()) {
            EnvElemType couple = envElem.getValue();
            TreePosition treeDataOrNull;
            if (couple.isEntity()) {
                treeDataOrNull = treeWalker.tryFindInTreeData(tree, couple.asEntity().getEntity(), couple.asEntity().getKey());
            } else if (couple.isScalar()) {
                // A scalar input cannot be the start of an entity path, so it yields no group
                // element.
                return null;
            } else {
                throw Err.errM(couple);
            }
            if (treeDataOrNull == null) {
                return null;
            }

            TreePositionNullOrError posOrNull = treeWalker.walkPathSingleValue(er, treeDataOrNull, groupItem.asEntity());
            if (posOrNull.isPos()) {
                StringNullOrError id = TreeDataWalker.getAttributeValue(posOrNull.asPos().getTree(), XMLSchemaHelper.getID(posOrNull.asPos().getEntity(), xmlMapping));
                if (id.isString()) {
                    return XmlEnvElem.create(EnvElemType.mkEntity(id.asString(), posOrNull.asPos().getEntity()), DataType.createString());
                } else if (id.isNull() || id.isErr()) {
                    return null;
                } else {
                    throw Err.errM(id);
                }
            } else if (posOrNull.isError()) {
                return null;
            } else if (posOrNull.isNull()) {
                return null;
            } else {
                throw Err.err();
            }
        } else {
            throw Err.errM(groupItem);
        }
    }

    /// <summary>
    /// A domain that cannot be resolved gives the shared error. Otherwise the domain's records pass
    /// through the for-entity's filter expression.
    /// </summary>
    private XmlRecordsOrError computeAndFilter(ForEntity expr, XmlEnvStack stack) {
        XmlRecords retOrErr = this.tryComputeDomainExpr(expr.getDomain(), stack);
        if (retOrErr == null) {
            return XmlRecordsOrError.createError(ERROR);
        } else {
            return this.filter(retOrErr, stack, expr.getFilter().getExpr());
        }
    }
    
    /// <summary>
    /// Returns the candidate records, or null when they cannot be found. A link starts from an
    /// entity resolved from the environment and walks a path that may reach many values.
    /// </summary>
    private XmlRecords tryComputeDomainExpr(DomainExpr expr, XmlEnvStack stack) {
        if (expr.isLink()) {
            LinkExpr linkExpr = expr.asLink();
            EnvRef envRef = linkExpr.getEnvRef();
            XmlEnvElem envElem = XmlEnvRefHelper.resolveEnvRef(envRef, args, stack, @params);
            EnvElemType couple = envElem.getValue();
            if (couple.isEntity()) {
                // An entity missing from the tree gives null rather than an empty list, so the
                // caller reports an error.
                TreePosition treeDataOrNull = treeWalker.tryFindInTreeData(tree, couple.asEntity().getEntity(), couple.asEntity().getKey());
                return treeDataOrNull != null ? treeWalker.tryWalkPathManyValues(er, treeDataOrNull, linkExpr.getLinkPath()) : null;
            } else if (couple.isScalar()) {
                throw Err.err();
            } else {
                throw Err.errM(couple);
            }
        } else if (expr.isAll()) {
            // All, where and user-function domains are each resolved by name through tryGetAll,
            // using the entity name or the function name.
            return treeWalker.tryGetAll(expr.asAll().getEntityName());
        } else if (expr.isWhere()) {
            return treeWalker.tryGetAll(expr.asWhere().getEntity().getEntityName());
        } else if (expr.isUserFunct()) {
            return treeWalker.tryGetAll(expr.asUserFunct().getName().getFn());
        } else {
            throw Err.errM(expr);
        }
    }

    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    public override String ToString() {
        return ObjectImpl.jloToString(this);
    }

    /// <summary>
    /// Adapts doCompare to Sorter's comparator interface. Both arguments are cast to XmlForSorter,
    /// so it must be given only those objects.
    /// </summary>
    public class XmlForSorterComparator : Sorter.Comparator {

        /// <summary>
        /// The computer whose doCompare performs the comparison; it is set once, in the
        /// constructor.
        /// </summary>
        private XmlIterExprComputer enclosing;

        public virtual int compare(Object o1, Object o2) {
            return enclosing.doCompare((XmlForSorter)o1, (XmlForSorter)o2);
        }

        public XmlForSorterComparator(XmlIterExprComputer enclosingArg) : base() {
            enclosing = enclosingArg;
            ObjectImpl.getClass(enclosingArg);
        }

        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }

    }
}

}
