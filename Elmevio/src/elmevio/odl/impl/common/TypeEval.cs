/*
 * Computes the result data type of ODL query expressions from the types of their operands. It
 * covers built-in multi-argument forms, user functions, binary and unary operators, aggregations
 * and comparisons. A type mismatch is reported by returning ERROR instead of throwing; the binary,
 * unary, aggregate, comparison and built-in multi-argument rules also turn any ERROR operand into
 * an ERROR result. Exceptions are kept for expression, operator or type kinds the rules do not
 * handle. Type tests compare against the shared constants through DataType.eq, and the private eq
 * relation lets INTEGER and DECIMAL stand in for each other wherever operands must agree.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.impl.common {
    public class TypeEval {
        /// <summary>
        /// Shared type constants built once from the data-type factory. Every is* check below
        /// compares against them, and results are these instances except where a rule hands back an
        /// operand's own type.
        /// </summary>
        public static readonly elmevio.odl.intf.types.datatypes.DataType STRING = evaluators.TypedFactories.getDataTypeEvalFactory().createEvalStringDataType();
        public static readonly elmevio.odl.intf.types.datatypes.DataType INTEGER = evaluators.TypedFactories.getDataTypeEvalFactory().createEvalIntegerDataType();
        public static readonly elmevio.odl.intf.types.datatypes.DataType DECIMAL = evaluators.TypedFactories.getDataTypeEvalFactory().createEvalDecimalDataType();
        public static readonly elmevio.odl.intf.types.datatypes.DataType BOOLEAN = evaluators.TypedFactories.getDataTypeEvalFactory().createEvalBooleanDataType();
        public static readonly elmevio.odl.intf.types.datatypes.DataType DATETIME = evaluators.TypedFactories.getDataTypeEvalFactory().createEvalDatetimeDataType();
        public static readonly elmevio.odl.intf.types.datatypes.DataType ERROR = evaluators.TypedFactories.getDataTypeEvalFactory().createEvalErrorDataType();
       
        /// <summary>
        /// Types a multi-argument expression whose user functions are looked up in a
        /// FunctionMapping. Built-in kinds go to the private rule set, and an unregistered user
        /// function yields ERROR rather than an exception. CreateDate and CreateTime are refused
        /// with an exception, as is any kind not listed.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataType evalExprType(elmevio.odl.intf.types.query.MultiExprKind kind, elmevio.odl.intf.types.datatypes.DataTypeArray types, elmevio.odl.intf.types.erschema.FunctionMapping functions){
           elmevio.odl.intf.types.datatypes.DataType t;
           
           if (kind.isSubstring() || kind.isInList() || kind.isIfElse() || kind.isToday() || kind.isStrCat() || kind.isInfixStrCat()) {
             t = elmevio.odl.impl.common.TypeEval.evalExprType(kind, types);
           } else if (kind.isUserFunc()) {
             t = elmevio.odl.impl.common.TypeEval.evalFunction(kind.asUserFunc(), types, functions);
           } else if (kind.isCreateDate() || kind.isCreateTime()) {
             throw ocean.common.Err.err("this should be inlined and does not appear outside report schema");
           } else {
             throw ocean.common.Err.errM(kind);
           }
           
           return t;
        }    
        
        /// <summary>
        /// Same dispatch as the FunctionMapping overload, except that user functions are looked up
        /// directly as definitions in FunctionDefs.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataType evalExprType(elmevio.odl.intf.types.query.MultiExprKind kind, elmevio.odl.intf.types.datatypes.DataTypeArray types, elmevio.odl.intf.types.erschema.FunctionDefs functions){
           elmevio.odl.intf.types.datatypes.DataType t;
           
           if (kind.isSubstring() || kind.isInList() || kind.isIfElse() || kind.isToday() || kind.isStrCat() || kind.isInfixStrCat()) {
             t = elmevio.odl.impl.common.TypeEval.evalExprType(kind, types);
           } else if (kind.isUserFunc()) {
             t = elmevio.odl.impl.common.TypeEval.evalFunction(kind.asUserFunc(), types, functions);
           } else if (kind.isCreateDate() || kind.isCreateTime()) {
             throw ocean.common.Err.err("this should be inlined and does not appear outside report schema");
           } else {
             throw ocean.common.Err.errM(kind);
           }
           
           return t;
        }  
        
        /// <summary>
        /// Resolves the referenced name to an SQL function and types the call against the
        /// definition it holds. A name missing from the mapping gives ERROR.
        /// </summary>
        private static elmevio.odl.intf.types.datatypes.DataType evalFunction(elmevio.odl.intf.types.erschema.FunctionRef @ref, elmevio.odl.intf.types.datatypes.DataTypeArray types, elmevio.odl.intf.types.erschema.FunctionMapping functions){
            elmevio.odl.intf.types.erschema.SQLFunction sqlF = functions.tryGet(@ref.getFn());
            elmevio.odl.intf.types.datatypes.DataType t;
            
            if (sqlF == null) { 
            	t = elmevio.odl.impl.common.TypeEval.ERROR; 
            } else {
            	elmevio.odl.intf.types.erschema.Function f = sqlF.getDef();
            	
            	t = elmevio.odl.impl.common.TypeEval.evalFunction(f,types);
            }
            
            return t;
        }
        
        /// <summary>
        /// A name missing from the definitions gives ERROR, as in the mapping-based lookup.
        /// </summary>
        private static elmevio.odl.intf.types.datatypes.DataType evalFunction(elmevio.odl.intf.types.erschema.FunctionRef @ref, elmevio.odl.intf.types.datatypes.DataTypeArray types, elmevio.odl.intf.types.erschema.FunctionDefs functions){
            elmevio.odl.intf.types.erschema.Function f= functions.tryGet(@ref.getFn());
            elmevio.odl.intf.types.datatypes.DataType t;
            
            if (f == null) { 
            	t = elmevio.odl.impl.common.TypeEval.ERROR; 
            } else {
            	
            	t = elmevio.odl.impl.common.TypeEval.evalFunction(f,types);
            }
            return t;
        }
        
        /// <summary>
        /// Checks the call against the declared parameters. The argument count must match exactly,
        /// then each declared type must accept the argument at the same position, stopping at the
        /// first mismatch. Example: parameters (DECIMAL, STRING) with arguments (INTEGER, DATETIME)
        /// pass, because isCompatibile lets integers fill numeric slots and datetimes fill string
        /// slots, so the declared return type is used.
        /// </summary>
        private static elmevio.odl.intf.types.datatypes.DataType evalFunction(elmevio.odl.intf.types.erschema.Function f, elmevio.odl.intf.types.datatypes.DataTypeArray types){
            elmevio.odl.intf.types.erschema.FunctionParams pms = f.getParams();
            int size = pms.size();
            elmevio.odl.intf.types.datatypes.DataType t;
            
            if (size != types.size()) { 
            	t = elmevio.odl.impl.common.TypeEval.ERROR; 
            } else {
			    bool compatible = true;

			    for (int i = 0; compatible && i < size; i++) {
			      compatible = elmevio.odl.impl.common.TypeEval.isCompatibile(pms.get(i).getType(), types.get(i));
			    }

			    // Table or unknown return types become ERROR inside getSimple, so a call whose
			    // arguments all fit can still type as ERROR.
			    t = compatible ? elmevio.odl.impl.common.TypeEval.getSimple(f.getReturnType()) : elmevio.odl.impl.common.TypeEval.ERROR;
            }

            return t;
        }
        
        /// <summary>
        /// Rules for the built-in multi-argument kinds. Any ERROR argument short-circuits to ERROR
        /// before the kind is examined, so the later branches only see arguments free of ERROR.
        /// </summary>
        private static elmevio.odl.intf.types.datatypes.DataType evalExprType(elmevio.odl.intf.types.query.MultiExprKind kind, elmevio.odl.intf.types.datatypes.DataTypeArray types){
			   elmevio.odl.intf.types.datatypes.DataType t;
			   
			   if (elmevio.odl.impl.common.TypeEval.isError(types)) {
			     t = elmevio.odl.impl.common.TypeEval.ERROR;
			   } else if (kind.isSubstring()) {
			     // Substring needs exactly three arguments typed STRING, INTEGER, INTEGER. The
			     // checks are exact, so a DECIMAL position or length gives ERROR.
			     bool b = types.size() != 3 || !elmevio.odl.impl.common.TypeEval.isString(types.get(0)) || !elmevio.odl.impl.common.TypeEval.isInteger(types.get(1)) || !elmevio.odl.impl.common.TypeEval.isInteger(types.get(2));
			     t = !b ? elmevio.odl.impl.common.TypeEval.STRING : elmevio.odl.impl.common.TypeEval.ERROR;
			   } else if (kind.isInList()) {
			     // InList needs the tested value plus at least one candidate. Every argument must
			     // match the first under eq, so mixing INTEGER and DECIMAL is accepted while
			     // STRING against DATETIME is not.
			     if (types.size() < 2) {
			       t = elmevio.odl.impl.common.TypeEval.ERROR;
			     } else {
			       elmevio.odl.intf.types.datatypes.DataType type1 = types.get(0);
			       bool same = true;

			       for (int i = 0; same && i < types.size(); i++) {
			         same = elmevio.odl.impl.common.TypeEval.eq(type1, types.get(i));
			       }

			       t = same ? elmevio.odl.impl.common.TypeEval.BOOLEAN : elmevio.odl.impl.common.TypeEval.ERROR;
			     }
			   } else if (kind.isIfElse()) {
			     // If-else needs a BOOLEAN condition and two branches that match under eq. The
			     // result is the first branch's type, so (BOOLEAN, INTEGER, DECIMAL) yields
			     // INTEGER.
			     bool b = types.size() != 3 || !elmevio.odl.impl.common.TypeEval.isBoolean(types.get(0)) || !elmevio.odl.impl.common.TypeEval.eq(types.get(1), types.get(2));
			     t = !b ? types.get(1) : elmevio.odl.impl.common.TypeEval.ERROR;
			   } else if (kind.isUserFunc()) {
			     // User functions need a function lookup, which only the public overloads supply,
			     // so reaching this branch throws.
			     throw elmevio.odl.impl.common.ODLErr.err();
			   } else if (kind.isToday()) {
			     // Today takes no arguments; passing any argument makes it ERROR.
			     if (types.size() == 0) { 
			     	t = elmevio.odl.impl.common.TypeEval.DATETIME; 
			     } else { 
			     	t = elmevio.odl.impl.common.TypeEval.ERROR; 
			     }
			   } else if (kind.isCreateDate() || kind.isCreateTime()) {
			     throw ocean.common.Err.err("this should be inlined and does not appear outside report schema");
			   } else if (kind.isInfixStrCat()) {
			     // Infix concatenation types as STRING whatever its arguments, once none is ERROR.
			     // The prefix form instead checks each argument in evalStrCat.
			     t = elmevio.odl.impl.common.TypeEval.STRING;
			   } else if (kind.isStrCat()) {
			     t = elmevio.odl.impl.common.TypeEval.evalStrCat(types);
			   } else {
			     throw ocean.common.Err.errM(kind);
			   }
			   
			   return t;
		}
        
        /// <summary>
        /// Every argument must be exactly STRING, and the loop stops at the first that is not. An
        /// empty argument list skips the loop and types as STRING.
        /// </summary>
        private static elmevio.odl.intf.types.datatypes.DataType evalStrCat(elmevio.odl.intf.types.datatypes.DataTypeArray types){
           int i;
           bool allStrings = true;
           
           for (i = 0; allStrings && i < types.size(); i++) {
             allStrings = types.get(i).eq(elmevio.odl.impl.common.TypeEval.STRING);
           }

           elmevio.odl.intf.types.datatypes.DataType t = allStrings ? elmevio.odl.impl.common.TypeEval.STRING : elmevio.odl.impl.common.TypeEval.ERROR;
           
           return t;
		}
		
		/// <summary>
		/// Unwraps a function's declared return type to a plain data type. Table and unknown
		/// returns become ERROR, and any other non-simple return kind throws.
		/// </summary>
		private static elmevio.odl.intf.types.datatypes.DataType getSimple(elmevio.odl.intf.types.erschema.ReturnType returnType){
		   elmevio.odl.intf.types.datatypes.DataType t;
		   
		   if (returnType.isSimple()) { 
		   	t = returnType.asSimple();
		   } else {
		   	 if (returnType.isTable() || returnType.isUnknown()) {
			     t = elmevio.odl.impl.common.TypeEval.ERROR;
			   } else throw ocean.common.Err.errM(returnType);        
		   }
		   
		   return t;
		}
		
		/// <summary>
		/// Decides whether an argument of type currentParamType may fill a parameter declared as
		/// type. Numeric types are interchangeable, and a STRING parameter also accepts DATETIME.
		/// BOOLEAN and DATETIME parameters need the same type, an ERROR parameter accepts nothing,
		/// and any other declared type throws. The relation is one-way: a DATETIME parameter does
		/// not accept STRING.
		/// </summary>
		public static bool isCompatibile(elmevio.odl.intf.types.datatypes.DataType type, elmevio.odl.intf.types.datatypes.DataType currentParamType){
		   bool b;
		   
		   if (type.isInteger() || type.isDecimal()) {
		     b = currentParamType.isInteger() || currentParamType.isDecimal();
		   } else if (type.isBoolean()) {
		     b = currentParamType.isBoolean();
		   } else if (type.isString()) {
		     b = currentParamType.isString() || currentParamType.isDatetime();
		   } else if (type.isDatetime()) {
		     b = currentParamType.isDatetime();
		   } else if (type.isError()) {
		     b = false; 
		   } else throw ocean.common.Err.errM(type);
			    
		   return b;
		}
                        
        /// <summary>
        /// True if any element is ERROR, stopping at the first one found; an empty array gives
        /// false.
        /// </summary>
        private static bool isError(elmevio.odl.intf.types.datatypes.DataTypeArray types){
		  int i;
		  bool b = false;
		  
		  for (i = 0; !b && i < types.size(); i++) {
			    b = elmevio.odl.impl.common.TypeEval.isError(types.get(i));
		  }
		  
		  return b;
		}
        
        /// <summary>
        /// Types a two-operand operator. ERROR on either side gives ERROR first. Each operator then
        /// checks its own operand types and returns ERROR on a mismatch, and unknown operator kinds
        /// throw.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataType evalBinaryExprType(elmevio.odl.intf.types.query.BinaryExprKind kind, elmevio.odl.intf.types.datatypes.DataType type1, elmevio.odl.intf.types.datatypes.DataType type2){
		  elmevio.odl.intf.types.datatypes.DataType t;
		  
		  if (elmevio.odl.impl.common.TypeEval.isError(type1) || elmevio.odl.impl.common.TypeEval.isError(type2)) {
		    t = elmevio.odl.impl.common.TypeEval.ERROR;
		  } else if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv()) {
		    if (!elmevio.odl.impl.common.TypeEval.isNumeric(type1) || !elmevio.odl.impl.common.TypeEval.isNumeric(type2)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR; 
		    } else if (elmevio.odl.impl.common.TypeEval.isInteger(type1) && elmevio.odl.impl.common.TypeEval.isInteger(type2)) { 
		      t = elmevio.odl.impl.common.TypeEval.INTEGER; 
		    } else { 
		      t = elmevio.odl.impl.common.TypeEval.DECIMAL; 
		    } 
		  } else if (kind.isAnd() || kind.isOr()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isBoolean(type1) || !elmevio.odl.impl.common.TypeEval.isBoolean(type2)) 
		      { t = elmevio.odl.impl.common.TypeEval.ERROR; 
		    } else { 
		      t = elmevio.odl.impl.common.TypeEval.BOOLEAN; 
		    } 
		  } else if (kind.isNvl()) { 
		    // Nvl needs operands that match under eq and takes the left type, so INTEGER nvl
		    // DECIMAL gives INTEGER.
		    if (!elmevio.odl.impl.common.TypeEval.eq(type1, type2)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else { 
		      t = type1; 
		    } 
		  } else if (kind.isCmp()) { 
		    t = elmevio.odl.impl.common.TypeEval.evalCmpType(kind.asCmp(), type1, type2);
		  } else if (kind.isStrPrefix() || kind.isStrSuffix()) {
		    // Prefix and suffix take a STRING and an exact INTEGER count; a DECIMAL count gives
		    // ERROR.
		    if (!elmevio.odl.impl.common.TypeEval.isString(type1) || !elmevio.odl.impl.common.TypeEval.isInteger(type2)) 
		      { t = elmevio.odl.impl.common.TypeEval.ERROR; 
		    } else { 
		      t = elmevio.odl.impl.common.TypeEval.STRING;
		    } 
		  } else if (kind.isStrPos()) {
		    if (!elmevio.odl.impl.common.TypeEval.isString(type1) || !elmevio.odl.impl.common.TypeEval.isString(type2)) 
		      { t = elmevio.odl.impl.common.TypeEval.ERROR; 
		    } else { 
		      t = elmevio.odl.impl.common.TypeEval.INTEGER; 
		    } 
		  } else if (kind.isDateDiff()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isDatetime(type1) || !elmevio.odl.impl.common.TypeEval.isDatetime(type2)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else { 
		      t = elmevio.odl.impl.common.TypeEval.INTEGER; 
		    }
		  } else if (kind.isDateAdd()) { 
		    // Date addition accepts either numeric type for the amount and keeps the DATETIME
		    // type.
		    if (!elmevio.odl.impl.common.TypeEval.isDatetime(type1) || !elmevio.odl.impl.common.TypeEval.isNumeric(type2)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else { 
		      t = elmevio.odl.impl.common.TypeEval.DATETIME; 
		    }
		  } else throw ocean.common.Err.errM(kind);

		  return t;
		}
		        
        /// <summary>
        /// Types a one-operand operator, with ERROR propagating first and unknown kinds throwing.
        /// Neg keeps the operand's own numeric type, while Round produces INTEGER from either
        /// numeric type.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataType evalUnaryExprType(elmevio.odl.intf.types.query.UnaryExprKind kind, elmevio.odl.intf.types.datatypes.DataType type){
		  elmevio.odl.intf.types.datatypes.DataType t;
		  
		  if (elmevio.odl.impl.common.TypeEval.isError(type)) { 
		    t = elmevio.odl.impl.common.TypeEval.ERROR; 
		  } else if (kind.isNeg()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isNumeric(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = type;
		  } else if (kind.isNot()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isBoolean(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.BOOLEAN;
		  } else if (kind.isStrLen()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isString(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.INTEGER;
		  } else if (kind.isToString()) { 
		    // Any operand that is not ERROR converts to STRING.
		    t = elmevio.odl.impl.common.TypeEval.STRING;
		  } else if (kind.isRound()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isNumeric(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.INTEGER;
		  } else if (kind.isToDecimal()) { 
		    // ToDecimal and ToInteger accept STRING input as well as either numeric type; BOOLEAN
		    // or DATETIME gives ERROR.
		    if (!elmevio.odl.impl.common.TypeEval.isString(type) && !elmevio.odl.impl.common.TypeEval.isNumeric(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.DECIMAL;
		  } else if (kind.isToInteger()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isString(type) && !elmevio.odl.impl.common.TypeEval.isNumeric(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.INTEGER;
		  } else if (kind.isDatePart()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isDatetime(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.INTEGER;
		  } else if (kind.isIsNull()) {
		    // IsNull accepts any operand that is not ERROR.
		    t = elmevio.odl.impl.common.TypeEval.BOOLEAN;
		  } else if (kind.isExtractDate()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isDatetime(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.DATETIME;
		  } else if (kind.isExtractTime()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isDatetime(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.DATETIME;
		  } else throw ocean.common.Err.errM(kind);

		  return t;
		}
		
        /// <summary>
        /// Types an aggregate over one column type. Sum keeps the input numeric type, so summing
        /// INTEGER stays INTEGER, and Avg gives DECIMAL. Max and Min keep any type that
        /// isComparable allows, and unknown aggregates throw.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataType evalAggrType(elmevio.odl.intf.types.query.AggrFunction kind, elmevio.odl.intf.types.datatypes.DataType type){
		  elmevio.odl.intf.types.datatypes.DataType t;
		  
		  if (elmevio.odl.impl.common.TypeEval.isError(type)) { 
		    t = elmevio.odl.impl.common.TypeEval.ERROR; 
		  } else if (kind.isSum()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isNumeric(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = type;
		  } else if (kind.isAvg()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isNumeric(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.DECIMAL;
		  } else if (kind.isMax() || kind.isMin()) { 
		    if (!elmevio.odl.impl.common.TypeEval.isComparable(type)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = type;
		  } else throw ocean.common.Err.errM(kind);
		  
		  return t;
		}
		
		/// <summary>
		/// Types a many-valued comparison by typing its comparison operator on the two operand
		/// types through evalCmpType.
		/// </summary>
		public static elmevio.odl.intf.types.datatypes.DataType evalCmpManyType(elmevio.odl.intf.types.datatypes.DataType type1, elmevio.odl.intf.types.datatypes.DataType type2, elmevio.odl.intf.types.query.CmpManyKind kind, elmevio.odl.intf.types.query.CmpExprKind cmp){
		  elmevio.odl.intf.types.datatypes.DataType t = evalCmpType(cmp, type1, type2);
		  
		  return t;
		}
		
        /// <summary>
        /// Equality and ordering comparisons both require operands that match under eq and produce
        /// BOOLEAN. INTEGER against DECIMAL is accepted, STRING against DATETIME is not, and
        /// unknown operators throw.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataType evalCmpType(elmevio.odl.intf.types.query.CmpExprKind cmp, elmevio.odl.intf.types.datatypes.DataType type1, elmevio.odl.intf.types.datatypes.DataType type2){
		  elmevio.odl.intf.types.datatypes.DataType t;
		  
		  if (elmevio.odl.impl.common.TypeEval.isError(type1) || elmevio.odl.impl.common.TypeEval.isError(type2)) { 
		    t = elmevio.odl.impl.common.TypeEval.ERROR; 
		  } else if (cmp.isEq() || cmp.isNeq()) { 
		    if (!elmevio.odl.impl.common.TypeEval.eq(type1, type2)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    } else t = elmevio.odl.impl.common.TypeEval.BOOLEAN;
		  } else if (cmp.isGt() || cmp.isLt() || cmp.isGeq() || cmp.isLeq()) { 
		    if (!elmevio.odl.impl.common.TypeEval.eq(type1, type2)) {
		      t = elmevio.odl.impl.common.TypeEval.ERROR;
		    }  else t = elmevio.odl.impl.common.TypeEval.BOOLEAN;
		  } else throw ocean.common.Err.errM(cmp);
		  
		  return t;
		}
                
        private static bool isBoolean(elmevio.odl.intf.types.datatypes.DataType type){
		return type.eq(elmevio.odl.impl.common.TypeEval.BOOLEAN);
        }
		private static bool isInteger(elmevio.odl.intf.types.datatypes.DataType type){
		return type.eq(elmevio.odl.impl.common.TypeEval.INTEGER);
        }
        private static bool isString(elmevio.odl.intf.types.datatypes.DataType type){
		return type.eq(elmevio.odl.impl.common.TypeEval.STRING);
        }
		private static bool isDecimal(elmevio.odl.intf.types.datatypes.DataType type){
		return type.eq(elmevio.odl.impl.common.TypeEval.DECIMAL);
        }
		/// <summary>
		/// Exact membership in INTEGER or DECIMAL, tested against the shared constants.
		/// </summary>
		private static bool isNumeric(elmevio.odl.intf.types.datatypes.DataType type){
		return elmevio.odl.impl.common.TypeEval.isInteger(type) || elmevio.odl.impl.common.TypeEval.isDecimal(type);
        }
        private static bool isDatetime(elmevio.odl.intf.types.datatypes.DataType type){
		return type.eq(elmevio.odl.impl.common.TypeEval.DATETIME);
        }
        public static bool isError(elmevio.odl.intf.types.datatypes.DataType type){
		return type.eq(elmevio.odl.impl.common.TypeEval.ERROR);
        }
        /// <summary>
        /// Every type except BOOLEAN counts as comparable, including STRING and DATETIME.
        /// evalAggrType filters out ERROR before calling this.
        /// </summary>
        public static bool isComparable(elmevio.odl.intf.types.datatypes.DataType type) {
			return !type.isBoolean();			
		}   

        /// <summary>
        /// Operand agreement relation: identical types match, and INTEGER and DECIMAL match each
        /// other in either order. Any other pair differs. A type1 of some other kind throws, but
        /// only when it is not already equal to type2.
        /// </summary>
        private static bool eq(elmevio.odl.intf.types.datatypes.DataType type1, elmevio.odl.intf.types.datatypes.DataType type2){
          bool b;
          
          if (type1.eq(type2)) { 
          	b = true; 
          }  else if (type1.isInteger() || type1.isDecimal()) {
		    b = type2.isDecimal() || type2.isInteger();
		  } else if (type1.isBoolean() || type1.isString() || type1.isDatetime() || type1.isError()) {
		    b = false; 
		  } else throw ocean.common.Err.errM(type1);

		  return b;
		}
		
		public static bool isMatchingType(elmevio.odl.intf.types.datatypes.DataType type1, elmevio.odl.intf.types.datatypes.DataType type2){
		   bool b = elmevio.odl.impl.common.TypeEval.eq(type1, type2);
		   
		   return b;
		}

		/// <summary>
		/// Parameter types match when their list flags are equal under == and their simple types
		/// match under eq, so an INTEGER list matches a DECIMAL list but not a single DECIMAL.
		/// </summary>
		public static bool isMatchingParamType(elmevio.odl.intf.types.query.ParamDataType type1, elmevio.odl.intf.types.query.ParamDataType type2){
		   
		   bool b = type1.getList() == type2.getList() && elmevio.odl.impl.common.TypeEval.eq(type1.getSimpleType(), type2.getSimpleType());
		   
		   return b;
		}
    }
}
