/*
 * Immutable bundle of search settings: the search text and three flags, dirFwd, caseSens and
 * searchInData. create and setText reject a null text, while the flags accept either value. Each
 * setter returns a new instance with one field changed. eq compares text first and then the three
 * flags. GetHashCode folds all four fields into a value that is cached on first use.
 */
using java.lang;
using elmevio.reportschema.document;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.datatypes;
using elmevio.logic.intf;
using java.util;
using System.Runtime.CompilerServices;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

namespace elmevio.logic.intf.types
{
	/// <summary>The search parameters for performing searches within reports with elmevio.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SearchParams : ImmObject
	{
		private const int TYPE_HASH = 181191022;
		/// <summary>
		/// Hash cache. 0 marks it as not yet computed, and GetHashCode never stores 0.
		/// </summary>
		private int hash;

		private readonly System.String text;
		private readonly System.Boolean dirFwd;
		private readonly System.Boolean caseSens;
		private readonly System.Boolean searchInData;

		/// <summary>Constructor.</summary>
		private SearchParams(string text, bool dirFwd, bool caseSens, bool searchInData)
		{
			hash = 0;
			this.text = text;
			this.dirFwd = dirFwd;
			this.caseSens = caseSens;
			this.searchInData = searchInData;
		}

		/// <summary>Create an instance of this type.</summary>
		public static SearchParams create(string text, bool dirFwd, bool caseSens, bool searchInData)
		{
			// Only a null text is rejected. The three flag checks are a constant true, so every
			// combination of flags is accepted.
			SchemaException.ensure(!(((object) text) == null));
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SearchParams res = new SearchParams(text, dirFwd, caseSens, searchInData);
			return res;
		}

		/// <summary>Getter for field text.</summary>
		public virtual string getText()
		{
			string res = text;
			return res;
		}

		/// <summary>Getter for field dirFwd.</summary>
		public virtual System.Boolean getDirFwd()
		{
			System.Boolean res = dirFwd;
			return res;
		}

		/// <summary>Getter for field caseSens.</summary>
		public virtual System.Boolean getCaseSens()
		{
			System.Boolean res = caseSens;
			return res;
		}

		/// <summary>Getter for field searchInData.</summary>
		public virtual System.Boolean getSearchInData()
		{
			System.Boolean res = searchInData;
			return res;
		}

		/// <summary>Setter for field text.</summary>
		public virtual SearchParams setText(string text)
		{
			SchemaException.ensure(!(((object) text) == null));
			// The result is a new instance with hash 0. The receiver is unchanged.
			SearchParams res = new SearchParams(text, dirFwd, caseSens, searchInData);
			return res;
		}

		/// <summary>Setter for field dirFwd.</summary>
		public virtual SearchParams setDirFwd(bool dirFwd)
		{
			SchemaException.ensure(true);
			SearchParams res = new SearchParams(text, dirFwd, caseSens, searchInData);
			return res;
		}

		/// <summary>Setter for field caseSens.</summary>
		public virtual SearchParams setCaseSens(bool caseSens)
		{
			SchemaException.ensure(true);
			SearchParams res = new SearchParams(text, dirFwd, caseSens, searchInData);
			return res;
		}

		/// <summary>Setter for field searchInData.</summary>
		public virtual SearchParams setSearchInData(bool searchInData)
		{
			SchemaException.ensure(true);
			SearchParams res = new SearchParams(text, dirFwd, caseSens, searchInData);
			return res;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			System.Boolean res = (obj is SearchParams) && eq((SearchParams) obj);
			return res;
		}

		/// <summary>Check for equality.</summary>
		public virtual System.Boolean eq(SearchParams obj)
		{
			System.Boolean res;
			// Fields are compared in the order text, dirFwd, caseSens, searchInData, and the first
			// mismatch ends the check. The same reference short-circuits to true.
			if (((object) obj) == null)
				res = false;
			else if (((object) this) == ((object) obj))
				res = true;
			else
				res = eqText(this, obj) && eqDirFwd(this, obj) && eqCaseSens(this, obj) && eqSearchInData(this, obj);
			return res;
		}

		/// <summary>Check field text for equality.</summary>
		private static System.Boolean eqText(SearchParams o1, SearchParams o2)
		{
			string f1 = o1.getText();
			string f2 = o2.getText();
			System.Boolean res;
			// Once both texts are non-null, string.Equals compares them exactly and
			// case-sensitively, whatever value the caseSens flag holds.
			if (((object) f1) == null)
				res = ((object) f2) == null;
			else if (((object) f2) == null)
				res = false;
			else
				res = f1.Equals(f2);
			return res;
		}

		/// <summary>Check field dirFwd for equality.</summary>
		private static System.Boolean eqDirFwd(SearchParams o1, SearchParams o2)
		{
			System.Boolean f1 = o1.getDirFwd();
			System.Boolean f2 = o2.getDirFwd();
			System.Boolean res = f1 == f2;
			return res;
		}

		/// <summary>Check field caseSens for equality.</summary>
		private static System.Boolean eqCaseSens(SearchParams o1, SearchParams o2)
		{
			System.Boolean f1 = o1.getCaseSens();
			System.Boolean f2 = o2.getCaseSens();
			System.Boolean res = f1 == f2;
			return res;
		}

		/// <summary>Check field searchInData for equality.</summary>
		private static System.Boolean eqSearchInData(SearchParams o1, SearchParams o2)
		{
			System.Boolean f1 = o1.getSearchInData();
			System.Boolean f2 = o2.getSearchInData();
			System.Boolean res = f1 == f2;
			return res;
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			// Produces text of the form {text=..., dirFwd=..., caseSens=..., searchInData=...},
			// with each value written by StringBuffer.append.
			buf.append("{");
			buf.append("text=");
			buf.append(getText());
			buf.append(", ");
			buf.append("dirFwd=");
			buf.append(getDirFwd());
			buf.append(", ");
			buf.append("caseSens=");
			buf.append(getCaseSens());
			buf.append(", ");
			buf.append("searchInData=");
			buf.append(getSearchInData());
			buf.append("}");
			string res = buf.ToString();
			return res;
		}

		/// <summary>Implementation of <code>hashCode</code> for immutable structural
		/// data.  The hash value is computed once and then cached for
		/// future use.  The hash caching works as long as all immutables are
		/// constructed via the <code>create*</code> methods.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// text is hashed through StringImpl.hashCode and shifted by a per-field offset
				// before the XOR.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + (- 605642115);
				// Each flag XORs in one of two fixed constants, chosen by the flag's value.
				// Flipping a single flag therefore changes h before the zero check.
				h ^= !dirFwd?- 1638888247:1638888246;
				h ^= !caseSens?1478108104:- 1478108105;
				h ^= !searchInData?- 1394071432:1394071431;
				// If the mix comes out 0, TYPE_HASH is stored instead, so 0 stays free to mean not
				// computed.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Shallow copying.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares text with this instance and keeps the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
