/*
 * Resolves named query parameters to typed values by pairing a table of declared parameter types
 * with the list of supplied arguments. Each public lookup first finds the declared type and throws
 * if the name is not declared. getArg joins a list argument into one comma-separated string,
 * getArgType reports the declared simple type, and getArgs returns each supplied value on its own.
 * The lookups that read arguments scan them in order and use the first whose name matches. A
 * declared name with no supplied argument throws, as does an argument value that is neither none
 * nor a value.
 */
using elmevio.odl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl_sql;
using elmevio.odl_sql.common;
using ocean.common;

#pragma warning disable 108

namespace elmevio.odl_sql.engine.planner {
    public class VParamArgs {
        private readonly RSQueryValueParams @params;
        private readonly RSQueryArgs args;

        public VParamArgs(RSQueryValueParams @params, RSQueryArgs args) {
            this.@params = @params;
            this.args = args;
        }

        public virtual TypedValue getArg(string name) {
            ParamDataType type = @params.tryGet(name);
            TypedValue result;
            if (type != null) {
                bool isList = type.getList();
                // A list parameter's values arrive here joined into one string, so the value is
                // typed as string, while a scalar keeps its declared simple type; a none argument
                // gives a null value.
                result = TypedValue.create(tryGetArgValue(args, name, type),
                                           isList ? DataType.createString() : type.getSimpleType());
            } else {
                throw ODLSqlErr.err();
            }
            return result;
        }

        public virtual DataType getArgType(string name) {
            ParamDataType type = @params.tryGet(name);
            DataType result;
            if (type != null) {
                // This is the element type even for a list parameter, whereas getArg types a list
                // value as string.
                result = type.getSimpleType();
            } else {
                throw ODLSqlErr.err();
            }
            return result;
        }

        public virtual TypedValues getArgs(string name) {
            ParamDataType type = @params.tryGet(name);
            if (type != null) {
                for (int i = 0; i < args.size(); i++) {
                    RSQueryArg arg = args.get(i);
                    if (com.ms.vjsharp.lang.StringImpl.equals(RSQueryArgHelper.getArgName(arg), name)) {
                        // Starts empty, so a none argument returns an empty result; add's result
                        // is reassigned on each element.
                        TypedValues csvs = TypedValues.EMPTY;
                        RSQueryArgValue argValue = RSQueryArgHelper.getValueArgValue(arg, type);
                        if (argValue.isNone()) {
                            return csvs;
                        } else if (argValue.isValue()) {
                            DataValueArray values = argValue.asValue();
                            for (int i1 = 0; i1 < values.size(); i1++) {
                                // Each element gets the parameter's simple type, so three supplied
                                // values give three typed values.
                                csvs = csvs.add(TypedValue.create(values.get(i1), type.getSimpleType()));
                            }
                            return csvs;
                        } else {
                            throw Err.errM(argValue);
                        }
                    }
                }
                // Reached when the parameter is declared but no supplied argument carries its
                // name.
                throw ODLSqlErr.err();
            } else {
                throw ODLSqlErr.err();
            }
        }

        /// <summary>
        /// Returns null at once for a null type; otherwise it returns the first matching argument's
        /// values as one string, or null when there are none.
        /// </summary>
        private static string tryGetArgValue(RSQueryArgs args, string name, ParamDataType typeOrNull) {
            if (typeOrNull == null) {
                return null;
            }
            for (int i = 0; i < args.size(); i++) {
                RSQueryArg arg = args.get(i);
                string argName = RSQueryArgHelper.getArgName(arg);
                if (com.ms.vjsharp.lang.StringImpl.equals(argName, name)) {
                    RSQueryArgValue argValue = RSQueryArgHelper.getValueArgValue(arg, typeOrNull);
                    if (argValue.isNone()) {
                        return null;
                    } else if (argValue.isValue()) {
                        DataValueArray values = argValue.asValue();
                        if (values.size() > 0) {
                            // Values "a", "b", "c" become "a, b, c"; a single value is returned
                            // unchanged.
                            string value = values.get(0);
                            for (int i1 = 1; i1 < values.size(); i1++) {
                                value = value + ", " + values.get(i1);
                            }
                            return value;
                        } else {
                            return null;
                        }
                    } else {
                        // Any value kind other than none or value is rejected with the value in
                        // the error.
                        throw Err.errM(argValue);
                    }
                }
            }
            throw ODLSqlErr.err();
        }

        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);

        }

        public new virtual object MemberwiseClone() {
            return com.ms.vjsharp.lang.ObjectImpl.clone(this);
        }

    }
}
