/*
 * Reads and rewrites the identifiers and variable references held in report expressions, and
 * builds legal identifier strings. Expressions are tagged unions. The setters, tryGetVarRef and
 * isFolio accept only the id-bearing form. They descend through ExprKind, NewLocalExpr and
 * NewLocalExprKind to the part being changed and rebuild each level with its set method on the way
 * back. Bare global, local and error forms are rejected as wrong data, and unrecognised forms as
 * an inconsistent schema. The index constants choose which inner reference a local setter touches.
 */
using System;
using System.Text;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.manip.impl.common.helpers
{
	public class IdHelper
	{
		/// <summary>
		/// Indexes passed as ix to the local setters: 0, 1 and 2 pick a Wordy's value, major text
		/// or minor text reference. Any other index makes the Wordy setters throw wrong data.
		/// </summary>
		public const int WORDY_VALUE_IX = 0;
		public const int WORDY_MAJOR_TEXT_IX = 1;
		public const int WORDY_MINOR_TEXT_IX = 2;
		/// <summary>
		/// The only index the folio-sum setter accepts, because a folio sum holds a single
		/// reference. It shares the value 0 with WORDY_VALUE_IX.
		/// </summary>
		public const int FOLIO_EXPR_IX = 0;

		#region identifier & var ref

		/// <summary>
		/// null means folio control variable
		/// </summary>
		/// <param name="expr"></param>
		/// <returns></returns>
		public static String tryGetId(Expr expr)
		{
			// Unlike most methods here, this accepts bare forms too. A global gives its own
			// identifier, a folio sum gives its variable's identifier, and the id-bearing form
			// gives its outer id.
			if(expr.isGlobal())
			{
				return expr.asGlobal().getIdent();
			}
			else if(expr.isLocal())
			{
				LocalExprKind localExprKind = expr.asLocal().getKind();
				if(localExprKind.isFolioSum())
				{
					VarRef varRef = localExprKind.asFolioSum().getExpr();
					return varRef.getIdent();
				}
				else if(localExprKind.isPageNr() ||
					localExprKind.isPagesCount() ||
					localExprKind.isRowNr() ||
					localExprKind.isRowsCount())
				{
					// Page and row counters carry no variable reference, so there is no identifier
					// to return.
					return null;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if(expr.isError())
			{
				return null;
			}
			else if(expr.isExprWithId())
			{
				return expr.asExprWithId().getId();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Only the outer identifier changes; the inner expression is reused as it is. For example,
		/// renaming to "total" keeps the same ExprKind under the new id.
		/// </summary>
		public static Expr setIdForGlobal(Expr expr, String id)
		{
			if(expr.isExprWithId())
			{
				return Expr.mkExprWithId(id, expr.asExprWithId().getExpr());
			}
			else if(expr.isGlobal() || expr.isLocal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Unlike setIdForGlobal, this keeps the outer id and renames one reference inside the
		/// local expression, chosen by ix.
		/// </summary>
		public static Expr setIdForLocal(Expr expr, String id, int ix)
		{
			if(expr.isExprWithId())
			{
				return Expr.createExprWithId(setIdForLocal(expr.asExprWithId(), id, ix));
			}
			else if(expr.isGlobal() || expr.isLocal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static ExprWithId setIdForLocal(ExprWithId expr, String id, int ix)
		{
			ExprWithId ret = expr.setExpr(setIdForLocal(expr.getExpr(), id, ix));
			return ret;
		}

		private static ExprKind setIdForLocal(ExprKind expr, String id, int ix)
		{
			// A global or error inner expression has no local references to rename.
			if(expr.isGlobal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else if(expr.isLocal())
			{
				return ExprKind.createLocal(setIdForLocal(expr.asLocal(), id, ix));
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static NewLocalExpr setIdForLocal(NewLocalExpr expr, String id, int ix)
		{
			NewLocalExpr ret = expr.setKind(setIdForLocal(expr.getKind(), id, ix));
			return ret;
		}

		private static NewLocalExprKind setIdForLocal(NewLocalExprKind expr, String id, int ix)
		{
			// Folio sums and counter kinds come back unchanged, so renaming them is a no-op. Only
			// a Wordy holds references that get renamed here.
			if(expr.isFolioSum() ||
				expr.isPageNr() ||
				expr.isPagesCount() ||
				expr.isRowNr() ||
				expr.isRowsCount() ||
				expr.isEvenRow() ||
				expr.isOddRow())
			{
				return expr;
			}
			else if (expr.isWordy())
			{
				Wordy ret = setIdForLocal(expr.asWordy(), id, ix);
				return NewLocalExprKind.createWordy(ret);
			}
			else 
				throw Err.errM(expr);
		}

		private static Wordy setIdForLocal(Wordy expr, String id, int ix)
		{
			Wordy ret;
			// For example, ix 1 replaces only the major text's identifier and leaves the value and
			// minor text references as they were.
			if (ix == WORDY_VALUE_IX)
			{
				ret = expr.setValue(expr.getValue().setIdent(id));
			}
			else if (ix == WORDY_MAJOR_TEXT_IX)
			{
				ret = expr.setMajorText(expr.getMajorText().setIdent(id));
			}
			else if (ix == WORDY_MINOR_TEXT_IX)
			{
				ret = expr.setMinorText(expr.getMinorText().setIdent(id));
			}
			else
			{
				throw ManipErrors.wrongData();
			}
			return ret;
		}

		#endregion

		#region variable reference

		/// <summary>
		/// Gives the query reference when the inner expression is global, and null when it is local
		/// or error. Bare forms throw.
		/// </summary>
		public static RSQueryVarRef tryGetVarRef(Expr expr)
		{
			if(expr.isExprWithId())
			{
				return tryGetVarRef(expr.asExprWithId().getExpr());
			}
			else if(expr.isGlobal() || expr.isLocal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static RSQueryVarRef tryGetVarRef(ExprKind expr)
		{
			if(expr.isGlobal())
			{
				return expr.asGlobal();
			}
			else if(expr.isLocal() || expr.isError())
			{
				return null;
			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// Keeps the outer id and replaces the inner expression with a new global built from ref.
		/// </summary>
		public static Expr setVarRefForGlobal(Expr expr, RSQueryVarRef @ref)
		{
			if(expr.isExprWithId())
			{
				return Expr.mkExprWithId(
					expr.asExprWithId().getId(),
					setVarRefForGlobal(expr.asExprWithId().getExpr(), @ref));
			}
			else if(expr.isGlobal() || expr.isLocal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static ExprKind setVarRefForGlobal(ExprKind expr, RSQueryVarRef query)
		{
			if(expr.isGlobal())
			{
				// The old global reference is dropped entirely, not merged with the new one.
				return ExprKind.createGlobal(query);
			}
			else if(expr.isLocal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		#endregion

		#region folio

		/// <summary>
		/// True only when the inner expression is a local folio sum. Global, error and the other
		/// known local kinds give false.
		/// </summary>
		public static bool isFolio(Expr expr)
		{
			if(expr.isExprWithId())
			{
				return isFolio(expr.asExprWithId());
			}
			else if(expr.isGlobal() || expr.isLocal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static bool isFolio(ExprWithId exprWithId)
		{
			ExprKind expr = exprWithId.getExpr();
			if(expr.isGlobal())
			{
				return false;
			}
			else if(expr.isLocal())
			{
				NewLocalExpr localExpr = expr.asLocal();
				NewLocalExprKind kind = localExpr.getKind();
				if(kind.isFolioSum())
				{
					return true;
				}
				else if(kind.isPageNr() ||
					kind.isPagesCount() ||
					kind.isRowNr() ||
					kind.isRowsCount() ||
					kind.isWordy() ||
                    kind.isEvenRow() ||
                    kind.isOddRow())					
				{
					return false;
				}
				else 
				{
					// An unrecognised local kind throws instead of answering false, so a new kind
					// must be added to one of the lists above.
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if(expr.isError())
			{
				return false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		#endregion

		#region for identifier

		/// <summary>
		/// An inline for-expression has no name, so it gives null. The reference form gives the
		/// name it refers to.
		/// </summary>
		public static String tryGetId(ForExprVal forExpr)
		{
			if(forExpr.isForExpr())
			{
				return null;
			}
			else if(forExpr.isRef())
			{
				return forExpr.asRef();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		#endregion for identifier

		/// <summary>
		/// The inline form is returned directly. A reference is looked up by name in exprs and
		/// resolved only when that entry is a base reference. A missing name, an unsupported entry
		/// or a variable reference all give null.
		/// </summary>
		public static ForExpr tryGetForExpr(ForExprVal forExprVal, NewExprDict exprs)
		{
			if(forExprVal.isForExpr())
			{
				return forExprVal.asForExpr();
			}
			else if(forExprVal.isRef())
			{
				NamedExpr namedExpr = exprs.tryGet(forExprVal.asRef());
				if(namedExpr == null)
				{
					return null;
				}
				NamedExprKind namedExprKind = namedExpr.getKind();
				if(namedExprKind.isUnsupported() ||
					namedExprKind.isVarRef())
				{
					return null;
				}
				else if(namedExprKind.isBaseRef())
				{
					return namedExprKind.asBaseRef();
				}
				else 
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Example: "sum_2" is legal, while "2sum" and "a-b" are not. An empty string is rejected
		/// before the first character is read. Letters follow Char.IsLetter, so non-ASCII letters
		/// pass, but digits must be ASCII 0 to 9.
		/// </summary>
		public static bool isIdLegal(String ident)
		{
			if(ident.Length == 0)
			{
				return false;
			}
			if(!isLetter((int) ident[0]))
			{
				return false;
			}
			for(int i = 1, n = ident.Length; i < n; i++)
			{
				char ch = ident[i];
				if((!isLetter((int) ch)) && (!isDigit(ch)) && (!isOtherAllowed(ch)))
				{
					return false;
				}
			}
			return true;
		}

		private static bool isOtherAllowed(int  c)
		{
			return (c == '_');
		}

		private static bool isLetter(int  c)
		{
			return System.Char.IsLetter((char) c);
		}

		private static bool isDigit(char c)
		{
			return (c >= '0') && (c <= '9');
		}

		#region sets

		/// <summary>
		/// Only the reference form can be renamed, and a new reference carrying the new name is
		/// returned. An inline for-expression throws wrong data.
		/// </summary>
		public static ForExprVal setId(ForExprVal forExpr, String id)
		{
			if(forExpr.isForExpr())
			{
				throw ManipErrors.wrongData();
			}
			else if(forExpr.isRef())
			{
				return ForExprVal.createRef(id);
			}
			else
			{
				throw Err.errM(forExpr);
			}
		}

		/// <summary>
		/// Unlike isIdLegal, this repairs rather than rejects. When the first character is a
		/// letter, every character other than a letter, ASCII digit or underscore is dropped, so
		/// "Net sum-2" becomes "Netsum2". Null, empty or a non-letter first character give an empty
		/// string, which IdentGenerator replaces with its default prefix.
		/// </summary>
		public static String prepareLegalId(String ident)
		{
			StringBuilder sb = new StringBuilder();

			if(ident == null || ident.Equals(""))
			{
				return "";
			}

			if(! isLetter((int) ident[0]))
				return "";

			for(int i=0;i<ident.Length;i++) 
			{
				char c = ident[i];
				if (isLetter((int) c) || 
					isDigit(c) || 
					isOtherAllowed(c))
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
		#endregion

		#region dodawanie zmiennej

		/// <summary>
		/// Keeps the outer id and puts the new query inside the local expression. A folio sum's
		/// expression is replaced, or one of a Wordy's three references chosen by ix. Counter kinds
		/// come back unchanged.
		/// </summary>
		public static Expr setVarRefForLocal(Expr expr, RSQueryVarRef @ref, 
			int ix)
		{
			if(expr.isExprWithId())
			{
				return Expr.mkExprWithId(
					expr.asExprWithId().getId(), 
					setVarRefForLocal(expr.asExprWithId().getExpr(), @ref, ix));
			}
			else if(expr.isGlobal() || expr.isLocal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static ExprKind setVarRefForLocal(ExprKind expr, RSQueryVarRef query, int ix)
		{
			if(expr.isGlobal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else if(expr.isLocal())
			{
				return ExprKind.createLocal(setVarRefForLocal(expr.asLocal(), query, ix));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static NewLocalExpr setVarRefForLocal(NewLocalExpr expr, RSQueryVarRef query, int ix)
		{
			NewLocalExpr ret = expr.setKind(setVarRefForLocal(expr.getKind(), query, ix));
			return ret;
		}

		private static NewLocalExprKind setVarRefForLocal(NewLocalExprKind expr, RSQueryVarRef query, int ix)
		{
			if(expr.isFolioSum())
			{
				return NewLocalExprKind.createFolioSum(setVarRefForLocal(
					expr.asFolioSum(), query, ix));
			}
			else if(expr.isPageNr() ||			
				expr.isPagesCount() ||
				expr.isRowNr() ||
				expr.isRowsCount() ||
                expr.isEvenRow() ||
                expr.isOddRow())
			{
				return expr;
			}
			else if(expr.isWordy())
			{
				return NewLocalExprKind.createWordy(setVarRefForLocal(
					expr.asWordy(), query, ix));
			}
			else
			{
				throw Err.errM(expr);
			}
		}

		private static NewFolioSum setVarRefForLocal(NewFolioSum expr, RSQueryVarRef query, int ix)
		{
			// The index must be FOLIO_EXPR_IX before the folio expression is replaced.
			Err.ensure(ix == FOLIO_EXPR_IX);
			NewFolioSum ret = expr.setExpr(query);
			return ret;
		}

		private static Wordy setVarRefForLocal(Wordy expr, RSQueryVarRef query, int ix)
		{
			Wordy ret;
			// Uses the same index scheme as the identifier setter, but the selected reference
			// receives the new query instead of a new identifier.
			if (ix == WORDY_VALUE_IX)
			{
				ret = expr.setValue(expr.getValue().setQuery(query));
			}
			else if (ix == WORDY_MAJOR_TEXT_IX)
			{
				ret = expr.setMajorText(expr.getMajorText().setQuery(query));
			}
			else if (ix == WORDY_MINOR_TEXT_IX)
			{
				ret = expr.setMinorText(expr.getMinorText().setQuery(query));
			}
			else
			{
				throw ManipErrors.wrongData();
			}
			return ret;
		}

		#endregion dodawanie zmiennej

		#region extract name

		/// <summary>
		/// Packs an expression's naming data into a VarRefOption. Bare forms are mapped directly,
		/// and the local ones other than a folio sum or a counter throw. The id-bearing form is
		/// handled below with its outer id.
		/// </summary>
		public static VarRefOption tryGetVarRefOption(Expr expr)
		{
			if(expr.isGlobal())
			{
				return VarRefOption.createGlobal(expr.asGlobal());
			}
			else if(expr.isLocal())
			{
				LocalExprKind localExprKind = expr.asLocal().getKind();
				if(localExprKind.isFolioSum())
				{
					VarRef varRef = localExprKind.asFolioSum().getExpr();
					return VarRefOption.createFolio(varRef.getIdent());
				}
				else if(localExprKind.isPageNr() ||
					localExprKind.isPagesCount() ||
					localExprKind.isRowNr() ||
					localExprKind.isRowsCount())
				{
					return null;
				}
				else 
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if(expr.isError())
			{
				return null;
			}
			else if(expr.isExprWithId())
			{
				ExprWithId withIdExpr = expr.asExprWithId();
				// The outer id is passed down so that every option built below carries it.
				return getVarRefOption(withIdExpr.getExpr(), withIdExpr.getId());
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static VarRefOption getVarRefOption(ExprKind expr, String id)
		{
			if(expr.isGlobal())
			{
				// The global query is paired with the outer id.
				return VarRefOption.createGlobal(VarRef.create(id, expr.asGlobal()));
			}
			else if(expr.isError())
			{
				// An error expression keeps only its id, since it has no reference.
				return VarRefOption.createId(id);
			}
			else if(expr.isLocal())
			{
				return getVarRefOption(expr.asLocal(), id);
			}
			else 
			{
				throw Err.err();
			}
		}

		private static VarRefOption getVarRefOption(NewLocalExpr expr, String id)
		{
			NewLocalExprKind kind = expr.getKind();
			if(kind.isFolioSum())
			{
				return VarRefOption.createFolioNew(VarRef.create(id, kind.asFolioSum().getExpr()));
			}
			else if(kind.isPageNr() || kind.isPagesCount() ||
				kind.isRowNr() ||    kind.isRowsCount()  ||
                kind.isEvenRow() ||  kind.isOddRow())
			{
				// Counters and row parity kinds have no reference, so only the id is kept.
				return VarRefOption.createId(id);
			}
			else if(kind.isWordy())
			{
				Wordy wordy = kind.asWordy();
				VarRef value = wordy.getValue();
				VarRef majorText = wordy.getMajorText();
				VarRef minorText = wordy.getMinorText();
				// All three Wordy references are kept together with the id in one structure.
				return VarRefOption.createWordy(
					VarRefWordyStruct.create(id, value, majorText, minorText));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		#endregion
	}
}
