/*
 * Turns an expression string into a sequence of tokens, each tagged with the offset where it
 * starts, produced one at a time on demand. next skips whitespace and looks at the current
 * character to pick a parse helper. Each helper advances the shared cursor ix past what it reads
 * and builds one token. Lexical problems come back as error tokens carrying the source string and
 * a position, not as exceptions. Callers can hand one token back through pushBack for a single
 * token of lookahead.
 */
using System;

using  elmevio.odl.intf.types.query;
using  elmevio.manip.impl.types;
using  elmevio.manip.intf.types;
using  java.lang;
using  elmevio.manip.impl.err;
namespace  elmevio.manip.impl.expr.common{


		 
	public partial class TokenStream{

		/// <summary>
		/// Cursor into str. It always points at the next unread character, or equals str.Length
		/// once the input is used up.
		/// </summary>
		private int ix;
		private readonly string str;
		/// <summary>
		/// Holds at most one token given back by the caller. next returns it before reading any
		/// more input.
		/// </summary>
		private ExprTokenWithPos back;

		public TokenStream(string str){
			this.str = str;
			this.ix = 0;
			this.back = null;
		}

		public virtual string getString(){
			return str;
		}

		/// <summary>
		/// Throws when a token is already held, so two pushBack calls need a next call between
		/// them.
		/// </summary>
		public virtual void pushBack(ExprTokenWithPos token){
			if (back!=null){
				throw ManipErrors.internalError();
			}
			this.back = token;
		}

		/// <summary>
		/// The held-back token is returned as is, without lexing again. At end of input an Eof
		/// token at offset str.Length is returned, and it keeps being returned on every later call.
		/// </summary>
		public virtual ExprTokenWithPos next(){
			if (back!=null){
				ExprTokenWithPos t = back;
				this.back = null;
				return t;
			}

			rewindWhite();
			if (ix >= str.Length){
				return ExprTokenWithPos.create(ExprToken.createEof(), ix);
			}

			char c = str[ix];
			int curix = ix;
			// The cursor moves past c before dispatch, so every helper computes its start offset
			// as ix - 1.
			ix++;

			if (c == '('){
				return ExprTokenWithPos.create(ExprToken.createLPar(), curix);

			} else if (c == ')'){
				return ExprTokenWithPos.create(ExprToken.createRPar(), curix);

			} else if (isDigit(c)){
				return parseDigit(c);

			} else if (isComma(c)){
				return ExprTokenWithPos.create(ExprToken.createComma(), curix);

			} else if (isColon(c)){
				return ExprTokenWithPos.create(ExprToken.createColon(), curix);

			} else if (c == '"') {
				return parseString();
	
			} else if (isDate(c)){
				return parseDate();

			} else if (isOperator(c, getNextChar(ix))){
				return parseOperator(c, getNextChar(ix));
	
			} else if (isLocalRef(c)){
				return parseLocalRef(c);

			} else if (isVarBegin(c)){
				return parseVarRef(c);

			} else if (isLetter(c) || c == '%'){
				return parseFuncCall(c);

			} else {
				return createError(ix, ErrorMessages.SNTX_ERR_INCORR_CHAR);

			}
		}
		
		/// <summary>
		/// A blank stands for the end of input, and tryParseOperator reads a blank as "no second
		/// character". A real space after an operator therefore also limits it to one character.
		/// </summary>
		private char getNextChar(int pos){
			if (pos < str.Length){
				return str[pos];
			}else{
				return ' ';
			}
		}
	                
		private bool isDate(char c){
		  if (c == '%' && ix < str.Length){
		  	if (str[ix] == '"'){
		  		return true;
		  	}
		  } 
		  return false;
	  }
	    
	  private ExprTokenWithPos parseDate(){
	  	string date = "";
	  	int start = ix - 1;
			ix++;
			while(ix < str.Length){
				if (str[ix] == '"'){
					break;
				}		
				date += str[ix++];
			} 
			ix++;
			// The text between %" and " becomes a numeric constant token, with its start offset at
			// the %.
			return ExprTokenWithPos.create(ExprToken.createConstNumber(date), start);
	  }	    

