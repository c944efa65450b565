/*
 * Resolves values for link parameters and single expressions from a data tree, at the grid row
 * that a report content pointer sits in. The public entry points first take the data tree out of a
 * DataMode. They then turn the content pointer into a DataRowPtr through GridContext, walk the
 * tree down that pointer edge by edge, and read fields by id from the row reached. When data is
 * absent or of the wrong kind, each step returns null and passes it up; only field or mode kinds
 * outside the known set throw. The class keeps no state.
 */
namespace elmevio.sybelia.@params {
    using elmevio.sybelia.data;
    using elmevio.sybelia.data.types;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.odl.intf.types.query;
    using elmevio.reportschema.document;
    using elmevio.reportschema.selAndPtrs;
    using elmevio.sybelia.intf.types;
    using elmevio.sybelia.common;


    public class ParamValuesRetriever {
        
        /// <summary>
        /// Works on a TreeData that is already known; null means the row or one of the parameter
        /// values could not be found.
        /// </summary>
        public static RSQueryArgs tryGetValues(ReportSchema report, TreeData data, RSReportContPtr contentPtr, RSLinkParams @params) {
            DataRowPtr rowPtr = GridContext.getGridContext(report, contentPtr);
            RSQueryArgs result = tryGetValues(data, rowPtr, @params);
            return result;
        }
        
        /// <summary>
        /// All or nothing: the first parameter without a usable value makes the whole result null,
        /// so no partial argument list comes back. Arguments follow parameter order; each is named
        /// by the parameter's name, while its value is looked up by the parameter's id.
        /// </summary>
        private static RSQueryArgs tryGetValues(TreeData data, DataRowPtr dataRowPtr, RSLinkParams @params) {
            TreeData row = tryFindRow(data, dataRowPtr);
            if (row == null) {
                return null;
            }
            RSQueryArgs args = RSQueryArgs.EMPTY;
            for (int i = 0; i < @params.size(); i++) {
                RSLinkParam param = @params.@get(i);
                RSQueryArgValue value = tryGetValue(param, row);
                if (value == null) {
                    return null;
                }
                args = args.@add(RSQueryArg.create(param.getParamName(), value));
            }
            return args;
        }
        
        /// <summary>
        /// An ident expression accepts only an ident field, and a value expression only a scalar
        /// field; a field of another kind, or no field, yields null. Any other expression kind
        /// throws.
        /// </summary>
        private static RSQueryArgValue tryGetValue(RSLinkParam param, TreeData linkRow) {
            RSLinkParamExpr expr = param.getExpr();
            string id = param.getId();
            if (expr.isIdentExpr()) {
                DataValueArray ident = tryGetIdent(linkRow, id);
                if (ident != null) {
                    return convert(ident);
                }
            }
            else if (expr.isValueExpr()) {
                string scalar = tryGetScalar(linkRow, id);
                if (scalar != null) {
                    return convert(scalar);
                }
            }
            else {
                throw SybeliaErr.err();
            }
            return null;
        }
        
        /// <summary>
        /// A scalar becomes the value of a one-element array, e.g. "42" gives ["42"].
        /// </summary>
        private static RSQueryArgValue convert(string value) {
            RSQueryArgValue result = RSQueryArgValue.createValue(DataValueArray.EMPTY.@add(value));
            return result;
        }
        
        /// <summary>
        /// An empty ident array maps to the none argument rather than to a value with no elements.
        /// </summary>
        private static RSQueryArgValue convert(DataValueArray ident) {
            RSQueryArgValue result;
            if (ident.size() == 0) {
                result = RSQueryArgValue.createNone();
            }
            else {
                result = RSQueryArgValue.createValue(ident);
            }
            return result;
        }
        
        /// <summary>
        /// Gives null for a missing field and for ident, array, null or error fields, and throws
        /// only for a field of none of these kinds; tryGetIdent and tryGetGrid below follow the
        /// same pattern for their own kind.
        /// </summary>
        private static string tryGetScalar(TreeData row, string id) {
            FieldData field = row.tryGet(id);
            string result;
            if (field == null) {
                result = null;
            }
            else if (field.isIdent() || field.isArr() || field.isNull() || field.isError()) {
                result = null;
            }
            else if (field.isScalar()) {
                result = field.asScalar();
            }
            else {
                throw SybeliaErr.err();
            }
            return result;
        }
        
