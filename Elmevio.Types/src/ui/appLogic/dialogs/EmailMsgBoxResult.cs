/*
 * Three-way outcome of an e-mail message box: send, cancel or dialog cancel, each a shared
 * instance tagged 0, 1 or 2. Callers get values from the create methods and test them with the is
 * methods. match and ToString throw for any other tag.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace elmevio.ui.appLogic.dialogs
{
	public class EmailMsgBoxResult : ImmObject
	{
		private const int TYPE_HASH = 920853731;
		private readonly static EmailMsgBoxResult CONST_SEND = new EmailMsgBoxResult(0);
		private readonly static EmailMsgBoxResult CONST_CANCEL = new EmailMsgBoxResult(1);
		private readonly static EmailMsgBoxResult CONST_DIALOGCANCEL = new
				EmailMsgBoxResult(2);
		private readonly int variant;
		private EmailMsgBoxResult(int variant)
		{
			this.variant = variant;
		}

		public static EmailMsgBoxResult createSEND()
		{
			return CONST_SEND;
		}

		public static EmailMsgBoxResult createCANCEL()
		{
			return CONST_CANCEL;
		}

		public static EmailMsgBoxResult createDialogCancel()
		{
			return CONST_DIALOGCANCEL;
		}
		/// <summary>
		/// Succeeds for tags 0 to 2 and throws via Err.errM otherwise.
		/// </summary>
		public virtual void match()
		{
            if (isSEND())
            {
                return;
            }
            if (isCANCEL())
            {
                return;
            }
            if (isDialogCancel())
            {
                return;
            }
            throw Err.errM(this);
		}
		public virtual bool isSEND()
		{
			return (variant == 0);
		}

		public virtual bool isCANCEL()
		{
			return (variant == 1);
		}

		public virtual bool isDialogCancel()
		{
			return (variant == 2);
		}
		public override string ToString()
		{
            if (isSEND())
            {
                return "SEND";
            }
            if (isCANCEL())
            {
                return "CANCEL";
            }
            if (isDialogCancel())
            {
                // Spelled in mixed case, unlike the two upper-case names.
                return "dialogCancel";
            }
            throw SchemaException.err();
		}
		public virtual bool eq(EmailMsgBoxResult obj)
		{
            if (obj == null)
            {
                return false;
            }
            // Compares tags, so equality does not depend on using the shared instances.
            return (variant == obj.variant);
		}
		public override bool Equals(object obj)
		{
			return ((obj is EmailMsgBoxResult) && eq((EmailMsgBoxResult) obj));
		}
		public override int GetHashCode()
		{
			// Before the XOR with TYPE_HASH, tags 0, 1 and 2 give 1601, 1523 and 2*(2-79)+1601 =
			// 1447.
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