		private ExprTokenWithPos parseString(){
			string res = "";
			int start = ix-1;
			// Collects characters until an unescaped quote. A backslash adds the character after
			// it unchanged, so the input a\"b yields a"b.
			for( ; ix<str.Length && str[ix] != '"' ;){
				if (str[ix] == '\\'){
					// A backslash as the last character of the input leaves nothing to escape, so
					// it is reported as an unexpected end.
					if (ix == str.Length-1){
						return createError(ix, ErrorMessages.SNTX_ERR_UNEXPECT_END);
					}
					ix++;
					char c = unescapeChar(str[ix]);
					ix++;
					if (c == '\0'){
						return createError(ix, ErrorMessages.SNTX_ERR_INCORR_ESCAPE);
						
					}
					res += c;		
					
				}else {
					res += str[ix++];
				}
				
			}
			
			// Reaching the end of input without a closing quote is reported as an unexpected end.
			if (ix<str.Length){
				if (str[ix] != '"'){
					return createError(ix, ErrorMessages.SNTX_ERR_UNEXPECT_END);
				}
			}else{
					return createError(ix, ErrorMessages.SNTX_ERR_UNEXPECT_END);
			}
			
			ix++; // skip ending quote
			return ExprTokenWithPos.create(ExprToken.createConst(res), start);
		}	
			
		/// <summary>
		/// Returns the character unchanged. The '\0' check in parseString therefore only fires when
		/// the escaped character is itself NUL.
		/// </summary>
		private char unescapeChar(char c){
			return c;
		}
		
		/// <summary>
		/// With a leading %, the next character must be a letter, and the name is always a function
		/// call, even when it spells true or false. The name then goes on through letters, digits
		/// and underscores.
		/// </summary>
		private ExprTokenWithPos parseFuncCall(char c){
			int start = ix-1;
				
			bool escapement = false;
			if (c == '%'){
				if (ix >= str.Length){
					return createError(ix, ErrorMessages.SNTX_ERR_UNEXPECT_END);
				}
				else{
					c = str[ix];
					ix++;
					if (!isLetter(c)){
						return createError(ix, ErrorMessages.SNTX_ERR_INCORR_CHAR);
					}
				}	
				escapement = true;
		  }  
	  	
			string res = c+"";		
			for (; ix<str.Length && (isLetter(str[ix]) || isDigit(str[ix]) || isOtherAllowed(str[ix])) ; ){
				
				res += str[ix++];
			}
			return ExprTokenWithPos.create(asLiteral(res,escapement), start);
		}

		/// <summary>
		/// Without %, the exact words true and false become boolean constants. Any other name
		/// becomes a function call.
		/// </summary>
		private ExprToken asLiteral(string s, bool esc){
			if (esc){
				return ExprToken.createFuncCall(s);
						
			} else if (isTrueKeyword(s)){
				return ExprToken.createConstBool(true);
						
			} else if (isFalseKeyword(s)){
				return ExprToken.createConstBool(false);
						
			} else {
				return ExprToken.createFuncCall(s);
						
			}			
						
		}	
				
		private bool	isTrueKeyword(string s){ 
			return s.Equals("true");
		}	

		private bool	isFalseKeyword(string s){ 
			return s.Equals("false");
		}
				
		private bool isOtherAllowed(char c){
			return c=='_';
		}
		
	      
	  /// <summary>
	  /// Reads up to the next ], steps past it and trims the text inside. A missing ] or blank
	  /// contents gives a bad-variable-reference error.
	  /// </summary>
	  private ExprTokenWithPos parseVarRef(char c){
			string var = "";
			int start = ix-1;
			bool found = false;
			for (; ix<str.Length ;){
				found = isVarEnd(str[ix]);
				if (found){
					break;
				}
				
				var += str[ix++];
			}
			ix++;
			
			var = var.Trim();
			if (var.Length == 0 || !found){
				return createError(ix, ErrorMessages.SNTX_ERR_BAD_VAR_REF);
			}
			return parseVarRefPath(var, start);
		}

