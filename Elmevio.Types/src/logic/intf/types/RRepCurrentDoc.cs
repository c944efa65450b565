/*
 * Immutable value that pairs a ReposedReportPath with a StringArray of labels. create and both
 * setters reject a null path or labels, and each setter returns a new instance rather than
 * changing the receiver. eq compares the two fields through their own eq methods. GetHashCode
 * builds the hash from both fields' hashes on first use and caches it in the one mutable field.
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
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RRepCurrentDoc : ImmObject
	{
		private const int TYPE_HASH = 571484746;
		/// <summary>
		/// Cached hash. 0 means not yet computed, and GetHashCode never stores 0, so the sentinel
		/// keeps that meaning.
		/// </summary>
		private int hash;

		private readonly ReposedReportPath path;
		private readonly StringArray labels;

		/// <summary>Constructor.</summary>
		private RRepCurrentDoc(ReposedReportPath path, StringArray labels)
		{
			hash = 0;
			this.path = path;
			this.labels = labels;
		}

		/// <summary>Create an instance of this type.</summary>
		public static RRepCurrentDoc create(ReposedReportPath path, StringArray labels)
		{
			// The constructor is private and only create and the setters call it, each after these
			// null checks, so every instance has a non-null path and labels.
			SchemaException.ensure(!(((object) path) == null));
			SchemaException.ensure(!(((object) labels) == null));
			RRepCurrentDoc res = new RRepCurrentDoc(path, labels);
			return res;
		}

		/// <summary>Getter for field path.</summary>
		public virtual ReposedReportPath getPath()
		{
			ReposedReportPath res = path;
			return res;
		}

		/// <summary>Getter for field labels.</summary>
		public virtual StringArray getLabels()
		{
			StringArray res = labels;
			return res;
		}

		/// <summary>Setter for field path.</summary>
		public virtual RRepCurrentDoc setPath(ReposedReportPath path)
		{
			SchemaException.ensure(!(((object) path) == null));
			// The new instance starts with hash 0 and computes its own hash when asked. The
			// receiver keeps its fields and its cache.
			RRepCurrentDoc res = new RRepCurrentDoc(path, labels);
			return res;
		}

		/// <summary>Setter for field labels.</summary>
		public virtual RRepCurrentDoc setLabels(StringArray labels)
		{
			SchemaException.ensure(!(((object) labels) == null));
			RRepCurrentDoc res = new RRepCurrentDoc(path, labels);
			return res;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			System.Boolean res = (obj is RRepCurrentDoc) && eq((RRepCurrentDoc) obj);
			return res;
		}

		/// <summary>Check for equality.</summary>
		public virtual System.Boolean eq(RRepCurrentDoc obj)
		{
			System.Boolean res;
			// A null argument is never equal, and the same reference is equal without comparing
			// fields. Otherwise path is compared first, and labels only when the paths agree.
			if (((object) obj) == null)
				res = false;
			else if (((object) this) == ((object) obj))
				res = true;
			else
				res = eqPath(this, obj) && eqLabels(this, obj);
			return res;
		}

		/// <summary>Check field path for equality.</summary>
		private static System.Boolean eqPath(RRepCurrentDoc o1, RRepCurrentDoc o2)
		{
			ReposedReportPath f1 = o1.getPath();
			ReposedReportPath f2 = o2.getPath();
			System.Boolean res;
			// Two null paths count as equal and a single null as unequal. Otherwise
			// ReposedReportPath.eq decides.
			if (((object) f1) == null)
				res = ((object) f2) == null;
			else if (((object) f2) == null)
				res = false;
			else
				res = f1.eq(f2);
			return res;
		}

		/// <summary>Check field labels for equality.</summary>
		private static System.Boolean eqLabels(RRepCurrentDoc o1, RRepCurrentDoc o2)
		{
			StringArray f1 = o1.getLabels();
			StringArray f2 = o2.getLabels();
			System.Boolean res;
			if (((object) f1) == null)
				res = ((object) f2) == null;
			else if (((object) f2) == null)
				res = false;
			else
				res = f1.eq(f2);
			return res;
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			// Produces text of the form {path=..., labels=...}, using each field's own string
			// form.
			buf.append("{");
			buf.append("path=");
			buf.append(getPath());
			buf.append(", ");
			buf.append("labels=");
			buf.append(getLabels());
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
				// Starting from TYPE_HASH, each field's hash plus a fixed per-field offset is
				// XORed in. Both fields are non-null by construction, so these calls are never
				// made on null.
				h ^= path.GetHashCode() + (- 605765259);
				h ^= labels.GetHashCode() + 1860086095;
				// A mix that comes out 0 is stored as TYPE_HASH, so the cache check above does not
				// recompute on every call.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Shallow copying.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares path and labels with this instance and carries over whatever
			// hash value is cached.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
