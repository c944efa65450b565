/*
 * Message box button kind with five cases, OK, CANCEL, YES, NO and APPLY, tagged 0 to 4 in that
 * order. Each create method returns a shared instance. The is methods test the tag, and match and
 * ToString walk the cases in tag order and throw for anything else. Equality and hashing use the
 * tag alone.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace elmevio.ui.appLogic.dialogs
{
	public class MsgBoxButton : ImmObject
	{
		private const int TYPE_HASH = 70351484;
		/// <summary>
		/// Static instances built once when the type initializes; the create methods hand out these
		/// references.
		/// </summary>
		private readonly static MsgBoxButton CONST_OK = new MsgBoxButton(0);
		private readonly static MsgBoxButton CONST_CANCEL = new MsgBoxButton(1);
		private readonly static MsgBoxButton CONST_YES = new MsgBoxButton(2);
		private readonly static MsgBoxButton CONST_NO = new MsgBoxButton(3);
		private readonly static MsgBoxButton CONST_APPLY = new MsgBoxButton(4);
		private readonly int variant;
		private MsgBoxButton(int variant)
		{
			this.variant = variant;
		}

		public static MsgBoxButton createOK()
		{
			return CONST_OK;
		}

		public static MsgBoxButton createCANCEL()
		{
			return CONST_CANCEL;
		}

		public static MsgBoxButton createYES()
		{
			return CONST_YES;
		}

		public static MsgBoxButton createNO()
		{
			return CONST_NO;
		}

		public static MsgBoxButton createAPPLY()
		{
			return CONST_APPLY;
		}
		public virtual void match()
		{
            if (isOK())
            {
                return;
            }
            if (isCANCEL())
            {
                return;
            }
            if (isYES())
            {
                return;
            }
            if (isNO())
            {
                return;
            }
            if (isAPPLY())
            {
                return;
            }
            // Reached only for a tag outside 0 to 4.
            throw Err.errM(this);
		}
		public virtual bool isOK()
		{
			return (variant == 0);
		}

		public virtual bool isCANCEL()
		{
			return (variant == 1);
		}

		public virtual bool isYES()
		{
			return (variant == 2);
		}

		public virtual bool isNO()
		{
			return (variant == 3);
		}

		public virtual bool isAPPLY()
		{
			return (variant == 4);
		}
		public override string ToString()
		{
            if (isOK())
            {
                return "OK";
            }
            if (isCANCEL())
            {
                return "CANCEL";
            }
            if (isYES())
            {
                return "YES";
            }
            if (isNO())
            {
                return "NO";
            }
            if (isAPPLY())
            {
                return "APPLY";
            }
            throw SchemaException.err();
		}
		public virtual bool eq(MsgBoxButton obj)
		{
            if (obj == null)
            {
                return false;
            }
            // Compares tags, so two distinct objects with the same tag are equal.
            return (variant == obj.variant);
		}
		public override bool Equals(object obj)
		{
			return ((obj is MsgBoxButton) && eq((MsgBoxButton) obj));
		}
		public override int GetHashCode()
		{
			// Per tag before the XOR: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives 1373 and 4
			// gives 4*(4-79)+1601 = 1301.
			int result = (variant * (variant - 79) + 1601)
					^ TYPE_HASH;
			return result;
		}
        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
	}
}
