/*
 * Holds the seven inputs of an init-state command as an immutable value: a report schema, limited
 * tree data, a UF schema, a convert flag, a file ER schema, a simple data dictionary and visual
 * flags. Instances come only from create, which checks with SchemaException.ensure that every
 * reference argument is non-null. Each set method returns a fresh copy with one field replaced and
 * leaves the receiver unchanged. Equality compares all seven fields through their own eq methods,
 * and GetHashCode mixes the same fields and caches the result in the only mutable field.
 */
namespace elmevio.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using elmevio.config;
	using elmevio.odl.intf.types.datatypes;
	using elmevio.odl.intf.types.erschema;
	using elmevio.reportschema;
	using elmevio.reportschema.document;
	using elmevio.ufn.intf.types;
	using java.io;
	using java.lang;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InitStateCmd
		: ImmObject
	{
		private const int TYPE_HASH = -545604551;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. It is the only field that changes after
		/// construction, and it starts at 0 in every new instance, including the copies made by the
		/// set methods.
		/// </summary>
		private int hash;
		private readonly ReportSchema report;
		private readonly LimitedTreeData data;
		private readonly UFSchema ufn;
		private readonly bool convert;
		private readonly ERSchema fileSchema;
		private readonly SimpleDataDict sdd;
		private readonly VisualFlags vf;

		/// <summary>
		/// Private, so every instance passes through create or a set method, which check the
		/// arguments before calling here.
		/// </summary>
		private InitStateCmd(ReportSchema report, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf)
		{
			this.hash = 0;
			this.report = report;
			this.data = data;
			this.ufn = ufn;
			this.convert = convert;
			this.fileSchema = fileSchema;
			this.sdd = sdd;
			this.vf = vf;
		}

		/// <summary>
		/// Each reference argument must pass its ensure check before the instance is built; convert
		/// is a bool, and its ensure(true) places no condition on it.
		/// </summary>
		public static InitStateCmd create(ReportSchema report, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf)
		{
			SchemaException.ensure((report != null));
			SchemaException.ensure((data != null));
			SchemaException.ensure((ufn != null));
			SchemaException.ensure(true);
			SchemaException.ensure((fileSchema != null));
			SchemaException.ensure((sdd != null));
			SchemaException.ensure((vf != null));
			InitStateCmd result = new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf);
			return result;
		}

		public virtual ReportSchema getReport()
		{
			ReportSchema result = this.report;
			return result;
		}

		public virtual LimitedTreeData getData()
		{
			LimitedTreeData result = this.data;
			return result;
		}

		public virtual UFSchema getUfn()
		{
			UFSchema result = this.ufn;
			return result;
		}

		public virtual bool getConvert()
		{
			bool result = this.convert;
			return result;
		}

		public virtual ERSchema getFileSchema()
		{
			ERSchema result = this.fileSchema;
			return result;
		}

		public virtual SimpleDataDict getSdd()
		{
			SimpleDataDict result = this.sdd;
			return result;
		}

		public virtual VisualFlags getVf()
		{
			VisualFlags result = this.vf;
			return result;
		}

		/// <summary>
		/// Like every set method, checks the new value the same way create does and copies the
		/// other six fields into a new instance, so callers must use the returned object.
		/// </summary>
		public virtual InitStateCmd setReport(ReportSchema report)
		{
			SchemaException.ensure((report != null));
			InitStateCmd result = new InitStateCmd(report, this.data, this.ufn, this.convert, this.fileSchema, this.sdd, this.vf);
			return result;
		}

		public virtual InitStateCmd setData(LimitedTreeData data)
		{
			SchemaException.ensure((data != null));
			InitStateCmd result = new InitStateCmd(this.report, data, this.ufn, this.convert, this.fileSchema, this.sdd, this.vf);
			return result;
		}

		public virtual InitStateCmd setUfn(UFSchema ufn)
		{
			SchemaException.ensure((ufn != null));
			InitStateCmd result = new InitStateCmd(this.report, this.data, ufn, this.convert, this.fileSchema, this.sdd, this.vf);
			return result;
		}

		public virtual InitStateCmd setConvert(bool convert)
		{
			SchemaException.ensure(true);
			InitStateCmd result = new InitStateCmd(this.report, this.data, this.ufn, convert, this.fileSchema, this.sdd, this.vf);
			return result;
		}

		public virtual InitStateCmd setFileSchema(ERSchema fileSchema)
		{
			SchemaException.ensure((fileSchema != null));
			InitStateCmd result = new InitStateCmd(this.report, this.data, this.ufn, this.convert, fileSchema, this.sdd, this.vf);
			return result;
		}

		public virtual InitStateCmd setSdd(SimpleDataDict sdd)
		{
			SchemaException.ensure((sdd != null));
			InitStateCmd result = new InitStateCmd(this.report, this.data, this.ufn, this.convert, this.fileSchema, sdd, this.vf);
			return result;
		}

		public virtual InitStateCmd setVf(VisualFlags vf)
		{
			SchemaException.ensure((vf != null));
			InitStateCmd result = new InitStateCmd(this.report, this.data, this.ufn, this.convert, this.fileSchema, this.sdd, vf);
			return result;
		}

		public override bool Equals(object obj)
		{
			// The type test comes first, so null or an object of another type yields false without
			// calling eq.
			bool result = ((((obj is InitStateCmd) && this.eq((InitStateCmd) obj)) ? 1 : 0)) != 0;
			return result;
		}

		/// <summary>
		/// Returns false for null and true for the same reference without comparing fields;
		/// otherwise the &amp;&amp; chain in the else branch stops at the first field pair that
		/// differs.
		/// </summary>
		public virtual bool eq(InitStateCmd obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					result = (((eqReport(this, obj) && eqData(this, obj)) && eqUfn(this, obj)) && eqConvert(this, obj)) && eqFileSchema(this, obj) && eqSdd(this, obj) && eqVf(this, obj);
				}
			}
			return result;
		}

		/// <summary>
		/// Null-aware comparison used for each reference field: two nulls count as equal, one null
		/// as unequal, and two values are compared with the field type's eq.
		/// </summary>
		private static bool eqReport(InitStateCmd o1, InitStateCmd o2)
		{
			ReportSchema v1 = o1.getReport();
			ReportSchema v2 = o2.getReport();
			bool result = (((v1 != null) ? (v2 != null && v1.eq(v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqData(InitStateCmd o1, InitStateCmd o2)
		{
			LimitedTreeData v1 = o1.getData();
			LimitedTreeData v2 = o2.getData();
			bool result = (((v1 != null) ? (v2 != null && v1.eq(v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqUfn(InitStateCmd o1, InitStateCmd o2)
		{
			UFSchema v1 = o1.getUfn();
			UFSchema v2 = o2.getUfn();
			bool result = (((v1 != null) ? (v2 != null && v1.eq(v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqConvert(InitStateCmd o1, InitStateCmd o2)
		{
			bool v1 = o1.getConvert();
			bool v2 = o2.getConvert();
			// True exactly when both flags hold the same value.
			bool result = (((((v1 == true) && (v2 == true)) || ((v1 == false) && (v2 == false))) ? 1 : 0)) != 0;
			return result;
		}

		private static bool eqFileSchema(InitStateCmd o1, InitStateCmd o2)
		{
			ERSchema v1 = o1.getFileSchema();
			ERSchema v2 = o2.getFileSchema();
			bool result = (((v1 != null) ? (v2 != null && v1.eq(v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqSdd(InitStateCmd o1, InitStateCmd o2)
		{
			SimpleDataDict v1 = o1.getSdd();
			SimpleDataDict v2 = o2.getSdd();
			bool result = (((v1 != null) ? (v2 != null && v1.eq(v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqVf(InitStateCmd o1, InitStateCmd o2)
		{
			VisualFlags v1 = o1.getVf();
			VisualFlags v2 = o2.getVf();
			bool result = (((v1 != null) ? (v2 != null && v1.eq(v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		/// <summary>
		/// Appends the fields in declaration order, giving text shaped like {report=R, data=D,
		/// ufn=U, convert=C, fileSchema=F, sdd=S, vf=V}, where each part is whatever append writes
		/// for that value.
		/// </summary>
		public override string ToString()
		{
			StringBuffer result = new StringBuffer();
			result.append("{");
			result.append("report=");
			result.append(this.getReport());
			result.append(", ");
			result.append("data=");
			result.append(this.getData());
			result.append(", ");
			result.append("ufn=");
			result.append(this.getUfn());
			result.append(", ");
			result.append("convert=");
			result.append(this.getConvert());
			result.append(", ");
			result.append("fileSchema=");
			result.append(this.getFileSchema());
			result.append(", ");
			result.append("sdd=");
			result.append(this.getSdd());
			result.append(", ");
			result.append("vf=");
			result.append(this.getVf());
			result.append("}");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			// Computed on the first call only. Each field's hash plus its own constant is XORed
			// into the type constant. The reference fields are not null-checked here because
			// create and the set methods never store null.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				{
					h ^= this.report.GetHashCode() + 2035981956;
				}
				{
					h ^= this.data.GetHashCode() + -606122758;
				}
				{
					h ^= this.ufn.GetHashCode() + 1227390125;
				}
				{
					// The flag contributes one of two fixed constants rather than a field hash.
					h ^= (this.convert ? -1452081565 : 1452081564);
				}
				{
					h ^= this.fileSchema.GetHashCode() + -308794483;
				}
				{
					h ^= this.sdd.GetHashCode() + 1227388131;
				}
				{
					h ^= this.vf.GetHashCode() + -1345880064;
				}
				// A mix that comes out as 0 is replaced by TYPE_HASH, so 0 keeps meaning "not
				// computed" and the value is not recomputed on every call.
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this instance, then returns the runtime's shallow copy, which
		/// shares every field reference and the cached hash.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
