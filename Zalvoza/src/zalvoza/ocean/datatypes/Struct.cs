namespace zalvoza.ocean.datatypes
{
	/// {PUBLIC}
	/// <summary>
	/// Superclass for generated structs in the Schema language.
	/// </summary>
	public abstract partial class Struct : System.ICloneable {
		// Return type
		public virtual StructType getType() {
			// The type is looked up once per instance and cached.
			if (type == null) {
				type = recTypeCache.get(com.ms.vjsharp.lang.ObjectImpl.getClass(this));
			}
			return type;
		}

		/*  {SURFACE}
		 *  Returns an immutable copy of the struct instance.
		 */
		public virtual ImmRecord toImm() {
			StructType t = getType();
			// Fields holding null are left out of the record, so absent and null look the same.
			ImmRecord result = ImmRecord.ZERO;
			for(int i=0, len = t.fields.Length; i < len; i++) {
				java.lang.reflect.Field f = t.fields[i];
				object fval = StructUtils.safeGet(this,f);
				if (fval != null) {
					result = result.put(t.names[i],ImmObj.boxObj(fval));
				}
			}
			return result;
		}

		/// <summary>
		/// A shallow copy: the fields are shared with this instance.
		/// </summary>
		public virtual object Clone() {
			return this.MemberwiseClone();
		}

		private StructType type;

		private static readonly StructTypeCache recTypeCache = new StructTypeCache();
	}
}