        private static DataValueArray tryGetIdent(TreeData row, string id) {
            FieldData field = row.tryGet(id);
            DataValueArray result;
            if (field == null) {
                result = null;
            }
            else if (field.isScalar() || field.isArr() || field.isNull() || field.isError()) {
                result = null;
            }
            else if (field.isIdent()) {
                result = field.asIdent();
            }
            else {
                throw SybeliaErr.err();
            }
            return result;
        }
        
        private static ArrData tryGetGrid(TreeData row, string id) {
            FieldData field = row.tryGet(id);
            ArrData result;
            if (field == null) {
                result = null;
            }
            else if (field.isScalar() || field.isIdent() || field.isNull() || field.isError()) {
                result = null;
            }
            else if (field.isArr()) {
                result = field.asArr();
            }
            else {
                throw SybeliaErr.err();
            }
            return result;
        }
        
        /// <summary>
        /// Follows the pointer one edge at a time: the first edge selects a child row, and the rest
        /// of the pointer is resolved from that child. An empty pointer means the starting tree
        /// itself is the row. E.g. edges (A,2),(B,0) take row 2 of array field A, then row 0 of
        /// field B inside it; a missing level anywhere gives null.
        /// </summary>
        private static TreeData tryFindRow(TreeData data, DataRowPtr dataRowPtr) {
            TreeData result;
            if (dataRowPtr.size() == 0) {
                result = data;
            }
            else {
                DataEdge edge = dataRowPtr.@get(0);
                TreeData child = tryFindRow(data, edge);
                if (child == null) {
                    result = null;
                }
                else {
                    result = tryFindRow(child, dataRowPtr.@remove(0));
                }
            }
            return result;
        }
        
        /// <summary>
        /// The edge names an array field by expression id and a row number in it; a row number at
        /// or past the array size yields null instead of an index failure.
        /// </summary>
        private static TreeData tryFindRow(TreeData data, DataEdge edge) {
            ArrData grid = tryGetGrid(data, edge.getExprId());
            TreeData result;
            if (grid == null) {
                result = null;
            }
            else {
                int rowNo = edge.getRowNo();
                if (rowNo >= grid.size()) {
                    result = null;
                }
                else {
                    result = grid.@get(rowNo);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Only the data mode carries a tree; modes showing formulas, errors, empty data or more
        /// data yield null, and unknown modes throw in tryGetTree.
        /// </summary>
        public static RSQueryArgs tryGetValues(ReportSchema report, DataMode data, RSReportContPtr contentPtr, RSLinkParams @params) {
            TreeData tree = tryGetTree(data);
            RSQueryArgs result;
            if (tree == null) {
                result = null;
            }
            else {
                result = tryGetValues(report, tree, contentPtr, @params);
            }
            return result;
        }
        
        private static TreeData tryGetTree(DataMode dataMode) {
            DataModeBody mode = dataMode.getMode();
            TreeData result;
            if (mode.isData()) {
                result = mode.asData().getData();
            }
            else if (mode.isShowFormulas() || mode.isErrorInData() || mode.isEmptyData() || mode.isMoreData()) {
                result = null;
            }
            else {
                throw SybeliaErr.err();
            }
            return result;
        }
        
        /// <summary>
        /// Reads one scalar by the expression's id at the row the content pointer selects. It
        /// returns null when there is no data tree, no row, or no scalar field with that id.
        /// </summary>
        public static string tryGetValue(ReportSchema report, DataMode data, RSReportContPtr contentPtr, ExprWithId expr) {
            TreeData tree = tryGetTree(data);
            string result;
            if (tree == null) {
                result = null;
            }
            else {
                DataRowPtr rowPtr = GridContext.getGridContext(report, contentPtr);
                result = tryGetValue(tree, rowPtr, expr);
            }
            return result;
        }
        
        private static string tryGetValue(TreeData data, DataRowPtr dataRowPtr, ExprWithId expr) {
            TreeData row = tryFindRow(data, dataRowPtr);
            string result;
            if (row == null) {
                result = null;
            }
            else {
                string scalar = tryGetScalar(row, expr.getId());
                if (scalar == null) {
                    result = null;
                }
                else {
                    result = scalar;
                }
            }
            return result;
        }

        public ParamValuesRetriever() {
        }

    }

}
