using System.Linq;

using elmevio.manip.impl;
using elmevio.manip.impl.err;
using elmevio.manip.impl.expr;
using elmevio.manip.impl.types;
using elmevio.manip.intf.types;

namespace elmevio.manip.impl.expr.common
{
	/// <summary>
	/// Helper class for operations on tokens.
	/// Implemented a static helper class to manipulate properly token. 
	/// Method is* and as* remains but they call tryAs*.
	/// Avoid often to have to called a is* before as*.
	/// </summary>
	public class TokenHelper
	{
		/// <summary>
		/// Method to test if a token is a eof.
		/// </summary>
		/// <param name="token">The token that may be a eof.</param>
		/// <returns>
		///	<c>true</c> if token is a eof, otherwise <c>false</c>.
		///	</returns>
		public static bool isEof(ExprToken token) {
			// The tested kind is checked before the list of other kinds, so a token that also
			// reports another kind still counts as end of input.
			if (token.isEof()) {
				return true;
			} else if (token.isVarref() || token.isDomainAll() || token.isLocalref() ||
					token.isOperator() || token.isConst() || token.isConstNumber() ||
					token.isConstBool() || token.isFuncCall() || token.isColon() ||
					token.isComma() || token.isLPar() || token.isRPar() || token.isError()) {
				return false;
			} else {
				// Reached only when the token reports none of the known kinds. Any new kind added
				// to ExprToken must be listed in every chain in this class. Otherwise each helper
				// throws for that kind instead of returning false or null.
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Method to test if a token is a varref.
		/// </summary>
		/// <param name="token">The token that may be a varref.</param>
		/// <returns>
		///	<c>true</c> if token is a varref, otherwise <c>false</c>.
		/// </returns>
		public static bool isVarref(ExprToken token)
		{
			// Null is the no-match value, so a varref token whose path comes back null also gives
			// false here.
			return tryAsVarrref(token) != null;
		}

		/// <summary>
		/// Method to get the VarRefPath part of the token.
		/// </summary>
		/// <param name="token">The token from which get the VarRefPath.</param>
		/// <returns>
		///	The VarRefPath member of the token.
		///	</returns>
		public static VarRefPath asVarref(ExprToken token) {
			VarRefPath result = tryAsVarrref(token);
			if (result != null) {
				return result;
			} else {
				// Asking for the path of a token of another known kind is the caller's mistake, so
				// it is reported as an internal error. An unknown kind has already thrown
				// inconsistentSchema inside tryAsVarrref.
				throw ManipErrors.internalError();
			}
		}

		/// <summary>
		/// Method to get the VarRefPath part from a token.
		/// </summary>
		/// <param name="token">The token from which the VarRefPath part is get.</param>
		/// <returns>
		/// A VarRefPath if the token is a varref, otherwise <c>null</c>.
		/// </returns>
		private static VarRefPath tryAsVarrref(ExprToken token)
		{
			if (token.isVarref()) {
				// A null from this branch cannot be told apart from the no-match result below.
				return token.asVarref();
			} else if (token.isEof() || token.isDomainAll() || token.isLocalref() ||
					token.isOperator() || token.isConst() || token.isConstBool() ||
					token.isConstNumber() || token.isFuncCall() || token.isColon() ||
					token.isComma() || token.isLPar() || token.isRPar() || token.isError()) {
				// A token of any other known kind is a plain mismatch, not an error.
				return null;
			} else {
				// This follows the same rule as isEof: an unlisted kind is a schema inconsistency,
				// not a mismatch.
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Method to test if a token is constant.
		/// </summary>
		/// <param name="token">The token that may be a constant.</param>
		/// <returns>
		///	<c>true</c> if token is a constant, otherwise <c>false</c>.
		/// </returns>
		public static bool isConst(ExprToken token)
		{
			return tryAsConst(token) != null;
		}
		
		/// <summary>
		/// Get the constant part of a constant token.
		/// </summary>
		/// <param name="token">The constant token from which get constant.</param>
		/// <returns>The constant.</returns>
		public static string asConst(ExprToken token) {
			var result = tryAsConst(token);
			if (result != null) {
				return result;
			} else {
				// A token of another known kind, or a constant token whose value is null, ends up
				// here.
				throw ManipErrors.internalError();
			}
		}
		
		/// <summary>
		/// Method to get the constant part of a token.
		/// </summary>
		/// <param name="token">The token that is or not a constant.</param>
		/// <returns>The constant if the token is a constant, otherwise <c>null</c>.</returns>
		private static string tryAsConst(ExprToken token) {
			// Numeric and boolean constants are separate kinds in the list below. They give null
			// here, so isConst is false for them and asConst throws.
			if (token.isConst()) {
				return token.asConst();
			} else if (token.isEof() || token.isVarref() || token.isDomainAll() ||
					token.isLocalref() || token.isOperator() || token.isConstNumber() ||
					token.isFuncCall() || token.isConstBool() || token.isColon() ||
					token.isComma() || token.isLPar() || token.isRPar() || token.isError()){
				return null;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Method to check if a token is a constant number.
		/// </summary>
		/// <param name="token">The token that may be a constant.</param>
		/// <returns>
		///	<c>true</c> if token is a constant number, otherwise <c>false</c>.
		/// </returns>
		public static bool isConstNumber(ExprToken token)
		{
			return tryAsConstNumber(token) != null;
		}
		
		/// <summary>
		/// Method to retrieve the constant number part of a token.
		/// </summary>
		/// <param name="token">The token that can have a constant number.</param>
		/// <returns>A string representing a constant.</returns>
		public static string asConstNumber(ExprToken token) {
			var result = tryAsConstNumber(token);
			if (result != null) {
				return result;
			} else {
				throw ManipErrors.internalError();
			}
		}
		
		/// <summary>
		/// Method to get the constant number part of a token.
		/// </summary>
		/// <param name="token">The token that is or not a constant number.</param>
		/// <returns>A string representing a constant.</returns>
		private static string tryAsConstNumber(ExprToken token)
		{
			// A plain constant or a boolean constant is not a number here, so asConstNumber throws
			// for it.
			if (token.isConstNumber()) {
				return token.asConstNumber();
			} else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() ||
					token.isOperator() || token.isConst() || token.isConstBool() ||
					token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() ||
					token.isRPar() || token.isError()) {
				return null;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Method to check if a token is a function call.
		/// </summary>
		/// <param name="token">The token that may be a function call.</param>
		/// <returns><c>true</c> if token is a function call, otherwise <c>false</c>.</returns>
		public static bool isFuncCall(ExprToken token) {
			return tryAsFuncCall(token) != null;
		}
		
		/// <summary>
		/// Method to retrieve the name of a function call from a token function.
		/// </summary>
		/// <param name="token">The token that is a function call.</param>
		/// <returns>The name of the function called as a string.</returns>
		public static string asFuncCall(ExprToken token) {
			string result = tryAsFuncCall(token);
			if (result != null) {
				return result;
			} else {
				throw ManipErrors.internalError();
			}
		}
		
		/// <summary>
		/// Method to test if a token is a function call.
		/// </summary>
		/// <param name="token">The token which may be a function call.</param>
		/// <returns>A string being the name of a function call.</returns>
		private static string tryAsFuncCall(ExprToken token) {
			if (token.isFuncCall()) {
				// The returned string is used as is. A null here would make isFuncCall return
				// false and asFuncCall throw.
				return token.asFuncCall();
			} else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() ||
					token.isOperator() || token.isConst() || token.isConstBool() ||
					token.isConstNumber() || token.isColon() || token.isComma() ||
					token.isLPar() || token.isRPar() || token.isError()) {
				return null;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Method to test if a token is a collon.
		/// </summary>
		/// <param name="token">The token which may be a collon.</param>
		/// <returns>
		///	<c>true</c> if token is a collon, otherwise <c>false</c>.
		///	</returns>
		public static bool isColon(ExprToken token) {
			// Punctuation carries no value, so these tests return the flag directly instead of
			// going through a tryAs helper. They still throw for a token of an unknown kind.
			if (token.isColon()) {
				return true;
			} else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() ||
					token.isOperator() || token.isConst() || token.isConstBool() || token.isConstNumber() ||
					token.isFuncCall() || token.isComma() || token.isLPar() || token.isRPar() || token.isError()) {
				return false;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Method to test if a token is a comma.
		/// </summary>
		/// <param name="token">The token which may be a comma.</param>
		/// <returns><c>true</c> if token is a comma, otherwise <c>false</c>.</returns>
		public static bool isComma(ExprToken token) {
			if (token.isComma()) {
				return true;
			} else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() || token.isOperator() ||
					token.isConst() || token.isConstBool() || token.isConstNumber() || token.isFuncCall() || token.isColon() ||
					token.isLPar() || token.isRPar() || token.isError()) {
				return false;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Method to test if a token is a left parenthesis.
		/// </summary>
		/// <param name="token">The token which may be a left parenthesis.</param>
		/// <returns><c>true</c> if token is a left parenthesis, otherwiser <c>false</c>.</returns>
		public static bool isLPar(ExprToken token) {
			if (token.isLPar()) {
				return true;
			} else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() ||
					token.isOperator() || token.isConst() || token.isConstBool() || token.isConstNumber() || token.isFuncCall() ||
					token.isColon() || token.isComma() || token.isRPar() || token.isError()) {
				return false;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Method to test if a token is a right parenthesis.
		/// </summary>
		/// <param name="token">The token which may be a right parenthesis.</param>
		/// <returns><c>true</c> if token is a right parenthesis, otherwiser <c>false</c>.</returns>
		public static bool isRPar(ExprToken token) {
			if (token.isRPar()) {
				return true;
			} else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() ||
					token.isOperator() || token.isConst() || token.isConstBool() || token.isConstNumber() || token.isFuncCall() ||
					token.isColon() || token.isComma() || token.isLPar() || token.isError()) {
				return false;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Method to test if a token is an error.
		/// </summary>
		/// <param name="token">The token that may be an error.</param>
		/// <returns>
		///	<c>true</c> if token is an error, otherwise <c>false</c>.
		///	</returns>
		public static bool isError(ExprToken token) {
			// This is true only when the token is an error and carries a non-null description.
			return tryAsError(token) != null;
		}
		
		/// <summary>
		/// Method to get the description of the error.
		/// </summary>
		/// <param name="token">Token which can be an error.</param>
		/// <returns>
		///	The description of the error.
		///	</returns>
		public static ExprErrorDescr asError(ExprToken token) {
			var result = tryAsError( token );
			if (result != null) {
				return result;
			} else {
				throw ManipErrors.internalError();
			}
		}
		
		/// <summary>
		/// Returns the error description for an error token, null for any other known kind, and
		/// throws for an unknown kind. isError and asError both depend on this three-way result.
		/// </summary>
		private static ExprErrorDescr tryAsError(ExprToken token) {
			if (token.isError()) {
				// An error token whose description is null would make isError return false and
				// asError throw internalError.
				return token.asError();
			} else if (token.isEof() || token.isVarref() || token.isDomainAll() || token.isLocalref() ||
					token.isOperator() || token.isConst() || token.isConstBool() || token.isConstNumber() || token.isFuncCall() ||
					token.isColon() || token.isComma() || token.isLPar() || token.isRPar()) {
				return null;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
	}
}
