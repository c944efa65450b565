/*
 * Rewrites JDBC/ODBC escape syntax in SQL text into Oracle SQL. The same source also defines an
 * SQLException that carries message parameters and a statement cache entry linked into three
 * lists. OracleSql.parse resets the shared cursor state and drives handleODBC, a character loop
 * that copies plain text, turns '?' markers into :1, :2, ..., and on '{' reads a keyword that
 * handleToken dispatches to a handler. Most handlers emit an Oracle prefix, call handleODBC
 * recursively to copy the body up to the matching '}', then emit a suffix. All of them share the
 * cursor i, the current character c and the output buffer. OracleSQLException keeps an optional
 * parameter array for message formatting, and OracleStatementCacheEntry holds a key, a statement
 * and prev/next links.
 */
namespace oracle.jdbc.driver
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using oracle.jdbc.dbaccess;


    /// <summary>
    /// Instances keep parse state in public fields between calls; parse is synchronized, so one
    /// instance translates one statement at a time.
    /// </summary>
    public class OracleSql {
    	/// <summary>
    	/// When true, {ts ...} becomes TO_DATE with the fractional seconds dropped; when false, it
    	/// becomes TO_TIMESTAMP and keeps them.
    	/// </summary>
    	public System.Boolean isV8Compatible;
    	/// <summary>
    	/// Number for the next '?' marker; parse resets it to 1, so the first marker becomes :1.
    	/// </summary>
    	public System.Int32 current_argument;
    	/// <summary>
    	/// Read position in odbc_sql, shared by every method; handlers stop on the closing '}' so
    	/// the '{' case in handleODBC can check and consume it.
    	/// </summary>
    	public System.Int32 i;
    	public System.Int32 length;
    	/// <summary>
    	/// Last character read; skipSpace and the token loops leave it set, and handleFunction and
    	/// handleODBC test it afterwards without reading again.
    	/// </summary>
    	public System.Char c;
    	/// <summary>
    	/// Stays true until a plain character or a quote is emitted; handleFunction and handleCall
    	/// use it to decide whether an escape opens the statement and needs BEGIN ... END; around
    	/// it.
    	/// </summary>
    	public System.Boolean first;
    	/// <summary>
    	/// Set by an opening quote and cleared by the next quote; while it is set, characters are
    	/// copied untouched, so '?', '{' and '}' inside literals are not translated.
    	/// </summary>
    	public System.Boolean in_string;
    	public System.String odbc_sql;
    	/// <summary>
    	/// Output built during one parse call and returned as a string at the end.
    	/// </summary>
    	public java.lang.StringBuffer oracle_sql;
    	/// <summary>
    	/// Scratch buffer reused for the escape keyword and for the scalar function name.
    	/// </summary>
    	public java.lang.StringBuffer token_buffer;
    	/// <summary>
    	/// Set by the LOCATE mapping; while set, handleODBC buffers the two arguments separately so
    	/// they can be written in swapped order.
    	/// </summary>
    	public System.Boolean isLocate;

    	public OracleSql()
    	{
    		// Initialize instance variables.
    		this.isV8Compatible = false;
    		this.isLocate = false;
    		this.oracle_sql = new java.lang.StringBuffer(128);
    		this.token_buffer = new java.lang.StringBuffer(32);
    	}
    
    	/**
    	 * Translates the given ODBC SQL to Oracle's SQL syntax.
    	 */
    	[ MethodImplAttribute(MethodImplOptions.Synchronized) ]
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual System.String parse(System.String param0)
    		
    	{
    		// Per-call reset, since the instance keeps its fields between calls: markers restart
    		// at :1, reading restarts at 0, and the first-position, quote and LOCATE flags are
    		// cleared.
    		this.current_argument = 1;
    		this.i = 0;
    		this.first = true;
    		this.in_string = false;
    		this.isLocate = false;
    
    		this.oracle_sql.ensureCapacity(this.length);
    		// Discards the previous result before the new translation is written.
    		this.oracle_sql.setLength(0);
    		this.odbc_sql = param0;
    		this.length = (StringImpl.length(this.odbc_sql));
    		handleODBC();
    
    		// handleODBC returns early only at an unmatched '}', leaving i before the end; for
    		// "select 1 }" it stops with i = 9 < 10, and error 33 reports position 9.
    		if (this.i < this.length)
    		{
    			DBError.throwSqlException(33, new java.lang.Integer(this.i));
    		}
    		
    		return this.oracle_sql.ToString();
    	}
    	
    	/// <summary>
    	/// Copies from i until the end of input or an unmatched '}', which it leaves unconsumed for
    	/// the caller to check; handlers call it recursively for the bodies of nested escapes.
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleODBC()
    		
    	{
    		// Buffers for LOCATE's first and second argument, created on the first buffered
    		// character; isOutParam is 0 before the separating comma and 1 after it, choosing
    		// which buffer receives characters.
    		java.lang.StringBuffer inParamSB = null; 
    		java.lang.StringBuffer outParamSB = null; 
    		int isOutParam = 0;
    
    		while (this.i < this.length)
    		{
    			this.c = (StringImpl.charAt(this.odbc_sql, this.i));
    			// Inside a literal each character, including the closing quote, is copied before
    			// the flag clears; in LOCATE mode it goes to the current argument buffer instead.
    			if (this.in_string)
    			{
    				if (this.isLocate && inParamSB != null)
    					(isOutParam == 0 ? inParamSB : outParamSB).append(this.c);
    				else
    					this.oracle_sql.append(this.c);
    				if (this.c == '\'')
    					this.in_string = false;
    				this.i++;
    			}
    			else
    			{
    				switch (this.c)
    				{
    				
    					// An opening quote starts a literal; in LOCATE mode it is buffered, so a
    					// literal argument moves together with its quotes when the arguments are
    					// swapped.
    					case '\'': 
    						if (this.isLocate)
    						{
    							if (inParamSB == null)
    							{
    								inParamSB = new java.lang.StringBuffer();
    								outParamSB = new java.lang.StringBuffer();
    							}
    							(isOutParam == 0 ? inParamSB : outParamSB).append(this.c);
    						}
    						else
    							this.oracle_sql.append(this.c);
    						this.in_string = true;
    						this.i++;
    						this.first = false;
    						break;
    					
    					// Skips the brace and leading spaces, then gathers letters, digits and '?'
    					// as the keyword: "{?= call" yields "?" because '=' stops the loop, and "{
    					// fn UCASE(x)}" yields "fn".
    					case '{': 
    						this.token_buffer.setLength(0);
    						this.i++;
    						skipSpace();
    						while (this.i < this.length && ((java.lang.Character.isJavaLetterOrDigit(this.c = (StringImpl.charAt(this.odbc_sql, this.i)))) || (this.c == '?')))
    						{
    							this.token_buffer.append(this.c);
    							this.i++;
    						}
    
    						handleToken(this.token_buffer.ToString());
    						// After the handler returns, the character at i must be the '}'
    						// closing this escape; anything else raises error 33 naming the
    						// position and the character found.
    						this.c = (StringImpl.charAt(this.odbc_sql, this.i));
    						if (this.c != '}')
    						{
    							System.String text = (new java.lang.StringBuffer(StringImpl.valueOf(this.i))).append(": Expecting \"}\" got \"").append(this.c).append("\"").ToString();
    							System.String message = StringImpl.createString(text);
    							DBError.throwSqlException(33, message);
    						}
    						
    						this.i++;
    						break;
    					
    					// An unmatched '}' ends this level without being consumed; the enclosing
    					// '{' case or parse checks it.
    					case '}': 
    						return ;
    					
    					default: 
    						// In LOCATE mode spaces and '(' bypass the buffers and go straight to
    						// output, so "INSTR" keeps its opening parenthesis; every other
    						// character is buffered.
    						if (this.c != ' ' && this.c != '(' && this.isLocate)
    						{
    							// The closing ')' flushes the arguments swapped: {fn LOCATE('a',
    							// col)} gives "INSTR(" directly, then the space after the comma,
    							// then "col, 'a')", i.e. "INSTR( col, 'a')".
    							if (this.c == ')')
    							{
    								this.oracle_sql.append(outParamSB);
    								this.oracle_sql.append(", ");
    								this.oracle_sql.append(inParamSB);
    								appendChar(this.oracle_sql, this.c);                        
    								this.isLocate = false;
    							}
    							if (inParamSB == null)
    							{
    								inParamSB = new java.lang.StringBuffer();
    								outParamSB = new java.lang.StringBuffer();
    							}
    							// The comma between the arguments is not copied, because the flush
    							// writes its own ", "; it switches buffering to the second
    							// argument.
    							if (this.c == ',')
    							{
    								isOutParam = 1;
    								this.i++;
    								this.first = false;
    								continue;
    							}
    							// Buffered characters go through appendChar, so a '?' inside a
    							// LOCATE argument is numbered like any other marker.
    							if (isOutParam == 0)
    								appendChar(inParamSB, this.c);
    							else
    								appendChar(outParamSB, this.c);
    						}
    						else
    							appendChar(this.oracle_sql, this.c);
    						// Each plain character consumed clears first, so an escape that
    						// follows any text is not wrapped in BEGIN ... END;.
    						this.i++;
    						this.first = false;
    						break;
    					
    				}
    			}
    			}
    	}
    	
    	/// <summary>
    	/// Matches the keyword case-insensitively, so "CALL" and "call" both work; an unknown
    	/// keyword raises error 34 with the position and the keyword. Each handler starts with i
    	/// just after the keyword.
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleToken(System.String param0)
    	{
    		if (StringImpl.equalsIgnoreCase(param0, "?"))
    		{
    			handleFunction();
    		}
    		else if (StringImpl.equalsIgnoreCase(param0, "call"))
    		{
    			handleCall();
    		}
    		else if (StringImpl.equalsIgnoreCase(param0, "ts"))
    		{
    			handleTimestamp();
    		}
    		else if (StringImpl.equalsIgnoreCase(param0, "t"))
    		{
    			handleTime();
    		}
    		else if (StringImpl.equalsIgnoreCase(param0, "d"))
    		{
    			handleDate();
    		}
    		else if (StringImpl.equalsIgnoreCase(param0, "escape"))
    		{
    			handleEscape();
    		}
    		else if (StringImpl.equalsIgnoreCase(param0, "fn"))
    		{
    			handleScalarFunction();
    		}
    		else if (StringImpl.equalsIgnoreCase(param0, "oj"))
    		{
    			handleOuterJoin();
    		}
    		else
    		{
    			System.String text = (new java.lang.StringBuffer(StringImpl.valueOf(this.i))).append(": ").append(param0).ToString();
    			System.String message = StringImpl.createString(text);
    			DBError.throwSqlException(34, message);
    		}
    	}
    	
    	/// <summary>
    	/// Turns {? = call f(...)} into ":n := f(...)", inside BEGIN ... END; when the escape opens
    	/// the statement; "{?= call f(?)}" traces to "BEGIN :1 := f(:2); END;".
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleFunction()
    	{
    		System.Boolean has_begin = this.first;
    
    		if (has_begin)
    			this.oracle_sql.append("BEGIN ");
    
    		// The '?' already consumed as the keyword is numbered here, so the return value takes
    		// a bind number before any argument markers.
    		appendChar(this.oracle_sql, '?');
    
    		skipSpace();
    
    		if (this.c != '=')
    		{
    			System.String text = (new java.lang.StringBuffer(StringImpl.valueOf(this.i))).append(". Expecting \"=\" got \"").append(this.c).append("\"").ToString();
    			System.String message = StringImpl.createString(text);
    			DBError.throwSqlException(33, message);
    		}
    		
    		this.i++;
    
    		skipSpace();
    
    		// Unlike the keyword check in handleToken, this match is case-sensitive, so only
    		// lower-case "call" is accepted after '='.
    		if (!StringImpl.startsWith(this.odbc_sql, "call", this.i))
    		{
    			System.String text = (new java.lang.StringBuffer(StringImpl.valueOf(this.i))).append(". Expecting \"call\"").ToString();
    			System.String message = StringImpl.createString(text);
    			DBError.throwSqlException(33, message);
    		}
    		
    		// Steps past "call"; the procedure text after it is copied by handleODBC up to the
    		// closing brace.
    		this.i += 4; // length of "call"
    		this.oracle_sql.append(" := ");
    
    		skipSpace();
    		handleODBC(); // call
    
    		if (has_begin)
    			this.oracle_sql.append("; END;");
    
    	}
    	
    	/// <summary>
    	/// Turns {call p(?)} into "BEGIN p(:1); END;" at the start of the statement, or into just
    	/// "p(:1)" after other text.
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleCall()
    	{
    		System.Boolean has_begin = this.first;
    		if (has_begin)
    			this.oracle_sql.append("BEGIN ");
    
    		skipSpace();
    
    		handleODBC();
    
    		skipSpace();
    
    		if (has_begin)
    			this.oracle_sql.append("; END;");
    	}
    	
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleTimestamp()
    	{
    		if (this.isV8Compatible)
    		{
    			this.oracle_sql.append("TO_DATE (");
    			skipSpace();
    
    			int init_seconds = 0;
    			// V8 mode copies characters up to '}' without recursion and stops copying at the
    			// first '.', dropping the fraction and the quote after it; a '?' here is copied as
    			// is, not numbered.
    			for (; ((this.i < this.length) && ((this.c = (StringImpl.charAt(this.odbc_sql, this.i))) != '}')); this.i++)
    			{
    				if (init_seconds == 0)
    				{
    					if (this.c != '.')
    						this.oracle_sql.append(this.c);
    					else
    						init_seconds = 1;
    				}
    			}
    			
    			// Puts back the quote dropped with the fraction: {ts '2001-01-02 03:04:05.123'}
    			// gives TO_DATE ('2001-01-02 03:04:05', 'YYYY-MM-DD HH24:MI:SS'). Without a '.',
    			// the original quote was already copied.
    			if (init_seconds != 0)
    				this.oracle_sql.append('\'');
    
    		
    			this.oracle_sql.append(", 'YYYY-MM-DD HH24:MI:SS')");
    		}
    		else
    		{
    			// Non-V8 mode copies the literal through handleODBC, so the fraction is kept for
    			// the FF mask and '?' markers are numbered.
    			this.oracle_sql.append("TO_TIMESTAMP (");
    			skipSpace();
    			handleODBC();
    		
    			this.oracle_sql.append(", 'YYYY-MM-DD HH24:MI:SS.FF')");
    
    		}
    	}
    	
    	/// <summary>
    	/// {t '10:20:30'} becomes TO_DATE ('10:20:30', 'HH24:MI:SS').
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleTime()
    	{
    		this.oracle_sql.append("TO_DATE (");
    		skipSpace();
    		handleODBC();
    		this.oracle_sql.append(", 'HH24:MI:SS')");
    	}
    	
    	/// <summary>
    	/// {d '2001-01-02'} becomes TO_DATE ('2001-01-02', 'YYYY-MM-DD').
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleDate()
    	{
    		this.oracle_sql.append("TO_DATE (");
    		skipSpace();
    		handleODBC();
    		this.oracle_sql.append(", 'YYYY-MM-DD')");
    	}
    	
    	/// <summary>
    	/// {escape '!'} becomes "ESCAPE '!'", the literal being copied by handleODBC.
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleEscape()
    	{
    		this.oracle_sql.append("ESCAPE ");
    		skipSpace();
    		handleODBC();
    	}
    	
    	/// <summary>
    	/// Maps an ODBC scalar function by one of three routes: its own or an Oracle name followed
    	/// by the original arguments, a prefix that replaces the name and its '(', or error 34
    	/// naming the function. Unsupported and unknown names both take the error route.
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleScalarFunction()
    	{
    		
    		// extract the scalar function name
    		this.token_buffer.setLength(0);
    		// Steps over the character that ended the "fn" keyword, normally a space; skipSpace
    		// then covers any further spaces.
    		this.i++;
    		skipSpace();
    		while (this.i < this.length && ((java.lang.Character.isJavaLetterOrDigit(this.c = (StringImpl.charAt(this.odbc_sql, this.i)))) || (this.c == '?')))
    		{
    			this.token_buffer.append(this.c);
    			this.i++;
    		}
    
    		// Upper-cased, so "{fn ucase(x)}" matches like "{fn UCASE(x)}".
    		System.String fnName = StringImpl.toUpperCase(this.token_buffer.ToString());
    
    		if (fnName.Equals("ABS"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("ACOS"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("ASIN"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("ATAN"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("ATAN2"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("CEILING"))
    			usingFunctionName ("CEIL");
    		else if (fnName.Equals("COS"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("COT"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("DEGREES"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("EXP"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("FLOOR"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("LOG"))
    			usingFunctionName ("LN");
    		else if (fnName.Equals("LOG10"))
    			replacingFunctionPrefix ("LOG ( 10, ");
    		else if (fnName.Equals("MOD"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("PI"))
    			replacingFunctionPrefix ("( 3.141592653589793238462643383279502884197169399375 ");
    		else if (fnName.Equals("POWER"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("RADIANS"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("RAND"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("ROUND"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("SIGN"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("SIN"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("SQRT"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("TAN"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("TRUNCATE"))
    			usingFunctionName("TRUNC");
    		else if (fnName.Equals("ASCII"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("CHAR"))
    			usingFunctionName("CHR");
    		else if (fnName.Equals("CONCAT"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("DIFFERENCE"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("INSERT"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("LCASE"))
    			usingFunctionName("LOWER");
    		else if (fnName.Equals("LEFT"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("LENGTH"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("LOCATE"))
    		{
    			// Must be set before usingFunctionName, because the recursive handleODBC that
    			// copies the arguments reads it to swap them.
    			this.isLocate = true;
    			
    			// ORACLE INSTR function is extremely wonky, need to swap 
    			// parameters BUT keep the same return value.  
    			usingFunctionName("INSTR");
    		}
    		else if (fnName.Equals("LTRIM"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("REPEAT"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("REPLACE"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("RIGHT"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("RTRIM"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("SOUNDEX"))
    			usingFunctionName(fnName);
    		else if (fnName.Equals("SPACE"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("SUBSTRING"))
    			usingFunctionName("SUBSTR");
    		else if (fnName.Equals("UCASE"))
    			usingFunctionName("UPPER");
    		else if (fnName.Equals("CURDATE"))
    			replacingFunctionPrefix ("(CURRENT_DATE");
    		else if (fnName.Equals("CURTIME"))
    			replacingFunctionPrefix ("(CURRENT_TIMESTAMP");
    		else if (fnName.Equals("DAYNAME"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("DAYOFMONTH"))
    			replacingFunctionPrefix("EXTRACT ( DAY FROM ");
    		else if (fnName.Equals("DAYOFWEEK"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("DAYOFYEAR"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("HOUR"))
    			replacingFunctionPrefix("EXTRACT ( HOUR FROM ");
    		else if (fnName.Equals("MINUTE"))
    			replacingFunctionPrefix("EXTRACT ( MINUTE FROM ");
    		else if (fnName.Equals("MONTH"))
    			replacingFunctionPrefix("EXTRACT ( MONTH FROM ");
    		else if (fnName.Equals("MONTHNAME"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("NOW"))
    			replacingFunctionPrefix("(CURRENT_TIMESTAMP");
    		else if (fnName.Equals("QUARTER"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("SECOND"))
    			replacingFunctionPrefix("EXTRACT ( SECOND FROM ");
    		else if (fnName.Equals("TIMESTAMPADD"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("TIMESTAMPDIFF"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("WEEK"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("YEAR"))
    			replacingFunctionPrefix("EXTRACT ( YEAR FROM ");
    		else if (fnName.Equals("DATABASE"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("IFNULL"))
    			DBError.throwSqlException(34, fnName);
    		else if (fnName.Equals("USER"))
    			replacingFunctionPrefix ("(USER");
    		else if (fnName.Equals("CONVERT"))
    			DBError.throwSqlException(34, fnName);
    		else
    			DBError.throwSqlException(34, fnName);
    	}
    	
    	/// <summary>
    	/// Writes the given name, then copies the original parenthesized arguments unchanged apart
    	/// from '?' numbering; {fn UCASE(name)} becomes "UPPER(name)".
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  usingFunctionName(System.String param0)
    	{
    		// prepend function name into output
    		this.oracle_sql.append(param0);
    	
    		skipSpace();
    		handleODBC();
    	}
    	
    	/// <summary>
    	/// Requires '(' after the function name and consumes it, then writes a prefix that supplies
    	/// its own opening parenthesis; the arguments and the original ')' follow. {fn LOG10(x)}
    	/// becomes "LOG ( 10, x)" and {fn CURDATE()} becomes "(CURRENT_DATE)". A missing '(' raises
    	/// error 33 without a message.
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  replacingFunctionPrefix(System.String param0)
    	{
    		skipSpace();
    		if (this.i < this.length && (this.c = StringImpl.charAt(this.odbc_sql, this.i)) == '(')
    			this.i++;
    		else
    			DBError.throwSqlException(33, null);
    	
    		// prepend function name into output
    		this.oracle_sql.append(param0);
    	
    		skipSpace();
    		handleODBC();
    	}
    	
    	/// <summary>
    	/// {oj a LEFT OUTER JOIN b ON c} becomes " ( a LEFT OUTER JOIN b ON c ) ".
    	/// </summary>
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	public virtual void  handleOuterJoin()
    	{
    		this.oracle_sql.append(" ( ");
    		skipSpace();
    		handleODBC();
    		this.oracle_sql.append(" ) ");
    	}
    	
    	/// <summary>
    	/// Returns ":n" for the current counter, then increments it; the third call after parse
    	/// returns ":3".
    	/// </summary>
    	public virtual System.String nextArgument()
    	{
    		System.String saveCurrent = (new java.lang.StringBuffer(":")).append(this.current_argument).ToString();
    		++this.current_argument;
    		return saveCurrent;
    	}
    	
    	/// <summary>
    	/// The one place where '?' becomes a numbered bind name; every other character is appended
    	/// unchanged. Text copied directly to a buffer bypasses it, which is why '?' inside quotes
    	/// stays literal.
    	/// </summary>
    	public virtual void  appendChar(java.lang.StringBuffer param0, System.Char param1)
    	{
    		if (param1 == '?')
    			param0.append(nextArgument());
    		else
    			param0.append(param1);
    	}
    	
    	/// <summary>
    	/// Only ' ' is skipped, not tabs or newlines; c is left on the first non-space character,
    	/// or keeps its old value when the input ends.
    	/// </summary>
    	public virtual void  skipSpace()
    		
    	{
    		while (this.i < this.length && (this.c = StringImpl.charAt(this.odbc_sql, this.i)) == ' ')
    		{
    			this.i++;
    		}
    	}
    	
    	[ JavaFlags(4227072) ]
    	public override string ToString() {
    		// Delegates to the runtime helper for the Java-style string form.
    		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    	}
    	
    	[ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
    	[ JavaFlags(4227076) ]
    	public virtual object MemberwiseClone() {
    		// Calls the runtime's ObjectImpl.clone, ignoring its result, and then returns the
    		// shallow copy from base.MemberwiseClone; the attribute declares that
    		// CloneNotSupportedException may be thrown.
    		com.ms.vjsharp.lang.ObjectImpl.clone(this);
    		return base.MemberwiseClone();
    	}
    	
    } // EOC


    /**
     * This class extends java.sql.SQLException to provide an SQLException with
     * Oracle-specific additions.
     * In particular we want to enable specifying a complete and specific set of
     * parameters to the Exception.
     */
    public class OracleSQLException : java.sql.SQLException {
    	/// <summary>
    	/// Message parameters; may stay null until one of the getters replaces it with an empty
    	/// array.
    	/// </summary>
    	System.Object[] m_parameters;
    	
    	/**
    	 * Constructs an empty SQLException.
    	 **/
    	public OracleSQLException()
    		 : this(null, null, 0)
    	{
    	}
    	
    	/**
    	 * Constructs an SQLException with the specified message.
    	 * @param reason the message.
    	 */
    	public OracleSQLException(System.String param0)
    		 : this(param0, null, 0)
    	{
    	}
    	
    	/**
    	 * Constructs an SQLException with a reason and ANSI-92 SQLState.
    	 * @param reason the message.
    	 * @param SQLState the SQLState.
    	 */
    	public OracleSQLException(System.String param0, System.String param1)
    		 : this(param0, param1, 0)
    	{
    	}
    	
    	/**
    	 * Construct an SQLException with a reason, SQLStae, and vendor code.
    	 * @param reason The message.
    	 * @param SQLState The SQLState.
    	 * @param vendorCode The vendor code.
    	 */
    	public OracleSQLException(System.String param0, System.String param1, System.Int32 param2)
    		 : this(param0, param1, param2, null)
    	{
    	}
    	
    	/**
    	 * Constructs a fully defined SQLException
    	 * @param reason the message
    	 * @param SQLState the SQLState
    	 * @param errorCode the vendor code
    	 * @param parameters the parameters passed to error message generation
    	 */
    	public OracleSQLException(System.String param0, System.String param1, System.Int32 param2, System.Object[] param3)
    		 : base(param0, param1, param2)
    	{
    		// Stores the given array reference as is; null is allowed.
    		this.m_parameters = param3;
    	}
    	
    	/**
    	 * Return the parameter array for use during error message generation.
    	 */
    	public virtual System.Object[] getParameters()
    	{
    		// Replaces null with an empty array, so callers never receive null; the same array
    		// instance is returned each time, so a caller's changes to it are seen here.
    		if (this.m_parameters == null)
    		{
    			this.m_parameters = new System.Object[0];
    		}
    		
    		return this.m_parameters;
    	}
    	
    	/// <summary>
    	/// Returns 0 when no parameters are set, storing an empty array in place of null just as
    	/// getParameters does.
    	/// </summary>
    	public virtual System.Int32 getNumParameters()
    	{
    		if (this.m_parameters == null)
    		{
    			this.m_parameters = new System.Object[0];
    		}
    		
    		return this.m_parameters.Length;
    	}
    	
    	/**
    	 * Save the parameters to be used during error message generation.
    	 **/
    	public virtual void  setParameters(System.Object[] param0)
    	{
    		// Replaces the stored array; a null is turned into an empty array by the next getter
    		// call.
    		this.m_parameters = param0;
    	}
    } // EOC
}

namespace oracle.jdbc.driver
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    [ JavaFlags(0) ]
    public partial class OracleStatementCacheEntry {
    	/// <summary>
    	/// Three prev/next pairs let one entry sit in three doubly linked lists at the same time:
    	/// application, explicit and implicit.
    	/// </summary>
    	[ JavaFlags(4) ]
    	public OracleStatementCacheEntry applicationNext;
    	
    	[ JavaFlags(4) ]
    	public OracleStatementCacheEntry applicationPrev;
    	
    	[ JavaFlags(4) ]
    	public OracleStatementCacheEntry explicitNext;
    	
    	[ JavaFlags(4) ]
    	public OracleStatementCacheEntry explicitPrev;
    	
    	[ JavaFlags(4) ]
    	public OracleStatementCacheEntry implicitNext;
    	
    	[ JavaFlags(4) ]
    	public OracleStatementCacheEntry implicitPrev;
    	
    	[ JavaFlags(0) ]
    	public bool onImplicit;
    	
    	[ JavaFlags(0) ]
    	public string key;
    	
    	/// <summary>
    	/// The cached statement.
    	/// </summary>
    	[ JavaFlags(0) ]
    	public OraclePreparedStatement statement;
    	
    	// ----------------------------------------------------------------
    	[ JavaThrownExceptions("1;java/sql/SQLException;") ]
    	public virtual void print() {
    		// Writes the entry to java.lang.System.out, one line per field and one per link pair;
    		// each linked entry appears in its string form, and a missing link prints as "null".
    		java.io.PrintStream v1 = java.
    			lang.
    			System.
    			@out;
    		java.lang.StringBuffer v2 = new 
    			java.lang.StringBuffer(
    			"Cache entry ");
    		v1.println(
    			v2.append(this).ToString());
    		v1 = 
    			java.lang.System.
    			@out;
    		v2 = new 
    			java.lang.StringBuffer(
    			"  Key: ");
    		v1.println(
    			v2.append(this.key).ToString());
    		v1 = 
    			java.lang.System.
    			@out;
    		v2 = new 
    			java.lang.StringBuffer(
    			"  Statement: ");
    		v1.println(
    			v2.append(this.statement).ToString());
    		v1 = 
    			java.lang.System.
    			@out;
    		v2 = new 
    			java.lang.StringBuffer(
    			"  onImplicit: ");
    		v1.println(
    			v2.append(this.onImplicit).ToString());
    		v1 = 
    			java.lang.System.
    			@out;
    		v2 = new 
    			java.lang.StringBuffer(
    			"  applicationNext: ");
    		v1.println(
    			v2.append(this.applicationNext).
    				append(
    				"  applicationPrev: ").
    				append(this.applicationPrev).
    				ToString());
    		v1 = 
    			java.lang.System.
    			@out;
    		v2 = new 
    			java.lang.StringBuffer(
    			"  implicitNext: ");
    		v1.println(
    			v2.append(this.implicitNext).
    				append(
    				"  implicitPrev: ").
    				append(this.implicitPrev).
    				ToString());
    		v1 = 
    			java.lang.System.
    			@out;
    		v2 = new 
    			java.lang.StringBuffer(
    			"  explicitNext: ");
    		v1.println(
    			v2.append(this.explicitNext).
    				append(
    				"  explicitPrev: ").
    				append(this.explicitPrev).
    				ToString());
    	}
    	
    	// ----------------------------------------------------------------
    	public OracleStatementCacheEntry() {
    	}
    	
    	[ JavaFlags(4227072) ]
    	public override string ToString() {
    		// Delegates to the runtime helper for the Java-style string form.
    		return com.ms.vjsharp.lang.ObjectImpl.
    			jloToString(
    			this);
    	}
    	
    	[ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
    	[ JavaFlags(4227076) ]
    	public virtual object MemberwiseClone() {
    		// Calls the runtime's ObjectImpl.clone, ignoring its result, and then returns the
    		// shallow copy from base.MemberwiseClone, so the copy shares its links and statement
    		// with this entry.
    		com.ms.vjsharp.lang.ObjectImpl.
    			clone(
    			this);
    		return base.MemberwiseClone();
    	}
    }
}
