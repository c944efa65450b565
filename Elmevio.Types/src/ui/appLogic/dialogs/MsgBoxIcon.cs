/*
 * Message box icon with four cases, QUESTION, INFORMATION, ERROR and WARNING, tagged 0 to 3. Each
 * create method returns its shared instance. The is methods test the tag, and match and ToString
 * check the cases in tag order and throw when none fits. Equality and hashing depend only on the
 * tag.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace elmevio.ui.appLogic.dialogs
{
	public class MsgBoxIcon : ImmObject
	{
		private const int TYPE_HASH = 1206966851;
		/// <summary>
		/// Shared instances created at type initialization and returned by the create methods.
		/// </summary>
		private readonly static MsgBoxIcon CONST_QUESTION = new MsgBoxIcon(0);
		private readonly static MsgBoxIcon CONST_INFORMATION = new MsgBoxIcon(1);
		private readonly static MsgBoxIcon CONST_ERROR = new MsgBoxIcon(2);
		private readonly static MsgBoxIcon CONST_WARNING = new MsgBoxIcon(3);
		private readonly int variant;
		private MsgBoxIcon(int variant)
		{
			this.variant = variant;
		}

		public static MsgBoxIcon createQUESTION()
		{
			return CONST_QUESTION;
		}

		public static MsgBoxIcon createINFORMATION()
		{
			return CONST_INFORMATION;
		}

		public static MsgBoxIcon createERROR()
		{
			return CONST_ERROR;
		}

		public static MsgBoxIcon createWARNING()
		{
			return CONST_WARNING;
		}

		public virtual void match()
		{
            if (isQUESTION())
            {
                return;
            }
            if (isINFORMATION())
            {
                return;
            }
            if (isERROR())
            {
                return;
            }
            if (isWARNING())
            {
                return;
            }
            // Reached only when the tag is not 0 to 3.
            throw Err.errM(this);
		}
		public virtual bool isQUESTION()
		{
			return (variant == 0);
		}

		public virtual bool isINFORMATION()
		{
			return (variant == 1);
		}

		public virtual bool isERROR()
		{
			return (variant == 2);
		}

		public virtual bool isWARNING()
		{
			return (variant == 3);
		}
		public override string ToString()
		{
            if (isQUESTION())
            {
                return "QUESTION";
            }
            if (isINFORMATION())
            {
                return "INFORMATION";
            }
            if (isERROR())
            {
                return "ERROR";
            }
            if (isWARNING())
            {
                return "WARNING";
            }
            throw SchemaException.err();
		}
		public virtual bool eq(MsgBoxIcon obj)
		{
            if (obj == null)
            {
                return false;
            }
            // Compares tags, so a MemberwiseClone copy equals the shared instance it came from.
            return (variant == obj.variant);
		}
		public override bool Equals(object obj)
		{
			return ((obj is MsgBoxIcon) && eq((MsgBoxIcon) obj));
		}
		public override int GetHashCode()
		{
			// Before the XOR with TYPE_HASH the four tags give 1601, 1523, 1447 and 3*(3-79)+1601
			// = 1373. XOR with one constant keeps them distinct, so the results differ per tag.
			int result = (variant * (variant - 79) + 1601)
					^ TYPE_HASH;
			return result;
		}
        /// <summary>
        /// Public shallow copy; only the tag is copied, so the copy behaves like the original.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
	}
}