		private ExprTokenWithPos parseVarRefPath(string s, int pos){
			VarRefPath path;
			string var;
			// A leading * gives a domain-all reference over the rest of the text, so [*x] refers
			// to x.
			if(s[0] == '*'){
				var = s.Substring(1);
				return ExprTokenWithPos.create(
					ExprToken.createDomainAll(VarRefDomainAll.create(var)),pos);
			}
			
				
			// A relative local path. Leading .. segments count outer levels, and an optional
			// numeric segment after them picks the index. Tracing ../1/a: the segments are .., 1
			// and a, the outer count is 1 and the index is 1, which gives mkLocal(1,1) with path
			// a. For ./a the count is 0, giving mkLocal(0,0) with path a.
			if (s[0] == '.'){
				StringArray arr = createPath(0, s);
				if (arr.size() == 0){
					throw ManipErrors.internalError();
				}
				int outerPath = countOuterPath(arr);
				arr = cutOuterPath(arr);
				if (arr.size() > 0 && isDigits(arr.get(0))){
					int digit = java.lang.Integer.parseInt(arr.get(0));
					arr = arr.remove(0);
					path = VarRefPath.create(EnvRefKind.mkLocal(outerPath, digit), arr);
				}else{
					path = VarRefPath.create(EnvRefKind.mkLocal(outerPath,0), arr);
				}
					
			}else if (s[0] == '/'){
				StringArray arr = createPath(1, s);
				if (arr.size() == 0){
					return createError(ix, ErrorMessages.SNTX_ERR_BAD_VAR_REF);
				}
				path = VarRefPath.create(EnvRefKind.createParam(
					arr.get(0)), arr.remove(0));
			}else {
				// A plain path such as a/b is a local reference at level 0, index 0, with segments
				// a and b.
				path = VarRefPath.create(EnvRefKind.mkLocal(0,0), createPath(0, s));
			}
			
			return ExprTokenWithPos.create(ExprToken.createVarref(path), pos);
		}
		
