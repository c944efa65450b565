/*
 * Pairs a preferred size with an optional constraint for layout, both held immutably. create and
 * the setters require non-null parts, so a missing constraint is expressed with
 * ImmOption.createNone rather than null. Equality compares the size first and then the constraint.
 * The hash combines both part hashes once and caches the result.
 */
namespace elmevio.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LayoutData : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1960339948;
		private int hash;
		/// <summary>
		/// Preferred width and height, which is never null once built.
		/// </summary>
		private readonly Dim prefSize;
		/// <summary>
		/// Optional constraint of any ImmObject type, wrapped in an ImmOption.
		/// </summary>
		private readonly ImmOption constrain;
		private LayoutData(Dim prefSize, ImmOption constrain)
		{
			hash = 0;
			this.prefSize = prefSize;
			this.constrain = constrain;
		}
		public static LayoutData create(Dim prefSize, ImmOption constrain)
		{
			schema.runtime.err.SchemaException.ensure(prefSize != null);
			schema.runtime.err.SchemaException.ensure(constrain != null);
			LayoutData o = new LayoutData(prefSize, constrain);
			return o;
		}
		public virtual Dim getPrefSize()
		{
			Dim retval = prefSize;
			return retval;
		}
		public virtual ImmOption getConstrain()
		{
			ImmOption retval = constrain;
			return retval;
		}
		public virtual LayoutData setPrefSize(Dim prefSize)
		{
			schema.runtime.err.SchemaException.ensure(prefSize != null);
			LayoutData o = new LayoutData(prefSize, constrain);
			return o;
		}
		/// <summary>
		/// Returns a new LayoutData that shares this instance's prefSize and leaves the receiver as
		/// it is.
		/// </summary>
		public virtual LayoutData setConstrain(ImmOption constrain)
		{
			schema.runtime.err.SchemaException.ensure(constrain != null);
			LayoutData o = new LayoutData(prefSize, constrain);
			return o;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is LayoutData && eq((LayoutData) obj);
			return result;
		}
		/// <summary>
		/// Compares prefSize through Dim.eq and constrain through ImmOption.eq, and stops early
		/// when the sizes differ.
		/// </summary>
		public virtual bool eq(LayoutData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool result = eqPrefSize(this, obj) && eqConstrain(this, obj);
			return result;
		}
		private static bool eqPrefSize(LayoutData o1, LayoutData o2)
		{
			Dim a = o1.getPrefSize();
			Dim b = o2.getPrefSize();
			bool result = a == null?b == null:a.eq(b);
			return result;
		}
		private static bool eqConstrain(LayoutData o1, LayoutData o2)
		{
			ImmOption a = o1.getConstrain();
			ImmOption b = o2.getConstrain();
			bool result = a == null?b == null:a.eq(b);
			return result;
		}
		/// <summary>
		/// A 3x4 size with no constraint prints as {prefSize={w=3, h=4}, constrain=none}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("prefSize=");
			sb.append(getPrefSize());
			sb.append(", ");
			sb.append("constrain=");
			sb.append(getConstrain());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		/// <summary>
		/// Builds on the Dim and ImmOption hashes. Two LayoutData values with equal parts hash
		/// alike as long as the constraint payload's hash agrees with its Equals.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= prefSize.GetHashCode() + 1506370068;
				h ^= constrain.GetHashCode() + 341937703;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