		private bool isDigits(string str){
			for (int i=0 ; i<str.Length ; i++){
				if (!isDigit(str[i])){
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Drops leading segments while they are .., or . in the first position. Whatever follows
		/// them is left in place.
		/// </summary>
		private StringArray cutOuterPath(StringArray arr){ 
			int i;
			for (i=0 ; arr.size()>0 && isOuterPath(i, arr.get(0)) ; arr=arr.remove(0), i++);
			return arr;
		}
		
		/// <summary>
		/// Walks the same leading run of segments as cutOuterPath but counts only the .. ones. A
		/// single leading . adds nothing.
		/// </summary>
		private int countOuterPath(StringArray arr){
			int i=0;
			int res =0;
			for ( ; i<arr.size() && isOuterPath(i, arr.get(i)) ; i++){
				if (arr.get(i).Trim().Equals("..")){
					res++;
				}
			}
			return res;
		}
		
		private bool isOuterPath(int i, string elem){
		      if ( !(elem.Trim().Equals("..")
			      	|| (i==0 && elem.Trim().Equals('.'+""))) ){ 
					return false;
		      }
		      return true;
		}
		
		/// <summary>
		/// Splits at every / from index i onward. The segment after the last / is always added,
		/// even when empty, so the result is never empty.
		/// </summary>
		private StringArray createPath(int i, string s){
			StringArray arr = StringArray.EMPTY;
			int len = s.Length;
			int beg = i;
			for (;i<len;i++){
				if (s[i] == '/'){
					arr = arr.add(s.Substring(beg, i - beg));
					beg = i + 1;
				}
			}
			return arr.add(s.Substring(beg, i - beg));
		}
		
		
		
		private bool isVarEnd(char c){
			return c == ']';
		}
		
		private bool isVarBegin(char c){
			return c == '[';
		}	
		
		private bool isDot(char c){
			return c == '.';
		}     

	    private bool isComma(char c){
			return c == ',';
		}
		
		private bool isColon(char c){
			return c == ':';
		}

		private bool isOperator(char first, char second){
			return tryParseOperator(first, second, false) != null;
		}
		
		/**
		 * Parsuje operator
		 *
		 * @return ExprTokenWithPos
		 */
	    private ExprTokenWithPos parseOperator(char first, char second){
	    	int start = ix - 1;
			ExprOperator op = tryParseOperator(first, second, true);
			if (op == null){
				throw ManipErrors.internalError();
				
			}
			return ExprTokenWithPos.create(ExprToken.createOperator(op), start);
	    }
	    
		/**
		 * Zjisti jestli jde o jednoznakovy nebo dvojici znaku - pokusi se o dvojici
		 * move je flag <pouze jestli se mam presunout dal nebo ne>=> test
		 */
		private ExprOperator tryParseOperator(char first, char second, bool move){
			ExprOperator res = null;
			if (second != ' '){  // neni konec => testujeme na dvojici
				res = tryClasifyOperator(first.ToString() + second.ToString());
			}
			if (res == null){  // dvoji se nepodarila => testujeme jednoduchy operator
				res = tryClasifyOperator(first.ToString());
				
			} else if (move){
				ix++;
			}
			return res;	
		}
		
		/// <summary>
		/// Both &amp;&amp; and &amp; give And, || and | give Or, == and = give Equal, and != and
		/// &lt;&gt; give NotEqual. A dot is Concat, but digits are tested first in next, so a dot
		/// inside a number stays part of that number.
		/// </summary>
		private ExprOperator tryClasifyOperator(string op){
			if (op.Equals('!'.ToString())){
				return ExprOperator.createNot();
			}else if (op.Equals('+'.ToString())){
				return ExprOperator.createAdd();
			} else if (op.Equals('-'.ToString())){
				return ExprOperator.createSub();
			} else if (op.Equals('*'.ToString())){
				return ExprOperator.createMul();
			} else if (op.Equals('/'.ToString())){
				return ExprOperator.createDiv();
			} else if (op.Equals("&&")){
				return ExprOperator.createAnd();
			} else if (op.Equals("&")){
				return ExprOperator.createAnd();
			} else if (op.Equals("||")){
				return ExprOperator.createOr();
			} else if (op.Equals("|")){
				return ExprOperator.createOr();
			} else if (op.Equals("==")){
				return ExprOperator.createEqual();
			} else if (op.Equals("=")){
				return ExprOperator.createEqual();
			} else if (op.Equals('<'.ToString())){
				return ExprOperator.createLt();
			} else if (op.Equals('>'.ToString())){
				return ExprOperator.createGt();
			} else if (op.Equals("!=")){
				return ExprOperator.createNotEqual();
			} else if (op.Equals("<>")){
				return ExprOperator.createNotEqual();
			} else if (op.Equals(">=")){
				return ExprOperator.createGtEqual();
			} else if (op.Equals("<=")){
				return ExprOperator.createLtEqual();
			} else if (op.Equals('.'.ToString())){
				return ExprOperator.createConcat();
			} else {
				return null;
			}
		}

	  private bool isLocalRef(char c){
		  return c == '#' || c == '@';

	  }

	  /// <summary>
	  /// Builds a local reference from # or @ followed by letters only. Digits or underscores end
	  /// it.
	  /// </summary>
	  private ExprTokenWithPos parseLocalRef(char c){
	  	string str = c + "";
			int start = ix - 1;
			for (; ix < this.str.Length && isLetter(this.str[ix]);){
				str = str + this.str[ix++];
			}
			return ExprTokenWithPos.create(ExprToken.createLocalref(str), start);
		}
	
		private bool isLetter(char c){
			return Character.isLetter(c);
		}
		
		/// <summary>
		/// Collects digits and dots into the text of a numeric constant. Its value is not checked
		/// here.
		/// </summary>
		private ExprTokenWithPos parseDigit(char c){
			string res = c + "";
			int start = ix - 1;
			bool wasPoint = true;
			for (; ix<str.Length && (isDigit(str[ix]) || 
				(wasPoint = isDot(str[ix]))) ; ){
				wasPoint |= isDot(this.str[ix]);
				res += this.str[ix];
				ix ++;
			}
			return ExprTokenWithPos.create(ExprToken.createConstNumber(res), start);
	  }	
	    
	  private bool isDigit(char c){
			return c >= '0' && c <= '9';
	  }

		private void rewindWhite(){
			while (ix < str.Length && isWhite(str[ix])){
				ix ++;
			}
		}
	    
	  private bool isWhite(char c){
			return Character.isWhitespace(c);
		}
		
		/// <summary>
		/// The error token keeps the whole source string and the given offset so that the message
		/// can point into the input.
		/// </summary>
		private ExprTokenWithPos createError(int pos, ExprErrorType error){
			return ExprTokenWithPos.create(
				ExprToken.createError(ExprErrorDescr.create(str, pos, error)), pos);
		}
		

	}
}
